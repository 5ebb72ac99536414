/*
 * Declares read-write properties; COMPANY_ID and DEPT_ID match ICOMPANY.COMPANY_ID and
 * IDEPT.DEPT_ID in name and int type.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IUSER
    {
         int USER_ID  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         string USER_NAME  { get ; set ; }
         int COMPANY_ID  { get ; set ; }
         int DEPT_ID  { get ; set ; }
         int OPER_ID  { get ; set ; }
         string OPER_TIME  { get ; set ; }
         string PASSWORD  { get ; set ; }
         string LOGIN_NAME  { get ; set ; }
         /// <summary>
         /// 用户对应正式编制员工号
         /// </summary>
         string USER_NO  { get ; set ; }
         /// <summary>
         /// 对应项目组。1-营销管理组，2-项目管理组
         /// </summary>
         int PROJECT_ITEMS  { get ; set ; }
         /// <summary>
         /// 是否离职 N正常 Y离职
         /// </summary>
         string ISLEAVE  { get ; set ; }
    }
}
