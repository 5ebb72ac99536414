namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 联系单
    /// </summary>

    public class CONTACT_FLOWEntity
    {
        /// <summary>
        /// CONTACTID主键ID
        /// </summary>
        public int CONTACT_ID { get; set; }
        /// <summary>
        /// CONTACTIDDISPLAYID
        /// </summary>
        public string CONTACT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 变更ID
        /// </summary>
        public int CONTRACT_CHANGE_ID { get; set; }
        /// <summary>
        /// 客体ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// 承包单位
        /// </summary>
        public string CC_UNIT { get; set; }
        /// <summary>
        /// 专业
        /// </summary>
        public string PROFESSIONAL { get; set; }
        /// <summary>
        /// 申报份额
        /// </summary>
        public double ACCEPT_SUM { get; set; }
        /// <summary>
        /// 变更单位
        /// </summary>
        public string CHANGE_UNIT { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// K2状态
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2JOB时间
        /// </summary>
        public string K2_TIME { get; set; }
        /// <summary>
        /// 归档状态
        /// </summary>
        public string GH_FLAG { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OPER_NAME { get; set; }
        /// <summary>
        /// 1-有费用2-无费用
        /// </summary>
        public int COST_MANAGE { get; set; }
        /// <summary>
        /// 联系单类型
        /// </summary>
        public string LX_TYPE { get; set; }
        /// <summary>
        /// 事项类型
        /// </summary>
        public string SX_TYPE { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string ISREAD { get; set; }
        /// <summary>
        /// 加速
        /// </summary>
        public string READ_TIME { get; set; }
        /// <summary>
        /// 签名图
        /// </summary>
        public string IMG_SRC { get; set; }
        public byte[] IMG_SRC_B { get; set; }
        /// <summary>
        /// 附件路径 YONYOU
        /// </summary>
        public byte[] FILE_PATH { get; set; }
        /// <summary>
        /// 依据合同ID
        /// </summary>
        public int CHANGE_CONTRACT_ID { get; set; }
        public string FINISH_DATE { get; set; }
        /// <summary>
        /// 变更范围
        /// </summary>
        public string CHANGE_RANGE { get; set; }
        /// <summary>
        /// 变更明细
        /// </summary>
        public int CHANGE_GLIDENO { get; set; }
    }
}
