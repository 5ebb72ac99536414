namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICHANGE
    {
         /// <summary>
         /// 合同变更ID
         /// </summary>
         int CONTRACT_CHANGE_ID  { get ; set ; }
         /// <summary>
         /// 删除标记 'N' 启用 'Y' 禁用
         /// </summary>
         string DELETE_FLAG  { get ; set ; }
         /// <summary>
         /// 合同变更编码
         /// </summary>
         string CONTRACT_CHANGE_DISPLAY_ID  { get ; set ; }
         /// <summary>
         /// 合同变更名称
         /// </summary>
         string CONTRACT_CHANGE_NAME  { get ; set ; }
         /// <summary>
         /// 合同变更类型：常规变更、签证变更
         /// </summary>
         string CONTRACT_CHANGE_TYPE  { get ; set ; }
         /// <summary>
         /// 变更原因
         /// </summary>
         string CONTRACT_CHANGE_REASON  { get ; set ; }
         /// <summary>
         /// 项目ID
         /// </summary>
         int OBJ_ID  { get ; set ; }
         /// <summary>
         /// 当前阶段：部分完成、全部完成
         /// </summary>
         string STAGE  { get ; set ; }
         /// <summary>
         /// 申报金额：当STAGE为全部完成时、变更金额等于确认金额
         /// </summary>
         double CHANGE_DECLEAR_SUM  { get ; set ; }
         /// <summary>
         /// K2发起标记 N 未发起 Y 已发起
         /// </summary>
         string K2_FLAG  { get ; set ; }
         /// <summary>
         /// K2发起时间
         /// </summary>
         string K2_TIME  { get ; set ; }
         /// <summary>
         /// 监理审核金额
         /// </summary>
         double K2_SUM  { get ; set ; }
         /// <summary>
         /// 部门/专业 经理复核标记：N 未复核 Y 已复核
         /// </summary>
         string CONFIRM_FLAG  { get ; set ; }
         /// <summary>
         /// 部门/专业 经理复核时间
         /// </summary>
         string CONFIRM_TIME  { get ; set ; }
         /// <summary>
         /// 部门/专业 经理复核标记：N 未复核 Y 已复核
         /// </summary>
         string CONFIRM_SUM_FLAG  { get ; set ; }
         /// <summary>
         /// 部门/专业 经理复核时间
         /// </summary>
         string CONFIRM_SUM_TIME  { get ; set ; }
         /// <summary>
         /// 部门/专业 经理确认金额
         /// </summary>
         double CONFIRM_SUM  { get ; set ; }
         /// <summary>
         /// 备注
         /// </summary>
         string REMARK  { get ; set ; }
         /// <summary>
         /// 操作人ID
         /// </summary>
         int OPER_ID  { get ; set ; }
         /// <summary>
         /// 操作时间
         /// </summary>
         string OPER_TIME  { get ; set ; }
         /// <summary>
         /// 工程专业
         /// </summary>
         string PROFESSIONAL  { get ; set ; }
         /// <summary>
         /// 工期/费用相关
         /// </summary>
         string REASONTYPE  { get ; set ; }
         /// <summary>
         /// 发起方
         /// </summary>
         string CHANGE_UNIT  { get ; set ; }
         /// <summary>
         /// 变更原因范围 自项目编制 设计单位提出 材料供应商提出 其他
         /// </summary>
         string CHANGE_RANGE  { get ; set ; }
         /// <summary>
         /// 费用归属
         /// </summary>
         string COST_VEST  { get ; set ; }
         /// <summary>
         /// 费用返还
         /// </summary>
         double FEE_RETURN  { get ; set ; }
         /// <summary>
         /// 补计工程量
         /// </summary>
         double FEE_ADD  { get ; set ; }
         /// <summary>
         /// 对安装进度的实际影响
         /// </summary>
         string PROCESS_IMPACT  { get ; set ; }
         string GH_FLAG  { get ; set ; }
         /// <summary>
         /// 项目审批流程起止时间
         /// </summary>
         string XMSP  { get ; set ; }
         /// <summary>
         /// 殊异情况及讨论
         /// </summary>
         string SYQK  { get ; set ; }
         /// <summary>
         /// 索赔金额
         /// </summary>
         double SYJE  { get ; set ; }
         string PROCESSID  { get ; set ; }
    }
}
