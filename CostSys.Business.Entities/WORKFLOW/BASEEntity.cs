namespace CostSys.Business.Entities.WORKFLOW
{
    using System.Collections.Generic;

    public class BASEEntity
    {
        /// <summary>
        /// 获取或设置工作流ID
        /// </summary>
        public int WORKFLOW_ID { get; set; }

        /// <summary>
        /// 获取或设置工作流类型
        /// </summary>
        public string WORKFLOW_TYPE { get; set; }

        /// <summary>
        /// 获取或设置工作流名称
        /// </summary>
        public string WORKFLOW_NAME { get; set; }

        /// <summary>
        /// 获取或设置角色ID
        /// </summary>
        public int ROLE_ID { get; set; }
    }

    /// <summary>
    /// 工作流数据返回类
    /// </summary>
    public class BASEList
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
        public List<BASEEntity> resultData { get; set; }
    }

    /// <summary>
    /// 工作流数据操作返回类
    /// </summary>
    public class BASEQuery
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
