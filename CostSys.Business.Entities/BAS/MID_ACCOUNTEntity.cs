/*
 * Rows that pair an account id, code, name and parent with a company name, a double CURR_SUM and
 * contract fields. They are wrapped as a list or as an int result.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class MID_ACCOUNTEntity
    {
        public string GLIDE_NO { get; set; }
        public int MID_ACCOUNT_ID { get; set; }
        public string MID_ACCOUNT_DISPLAY_ID { get; set; }
        public string MID_ACCOUNT_NAME { get; set; }
        public int MID_ACCOUNT_PAR_ID { get; set; }
        public string COMPANY_NAME { get; set; }
        public double CURR_SUM { get; set; }
        /// <summary>
        /// A string key, unlike the int account ids above. SOURCE_FLAG and NO_CONTRACT_FLAG are
        /// strings too, so their allowed values are not fixed here.
        /// </summary>
        public string CONTRACT_ID { get; set; }
        public string SOURCE_FLAG { get; set; }
        public string NO_CONTRACT_FLAG { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
    }

    public class MID_ACCOUNTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<MID_ACCOUNTEntity> resultData { get; set; }
    }

    public class MID_ACCOUNTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
