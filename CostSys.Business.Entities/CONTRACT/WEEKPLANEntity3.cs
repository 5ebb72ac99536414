/*
 * Row that WEEKPLANList3 collects: REQUEST_SUM and PAY_SUM are doubles, while BEGIN_DATE and the
 * other fields are plain strings.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class WEEKPLANEntity3
    {
        public string MANAGEMENTSYSTEM { get; set; }//公司
        public string COMPANY_NAME { get; set; }//收款单位
        public double REQUEST_SUM { get; set; }//申请（元）
        public double PAY_SUM { get; set; }//支付（元）
        public string PLAN_TYPE { get; set; }//计划类型
        public string SUPPLY_TYPE { get; set; }//管理类型
        public string REMARK { get; set; }//备注
        public string BEGIN_DATE { get; set; }//周日期
        /// <summary>
        /// REQUESTPAY_ID is a string here, whereas REQUESTPAYEntity2.REQUESTPAY_ID is an int.
        /// </summary>
        public string REQUESTPAY_ID { get; set; }//付款申请单ID
    }
}
