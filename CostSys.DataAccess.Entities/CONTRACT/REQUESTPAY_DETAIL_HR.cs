/*
 * Per-person payment line of a request. It holds partner, card and bank strings and a double
 * REAL_SUM, and links back through int REQUESTPAY_ID.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：REQUESTPAY_DETAIL_HR  
    /// 时间:2017-9-3 17:58:21
    /// </summary>
    public interface IREQUESTPAY_DETAIL_HR
    {
        int REQUESTPAY_DETAIL_ID { get; set; }
        int REQUESTPAY_ID { get; set; }
        string PARTNERB_UNIT { get; set; }
        string PARTNERB_CARD_NO { get; set; }
        string BANK_ACCOUNTB { get; set; }
        double REAL_SUM { get; set; }
        string REMARK { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        string PAY_DATE { get; set; }
        /// <summary>
        /// Two further int links: INFO_HR_DETAIL_ID and CONTRACT_REQUESTPAY_ID, both independent of
        /// REQUESTPAY_ID above.
        /// </summary>
        int INFO_HR_DETAIL_ID { get; set; }
        int CONTRACT_REQUESTPAY_ID { get; set; }
    }
}
