/*
 * Flat record that INFOList5 collects, holding int ids, string flags and names, and double
 * amounts; it has no logic of its own.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOEntity5
    {
        public int CONTRACT_ID { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string K2_FLAG { get; set; }
        public string TYPE_NAME { get; set; }
        public string SUB_TYPE_NAME { get; set; }
        public string CONTRACT_NATURE { get; set; }
        public string ISMAIN { get; set; }
        /// <summary>
        /// MAIN_CONTRACT_ID is an int, so an unset value reads as 0 rather than null.
        /// </summary>
        public int MAIN_CONTRACT_ID { get; set; }
        /// <summary>
        /// USABLE_SUM, CURR_PLAN_SUM and DEPOSIT are doubles that default to 0.0, while OPER_TIME
        /// below is a string that needs parsing for date use.
        /// </summary>
        public double USABLE_SUM { get; set; }
        public int OPER_ID { get; set; }
        public string LOGIN_NAME { get; set; }
        public string OPER_TIME { get; set; }
        public string GH_FLAG { get; set; }
        public string PARTNERB_UNIT { get; set; }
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
