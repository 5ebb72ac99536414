using System.ServiceModel;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 合同信息实体
    /// </summary>
    public class INFOEntity3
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
        /// 主合同ID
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
        ///合同签订日期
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
        ///k2时间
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
        ///合同子类型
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
        /// 甲方账户ID
        /// </summary>
        public int MID_ACCOUNT_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 分类评审：A, B,C,D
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
        /// 合同执行状态
        /// </summary>
        public string EXECUTE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        ///合同变更状态
        /// </summary>
        public string CHANGE_FLAG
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
        /// 操作员姓名
        /// </summary>
        public string OPER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员登录名
        /// </summary>
        public string LOGIN_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 对象名字
        /// </summary>
        public string OBJ_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 公司名字
        /// </summary>
        public string COMPANY_NAME
        {
            get;
            set;
        }

        /// <summary>
        /// 是否采购中心合同
        /// </summary>
        public string ISPURCHASE
        {
            get;
            set;
        }
        /// <summary>
        /// 采购ID
        /// </summary>
        public string PURCHASE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 采购标识   10未采购（旧数据未维护采购方式）  20线上招标   30线上定标 40线下招标 50线下定标
        /// </summary>
        public string PURCHASE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 合同税率
        /// </summary>
        public string TAX
        {
            get;
            set;
        }
        /// <summary>
        /// 合同发票类型
        /// </summary>
        public string BILL_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 比例
        /// </summary>
        public double DEPOSIT
        {
            get;
            set;
        }
        /// <summary>
        /// 文件标题
        /// </summary>
        public string PURCHASE_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 零星工程 区分为 社会劳务 专业分包 
        /// </summary>
        public string COST_ATTR
        {
            get;
            set;
        }
    }
}
