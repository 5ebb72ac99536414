/*
 * Result envelope whose resultData is a single int, not a list.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class NEW_PLANQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
