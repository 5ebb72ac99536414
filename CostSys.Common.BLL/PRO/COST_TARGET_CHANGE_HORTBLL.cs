/*
 * Manages change headers and their child change-flow rows. Reads map stored header records into
 * business entities, several queries return raw DataTables unchanged, and saves write the header
 * together with its flows through COST_TARGET_CHANGE_FLOWBLL. On insert, a header key is drawn
 * from GetSequence first and stamped into every flow's HORT_GLIDE_NO; the flows are then inserted,
 * with the header last. On update, each flow goes through the flow upsert, followed by the header
 * update. Mapping a stored header to an entity also looks up the operator's login name, so every
 * mapped row costs an extra user query.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.PRO;
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using System.Collections;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.BLL.PRO;

namespace CostSys.Common.BLL.PRO
{
    public class COST_TARGET_CHANGE_HORTBLL
    {
        public List<COST_TARGET_CHANGE_HORTEntity> GetAllCOST_TARGET_CHANGE_HORTList()
        {
            COST_TARGET_CHANGE_HORTDAL dal = new COST_TARGET_CHANGE_HORTDAL();
            IList<COST_TARGET_CHANGE_HORT> cost_target_change_hortList = dal.GetAllCOST_TARGET_CHANGE_HORTList();
            if (cost_target_change_hortList != null)
            {
                return cost_target_change_hortList.Select(cost_target_change_hort => this.DataAccessToBussiness(cost_target_change_hort)).ToList();
            }
            return null;
        }

        /// <summary>
        /// This lookup and the three that follow hand the DAL's DataTable straight back, with no
        /// mapping or null handling.
        /// </summary>
        public System.Data.DataTable GetCOST_TARGET_CHANGE_HORT_K2ByID(int id)
        { 
             return new COST_TARGET_CHANGE_HORTDAL().GetCOST_TARGET_CHANGE_HORT_K2ByID(id);
        }
        public System.Data.DataTable GetCOST_TARGET_CHANGE_HORT_ECByID(int id)
        {
            return new COST_TARGET_CHANGE_HORTDAL().GetCOST_TARGET_CHANGE_HORT_ECByID(id);
        }

        public System.Data.DataTable GetCOST_TARGET_CHANGE_FLOW_K2ByID(int id)
        {
            return new COST_TARGET_CHANGE_HORTDAL().GetCOST_TARGET_CHANGE_FLOW_K2ByID(id);
        }

        public System.Data.DataTable GetCOST_TARGET_CHANGE_FLOW_ECByID(int id)
        {
            return new COST_TARGET_CHANGE_HORTDAL().GetCOST_TARGET_CHANGE_FLOW_ECByID(id);
        }

        /// <summary>
        /// Passes the id and the two strings through to the DAL unchanged; k2_time arrives as a
        /// string and is not parsed here.
        /// </summary>
        public int ApprovalCOST_TARGET_CHANGE_HORTByID(int id, string k2_flag,string k2_time)
        {
            return new COST_TARGET_CHANGE_HORTDAL().ApprovalCOST_TARGET_CHANGE_HORTByID(id, k2_flag,k2_time);
        }

        /// <summary>
        /// Returns null when the DAL gives null, otherwise one entity per header row, each costing
        /// a user lookup during mapping.
        /// </summary>
        public List<COST_TARGET_CHANGE_HORTEntity> GetAllCOST_TARGET_CHANGE_HORTListByOID(int obj_id)
        {
            COST_TARGET_CHANGE_HORTDAL dal = new COST_TARGET_CHANGE_HORTDAL();
            IList<COST_TARGET_CHANGE_HORT> cost_target_change_hortList = dal.GetAllCOST_TARGET_CHANGE_HORTListByOID(obj_id);
            if (cost_target_change_hortList != null)
            {
                return cost_target_change_hortList.Select(cost_target_change_hort => this.DataAccessToBussiness(cost_target_change_hort)).ToList();
            }
            return null;
        }
        
        public COST_TARGET_CHANGE_HORTEntity GetCOST_TARGET_CHANGE_HORTByID(int glide_no)
        {
            COST_TARGET_CHANGE_HORTDAL dal = new COST_TARGET_CHANGE_HORTDAL();
            // The DAL query runs twice, once for the null test and once for the row that is
            // mapped.
            if (dal.GetCOST_TARGET_CHANGE_HORTByID(glide_no) != null)
            {
                return this.DataAccessToBussiness(dal.GetCOST_TARGET_CHANGE_HORTByID(glide_no));
            }
            return null;
        }

        /// <summary>
        /// Takes account_id first, matching the DAL call, unlike the obj_id-first lookups in the
        /// sibling classes.
        /// </summary>
        public int GetCOST_TARGET_CHANGE_HORTCountByAOID(int account_id, int obj_id)
        {
            return new COST_TARGET_CHANGE_HORTDAL().GetCOST_TARGET_CHANGE_HORTCountByAOID(account_id, obj_id);
        }

        /// <summary>
        /// Upsert for a header and its flows. The return value is only the header's DAL result, and
        /// the flow save results are discarded. A null flow list throws once the foreach starts.
        /// </summary>
        public int UpdateCOST_TARGET_CHANGE_HORT(COST_TARGET_CHANGE_HORTEntity cost_target_change_hortEntity, List<COST_TARGET_CHANGE_FLOWEntity> cost_target_change_flowList)
        {
            COST_TARGET_CHANGE_HORTDAL dal = new COST_TARGET_CHANGE_HORTDAL();
            if (cost_target_change_hortEntity.GLIDE_NO == 0)
            {
                // The key must exist before the loop so each flow can carry it. With GetSequence
                // returning 15, every flow gets HORT_GLIDE_NO 15 and is inserted, and only after
                // that is the header row with GLIDE_NO 15 written.
                cost_target_change_hortEntity.GLIDE_NO = new COST_TARGET_CHANGE_HORTDAL().GetSequence();
                COST_TARGET_CHANGE_FLOWBLL flowbll = new COST_TARGET_CHANGE_FLOWBLL();
                foreach (COST_TARGET_CHANGE_FLOWEntity flow in cost_target_change_flowList)
                {
                    flow.HORT_GLIDE_NO = cost_target_change_hortEntity.GLIDE_NO;
                    flowbll.CreateCOST_TARGET_CHANGE_FLOW(flow);
                }
                return dal.CreateCOST_TARGET_CHANGE_HORT(this.BussinessToDataAccess(cost_target_change_hortEntity));
            }
            else
            {
                // In this branch HORT_GLIDE_NO is left as the caller set it, so flows with a
                // GLIDE_NO of zero are inserted under whatever header number they already hold.
                COST_TARGET_CHANGE_FLOWBLL flowbll = new COST_TARGET_CHANGE_FLOWBLL();
                foreach (COST_TARGET_CHANGE_FLOWEntity flow in cost_target_change_flowList)
                {
                    // i only satisfies the ref parameter; the key written into it is not used.
                    int i = 0;
                    flowbll.UpdateCOST_TARGET_CHANGE_FLOW(flow, ref i);
                }
                return dal.UpdateCOST_TARGET_CHANGE_HORT(this.BussinessToDataAccess(cost_target_change_hortEntity));
            }
        }
        /// <summary>
        /// Inserts a header alone with a fresh key, overwriting any GLIDE_NO already on the entity;
        /// no flows are written.
        /// </summary>
        public int CreateCOST_TARGET_CHANGE_HORT(COST_TARGET_CHANGE_HORTEntity cost_target_change_hortEntity)
        {
            COST_TARGET_CHANGE_HORTDAL dal = new COST_TARGET_CHANGE_HORTDAL();
            cost_target_change_hortEntity.GLIDE_NO = new COST_TARGET_CHANGE_HORTDAL().GetSequence();
            return dal.CreateCOST_TARGET_CHANGE_HORT(this.BussinessToDataAccess(cost_target_change_hortEntity));
        }
        /// <summary>
        /// Uses the same insert sequence as the new-header branch of UpdateCOST_TARGET_CHANGE_HORT,
        /// for callers that always create.
        /// </summary>
        public int CreateCOST_TARGET_CHANGE_HORT(COST_TARGET_CHANGE_HORTEntity cost_target_change_hortEntity, List<COST_TARGET_CHANGE_FLOWEntity> cost_target_change_flowList)
        {
            COST_TARGET_CHANGE_HORTDAL dal = new COST_TARGET_CHANGE_HORTDAL();
            cost_target_change_hortEntity.GLIDE_NO = new COST_TARGET_CHANGE_HORTDAL().GetSequence();
            COST_TARGET_CHANGE_FLOWBLL flowbll = new COST_TARGET_CHANGE_FLOWBLL();
            foreach (COST_TARGET_CHANGE_FLOWEntity flow in cost_target_change_flowList)
            {
                flow.HORT_GLIDE_NO = cost_target_change_hortEntity.GLIDE_NO;
                flowbll.CreateCOST_TARGET_CHANGE_FLOW(flow);
            }
            return dal.CreateCOST_TARGET_CHANGE_HORT(this.BussinessToDataAccess(cost_target_change_hortEntity));
        }

        public int RemoveCOST_TARGET_CHANGE_HORT(List<string> glide_noList)
        {
            return new COST_TARGET_CHANGE_HORTDAL().RemoveCOST_TARGET_CHANGE_HORT(glide_noList);
        }
        
        #region 类型映射

        /// <summary>
        /// OPER_NAME is filled from the user record found by OPER_ID, one DAL query per row. The
        /// reverse mapping below does not carry OPER_NAME back, so it is never written through this
        /// class.
        /// </summary>
        private COST_TARGET_CHANGE_HORTEntity DataAccessToBussiness(
            COST_TARGET_CHANGE_HORT cost_target_change_hort)
        {
            COST_TARGET_CHANGE_HORTEntity entity = new COST_TARGET_CHANGE_HORTEntity
                                                       {GLIDE_NO = cost_target_change_hort.GLIDE_NO, TARGET_ID = cost_target_change_hort.TARGET_ID, OBJ_ID = cost_target_change_hort.OBJ_ID, REMARK= cost_target_change_hort.REMARK, K2_FLAG= cost_target_change_hort.K2_FLAG, K2_TIME= cost_target_change_hort.K2_TIME, OPER_ID= cost_target_change_hort.OPER_ID, OPER_TIME= cost_target_change_hort.OPER_TIME, OPER_NAME= new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(cost_target_change_hort.OPER_ID).LOGIN_NAME, CHANGE_GLIDE_DISPLAY_NO = cost_target_change_hort.CHANGE_GLIDE_DISPLAY_NO, };
            return entity;
        }

        private COST_TARGET_CHANGE_HORT BussinessToDataAccess(COST_TARGET_CHANGE_HORTEntity entity)
        {
            COST_TARGET_CHANGE_HORT cost_target_change_hort = new COST_TARGET_CHANGE_HORT
                                                       {GLIDE_NO = entity.GLIDE_NO, TARGET_ID = entity.TARGET_ID, OBJ_ID = entity.OBJ_ID, REMARK= entity.REMARK, K2_FLAG= entity.K2_FLAG, K2_TIME= entity.K2_TIME, OPER_ID= entity.OPER_ID, OPER_TIME= entity.OPER_TIME,CHANGE_GLIDE_DISPLAY_NO=entity.CHANGE_GLIDE_DISPLAY_NO};
            return cost_target_change_hort;
        }

        #endregion
    }
}
