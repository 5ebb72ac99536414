/*
 * First-level account records that hold only an id, a name and operator fields, with envelopes for
 * one entity, a list or an int result.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 一级科目维护实体类
    /// </summary>
    public class COST_ACCOUNT_MAINEntity
    {
        /// <summary>
        /// Named ACCOUNT_MAIN_ID here, while COST_ACCOUNTEntity stores an int MAIN_ID; both are
        /// plain ints, and these classes enforce no link between them.
        /// </summary>
        public int ACCOUNT_MAIN_ID { get; set; }
        public string ACCOUNT_MAIN_NAME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
    }

    public class COST_ACCOUNT_MAINListFirst
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public COST_ACCOUNT_MAINEntity resultData { get; set; }
    }

    public class COST_ACCOUNT_MAINList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_ACCOUNT_MAINEntity> resultData { get; set; }
    }

    public class COST_ACCOUNT_MAINQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
