namespace CostSys.DataAccess.Entities.BAS
{
    /// <summary>
    /// 实体类IYT_ACCOUNT 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public interface IYT_ACCOUNT
    {
        /// <summary>
        /// 用途ID
        /// </summary>
        int YT_ID { get; set; }
        /// <summary>
        /// 删除标记 'N' 启用 'Y' 禁用
        /// </summary>
        string DELETE_FLAG { get; set; }
        /// <summary>
        /// 用途编码
        /// </summary>
        string YT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 用途名称
        /// </summary>
        string YT_NAME { get; set; }
        /// <summary>
        /// 科目ID
        /// </summary>
        int ACCOUNT_ID { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        string OPER_TIME { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        int OBJ_ID { get; set; }
        /// <summary>
        /// 投入金额
        /// </summary>
        double COST_SUM { get; set; }
        /// <summary>
        /// 施工费用
        /// </summary>
        double CHANGE_SUM { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        string REMARK { get; set; }
        /// <summary>
        /// M:合同类别标准    H：专用类别标准
        /// </summary>
        string SOURCE_TYPE { get; set; }
        /// <summary>
        /// 摊提面积 （产权车位预算时为个数）
        /// </summary>
        double APPORTION_SUM { get; set; }
    }
}
