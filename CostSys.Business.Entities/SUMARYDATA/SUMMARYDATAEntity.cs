using System.Collections.Generic;

namespace CostSys.Business.Entities.SUMARYDATA
{
    public class SUMMARYDATAEntity
    {

        /// <summary>
        /// OBJ_ID
        /// </summary>
        public string OBJ_ID { get; set; }
        /// <summary>
        /// BUILDING_AREA
        /// </summary>
        public string BUILDING_AREA { get; set; }

        /// <summary>
        /// SALE_AREA
        /// </summary>
        public string SALE_AREA { get; set; }

        /// <summary>
        /// FLOOR_AREA
        /// </summary>
        public string FLOOR_AREA { get; set; }
        /// <summary>
        /// 用途信息
        /// </summary>
        public List<YTEntity> _YTList { get; set; }

        /// <summary>
        /// COST_SUM
        /// </summary>
        public string COST_SUM { get; set; }

        /// <summary>
        /// COST_CHANGE_SUM
        /// </summary>
        public string COST_CHANGE_SUM { get; set; }
        /// <summary>
        /// COST_USE
        /// </summary>
        public string COST_USE { get; set; }
        /// <summary>
        /// 动态成本
        /// </summary>
        public List<DTCBList> _DTCBList { get; set; }
        /// <summary>
        /// CONTRACT_COUNT
        /// </summary>
        public string CONTRACT_COUNT { get; set; }
        /// <summary>
        /// CONTRACT_FEE
        /// </summary>
        public string CONTRACT_SUM { get; set; }
        /// <summary>
        /// 合同
        /// </summary>
        public List<CONTRACTList> _HTList { get; set; }
        /// <summary>
        /// REQUESTPAY_COUNT
        /// </summary>	
        public string REQUESTPAY_COUNT { get; set; }
        /// <summary>
        /// REQUESTPAY_FEE
        /// </summary>	
        public string REQUESTPAY_SUM { get; set; }
        /// <summary>
        /// 请款
        /// </summary>
        public List<REQUESTPAYList> _QKList { get; set; }
        /// <summary>
        /// CONTRACT_CHANGE_COUNT
        /// </summary>	
        public string CONTRACT_CHANGE_COUNT { get; set; }
        /// <summary>
        /// 变更签证
        /// </summary>		
        public List<CONTRACT_CHANGEList> _BGQZList { get; set; }
        /// <summary>
        /// 目标成本信息
        /// </summary>		
        public List<MBCB_MSGList> _MSGList { get; set; }
        /// <summary>
        /// 总分信息
        /// </summary>		
        public List<ZF_MSGList> _ZFList { get; set; }

    }

    public class ZF_MSGList
    {
        public string ZF_MSG { get; set; }
    }

    public class MBCB_MSGList
    {
        public string MBCB_MSG { get; set; }
        public string MBCB_MSGLEVEL { get; set; }
    }

    public class CONTRACT_CHANGEList
    {
        public string CONTRACT_CHANGE_TYPE { get; set; }
        /// <summary>
        /// CONTRACT_CHANGE_COUNT
        /// </summary>	
        public int CONTRACT_CHANGE_COUNT { get; set; }
        /// <summary>
        /// CONTRAC_CHANGE_SUM
        /// </summary>	
        public double CONTRAC_CHANGE_SUM { get; set; }
    }

    public class REQUESTPAYList
    {
        /// <summary>
        /// TYPE_NAME
        /// </summary>	
        public string TYPE_NAME { get; set; }
        /// <summary>
        /// REQUESTPAY_COUNT
        /// </summary>
        public int REQUESTPAY_COUNT { get; set; }
        /// <summary>
        /// REQUESTPAY_FEE
        /// </summary>
        public double REQUESTPAY_SUM { get; set; }
        /// <summary>
        /// PAY_FEE
        /// </summary>
        public double PAY_SUM { get; set; }

    }

    public class CONTRACTList
    {
        /// <summary>
        /// TYPE_NAME
        /// </summary>	
        public string TYPE_NAME { get; set; }
        /// <summary>
        /// CONTRACT_COUNT
        /// </summary>
        public int CONTRACT_COUNT { get; set; }
        /// <summary>
        /// CONTRACT_FEE
        /// </summary>
        public double CONTRACT_SUM { get; set; }

    }

    public class DTCBList
    {
        /// <summary>
        /// DTCB_ACCOUNT_NAME
        /// </summary>
        public string DTCB_ACCOUNT_NAME { get; set; }
        /// <summary>
        /// DTCB_COST_SUM
        /// </summary>
        public string DTCB_COST_SUM { get; set; }
        /// <summary>
        /// DTCB_COST_CHANGE_SUM
        /// </summary>
        public string DTCB_COST_CHANGE_SUM { get; set; }
        /// <summary>
        /// DTCB_COST_USE
        /// </summary>
        public string DTCB_COST_USE { get; set; }

    }

    public class YTEntity
    {
        /// <summary>
        /// YT_NAME
        /// </summary>
        public string YT_NAME { get; set; }
        /// <summary>
        /// BUILDING_AREA
        /// </summary>
        public string YT_BUILDING_AREA { get; set; }
    }

    public class SUMMARYDATA_TESTEntity
    {
        /// <summary>
        /// CONTRACT_COUNT
        /// </summary>
        public string CONTRACT_COUNT { get; set; }
        /// <summary>
        /// CONTRACT_FEE
        /// </summary>
        public string CONTRACT_SUM { get; set; }
        /// <summary>
        /// 合同
        /// </summary>
        public List<CONTRACTList> _HTList { get; set; }
        /// <summary>
        /// 合同类型
        /// </summary>
        public List<string> _HT_TYPEList { get; set; }
        /// <summary>
        /// 合同数量
        /// </summary>
        public List<int> _HT_COUNTList { get; set; }
        /// <summary>
        /// 合同金额
        /// </summary>
        public List<double> _HT_FEEList { get; set; }
    }
}
