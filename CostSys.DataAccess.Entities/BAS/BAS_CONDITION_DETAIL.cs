namespace CostSys.DataAccess.Entities.BAS
{
    public interface ICONDITION_DETAIL
    {
         /// <summary>
         /// 预警条件明细ID
         /// </summary>
         int CONDITION_DETAIL_ID  { get ; set ; }
         /// <summary>
         /// 预警条件ID
         /// </summary>
         int CONDITION_ID  { get ; set ; }
         /// <summary>
         /// 预警级别
         /// </summary>
         string CONDITION_LEVEL  { get ; set ; }
         /// <summary>
         /// 预警函等级标记
         /// </summary>
         string LEVEL_FLAG  { get ; set ; }
         /// <summary>
         /// 预警条件
         /// </summary>
         string CONDITION  { get ; set ; }
         /// <summary>
         /// 比较关系
         /// </summary>
         string COMPARE  { get ; set ; }
         /// <summary>
         /// 比较最小值
         /// </summary>
         double COMPARE_MINVALUE  { get ; set ; }
         /// <summary>
         /// 比较最大值
         /// </summary>
         double COMPARE_MAXVALUE  { get ; set ; }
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
