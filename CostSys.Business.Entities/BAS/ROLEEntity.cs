using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 角色表
    /// </summary>
    public class ROLEEntity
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
        /// 角色名称
        /// </summary>
        public string ROLE_NAME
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
        /// 操作人姓名
        /// </summary>
        public string OPER_NAME
        {
            get;
            set;
        }
    }
}
