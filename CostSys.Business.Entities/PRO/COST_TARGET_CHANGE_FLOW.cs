using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_TARGET_CHANGE_FLOWEntity3
    {
        public int GLIDE_NO { get; set; }
        /// <summary>
        /// 目标成本ID
        /// </summary>
        public int TARGET_ID { get; set; }
		/// <summary>
        /// 项目ID
        /// </summary>
        public int OBJ_ID { get; set; }
		/// <summary>
        /// 目标成本成本科目ID
        /// </summary>
        public int ACCOUNT_ID { get; set; }
		/// <summary>
        /// 财务关联单号
        /// </summary>
        public int HORT_GLIDE_NO { get; set; }
		/// <summary>
        /// 变更前合同预计变更金额
        /// </summary>
        public double OLD_COST_SUM { get; set; }
		/// <summary>
        /// 变更后合同预计变更金额
        /// </summary>
        public double CHANGE_SUM { get; set; }
		/// <summary>
        /// 合同预计变更金额
        /// </summary>
        public double EXPECT_SUM { get; set; }
        /// <summary>
        /// 目标成本成本科目名称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }
		/// <summary>
        /// 目标成本成本科目编号
        /// </summary>
        public string ACCOUNT_DISPLAY_ID { get; set; }
		/// <summary>
        /// 目标成本上级成本科目名称
        /// </summary>
        public string ACCOUNT_P_NAME { get; set; }
		/// <summary>
        /// 目标成本上级成本科目编号
        /// </summary>
        public string ACCOUNT_P_DISPLAY_ID { get; set; }
    }

    public class COST_TARGET_CHANGE_FLOWList3
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_TARGET_CHANGE_FLOWEntity3> resultData { get; set; }
    }

    public class COST_TARGET_CHANGE_FLOWQuery3
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
