using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 发起变更单位 列表
    /// </summary>

    public class CHANGE_DETAILList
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
        public List<CHANGE_DETAILEntity> resultData { get; set; }
    }
}
