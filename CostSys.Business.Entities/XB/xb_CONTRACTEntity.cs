namespace CostSys.Business.Entities.XB
{
    public class xb_CONTRACTEntity
    {
        public string C_GUID { get; set; }
        /// <summary>
        /// 合同表ID
        /// </summary>		
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>		
        public int COMPANY_ID { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>		
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 合同名称
        /// </summary>		
        public string CONTRACT_NAME { get; set; }
        /// <summary>
        /// 合同大类
        /// </summary>		
        public string CONTRACT_TYPE { get; set; }
        /// <summary>
        /// 合同小类
        /// </summary>		
        public string CONTRACT_SUB_TYPE { get; set; }
        /// <summary>
        /// 合同日期
        /// </summary>		
        public string CONTRACT_DATE { get; set; }
        /// <summary>
        /// 甲方
        /// </summary>		
        public string PARTNERA_UNIT { get; set; }
        /// <summary>
        /// 乙方单位
        /// </summary>		
        public string PARTNERB_UNIT { get; set; }
        /// <summary>
        /// 乙方负责人
        /// </summary>		
        public string PARTNERB_PERSON { get; set; }
        /// <summary>
        /// 乙方负责人身份证
        /// </summary>		
        public string PARTNERB_CARD_NO { get; set; }
        /// <summary>
        /// 银行账号
        /// </summary>		
        public string BANK_ACCOUNTB { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>		
        public string PAYMENT_TYPE { get; set; }
        /// <summary>
        /// 合同金额
        /// </summary>		
        public double CONTRACT_SUM { get; set; }
        /// <summary>
        /// 预计付款时间
        /// </summary>	
        public string PLAN_PAYFEE_DATE { get; set; }
        /// <summary>
        /// 备注
        /// </summary>		
        public string REMARK { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>		
        public string OPER_ID { get; set; }
       
    }
}
