namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 工期确认
    /// </summary>

    public class CONFIRM_FLOWEntity
    {
        /// <summary>
        /// CONFIRMID主键ID
        /// </summary>
        public int CONTRACT_CONFIRM_ID { get; set; }
        /// <summary>
        /// 变更ID
        /// </summary>
        public int CONTRACT_CHANGE_ID { get; set; }
        /// <summary>
        /// K2状态
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2JOB时间
        /// </summary>
        public string K2_TIME { get; set; }
        /// <summary>
        /// K2金额
        /// </summary>
        public double K2_SUM { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OPER_NAME { get; set; }
        /// <summary>
        /// 确认单显示ID
        /// </summary>
        public string CONTRACT_CONFIRM_DISPLAY_ID { get; set; }
        /// <summary>
        /// 联系单ID
        /// </summary>
        public int CONTRACT_CONTACT_ID { get; set; }
        /// <summary>
        /// 完工日期
        /// </summary>
        public string FINISH_DATE { get; set; }
        /// <summary>
        /// 客体ID
        /// </summary>
        public int OBJ_ID { get; set; }
    }
}
