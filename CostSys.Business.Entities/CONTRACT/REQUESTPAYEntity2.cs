/*
 * Flat record that REQUESTPAYList2 collects. It puts a request's own ids, amounts and flags beside
 * copied contract, party and bank fields; it holds no logic, so every value is whatever the caller
 * sets.
 */
namespace CostSys.Business.Entities.CONTRACT

{
    public class REQUESTPAYEntity2
    {
        /// <summary>
        /// The int ids default to 0 when unset, so a zero CONTRACT_ID cannot be told apart from a
        /// missing one.
        /// </summary>
        public int REQUESTPAY_ID { get; set; }
        public string REQUESTPAY_DISPLAY_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int COMPANY_ID { get; set; }
        public int CONTRACT_ID { get; set; }
        public string NO_CONTRACT_FLAG { get; set; }
        public string REQUESTPAY_TYPE { get; set; }
        public string SUBITEM { get; set; }
        /// <summary>
        /// PRODUCTION_VALUE, REQUESTPAY_SUM, WITHHOLD_SUM and REAL_SUM are independent doubles;
        /// nothing here computes one from another, so callers keep them consistent.
        /// </summary>
        public double PRODUCTION_VALUE { get; set; }
        public string WITHHOLD_FLAG { get; set; }
        public double REQUESTPAY_SUM { get; set; }
        public double WITHHOLD_SUM { get; set; }
        public double REAL_SUM { get; set; }
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2_TIME and OPER_TIME are strings and must be parsed before any date comparison.
        /// </summary>
        public string K2_TIME { get; set; }
        public double APPLY_SUM { get; set; }
        public string PARTNERB_UNIT { get; set; }
        /// <summary>
        /// BANK_ACCOUNTB and PARTNERB_CARD_NO are separate from the _CONTRACT fields further down,
        /// and nothing copies one into the other.
        /// </summary>
        public string BANK_ACCOUNTB { get; set; }
        public string PARTNERB_CARD_NO { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        public string OBJ_NAME { get; set; }
        public string LOGIN_NAME { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string CONTRACT_TYPE { get; set; }
        public string PARTNERC_UNIT_CONTRACT { get; set; }
        public string CONTRACT_NATURE { get; set; }
        public double CONTRACT_SUM { get; set; }
        public double USABLE_SUM { get; set; }
        public string PARTNERA_UNIT_CONTRACT { get; set; }
        public string CROSS_FLAG { get; set; }
        public string EXECUTE_FLAG { get; set; }
        public string PARTNERB_UNIT_CONTRACT { get; set; }
        /// <summary>
        /// The TOTAL_ sums are stored values and are not derived from the per-row amounts in this
        /// class.
        /// </summary>
        public double TOTAL_PRODUCTION_VALUE { get; set; }
        public double TOTAL_REAL_SUM { get; set; }
        public double TOTAL_WITHHOLD_SUM { get; set; }
        public double TOTAL_PAY_SUM { get; set; }
        /// <summary>
        /// Flags such as WEEKPLAN_FLAG, ISPREPAID and ISFRAME are free strings, and the class does
        /// not restrict their values.
        /// </summary>
        public string WEEKPLAN_FLAG { get; set; }
        public double PAY_SUM { get; set; }
        public string PERSON_FLAG { get; set; }
        public string HS_TYPE { get; set; }
        public string SZ_TYPE { get; set; }
        public string HS_NAME { get; set; }
        public string SZ_NAME { get; set; }
        public string PAYMENT_TYPE { get; set; }
        /// <summary>
        /// RATE and TAXRATE are strings while TAXAMOUNT is a double, so tax arithmetic needs
        /// parsing first.
        /// </summary>
        public string RATE { get; set; }
        public double APPROVED_PAYABLE_SUM { get; set; }
        public string PARTNERA_UNIT { get; set; }
        public string BANK_ACCOUNTB_CONTRACT { get; set; }
        public string PARTNERB_CARD_NO_CONTRACT { get; set; }
        public string MAIN_CONTRACT_DISPLAY_ID { get; set; }
        public string SUPPLY_SAP_ID { get; set; }
        public string SUPPLY_NAME { get; set; }
        public string ISPURCHASE { get; set; }
        public string PURCHASE_ID { get; set; }
        public string ISPREPAID { get; set; }
        public double TOTAL_DD_REAL_SUM { get; set; }
        public double TOTAL_DD_APPLY_SUM { get; set; }
        public string ISFRAME { get; set; }
        public string ACCOUNT_CYCLE { get; set; }
        public string PROCESSID { get; set; }
        public string TAXRATE { get; set; }
        public double TAXAMOUNT { get; set; }
        public string FKZY { get; set; }
        public string PAY_SOURCE { get; set; }
        public string NCC_STATUS { get; set; }
        /// <summary>
        /// NCC_COUNT is an int and reads as 0 when unset.
        /// </summary>
        public int NCC_COUNT { get; set; }
        public string ASSET_TYPE { get; set; } 
    }
}
