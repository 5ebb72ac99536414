/*
 * Department records tied to a company by COMPANY_ID, with envelopes for one entity, a list or an
 * int result.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 部门实体类
    /// </summary>
    public class DEPTEntity
    {
        public int DEPT_ID{get;set;}
        public string DEPT_NAME{get;set;}
        /// <summary>
        /// An int key that shares its name with COMPANYEntity.COMPANY_ID; left unset it reads as 0.
        /// </summary>
        public int COMPANY_ID{get;set;}
        public int OPER_ID{get;set;}
        public string OPER_TIME{get;set;}
        /// <summary>
        /// Set separately from OPER_ID; nothing here keeps the name and the id in step.
        /// </summary>
        public string OPER_NAME { get; set; }
    }

    public class DEPTListFirst
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public DEPTEntity resultData { get; set; }
    }

    public class DEPTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<DEPTEntity> resultData { get; set; }
    }

    public class DEPTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
