/*
 * Maps the rows CBJSMXDAL returns for an object ID into CBJSMXEntity objects, and returns null
 * when the DAL gives no table.
 */
using CostSys.Business.Entities.REPORT;
using CostSys.Common.DAL.REPORT;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;

namespace CostSys.Common.BLL.REPORT
{
    public class CBJSMXBLL
    {
        /// <summary>
        /// 获取玫瑰图表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<CBJSMXEntity> GetCBJSMXInfo(string obj_id)
        {
            CBJSMXDAL CBJSMXDAL = new CBJSMXDAL();
            // The DAL is queried twice: once here to test for null and again below for the
            // conversion.
            if (CBJSMXDAL.GetCBJSMXInfo(obj_id) != null)
            {
                List<CBJSMXEntity> QList = new List<CBJSMXEntity>();
                QList = CommonFunction.DataTableToEntity<CBJSMXEntity>(CBJSMXDAL.GetCBJSMXInfo(obj_id));
                return QList;
            }
            else
            {
                return null;
            }
        }
    }
}
