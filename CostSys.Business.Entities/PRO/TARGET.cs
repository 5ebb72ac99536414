using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    /// <summary>
    /// 成本构成
    /// </summary>
    public class TARGETEntity3
    {
        /// <summary>
        /// 科目ID
        /// </summary>
        public string ACCOUNT_ID { get; set; }
        /// <summary>
        /// 科目编号
        /// </summary>
        public string ACCOUNT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 科目名称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }
        public string ACCOUNT_PAR_ID { get; set; }
        /// <summary>
        /// 科目可使用
        /// </summary>
        public double USABLE_SUM { get; set; }
    }
    public class TARGETList3
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<TARGETEntity3> resultData { get; set; }
    }

    public class TARGETEntity4
    {
        /// <summary>
        /// 科目ID
        /// </summary>
        public string ACCOUNT_ID { get; set; }
        /// <summary>
        /// 科目编号
        /// </summary>
        public string ACCOUNT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 科目名称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }
        public string ACCOUNT_PAR_ID { get; set; }
        /// <summary>
        /// 目标成本总金额
        /// </summary>
        public double COST_SUM { get; set; }
        /// <summary>
        /// 目标成本已调整金额
        /// </summary>
        public double COST_CHANGE_SUM { get; set; }
		/// <summary>
        /// 合同成本已签约金额
        /// </summary>
        public double CONTRACT_ACTIVE { get; set; }
		/// <summary>
        /// 合同成本已发生金额
        /// </summary>
        public double CONTRACT_USE { get; set; }
		/// <summary>
        /// 合同成本未签约金额
        /// </summary>
        public double NO_CONTRACT_ACTIVE { get; set; }
		/// <summary>
        /// 合同成本未发生金额
        /// </summary>
        public double NO_CONTRACT_USE { get; set; }
		/// <summary>
        /// 合同成本可变更金额
        /// </summary>
        public double CHANGE_ACTIVE { get; set; }
		/// <summary>
        /// 合同成本已变更金额
        /// </summary>
        public double CHANGE_USE { get; set; }
		/// <summary>
        /// 目标成本可变更金额
        /// </summary>
        public double COST_ACTIVE { get; set; }
		/// <summary>
        /// 目标成本预计变更金额
        /// </summary>
        public double EXPECT_SUM { get; set; }
		/// <summary>
        /// 合同成本预计变更金额
        /// </summary>
        public double CHANGE_YG_SUM { get; set; }

        public double APPROVAL_ACTIVE { get; set; }
        //合同审批未发生
        public double APPROVAL_USE { get; set; }


        //合同创立审批通过未发生
        public double COST_USE { get; set; }

        //基准成本结转金额
        public double TARGET_JZDF { get; set; }

        //测算成本可结转金额
        public double TARGET_KSDF { get; set; }

        //合同创立审批通过至付款完成
        public double COST_JZDF { get; set; }

        //付款未完成至付款完成
        public double COST_KSDF { get; set; }

        //已转存付款金额
        public double TRANSFER_FEE { get; set; }
    }
    public class TARGETList4
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<TARGETEntity4> resultData { get; set; }
    }

    public class TARGETEntity5
    {
        /// <summary>
        /// 楼栋ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 楼栋名称
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 建筑面积
        /// </summary>
        public double BUILDING_AREA { get; set; }
        /// <summary>
        /// 销售面积
        /// </summary>
        public double SALE_AREA { get; set; }
        /// <summary>
        /// 目标成本
        /// </summary>
        public double COST_SUM { get; set; }
        /// <summary>
        /// 累计变更金额
        /// </summary>
        public double CHANGE_SUM { get; set; }
        /// <summary>
        /// 已发生金额
        /// </summary>
        public double USE_SUM { get; set; }
        /// <summary>
        /// 预计剩余金额
        /// </summary>
        public double EXPECT_SUM { get; set; }
        /// <summary>
        /// 动态月度预估
        /// </summary>
        public double QK_SUM { get; set; }
        /// <summary>
        /// 已付工程款
        /// </summary>
        public double PAY_SUM { get; set; }
        /// <summary>
        /// 付款比例
        /// </summary>
        public double HT_SUM { get; set; }

        public double COST_ACTIVE { get; set; }
    }
    public class TARGETList5
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<TARGETEntity5> resultData { get; set; }
    }
}
