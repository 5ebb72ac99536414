/*
 * Business-layer wrapper for one report. Each of its two methods takes a company ID, gets a
 * DataTable from a new CBJCQKTJBDAL and maps the rows into CBJCQKTJBEntity objects through
 * CommonFunction.DataTableToEntity. No state is kept between calls.
 */
using CostSys.Business.Entities.REPORT;
using CostSys.Common.DAL.REPORT;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;

namespace CostSys.Common.BLL.REPORT
{
    public class CBJCQKTJBBLL
    {
        /// <summary>
        /// 获取开发公司信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public List<CBJCQKTJBEntity> GetKFInfo(string company_id)
        {
            CBJCQKTJBDAL CBJCQKTJBDAL = new CBJCQKTJBDAL();
            // The DAL query runs here only as a null test. The conversion below calls it again and
            // maps that second result.
            if (CBJCQKTJBDAL.GetKFInfo(company_id) != null)
            {
                List<CBJCQKTJBEntity> QList = new List<CBJCQKTJBEntity>();
                QList = CommonFunction.DataTableToEntity<CBJCQKTJBEntity>(CBJCQKTJBDAL.GetKFInfo(company_id));
                return QList;
            }
            else
            {
                // Returns null rather than an empty list when the DAL gives no table, so callers
                // must check for null.
                return null;
            }
        }

        /// <summary>
        /// 获取甲方信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public List<CBJCQKTJBEntity> GetJAInfo(string company_id)
        {
            CBJCQKTJBDAL CBJCQKTJBDAL = new CBJCQKTJBDAL();
            // Same pattern as GetKFInfo: one call to test for null, then a second call whose table
            // is converted.
            if (CBJCQKTJBDAL.GetJAInfo(company_id) != null)
            {
                List<CBJCQKTJBEntity> QList = new List<CBJCQKTJBEntity>();
                QList = CommonFunction.DataTableToEntity<CBJCQKTJBEntity>(CBJCQKTJBDAL.GetJAInfo(company_id));
                return QList;
            }
            else
            {
                return null;
            }
        }

    }
}
