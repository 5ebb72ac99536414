/*
 * Rows linking an OBJ_ID to a USER_ID with an IS_KEY string flag, wrapped as a list or as an int
 * result beside resultCode and resultMsg.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class OBJ_USER_ROLEEntity
    {
        public int ID { get; set; }
        public int OBJ_ID { get; set; }
        public int USER_ID { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        /// <summary>
        /// A string flag rather than a bool, so this class does not fix its allowed values.
        /// </summary>
        public string IS_KEY { get; set; }
    }

    public class OBJ_USER_ROLEList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<OBJ_USER_ROLEEntity> resultData { get; set; }
    }

    public class OBJ_USER_ROLEQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }

}
