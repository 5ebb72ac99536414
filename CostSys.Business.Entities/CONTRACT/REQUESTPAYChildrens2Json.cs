/*
 * One contract line for REQUESTPAYJson.childrens2. All fields are strings, paymoney included, so
 * the caller formats amounts as text, and the Vdef names must stay as written to keep their
 * serialized names.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAYChildrens2Json
    {
        public string contcode { get; set; }//合同号
        public string contname { get; set; }//合同名称
        public string isupplement { get; set; }//是否进度款
        public string paycond { get; set; }//付款条件
        public string paymoney { get; set; }//付款金额
        public string Vdef1 { get; set; }//备用字段1-项目名称
        public string Vdef2 { get; set; }//备用字段2-合同段名称
        public string Vdef3 { get; set; }//备用字段3-配属编码
        public string Vdef4 { get; set; }//备用字段4-配属名称

    }
}
