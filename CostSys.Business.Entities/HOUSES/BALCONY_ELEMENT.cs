/*
 * Data shapes for an element row linked to a balcony through BALCONY_ID, plus a list envelope and
 * a single-integer envelope that both carry a result code and message. There is no logic, so every
 * value is set and read directly.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    public class BALCONY_ELEMENTEntity
    {
        public int ELEMENT_ID { get; set; }
        public int BALCONY_ID { get; set; }
        public string ELEMENT_DISPLAY_ID { get; set; }
        public string ELEMENT_NAME { get; set; }
        public int ELEMENT_FAMILYS { get; set; }
        public string DELETE_FLAG { get; set; }

    }

    public class BALCONY_ELEMENTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<BALCONY_ELEMENTEntity> resultData { get; set; }
    }

    public class BALCONY_ELEMENTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
