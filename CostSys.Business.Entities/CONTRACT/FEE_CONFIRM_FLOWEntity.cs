namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 措施费用确认审批表
    /// </summary>

    public class FEE_CONFIRM_FLOWEntity
    {
        /// <summary>
        /// FEECONFIRMID
        /// </summary>
        public int FEE_CONFIRM_ID { get; set; }
        /// <summary>
        /// 编号(显示编号)
        /// </summary>
        public string FEE_DISPLAY_ID { get; set; }
        /// <summary>
        /// CONFIRMID
        /// </summary>
        public int CONTRACT_CONFIRM_ID { get; set; }
        /// <summary>
        /// 申报份额
        /// </summary>
        public double DECLEAR_FEE { get; set; }
        /// <summary>
        /// 核定份额
        /// </summary>
        public double CONFIRM_FEE { get; set; }
        /// <summary>
        /// K2状态
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2JOB时间
        /// </summary>
        public string K2_TIME { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 客体ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 变更结果
        /// </summary>
        public string CHANGE_RESULT { get; set; }
        /// <summary>
        /// 联系单
        /// </summary>
        public int CONTACT_ID { get; set; }
        /// <summary>
        /// 操作人名称
        /// </summary>
        public string OPER_NAME { get; set; }
        /// <summary>
        /// 归档状态
        /// </summary>
        public string GH_FLAG { get; set; }
        /// <summary>
        /// 成本管控
        /// </summary>
        public int COST_MANAGE { get; set; }
    }
}
