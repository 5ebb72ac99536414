using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 树形权限控制数据列表
    /// </summary>
    public class ROLETYPEList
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
        public List<ROLETYPEEntity> resultData
        {
            get;
            set;
        }
    }
}
