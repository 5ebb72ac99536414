// Completes the NCService service reference (NC ERP, INCWebReceiver): the generated client class.
// Its message contracts SRMMainServiceRequest/Response are the ones of SRMService (same operation SRMMainService).
namespace CostSys.BusinessService.NCService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class NCWebReceiverPortTypeClient : System.ServiceModel.ClientBase<CostSys.BusinessService.NCService.INCWebReceiverPortType> {
        
        // endpoint from system.serviceModel/client, contract "NCService.INCWebReceiverPortType"
        public NCWebReceiverPortTypeClient() {
        }
        
        public string SRMMainService(string If_User, string If_code, string Parm_flag, string Bill_Info_XML) {
            CostSys.BusinessService.SRMService.SRMMainServiceRequest inValue = new CostSys.BusinessService.SRMService.SRMMainServiceRequest(If_User, If_code, Parm_flag, Bill_Info_XML);
            CostSys.BusinessService.SRMService.SRMMainServiceResponse retVal = base.Channel.SRMMainService(inValue);
            return retVal.@return;
        }
    }
}
