/*
 * Shape of a fee-confirm detail line: an int FEE_CONFIRM_ID that shares its name and type with
 * IFEE_CONFIRM_FLOW's first member, a contract link, and a double CUT_FEE.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：FEE_CONFIRM_DETAIL  
    /// 时间:2019-4-18 14:52:14
    /// </summary>
    public interface IFEE_CONFIRM_DETAIL
    {
        int GLIDE_NO { get; set; }
        int FEE_CONFIRM_ID { get; set; }
        string DELETE_FLAG { get; set; }
        string BUILD_UNIT { get; set; }
        int CONTRACT_ID { get; set; }
        double CUT_FEE { get; set; }
        string REMARK { get; set; }
    }
}
