namespace CostSys.Business.Entities.S
{
    using System.Collections.Generic;

    public class CURR_BILLNOEntity
    {
        /// <summary>
        /// 获取或设置单据类型
        /// </summary>
        public string BILL_TYPE { get; set; }

        /// <summary>
        /// 获取或设置参数
        /// </summary>
        public string PARAM { get; set; }

        /// <summary>
        /// 获取或设置当前值
        /// </summary>
        public string CURR_VALUE { get; set; }
    }

    /// <summary>
    /// 单据编号表数据返回类
    /// </summary>
    public class CURR_BILLNOList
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
        public List<CURR_BILLNOEntity> resultData { get; set; }
    }

    /// <summary>
    /// 单据编号表数据操作返回类
    /// </summary>
    public class CURR_BILLNOQuery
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
