using System.Collections.Generic;
using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 登录用户实体模型
    /// </summary>
    public class UserLoginEntity
    {
        /// <summary>
        /// 登录ID
        /// </summary>
        public int user_id { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string user_name { get; set; }
        /// <summary>
        /// 登录名
        /// </summary>
        public string login_name { get; set; }
        /// <summary>
        /// 用户编码1
        /// </summary>
        public string user_no { get; set; }
        /// <summary>
        /// ztid
        /// </summary>
        public string zt_id { get; set; }
        /// <summary>
        /// ftp信息
        /// </summary>
        public string ftp_info { get; set; }
        /// <summary>
        /// 是否做权限
        /// </summary>
        public string page_type { get; set; }
        /// <summary>
        /// 是否项目1是0否
        /// </summary>
        public int project_items { get; set; }
        /// <summary>
        /// 菜单
        /// </summary>
        public List<MenuEntity> MenuList { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public List<CompanyEntity> CompanyList { get; set; }
        /// <summary>
        /// 管理类别
        /// </summary>
        public List<MANAGEMENTSYSTEMEntity> MANAGEMENTSYSTEMList { get; set; }
        /// <summary>
        /// 支出类别
        /// </summary>
        public List<HANDING_TYPEEntity> HANDING_TYPEList { get; set; }
        /// <summary>
        /// 过程签证类型
        /// </summary>
        public List<CONTROL_TYPEEntity> CONTROL_TYPEList { get; set; }
        /// <summary>
        /// 过程签证子类型
        /// </summary>
        public List<CONTROL_SUB_TYPEEntity> CONTROL_SUB_TYPEList { get; set; }
        /// <summary>
        /// 非合同子类型
        /// </summary>
        public List<NO_CONTRACT_SUB_TYPEEntity> NO_CONTRACT_SUB_TYPEList { get; set; }
        /// <summary>
        /// 非合同类型
        /// </summary>
        public List<NO_CONTRACT_TYPEEntity> NO_CONTRACT_TYPEList { get; set; }
        /// <summary>
        /// 亏卡类型
        /// </summary>
        public List<QK_TYPEEntity> QK_TYPEList { get; set; }
        /// <summary>
        /// 亏卡子类型
        /// </summary>
        public List<QK_SUB_TYPEEntity> QK_SUB_TYPEList { get; set; }
        /// <summary>
        /// 成本类型
        /// </summary>
        public List<COSTEntity> COSTList { get; set; }
        /// <summary>
        /// 存储默认值
        /// </summary>
        public USER_DEFAULTOBJEntity DEFAULTEntity { get; set; }
    }
}
