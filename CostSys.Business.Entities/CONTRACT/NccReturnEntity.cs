/*
 * Declares three reply shapes. NccReturnEntity nests NccReturnDataEntity under data, while
 * NccContractReturnEntity stands alone.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class NccReturnEntity
    {
        public bool success { get; set; }
        public NccReturnDataEntity data { get; set; }
        public string code { get; set; }
    }

    public class NccReturnDataEntity
    {
        public string vbillno { get; set; }

        public string msg { get; set; }
    }
    public class NccContractReturnEntity
    {
        public string msg { get; set; }

        /// <summary>
        /// This is a string, not a bool like success above, so callers must compare it as text.
        /// </summary>
        public string flag { get; set; }
    }
}
