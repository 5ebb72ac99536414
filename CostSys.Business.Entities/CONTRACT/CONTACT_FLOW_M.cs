using System.Collections.Generic;


namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 流程附件
    /// </summary>
    public class K2FILE
    {
        /// <summary>
        /// 流程 附件ID
        /// </summary>
        public string SP_ATTACHMENTID { get; set; }
        /// <summary>
        /// 流程ID
        /// </summary>
        public string SP_PROCINSTID { get; set; }
        /// <summary>
        /// 附件名称
        /// </summary>
        public string SP_REALNAME { get; set; }
        /// <summary>
        /// 附件 乱编码
        /// </summary>
        public string SP_FILENAME { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        public string SP_ATTACHMENTURL { get; set; }
    }
    /// <summary>
    /// 联系单表
    /// </summary>
    public class CONTACT_FLOW_MEntity
    {
        /// <summary>
        /// CONTACTID
        /// </summary>
        public string CONTACT_ID { get; set; }
        /// <summary>
        /// CONTACTN显示ID
        /// </summary>
        public string CONTACT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 客体Name
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 变更编号
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 变更名称
        /// </summary>
        public string CONTRACT_CHANGE_DISPLAY_ID { get; set; }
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
        public string ACCEPT_SUM { get; set; }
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
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 流程附件
        /// </summary>
        public List<K2FILE> SP_FILE { get; set; }
    }
}
