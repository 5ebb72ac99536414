/*
 * Sub-type rows under a TYPE_NO with the same fields as CONTROL_SUB_TYPEEntity, plus a list
 * envelope and a query envelope that carries a string result.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class NO_CONTRACT_SUB_TYPEEntity
    {
        public string SUB_TYPE_NO { get; set; }
        /// <summary>
        /// Shares its name with NO_CONTRACT_TYPEEntity.TYPE_NO; no lookup against it happens here.
        /// </summary>
        public string TYPE_NO { get; set; }
        public string SUB_TYPE_NAME { get; set; }
        public string USABLE_FLAG { get; set; }
        public string OPER_NAME { get; set; }
        public string MANAGEMENTSYSTEMID { get; set; }
    }

    public class NO_CONTRACT_SUB_TYPEList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<NO_CONTRACT_SUB_TYPEEntity> resultData { get; set; }
    }

    public class NO_CONTRACT_SUB_TYPEQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public string resultData { get; set; }
    }

 
}
