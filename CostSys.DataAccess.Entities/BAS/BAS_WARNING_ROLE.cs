/*
 * Declares five read-write properties; ROLE_ID matches IWARNING_ROLE_USER.ROLE_ID in name and
 * type.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IWARNING_ROLE
    {
         int ROLE_ID  { get ; set ; }
         string ROLE_NAME  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
    }
}
