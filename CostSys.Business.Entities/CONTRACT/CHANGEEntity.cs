namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 发起变更
    /// </summary>

    public class CHANGEEntity
    {
        /// <summary>
        /// CHANGEID主键ID
        /// </summary>
        public int CONTRACT_CHANGE_ID { get; set; }
        /// <summary>
        /// DISPLAYID显示ID
        /// </summary>
        public string CONTRACT_CHANGE_DISPLAY_ID { get; set; }
        /// <summary>
        /// CHANGENAME变更通知名称
        /// </summary>
        public string CONTRACT_CHANGE_NAME { get; set; }
        /// <summary>
        /// 变更类型
        /// </summary>
        public string CONTRACT_CHANGE_TYPE { get; set; }
        /// <summary>
        /// 变更原因
        /// </summary>
        public string CONTRACT_CHANGE_REASON { get; set; }
        /// <summary>
        /// 客体ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 变更阶段
        /// </summary>
        public string STAGE { get; set; }
        /// <summary>
        /// 变更申报金额
        /// </summary>
        public double CHANGE_DECLEAR_SUM { get; set; }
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
        /// CONFIRM状态
        /// </summary>
        public string CONFIRM_FLAG { get; set; }
        /// <summary>
        /// CONFIRM_TIME
        /// </summary>
        public string CONFIRM_TIME { get; set; }
        /// <summary>
        /// CONFIRMSUM状态
        /// </summary>
        public string CONFIRM_SUM_FLAG { get; set; }
        /// <summary>
        /// CONFIRMSUM时间
        /// </summary>
        public string CONFIRM_SUM_TIME { get; set; }
        /// <summary>
        /// CONFIRMSUM金额
        /// </summary>
        public double CONFIRM_SUM { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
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
        /// 专业
        /// </summary>
        public string PROFESSIONAL { get; set; }
        /// <summary>
        /// 原因类型
        /// </summary>
        public string REASONTYPE { get; set; }
        /// <summary>
        /// 变更单位
        /// </summary>
        public string CHANGE_UNIT { get; set; }
        /// <summary>
        /// 变更范围
        /// </summary>
        public string CHANGE_RANGE { get; set; }
        /// <summary>
        /// 费用归属
        /// </summary>
        public string COST_VEST { get; set; }
        /// <summary>
        /// 返还金额
        /// </summary>
        public double FEE_RETURN { get; set; }
        /// <summary>
        /// 追加金额
        /// </summary>
        public double FEE_ADD { get; set; }
        /// <summary>
        /// 工期影响
        /// </summary>
        public string PROCESS_IMPACT { get; set; }
        /// <summary>
        /// 归档状态
        /// </summary>
        public string GH_FLAG { get; set; }
        /// <summary>
        /// 项目审批
        /// </summary>
        public string XMSP { get; set; }
        /// <summary>
        /// 授权情况
        /// </summary>
        public string SYQK { get; set; }
        /// <summary>
        /// 剩余金额
        /// </summary>
        public double SYJE { get; set; }
        public string PROCESSID { get; set; }
    }
}
