namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 资金周计划--预计支出 实体类
    /// </summary>
    public class WEEKPLAN_OUTCOMEEntity
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public int GLIDE_NO { get; set; }//流水号
        /// <summary>
        /// 周计划ID
        /// </summary>
        public int WEEKPLAN_ID { get; set; }
        /// <summary>
        /// 合同付款标志
        /// </summary>
        public string CONTRACT_REQUEST_FLAG { get; set; }
        /// <summary>
        /// 付款申请单ID
        /// </summary>
        public int REQUESTPAY_ID { get; set; }
        /// <summary>
        /// 付款申请单编号
        /// </summary>
        public string REQUESTPAY_DISPLAY_ID { get; set; }
        /// <summary>
        /// 预计付款时间
        /// </summary>
        public string CHECK_DATE { get; set; }
        /// <summary>
        /// 付款单位
        /// </summary>
        public string COMPANY_NAME { get; set; }
        /// <summary>
        /// 付款名称
        /// </summary>
        public string PAY_REMARK { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public double PAY_SUM { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 用途
        /// </summary>
        public string SZ_NAME { get; set; }
        /// <summary>
        /// 资金类型
        /// </summary>
        public string SUPPLY_TYPE { get; set; }
        /// <summary>
        /// 用款计划类型
        /// </summary>
        public string PLAN_TYPE { get; set; }
    }
}
