using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 登录用户权限菜单实力模型
    /// </summary>
    public class MenuEntity
    {
        /// <summary>
        /// 菜单ID
        /// </summary>
        public int menu_id { get; set; }
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string menu_name { get; set; }
        /// <summary>
        /// 父菜单ID
        /// </summary>
        public int menu_par_id { get; set; }
        /// <summary>
        /// 菜单前图片
        /// </summary>
        public string menu_img_index { get; set; }
        /// <summary>
        /// 新建权限
        /// </summary>
        public string menu_new_flag { get; set; }
        /// <summary>
        /// 修改权限
        /// </summary>
        public string menu_modify_flag { get; set; }
        /// <summary>
        /// 删除权限
        /// </summary>
        public string menu_delete_flag { get; set; }
        /// <summary>
        /// 查询权限
        /// </summary>
        public string menu_query_flag { get; set; }
        /// <summary>
        /// 权限2：工号 1：人员
        /// </summary>
        public string module_type { get; set; }
        /// <summary>
        /// PC WEB
        /// </summary>
        public string menu_type { get; set; }
        /// <summary>
        /// web标识所属菜单
        /// </summary>
        public string web_menu { get; set; }
    }
}
