using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// YT
    /// </summary>
    public class YTEntity
    {
        /// <summary>
        /// 自增ID
        /// </summary>
        public int YT_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 账户编码
        /// </summary>
        public string YT_DISPLAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string YT_NAME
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
