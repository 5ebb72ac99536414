namespace CostSys.DataAccess.Entities.CONTRACT
{
    public interface IALLOT
    {
         int CONTRACT_ID  { get ; set ; }
         int OBJ_ID  { get ; set ; }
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
         int PAR_ID  { get ; set ; }
         string OBJ_TYPE  { get ; set ; }
    }
}
