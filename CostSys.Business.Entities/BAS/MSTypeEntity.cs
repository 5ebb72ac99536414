/*
 * One flat row type whose fields cover type and sub-type codes, a name, a usable flag,
 * MANAGEMENTSYSTEMID, a description and ITEM_FLAG; no envelope class is declared with it.
 */
namespace CostSys.Business.Entities.BAS
{
    public class MSTypeEntity
    {
        public string TYPE { get; set; }
        public string TYPE_NO { get; set; }
        public string SUB_TYPE_NO { get; set; }
        public string NAME { get; set; }
        public string USABLE_FLAG { get; set; }
        public string MANAGEMENTSYSTEMID { get; set; }
        public string OPER_NAME { get; set; }
        public string TYPE_DESC { get; set; }
        public string ITEM_FLAG { get; set; }
    }
}
