/*
 * Reads payment records from JGJ_PAY_INFODAL, filtered by a string of object IDs, a partner unit
 * and a start and end bound, and turns the resulting DataTable into entities.
 */
using System.Collections.Generic;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.CONTRACT
{
    public class JGJ_PAY_INFOBLL
    {

        /// <summary>
        /// 获取建管家付款信息
        /// </summary>
        /// <param name="obj_ids"></param>
        /// <param name="partnerb_unit"></param>
        /// <param name="date_b"></param>
        /// <param name="date_e"></param>
        /// <returns></returns>
        public List<JGJ_PAY_INFOEntity> GetAllJGJ_PAYINFO(string obj_ids, string partnerb_unit, string date_b, string date_e)
        {
            // Passes the filters to the DAL unchanged and returns null, not an empty list, when no
            // table comes back.
            JGJ_PAY_INFODAL dal = new JGJ_PAY_INFODAL();
            System.Data.DataTable dt = dal.GetAllJGJ_PAYINFO(obj_ids, partnerb_unit, date_b, date_e);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<JGJ_PAY_INFOEntity>(dt);
            }
            else
            {
                return null;
            }
        }
    }
}
