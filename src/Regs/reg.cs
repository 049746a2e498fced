namespace zennoLin.Regs
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Client of the licence web service; only validate is called (ClockWise). Its reply: [1] the
    /// error code, [2] "True"/"False", [7] one of the flags k, v, s, n, nd.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="regSoap", Namespace="http://tempuri.org/")]
    public partial class reg : SoapHttpClientProtocol
    {
        public reg()
        {
            this.Url = global::zennoLin.Properties.Settings.Default.WelveRen_Regs_reg;
        }

        [SoapDocumentMethod("http://tempuri.org/validate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string[] validate(string letMeIn, string post, string terminal)
        {
            object[] results = this.Invoke("validate", new object[] { letMeIn, post, terminal });
            return ((string[])(results[0]));
        }
    }

    /// <summary>
    /// The customers' DataSet; the licence service's other calls would return it.
    /// </summary>
    public class DCostemers : System.Data.DataSet
    {
    }
}
