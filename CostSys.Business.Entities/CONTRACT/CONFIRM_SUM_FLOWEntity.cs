namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 金额确认
    /// </summary>

    public class CONFIRM_SUM_FLOWEntity
    {
        /// <summary>
        /// CONFIRM_SUMID主键ID
        /// </summary>
        public int CONTRACT_CONFIRM_SUM_ID { get; set; }
        /// <summary>
        /// CONFIRMID
        /// </summary>
        public int CONTRACT_CONFIRM_ID { get; set; }
        /// <summary>
        /// 变更ID
        /// </summary>
        public int CONTRACT_CHANGE_ID { get; set; }
        /// <summary>
        /// CONFIRM申报金额
        /// </summary>
        public double CONFIRM_DECLEAR_SUM { get; set; }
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
    }
}
