/*
 * Plain data holders for a callback payload: one string status value plus a list of file records,
 * each carrying a file name and URL.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class ECCallBackEntity
    {
        public string qrzt { get; set; }
        public List<ECCALLBACKFileEntity> nbqrfjbts { get; set; }
    }
    public class ECCALLBACKFileEntity
    {
        public string filename { get; set; }
        public string fileurl { get; set; }
    }
}
