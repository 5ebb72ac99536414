/*
 * Plain data holder of settable properties with no logic, validation or defaults beyond those the
 * language supplies.
 */
namespace CostSys.Business.Entities.K2
{
    public class CallBackInfo
    {
        public string GUID { get; set; }
        public string pkid { get; set; }
        /// <summary>
        /// ProcessId is the only non-string property, so it reads 0 when unset, while every string
        /// property reads null.
        /// </summary>
        public int ProcessId { get; set; }
        public string MethodCode { get; set; }
        public string K2_Flag { get; set; }
        public string K2_Time { get; set; }
        public string MESSAGE { get; set; }
        public string STATE { get; set; }
        public string Url { get; set; }
        public string UserName { get; set; }
    }
}
