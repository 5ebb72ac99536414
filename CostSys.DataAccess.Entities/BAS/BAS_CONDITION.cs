/*
 * Declares read-write properties of ints and strings; CONDITION_TYPE, MANAGEMENTSYSTEM and STATUS
 * are strings, so no value set is enforced here.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface ICONDITION
    {
         int CONDITION_ID  { get ; set ; }
         string CONDITION_TYPE  { get ; set ; }
         string MANAGEMENTSYSTEM  { get ; set ; }
         string CONDITION_NAME  { get ; set ; }
         string STATUS  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
    }
}
