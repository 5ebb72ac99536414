using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 预警条件明细
    /// </summary>
    public class WARNING_CONDITION_DETAILEntity
    {
        /// <summary>
        /// 自增ID
        /// </summary>
        public int CONDITION_DETAIL_ID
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
        /// 预警级别
        /// </summary>
        public string CONDITION_LEVEL
        {
            get;
            set;
        }
        /// <summary>
        /// 级别符号
        /// </summary>
        public string LEVEL_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 预警条件
        /// </summary>
        public string CONDITION
        {
            get;
            set;
        }
        /// <summary>
        /// 比较符号
        /// </summary>
        public string COMPARE
        {
            get;
            set;
        }
        /// <summary>
        /// 最小值
        /// </summary>
        public double COMPARE_MINVALUE
        {
            get;
            set;
        }
        /// <summary>
        /// 最大值
        /// </summary>
        public double COMPARE_MAXVALUE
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
