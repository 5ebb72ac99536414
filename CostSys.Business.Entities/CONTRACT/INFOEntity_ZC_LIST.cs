/*
 * Holds only a list of INFOEntity_ZC, with no result code or message, unlike the other list types
 * here.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOEntity_ZC_LIST
    {
        public List<INFOEntity_ZC> ZC_INFOList { get; set; }
    }
}
