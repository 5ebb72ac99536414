namespace CostSys.BusinessService.K2CostService {
    using System.Data;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="K2CostService.CostServiceSoap")]
    public interface CostServiceSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CostEntranceService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CostEntranceService(string methodCode, string XmlInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CostEntranceService", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CostEntranceServiceAsync(string methodCode, string XmlInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetdsFolioStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetdsFolioStatus(string FolioCode, string SerchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetdsFolioStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetdsFolioStatusAsync(string FolioCode, string SerchNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WriteBackCost", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void WriteBackCost(CostResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WriteBackCost", ReplyAction="*")]
        System.Threading.Tasks.Task WriteBackCostAsync(CostResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCPayCompany", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NCPayCompany[] getNCPayCompany(string companyName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCPayCompany", ReplyAction="*")]
        System.Threading.Tasks.Task<NCPayCompany[]> getNCPayCompanyAsync(string companyName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDsNCPayCompany", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet getDsNCPayCompany(string companyName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDsNCPayCompany", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> getDsNCPayCompanyAsync(string companyName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCDept", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NCDept[] getNCDept(string code, string deptName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCDept", ReplyAction="*")]
        System.Threading.Tasks.Task<NCDept[]> getNCDeptAsync(string code, string deptName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCProject", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NCProject[] getNCProject(string projectName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCProject", ReplyAction="*")]
        System.Threading.Tasks.Task<NCProject[]> getNCProjectAsync(string projectName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDsNCProject", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet getDsNCProject();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDsNCProject", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> getDsNCProjectAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCBankInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NCBankInfo[] getNCBankInfo(string code);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCBankInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<NCBankInfo[]> getNCBankInfoAsync(string code);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDsNCChargeType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet getDsNCChargeType(string corpcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDsNCChargeType", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> getDsNCChargeTypeAsync(string corpcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDsNCMaterialSort", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet getDsNCMaterialSort();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDsNCMaterialSort", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> getDsNCMaterialSortAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCReceiverBankInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NCReceiverBankInfo[] getNCReceiverBankInfo(string userNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCReceiverBankInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<NCReceiverBankInfo[]> getNCReceiverBankInfoAsync(string userNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCSupply", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NCSupplyInfo[] getNCSupply(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCSupply", ReplyAction="*")]
        System.Threading.Tasks.Task<NCSupplyInfo[]> getNCSupplyAsync(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCApplyBank", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NCApplyBankInfo[] getNCApplyBank(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNCApplyBank", ReplyAction="*")]
        System.Threading.Tasks.Task<NCApplyBankInfo[]> getNCApplyBankAsync(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetInternalCompanyBank", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        NCInternalBankInfo[] GetInternalCompanyBank(string Name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetInternalCompanyBank", ReplyAction="*")]
        System.Threading.Tasks.Task<NCInternalBankInfo[]> GetInternalCompanyBankAsync(string Name);
    }
}
