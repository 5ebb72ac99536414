/*
 * User records with contact fields and an OBJ_ID and OBJ_NAME pair, wrapped as a list or as an int
 * result beside resultCode and resultMsg.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class MAILUSEREntity
    {
        public int USER_ID { get; set; }
        public string DELETE_FLAG { get; set; }
        public string USER_NAME { get; set; }
        /// <summary>
        /// OBJ_ID and OBJ_NAME are set independently, and nothing here keeps them in step.
        /// </summary>
        public int OBJ_ID { get; set; }
        public string DEPT { get; set; }
        public string PHONE { get; set; }
        public string E_MAIL { get; set; }
        public string OBJ_NAME { get; set; }
    }

    public class MAILUSERList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<MAILUSEREntity> resultData { get; set; }
    }

    public class MAILUSERQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
