using System.Collections.Generic;
using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 登录用户权限菜单实力模型
    /// </summary>
    public class USERROLEEntity2
    {
        /// <summary>
        /// 登录ID
        /// </summary>
        public string USER_ID { get; set; }
        /// <summary>
        /// 菜单
        /// </summary>
        public List<MenuEntity> MenuList { get; set; }
        /// <summary>
        /// 树形
        /// </summary>
        public List<ROLETYPEEntity> TypeList { get; set; }
    }
}
