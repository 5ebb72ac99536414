/*
 * Moves COST_BID records between COST_BIDDAL and the business COST_BIDEntity type, mapping in both
 * directions. Reads map each data-access row through DataAccessToBussiness, which also looks up
 * the operator's login name. Creates assign BID_ID from GetSequence before mapping back and
 * inserting. Each method uses its own DAL instances, so nothing is shared across calls.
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
    public class COST_BIDBLL
    {
        #region methods

        public List<COST_BIDEntity> GetCOST_BIDListByOID(int obj_id)
        {
            COST_BIDDAL dal = new COST_BIDDAL();
            IList<COST_BID> listential = dal.GetCOST_BIDListByOID(obj_id);
            // A null DAL list gives null; otherwise every row is converted, and each conversion
            // runs one user lookup.
            if (listential != null)
            {
                return listential.Select(listentialItem => DataAccessToBussiness(listentialItem)).ToList();
            }
            else
            {
                return null;
            }
        }

        public COST_BIDEntity GetCOST_BIDByID(int id)
        {
            COST_BIDDAL cost_bidDAL = new COST_BIDDAL();

            // The DAL lookup runs twice, once for the null test and once for the row that is
            // converted; a missing row gives null.
            if (cost_bidDAL.GetCOST_BIDByID(id) != null)
            {
                return DataAccessToBussiness(cost_bidDAL.GetCOST_BIDByID(id));
            }
            else
            {
                return null;
            }
        }
        public int CreateCOST_BID(COST_BIDEntity cost_bidEntity)
        {
            COST_BIDDAL cost_bidDAL = new COST_BIDDAL();
            // BID_ID is overwritten with a GetSequence value from a separate DAL instance, and it
            // stays on the caller's entity after the insert.
            cost_bidEntity.BID_ID = new COST_BIDDAL().GetSequence();
            return cost_bidDAL.CreateCOST_BID(BussinessToDataAccess(cost_bidEntity));
        }

        /// <summary>
        /// Nothing is removed first, unlike CreateCOST_ASSESSList. A null list throws at the
        /// foreach, and an empty one returns 0. The result sums the insert results, e.g. 2 for two
        /// entries if each insert returns 1.
        /// </summary>
        public int CreateCOST_BIDList(List<COST_BIDEntity> list)
        {
            int i = 0;
            COST_BIDDAL cost_bidDAL = new COST_BIDDAL();
            foreach (COST_BIDEntity cost_bidEntity in list)
            {
                cost_bidEntity.BID_ID = new COST_BIDDAL().GetSequence();
                i += cost_bidDAL.CreateCOST_BID(BussinessToDataAccess(cost_bidEntity));
            }
            return i;
        }

        public int RemoveCOST_BID(List<string> idList)
        {
            return new COST_BIDDAL().RemoveCOST_BID(idList);
        }

        #endregion

        #region Data Convert
        /// <summary>
        /// Besides copying the stored columns, fills OPER_NAME with LOGIN_NAME from a USERDAL
        /// lookup on OPER_ID, so converting n bids makes n user queries.
        /// </summary>
        private COST_BIDEntity DataAccessToBussiness(COST_BID cost_bid)
        {
            COST_BIDEntity entity = new COST_BIDEntity()
            {
                BID_ID = cost_bid.BID_ID,

                DELETE_FLAG = cost_bid.DELETE_FLAG,

                OBJ_ID = cost_bid.OBJ_ID,

                BID_NAME = cost_bid.BID_NAME,

                BID_DESC = cost_bid.BID_DESC,

                OPER_ID = cost_bid.OPER_ID,

                OPER_TIME = cost_bid.OPER_TIME,
                OPER_NAME = new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(cost_bid.OPER_ID).LOGIN_NAME,

            };
            return entity;
        }

        /// <summary>
        /// OPER_NAME is not carried back; only the columns listed here reach COST_BID, so a changed
        /// OPER_NAME on the entity has no effect on what is stored.
        /// </summary>
        private COST_BID BussinessToDataAccess(COST_BIDEntity entity)
        {
            COST_BID t = new COST_BID()
            {
                BID_ID = entity.BID_ID,

                DELETE_FLAG = entity.DELETE_FLAG,

                OBJ_ID = entity.OBJ_ID,

                BID_NAME = entity.BID_NAME,

                BID_DESC = entity.BID_DESC,

                OPER_ID = entity.OPER_ID,

                OPER_TIME = entity.OPER_TIME,
            };
            return t;
        }
        #endregion
    }
}
