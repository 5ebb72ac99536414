/*
 * Imported assessment rows that hold an id, a name, a parent id and a display code, all as
 * strings, with an int-result envelope and a list envelope.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class IMPORTASSESSEntity
    {
        public string ASSESS_ID { get; set; }
        public string ASSESS_NAME { get; set; }
        /// <summary>
        /// A string, so a missing parent is null rather than 0.
        /// </summary>
        public string PAR_ID { get; set; }
        public string ASSESS_DISPLAY_ID { get; set; }
    }

    public class IMPORTASSESSQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }

    public class IMPORTASSESSList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<IMPORTASSESSEntity> resultData { get; set; }
    }
}
