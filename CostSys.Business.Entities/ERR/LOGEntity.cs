namespace CostSys.Business.Entities.ERR
{
    using System.Collections.Generic;

    public class LOGEntity
    {
        /// <summary>
        /// 获取或设置日志ID
        /// </summary>
        public int ERR_ID { get; set; }

        /// <summary>
        /// 获取或设置操作用户ID
        /// </summary>
        public int ERR_USER { get; set; }

        /// <summary>
        /// 获取或设置错误时间
        /// </summary>
        public string ERR_TIME { get; set; }

        /// <summary>
        /// 获取或设置错误类型
        /// </summary>
        public string ERR_TYPE { get; set; }

        /// <summary>
        /// 获取或设置错误信息
        /// </summary>
        public string ERR_MSG { get; set; }

        /// <summary>
        /// 获取或设置操作员名称
        /// </summary>
        public string OPER_NAME { get; set; }
    }

    public class FTPLogEntity {
        public int id { get; set; }
        public string log_path { get; set; }
        public string log_name { get; set; }
        public int par_id { get; set; }

    }

    public class FTPLOGList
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
        public List<FTPLogEntity> resultData { get; set; }
    }


    /// <summary>
    /// 信息数据返回类
    /// </summary>
    public class LOGList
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
        public List<LOGEntity> resultData { get; set; }
    }

    /// <summary>
    /// 信息操作返回类
    /// </summary>
    public class LOGQuery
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
