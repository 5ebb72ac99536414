namespace CostSys.BusinessService.XBService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://service.webservice.admin.platform.com", ConfigurationName="XBService.callbackService")]
    public interface callbackService
    {
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CostSys.BusinessService.XBService.costCallbackResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CostSys.BusinessService.XBService.costCallback))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CostSys.BusinessService.XBService.callbackResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CostSys.BusinessService.XBService.callback))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        CostSys.BusinessService.XBService.callbackResponse1 callback(CostSys.BusinessService.XBService.callback1 request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<CostSys.BusinessService.XBService.callbackResponse1> callbackAsync(CostSys.BusinessService.XBService.callback1 request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CostSys.BusinessService.XBService.costCallbackResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CostSys.BusinessService.XBService.costCallback))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CostSys.BusinessService.XBService.callbackResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CostSys.BusinessService.XBService.callback))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        CostSys.BusinessService.XBService.costCallbackResponse1 costCallback(CostSys.BusinessService.XBService.costCallback1 request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<CostSys.BusinessService.XBService.costCallbackResponse1> costCallbackAsync(CostSys.BusinessService.XBService.costCallback1 request);
    }
}
