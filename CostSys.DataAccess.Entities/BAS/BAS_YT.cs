namespace CostSys.DataAccess.Entities.BAS
{
    /// <summary>
    /// 实体类IYT 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public interface IYT
    {
        /// <summary>
        /// 用途ID
        /// </summary>
        int YT_ID { get; set; }
        /// <summary>
        /// 用途编码
        /// </summary>
        string YT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 删除标记 'N' 启用 'Y' 禁用
        /// </summary>
        string DELETE_FLAG { get; set; }
        /// <summary>
        /// 用途名称
        /// </summary>
        string YT_NAME { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        string OPER_TIME { get; set; }
    }
}
