namespace CostSys.Business.Entities.CONTRACT 
{
    /// <summary>
    /// 结算合同奖金比例详细情况 实体类
    /// </summary>
    public class SETTLEMENT_PLANDETAILEntity 
    {
        /// <summary>
        /// 计划执行信息ID
        /// </summary>
        public int PLANDETAIL_ID { get; set; }
        /// <summary>
        /// 结算ID
        /// </summary>
        public int SETTLEMENT_ID { get; set; }
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public int PLAN_ID { get; set; }
        /// <summary>
        /// 结算前金额
        /// </summary>
        public double BEFORE_SUM { get; set; }
        /// <summary>
        /// 返还金额
        /// </summary>
        public double BACK_SUM { get; set; }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
    }
}
