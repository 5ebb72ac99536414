using System.Runtime.Serialization;

namespace CostSys.Bussiness.Entities.Common
{
    /// <summary>
    /// 上传文件类型
    /// </summary>
    public enum UpLoadFileType
    {
        /// <summary>
        /// 文档
        /// </summary>
        [EnumMember]
        DocumentFile = 1,

        /// <summary>
        /// 图像
        /// </summary>
        [EnumMember]
        ImageFile = 2,
        
        /// <summary>
        /// 多媒体
        /// </summary>
        [EnumMember]
        MediaFile = 3,

        /// <summary>
        /// 其他
        /// </summary>
        [EnumMember]
        OtherFile = 4,
    }
}
