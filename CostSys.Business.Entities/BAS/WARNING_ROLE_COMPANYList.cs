using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 角色对应公司数据列表
    /// </summary>
    public class WARNING_ROLE_COMPANYList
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
        public List<WARNING_ROLE_COMPANYEntity> resultData
        {
            get;
            set;
        }
    }
}
