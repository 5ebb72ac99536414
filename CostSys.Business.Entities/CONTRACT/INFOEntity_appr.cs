/*
 * Flat record of one fee approval tied to a contract, and the element type of
 * INFOList_appr.resultData. Fees and sums are doubles; every id, flag and time is a string.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOEntity_appr
    {
        public string FEE_APPROVAL_ID { get; set; }
        public string FEE_APPR_DISPLAY_ID { get; set; }
        public string CONTRACT_ID { get; set; }
        public string CONTRACT_CHANGE_ID { get; set; }
        public string REMARK { get; set; }
        public string CHANGE_UNIT { get; set; }
        public string REVIEW_PRICE_TYPE { get; set; }
        /// <summary>
        /// DECLEAR_FEE, CONFIRM_FEE, CHANGE_FEE and HT_FEE are stored independently; nothing here
        /// derives one from another.
        /// </summary>
        public double DECLEAR_FEE { get; set; }
        public double CONFIRM_FEE { get; set; }
        public double CHANGE_FEE { get; set; }
        public double HT_FEE { get; set; }
        public string REVIEW_INSTRUCTIONS { get; set; }
        public string CONTACT_ID { get; set; }
        public string OBJ_ID { get; set; }
        public string GH_FLAG { get; set; }
        public string COST_MANAGE { get; set; }
        public string OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public string OBJ_NAME { get; set; }
        public string OPER_NAME { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        public double CONTRACT_SUM { get; set; }
        public double USABLE_SUM { get; set; }
        public string DELETE_FLAG { get; set; }
        public string LOGIN_NAME { get; set; }
        /// <summary>
        /// This is a string, but NEW_PLANEntity holds CURR_PLAN_SUM as double, so copying between
        /// the two needs conversion.
        /// </summary>
        public string CURR_PLAN_SUM { get; set; }
    }
}
