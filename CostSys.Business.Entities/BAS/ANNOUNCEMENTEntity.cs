/*
 * Announcement records and the two response envelopes that carry them. ANNOUNCEMENTList wraps a
 * list of records and ANNOUNCEMENTQuery wraps a single int, and both pair that value with
 * resultCode and resultMsg strings.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 公告实体类
    /// </summary>
    public class ANNOUNCEMENTEntity
    {
        public int ANNOUNCEMENT_ID { get; set; }
        public string ANNOUNCEMENT_TITLE { get; set; }
        public string ANNOUNCEMENT_CONTENT { get; set; }
        /// <summary>
        /// Held as a string, not a DateTime, so no parsing or format check happens when it is
        /// assigned.
        /// </summary>
        public string ANNOUNCEMENT_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string DELETE_FLAG { get; set; }
        public string STATUS { get; set; }
        public string IMG_SRC { get; set; }
    }

    public class ANNOUNCEMENTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<ANNOUNCEMENTEntity> resultData { get; set; }
    }

    public class ANNOUNCEMENTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
