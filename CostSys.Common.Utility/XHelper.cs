namespace CostSys.Common.Utility
{
    /// <summary>
    /// 公共常量
    /// </summary>
    public static class XHelper
    {
        /// <summary>
        /// 删除标识：未删除
        /// </summary>
        public const string WG_DELETE_0 = "0";
    }
}
