/*
 * Flat record of one payment, and the element type of PAYList.resultData. It has int keys for
 * payment, object, company, request and operator, and a double PAY_SUM. Code and name pairs such
 * as HS_TYPE with HS_NAME are stored side by side, and nothing keeps them in step.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class PAYEntity
    {
        public int PAY_ID { get; set; }
        public string PAY_DISPLAY_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int COMPANY_ID { get; set; }
        public string URGENT_FLAG { get; set; }
        public string CONTRACT_REQUEST_FLAG { get; set; }
        public int REQUESTPAY_ID { get; set; }
        public string ERP_FLAG { get; set; }
        public string PARTNER_UNIT { get; set; }
        public string PARTNER_UNIT_CODE { get; set; }
        public string BANK_ACCOUNT { get; set; }
        public string PARTNER_CARD_NO { get; set; }
        public string FUND_TYPE { get; set; }
        public string INOUT_ACCOUNT { get; set; }
        public string REMARK { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public double PAY_SUM { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public string OPER_NAME { get; set; }
        public string HS_TYPE { get; set; }
        public string HS_NAME { get; set; }
        public string JS_TYPE { get; set; }
        public string INOUT_NAME { get; set; }
        public string DEPTCODE { get; set; }
        public string CONTRACTCODE { get; set; }
        /// <summary>
        /// DK_PARTNER_UNIT, DK_BANK_ACCOUNT and DK_PARTNER_CARD_NO mirror PARTNER_UNIT,
        /// BANK_ACCOUNT and PARTNER_CARD_NO as a separate set; filling one set does not fill the
        /// other.
        /// </summary>
        public string DK_PARTNER_UNIT { get; set; }
        public string DK_BANK_ACCOUNT { get; set; }
        public string DK_PARTNER_CARD_NO { get; set; }
        /// <summary>
        /// TAXRATE is text while TAXAMOUNT is a double; nothing here derives one from the other.
        /// </summary>
        public string TAXRATE { get; set; }
        public double TAXAMOUNT { get; set; }
        public string PAYMENT_TYPE_ID { get; set; }
    }
}
