namespace CostSys.Business.Entities.CONTRACT
{
    using System.Collections.Generic;

    public class INFOEntity9
    {

        /// <summary>
        /// 获取或设置HTEntity
        /// </summary>
        public List<HTEntity> ht { get; set; }

        /// <summary>
        /// 获取或设置WHTEntity
        /// </summary>
        public List<WHTEntity> wht { get; set; }

        /// <summary>
        /// 获取或设置QKEntity
        /// </summary>
        public List<QKEntity> qk { get; set; }

        /// <summary>
        /// 获取或设置FKEntity
        /// </summary>
        public List<FKEntity> fk { get; set; }

    }

    public class HTEntity
    {
        /// <summary>
        /// 获取或设置合同类型名称
        /// </summary>
        public string type_name { get; set; }

        /// <summary>
        /// 获取或设置合同数量
        /// </summary>
        public double amount { get; set; }

        /// <summary>
        /// 获取或设置合同检索总金额
        /// </summary>
        public double sum { get; set; }
    }

    public class WHTEntity
    {
        /// <summary>
        /// 获取或设置合同类型名称
        /// </summary>
        public string type_name { get; set; }

        /// <summary>
        /// 获取或设置合同数量
        /// </summary>
        public double amount { get; set; }

        /// <summary>
        /// 获取或设置合同检索总金额
        /// </summary>
        public double sum { get; set; }
    }

    public class QKEntity
    {
        /// <summary>
        /// 获取或设置合同类型名称
        /// </summary>
        public string type_name { get; set; }

        /// <summary>
        /// 获取或设置合同数量
        /// </summary>
        public double amount { get; set; }

        /// <summary>
        /// 获取或设置合同检索总金额
        /// </summary>
        public double sum { get; set; }
    }

    public class FKEntity
    {
        /// <summary>
        /// 获取或设置合同类型名称
        /// </summary>
        public string type_name { get; set; }

        /// <summary>
        /// 获取或设置合同数量
        /// </summary>
        public double amount { get; set; }

        /// <summary>
        /// 获取或设置合同检索总金额
        /// </summary>
        public double sum { get; set; }
    }

    /// <summary>
    /// 首页所需数据列表返回类
    /// </summary>
    public class INFOList9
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
        public List<INFOEntity9> resultData { get; set; }
    }

    /// <summary>
    /// 首页所需数据操作的返回类
    /// </summary>
    public class INFOQuery9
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
