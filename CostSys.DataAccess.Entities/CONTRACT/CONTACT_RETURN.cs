/*
 * Declares read-write properties; SOURCE_FLAG is an int while DELETE_FLAG and RETURN_STATUS are
 * strings, and RETURN_DATE is text rather than a date type.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICONTACT_RETURN
    {
         int GLIDE_NO  { get ; set ; }
         int CONTACT_ID  { get ; set ; }
         string CHANGE_UNIT  { get ; set ; }
         string RETURN_DATE  { get ; set ; }
         string RETURN_STATUS  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
         int SOURCE_FLAG  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string PROCESSID  { get ; set ; }
    }
}
