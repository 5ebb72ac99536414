using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 预警条件角色
    /// </summary>
    public class WARNING_CONDITION_ROLEEntity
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
        /// 预警条件ID
        /// </summary>
        public int CONDITION_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 角色ID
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
        /// 单位
        /// </summary>
        public string COMPANY_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 工号
        /// </summary>
        public string LOGIN_NAME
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
        /// 更新人ID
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
    }
}
