using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 合同信息结果集(请款列表页展示)
    /// </summary>
    public class INFOList2
    {
        /// <summary>
        /// 出参字段:调用结果判断
        /// </summary>
        public string resultCode
        {
            get;
            set;
        }
        /// <summary>
        /// 出参字段:返回结果描述/错误信息
        /// </summary>
        public string resultMsg
        {
            get;
            set;
        }
        /// <summary>
        /// 出参总数量
        /// </summary>
        public int resultCount
        {
            get;
            set;
        }

        /// <summary>
        /// 返回数据实体
        /// </summary>
        public List<INFOEntity2> resultData
        {
            get;
            set;
        }
    }
}
