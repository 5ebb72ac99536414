/*
 * Flat row that combines object totals, one payment request and one payment in a single record,
 * with all amounts as doubles.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class JGJ_PAY_INFOEntity
    {
        public string OBJ_ID { get; set; }
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// TOTALUNPAY_SUM and UNPAY_SUM are plain stored values. No code here computes them from
        /// the paid and real sums, so whoever fills the row must keep them consistent.
        /// </summary>
        public double TOTALREAL_SUM { get; set; }
        public double TOTALPAY_SUM { get; set; }
        public double TOTALUNPAY_SUM { get; set; }
        public string PARTNERB_UNIT { get; set; }
        public string REQUESTPAY_ID { get; set; }
        public string REQUESTPAY_DISPLAY_ID { get; set; }
        public string RATE { get; set; }
        public double APPROVED_PAYABLE_SUM { get; set; }
        public string REQUEST_DATE { get; set; }
        public string PAY_ID { get; set; }
        public string PAY_DISPLAY_ID { get; set; }
        public double REQUESTPAY_SUM { get; set; }
        public double PAY_SUM { get; set; }
        public double UNPAY_SUM { get; set; }
        public string PAY_DATE { get; set; }
    }
}
