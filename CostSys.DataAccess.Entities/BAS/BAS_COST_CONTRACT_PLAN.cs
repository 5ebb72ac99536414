/*
 * Declares read-write properties; PLAN_ID matches ICOST_CONTRACT_PLAN_MAIN.PLAN_ID in name and
 * type, and PAR_ID is an int on the same contract.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface ICOST_CONTRACT_PLAN
    {
         int PLAN_DETAIL_ID  { get ; set ; }
         int PLAN_ID  { get ; set ; }
         int PAR_ID  { get ; set ; }
         string PLAN_DETAIL_DISPLAY_ID  { get ; set ; }
         string PLAN_DETAIL_NAME  { get ; set ; }
         string CONTRACT_TYPE  { get ; set ; }
         string APPORTION_TYPE  { get ; set ; }
         string TYPE  { get ; set ; }
         /// <summary>
         /// PRICE_PERCENT is a string, so any arithmetic on it needs parsing first.
         /// </summary>
         string PRICE_PERCENT  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
    }
}
