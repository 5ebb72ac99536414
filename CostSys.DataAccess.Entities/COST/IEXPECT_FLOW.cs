/*
 * Expected in or out flow line for an object and a plan: a string IN_FLAG, a double CURR_SUM and a
 * remark.
 */
namespace CostSys.DataAccess.Entities.COST
{
    /// <summary>
    /// 描述：EXPECT_FLOW  
    /// 时间:2017-2-7 12:58:48
    /// </summary>
    public interface IEXPECT_FLOW
    {
        int GLIDE_NO { get; set; }
        string DELETE_FLAG { get; set; }
        string IN_FLAG { get; set; }
        double CURR_SUM { get; set; }
        string REMARK { get; set; }
        int OBJ_ID { get; set; }
        int PRJ_PLAN_ID { get; set; }
    }
}
