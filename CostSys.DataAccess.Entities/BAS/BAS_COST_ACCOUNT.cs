/*
 * Declares read-write properties; ACCOUNT_PAR_ID and MAIN_ID are non-nullable ints alongside
 * ACCOUNT_ID, so neither can hold null.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface ICOST_ACCOUNT
    {
         int ACCOUNT_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string ACCOUNT_DISPLAY_ID  { get ; set ; }
         string ACCOUNT_NAME  { get ; set ; }
         int ACCOUNT_PAR_ID  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
         int MAIN_ID  { get ; set ; }
    }
}
