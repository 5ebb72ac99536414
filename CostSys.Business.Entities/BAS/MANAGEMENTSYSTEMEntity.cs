/*
 * Rows with an int ID, a name, a display code and a delete flag. They come with a list envelope
 * and two query envelopes that differ only in the type of resultData.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class MANAGEMENTSYSTEMEntity
    {
        public int ID {get;set;}
        public string SYSTEM_NAME { get; set; }
        public string DISPLAY_ID { get; set; }
        public string DELETE_FLAG { get; set; }
    }

    public class MANAGEMENTSYSTEMList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<MANAGEMENTSYSTEMEntity> resultData { get; set; }
    }

    public class MANAGEMENTSYSTEMQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        /// <summary>
        /// An int result; MANAGEMENTSYSTEMQuery1 below has the same fields but carries a string
        /// instead.
        /// </summary>
        public int resultData { get; set; }
    }

    public class MANAGEMENTSYSTEMQuery1
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public string resultData { get; set; }
    }

}
