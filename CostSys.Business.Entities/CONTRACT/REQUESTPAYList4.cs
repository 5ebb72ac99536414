/*
 * Wraps a code, a message and one REQUESTPAYEntity4 object as resultData, not a list.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAYList4
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public REQUESTPAYEntity4 resultData { get; set; }
    }
}
