using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 审批表 列表
    /// </summary>

    public class FEE_APPROVAL_FLOWList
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
        public List<FEE_APPROVAL_FLOWEntity> resultData { get; set; }
    }
}
