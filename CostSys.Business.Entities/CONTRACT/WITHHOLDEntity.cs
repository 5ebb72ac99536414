namespace CostSys.Business.Entities.CONTRACT 
{
    /// <summary>
    /// 预扣款单 实体类
    /// </summary>
    public class WITHHOLDEntity 
    {
        /// <summary>
        /// 预扣申请ID
        /// </summary>
        public int WITHHOLD_ID { get; set; }
        /// <summary>
        /// 预扣申请编号
        /// </summary>
        public string WITHHOLD_DISPLAY_ID { get; set; }
        /// <summary>
        /// 用途对象ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 经济往来对象ID
        /// </summary>
        public int COMPANY_ID { get; set; }
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// 预扣原因
        /// </summary>
        public string WITHHOLD_TYPE { get; set; }
        /// <summary>
        /// 预扣金额
        /// </summary>
        public double WITHHOLD_SUM { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// K2状态
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2状态时间
        /// </summary>
        public string K2_TIME { get; set; }
        /// <summary>
        /// 合同款项类型
        /// </summary>
        public string HTKQ_TYPE { get; set; }
        /// <summary>
        /// 操作员ID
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
        /// 系统来源
        /// </summary>
        public string SOURCE { get; set; }
    }
}
