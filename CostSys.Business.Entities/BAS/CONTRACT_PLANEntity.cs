/*
 * Plan records and their envelopes: ListFirst carries one entity, List carries many and Query
 * carries a single int, each with resultCode and resultMsg.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 方案维护实体类
    /// </summary>
    public class CONTRACT_PLANEntity
    {
        /// <summary>
        /// The numeric key, kept apart from the string PLAN_DISPLAY_ID that sits beside it.
        /// </summary>
        public int PLAN_ID { get; set; }
        /// <summary>
        /// A string flag, so its allowed values are set wherever it is written, not in this class.
        /// </summary>
        public string DELETE_FLAG { get; set; }
        public string PLAN_NAME { get; set; }
        public string PLAN_DISPLAY_ID { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
    }

    public class CONTRACT_PLANListFirst
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public CONTRACT_PLANEntity resultData { get; set; }
    }

    public class CONTRACT_PLANList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CONTRACT_PLANEntity> resultData { get; set; }
    }

    public class CONTRACT_PLANQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
