using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class USERCOMPANYEntity
    {
        /// <summary>
        /// 用户编码
        /// </summary>
        public int USER_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string USER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 公司编码
        /// </summary>
        public int COMPANY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string COMPANY_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 部门编码
        /// </summary>
        public int DEPT_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人编码
        /// </summary>
        public int OPER_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string PASSWORD
        {
            get;
            set;
        }
        /// <summary>
        /// 登录名
        /// </summary>
        public string LOGIN_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 部门标志
        /// </summary>
        public string DEPT_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 是否离职
        /// </summary>
        public string ISLEAVE
        {
            get;
            set;
        }
    }
}
