/*
 * Plain data holders for a JSON reply: a string code wrapping one data object. Every data field,
 * enddate included, is typed as string, so any date or number parsing falls to whoever reads them.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOJson
    {
        public string code { get; set; }
        public INFODATAJson data { get; set; }
    }
    public class INFODATAJson
    {
        public string pk_org { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string yfname { get; set; }
        public string htje { get; set; }
        public string enddate { get; set; }
        public string flag { get; set; }
    }
}
