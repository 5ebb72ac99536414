using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 用户默认对象
    /// </summary>
    public class USER_DEFAULTOBJEntity
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int USER_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int OBJ_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string OBJ_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 单位编码
        /// </summary>
        public int COMPANY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string COMPANY_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OPER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 项目类型
        /// </summary>
        public string OBJ_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 项目编码
        /// </summary>
        public string OBJ_DISPLAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// SAP供应商
        /// </summary>
        public string OBJ_SUPPLY_SAPID
        {
            get;
            set;
        }
        /// <summary>
        /// 三个分类
        /// </summary>
        public string MANAGERMENTSYSTEM
        {
            get;
            set;
        }
    }
}
