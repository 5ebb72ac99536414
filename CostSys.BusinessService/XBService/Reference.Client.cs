// Completes the XBService service reference (XB callback service, callbackService): the generated client class
// and the message/wrapper types the contract names. costDocument is the one of CostSys.Business.Entities.XB.
namespace CostSys.BusinessService.XBService {
    using costDocument = CostSys.Business.Entities.XB.costDocument;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class callbackServiceClient : System.ServiceModel.ClientBase<CostSys.BusinessService.XBService.callbackService> {
        
        // endpoint from system.serviceModel/client, contract "XBService.callbackService"
        public callbackServiceClient() {
        }
        
        public void costCallback(costDocument arg0) {
            CostSys.BusinessService.XBService.costCallback1 inValue = new CostSys.BusinessService.XBService.costCallback1();
            inValue.arg0 = arg0;
            base.Channel.costCallback(inValue);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.webservice.admin.platform.com")]
    public partial class costCallback {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.webservice.admin.platform.com")]
    public partial class costCallbackResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.webservice.admin.platform.com")]
    public partial class callback {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.webservice.admin.platform.com")]
    public partial class callbackResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="costCallback", WrapperNamespace="http://service.webservice.admin.platform.com", IsWrapped=true)]
    public partial class costCallback1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public costDocument arg0;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="costCallbackResponse", WrapperNamespace="http://service.webservice.admin.platform.com", IsWrapped=true)]
    public partial class costCallbackResponse1 {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="callback", WrapperNamespace="http://service.webservice.admin.platform.com", IsWrapped=true)]
    public partial class callback1 {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="callbackResponse", WrapperNamespace="http://service.webservice.admin.platform.com", IsWrapped=true)]
    public partial class callbackResponse1 {
    }
}
