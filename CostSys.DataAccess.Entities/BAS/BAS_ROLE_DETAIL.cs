/*
 * Declares read-write properties pairing ROLE_ID with MENU_ID; the four MENU_*_FLAG values are
 * strings, so the type does not restrict them.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IROLE_DETAIL
    {
         int ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int ROLE_ID  { get ; set ; }
         int MENU_ID  { get ; set ; }
         string MENU_NEW_FLAG  { get ; set ; }
         string MENU_MODIFY_FLAG  { get ; set ; }
         string MENU_DELETE_FLAG  { get ; set ; }
         string MENU_QUERY_FLAG  { get ; set ; }
    }
}
