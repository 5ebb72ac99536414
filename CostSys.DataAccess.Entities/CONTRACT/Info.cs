/*
 * Full contract record shape, the broadest in this namespace, with no behaviour. It combines int
 * links (object, company, main contract, mid account), double amounts (contract, no-cost, supply,
 * usable, deposit, settlement fee), and many string members for parties, banks, dates and flags.
 * MAIN_CONTRACT_ID and MAIN_CONTRACT_DISPLAY_ID let one contract point at another of the same
 * shape. Every flag is a string, not a bool, so the allowed values are set by whoever reads and
 * writes them, not by this type.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：INFO  
    /// 时间:2017-9-16 14:20:31
    /// </summary>
    public interface IINFO
    {
        /// <summary>
        /// A second string identifier next to the int CONTRACT_ID. No format is enforced here.
        /// </summary>
        string C_GUID { get; set; }
        int CONTRACT_ID { get; set; }
        string CONTRACT_DISPLAY_ID { get; set; }
        int OBJ_ID { get; set; }
        int COMPANY_ID { get; set; }
        string CONTRACT_NAME { get; set; }
        string CONTRACT_TYPE { get; set; }
        string PARTNERB_UNIT { get; set; }
        string PARTNERB_PERSON { get; set; }
        string PARTNERC_UNIT { get; set; }
        string PARTNERC_PERSON { get; set; }
        string CONTRACT_NATURE { get; set; }
        string ISMAIN { get; set; }
        /// <summary>
        /// As an int this member cannot be null, so a row without a main contract must still hold
        /// some number. ISMAIN is a separate string and is not tied to it by the type.
        /// </summary>
        int MAIN_CONTRACT_ID { get; set; }
        string NO_CONTRACT_FLAG { get; set; }
        /// <summary>
        /// Amounts are double, so summing many of them accumulates binary rounding error: 0.1 + 0.2
        /// gives 0.30000000000000004.
        /// </summary>
        double CONTRACT_SUM { get; set; }
        double NOCOST_SUM { get; set; }
        double SUPPLY_SUM { get; set; }
        double USABLE_SUM { get; set; }
        string CONTRACT_DATE { get; set; }
        string PLAN_DESC { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        string REMARK { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string PARTNERA_UNIT { get; set; }
        string PARTNERA_PERSON { get; set; }
        string CONTRACT_SUB_TYPE { get; set; }
        string PLAN_PAYFEE_DATE { get; set; }
        int MID_ACCOUNT_ID { get; set; }
        string GH_FLAG { get; set; }
        string CROSS_FLAG { get; set; }
        string EXECUTE_FLAG { get; set; }
        string PARTNERB_CARD_NO { get; set; }
        string PARTNERC_CARD_NO { get; set; }
        string MAIN_CONTRACT_DISPLAY_ID { get; set; }
        int CONTRACT_PAGES { get; set; }
        string BANK_ACCOUNTB { get; set; }
        string BANK_ACCOUNTC { get; set; }
        string NOPAY_FLAG { get; set; }
        string EFT_FLAG { get; set; }
        string REFUND_FLAG { get; set; }
        string CREATE_K2_FLAG { get; set; }
        string PAYMENT_TYPE { get; set; }
        string CHANGE_FLAG { get; set; }
        string ISPURCHASE { get; set; }
        string PURCHASE_ID { get; set; }
        string ISFRAME { get; set; }
        string TEMP_FLAG { get; set; }
        string PURCHASE_FLAG { get; set; }
        string AMORTIZATION_FLAG { get; set; }
        string DEPT { get; set; }
        string LINKUSER { get; set; }
        string LINKPHONE { get; set; }
        /// <summary>
        /// PERIOD, BEGINDATE and ENDDATE are independent strings, and nothing here keeps PERIOD
        /// consistent with the two dates.
        /// </summary>
        string PERIOD { get; set; }
        string BEGINDATE { get; set; }
        string ENDDATE { get; set; }
        string WARNNING_FLAG { get; set; }
        string TAX { get; set; }
        string BILL_TYPE { get; set; }
        double DEPOSIT { get; set; }
        string PURCHASE_TYPE { get; set; }
        string COST_ATTR { get; set; }
        string PROCESSID { get; set; }
        /// <summary>
        /// The ZC_ members form their own group: a process id, a double fee, a flag and a remark,
        /// kept apart from PROCESSID.
        /// </summary>
        string ZC_PROCESSID { get; set; }
        double ZC_SETTLEMENT_FEE { get; set; }
        string ZC_FLAG { get; set; }
        string ZC_REMARK { get; set; }
    }
}
