using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_PLAN_CHANGE_HORTEntity2
    {
        public int GLIDE_NO { get; set; }
		/// <summary>
        /// 合同成本ID
        /// </summary>
        public int OBJ_ID { get; set; }
		/// <summary>
        /// 目标成本ID
        /// </summary>
        public int TARGET_ID { get; set; }
		/// <summary>
        /// 合同成本科目ID
        /// </summary>
        public int ACCOUNT_ID { get; set; }
		/// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
		/// <summary>
        /// K2消息 0未发送 1已发送 2已通知
        /// </summary>
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
		/// <summary>
        /// 变更价金额
        /// </summary>
        public double CHANGE_SUM { get; set; }
		/// <summary>
        /// 合同科目全称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }
		/// <summary>
        /// 合同科目编号
        /// </summary>
        public string ACCOUNT_DISPLAY_ID { get; set; }
		/// <summary>
        /// 合同成本变更流水编号
        /// </summary>
        public int CHANGE_GLIDE_NO { get; set; }
		/// <summary>
        /// 合同成本变更流水单号
        /// </summary>
        public string CHANGE_GLIDE_DISPLAY_NO { get; set; }
		/// <summary>
        /// 合同成本变更ProcessID
        /// </summary>
        public string PROCESSID { get; set; }
    }

    public class COST_PLAN_CHANGE_HORTList2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_PLAN_CHANGE_HORTEntity2> resultData { get; set; }
    }

    public class COST_PLAN_CHANGE_HORTQuery2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
