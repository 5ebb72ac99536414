/*
 * Data shapes for a system notice with a title, three content parts, an integer status and a date
 * string, plus a list envelope carrying a result code and message.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.MSG
{
    public class SYSNOTICEEntity
    {
        public int SYS_ID { get; set; }
        public string SYS_TITLE { get; set; }
        public string SYS_CONTEXT1 { get; set; }
        public string SYS_CONTEXT2 { get; set; }
        public string SYS_CONTEXT3 { get; set; }
        public int SYS_STATUS { get; set; }
        public string SYS_LOSTDATE { get; set; }
        /// <summary>
        /// DELETE_FLAG is an int here, while the other entities in this set that have one use a
        /// string.
        /// </summary>
        public int DELETE_FLAG { get; set; }
    }

    public class SYSNOTICEList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<SYSNOTICEEntity> resultData { get; set; }
    }
}
