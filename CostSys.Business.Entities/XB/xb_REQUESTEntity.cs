namespace CostSys.Business.Entities.XB
{
    public class xb_REQUESTEntity
    {
        /// <summary>
        /// 请款表ID
        /// </summary>		
        public int REQUESTPAY_ID { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>		
        public int COMPANY_ID { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>		
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 合同表ID
        /// </summary>		
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// 付款方类型
        /// </summary>		
        public string REQUESTPAY_TYPE { get; set; }
        /// <summary>
        /// 科目名称
        /// </summary>		
        public string SUBITEM { get; set; }
        /// <summary>
        /// 回扣标记
        /// </summary>		
        public string HS_TYPE { get; set; }
        /// <summary>
        /// 回扣名称
        /// </summary>		
        public string HS_NAME { get; set; }
        /// <summary>
        /// 收款人ID
        /// </summary>		
        public string SUPPLY_SAP_ID { get; set; }
        /// <summary>
        /// 收款人
        /// </summary>		
        public string SUPPLY_NMAE { get; set; }
        /// <summary>
        /// 收款银行标记
        /// </summary>		
        public string SZ_TYPE { get; set; }
        /// <summary>
        /// 收款银行
        /// </summary>		
        public string SZ_NAME { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>		
        public string PAYMENT_TYPE { get; set; }
        /// <summary>
        /// 请款金额
        /// </summary>		
        public double REAL_SUM { get; set; }
        /// <summary>
        /// 备注
        /// </summary>		
        public string REMARK { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>		
        public int OPER_ID { get; set; }
    }
}
