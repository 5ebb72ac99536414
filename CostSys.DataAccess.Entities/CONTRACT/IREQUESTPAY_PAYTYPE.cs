/*
 * Payment-type split of a request, with a double APPLY_SUM, partner and bank strings, and a string
 * PAY_STATUS. Its PAYMENT_TYPE_ID is an int, while IPAY declares PAYMENT_TYPE_ID as a string, so
 * matching the two needs conversion.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：REQUESTPAY_PAYTYPE  
    /// 时间:2017-8-20 20:50:21
    /// </summary>
    public interface IREQUESTPAY_PAYTYPE
    {
        int PAYMENT_TYPE_ID { get; set; }
        int REQUESTPAY_ID { get; set; }
        string PAYMENT_TYPE_NAME { get; set; }
        double APPLY_SUM { get; set; }
        string PARTNER_UNIT { get; set; }
        string PARTNER_UNIT_NAME { get; set; }
        string BANK_ACCOUNT { get; set; }
        string PARTNER_CARD_NO { get; set; }
        string PAY_STATUS { get; set; }
        string DELETE_FLAG { get; set; }
    }
}
