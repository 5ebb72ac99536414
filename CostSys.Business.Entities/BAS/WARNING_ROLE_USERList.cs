using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 预警条件角色工号对应数据列表
    /// </summary>
    public class WARNING_ROLE_USERList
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
        public List<WARNING_ROLE_USEREntity> resultData
        {
            get;
            set;
        }
    }
}
