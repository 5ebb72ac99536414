/*
 * Result code and message plus a list of SETTLEMENT_PLANDETAILEntity rows; the list stays null
 * until it is assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class SETTLEMENT_PLANDETAILList 
    {
        public string resultCode { get; set; }///结果码
        public string resultMsg { get; set; }///结果信息
        public List<SETTLEMENT_PLANDETAILEntity> resultData { get; set; }///结果集
    }
}
