using System.Collections.Generic;

namespace CostSys.Business.Entities.REPORT
{
    public class CBJSMXEntity
    {
        /// <summary>
        /// 用途ID
        /// </summary>
        public string YT_ID { get; set; }
        /// <summary>
        /// 用途名称
        /// </summary>	
        public string YT_NAME { get; set; }
        /// <summary>
        /// 开发面积
        /// </summary>	
        public double KSMJ { get; set; }
        /// <summary>
        /// 土地费用
        /// </summary>	
        public double TDFF { get; set; }
        /// <summary>
        /// 前期费用
        /// </summary>	
        public double QQFF { get; set; }
        /// <summary>
        /// 建安费用
        /// </summary>	
        public double JAFF { get; set; }
        /// <summary>
        /// 基础设施
        /// </summary>		
        public double JCSS { get; set; }
        /// <summary>
        /// 公共配套
        /// </summary>		
        public double GGPT { get; set; }
        /// <summary>
        /// 动态剩余费用
        /// </summary>		
        public double DXS { get; set; }
        /// <summary>
        /// 可售建面
        /// </summary>		
        public double KSJJ { get; set; }
        /// <summary>
        /// 开发成本（万元）
        /// </summary>		
        public double KFZJ { get; set; }
        /// <summary>
        /// 开发建面
        /// </summary>		
        public double KFJJ { get; set; }
        /// <summary>
        /// 总建面
        /// </summary>		
        public double ZJMJ { get; set; }
    }
    public class CBJSMXList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CBJSMXEntity> resultData { get; set; }

    }
    public class CBJSMXQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
