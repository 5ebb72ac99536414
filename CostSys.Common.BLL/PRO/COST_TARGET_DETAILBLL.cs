/*
 * Reads and saves cost target detail rows through COST_TARGET_DETAILDAL. Stored records are
 * converted to business entities with the private mapping pair, and DataTable results become
 * COST_TARGET_DETAILEntity2 or Entity3 via CommonFunction.DataTableToEntity. Unlike the change
 * classes, the key field here is ID rather than GLIDE_NO, and a zero ID decides between insert and
 * update. Every lookup returns null, not an empty list, when the DAL yields null, and each method
 * builds its own DAL instance, so no state is kept.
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
    public class COST_TARGET_DETAILBLL
    {
        public List<COST_TARGET_DETAILEntity> GetAllCOST_TARGET_DETAILList()
        {
            COST_TARGET_DETAILDAL dal = new COST_TARGET_DETAILDAL();
            IList<COST_TARGET_DETAIL> cost_target_detailList = dal.GetAllCOST_TARGET_DETAILList();
            if (cost_target_detailList != null)
            {
                return cost_target_detailList.Select(cost_target_detail => this.DataAccessToBussiness(cost_target_detail)).ToList();
            }
            return null;
        }

        /// <summary>
        /// Filters by object and account, passing obj_id and then account_id to the DAL in that
        /// order.
        /// </summary>
        public List<COST_TARGET_DETAILEntity> GetAllCOST_TARGET_DETAILListByOAID(int obj_id,int account_id)
        {
            COST_TARGET_DETAILDAL dal = new COST_TARGET_DETAILDAL();
            IList<COST_TARGET_DETAIL> cost_target_detailList = dal.GetAllCOST_TARGET_DETAILListByOAID(obj_id, account_id);
            if (cost_target_detailList != null)
            {
                return cost_target_detailList.Select(cost_target_detail => this.DataAccessToBussiness(cost_target_detail)).ToList();
            }
            return null;
        }
        public COST_TARGET_DETAILEntity GetCOST_TARGET_DETAILByID(int id)
        {
            COST_TARGET_DETAILDAL dal = new COST_TARGET_DETAILDAL();
            // The DAL lookup is made twice, first for the null test and then for the row that gets
            // mapped.
            if (dal.GetCOST_TARGET_DETAILByID(id) != null)
            {
                return this.DataAccessToBussiness(dal.GetCOST_TARGET_DETAILByID(id));
            }
            return null;
        }
        /// <summary>
        /// version_type is passed to the DAL as given, and the query runs a second time to produce
        /// the converted list.
        /// </summary>
        public List<COST_TARGET_DETAILEntity2> GetCOST_TARGET_DETAILByOID(int obj_id,string version_type)
        {
            COST_TARGET_DETAILDAL dal = new COST_TARGET_DETAILDAL();
            if (dal.GetCOST_TARGET_DETAILByOID(obj_id,version_type) != null)
            {
                return CommonFunction.DataTableToEntity<COST_TARGET_DETAILEntity2>(dal.GetCOST_TARGET_DETAILByOID(obj_id,version_type));
            }
            return null;
        }
        /// <summary>
        /// Fetches the table once into dt and reuses it for both the null test and the conversion.
        /// </summary>
        public List<COST_TARGET_DETAILEntity2> GetCOST_TARGET_DETAILByKOID(int obj_id)
        {
            COST_TARGET_DETAILDAL dal = new COST_TARGET_DETAILDAL();
            System.Data.DataTable dt = dal.GetCOST_TARGET_DETAILByKOID(obj_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<COST_TARGET_DETAILEntity2>(dt);
            }
            return null;
        }
        /// <summary>
        /// Returns the Entity3 shape for one object, following the same check-then-fetch-again
        /// pattern as GetCOST_TARGET_DETAILByOID.
        /// </summary>
        public List<COST_TARGET_DETAILEntity3> GetCOST_TARGET_DETAILByOBID(int obj_id)
        {
            COST_TARGET_DETAILDAL dal = new COST_TARGET_DETAILDAL();
            if (dal.GetCOST_TARGET_DETAILByOBID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_TARGET_DETAILEntity3>(dal.GetCOST_TARGET_DETAILByOBID(obj_id));
            }
            return null;
        }

        /// <summary>
        /// Upsert keyed on ID: zero inserts with a new sequence value, anything else updates, and
        /// id always receives the key the row was saved under. For example, ID 0 with GetSequence
        /// returning 300 gives ID and id both 300.
        /// </summary>
        public int UpdateCOST_TARGET_DETAIL(COST_TARGET_DETAILEntity cost_target_detailEntity, ref int id)
        {
            COST_TARGET_DETAILDAL dal = new COST_TARGET_DETAILDAL();
            if (cost_target_detailEntity.ID == 0)
            {
                cost_target_detailEntity.ID = new COST_TARGET_DETAILDAL().GetSequence();
                id = cost_target_detailEntity.ID;
                return dal.CreateCOST_TARGET_DETAIL(this.BussinessToDataAccess(cost_target_detailEntity));
            }
            else
            {
                id = cost_target_detailEntity.ID;
                return dal.UpdateCOST_TARGET_DETAIL(this.BussinessToDataAccess(cost_target_detailEntity));
            }
        }
        /// <summary>
        /// Always replaces ID with a fresh sequence value before the insert, so it cannot write a
        /// row under a chosen key.
        /// </summary>
        public int CreateCOST_TARGET_DETAIL(COST_TARGET_DETAILEntity cost_target_detailEntity)
        {
            COST_TARGET_DETAILDAL dal = new COST_TARGET_DETAILDAL();
            cost_target_detailEntity.ID = new COST_TARGET_DETAILDAL().GetSequence();
            return dal.CreateCOST_TARGET_DETAIL(this.BussinessToDataAccess(cost_target_detailEntity));
        }

        #region 类型映射

        /// <summary>
        /// Copies the seven fields one to one; keep it in step with BussinessToDataAccess, which
        /// mirrors it.
        /// </summary>
        private COST_TARGET_DETAILEntity DataAccessToBussiness(COST_TARGET_DETAIL cost_target_detail)
        {
            COST_TARGET_DETAILEntity entity = new COST_TARGET_DETAILEntity
                                                       {ID = cost_target_detail.ID, TARGET_ID = cost_target_detail.TARGET_ID, OBJ_ID = cost_target_detail.OBJ_ID, ACCOUNT_ID= cost_target_detail.ACCOUNT_ID, COST_SUM= cost_target_detail.COST_SUM, CHANGE_SUM= cost_target_detail.CHANGE_SUM, REMARK= cost_target_detail.REMARK};
            return entity;
        }

        private COST_TARGET_DETAIL BussinessToDataAccess(COST_TARGET_DETAILEntity entity)
        {
            COST_TARGET_DETAIL cost_target_detail = new COST_TARGET_DETAIL
                                                       { ID = entity.ID, TARGET_ID = entity.TARGET_ID, OBJ_ID = entity.OBJ_ID, ACCOUNT_ID= entity.ACCOUNT_ID, COST_SUM= entity.COST_SUM, CHANGE_SUM= entity.CHANGE_SUM, REMARK= entity.REMARK};
            return cost_target_detail;
        }

        #endregion
    }
}
