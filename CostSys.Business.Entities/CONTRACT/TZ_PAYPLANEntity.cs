namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    ///  台账-付款计划实体
    /// </summary>
    public class TZ_PAYPLANEntity
    {
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 合同编码
        /// </summary>
        public string CONTRACT_DISPLAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 合同描述
        /// </summary>
        public string CONTRACT_DESCRIPTION
        {
            get;
            set;
        }
        /// <summary>
        /// 对象ID
        /// </summary>
        public int OBJ_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 公司ID
        /// </summary>
        public int COMPANY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 合同名称
        /// </summary>
        public string CONTRACT_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 合同类型
        /// </summary>
        public string CONTRACT_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 乙方单位
        /// </summary>
        public string PARTNERB_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 乙方个人
        /// </summary>
        public string PARTNERB_PERSON
        {
            get;
            set;
        }
        /// <summary>
        /// 丙方单位
        /// </summary>
        public string PARTNERC_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 丙方个人
        /// </summary>
        public string PARTNERC_PERSON
        {
            get;
            set;
        }
        /// <summary>
        /// 合同性质
        /// </summary>
        public string CONTRACT_NATURE
        {
            get;
            set;
        }
        /// <summary>
        /// 主合同标志
        /// </summary>
        public string ISMAIN
        {
            get;
            set;
        }
        /// <summary>
        /// 主合同id
        /// </summary>
        public int MAIN_CONTRACT_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 无合同标志
        /// </summary>
        public string NO_CONTRACT_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 合同金额
        /// </summary>
        public double CONTRACT_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 非成本金额
        /// </summary>
        public double NOCOST_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 供应链付款
        /// </summary>
        public double SUPPLY_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 可用金额
        /// </summary>
        public double USABLE_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 合同签订日期
        /// </summary>
        public string CONTRACT_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 合同付款约定
        /// </summary>
        public string PLAN_DESC
        {
            get;
            set;
        }
        /// <summary>
        /// k2标志
        /// </summary>
        public string K2_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// k2时间
        /// </summary>
        public string K2_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public int OPER_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 甲方单位
        /// </summary>
        public string PARTNERA_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 甲方个人
        /// </summary>
        public string PARTNERA_PERSON
        {
            get;
            set;
        }
        /// <summary>
        /// 合同子类型
        /// </summary>
        public string CONTRACT_SUB_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 计划付款日期
        /// </summary>
        public string PLAN_PAYFEE_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 乙方中间账户ID
        /// </summary>
        public int MID_ACCOUNT_ID
        {
            get;
            set;
        }

        /// <summary>
        /// 过会,ABCD
        /// </summary>
        public string GH_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 跨年标志
        /// </summary>
        public string CROSS_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 执行状态标志
        /// </summary>
        public string EXECUTE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 乙方账号
        /// </summary>
        public string PARTNERB_CARD_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 丙方账号
        /// </summary>
        public string PARTNERC_CARD_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 主合同编号
        /// </summary>
        public string MAIN_CONTRACT_DISPLAY_ID
        {
                get;
             set;
        } 
        /// <summary>
        /// 合同页数
        /// </summary>
        public int CONTRACT_PAGES
        {
            get;
            set;
        }
        /// <summary>
        /// 乙方银行账号
        /// </summary>
        public string BANK_ACCOUNTB
        {
            get;
            set;
        }
        /// <summary>
        /// 丙方银行账号
        /// </summary>
        public string BANK_ACCOUNTC
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员名字
        /// </summary>
        public string OPER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 暂不付款标志
        /// </summary>
        public string NOPAY_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 是否EFT
        /// </summary>
        public string EFT_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 是否回迁
        /// </summary>
        public string REFUND_FLAG
        {
            get;
            set;
        }
        /// <summary>
        ///已创建合统标志
        /// </summary>
        public string CREATE_K2_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 付款方式
        /// </summary>
        public string PAYMENT_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 付款计划ID
        /// </summary>
        public int PP_GLIDE_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 是否主付款
        /// </summary>
        public string PP_ISMAIN
        {
            get;
            set;
        }
        /// <summary>
        /// 付款计划备注
        /// </summary>
        public string PP_REMARK
        {
            get;
            set;
        }
        /// <summary>
        /// 付款计划日期
        /// </summary>
        public string PP_PAY_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 付款计划比例
        /// </summary>
        public double PP_PAY_PERCENT
        {
            get;
            set;
        }
        /// <summary>
        /// 付款计划金额
        /// </summary>
        public double PP_PAY_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 付款计划操作员
        /// </summary>
        public string PP_OPER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 是否主旧付款计划
        /// </summary>
        public double PP_OLD_PAY_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 请款表ID
        /// </summary>
        public int RP_REQUESTPAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 请款编码
        /// </summary>
        public string RP_REQUESTPAY_DISPLAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 无合同标志
        /// </summary>
        public string RP_NO_CONTRACT_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 请款类型
        /// </summary>
        public string RP_REQUESTPAY_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 子项目
        /// </summary>
        public string RP_SUBITEM
        {
            get;
            set;
        }
        /// <summary>
        /// 月度企成值
        /// </summary>
        public double RP_PRODUCTION_VALUE
        {
            get;
            set;
        }
        /// <summary>
        /// 代扣标志
        /// </summary>
        public string RP_WITHHOLD_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 月度付款金额
        /// </summary>
        public double RP_REQUESTPAY_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 本次代扣
        /// </summary>
        public double RP_WITHHOLD_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 实际付款
        /// </summary>
        public double RP_REAL_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string RP_REMARK
        {
            get;
            set;
        }
        /// <summary>
        /// k2标志
        /// </summary>
        public string RP_K2_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// k2时间
        /// </summary>
        public string RP_K2_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public int RP_OPER_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string RP_OPER_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public string RP_OPER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单申请付款金额
        /// </summary>
        public double RP_APPLY_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单收款单位（设立子合同时，改为字典中的和华北HR的。非反晒单据，此处是反晒的合作商）
        /// </summary>
        public string RP_PARTNERB_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单收款银行账号（设立子合同时，改为字典中的和华北HR的）
        /// </summary>
        public string RP_BANK_ACCOUNTB
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单收款账号（设立子合同时，改为字典中的和华北HR的）
        /// </summary>
        public string RP_PARTNERB_CARD_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 请款周计划标记
        /// </summary>
        public string RP_WEEKPLAN_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 累计月度企成值
        /// </summary>
        public double RP_TOTAL_PRODUCTION_VALUE
        {
            get;
            set;
        }
        /// <summary>
        /// 累计实际付款
        /// </summary>
        public double RP_TOTAL_REAL_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 累计本次代扣
        /// </summary>
        public double RP_TOTAL_WITHHOLD_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 累计付款金额
        /// </summary>
        public double RP_TOTAL_PAY_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 人员合同标志
        /// </summary>
        public string RP_PERSON_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单核算科目类型
        /// </summary>
        public string RP_HS_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单收支科目类型
        /// </summary>
        public string RP_SZ_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单核算科目
        /// </summary>
        public string RP_HS_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单收支科目(为合统记录id)
        /// </summary>
        public string RP_SZ_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单付款方式
        /// </summary>
        public string RP_PAYMENT_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 检查单扣款比例
        /// </summary>
        public string RP_RATE
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单核准应付金额
        /// </summary>
        public double RP_APPROVED_PAYABLE_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单申请付款单位
        /// </summary>
        public string RP_PARTNERA_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单收款银行账号（当合同无乙方时，与主合同保持一致）
        /// </summary>
        public string RP_BANK_ACCOUNTB_CONTRACT
        {
            get;
            set;
        }
        /// <summary>
        /// 请款单收款单位银行账号（当合同无乙方时，与主合同保持一致）
        /// </summary>
        public string RP_PARTNERB_CARD_NO_CONTRACT
        {
            get;
            set;
        }
        /// <summary>
        /// 付款计划编码
        /// </summary>
        public string PAY_DISPLAY_ID
        {
            get;
            set;
        }
        /// <summary>
        // 付款总金额
        /// </summary>
        public string PAY_SUM
        {
            get;
            set;
        }
    }
}
