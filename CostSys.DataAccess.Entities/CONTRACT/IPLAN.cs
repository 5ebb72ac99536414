/*
 * Shape of one contract plan line: a contract link, a PRO_PLAN_ID, a double CURR_PLAN_SUM and
 * string source and delete flags.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：PLAN  
    /// 时间:2016-9-13 17:36:36
    /// </summary>
    public interface IPLAN
    {
        int GLIDE_NO { get; set; }
        string DELETE_FLAG { get; set; }
        int CONTRACT_ID { get; set; }
        int PRO_PLAN_ID { get; set; }
        double CURR_PLAN_SUM { get; set; }
        string SOURCE_FLAG { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
    }
}
