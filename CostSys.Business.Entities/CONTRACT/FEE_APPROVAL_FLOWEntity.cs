namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 审批表
    /// </summary>

    public class FEE_APPROVAL_FLOWEntity
    {
        /// <summary>
        /// FEE_APPROVALID主键ID
        /// </summary>
        public int FEE_APPROVAL_ID { get; set; }
        /// <summary>
        /// 审批事项ID
        /// </summary>
        public string FEE_APPR_DISPLAY_ID { get; set; }
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// 变更ID
        /// </summary>
        public int CONTRACT_CHANGE_ID { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 变更单位
        /// </summary>
        public string CHANGE_UNIT { get; set; }
        /// <summary>
        /// 审价方式
        /// </summary>
        public string REVIEW_PRICE_TYPE { get; set; }
        /// <summary>
        /// 合同金额
        /// </summary>
        public double HT_FEE { get; set; }
        /// <summary>
        /// 变更申报金额
        /// </summary>
        public double DECLEAR_FEE { get; set; }
        /// <summary>
        /// 变更批复金额
        /// </summary>
        public double CONFIRM_FEE { get; set; }
        /// <summary>
        /// 变更金额
        /// </summary>
        public double CHANGE_FEE { get; set; }
        /// <summary>
        /// 审价情况说明
        /// </summary>
        public string REVIEW_INSTRUCTIONS { get; set; }
        /// <summary>
        /// 联系单
        /// </summary>
        public int CONTACT_ID { get; set; }
        /// <summary>
        /// 客体ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 审批日期
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 客体名称
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OPER_NAME { get; set; }
        /// <summary>
        /// 成本管控
        /// </summary>
        public string COST_MANAGE { get; set; }
        /// <summary>
        /// 合同名称
        /// </summary>
        public string CONTRACT_NAME { get; set; }
        /// <summary>
        /// 合同显示ID
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 剩余分额
        /// </summary>
        public double USABLE_SUM { get; set; }
        /// <summary>
        /// 合同金额
        /// </summary>
        public double CONTRACT_SUM { get; set; }
        /// <summary>
        /// K2状态
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2JOB时间
        /// </summary>
        public string K2_TIME { get; set; }
        /// <summary>
        /// GHFLAG
        /// </summary>
        public string GH_FLAG { get; set; }
        /// <summary>
        /// 删除标识
        /// </summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 发包方申请
        /// </summary>
        public string APPROVAL_TYPE { get; set; }
        /// <summary>
        /// 建管部金额复核
        /// </summary>
        public string JS_FLAG { get; set; }
        public string PROCESSID { get; set; }
    }
}
