/*
 * One receiving-unit line for REQUESTPAYJson.childrens1. Every field, including the amount in
 * applymny, is a string, so numbers must be formatted as text before they are assigned.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAYChildrens1Json
    {
        public string pk_receiveunit { get; set; }//收款单位
        public string Vdef3 { get; set; }//支付类型
        public string pk_bankacc_r { get; set; }//收方银行账号
        public string pk_balatype { get; set; }//结算方式
        public string summary { get; set; }//明细备注
        public string Vdef5 { get; set; }//备注2
        public string applymny { get; set; }//金额
    }
}
