/*
 * Four read-only lookups over COST_C_PLAN_CHANGE_DETAIL_DAL. Each creates a DAL instance and runs
 * the query once to test for null and again for the conversion. Each maps the DataTable through
 * CommonFunction.DataTableToEntity and returns null instead of an empty list when the table is
 * null. Three return change-detail entities, and one returns YT_ACCOUNTEntity.
 */
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;
using System.Xml.Serialization;
using CostSys.Business.Entities.BAS;

namespace CostSys.Common.BLL.PRO
{
    public class COST_C_PLAN_CHANGE_DETAILBLL
    {
        #region Instance Member
        /// <summary>
        /// 合同预算审核表<see cref="COST_C_PLAN_CHANGE_DETAIL"/>
        /// </summary>
        /// <param name="change_id"></param>
        public List<COST_C_PLAN_CHANGE_DETAILEntity> GetPLAN_CHANGEDETAILByID(int change_id)
        {
            COST_C_PLAN_CHANGE_DETAIL_DAL cost_c_plan_change_detailDAL = new COST_C_PLAN_CHANGE_DETAIL_DAL();
            if (cost_c_plan_change_detailDAL.GetPLAN_CHANGEDETAILByID(change_id) != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.PRO.COST_C_PLAN_CHANGE_DETAILEntity>(cost_c_plan_change_detailDAL.GetPLAN_CHANGEDETAILByID(change_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Filters by obj_id alone, whereas GetPLAN_CHANGEDETAILByID filters by a single change_id.
        /// </summary>
        public List<COST_C_PLAN_CHANGE_DETAILEntity> GetPLAN_CHANGEDETAILLst(int obj_id)
        {
            COST_C_PLAN_CHANGE_DETAIL_DAL cost_c_plan_change_detailDAL = new COST_C_PLAN_CHANGE_DETAIL_DAL();
            if (cost_c_plan_change_detailDAL.GetPLAN_CHANGEDETAILLst(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_C_PLAN_CHANGE_DETAILEntity>(cost_c_plan_change_detailDAL.GetPLAN_CHANGEDETAILLst(obj_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rows are selected by both contract_id and obj_id.
        /// </summary>
        public List<COST_C_PLAN_CHANGE_DETAILEntity> GetPLAN_DETAILLstByCID(int contract_id, int obj_id)
        {
            COST_C_PLAN_CHANGE_DETAIL_DAL cost_c_plan_change_detailDAL = new COST_C_PLAN_CHANGE_DETAIL_DAL();
            if (cost_c_plan_change_detailDAL.GetPLAN_DETAILLstByCID(contract_id, obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_C_PLAN_CHANGE_DETAILEntity>(cost_c_plan_change_detailDAL.GetPLAN_DETAILLstByCID(contract_id, obj_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the same-named method in COST_CONTRACT_PLANBLL, this overload takes integer
        /// contract_id and plan_detail_id and has no par_id or obj_id. Its rows are mapped to
        /// YT_ACCOUNTEntity.
        /// </summary>
        public List<YT_ACCOUNTEntity> GetFTLstByHYGH(int contract_id, int plan_detail_id)
        {
            COST_C_PLAN_CHANGE_DETAIL_DAL contractplanDAL = new COST_C_PLAN_CHANGE_DETAIL_DAL();
            if (contractplanDAL.GetFTLstByHYGH(contract_id,plan_detail_id) != null)
            {
                return CommonFunction.DataTableToEntity<YT_ACCOUNTEntity>(contractplanDAL.GetFTLstByHYGH(contract_id,plan_detail_id));
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
