/*
 * Declares read-write properties; E_MAIL, PHONE and DEPT are strings, and DEPT is text rather than
 * the int DEPT_ID used by IUSER.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IMAILUSER
    {
         int USER_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string USER_NAME  { get ; set ; }
         int OBJ_ID  { get ; set ; }
         string DEPT  { get ; set ; }
         string PHONE  { get ; set ; }
         string E_MAIL  { get ; set ; }
    }
}
