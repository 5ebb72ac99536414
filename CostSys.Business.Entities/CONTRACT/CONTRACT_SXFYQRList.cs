using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 事项费用确认 列表
    /// </summary>

    public class CONTRACT_SXFYQRList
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
        public List<CONTRACT_SXFYQREntity> resultData { get; set; }
    }
}
