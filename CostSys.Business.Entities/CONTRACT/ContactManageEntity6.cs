/*
 * Flat property bag of ids, flags, names and amounts that INFOList6 collects; it holds no logic,
 * so every check falls to callers.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOEntity6
    {
        /// <summary>
        /// Unset int fields such as CONTACT_ID, OBJ_ID and CONTRACT_ID read as 0, so they cannot be
        /// told apart from a real zero.
        /// </summary>
        public int CONTACT_ID { get; set; }
        public string DELETE_FLAG { get; set; }
        public string CONTACT_DISPLAY_ID { get; set; }
        /// <summary>
        /// CONTRACT_CHANGE_ID is a string while the other ids are ints, so comparing them needs a
        /// conversion.
        /// </summary>
        public string CONTRACT_CHANGE_ID { get; set; }
        public int OBJ_ID { get; set; }
        public string REMARK { get; set; }
        public int CONTRACT_ID { get; set; }
        public string CC_UNIT { get; set; }
        public string PROFESSIONAL { get; set; }
        public double ACCEPT_SUM { get; set; }
        public string CHANGE_UNIT { get; set; }
        public int OPER_ID { get; set; }
        /// <summary>
        /// OPER_TIME and K2_TIME are strings, so they must be parsed before any date comparison.
        /// </summary>
        public string OPER_TIME { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public string GH_FLAG { get; set; }
        public string OBJ_NAME { get; set; }
        public string LOGIN_NAME { get; set; }
        public string COST_MANAGE { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_CHANGE_DISPLAY_ID { get; set; }
        public double CURR_PLAN_SUM { get; set; }
        public string ISPURCHASE { get; set; }
        public string PURCHASE_ID { get; set; }
        public string PURCHASE_FLAG { get; set; }
        public string TAX { get; set; }
        public string BILL_TYPE { get; set; }
        public double DEPOSIT { get; set; }
        public string PURCHASE_TYPE { get; set; }
        public string COST_ATTR { get; set; }
    }
}
