/*
 * Declares five read-write properties: ACCOUNT_MAIN_ID and OPER_ID as ints, the rest as strings.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface ICOST_ACCOUNT_MAIN
    {
         int ACCOUNT_MAIN_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string ACCOUNT_MAIN_NAME  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
    }
}
