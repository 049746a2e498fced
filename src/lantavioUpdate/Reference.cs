namespace zennoLin.lantavioUpdate
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Client of the round-data web service: getMachzor returns the current round (Form1.dMachzor1).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="SUpdateSoap", Namespace="http://tempuri.org/")]
    public partial class SUpdate : SoapHttpClientProtocol
    {
        public SUpdate()
        {
            this.Url = global::zennoLin.Properties.Settings.Default.WelveRen_lantavioUpdate_SUpdate;
        }

        [SoapDocumentMethod("http://tempuri.org/getMachzor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DMachzor getMachzor()
        {
            object[] results = this.Invoke("getMachzor", new object[0]);
            return ((DMachzor)(results[0]));
        }
    }

    /// <summary>The round; its schema is the Toto service's (totozilaUpdate.DMachzor).</summary>
    [DesignerCategory("code")]
    public class DMachzor : global::zennoLin.totozilaUpdate.DMachzor
    {
    }
}
