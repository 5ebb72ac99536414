using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 登录对象实体模型
    /// </summary>
    public class UserLoginObjEntity
    {
        /// <summary>
        /// 对象
        /// </summary>
        public int obj_id { get; set; }
        /// <summary>
        /// 对象名称
        /// </summary>
        public string obj_name { get; set; }
        /// <summary>
        /// 父对象ID
        /// </summary>
        public int par_id { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public int company_id { get; set; }
        /// <summary>
        /// 权限内操作人
        /// </summary>
        public string oper_name { get; set; }
        /// <summary>
        /// 第一条是否大标题
        /// </summary>
        public string is_key { get; set; }
        /// <summary>
        /// 项目编码
        /// </summary>
        public string obj_display_id { get; set; }
        /// <summary>
        /// SAP供应商
        /// </summary>
        public string supply_sap_id { get; set; }
        /// <summary>
        /// 项目类型
        /// </summary>
        public string obj_type { get; set; }
        /// <summary>
        /// 管理类型
        /// </summary>
        public string managermentsystem { get; set; }
    }
}
