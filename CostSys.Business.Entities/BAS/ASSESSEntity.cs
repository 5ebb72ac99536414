namespace CostSys.Business.Entities.BAS
{
    using System.Collections.Generic;

    /// <summary>
    /// 考核类别方法体
    /// </summary>
    public class ASSESSEntity
    {
        /// <summary>
        /// 获取或设置考核类别ID
        /// </summary>
        public int ASSESS_ID { get; set; }

        /// <summary>
        /// 获取或设置考核类别编码
        /// </summary>
        public string ASSESS_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置名称
        /// </summary>
        public string ASSESS_NAME { get; set; }

        /// <summary>
        /// 获取或设置上级ID
        /// </summary>
        public int ASSESS_PAR_ID { get; set; }

        /// <summary>
        /// 获取或设置操作员ID
        /// </summary>
        public int OPER_ID { get; set; }

        /// <summary>
        /// 获取或设置操作时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 获取或设置操作员名称
        /// </summary>
        public string OPER_NAME { get; set; }
    }

    /// <summary>
    /// 考核类别操作返回类
    /// </summary>
    public class ASSESSListFirst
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
        public ASSESSEntity resultData { get; set; }
    }

    /// <summary>
    /// 考核类别数据返回类
    /// </summary>
    public class ASSESSList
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
        public List<ASSESSEntity> resultData { get; set; }
    }

    /// <summary>
    /// 考核类别数据操作返回类
    /// </summary>
    public class ASSESSQuery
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
