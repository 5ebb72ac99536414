using System.Collections.Generic;

namespace CostSys.Business.Entities.REPORT
{
    public class DTCBMXBEntity
    {
        /// <summary>
        /// 科目ID
        /// </summary>
        public string ACCOUNT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 科目名称
        /// </summary>	
        public string ACCOUNT_NAME { get; set; }
        /// <summary>
        /// 总建面
        /// </summary>	
        public double BUILDING_AREA { get; set; }
        /// <summary>
        /// 开发建面
        /// </summary>	
        public double FLOOR_AREA { get; set; }
        /// <summary>
        /// 可售建面
        /// </summary>	
        public double SALE_AREA { get; set; }
        /// <summary>
        /// 目标成本
        /// </summary>	
        public double MBCB { get; set; }
        /// <summary>
        /// 前期合同
        /// </summary>		
        public double QQHTE { get; set; }
        /// <summary>
        /// 当期合同
        /// </summary>		
        public double DQHTE { get; set; }
        /// <summary>
        /// 前一累计
        /// </summary>		
        public double QYJCE { get; set; }
        /// <summary>
        /// 已批变更
        /// </summary>		
        public double YPBGE { get; set; }
        /// <summary>
        /// 待批变更
        /// </summary>		
        public double DPBGE { get; set; }
        /// <summary>
        /// 小计
        /// </summary>		
        public double XJ { get; set; }
        /// <summary>
        /// 动态小计
        /// </summary>		
        public double DTCBXJ { get; set; }
        /// <summary>
        /// 差别
        /// </summary>		
        public double CBC { get; set; }
        /// <summary>
        /// 投资口径差异
        /// </summary>		
        public string REMARK { get; set; }
    }
    public class DTCBMXBList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<DTCBMXBEntity> resultData { get; set; }

    }
    public class DTCBMXBQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
