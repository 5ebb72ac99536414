/*
 * Fee transfer header with an IN_OBJ_ID and an OUT_OBJ_ID, a description, and flag and operator
 * members. Its int TRANSFER_ID matches the same-named member of IFEE_TRANSFER_DETAIL rows.
 */
namespace CostSys.DataAccess.Entities.COST
{
    /// <summary>
    /// 描述：FEE_TRANSFER  
    /// 时间:2017-9-25 9:30:02
    /// </summary>
    public interface IFEE_TRANSFER
    {
        int TRANSFER_ID { get; set; }
        string TRANSFER_DISPLAY_ID { get; set; }
        string DELETE_FLAG { get; set; }
        int IN_OBJ_ID { get; set; }
        int OUT_OBJ_ID { get; set; }
        string DESCRIPTION { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }

        /// <summary>
        /// These display members copy text about the in and out objects next to their int ids, so
        /// they must be refreshed whenever either id changes.
        /// </summary>
        string IN_OBJ_DISPLAY_ID { get; set; }
        string IN_OBJ_DISPLAY_NAME { get; set; }
        string OUT_OBJ_DISPLAY_ID { get; set; }
        string OUT_OBJ_DISPLAY_NAME { get; set; }
    }
}
