/*
 * Payment-condition line under a request. It holds a double scale, a payable amount and a paid
 * amount, and links back through int REQUESTPAY_ID, CONTRACT_PLAN_ID and CONTRACT_ID.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：REQUESTPAY_PAYDETAIL  
    /// 时间:2017-2-20 9:07:13
    /// </summary>
    public interface IREQUESTPAY_PAYDETAIL
    {
        int GLIDE_NO { get; set; }
        int REQUESTPAY_ID { get; set; }
        string PAY_CONDITION { get; set; }
        double PAY_SCALE { get; set; }
        double PAY_CAN_SUM { get; set; }
        double PAY_SUM { get; set; }
        string DELETE_FLAG { get; set; }
        int CONTRACT_PLAN_ID { get; set; }
        int CONTRACT_ID { get; set; }
    }
}
