/*
 * Turns the cost-allocation rows that FYFTDAL returns for an object ID into FYFTEntity objects.
 */
using CostSys.Business.Entities.REPORT;
using CostSys.Common.DAL.REPORT;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;

namespace CostSys.Common.BLL.REPORT
{
    public class FYFTBLL
    {
        /// <summary>
        /// 获取费用分摊
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<FYFTEntity> GetFYFTInfo(string obj_id)
        {
            FYFTDAL FYFTDAL = new FYFTDAL();

            // A null from the DAL gives null here. Otherwise the query runs a second time for the
            // conversion.
            if (FYFTDAL.GetFYFTInfo(obj_id) != null)
            {
                List<FYFTEntity> QList = new List<FYFTEntity>();
                QList = CommonFunction.DataTableToEntity<FYFTEntity>(FYFTDAL.GetFYFTInfo(obj_id));
                return QList;
            }
            else
            {
                return null;
            }
        }
    }
}
