namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAYParentJson
    {
        /// <summary>
        /// NCC付款申请列表数据
        /// </summary>
        public int Vdef42 { get; set; }//请款单ID
        public string pk_org { get; set; }//公司
        public string pk_acceptorg { get; set; }//责任组织
        public string applydate { get; set; }//申请日期
        public string vbillno { get; set; }//单据号
        public string pk_busitype { get; set; }//单据类型
        public string pk_trantypeid { get; set; }//交易类型
        public string pk_currtype { get; set; }//币种
        public string pk_supplier { get; set; }//供应商
        public string customer { get; set; }//客户
        public string applysum { get; set; }//申请款项
        public string pk_resuser { get; set; }//申请人
        public string pk_decidedept { get; set; }//申请部门
        public string pk_bankacc_p { get; set; }//付方银行账号
        public string pk_bankacc_r { get; set; }//收方银行账号
        public string remark { get; set; }//付款说明
        public string Vdef1 { get; set; }//立项ID
        public string Vdef3 { get; set; }//是否减免税基数
        public string Vdef7 { get; set; }//项目编码
        public string Vdef9 { get; set; }//合同编号
        public string Vdef11 { get; set; }//请付款类型
        public string Vdef12 { get; set; }//专项编码
        public string Vdef13 { get; set; }//专项名称
        public string Vdef14 { get; set; }//估价单编号
        public string Vdef15 { get; set; }//估价单名称
        public string Vdef16 { get; set; }//本次申请付款金额
        public string Vdef17 { get; set; }//本次申请核减金额
        public string Vdef18 { get; set; }//本次申请罚款金额
        public string Vdef19 { get; set; }//本次应付账款金额
        public string Vdef20 { get; set; }//是否6%增值税
        public string Vdef21 { get; set; }//增值税进项税额
        public string Vdef22 { get; set; }//是否3%增值税
        public string Vdef23 { get; set; }//增值税进项税额3%
        public string Vdef24 { get; set; }//采购订单号
        public string Vdef25 { get; set; }//采购订单名称
        public string Vdef26 { get; set; }//工序子目编码
        public string Vdef27 { get; set; }//工序子目名称
        public string Vdef28 { get; set; }//物资编码
        public string Vdef29 { get; set; }//物资名称
        public string Vdef30 { get; set; }//项目运作方式
        public string Vdef31 { get; set; }//楼栋号
        public string Vdef32 { get; set; }//发票金额
        public string Vdef33 { get; set; }//发票号
        public string Vdef34 { get; set; }//扣税类别编码
        public string Vdef35 { get; set; }//扣税类别名称
        public string Vdef36 { get; set; }//收款单位统一社会信用代码
        public string Vdef37 { get; set; }//预警标识
        public string Vdef38 { get; set; }//预警消息
        public string Vdef39 { get; set; }//NC关闭LOGID
        public string Vdef41 { get; set; }//付方银行账号开户行
        public int ncc_count { get; set; }//收款单位明细的数量
        public string sz_name { get; set; }//收支项目名称
        public string partnerb_unit { get; set; }//合同内乙方
        public string detail_pk_receiveunit { get; set; }//明细收款单位
        public string detail_Vdef3 { get; set; }//明细支付类型
        public string detail_pk_balatype { get; set; }//明细结算方式
        public string detail_Vdef5 { get; set; }//明细备注
        public int payment_type { get; set; }//付款类型：1-项目付款；2-物采付款

    }
}
