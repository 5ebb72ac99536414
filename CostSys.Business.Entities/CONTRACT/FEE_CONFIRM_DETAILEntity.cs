namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 措施费用产生单位
    /// </summary>

    public class FEE_CONFIRM_DETAILEntity
    {
        /// <summary>
        /// GLIDE编号
        /// </summary>
        public int GLIDE_NO { get; set; }
        /// <summary>
        /// FEECONFIRM
        /// </summary>
        public int FEE_CONFIRM_ID { get; set; }
        /// <summary>
        /// 产生单位
        /// </summary>
        public string BUILD_UNIT { get; set; }
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// CUT金额
        /// </summary>
        public double CUT_FEE { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
    }
}
