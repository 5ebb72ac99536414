/*
 * Plan rows linked to an account by an int ACCOUNT_ID, with envelopes for one entity, a list or an
 * int result.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class PLANEntity
    {
        public int PLAN_ID { get;set;}
        public string PLAN_DISPLAY_ID {get;set;}
        public string PLAN_NAME{get;set;}
        /// <summary>
        /// Left unset it reads as 0, and nothing here checks that the id exists.
        /// </summary>
        public int ACCOUNT_ID{get;set;}
        public int OPER_ID{get;set;}
        public string OPER_TIME  { get; set; }
        public string OPER_NAME { get; set; }
    }

    public class PLANListFirst
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        /// <summary>
        /// Holds a single entity, which is null until assigned, unlike the list in PLANList.
        /// </summary>
        public PLANEntity resultData { get; set; }
    }

    public class PLANList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<PLANEntity> resultData { get; set; }
    }

    public class PLANQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
