/*
 * Flat record that WITHHOLDList2 collects, pairing a withhold row's ids and sum with copied
 * contract and party fields; it holds no logic.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class WITHHOLDEntity2
    {
        /// <summary>
        /// The int ids read as 0 when unset, and WITHHOLD_SUM and CONTRACT_SUM read as 0.0.
        /// </summary>
        public int WITHHOLD_ID { get; set; }
        public string WITHHOLD_DISPLAY_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int COMPANY_ID { get; set; }
        public int CONTRACT_ID { get; set; }
        public string WITHHOLD_TYPE { get; set; }
        public double WITHHOLD_SUM { get; set; }
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        /// <summary>
        /// OPER_TIME and K2_TIME are strings and must be parsed before any date comparison.
        /// </summary>
        public string OPER_TIME { get; set; }
        public string OBJ_NAME { get; set; }
        public string LOGIN_NAME { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string CONTRACT_TYPE { get; set; }
        public string CONTRACT_NATURE { get; set; }
        public string PARTNERA_UNIT { get; set; }
        public string PARTNERB_UNIT { get; set; }
        public string PARTNERC_UNIT { get; set; }
        public double CONTRACT_SUM { get; set; }
        /// <summary>
        /// FINAL_FLAG1, CROSS_FLAG1 and the other flags are free strings that the class does not
        /// restrict.
        /// </summary>
        public string FINAL_FLAG1 { get; set; }
        public string CROSS_FLAG1 { get; set; }
        public string HTKQ_TYPE { get; set; }
        public string PROCESSID { get; set; }
        public string SOURCE { get; set; }
    }
}
