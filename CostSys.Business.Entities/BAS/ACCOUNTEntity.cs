namespace CostSys.Business.Entities.BAS
{
    using System.Collections.Generic;

    public class ACCOUNTEntity
    {
        /// <summary>
        /// 获取或设置流ID
        /// </summary>
        public int CONTROL_ID { get; set; }

        /// <summary>
        /// 获取或设置概算科目ID
        /// </summary>
        public int ACCOUNT_ID { get; set; }

        /// <summary>
        /// 获取或设置管控属性标记(1控制、0非控制)
        /// </summary>
        public string CONTROL_FLAG { get; set; }

        /// <summary>
        /// 获取或设置管控属性(1填报时非控、2可超支、3不可超支)
        /// </summary>
        public string CONTROL_TYPE { get; set; }

        /// <summary>
        /// 获取或设置概算科目名称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }

        /// <summary>
        /// 获取或设置名称父ID
        /// </summary>
        public int ACCOUNT_PAR_ID { get; set; }

        /// <summary>
        /// 获取或设置管控单位编码
        /// </summary>
        public string CONTROL_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置操作员ID
        /// </summary>
        public int OPER_ID { get; set; }

        /// <summary>
        /// 获取或设置操作时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 获取或设置科目编码
        /// </summary>
        public string ACCOUNT_DISPLAY_ID { get; set; }
    }

    /// <summary>
    /// 概算单位属性数据返回类
    /// </summary>
    public class ACCOUNTListFirst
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
        public ACCOUNTEntity resultData { get; set; }
    }

    /// <summary>
    /// 概算单位属性数据返回类
    /// </summary>
    public class ACCOUNTList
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
        public List<ACCOUNTEntity> resultData { get; set; }
    }

    /// <summary>
    /// 概算单位属性操作返回类
    /// </summary>
    public class ACCOUNTQuery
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
