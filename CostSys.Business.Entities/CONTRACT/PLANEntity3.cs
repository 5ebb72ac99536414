using System.ServiceModel;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    ///  合同-计划成本表
    /// </summary>
    public class PLANEntity3
    {
        /// <summary>
        /// 序列
        /// </summary>
        public int GLIDE_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 执行计划ID
        /// </summary>
        public int PRO_PLAN_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PLAN_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 科目名称
        /// </summary>
        public string ACCOUNT_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 科目编码
        /// </summary>
        public string ACCOUNT_DISPLAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 计划金额
        /// </summary>
        public double PLAN_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 本次计划金额
        /// </summary>
        public double CURR_PLAN_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 费用申请ID
        /// </summary>
        public int FEE_APPROVAL_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 超付金额
        /// </summary>
        public double EXCEPT_SUM
        {
            get;
            set;
        }
    }
}
