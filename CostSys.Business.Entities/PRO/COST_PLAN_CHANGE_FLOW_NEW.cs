/*
 * Data shapes for a cost plan change row keyed by string ids and names for an account and for YT,
 * with the old plan sum, changeable sum, change and new plan sum side by side. List and
 * single-integer envelopes carry a result code and message.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_PLAN_CHANGE_FLOW_NEWEntity
    {
        public string ID { get; set; }
        public string ACCOUNT_ID { get; set; }
        public string ACCOUNT_DISPLAY_ID { get; set; }
        public string ACCOUNT_NAME { get; set; }
        public string YT_ID { get; set; }
        public string YT_NAME { get; set; }
        /// <summary>
        /// No relation between the old, change and new sums is enforced, and each value is stored
        /// as set.
        /// </summary>
        public double OLD_PLAN_SUM { get; set; }
        public double CAN_CHANGE_SUM { get; set; }
        public double CHANGE_SUM { get; set; }
        public double NEW_PLAN_SUM { get; set; }
        public double COST_ACTIVE { get; set; }
    }

    public class COST_PLAN_CHANGE_FLOW_NEWList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_PLAN_CHANGE_FLOW_NEWEntity> resultData { get; set; }
    }

    public class COST_PLAN_CHANGE_FLOW_NEWQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
