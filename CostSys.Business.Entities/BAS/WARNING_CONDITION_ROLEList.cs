using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 预警条件角色数据列表
    /// </summary>
    public class WARNING_CONDITION_ROLEList
    {
        /// <summary>
        /// 响应码
        /// </summary>
        public string resultCode
        {
            get;
            set;
        }
        /// <summary>
        /// 响应说明
        /// </summary>
        public string resultMsg
        {
            get;
            set;
        }
        /// <summary>
        /// 主体数据
        /// </summary>
        public List<WARNING_CONDITION_ROLEEntity> resultData
        {
            get;
            set;
        }
    }
}
