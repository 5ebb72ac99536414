/*
 * Data shapes for a planning cost line linked to a target cost account through PRJ_PLAN_ID. Each
 * line carries the total, the expected change, the amount already changed and the amount still
 * changeable. The list and query classes are envelopes with a result code, a message and either a
 * list of lines or one integer. The sums are stored as given, and nothing here computes one from
 * another.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_PLANEntity3
    {
        public int PLAN_ID { get; set; }
        /// <summary>
        /// 规划成本单号
        /// </summary>
        public string PLAN_DISPLAY_ID { get; set; }
        public string PLAN_NAME { get; set; }
		/// <summary>
        /// 规划成本总金额
        /// </summary>
        public double PLAN_SUM { get; set; }
		/// <summary>
        /// 未审批可变更金额
        /// </summary>
        public double OLD_PLAN_SUM { get; set; }
		/// <summary>
        /// 预期变更金额
        /// </summary>
        public double EXPECT_SUM { get; set; }
		/// <summary>
        /// 已变更金额
        /// </summary>
        public double USE_SUM { get; set; }
		/// <summary>
        /// 可变更金额
        /// </summary>
        public double ACTIVE_SUM { get; set; }
		/// <summary>
        /// 对应目标成本科目
        /// </summary>
        public int PRJ_PLAN_ID { get; set; }
        /// <summary>
        /// 科目全称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }
    }

    public class COST_PLANList3
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_PLANEntity3> resultData { get; set; }
    }

    public class COST_PLANQuery3
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
