namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 发起联系单用户 实体
    /// </summary>

    public class CONTACT_USERQuery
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
        public int resultData { get; set; }
    }
}
