/*
 * Declares the read-write shape of one fee-approval record, with no logic: int identifiers, double
 * fee amounts, and strings for text, flags and times. CONTRACT_ID and CONTRACT_CHANGE_ID share
 * their name and int type with members of other interfaces here, which lets records be matched on
 * those values.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：FEE_APPROVAL_FLOW  
    /// 时间:2017-1-25 18:53:15
    /// </summary>
    public interface IFEE_APPROVAL_FLOW
    {
        int FEE_APPROVAL_ID { get; set; }
        string FEE_APPR_DISPLAY_ID { get; set; }
        int CONTRACT_ID { get; set; }
        int CONTRACT_CHANGE_ID { get; set; }
        int OBJ_ID { get; set; }
        string REMARK { get; set; }
        int CONTACT_ID { get; set; }
        string REVIEW_PRICE_TYPE { get; set; }
        /// <summary>
        /// All four fee values are double, so binary rounding applies: 0.1 + 0.2 does not equal 0.3
        /// exactly, and equality checks between fees need a tolerance.
        /// </summary>
        double HT_FEE { get; set; }
        double DECLEAR_FEE { get; set; }
        double CONFIRM_FEE { get; set; }
        double CHANGE_FEE { get; set; }
        string CHANGE_UNIT { get; set; }
        string REVIEW_INSTRUCTIONS { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        string GH_FLAG { get; set; }
        string DELETE_FLAG { get; set; }
        string APPROVAL_TYPE { get; set; }
        string PROCESSID { get; set; }
    }
}
