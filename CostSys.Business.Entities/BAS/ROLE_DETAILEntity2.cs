using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 角色权限
    /// </summary>
    public class ROLE_DETAILEntity2
    {
        /// <summary>
        /// 自增ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 角色编码
        /// </summary>
        public int ROLE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 菜单编码
        /// </summary>
        public int MENU_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string MENU_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 父ID
        /// </summary>
        public string MENU_PAR_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 新建权限
        /// </summary>
        public string MENU_NEW_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 修改权限
        /// </summary>
        public string MENU_MODIFY_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 删除权限
        /// </summary>
        public string MENU_DELETE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 查询权限
        /// </summary>
        public string MENU_QUERY_FLAG
        {
            get;
            set;
        }
    }
}
