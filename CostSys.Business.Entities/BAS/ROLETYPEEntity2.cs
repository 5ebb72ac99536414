using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 时间权限维护
    /// </summary>
    public class ROLETYPEEntity2
    {
        /// <summary>
        /// 角色编码
        /// </summary>
        public int ROLE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 树形类型
        /// </summary>
        public string ROLE_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// USER_ID
        /// </summary>
        public int USER_ID
        {
            get;
            set;
        }
        /// <summary>
        /// USER_NAME
        /// </summary>
        public string USER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// TYPE_FLAG
        /// </summary>
        public string TYPE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// LOGIN_NAME
        /// </summary>
        public string LOGIN_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// COMPANY_NAME
        /// </summary>
        public string COMPANY_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// DEPT_NAME
        /// </summary>
        public string DEPT_NAME
        {
            get;
            set;
        }
    }
}
