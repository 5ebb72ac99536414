/*
 * Result code and message plus a list of WEEKPLAN_INCOMEEntity rows; the list is null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class WEEKPLAN_INCOMEList
    {
        public string resultCode { get; set; }///结果码
        public string resultMsg { get; set; }///结果信息
        public List<WEEKPLAN_INCOMEEntity> resultData { get; set; }///结果集
    }
}
