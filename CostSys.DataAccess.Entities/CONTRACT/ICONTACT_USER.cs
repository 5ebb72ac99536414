/*
 * Declares read-write properties; USER_SUPPLY_ID is an int, and USER_TYPE, USER_PHONE and
 * USER_OPENID are strings whose formats the type does not restrict.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICONTACT_USER
    {
         int USER_ID  { get ; set ; }
         string USER_NAME  { get ; set ; }
         string USER_TYPE  { get ; set ; }
         int USER_SUPPLY_ID  { get ; set ; }
         string USER_PHONE  { get ; set ; }
         string USER_OPENID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
    }
}
