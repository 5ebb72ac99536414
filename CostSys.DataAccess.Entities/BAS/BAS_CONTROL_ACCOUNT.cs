/*
 * Declares read-write properties; ACCOUNT_ID matches ICOST_ACCOUNT.ACCOUNT_ID in name and int
 * type, and CONTROL_FLAG and CONTROL_TYPE are unrestricted strings.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface ICONTROL_ACCOUNT
    {
         int CONTROL_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int ACCOUNT_ID  { get ; set ; }
         string CONTROL_FLAG  { get ; set ; }
         string CONTROL_TYPE  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
         string CONTROL_DISPLAY_ID  { get ; set ; }
    }
}
