using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_ASSESS_BIDEntity
    {
        /// <summary>
        /// 唯一ID 自动编号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 考评ID
        /// </summary>
        public int CHECK_ID { get; set; }
        /// <summary>
        /// 考评详细ID
        /// </summary>
        public int BID_ID { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 评分
        /// </summary>
        public double SCORE { get; set; }
        /// <summary>
        /// 评分标准描述
        /// </summary>
        public string SCORE_DESC { get; set; }
        /// <summary>
        /// 状态 0-通过 1-不通过
        /// </summary>
        public string STATUS { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string IMG_SRC { get; set; }
        /// <summary>
        /// 资料地址
        /// </summary>
        public string FILE_SRC { get; set; }
        /// <summary>
        /// 评审名称
        /// </summary>
        public string BID_NAME { get; set; }
    }

    public class COST_ASSESS_BIDList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_ASSESS_BIDEntity> resultData { get; set; }

    }
    public class COST_ASSESS_BIDQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
