using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 用户权限
    /// </summary>
    public class ROLE_USEREntity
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
        /// 用户ID
        /// </summary>
        public int USER_ID
        {
            get;
            set;
        }
    }
}
