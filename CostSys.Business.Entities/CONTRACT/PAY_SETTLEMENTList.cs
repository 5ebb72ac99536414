using System.Collections.Generic;


namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 付款结算 列表
    /// </summary>
    public class PAY_SETTLEMENTList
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
        public List<PAY_SETTLEMENTEntity> resultData { get; set; }
    }
}
