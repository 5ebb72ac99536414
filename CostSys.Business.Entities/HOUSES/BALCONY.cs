/*
 * Data shapes for a balcony record, plus two response envelopes that share a result code and
 * message: BALCONYList carries a list of records and BALCONYQuery carries a single integer. None
 * of the types has behavior, so callers set and read the properties directly.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    public class BALCONYEntity
    {
        public int BALCONY_ID { get; set; }

        public string BALCONY_DISPLAY_ID { get; set; }
        public string BALCONY_NAME { get; set; }
        public int BALCONY_LAYERS { get; set; }
        /// <summary>
        /// 梯位数
        /// </summary>
        public int BALCONY_ELEMENT { get; set; }
        public string STATUS { get; set; }
        public string DELETE_FLAG { get; set; }
        public int OPER_ID { get; set; }
        /// <summary>
        /// The operation time is held as a string, so nothing here parses or checks it as a date.
        /// </summary>
        public string OPER_TIME { get; set; }
        public int OBJ_ID { get; set; }

        public string OPER_NAME { get; set; }
        public string IS_PARK { get; set; }
    }

    public class BALCONYList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<BALCONYEntity> resultData { get; set; }
    }

    public class BALCONYQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
