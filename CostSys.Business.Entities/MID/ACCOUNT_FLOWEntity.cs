namespace CostSys.Business.Entities.MID
{
    using System.Collections.Generic;

    public class ACCOUNT_FLOWEntity
    {
        /// <summary>
        /// 获取或设置流ID
        /// </summary>
        public int GLIDE_NO { get; set; }

        /// <summary>
        /// 获取或设置项目ID
        /// </summary>
        public int OBJ_ID { get; set; }

        /// <summary>
        /// 获取或设置合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }

        /// <summary>
        /// 获取或设置中间账户ID
        /// </summary>
        public int MID_ACCOUNT_ID { get; set; }

        /// <summary>
        /// 获取或设置中间账户金额
        /// </summary>
        public double CURR_SUM { get; set; }

        /// <summary>
        /// 获取或设置流出流入标记 流出;流入;期初余额
        /// </summary>
        public string OUT_FLAG { get; set; }
        /// <summary>
        /// 获取或设置来源标记 01 概算：两级科目流向  02 合同：科目到合同 03 预算：合同到详表 04 请款：详表请款 05 结算：详表结算
        /// </summary>
        public string SOURCE_FLAG { get; set; }
    }

    /// <summary>
    /// 资金流动表数据返回类
    /// </summary>
    public class ACCOUNT_FLOWList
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
        public List<ACCOUNT_FLOWEntity> resultData { get; set; }
    }

    /// <summary>
    /// 资金流动表数据操作返回类
    /// </summary>
    public class ACCOUNT_FLOWQuery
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

    public class ACCOUNT_FLOWEntity2
    {
        /// <summary>
        /// 获取或设置流ID
        /// </summary>
        public int GLIDE_NO { get; set; }

        /// <summary>
        /// 获取或设置项目ID
        /// </summary>
        public int OBJ_ID { get; set; }

        /// <summary>
        /// 获取或设置合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }

        /// <summary>
        /// 获取或设置中间账户ID
        /// </summary>
        public int MID_ACCOUNT_ID { get; set; }

        /// <summary>
        /// 获取或设置中间账户金额
        /// </summary>
        public double CURR_SUM { get; set; }

        /// <summary>
        /// 获取或设置流出流入标记 流出;流入;期初余额
        /// </summary>
        public string OUT_FLAG { get; set; }

        /// <summary>
        /// 获取或设置中间账户编码
        /// </summary>
        public string MID_ACCOUNT_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置中间账户名称
        /// </summary>
        public string MID_ACCOUNT_NAME { get; set; }

        /// <summary>
        /// 获取或设置来源标记 01 概算：两级科目流向  02 合同：科目到合同 03 预算：合同到详表 04 请款：详表请款 05 结算：详表结算
        /// </summary>
        public string SOURCE_FLAG { get; set; }
    }

    /// <summary>
    /// 资金流动表数据返回类(300)
    /// </summary>
    public class ACCOUNT_FLOWList2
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
        public List<ACCOUNT_FLOWEntity2> resultData { get; set; }
    }

    /// <summary>
    /// 资金流动表反回类
    /// </summary>
    public class ACCOUNT_FLOWQuery2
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
