/*
 * Result code and message plus a list of SETTLEMENT_CDETAILEntity rows; the list is null until it
 * is assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class SETTLEMENT_CDETAILList
    {
        public string resultCode { get; set; }///结果码
        public string resultMsg { get; set; }///结果信息
        public List<SETTLEMENT_CDETAILEntity> resultData { get; set; }///结果集
    }
}
