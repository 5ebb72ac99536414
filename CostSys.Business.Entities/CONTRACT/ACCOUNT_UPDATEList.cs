using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 修改付款方 列表
    /// </summary>

    public class ACCOUNT_UPDATEList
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
        public List<ACCOUNT_UPDATEEntity> resultData { get; set; }
    }
}
