namespace sideClasses.totozilaUpdate
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Client of the Toto odds web service: getOdds returns the Toto 16 matches' odds in percent,
    /// three per match in slip order (home, draw, away), 0 where a match has none.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="SUpdateSoap", Namespace="http://tempuri.org/")]
    public partial class SUpdate : SoapHttpClientProtocol
    {
        public SUpdate()
        {
            this.Url = global::zennoLin.Properties.Settings.Default.WelveRen_sideClasses_totozilaUpdate_SUpdate;
        }

        [SoapDocumentMethod("http://tempuri.org/getOdds", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int[] getOdds()
        {
            object[] results = this.Invoke("getOdds", new object[0]);
            return ((int[])(results[0]));
        }
    }
}
