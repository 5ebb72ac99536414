/*
 * Rows of code, name, id and parent id, all strings, returned either as a list or as a single int
 * result in the envelope classes.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class INPUTINFOEntity
    {
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string PK_ID { get; set; }
        /// <summary>
        /// A text parent key; an unset value is null, not 0.
        /// </summary>
        public string PID { get; set; }
    }
    public class INPUTINFOList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<INPUTINFOEntity> resultData { get; set; }
    }

    public class INPUTINFOQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
