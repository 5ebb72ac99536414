/*
 * Declares four int and string properties pairing ROLE_ID with USER_ID.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IROLE_USER
    {
         int ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int ROLE_ID  { get ; set ; }
         int USER_ID  { get ; set ; }
    }
}
