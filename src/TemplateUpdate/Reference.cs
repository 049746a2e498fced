namespace zennoLin.TemplateUpdate
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Unwrapped message. The body member itself is the SOAP body element, named after the
    /// operation.
    /// </summary>
    [MessageContract(IsWrapped=false), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    public class getTyota561Request
    {
        [MessageBodyMember(Name="getTyota561", Namespace="http://tempuri.org/", Order=0)]
        public getTyota561RequestBody Body;

        public getTyota561Request()
        {
        }

        public getTyota561Request(getTyota561RequestBody Body)
        {
            this.Body = Body;
        }
    }

    [MessageContract(IsWrapped=false), EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class getTyota561Response
    {
        /// <summary>
        /// Changing Name or Namespace breaks matching with the service's response element.
        /// </summary>
        [MessageBodyMember(Name="getTyota561Response", Namespace="http://tempuri.org/", Order=0)]
        public getTyota561ResponseBody Body;

        public getTyota561Response()
        {
        }

        public getTyota561Response(getTyota561ResponseBody Body)
        {
            this.Body = Body;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), DataContract(Namespace="http://tempuri.org/")]
    public class getTyota561ResponseBody
    {
        /// <summary>
        /// With EmitDefaultValue false, a null array is left out of the message rather than sent as
        /// a nil element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public byte[] getTyota561Result;

        public getTyota561ResponseBody()
        {
        }

        public getTyota561ResponseBody(byte[] getTyota561Result)
        {
            this.getTyota561Result = getTyota561Result;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), DataContract]
    public class getTyota561RequestBody
    {
        public getTyota561RequestBody()
        {
        }
    }

    /// <summary>
    /// The Winner-program service's contract; getTyota561's result is the program (an
    /// EyeData.DWinner) as the DataSet's XML.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0"), ServiceContract(ConfigurationName="TemplateUpdate.ITemplateService")]
    public interface ITemplateService
    {
        [OperationContract(Action="http://tempuri.org/ITemplateService/getTyota561", ReplyAction="http://tempuri.org/ITemplateService/getTyota561Response")]
        getTyota561Response getTyota561(getTyota561Request request);
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class TemplateServiceClient : ClientBase<ITemplateService>, ITemplateService
    {
        public TemplateServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getTyota561Response ITemplateService.getTyota561(getTyota561Request request)
        {
            return base.Channel.getTyota561(request);
        }

        public byte[] getTyota561()
        {
            getTyota561Request inValue = new getTyota561Request();
            inValue.Body = new getTyota561RequestBody();
            getTyota561Response retVal = ((ITemplateService)(this)).getTyota561(inValue);
            return retVal.Body.getTyota561Result;
        }
    }
}