// The ECInfoService service reference (Weaver e-cology OA, WeaverForCostService): contract and generated client,
// with only the operation the code calls (GetLoginIdByLoginCode: job number -> EC login id, "-1" when unknown).
namespace CostSys.BusinessService.ECInfoService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="webservices.services.weaver.com.cn", ConfigurationName="ECInfoService.WeaverForCostServicePortType")]
    public interface WeaverForCostServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="out")]
        string GetLoginIdByLoginCode(string in0);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WeaverForCostServicePortTypeClient : System.ServiceModel.ClientBase<CostSys.BusinessService.ECInfoService.WeaverForCostServicePortType> {
        
        // endpoint from system.serviceModel/client, contract "ECInfoService.WeaverForCostServicePortType"
        public WeaverForCostServicePortTypeClient() {
        }
        
        public string GetLoginIdByLoginCode(string in0) {
            return base.Channel.GetLoginIdByLoginCode(in0);
        }
    }
}
