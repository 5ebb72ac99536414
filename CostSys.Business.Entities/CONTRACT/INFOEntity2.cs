using System.ServiceModel;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 合同信息实体
    /// </summary>
    public class INFOEntity2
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
        /// 合同名称
        /// </summary>
        public string CONTRACT_NAME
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
        /// 合同类型名称
        /// </summary>
        public string TYPE_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 合同子类型名称
        /// </summary>
        public string SUB_TYPE_NAME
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
        /// 可用金额
        /// </summary>
        public double USABLE_SUM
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
        /// 操作员登陆名
        /// </summary>
        public string LOGIN_NAME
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
        /// 过会标志
        /// </summary>
        public string GH_FLAG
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
        /// 是否进度款 ，供应链
        /// </summary>
        public string COST_MANAGE
        {
            get;
            set;
        }
        /// <summary>
        /// 对象ID
        /// </summary>
        public string OBJ_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 项目名
        /// </summary>
        public string OBJ_NAME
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
        /// 合同变更状态
        /// </summary>
        public string CHANGE_FLAG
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
        /// 合同进度款从产值（8）财务立项（5）中获取
        /// </summary>
        public string JS_FLAG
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
        /// 是否框架合同
        /// </summary>
        public string ISFRAME
        {
            get;
            set;
        }
        /// <summary>
        /// 临时合同标志
        /// </summary>
        public string TEMP_FLAG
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
        /// <summary>
        /// k2接口返回
        /// </summary>
        public string PROCESSID
        {
            get;
            set;
        }
    }


    /// <summary>
    /// 合同信息(供应链调用)
    /// </summary>
    public class INFOEntityToZC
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
        /// 合同名称
        /// </summary>
        public string CONTRACT_NAME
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
        /// 合同类型名称
        /// </summary>
        public string TYPE_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 合同子类型名称
        /// </summary>
        public string SUB_TYPE_NAME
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
        /// 可用金额
        /// </summary>
        public double USABLE_SUM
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
        /// 操作员登陆名
        /// </summary>
        public string LOGIN_NAME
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
        /// 过会标志
        /// </summary>
        public string GH_FLAG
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
        /// 预制专业分包付款申请ID
        /// </summary>
        public string SUPPLY_SAP_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 是否进度款 ，供应链
        /// </summary>
        public string COST_MANAGE
        {
            get;
            set;
        }
        /// <summary>
        /// 对象ID
        /// </summary>
        public string OBJ_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 项目名
        /// </summary>
        public string OBJ_NAME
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
        /// 合同变更状态
        /// </summary>
        public string CHANGE_FLAG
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
        /// 合同进度款从产值（8）财务立项（5）中获取
        /// </summary>
        public string JS_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// SOB
        /// </summary>
        public string PRJ_SOB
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
        /// 甲方单位
        /// </summary>
        public string PARTNERA_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 对象编码
        /// </summary>
        public string OBJ_DISPLAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 合同日期
        /// </summary>
        public string CONTRACT_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 合同完成日期
        /// </summary>
        public string CONTRACT_ENDDATE
        {
            get;
            set;
        }
    }
}
