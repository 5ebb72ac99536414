using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 预警条件
    /// </summary>
    public class WARNING_CONDITIONEntity
    {
        /// <summary>
        /// 预警条件ID
        /// </summary>
        public int CONDITION_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 预警条件类型
        /// </summary>
        public string CONDITION_TYPE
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
        /// 预警条件名称
        /// </summary>
        public string CONDITION_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string STATUS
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
