/*
 * Passes COST_ASSESS_BID reads, binding and updates through to COST_ASSESS_BIDDAL. Reads take the
 * DAL result and turn it into COST_ASSESS_BIDEntity objects with CommonFunction.DataTableToEntity.
 * Updates map each entity back with BussinessToDataAccess, one call per entity.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.PRO;

namespace CostSys.Common.BLL.PRO
{
    public class COST_ASSESS_BIDBLL
    {

        public int BindCOST_ASSESS_BID(int obj_id)
        {
            COST_ASSESS_BIDDAL dal = new COST_ASSESS_BIDDAL();
            return dal.BindCOST_ASSESS_BID(obj_id);
        }
        public List<COST_ASSESS_BIDEntity> getASSESS_BIDListByCheckID(int check_id)
        {
            COST_ASSESS_BIDDAL cost_assess_bidDAL = new COST_ASSESS_BIDDAL();

            // The DAL query runs once for the null test and again for the data that is converted;
            // a null result gives null.
            if (cost_assess_bidDAL.getASSESS_BIDListByCheckID(check_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_ASSESS_BIDEntity>(cost_assess_bidDAL.getASSESS_BIDListByCheckID(check_id));
            }
            else
            {
                return null;
            }
        }


        public List<COST_ASSESS_BIDEntity> getALLASSESS_BIDListByOID(int obj_id)
        {
            COST_ASSESS_BIDDAL cost_assess_bidDAL = new COST_ASSESS_BIDDAL();

            // Same pattern as getASSESS_BIDListByCheckID, keyed by obj_id: two DAL calls, and null
            // when the DAL returns null.
            if (cost_assess_bidDAL.getALLASSESS_BIDListByOID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_ASSESS_BIDEntity>(cost_assess_bidDAL.getALLASSESS_BIDListByOID(obj_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Updates one row per entity and sums the DAL results. The list must not be null, since
        /// foreach over null throws; an empty list returns 0.
        /// </summary>
        public int UpdateCOST_ASSESS_BID(List<COST_ASSESS_BIDEntity> list)
        {
            COST_ASSESS_BIDDAL dal = new COST_ASSESS_BIDDAL();
            int i=0;
            foreach (COST_ASSESS_BIDEntity entity in list)
            {
                i+=dal.UpdateCOST_ASSESS_BID(BussinessToDataAccess(entity));
            }
            return i;
        }



        #region Data Convert

        /// <summary>
        /// Only this direction is mapped here, because reads go through DataTableToEntity.
        /// CHECK_ID, BID_ID, SCORE, STATUS and the file paths all reach the update.
        /// </summary>
        private COST_ASSESS_BID BussinessToDataAccess(COST_ASSESS_BIDEntity entity)
        {
            COST_ASSESS_BID t = new COST_ASSESS_BID()
            {
                ID = entity.ID,

                CHECK_ID = entity.CHECK_ID,

                BID_ID = entity.BID_ID,

                DELETE_FLAG = entity.DELETE_FLAG,

                SCORE = entity.SCORE,

                SCORE_DESC = entity.SCORE_DESC,

                STATUS = entity.STATUS,

                IMG_SRC = entity.IMG_SRC,

                FILE_SRC = entity.FILE_SRC,
            };
            return t;
        }
        #endregion
    }
}
