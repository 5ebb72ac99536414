using System.Collections.Generic;

namespace CostSys.Business.Entities.REPORT
{
    public class YDMBCBXXBEntity
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public string OBJ_ID { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>	
        public string OBJ_DISPLAY_NAME { get; set; }
        /// <summary>
        /// 物业种类
        /// </summary>	
        public string WYLX { get; set; }
        /// <summary>
        /// 开发状态
        /// </summary>	
        public string KFZT { get; set; }
        /// <summary>
        /// 开发面积
        /// </summary>	
        public double KSMJ { get; set; }
        /// <summary>
        /// 土地单方成本
        /// </summary>	
        public double DFCB_TDCB { get; set; }
        /// <summary>
        /// 前期单方成本
        /// </summary>	
        public double DFCB_QQCB { get; set; }
        /// <summary>
        /// 建安单方成本
        /// </summary>	
        public double DFCB_JACB { get; set; }
        /// <summary>
        /// 开发间接单方成本
        /// </summary>	
        public double DFCB_JJKFCB { get; set; }
        /// <summary>
        /// 土地竣备后发生的单方成本
        /// </summary>	
        public double HJ_DFCB { get; set; }
        /// <summary>
        /// 总成单方成本
        /// </summary>	
        public double HJ_ZCB { get; set; }
    }
    public class YDMBCBXXBList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<YDMBCBXXBEntity> resultData { get; set; }

    }
    public class YDMBCBXXBQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
