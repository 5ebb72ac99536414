/*
 * Result code and message plus a list of WEEKPLANEntity2 rows; the list is null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class WEEKPLANList2
    {
        public string resultCode { get; set; }///结果码
        public string resultMsg { get; set; }///结果信息
        public List<WEEKPLANEntity2> resultData { get; set; }///结果集
    }
}
