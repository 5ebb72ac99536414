/*
 * Detail line of a fee transfer, linked by int TRANSFER_ID, naming a MID_ACCOUNT_ID and YT_ID with
 * a double TRANSFER_FEE.
 */
namespace CostSys.DataAccess.Entities.COST
{
    /// <summary>
    /// 描述：FEE_TRANSFER_DETAIL  
    /// 时间:2017-9-25 9:33:03
    /// </summary>
    public interface IFEE_TRANSFER_DETAIL
    {
        int TRANSFER_DETAIL_ID { get; set; }
        int TRANSFER_ID { get; set; }
        string DELETE_FLAG { get; set; }
        int MID_ACCOUNT_ID { get; set; }
        int YT_ID { get; set; }
        double TRANSFER_FEE { get; set; }
    }
}
