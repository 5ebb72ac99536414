/*
 * Account records with a numeric id, a display code, a parent id and a MAIN_ID. They are wrapped
 * in envelopes holding one entity, a list or an int, each with resultCode and resultMsg.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 科目维护实体类
    /// </summary>
    public class COST_ACCOUNTEntity
    {
        public int ACCOUNT_ID { get; set; }
        public string ACCOUNT_DISPLAY_ID { get; set; }
        public string ACCOUNT_NAME { get; set; }
        /// <summary>
        /// An int, so a record whose parent was never set reads as 0.
        /// </summary>
        public int ACCOUNT_PAR_ID { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        /// <summary>
        /// Also an int, and it defaults to 0 when left unassigned.
        /// </summary>
        public int MAIN_ID { get; set; }
    }

    public class COST_ACCOUNTListFirst
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public COST_ACCOUNTEntity resultData { get; set; }
    }

    public class COST_ACCOUNTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_ACCOUNTEntity> resultData { get; set; }
    }

    public class COST_ACCOUNTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
