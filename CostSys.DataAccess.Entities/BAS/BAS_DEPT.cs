/*
 * Declares read-write properties; COMPANY_ID matches ICOMPANY.COMPANY_ID in name and int type.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IDEPT
    {
         int DEPT_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string DEPT_NAME  { get ; set ; }
         int COMPANY_ID  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
    }
}
