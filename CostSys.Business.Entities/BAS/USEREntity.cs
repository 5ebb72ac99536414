using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 工号表
    /// </summary>
    public class USEREntity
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
        /// 用户编码1
        /// </summary>
        public string USER_NO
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
        /// 是否项目拆分授权1是0否
        /// </summary>
        public int PROJECT_ITEMS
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
