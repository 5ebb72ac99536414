using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 措施费用产生单位 列表
    /// </summary>

    public class FEE_CONFIRM_DETAILList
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
        public List<FEE_CONFIRM_DETAILEntity> resultData { get; set; }
    }
}
