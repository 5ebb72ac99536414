using System.Collections.Generic;

namespace CostSys.Business.Entities.REPORT
{
    public class GCBGTZEntity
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
        /// 产品类别
        /// </summary>	
        public string CPKF_WYLX { get; set; }
        /// <summary>
        /// 产品开发建面
        /// </summary>	
        public double CPKF_KSMJ { get; set; }
        /// <summary>
        /// 效提优化-联系方式
        /// </summary>	
        public double XTYP_LXFS { get; set; }
        /// <summary>
        /// 效提优化-金额
        /// </summary>	
        public double XTYP_JE { get; set; }
        /// <summary>
        /// 研究大盘-联系方式
        /// </summary>	
        public double YJDP_LXFS { get; set; }
        /// <summary>
        /// 研究大盘-金额
        /// </summary>		
        public double YJDP_JE { get; set; }
        /// <summary>
        /// 合计-联系方式
        /// </summary>		
        public double HJ_LXFS { get; set; }
        /// <summary>
        /// 合计-金额
        /// </summary>		
        public double HJ_JE { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>		
        public double DFBDZJ { get; set; }
        /// <summary>
        /// 备注
        /// </summary>		
        public string BZ { get; set; }
    }
    public class GCBGTZList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<GCBGTZEntity> resultData { get; set; }

    }
    public class GCBGTZQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
