/*
 * Result code and message plus a list of WEEKPLAN_URGENTEntity rows; the list is null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class WEEKPLAN_URGENTList
    {
        public string resultCode { get; set; }///结果码
        public string resultMsg { get; set; }///结果信息
        public List<WEEKPLAN_URGENTEntity> resultData { get; set; }///结果集
    }
}
