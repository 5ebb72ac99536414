namespace CostSys.DataAccess.Entities.BAS
{
    public interface IOBJ_USER_ROLE
    {
         int ID  { get ; set ; }
         /// <summary>
         /// 删除标记 'N' 启用 'Y' 禁用
         /// </summary>
         string DELETE_FLAG  { get ; set ; }
         /// <summary>
         /// 项目ID
         /// </summary>
         int OBJ_ID  { get ; set ; }
         /// <summary>
         /// 用户ID
         /// </summary>
         int USER_ID  { get ; set ; }
         /// <summary>
         /// 操作人ID
         /// </summary>
         int OPER_ID  { get ; set ; }
         /// <summary>
         /// 操作时间
         /// </summary>
         string OPER_TIME  { get ; set ; }
         /// <summary>
         /// 是否为项目方
         /// </summary>
         string IS_KEY  { get ; set ; }
    }
}
