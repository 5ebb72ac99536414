/*
 * The same fields as NCDEPTEntity except PK_FATHERORG, all strings, with no envelope class.
 */
namespace CostSys.Business.Entities.BAS
{
    public class NCDEPT_INFOEntity
    {
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string PK_DEPT { get; set; }
        public string DEPTCODE { get; set; }
        public string DEPTNAME { get; set; }
    }
}
