namespace CostSys.Common.Utility.Helper
{
    /// <summary>
    /// 返回结果码（与服务中 resultCode 的字面值一致）
    /// </summary>
    public static class CstResultCode
    {
        /// <summary>成功</summary>
        public const string Success = "1";
        /// <summary>无数据</summary>
        public const string NoData = "0";
        /// <summary>非法访问或异常</summary>
        public const string Error = "-1";
    }

    /// <summary>
    /// 返回消息（取整数值作为 resultCode）
    /// </summary>
    public enum ReturnMessage
    {
        /// <summary>非法访问或异常</summary>
        Fail = -1,
        /// <summary>业务处理失败</summary>
        Error = 0,
        /// <summary>成功</summary>
        Success = 1
    }
}
