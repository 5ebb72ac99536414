/*
 * Company records with three envelope shapes: COMPANYListFirst holds one entity, COMPANYList holds
 * a list and COMPANYQuery holds an int, and each adds resultCode and resultMsg strings.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 公司信息实体
    /// </summary>
    public class COMPANYEntity
    {
        public int COMPANY_ID { get; set; }
        public string COMPANY_NAME { get; set; }
        /// <summary>
        /// Defaults to 0 when not assigned; nothing here checks that the id refers to another
        /// company.
        /// </summary>
        public int PARENT_ID { get; set; }
        public string DEPT_FLAG { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_NAME { get; set; }
        public string OPER_TIME { get; set; }
        public string COMPANY_DISPLAY_ID { get; set; }
        public string MANAGEMENTSYSTEM { get; set; }
    }

    public class COMPANYListFirst
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        /// <summary>
        /// A single entity rather than a list, and it stays null until assigned.
        /// </summary>
        public COMPANYEntity resultData { get; set; }
    }

    public class COMPANYList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COMPANYEntity> resultData { get; set; }
    }

    public class COMPANYQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
