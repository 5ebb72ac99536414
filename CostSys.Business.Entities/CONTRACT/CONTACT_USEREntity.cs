namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 发起联系单用户
    /// </summary>

    public class CONTACT_USEREntity
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int USER_ID { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string USER_NAME { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public string USER_TYPE { get; set; }
        /// <summary>
        /// 对应ID
        /// </summary>
        public int USER_SUPPLY_ID { get; set; }
        /// <summary>
        /// 对应单位
        /// </summary>
        public string USER_SUPPLY_NAME { get; set; }
        /// <summary>
        /// 用户电话
        /// </summary>
        public string USER_PHONE { get; set; }
        /// <summary>
        /// 用户微信ID
        /// </summary>
        public string USER_OPENID { get; set; }
        /// <summary>
        /// 删除标识
        /// </summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 操作用户ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作用户姓名
        /// </summary>
        public string OPER_NAME { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
    }
}
