/*
 * Declares read-write properties; CONTRACT_CONTACT_ID is an int like ICONTACT_FLOW.CONTACT_ID, and
 * K2_FLAG, K2_TIME and PROCESSID are strings.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICONTRACT_SXFYQR
    {
         int FEE_CONFIRM_ID  { get ; set ; }
         string FEE_DISPLAY_ID  { get ; set ; }
         int OBJ_ID  { get ; set ; }
         int CONTRACT_CONTACT_ID  { get ; set ; }
         string PROFESSIONAL  { get ; set ; }
         string FINISH_DATE  { get ; set ; }
         string FINISH_INFO  { get ; set ; }
         /// <summary>
         /// DECLEAR_FEE and CONFIRM_FEE are separate doubles; nothing here relates one to the
         /// other.
         /// </summary>
         double DECLEAR_FEE  { get ; set ; }
         double CONFIRM_FEE  { get ; set ; }
         string REMARK  { get ; set ; }
         string K2_FLAG  { get ; set ; }
         string K2_TIME  { get ; set ; }
         string PROCESSID  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
    }
}
