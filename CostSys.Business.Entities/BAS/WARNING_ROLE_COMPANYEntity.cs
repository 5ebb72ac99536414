using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 角色对应公司
    /// </summary>
    public class WARNING_ROLE_COMPANYEntity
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
        /// 预警条件角色ID
        /// </summary>
        public int ROLE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 公司ID
        /// </summary>
        public int COMPANY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 公司编码
        /// </summary>
        public string COMPANY_DISPLAY_ID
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
        /// 管理类型
        /// </summary>
        public string MANAGEMENTSYSTEM
        {
            get;
            set;
        }
        /// <summary>
        /// 删除标识
        /// </summary>
        public string DELETE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人ID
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
