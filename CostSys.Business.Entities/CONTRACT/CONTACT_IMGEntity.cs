namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 联系单二进制签章图
    /// </summary>

    public class CONTACT_IMGEntity
    {
        /// <summary>
        /// 联系单ID
        /// </summary>
        public int CONTACT_ID { get; set; }
        /// <summary>
        /// 签名二进制
        /// </summary>
        public byte[] IMG_SRC { get; set; }
    }
}
