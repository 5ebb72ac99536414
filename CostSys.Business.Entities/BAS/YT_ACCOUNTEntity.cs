using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// YT账户
    /// </summary>
    public class YT_ACCOUNTEntity
    {
        /// <summary>
        /// YTId
        /// </summary>
        public int YT_ID { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// YT账户编号
        /// </summary>
        public string YT_DISPLAY_ID { get; set; }
        /// <summary>
        /// YT账户名称
        /// </summary>
        public string YT_NAME { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public int ACCOUNT_ID { get; set; }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 发生额
        /// </summary>
        public double COST_SUM { get; set; }
        /// <summary>
        /// 变更额
        /// </summary>
        public double CHANGE_SUM { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }
        /// <summary>
        /// 来源类别
        /// </summary>
        public string SOURCE_TYPE { get; set; }
        /// <summary>
        /// 分摊成本
        /// </summary>
        public double APPORTION_SUM { get; set; }
        /// <summary>
        /// 父节点的ID
        /// </summary>
        public int PAR_ID { get; set; }
    }
}
