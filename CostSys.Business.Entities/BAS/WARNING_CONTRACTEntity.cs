using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 预警
    /// </summary>
    public class WARNING_CONTRACTEntity
    {
        /// <summary>
        /// 自增ID
        /// </summary>
        public string ID
        {
            get;
            set;
        }
        /// <summary>
        /// 合同编号
        /// </summary>
        public string CONTRACT_DISPLAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 预警条件ID
        /// </summary>
        public string CONDITION_DETAIL_ID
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
        /// 预警条件类型
        /// </summary>
        public string CONDITION_TYPE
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
        /// 部门名称
        /// </summary>
        public string DEPT_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 预警条件级别
        /// </summary>
        public string CONDITION_LEVEL
        {
            get;
            set;
        }
        /// <summary>
        /// 预警内容
        /// </summary>
        public string WARNING_CONTENT
        {
            get;
            set;
        }
        /// <summary>
        /// 日期
        /// </summary>
        public string END_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 预警时间
        /// </summary>
        public string WARNING_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 接收人
        /// </summary>
        public string USER_NAME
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
        /// 操作人ID
        /// </summary>
        public string OPER_ID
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
        /// 关闭人姓名
        /// </summary>
        public string CLOSE_USERNAME
        {
            get;
            set;
        }
        /// <summary>
        /// 关闭时间
        /// </summary>
        public string CLOSE_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 合同转合同新单号
        /// </summary>
        public string NEW_CONTRACTID
        {
            get;
            set;
        }
        /// <summary>
        /// 关闭说明
        /// </summary>
        public string CLOSE_DESCRIPTION
        {
            get;
            set;
        }
    }
}
