/*
 * Converts between the data-access COST_ASSESS rows and the business COST_ASSESSEntity objects,
 * and passes reads, inserts and deletes through to COST_ASSESSDAL. Read methods fetch rows from
 * the DAL and map each one through DataAccessToBussiness. When the DAL gives null, they return
 * null rather than an empty list. Create methods set each entity's ID from GetSequence, then map
 * it back with BussinessToDataAccess and insert it. Every public method makes its own DAL
 * instance, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using CostSys.DataAccess.Entities.PRO;

namespace CostSys.Common.BLL.PRO
{
    public class COST_ASSESSBLL
    {
        #region methods
        public List<COST_ASSESSEntity> GetAllCOST_ASSESSList()
        {
            COST_ASSESSDAL dal = new COST_ASSESSDAL();
            IList<COST_ASSESS> listential = dal.GetAllCOST_ASSESSList();
            // A null from the DAL is passed on as null, so callers must check for it; an empty DAL
            // list maps to an empty result list.
            if (listential != null)
            {
                return listential.Select(listentialItem => DataAccessToBussiness(listentialItem)).ToList();
            }
            else
            {
                return null;
            }
        }

        public List<COST_ASSESSEntity> GetAllCOST_ASSESSListByOID(int obj_id)
        {
            COST_ASSESSDAL dal = new COST_ASSESSDAL();
            IList<COST_ASSESS> listential = dal.GetAllCOST_ASSESSListByOID(obj_id);
            if (listential != null)
            {
                return listential.Select(listentialItem => DataAccessToBussiness(listentialItem)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Any ID the caller set is overwritten with a value from GetSequence on a second DAL
        /// instance, and the entity itself keeps that new ID. The DAL insert result is returned
        /// unchanged.
        /// </summary>
        public int CreateCOST_ASSESS(COST_ASSESSEntity cost_assessEntity)
        {
            COST_ASSESSDAL cost_assessDAL = new COST_ASSESSDAL();
            cost_assessEntity.ID = new COST_ASSESSDAL().GetSequence();
            return cost_assessDAL.CreateCOST_ASSESS(BussinessToDataAccess(cost_assessEntity));
        }

        /// <summary>
        /// When the list has entries and obj_id is nonzero, RemoveCOST_ASSESSByOID runs first, then
        /// each entry gets a sequence ID and is inserted. An obj_id of 0 skips the removal and only
        /// inserts. A null or empty list calls nothing and returns 0. The result sums the DAL
        /// create results, e.g. 3 for three entries if each insert returns 1.
        /// </summary>
        public int CreateCOST_ASSESSList(List<COST_ASSESSEntity> list, int obj_id)
        {
            int i = 0;
            COST_ASSESSDAL cost_assessDAL = new COST_ASSESSDAL();
            if (list != null && list.Count > 0)
            {
                if (obj_id != 0)
                {
                    cost_assessDAL.RemoveCOST_ASSESSByOID(obj_id);
                }
                foreach (COST_ASSESSEntity cost_assessEntity in list)
                {
                    // The sequence value is written into the caller's entity, so after the call
                    // each list item carries the ID it was stored with.
                    cost_assessEntity.ID = new COST_ASSESSDAL().GetSequence();
                    i += cost_assessDAL.CreateCOST_ASSESS(BussinessToDataAccess(cost_assessEntity));
                }
            }
            return i;
        }

        public int RemoveCOST_ASSESS(List<string> idList)
        {
            return new COST_ASSESSDAL().RemoveCOST_ASSESS(idList);
        }

        public int RemoveCOST_ASSESSBYPID(List<string> idList)
        {
            return new COST_ASSESSDAL().RemoveCOST_ASSESSBYPID(idList);
        }

        #endregion

        #region Data Convert
        /// <summary>
        /// Copies each column field by field, including IS_LAST; a field added to either type must
        /// be added here and in BussinessToDataAccess to survive a round trip.
        /// </summary>
        private COST_ASSESSEntity DataAccessToBussiness(COST_ASSESS cost_assess)
        {
            COST_ASSESSEntity entity = new COST_ASSESSEntity()
            {
                ID = cost_assess.ID,

                DELETE_FLAG = cost_assess.DELETE_FLAG,

                OBJ_ID = cost_assess.OBJ_ID,

                ASSESS_ID = cost_assess.ASSESS_ID,

                ASSESS_DISPLAY_ID = cost_assess.ASSESS_DISPLAY_ID,

                ASSESS_NAME = cost_assess.ASSESS_NAME,

                ASSESS_PAR_ID = cost_assess.ASSESS_PAR_ID,

                SCORE = cost_assess.SCORE,

                DESCRIPTION = cost_assess.DESCRIPTION,

                K2_FLAG = cost_assess.K2_FLAG,

                K2_TIME = cost_assess.K2_TIME,

                OPER_ID = cost_assess.OPER_ID,

                OPER_TIME = cost_assess.OPER_TIME,
                IS_LAST = cost_assess.IS_LAST,
            };
            return entity;
        }

        private COST_ASSESS BussinessToDataAccess(COST_ASSESSEntity entity)
        {
            COST_ASSESS t = new COST_ASSESS()
            {
                ID = entity.ID,

                DELETE_FLAG = entity.DELETE_FLAG,

                OBJ_ID = entity.OBJ_ID,

                ASSESS_ID = entity.ASSESS_ID,

                ASSESS_DISPLAY_ID = entity.ASSESS_DISPLAY_ID,

                ASSESS_NAME = entity.ASSESS_NAME,

                ASSESS_PAR_ID = entity.ASSESS_PAR_ID,

                SCORE = entity.SCORE,

                DESCRIPTION = entity.DESCRIPTION,

                K2_FLAG = entity.K2_FLAG,

                K2_TIME = entity.K2_TIME,

                OPER_ID = entity.OPER_ID,

                OPER_TIME = entity.OPER_TIME,
                IS_LAST = entity.IS_LAST,
            };
            return t;
        }
        #endregion
    }
}
