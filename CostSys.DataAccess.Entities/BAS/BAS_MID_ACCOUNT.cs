/*
 * Declares five read-write properties; MID_ACCOUNT_PAR_ID is a non-nullable int on the same
 * contract as MID_ACCOUNT_ID.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IMID_ACCOUNT
    {
         int MID_ACCOUNT_ID  { get ; set ; }
         string MID_ACCOUNT_DISPLAY_ID  { get ; set ; }
         string MID_ACCOUNT_NAME  { get ; set ; }
         int MID_ACCOUNT_PAR_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
    }
}
