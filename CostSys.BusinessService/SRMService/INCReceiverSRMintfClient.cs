/*
 * Defines the WCF message contracts for one SOAP operation: a request whose body is an
 * SRMMainService wrapper element holding four string parts in a fixed order, and a response whose
 * SRMMainServiceResponse wrapper holds one string.
 */
namespace CostSys.BusinessService.SRMService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="SRMMainService", WrapperNamespace="http://jyscm.pub.intf.nc/INCReceiverSRMintf", IsWrapped=true)]
    public class SRMMainServiceRequest
    {
        /// <summary>
        /// Order values 0 to 3 fix the sequence of the child elements inside the wrapper, and the
        /// empty Namespace leaves those elements unqualified.
        /// </summary>
        [MessageBodyMember(Namespace="", Order=0)]
        public string If_User;
        [MessageBodyMember(Namespace="", Order=1)]
        public string If_code;
        [MessageBodyMember(Namespace="", Order=2)]
        public string Parm_flag;
        [MessageBodyMember(Namespace="", Order=3)]
        public string Bill_Info_XML;

        public SRMMainServiceRequest()
        {
        }

        /// <summary>
        /// Parameters map one to one onto the fields of the same names.
        /// </summary>
        public SRMMainServiceRequest(string If_User, string If_code, string Parm_flag, string Bill_Info_XML)
        {
            this.If_User = If_User;
            this.If_code = If_code;
            this.Parm_flag = Parm_flag;
            this.Bill_Info_XML = Bill_Info_XML;
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="SRMMainServiceResponse", WrapperNamespace="http://jyscm.pub.intf.nc/INCReceiverSRMintf", IsWrapped=true)]
    public class SRMMainServiceResponse
    {
        /// <summary>
        /// The @ prefix lets the C# keyword serve as the member name, so the body element is named
        /// return.
        /// </summary>
        [MessageBodyMember(Namespace="", Order=0)]
        public string @return;

        public SRMMainServiceResponse()
        {
        }

        public SRMMainServiceResponse(string @return)
        {
            this.@return = @return;
        }
    }
}
