using System.Collections.Generic;

namespace CostSys.Business.Entities.REPORT
{
    public class DTCBDBBEntity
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
        /// 目标成本单价万
        /// </summary>	
        public double TARGET_SUM { get; set; }
        /// <summary>
        /// 目标成本单价元
        /// </summary>	
        public double TARGET_UNIT { get; set; }
        /// <summary>
        /// 实验动态成本总价
        /// </summary>	
        public double SYDTCB_SUM { get; set; }
        /// <summary>
        /// 实验动态成本单价
        /// </summary>	
        public double SYDTCB_UNIT { get; set; }
        /// <summary>
        /// 本月动态成本总价
        /// </summary>		
        public double BYDTCB_SUM { get; set; }
        /// <summary>
        /// 本月动态成本单价
        /// </summary>		
        public double BYDTCB_UNIT { get; set; }
        /// <summary>
        /// 单体成本差异
        /// </summary>		
        public double ZCB_DIFF { get; set; }
        /// <summary>
        /// 总成本差异金额
        /// </summary>		
        public double ZCB_CYJE { get; set; }
        /// <summary>
        /// 总成本差异比例
        /// </summary>		
        public double ZCB_CYJCBL { get; set; }
        /// <summary>
        /// 动态较目标成本对比
        /// </summary>		
        public double DFCY_DTCB { get; set; }
        /// <summary>
        /// DFCY_DTMBCB
        /// </summary>		
        public double DFCY_DTMBCB { get; set; }
        /// <summary>
        /// JZMJ
        /// </summary>		
        public double JZMJ { get; set; }
        /// <summary>
        /// COMPANY_ID
        /// </summary>		
        public string COMPANY_ID { get; set; }
    }
    public class DTCBDBBList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<DTCBDBBEntity> resultData { get; set; }

    }
    public class DTCBDBBQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
