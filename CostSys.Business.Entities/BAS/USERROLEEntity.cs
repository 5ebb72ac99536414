using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 用户的角色
    /// </summary>
    public class USERROLEEntity
    {
        /// <summary>
        /// 角色
        /// </summary>
        public int ROLE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string ROLE_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 自增ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 登录人员ID
        /// </summary>
        public int USER_ID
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
        /// 登录人员姓名
        /// </summary>
        public string USER_NAME
        {
            get;
            set;
        }
    }
}
