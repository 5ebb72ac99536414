/*
 * Business-layer wrapper around COST_CONTRACT_PLANDAL. Each method creates a new DAL instance and
 * makes one call through it. Lookups turn the returned DataTable into a typed list with
 * CommonFunction.DataTableToEntity, and return null rather than an empty list when the DAL gives
 * back null. Lookups call the DAL query twice: once for the null test and once for the conversion.
 * Writes pass the DAL's integer result back unchanged. UpdateHYGHWH is the one method with its own
 * logic: it separates a header row of TYPE "hy" from the detail rows, then either creates or
 * updates.
 */
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.PRO
{
    /// <summary>
    /// COST_CONTRACT_PLAN实体接口
    /// </summary>
    public class COST_CONTRACT_PLANBLL
    {
        /// <summary>
        /// A null from the DAL becomes a null return, not an empty list, so callers must null-check
        /// before enumerating.
        /// </summary>
        public List<CostSys.Business.Entities.PRO.COST_CONTRACT_PLANEntity> GetCOST_CONTRACT_PLANByOID(int obj_id)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            // The DAL query runs here for the test and again inside the conversion, so the
            // converted rows come from a second query, not the one that was tested.
            if (contractplanDAL.GetCOST_CONTRACT_PLANByOID_DT(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.PRO.COST_CONTRACT_PLANEntity>(contractplanDAL.GetCOST_CONTRACT_PLANByOID_DT(obj_id));
            }
            else
            {
                return null;
            }
        }

        public int InsertCOST_CONTRACT_PLAN(List<CostSys.Business.Entities.PRO.COST_CONTRACT_PLANEntity> lst)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            return contractplanDAL.InsertCOST_CONTRACT_PLAN(lst);
        }

        public int deleteCOST_CONTRACT_PLAN(int obj_id)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            return contractplanDAL.deleteCOST_CONTRACT_PLAN(obj_id);
        }

        /// <summary>
        /// The rows are filtered by both plan_id and obj_id together, and both are passed straight
        /// to the DAL.
        /// </summary>
        public List<COST_CONTRACT_PLANEntity> GetCOST_CONTRACT_PLANByID(int plan_id,int obj_id)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            if (contractplanDAL.GetCOST_CONTRACT_PLANByID(plan_id,obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_CONTRACT_PLANEntity>(contractplanDAL.GetCOST_CONTRACT_PLANByID(plan_id,obj_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rows are mapped to HYGHWHEntity, not to the plan entity, so only columns matching
        /// HYGHWHEntity properties are carried over.
        /// </summary>
        public List<HYGHWHEntity> GetCOST_CONTRACT_PLAN(int obj_id)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            if (contractplanDAL.GetCOST_CONTRACT_PLAN(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<HYGHWHEntity>(contractplanDAL.GetCOST_CONTRACT_PLAN(obj_id));
            }
            else
            {
                return null;
            }
        }

        public List<HYGHWH_DTCBEntity> GetCOST_CONTRACT_PLAN_DTCB(int obj_id)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            if (contractplanDAL.GetCOST_CONTRACT_PLAN_DTCB(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<HYGHWH_DTCBEntity>(contractplanDAL.GetCOST_CONTRACT_PLAN_DTCB(obj_id));
            }
            else
            {
                return null;
            }
        }

        public List<HYGHWHEntity> GetCOST_CONTRACT_PLANByHY(int obj_id, string plan_detail_name)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            if (contractplanDAL.GetCOST_CONTRACT_PLANByHY(obj_id,plan_detail_name) != null)
            {
                return CommonFunction.DataTableToEntity<HYGHWHEntity>(contractplanDAL.GetCOST_CONTRACT_PLANByHY(obj_id, plan_detail_name));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The ids are strings here and are passed to the DAL as given, without parsing.
        /// </summary>
        public List<CostSys.Business.Entities.BAS.YT_ACCOUNTEntity> GetFTLstByOBJ_ID(string obj_id)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            if (contractplanDAL.GetFTLstByOBJ_ID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.BAS.YT_ACCOUNTEntity>(contractplanDAL.GetFTLstByOBJ_ID(obj_id));
            }
            else
            {
                return null;
            }
        }

        public List<CostSys.Business.Entities.BAS.YT_ACCOUNTEntity> GetFTLstByHYGH(string par_id, string obj_id, string plan_detail_id)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            if (contractplanDAL.GetFTLstByHYGH(par_id, obj_id, plan_detail_id) != null)
            {
                return CommonFunction.DataTableToEntity<CostSys.Business.Entities.BAS.YT_ACCOUNTEntity>(contractplanDAL.GetFTLstByHYGH(par_id, obj_id, plan_detail_id));
            }
            else
            {
                return null;
            }
        }

        public List<HYGHWHEntity> GetCOST_CONTRACT_PLAN_HT(int obj_id)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            if (contractplanDAL.GetCOST_CONTRACT_PLAN_HT(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<HYGHWHEntity>(contractplanDAL.GetCOST_CONTRACT_PLAN_HT(obj_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns how many rows match, with 0 for a null or empty table. A caller can use it as an
        /// existence or duplicate test: two rows with the same name give 2.
        /// </summary>
        public int GetHYGHWHByHYMC(int obj_id, int account_id, string plan_detail_name)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            var dt = contractplanDAL.GetHYGHWHByHYMC(obj_id,account_id,plan_detail_name);
            if (dt!=null&&dt.Rows.Count>0)
            {
                return dt.Rows.Count;
            }
            else
            {
                return 0;
            }
        }

        public int UpdateHYGHWH(int obj_id, List<HYGHWHEntity> lst)
        {
            COST_CONTRACT_PLANDAL costcontractplandal = new COST_CONTRACT_PLANDAL();
            // The first row with TYPE "hy" is taken as the header, and any later "hy" rows are
            // ignored. Its PLAN_DETAIL_ID decides between create and update.
            var plan_detail = lst.Where(p => p.TYPE == "hy").FirstOrDefault();
            var plan_id = plan_detail != null ? plan_detail.PLAN_DETAIL_ID : null;
            // With no header row, or an empty PLAN_DETAIL_ID, the whole list, including any "hy"
            // rows, goes to the create path.
            if (string.IsNullOrEmpty(plan_id))
            {
                return costcontractplandal.CreateHYGHWH(obj_id, lst);
            }

            string plan_detail_id = "";
            string plan_name = "";
            if (plan_detail!=null)
            {
                // PLAN_DETAIL_NAME must have the form "id|name". For example, "15|Steel" gives
                // plan_detail_id "15" and plan_name "Steel". A value with no '|' makes the [1]
                // index throw IndexOutOfRangeException.
                plan_detail_id = plan_detail.PLAN_DETAIL_NAME.Split('|')[0];
                plan_name = plan_detail.PLAN_DETAIL_NAME.Split('|')[1];
            }

            // Header rows are removed so that only detail rows reach the DAL update.
            lst = lst.Where(p => p.TYPE != "hy").ToList();
            // This is the COST_CONTRACT_PLANBLL in the BAS namespace, a different class. int.Parse
            // throws FormatException when PLAN_DETAIL_ID is not numeric, and plan is null when no
            // plan matches.
            var plan_bus = new CostSys.Common.BLL.BAS.COST_CONTRACT_PLANBLL();
            var plan = plan_bus.GetCOST_CONTRACT_PLANByID(int.Parse(plan_id)).FirstOrDefault();
            return costcontractplandal.UpdateHYGHWH(obj_id,plan_detail_id,plan_name, plan, lst);
        }

        public int ImportHYGHWH(int obj_id, int plan_id, int oper_id, List<HYGHWHEntity> lst)
        {
            COST_CONTRACT_PLANDAL costcontractplandal = new COST_CONTRACT_PLANDAL();
            return costcontractplandal.ImportHYGHWH(obj_id, plan_id, oper_id, lst);
        }

        /// <summary>
        /// cost_sum is passed to the DAL together with the keys that identify the row.
        /// </summary>
        public int DeleteHYGHWH(int obj_id, int plan_detail_id, int account_id, double cost_sum)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            return contractplanDAL.DeleteHYGHWH(obj_id,plan_detail_id,account_id,cost_sum);
        }

        /// <summary>
        /// Unlike most lookups here, plan_detail_id is a string, and it is passed through
        /// unchanged.
        /// </summary>
        public List<HYGHWHEntity> GetCOST_CONTRACT_PLAN_HTBYKM(int obj_id, string plan_detail_id)
        {
            COST_CONTRACT_PLANDAL contractplanDAL = new COST_CONTRACT_PLANDAL();
            if (contractplanDAL.GetCOST_CONTRACT_PLAN_HTBYKM(obj_id,plan_detail_id) != null)
            {
                return CommonFunction.DataTableToEntity<HYGHWHEntity>(contractplanDAL.GetCOST_CONTRACT_PLAN_HTBYKM(obj_id,plan_detail_id));
            }
            else
            {
                return null;
            }
        }
    }
}
