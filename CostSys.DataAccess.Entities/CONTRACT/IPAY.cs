/*
 * Read-write shape of one payment record, with no logic. It carries int links to object, company
 * and a request, a double PAY_SUM and TAXAMOUNT, and many string classifiers, bank and partner
 * fields. Its int PAY_ID shares name and type with members of IPAY_BILL and IWEEKPLAN_URGENT.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：PAY  
    /// 时间:2017-8-21 16:08:20
    /// </summary>
    public interface IPAY
    {
        int PAY_ID { get; set; }
        string PAY_DISPLAY_ID { get; set; }
        int OBJ_ID { get; set; }
        int COMPANY_ID { get; set; }
        string URGENT_FLAG { get; set; }
        string CONTRACT_REQUEST_FLAG { get; set; }
        /// <summary>
        /// Shares name and int type with IREQUESTPAY's first member, which lets a payment be
        /// matched to a request.
        /// </summary>
        int REQUESTPAY_ID { get; set; }
        string ERP_FLAG { get; set; }
        string PARTNER_UNIT { get; set; }
        string BANK_ACCOUNT { get; set; }
        string PARTNER_CARD_NO { get; set; }
        string FUND_TYPE { get; set; }
        string INOUT_ACCOUNT { get; set; }
        string REMARK { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        double PAY_SUM { get; set; }
        string DELETE_FLAG { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        string HS_TYPE { get; set; }
        string HS_NAME { get; set; }
        string JS_TYPE { get; set; }
        string INOUT_NAME { get; set; }
        string PARTNER_UNIT_CODE { get; set; }
        string DEPTCODE { get; set; }
        string CONTRACTCODE { get; set; }
        /// <summary>
        /// The DK_ members repeat the unit, bank account and card number trio under that prefix,
        /// separate from the plain ones above.
        /// </summary>
        string DK_PARTNER_UNIT { get; set; }
        string DK_BANK_ACCOUNT { get; set; }
        string DK_PARTNER_CARD_NO { get; set; }
        /// <summary>
        /// TAXRATE is a string while TAXAMOUNT is a double, so any calculation between them must
        /// parse the rate first.
        /// </summary>
        string TAXRATE { get; set; }
        double TAXAMOUNT { get; set; }
        string PROCESSID { get; set; }
        string PAYMENT_TYPE_ID { get; set; }
    }
}
