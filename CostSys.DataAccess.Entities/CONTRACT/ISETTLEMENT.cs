/*
 * Shape of a contract settlement header with no logic. It has int object, company and contract
 * links and a string display id, and holds a set of double amounts (contract, usable, applied,
 * withheld, real, requested, unpaid, sent and authorized). Most of these amounts reappear by name
 * in ISETTLEMENT_CDETAIL, whose rows carry the same int SETTLEMENT_ID.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：SETTLEMENT  
    /// 时间:2017-4-27 8:16:52
    /// </summary>
    public interface ISETTLEMENT
    {
        int SETTLEMENT_ID { get; set; }
        string SETTLEMENT_DISPLAY_ID { get; set; }
        int OBJ_ID { get; set; }
        int COMPANY_ID { get; set; }
        int CONTRACT_ID { get; set; }
        string REMARK { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        double CONTRACT_SUM { get; set; }
        double NOCOST_SUM { get; set; }
        double USABLE_SUM { get; set; }
        double CHANGE_DECLEAR_SUM { get; set; }
        double APPLY_SUM { get; set; }
        double WITHHOLD_SUM { get; set; }
        double REAL_SUM { get; set; }
        double REQUESTPAY_SUM { get; set; }
        double NOPAY_SUM { get; set; }
        /// <summary>
        /// Stored as set. The type does not derive this amount or any other from the rest.
        /// </summary>
        double NOAPPLY_SUM_ADJUST { get; set; }
        double SEND_SUM { get; set; }
        double AUTHORIZE_SUM { get; set; }
        string HTJS_TYPE { get; set; }
        string PROCESSID { get; set; }
    }
}
