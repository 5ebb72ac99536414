/*
 * Shape of a withholding record against a contract. It has int object, company and contract links,
 * a double WITHHOLD_SUM, string type, source and remark fields, and the K2_FLAG/K2_TIME, PROCESSID
 * and operator members shared across this namespace.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：WITHHOLD  
    /// 时间:2017-8-20 14:11:11
    /// </summary>
    public interface IWITHHOLD
    {
        int WITHHOLD_ID { get; set; }
        string WITHHOLD_DISPLAY_ID { get; set; }
        int OBJ_ID { get; set; }
        int COMPANY_ID { get; set; }
        int CONTRACT_ID { get; set; }
        string WITHHOLD_TYPE { get; set; }
        double WITHHOLD_SUM { get; set; }
        string REMARK { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string HTKQ_TYPE { get; set; }
        string PROCESSID { get; set; }
        string SOURCE { get; set; }
    }
}
