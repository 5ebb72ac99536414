/*
 * Request-for-payment shape, the widest in this group. It has int links to object, company and
 * contract, double requested, withheld, real, applied and approved amounts with running TOTAL_
 * values, and many string flags, categories and bank fields. IREQUESTPAY_PAYDETAIL,
 * IREQUESTPAY_PAYTYPE, IREQUESTPAY_WITHHOLD and IREQUESTPAY_DETAIL_HR each declare an int
 * REQUESTPAY_ID of the same name and type. No sum is computed or checked here.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：REQUESTPAY  
    /// 时间:2017-9-18 20:19:09
    /// </summary>
    public interface IREQUESTPAY
    {
        int REQUESTPAY_ID { get; set; }
        string REQUESTPAY_DISPLAY_ID { get; set; }
        int OBJ_ID { get; set; }
        int COMPANY_ID { get; set; }
        int CONTRACT_ID { get; set; }
        string NO_CONTRACT_FLAG { get; set; }
        string REQUESTPAY_TYPE { get; set; }
        string SUBITEM { get; set; }
        double PRODUCTION_VALUE { get; set; }
        /// <summary>
        /// WITHHOLD_FLAG is a string, so the type does not tie it to whether WITHHOLD_SUM is
        /// non-zero.
        /// </summary>
        string WITHHOLD_FLAG { get; set; }
        double REQUESTPAY_SUM { get; set; }
        double WITHHOLD_SUM { get; set; }
        double REAL_SUM { get; set; }
        string REMARK { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        double APPLY_SUM { get; set; }
        string PARTNERB_UNIT { get; set; }
        string BANK_ACCOUNTB { get; set; }
        string PARTNERB_CARD_NO { get; set; }
        string WEEKPLAN_FLAG { get; set; }
        /// <summary>
        /// These totals are declared as independent get/set members, and nothing in the type ties
        /// them to the per-request amounts above.
        /// </summary>
        double TOTAL_PRODUCTION_VALUE { get; set; }
        double TOTAL_REAL_SUM { get; set; }
        double TOTAL_WITHHOLD_SUM { get; set; }
        double TOTAL_PAY_SUM { get; set; }
        string PERSON_FLAG { get; set; }
        string HS_TYPE { get; set; }
        string SZ_TYPE { get; set; }
        string HS_NAME { get; set; }
        string SZ_NAME { get; set; }
        string PAYMENT_TYPE { get; set; }
        /// <summary>
        /// RATE and TAXRATE are strings while TAXAMOUNT is a double, so deriving one from another
        /// needs parsing first.
        /// </summary>
        string RATE { get; set; }
        double APPROVED_PAYABLE_SUM { get; set; }
        string PARTNERA_UNIT { get; set; }
        string BANK_ACCOUNTB_CONTRACT { get; set; }
        string PARTNERB_CARD_NO_CONTRACT { get; set; }
        string SUPPLY_SAP_ID { get; set; }
        /// <summary>
        /// ISPURCHASE and ISPREPAID are strings, not bool, so any text can be stored and readers
        /// must agree on the values.
        /// </summary>
        string ISPURCHASE { get; set; }
        string PURCHASE_ID { get; set; }
        string ISPREPAID { get; set; }
        double TOTAL_DD_REAL_SUM { get; set; }
        double TOTAL_DD_APPLY_SUM { get; set; }
        string ACCOUNT_CYCLE { get; set; }
        string PROCESSID { get; set; }
        string TAXRATE { get; set; }
        double TAXAMOUNT { get; set; }
        string FKZY { get; set; }
        string PAY_SOURCE { get; set; }
        string ASSET_TYPE { get; set; }
    }
}
