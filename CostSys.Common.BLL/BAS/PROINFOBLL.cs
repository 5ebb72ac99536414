/*
 * Wraps PROINFODAL lookups by object ID: each method creates its own data-access instance, runs a
 * query and maps the DataTable rows to PROINFOEntity objects through
 * CommonFunction.DataTableToEntity, returning null when no table comes back.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.BAS
{
    public class PROINFOBLL
    {

        /// <summary>
        /// 根据对象ID 
        /// </summary>
        /// <param name="obj_id">ID</param>
        /// <returns>List<PROINFOEntity></returns>
        public List<PROINFOEntity> GetInputInfoByOID(int obj_id) 
        {
            PROINFODAL proinfoDAL = new PROINFODAL();

            // The DAL query runs once for this null check and again for the conversion; an empty,
            // non-null table is still converted.
            if (proinfoDAL.GetInputInfoByOID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<PROINFOEntity>(proinfoDAL.GetInputInfoByOID(obj_id));
            }
            else
            {
                return null;
            }
        
        }

        /// <summary>
        /// 根据ID GetInputInfo
        /// </summary>
        /// <param name="pkID">ID</param>
        /// <param name="obj_id">对象ID</param>
        /// <returns>PROINFOEntity</returns>
        public PROINFOEntity GetInputInfoByID(string pkID, int obj_id)
        {
            PROINFODAL proinfoDAL = new PROINFODAL();
            var dt = proinfoDAL.GetInputInfoByID(pkID, obj_id);
            // Requiring at least one row keeps First() from throwing; if several rows match, only
            // the first is returned.
            if (dt != null && dt.Rows.Count > 0)
            {
                return CommonFunction.DataTableToEntity<PROINFOEntity>(dt).First();
            }
            else {
                return null;
            }
        }        
    }
}
