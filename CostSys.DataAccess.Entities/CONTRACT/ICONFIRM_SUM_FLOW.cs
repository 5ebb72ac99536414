namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface ICONFIRM_SUM_FLOW
    {
         int CONTRACT_CONFIRM_SUM_ID  { get ; set ; }
         int CONTRACT_CONFIRM_ID  { get ; set ; }
         int CONTRACT_CHANGE_ID  { get ; set ; }
         double CONFIRM_DECLEAR_SUM  { get ; set ; }
         /// <summary>
         /// K2发起标记 N 未发起 Y 已发起
         /// </summary>
         string K2_FLAG  { get ; set ; }
         /// <summary>
         /// K2发起时间
         /// </summary>
         string K2_TIME  { get ; set ; }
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
    }
}
