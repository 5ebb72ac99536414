namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 发起变更单位
    /// </summary>

    public class CHANGE_DETAILEntity
    {
        /// <summary>
        /// GLIDE编号
        /// </summary>
        public int GLIDE_NO { get; set; }
        /// <summary>
        /// 变更ID
        /// </summary>
        public int CONTRACT_CHANGE_ID { get; set; }
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// 合同名称
        /// </summary>
        public string CONTRACT_NAME { get; set; }
        /// <summary>
        /// 合同显示ID
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 合同单位
        /// </summary>
        public string BULID_UNIT { get; set; }
        /// <summary>
        /// 完成份额
        /// </summary>
        public double SHARE_FEE { get; set; }
        /// <summary>
        /// 合同描述
        /// </summary>
        public string CONTRACT_DESCRIPTION { get; set; }
        /// <summary>
        /// MEMO
        /// </summary>
        public string MEMO { get; set; }
        /// <summary>
        /// 单位类型
        /// </summary>
        public string UNIT_TYPE { get; set; }
        /// <summary>
        /// 生成标识
        /// </summary>
        public string GENERATE_FLAG { get; set; }
    }
}
