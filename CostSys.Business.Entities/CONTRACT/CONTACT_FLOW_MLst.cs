using System.Collections.Generic;


namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 联系单表
    /// </summary>
    public class CONTACT_FLOW_MLstEntity
    {
        /// <summary>
        /// CONTACTID
        /// </summary>
        public string CONTACT_ID { get; set; }
        /// <summary>
        /// 客体Name
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string ISREAD { get; set; }
        /// <summary>
        /// 加速
        /// </summary>
        public string READ_TIME { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
    }
    /// <summary>
    /// 联系单表
    /// </summary>
    public class CONTACT_FLOW_MLstList
    {
        /// <summary>
        /// 操作结果代码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 操作结果信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 用户信息
        /// </summary>
        public List<CONTACT_FLOW_MLstEntity> resultData { get; set; }
    }
}
