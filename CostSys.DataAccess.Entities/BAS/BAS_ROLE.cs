/*
 * Declares five read-write properties: ROLE_ID and OPER_ID as ints, the rest strings.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IROLE
    {
         int ROLE_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string ROLE_NAME  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
    }
}
