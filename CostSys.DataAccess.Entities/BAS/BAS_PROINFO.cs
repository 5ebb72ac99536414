namespace CostSys.DataAccess.Entities.BAS
{
    public interface IPROINFO
    {
         /// <summary>
         /// 编码
         /// </summary>
         string CODE  { get ; set ; }
         /// <summary>
         /// 名称
         /// </summary>
         string NAME  { get ; set ; }
         /// <summary>
         /// 表标示列
         /// </summary>
         string PK_DEFDOC  { get ; set ; }
         /// <summary>
         /// 父节点
         /// </summary>
         string PID  { get ; set ; }
         /// <summary>
         /// 项目ID
         /// </summary>
         string OBJ_DISPLAY_ID  { get ; set ; }
         /// <summary>
         /// 删除标记 'N' 启用 'Y' 禁用 'M' 同步BS中,不可被调用
         /// </summary>
         string DELETE_FLAG  { get ; set ; }
    }
}
