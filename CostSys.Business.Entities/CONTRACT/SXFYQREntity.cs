namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 事项费用确认
    /// </summary>

    public class CONTRACT_SXFYQREntity
    {
        /// <summary>
        /// FEE_CONFIRMID主键ID
        /// </summary>
        public int FEE_CONFIRM_ID { get; set; }
        /// <summary>
        /// 变更编号
        /// </summary>
        public string FEE_DISPLAY_ID { get; set; }
        /// <summary>
        /// OBJID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 项目信息合同变更
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 联系单ID
        /// </summary>
        public int CONTRACT_CONTACT_ID { get; set; }
        /// <summary>
        /// 专业
        /// </summary>
        public string PROFESSIONAL { get; set; }
        /// <summary>
        /// 完工日期
        /// </summary>
        public string FINISH_DATE { get; set; }
        /// <summary>
        /// 完工情况
        /// </summary>
        public string FINISH_INFO { get; set; }
        /// <summary>
        /// 申报份额
        /// </summary>
        public double DECLEAR_FEE { get; set; }
        /// <summary>
        /// 核定份额
        /// </summary>
        public double CONFIRM_FEE { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// K2状态
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2JOB时间
        /// </summary>
        public string K2_TIME { get; set; }
        public string PROCESSID { get; set; }
        /// <summary>
        /// 操作 USERID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作人名称
        /// </summary>
        public string OPER_NAME { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 删除标识
        /// </summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 变更ID
        /// </summary>
        public string CONTRACT_CHANGE_ID { get; set; }
        /// <summary>
        /// 变更ID显示
        /// </summary>
        public string CONTRACT_CHANGE_DISPLAY_ID { get; set; }
        /// <summary>
        /// 联系单
        /// </summary>
        public string CONTACT_ID { get; set; }
        /// <summary>
        /// 联系单显示
        /// </summary>
        public string CONTACT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 合同ID
        /// </summary>
        public string CONTRACT_ID { get; set; }
        /// <summary>
        /// 合同显示
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 合同名称
        /// </summary>
        public string CONTRACT_NAME { get; set; }
        /// <summary>
        /// 变更单位
        /// </summary>
        public string CHANGE_UNIT { get; set; }
        /// <summary>
        /// 联系单备注
        /// </summary>
        public string CONTACT_REMARK { get; set; }
        /// <summary>
        /// 变更范围
        /// </summary>
        public string CHANGE_RANGE { get; set; }
    }
}
