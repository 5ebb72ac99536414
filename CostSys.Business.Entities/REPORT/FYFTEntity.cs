/*
 * Holds per-account cost and area figures and wraps results in envelopes carrying a code and a
 * message: FYFTList carries a list of entity rows, and FYFTQuery carries one integer.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.REPORT
{
    public class FYFTEntity
    {
        /// <summary>
        /// 科目ID
        /// </summary>
        public string ACCOUNT_ID { get; set; }
        /// <summary>
        /// 科目名称
        /// </summary>	
        public string ACCOUNT_NAME { get; set; }
        /// <summary>
        /// 成本总额（万）
        /// </summary>	
        public double CBZE { get; set; }
        /// <summary>
        /// 单方成本（元/建面）
        /// </summary>	
        public double JZMJ_DFCB { get; set; }
        /// <summary>
        /// 单方成本（元/建面）
        /// </summary>	
        public double KSMJ_DFCB { get; set; }
        /// <summary>
        /// 建筑面积
        /// </summary>	
        public double JZMJ { get; set; }
        /// <summary>
        /// 开发面积
        /// </summary>	
        public double KSMJ { get; set; }
    }
    public class FYFTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        /// <summary>
        /// Null until assigned, as with any auto-property of list type, so callers should check it
        /// before iterating.
        /// </summary>
        public List<FYFTEntity> resultData { get; set; }

    }
    public class FYFTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        /// <summary>
        /// A bare integer rather than rows, so this envelope cannot carry any per-account figures.
        /// </summary>
        public int resultData { get; set; }

    }
}
