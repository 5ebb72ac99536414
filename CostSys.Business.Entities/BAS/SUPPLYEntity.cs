using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 供应商表
    /// </summary>
    public class SUPPLYEntity
    {
        /// <summary>
        /// 供应商编码
        /// </summary>
        public int SUPPLY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// SAP供应商ID
        /// </summary>
        public string SUPPLY_SAP_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SUPPLY_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 法人代表
        /// </summary>
        public string SUPPLY_PERSON
        {
            get;
            set;
        }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string SUPPLY_CARDNO
        {
            get;
            set;
        }
        /// <summary>
        /// 供应商类型
        /// </summary>
        public string SUPPLY_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 对方银行帐号
        /// </summary>
        public string BANK_ACCOUNT
        {
            get;
            set;
        }
    }
}
