namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 资金周计划--特急付项 实体类
    /// </summary>
    public class WEEKPLAN_URGENTEntity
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
        /// 付款申请单ID
        /// </summary>
        public int PAY_ID { get; set; }
        /// <summary>
        /// 付款申请单编号
        /// </summary>
        public string PAY_DISPLAY_ID { get; set; }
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
        /// 付款金额
        /// </summary>
        public double PAY_SUM { get; set; }
    }
}
