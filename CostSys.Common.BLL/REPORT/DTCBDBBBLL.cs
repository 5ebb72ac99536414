/*
 * Two report lookups by company ID, one for dynamic cost and one for target cost per the
 * summaries. Each gets a DataTable from a new DTCBDBDAL and maps it to DTCBDBBEntity rows. Both
 * methods use the same entity type, so their result lists have the same shape.
 */
using CostSys.Business.Entities.REPORT;
using CostSys.Common.DAL.REPORT;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;

namespace CostSys.Common.BLL.REPORT
{
    public class DTCBDBBLL
    {
        /// <summary>
        /// 获取动态成本对比表
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public List<DTCBDBBEntity> GetDTCBInfo(string company_id)
        {
            DTCBDBDAL DTCBDBDAL = new DTCBDBDAL();
            // This call is only the null test. The table that is converted comes from a second
            // call below.
            if (DTCBDBDAL.GetDTCBInfo(company_id) != null)
            {
                List<DTCBDBBEntity> QList = new List<DTCBDBBEntity>();
                QList = CommonFunction.DataTableToEntity<DTCBDBBEntity>(DTCBDBDAL.GetDTCBInfo(company_id));
                return QList;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取目标成本对比表
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public List<DTCBDBBEntity> GetMBCBInfo(string company_id)
        {
            DTCBDBDAL DTCBDBDAL = new DTCBDBDAL();
            if (DTCBDBDAL.GetMBCBInfo(company_id) != null)
            {
                List<DTCBDBBEntity> QList = new List<DTCBDBBEntity>();
                QList = CommonFunction.DataTableToEntity<DTCBDBBEntity>(DTCBDBDAL.GetMBCBInfo(company_id));
                return QList;
            }
            else
            {
                // Same null contract as GetDTCBInfo: null rather than an empty list when the DAL
                // returns no table.
                return null;
            }
        }
    }
}
