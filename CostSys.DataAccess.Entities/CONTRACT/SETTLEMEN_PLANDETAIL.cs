/*
 * Plan-level settlement line, linked by int SETTLEMENT_ID, CONTRACT_ID and PLAN_ID, holding double
 * BEFORE_SUM and BACK_SUM.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：SETTLEMENT_PLANDETAIL  
    /// 时间:2017-8-19 8:42:49
    /// </summary>
    public interface ISETTLEMENT_PLANDETAIL
    {
        int PLANDETAIL_ID { get; set; }
        int SETTLEMENT_ID { get; set; }
        int CONTRACT_ID { get; set; }
        int PLAN_ID { get; set; }
        double BEFORE_SUM { get; set; }
        double BACK_SUM { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string DELETE_FLAG { get; set; }
    }
}
