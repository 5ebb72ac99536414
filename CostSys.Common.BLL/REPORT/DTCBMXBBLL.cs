/*
 * Loads detail rows for an object ID from DTCBMXBDAL and maps them into DTCBMXBEntity objects,
 * with null meaning there was no table.
 */
using CostSys.Business.Entities.REPORT;
using CostSys.Common.DAL.REPORT;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;

namespace CostSys.Common.BLL.REPORT
{
    public class DTCBMXBBLL
    {
        /// <summary>
        /// 获取动态成本明细表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<DTCBMXBEntity> GetDTCBMXBInfo(string obj_id)
        {
            DTCBMXBDAL DTCBMXBDAL = new DTCBMXBDAL();
            // The DAL is called here and again below, so the query runs twice for each request
            // that returns data.
            if (DTCBMXBDAL.GetDTCBMXBInfo(obj_id) != null)
            {
                List<DTCBMXBEntity> QList = new List<DTCBMXBEntity>();
                QList = CommonFunction.DataTableToEntity<DTCBMXBEntity>(DTCBMXBDAL.GetDTCBMXBInfo(obj_id));
                return QList;
            }
            else
            {
                return null;
            }
        }
    }
}
