/*
 * Result code and message plus a list of INFOEntity7 rows; the list is null until it is assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOList7
    {
        public string resultCode { get; set; }///结果码
        public string resultMsg { get; set; }///结果信息
        public List<INFOEntity7> resultData { get; set; }///结果集
    }
}
