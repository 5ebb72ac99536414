/*
 * Declares read-write properties; PARENT_ID is an int on the same contract as COMPANY_ID, and
 * DEPT_FLAG is a string whose values the type does not restrict.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface ICOMPANY
    {
         int COMPANY_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string COMPANY_NAME  { get ; set ; }
         int PARENT_ID  { get ; set ; }
         string DEPT_FLAG  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
         string COMPANY_DISPLAY_ID { get; set; }
    }
}
