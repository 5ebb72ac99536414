/*
 * Declares read-write properties, mostly strings; VERSION_NO is a string here, matching
 * IVERSION.VERSION_NO in name and type.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface ICOST_CONTRACT_PLAN_MAIN
    {
         int PLAN_ID  { get ; set ; }
         string PLAN_TYPE  { get ; set ; }
         string PLAN_NAME  { get ; set ; }
         /// <summary>
         /// STATUE and PLAN_TYPE are strings, so the type does not restrict their values.
         /// </summary>
         string STATUE  { get ; set ; }
         string VERSION_NO  { get ; set ; }
         string DELETE_FLAG  { get ; set ; }
         /// <summary>
         /// 操作人ID
         /// </summary>
         int OPER_ID  { get ; set ; }
         /// <summary>
         /// 操作时间
         /// </summary>
         string OPER_TIME  { get ; set ; }
    }
}
