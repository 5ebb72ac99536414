/*
 * Flat record that INFOList7 collects. It mixes int ids with string display ids, and holds its
 * amounts partly as strings and partly as doubles; it has no logic of its own.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOEntity7
    {
        public int OBJ_ID { get; set; }//用途对象ID
        public string OBJ_NAME { get; set; }//用途对象名称

        /// <summary>
        /// FEE_CONFIRM_ID is a string while CONTRACT_CONFIRM_ID, CONTACT_ID and CONTRACT_ID are
        /// ints, so matching them needs a conversion.
        /// </summary>
        public string FEE_CONFIRM_ID { get; set; }
        public string FEE_DISPLAY_ID { get; set; }//费用认质编号
        public int CONTRACT_CONFIRM_ID { get; set; }//合同认质ID
        public string CONTRACT_CONFIRM_DISPLAY_ID { get; set; }//合同认质编号
        public int CONTACT_ID { get; set; }//合同调整ID
        public string CONTACT_DISPLAY_ID { get; set; }//合同调整编号
        public int CONTRACT_ID { get; set; }//合同ID
        public string CONTRACT_DISPLAY_ID { get; set; }//合同编号
        public string CONTRACT_NAME { get; set; }//合同名称
        /// <summary>
        /// DECLEAR_FEE and CONFIRM_FEE are strings, so they must be parsed before any arithmetic or
        /// any comparison with the double CONTRACT_SUM.
        /// </summary>
        public string DECLEAR_FEE { get; set; }//申报费用(万元)
        public string CONFIRM_FEE { get; set; }//认质费用(万元)
        public string REMARK { get; set; }//备注
        public string CONTENT { get; set; }//核定内容及依据
        public string CHANGE_RESULT { get; set; }///核定结果
        public string K2_FLAG { get; set; }//K2流程状态
        /// <summary>
        /// OPER_ID is a string here but an int in INFOEntity6 and INFOEntity5, so copying it
        /// between these types needs a conversion.
        /// </summary>
        public string OPER_ID { get; set; }//操作员ID
        public string OPER_NAME { get; set; }//操作员名称
        public string OPER_TIME { get; set; }//操作时间

        public string COST_MANAGE { get; set; }//成本管理部门
        public string CHANGE_UNIT { get; set; }//合同调整对象
        public double CONTRACT_SUM { get; set; }//合同金额
        public string GH_FLAG { get; set; }//供货标志
        public double CURR_PLAN_SUM { get; set; }//当年计划
        public string ISPURCHASE { get; set; }//采购选项
        public string PURCHASE_ID { get; set; }//计划ID
        public string PURCHASE_FLAG { get; set; }//采购计划年度
        public string TAX { get; set; }//合同含税
        public string BILL_TYPE { get; set; }//发票类型
        public double DEPOSIT { get; set; }//履约保证金认定
        public string PURCHASE_TYPE { get; set; }//采购组织方式
        public string COST_ATTR { get; set; }//建设成本分类
    }
}
