/*
 * Per-contract settlement line that repeats most of ISETTLEMENT's double amounts for one contract,
 * linked by int SETTLEMENT_ID and CONTRACT_ID.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：SETTLEMENT_CDETAIL  
    /// 时间:2017-4-27 8:18:00
    /// </summary>
    public interface ISETTLEMENT_CDETAIL
    {
        int CONTRACTDETAIL_ID { get; set; }
        int SETTLEMENT_ID { get; set; }
        double NOAPPLY_SUM_ADJUST { get; set; }
        double NOAPPLY_SUM { get; set; }
        double SEND_SUM { get; set; }
        double AUTHORIZE_SUM { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        int CONTRACT_ID { get; set; }
        /// <summary>
        /// IS_MAIN is an int here, while IINFO declares ISMAIN as a string, so comparing the two
        /// needs conversion.
        /// </summary>
        int IS_MAIN { get; set; }
        double CONTRACT_SUM { get; set; }
        double NOCOST_SUM { get; set; }
        double USABLE_SUM { get; set; }
        double CHANGE_DECLEAR_SUM { get; set; }
        double APPLY_SUM { get; set; }
        double WITHHOLD_SUM { get; set; }
        double REAL_SUM { get; set; }
        double REQUESTPAY_SUM { get; set; }
        double NOPAY_SUM { get; set; }
        string DELETE_FLAG { get; set; }
    }
}
