/*
 * Declares read-write properties pairing ROLE_ID with COMPANY_ID, each a non-nullable int.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IWARNING_ROLE_COMPANY
    {
         int ID  { get ; set ; }
         int ROLE_ID  { get ; set ; }
         int COMPANY_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
    }
}
