namespace CostSys.BusinessService.NCService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://valvitra.pub.intf.nc/INCWebReceiver", ConfigurationName="NCService.INCWebReceiverPortType")]
    public interface INCWebReceiverPortType
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:SRMMainService", ReplyAction="urn:SRMMainServiceResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        CostSys.BusinessService.SRMService.SRMMainServiceResponse SRMMainService(CostSys.BusinessService.SRMService.SRMMainServiceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:SRMMainService", ReplyAction="urn:SRMMainServiceResponse")]
        System.Threading.Tasks.Task<CostSys.BusinessService.SRMService.SRMMainServiceResponse> SRMMainServiceAsync(CostSys.BusinessService.SRMService.SRMMainServiceRequest request);
    }
}
