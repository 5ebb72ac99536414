/*
 * Read-write shape of a fee-confirm record, with no behaviour. It holds declared and confirmed
 * fees as double and a string display id next to the int FEE_CONFIRM_ID, plus the K2_FLAG/K2_TIME,
 * PROCESSID, DELETE_FLAG and OPER_ID/OPER_TIME members that recur across this namespace.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：FEE_CONFIRM_FLOW  
    /// 时间:2016-9-1 9:24:20
    /// </summary>
    public interface IFEE_CONFIRM_FLOW
    {
        int FEE_CONFIRM_ID { get; set; }
        string FEE_DISPLAY_ID { get; set; }
        int CONTRACT_CONFIRM_ID { get; set; }
        double DECLEAR_FEE { get; set; }
        double CONFIRM_FEE { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        int OBJ_ID { get; set; }
        string REMARK { get; set; }
        string CHANGE_RESULT { get; set; }
        int CONTACT_ID { get; set; }
        string GH_FLAG { get; set; }
        string PROCESSID { get; set; }
    }
}
