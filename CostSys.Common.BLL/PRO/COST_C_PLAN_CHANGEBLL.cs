/*
 * Business layer for plan change records. It has two lookups that turn DAL DataTables into
 * COST_C_PLAN_CHANGEEntity lists, returning null for a null table. It also has an insert that
 * adjusts the detail rows before passing the header and details to the DAL in one call.
 */
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using CostSys.Common.Utility.Funtion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace CostSys.Common.BLL.PRO
{
    public class COST_C_PLAN_CHANGEBLL
    {
        #region Instance Member
        /// <summary>
        /// 根据过滤条件
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="oper_name"></param>
        /// <param name="k2_flag"></param>
        /// <returns><see cref="List[COST_C_PLAN_CHANGE]"/></returns>
        public List<COST_C_PLAN_CHANGEEntity> GetPLAN_CHANGELstByParam(int obj_id, string oper_name, string k2_flag, string beginDate, string endDate)
        {
            COST_C_PLAN_CHANGEDAL cost_c_plan_changeDAL = new COST_C_PLAN_CHANGEDAL();
            // The filters, including the date range as strings, go to the DAL unparsed, and the
            // query is run again for the conversion.
            if (cost_c_plan_changeDAL.GetPLAN_CHANGELstByParam(obj_id,oper_name,k2_flag,beginDate,endDate) != null)
            {
                return CommonFunction.DataTableToEntity<COST_C_PLAN_CHANGEEntity>(cost_c_plan_changeDAL.GetPLAN_CHANGELstByParam(obj_id,oper_name,k2_flag,beginDate,endDate));
            }
            else
            {
                return null;
            }
        }

        public List<COST_C_PLAN_CHANGEEntity> GetPLAN_CHANGEByID(int change_id)
        {
            COST_C_PLAN_CHANGEDAL cost_c_plan_changeDAL = new COST_C_PLAN_CHANGEDAL();
            if (cost_c_plan_changeDAL.GetPLAN_CHANGEByID(change_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_C_PLAN_CHANGEEntity>(cost_c_plan_changeDAL.GetPLAN_CHANGEByID(change_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 写入
        /// </summary>
        /// <param name="entity">合同预算审核表<see cref="COST_C_PLAN_CHANGE"/></param>
        /// <returns><see cref="Int32"/></returns>
        public int InsertCOST_C_PLAN_CHANGE(COST_C_PLAN_CHANGEEntity entity, List<COST_C_PLAN_CHANGE_DETAILEntity> lst)
        {
            COST_C_PLAN_CHANGEDAL costplanchangedal = new COST_C_PLAN_CHANGEDAL();
            // For each "km" row, the COST_CHANGE_FEE of every row whose PAR_ID equals that row's
            // PLAN_DETAIL_ID is subtracted from its EXCEPT_SUM. For example, 1000 with child fees
            // of 200 and 50 becomes 750. The rows are changed in place, so the caller sees the new
            // values, and a second call would subtract again.
            foreach (var item in lst)
            {
                if (item.PLAN_TYPE == "km")
                {
                    item.EXCEPT_SUM = item.EXCEPT_SUM - lst.Where(p => p.PAR_ID == item.PLAN_DETAIL_ID).Sum(x => x.COST_CHANGE_FEE);
                }
            }
            // The header and the adjusted details are handed to the DAL together, and its integer
            // result is returned unchanged.
            int result = costplanchangedal.InsertCOST_C_PLAN_CHANGE(entity, lst);
            return result;
        }

        #endregion
    }
}
