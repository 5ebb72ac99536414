/*
 * Rows of code, name, id and parent like INPUTINFOEntity, plus OBJ_DISPLAY_ID and PLAN_TYPE. They
 * are wrapped in a list envelope or a query envelope with a string result.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class PROINFOEntity
    {
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string PK_ID { get; set; }
        public string PID { get; set; }
        public string OBJ_DISPLAY_ID { get; set; }
        public string PLAN_TYPE { get; set; }
    }
    public class PROINFOList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<PROINFOEntity> resultData { get; set; }
    }

    public class PROINFOQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        /// <summary>
        /// A string here, whereas INPUTINFOQuery carries an int.
        /// </summary>
        public string resultData { get; set; }
    }
}
