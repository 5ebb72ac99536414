/*
 * Data shapes for one change-flow row that links a contract cost change, through HORT_GLIDE_NO, to
 * a planning cost, through PRJ_PLAN_ID. Each row keeps the expected change amount before and after
 * the change, plus the used and still-changeable amounts, so a change can be shown against its
 * starting point. The list and query classes wrap rows or a single integer with a result code and
 * message.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_PLAN_CHANGE_FLOWEntity2
    {
        public int GLIDE_NO { get; set; }
		/// <summary>
        /// 合同成本变更流水ID
        /// </summary>
        public int HORT_GLIDE_NO { get; set; }
		/// <summary>
        /// 项目规划成本ID
        /// </summary>
        public int PRJ_PLAN_ID { get; set; }
		/// <summary>
        /// 变更前预计变更金额
        /// </summary>
        public double OLD_PLAN_SUM { get; set; }
		/// <summary>
        /// 变更后预计变更金额
        /// </summary>
        public double CHANGE_SUM { get; set; }
        public string PLAN_NAME { get; set; }
		/// <summary>
        /// 已变更金额
        /// </summary>
        public double USE_SUM { get; set; }
		/// <summary>
        /// 可变更金额
        /// </summary>
        public double ACTIVE_SUM { get; set; }
		/// <summary>
        /// 变更前可变更金额
        /// </summary>
        public double OLD_EXPECT_SUM { get; set; }
    }

    public class COST_PLAN_CHANGE_FLOWList2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_PLAN_CHANGE_FLOWEntity2> resultData { get; set; }
    }

    public class COST_PLAN_CHANGE_FLOWQuery2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
