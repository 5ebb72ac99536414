namespace CostSys.Business.Entities.BAS
{
    using System.Collections.Generic;

    /// <summary>
    /// 项目考核方法体
    /// </summary>
    public class ASSESS_CHECKEntity
    {
        /// <summary>
        /// 获取或设置项目考核ID
        /// </summary>
        public int ASSESS_CHECK_ID { get; set; }

        /// <summary>
        /// 获取或设置删除标记(1：未删除0 ：删除)
        /// </summary>
        public string DELETE_FLAG { get; set; }

        /// <summary>
        /// 获取或设置名称
        /// </summary>
        public string ASSESS_CHECK_NAME { get; set; }

        /// <summary>
        /// 获取或设置项目考核编码
        /// </summary>
        public string ASSESS_CHECK_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置考核类别ID
        /// </summary>
        public int ASSESS_ID { get; set; }

        /// <summary>
        /// 获取或设置操作员ID
        /// </summary>
        public int OPER_ID { get; set; }

        /// <summary>
        /// 获取或设置操作时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 获取或设置考核类型ID
        /// </summary>
        public string ASSESS_TYPE { get; set; }

        /// <summary>
        /// 获取或设置考核内容
        /// </summary>
        public string ASSESS_CHECK_DESC { get; set; }
    }

    /// <summary>
    /// 项目考核数据返回类
    /// </summary>
    public class ASSESS_CHECKList
    {
        /// <summary>
        /// 获取或设置结果返回码
        /// </summary>
        public string resultCode { get; set; }

        /// <summary>
        /// 获取或设置结果返回消息
        /// </summary>
        public string resultMsg { get; set; }

        /// <summary>
        /// 获取或设置返回内容
        /// </summary>
        public List<ASSESS_CHECKEntity> resultData { get; set; }
    }

    /// <summary>
    /// 项目考核操作返回类
    /// </summary>
    public class ASSESS_CHECKListFirst
    {
        /// <summary>
        /// 获取或设置结果返回码
        /// </summary>
        public string resultCode { get; set; }

        /// <summary>
        /// 获取或设置结果返回消息
        /// </summary>
        public string resultMsg { get; set; }

        /// <summary>
        /// 获取或设置返回内容
        /// </summary>
        public ASSESS_CHECKEntity resultData { get; set; }
    }

    /// <summary>
    /// 项目考核数据操作返回类
    /// </summary>
    public class ASSESS_CHECKQuery
    {
        /// <summary>
        /// 获取或设置结果返回码
        /// </summary>
        public string resultCode { get; set; }

        /// <summary>
        /// 获取或设置结果返回消息
        /// </summary>
        public string resultMsg { get; set; }

        /// <summary>
        /// 获取或设置返回内容
        /// </summary>
        public int resultData { get; set; }
    }
}
