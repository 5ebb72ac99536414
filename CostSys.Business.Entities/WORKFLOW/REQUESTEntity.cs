namespace CostSys.Business.Entities.WORKFLOW
{
    using System.Collections.Generic;

    public class REQUESTEntity
    {
        /// <summary>
        /// 获取或设置流ID
        /// </summary>
        public int GLIDE_NO { get; set; }

        /// <summary>
        /// 获取或设置工作流类型
        /// </summary>
        public string WORKFLOW_TYPE { get; set; }

        /// <summary>
        /// 获取或设置申请ID
        /// </summary>
        public int REQUEST_ID { get; set; }

        /// <summary>
        /// 获取或设置申请单名称
        /// </summary>
        public string REQUEST_NAME { get; set; }

        /// <summary>
        /// 获取或设置创建人ID
        /// </summary>
        public int CREATE_ID { get; set; }

        /// <summary>
        /// 获取或设置创建时间
        /// </summary>
        public string CREATE_TIME { get; set; }

        /// <summary>
        /// 获取或设置当前审批人ID
        /// </summary>
        public int CURR_USER_ID { get; set; }

        /// <summary>
        /// 获取或设置创当前审批时间
        /// </summary>
        public string CURR_TIME { get; set; }

        /// <summary>
        /// 获取或设置状态(-1创建、0审批中、1审批通过、2审批驳回)
        /// </summary>
        public string STATE { get; set; }

        /// <summary>
        /// 获取或设置操作名
        /// </summary>
        public string OPER_NAME { get; set; }

        /// <summary>
        /// 获取或设置同意或驳回标识
        /// </summary>
        public string TYPE_FLAG { get; set; }
    }

    /// <summary>
    /// 审核流程数据返回类
    /// </summary>
    public class REQUESTList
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
        public List<REQUESTEntity> resultData { get; set; }
    }

    /// <summary>
    /// 审核流程数据操作返回类
    /// </summary>
    public class REQUESTQuery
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

        public FLAGEntity flagEntity { get; set; }
    }


    public class ECREQUESTQuery
    {
        /// <summary>
        /// 获取或设置结果返回码
        /// </summary>
        public int resultCode { get; set; }

        /// <summary>
        /// 获取或设置结果返回消息
        /// </summary>
        public string resultMsg { get; set; }

        /// <summary>
        /// 获取或设置返回内容
        /// </summary>
        public string flowId { get; set; }
    }

    public class FLAGEntity {
        public string k2_flag { get; set; }
        public string gh_flag { get; set; }
    }

    public class ZCREQUESTQuery
    {
        /// <summary>
        /// 获取或设置结果返回码
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 获取或设置结果返回消息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 获取或设置返回内容
        /// </summary>
        public List<string> data { get; set; }
    }
}
