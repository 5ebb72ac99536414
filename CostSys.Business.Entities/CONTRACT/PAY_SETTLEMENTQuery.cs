namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 付款结算 实体
    /// </summary>
    public class PAY_SETTLEMENTQuery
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
