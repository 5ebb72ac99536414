namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICONFIRM_FLOW
    {
         int CONTRACT_CONFIRM_ID  { get ; set ; }
         int CONTRACT_CHANGE_ID  { get ; set ; }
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
         /// 删除标记 'N' 启用 'Y' 禁用
         /// </summary>
         string DELETE_FLAG  { get ; set ; }
         /// <summary>
         /// 操作人ID
         /// </summary>
         int OPER_ID  { get ; set ; }
         /// <summary>
         /// 操作时间
         /// </summary>
         string OPER_TIME  { get ; set ; }
         string CONTRACT_CONFIRM_DISPLAY_ID  { get ; set ; }
         int CONTRACT_CONTACT_ID  { get ; set ; }
         string FINISH_DATE  { get ; set ; }
         int OBJ_ID  { get ; set ; }
         string PROCESSID  { get ; set ; }
    }
}
