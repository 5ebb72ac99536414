namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 结算合同分配情况 实体类
    /// </summary>
    public class SETTLEMENT_CDETAILEntity
    {
        /// <summary>
        /// 合同明细ID
        /// </summary>
        public int CONTRACTDETAIL_ID { get; set; }
        /// <summary>
        /// 结算ID
        /// </summary>
        public int SETTLEMENT_ID { get; set; }
        /// <summary>
        /// 非正常调整金额
        /// </summary>
        public double NOAPPLY_SUM_ADJUST { get; set; }
        /// <summary>
        /// 非造价金额
        /// </summary>
        public double NOAPPLY_SUM { get; set; }
        /// <summary>
        /// 送审金额
        /// </summary>
        public double SEND_SUM { get; set; }
        /// <summary>
        /// 审定金额
        /// </summary>
        public double AUTHORIZE_SUM { get; set; }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// 是否自身结算金额
        /// </summary>
        public int IS_MAIN { get; set; }
        /// <summary>
        /// 合同金额
        /// </summary>
        public double CONTRACT_SUM { get; set; }
        /// <summary>
        /// 未签证金额
        /// </summary>
        public double NOCOST_SUM { get; set; }
        /// <summary>
        /// 可用金额
        /// </summary>
        public double USABLE_SUM { get; set; }
        /// <summary>
        /// 预计变更结算金额
        /// </summary>
        public double CHANGE_DECLEAR_SUM { get; set; }
        /// <summary>
        /// 申请金额
        /// </summary>
        public double APPLY_SUM { get; set; }
        /// <summary>
        /// 预扣金额
        /// </summary>
        public double WITHHOLD_SUM { get; set; }
        /// <summary>
        /// 入账金额
        /// </summary>
        public double REAL_SUM { get; set; }
        /// <summary>
        /// 申请支付金额
        /// </summary>
        public double REQUESTPAY_SUM { get; set; }
        /// <summary>
        /// 未支付金额
        /// </summary>
        public double NOPAY_SUM { get; set; }
    }
}
