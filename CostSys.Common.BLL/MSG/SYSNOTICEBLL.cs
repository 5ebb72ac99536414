/*
 * Reads the system notice through the DAL, converts the rows to SYSNOTICEEntity, and returns the
 * first one, or null when the DAL returns null or no rows.
 */
using CostSys.Business.Entities.MSG;
using CostSys.Common.Utility.Funtion;
using System.Linq;

namespace CostSys.Common.BLL.MSG
{
    public class SYSNOTICEBLL
    {
        public SYSNOTICEEntity GetSysNotice()
        {
            var config = new CostSys.Common.DAL.MSG.SYSNOTICEDAL();
            var dt = config.GetSysNotice();
            if (dt!=null)
            {
                return CommonFunction.DataTableToEntity<SYSNOTICEEntity>(dt).FirstOrDefault();
            }
            return null;
        }
    }
}
