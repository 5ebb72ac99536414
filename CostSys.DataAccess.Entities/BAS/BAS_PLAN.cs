/*
 * Declares read-write properties; ACCOUNT_ID matches ICOST_ACCOUNT.ACCOUNT_ID in name and int
 * type, though no reference is declared.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IPLAN
    {
         int PLAN_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string PLAN_DISPLAY_ID  { get ; set ; }
         string PLAN_NAME  { get ; set ; }
         int ACCOUNT_ID  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
    }
}
