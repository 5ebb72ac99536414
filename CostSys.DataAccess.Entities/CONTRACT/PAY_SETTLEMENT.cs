/*
 * Settlement record tied to a request by int REQUESTPAY_ID, with a status string, a double amount
 * and a maker name.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：PAY_SETTLEMENT  
    /// 时间:2019-3-22 19:31:49
    /// </summary>
    public interface IPAY_SETTLEMENT
    {
        /// <summary>
        /// SETTLEMENT_ID is a string here but an int in ISETTLEMENT, so the two cannot be compared
        /// without conversion.
        /// </summary>
        string SETTLEMENT_ID { get; set; }
        string SETTLEMENT_DISPLAY_ID { get; set; }
        int REQUESTPAY_ID { get; set; }
        string NCC_STATUS { get; set; }
        double PARMAL_MONEY { get; set; }
        string BILL_MAKER { get; set; }
        string OPER_TIME { get; set; }
        string DELETE_FLAG { get; set; }
    }
}
