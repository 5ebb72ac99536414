/*
 * Translates between the stored change-flow record and its business entity, and routes reads,
 * saves and deletes of change-flow rows to COST_TARGET_CHANGE_FLOWDAL. Plain reads are mapped
 * field by field through the private mapping pair at the bottom. The object/account and header
 * lookups instead return DataTables, which CommonFunction.DataTableToEntity turns into the Entity2
 * and Entity3 shapes. Saves choose between insert and update by whether GLIDE_NO is zero, and draw
 * a new key from GetSequence before inserting. Each method creates its own DAL instance, so the
 * class keeps no state between calls.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.PRO;
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using System.Collections;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.PRO
{
    public class COST_TARGET_CHANGE_FLOWBLL
    {
        /// <summary>
        /// Returns null rather than an empty list when the DAL yields null; otherwise each row is
        /// mapped through DataAccessToBussiness.
        /// </summary>
        public List<COST_TARGET_CHANGE_FLOWEntity> GetAllCOST_TARGET_CHANGE_FLOWList()
        {
            COST_TARGET_CHANGE_FLOWDAL dal = new COST_TARGET_CHANGE_FLOWDAL();
            IList<COST_TARGET_CHANGE_FLOW> cost_target_change_flowList = dal.GetAllCOST_TARGET_CHANGE_FLOWList();
            if (cost_target_change_flowList != null)
            {
                return cost_target_change_flowList.Select(cost_target_change_flow => this.DataAccessToBussiness(cost_target_change_flow)).ToList();
            }
            return null;
        }
        public COST_TARGET_CHANGE_FLOWEntity GetCOST_TARGET_CHANGE_FLOWByID(int glide_no)
        {
            COST_TARGET_CHANGE_FLOWDAL dal = new COST_TARGET_CHANGE_FLOWDAL();
            // The DAL lookup runs twice, once for this null test and once to supply the row that
            // is mapped, so a missing row gives null.
            if (dal.GetCOST_TARGET_CHANGE_FLOWByID(glide_no) != null)
            {
                return this.DataAccessToBussiness(dal.GetCOST_TARGET_CHANGE_FLOWByID(glide_no));
            }
            return null;
        }
        public List<COST_TARGET_CHANGE_FLOWEntity2> GetCOST_TARGET_CHANGE_FLOWByOID(int obj_id, int account_id)
        {
            COST_TARGET_CHANGE_FLOWDAL dal = new COST_TARGET_CHANGE_FLOWDAL();
            // Follows the same two-call pattern, but the DataTable is converted by column into
            // COST_TARGET_CHANGE_FLOWEntity2 rather than through the private mapper.
            if (dal.GetCOST_TARGET_CHANGE_FLOWByOID(obj_id, account_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_TARGET_CHANGE_FLOWEntity2>(dal.GetCOST_TARGET_CHANGE_FLOWByOID(obj_id, account_id));
            }
            return null;
        }
        public List<COST_TARGET_CHANGE_FLOWEntity3> GetCOST_TARGET_CHANGE_FLOWByHID(int hort_glide_no)
        {
            COST_TARGET_CHANGE_FLOWDAL dal = new COST_TARGET_CHANGE_FLOWDAL();
            // Fetches the flow rows for one header number and converts them into
            // COST_TARGET_CHANGE_FLOWEntity3, or returns null when the DAL gives null.
            if (dal.GetCOST_TARGET_CHANGE_FLOWByHID(hort_glide_no) != null)
            {
                return CommonFunction.DataTableToEntity<COST_TARGET_CHANGE_FLOWEntity3>(dal.GetCOST_TARGET_CHANGE_FLOWByHID(hort_glide_no));
            }
            return null;
        }

        /// <summary>
        /// Acts as an upsert in which a GLIDE_NO of zero marks a new row. The caller's entity is
        /// changed in place and id receives the key either way. For example, a zero GLIDE_NO with
        /// GetSequence returning 42 sets both GLIDE_NO and id to 42 and inserts, while a GLIDE_NO
        /// of 7 sets id to 7 and updates.
        /// </summary>
        public int UpdateCOST_TARGET_CHANGE_FLOW(COST_TARGET_CHANGE_FLOWEntity cost_target_change_flowEntity, ref int id)
        {
            COST_TARGET_CHANGE_FLOWDAL dal = new COST_TARGET_CHANGE_FLOWDAL();
            if (cost_target_change_flowEntity.GLIDE_NO == 0)
            {
                cost_target_change_flowEntity.GLIDE_NO = new COST_TARGET_CHANGE_FLOWDAL().GetSequence();
                id = cost_target_change_flowEntity.GLIDE_NO;
                return dal.CreateCOST_TARGET_CHANGE_FLOW(this.BussinessToDataAccess(cost_target_change_flowEntity));
            }
            else
            {
                id = cost_target_change_flowEntity.GLIDE_NO;
                return dal.UpdateCOST_TARGET_CHANGE_FLOW(this.BussinessToDataAccess(cost_target_change_flowEntity));
            }
        }
        /// <summary>
        /// Always overwrites GLIDE_NO with a fresh sequence value before inserting, so any key
        /// already on the entity is discarded and the caller's object ends up carrying the new one.
        /// </summary>
        public int CreateCOST_TARGET_CHANGE_FLOW(COST_TARGET_CHANGE_FLOWEntity cost_target_change_flowEntity)
        {
            COST_TARGET_CHANGE_FLOWDAL dal = new COST_TARGET_CHANGE_FLOWDAL();
            cost_target_change_flowEntity.GLIDE_NO = new COST_TARGET_CHANGE_FLOWDAL().GetSequence();
            return dal.CreateCOST_TARGET_CHANGE_FLOW(this.BussinessToDataAccess(cost_target_change_flowEntity));
        }
        public int RemoveCOST_TARGET_CHANGE_FLOW(List<string> glide_noList)
        {
            return new COST_TARGET_CHANGE_FLOWDAL().RemoveCOST_TARGET_CHANGE_FLOW(glide_noList);
        }
        /// <summary>
        /// Deletes by header number instead of by each row's own GLIDE_NO.
        /// </summary>
        public int RemoveCOST_TARGET_CHANGE_FLOWByHGN(int hort_glide_no)
        {
            return new COST_TARGET_CHANGE_FLOWDAL().RemoveCOST_TARGET_CHANGE_FLOWByHGN(hort_glide_no);
        }
        
        #region 类型映射

        /// <summary>
        /// Copies the eight fields one to one; BussinessToDataAccess below is its exact mirror, so
        /// a new column must be added to both.
        /// </summary>
        private COST_TARGET_CHANGE_FLOWEntity DataAccessToBussiness(COST_TARGET_CHANGE_FLOW cost_target_change_flow)
        {
            COST_TARGET_CHANGE_FLOWEntity entity = new COST_TARGET_CHANGE_FLOWEntity
                                                       {GLIDE_NO = cost_target_change_flow.GLIDE_NO, TARGET_ID = cost_target_change_flow.TARGET_ID, OBJ_ID = cost_target_change_flow.OBJ_ID, ACCOUNT_ID= cost_target_change_flow.ACCOUNT_ID, HORT_GLIDE_NO= cost_target_change_flow.HORT_GLIDE_NO, OLD_COST_SUM= cost_target_change_flow.OLD_COST_SUM, CHANGE_SUM= cost_target_change_flow.CHANGE_SUM, EXPECT_SUM= cost_target_change_flow.EXPECT_SUM};
            return entity;
        }

        private COST_TARGET_CHANGE_FLOW BussinessToDataAccess(COST_TARGET_CHANGE_FLOWEntity entity)
        {
            COST_TARGET_CHANGE_FLOW cost_target_change_flow = new COST_TARGET_CHANGE_FLOW
                                                       {GLIDE_NO = entity.GLIDE_NO, TARGET_ID = entity.TARGET_ID, OBJ_ID = entity.OBJ_ID, ACCOUNT_ID= entity.ACCOUNT_ID, HORT_GLIDE_NO= entity.HORT_GLIDE_NO, OLD_COST_SUM= entity.OLD_COST_SUM, CHANGE_SUM= entity.CHANGE_SUM, EXPECT_SUM= entity.EXPECT_SUM};
            return cost_target_change_flow;
        }

        #endregion
    }
}
