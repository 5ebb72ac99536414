namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 回复联系单附件
    /// </summary>

    public class CONTACT_RETURN_FILEEntity
    {
        /// <summary>
        /// 附件ID
        /// </summary>
        public int FILE_ID { get; set; }
        /// <summary>
        /// 回复ID
        /// </summary>
        public int RETURN_ID { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FILE_NAME { get; set; }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FILE_PATH { get; set; }
    }
}
