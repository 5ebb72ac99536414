/*
 * Declares read-write properties; MENU_PAR_ID is an int, and HAVE_CHILD is a string the type does
 * not restrict.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IMENU
    {
         int MENU_ID  { get ; set ; }
         string MENU_NAME  { get ; set ; }
         int MENU_PAR_ID  { get ; set ; }
         string MENU_IMG_INDEX  { get ; set ; }
         string HAVE_CHILD  { get ; set ; }
         string MODULE_TYPE  { get ; set ; }
    }
}
