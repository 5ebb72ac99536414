/*
 * Response envelopes for bank records: BANK_INFOList carries a list of BANK_INFOEntity and
 * BANK_INFOQuery a single int, each beside resultCode and resultMsg.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class BANK_INFOList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<BANK_INFOEntity> resultData { get; set; }
    }

    public class BANK_INFOQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
