/*
 * Holds an integer return value; the implicit conversion from int lets callers assign a plain int,
 * which sets RETURN_VALUE.
 */
namespace CostSys.BusinessService
{
    /// <summary>
    /// 状态更新的返回结果（K2Service 回调中接收 CHANGE_DETAILBLL.UpdateCHANGE_DETAIL 的返回值：影响行数）
    /// </summary>
    public class USP_UPDATE_STATUS_RESULT
    {
        public int RETURN_VALUE { get; set; }

        public static implicit operator USP_UPDATE_STATUS_RESULT(int value)
        {
            return new USP_UPDATE_STATUS_RESULT { RETURN_VALUE = value };
        }
    }
}
