/*
 * Pairs a contract entity with a request entity in one model, and defines a record of guid and
 * status strings.
 */
namespace CostSys.Business.Entities.XB
{
    public class xb_PUBLICModel
    {
        public xb_CONTRACTEntity xb_CONTRACT { get; set; }
        public xb_REQUESTEntity xb_REQUEST { get; set; }
    }
    public class costDocument
    {
        public string guid { get; set; }
        public string status { get; set; }
    }
}
