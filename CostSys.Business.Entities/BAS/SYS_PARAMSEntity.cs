using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 参数表
    /// </summary>
    public class SYS_PARAMSEntity
    {
        /// <summary>
        /// 参数编码
        /// </summary>
        public int PARAM_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 参数名称
        /// </summary>
        public string PARAM_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 参数类型
        /// </summary>
        public string PARAM_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 参数值
        /// </summary>
        public string PARAM_VALUE
        {
            get;
            set;
        }
        /// <summary>
        /// 参数描述
        /// </summary>
        public string PARAM_DESC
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
