/*
 * Maps assessment records between ASSESS and ASSESSEntity, and routes lookups, saves, removals,
 * bulk import and export to ASSESSDAL. Each method uses its own DAL instance, and the private
 * converters carry the six shared fields in both directions. Saving goes through UpdateASSESS,
 * which chooses insert or update by whether the id is 0.
 */
namespace CostSys.Common.BLL.BAS
{
    using CostSys.Business.Entities.BAS;
    using CostSys.Common.DAL.BAS;
    using CostSys.Common.Utility.Funtion;
    using CostSys.DataAccess.Entities.BAS;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class ASSESSBLL
    {
        private ASSESSEntity DataAccessToBussiness(ASSESS assess)
        {
            ASSESSEntity entity = new ASSESSEntity();
            entity.ASSESS_ID = assess.ASSESS_ID;
            entity.ASSESS_DISPLAY_ID = assess.ASSESS_DISPLAY_ID;
            entity.ASSESS_NAME = assess.ASSESS_NAME;
            entity.ASSESS_PAR_ID = assess.ASSESS_PAR_ID;
            entity.OPER_ID = assess.OPER_ID;
            entity.OPER_TIME = assess.OPER_TIME;
            return entity;
        }

        private ASSESS BussinessToDataAccess(ASSESSEntity entity)
        {
            ASSESS assess = new ASSESS();
            assess.ASSESS_ID = entity.ASSESS_ID;
            assess.ASSESS_DISPLAY_ID = entity.ASSESS_DISPLAY_ID;
            assess.ASSESS_NAME = entity.ASSESS_NAME;
            assess.ASSESS_PAR_ID = entity.ASSESS_PAR_ID;
            assess.OPER_ID = entity.OPER_ID;
            assess.OPER_TIME = entity.OPER_TIME;
            return assess;
        }

        public List<ASSESSEntity> GetAllASSESSList()
        {
            ASSESSDAL dal = new ASSESSDAL();
            var assessList = dal.GetAllASSESSList();
            if (assessList != null)
            {
                return assessList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public ASSESSEntity GetASSESSByID(int assess_id)
        {
            ASSESSDAL dal = new ASSESSDAL();
            var assess = dal.GetASSESSByID(assess_id);
            if (assess != null)
            {
                // The DAL is queried twice for the same id: once for the null test, and again for
                // the value that is converted.
                return this.DataAccessToBussiness(dal.GetASSESSByID(assess_id));
            }
            return null;
        }

        /// <summary>
        /// This overload looks up by display id, a string kept apart from the numeric ASSESS_ID.
        /// </summary>
        public ASSESSEntity GetASSESSByID(string assess_display_id)
        {
            ASSESSDAL dal = new ASSESSDAL();
            var assess = dal.GetASSESSByDID(assess_display_id);
            if (assess != null)
            {
                return this.DataAccessToBussiness(dal.GetASSESSByDID(assess_display_id));
            }
            return null;
        }

        public int RemoveASSESS(List<string> assess_idList)
        {
            ASSESSDAL dal = new ASSESSDAL();
            string[] idList = assess_idList.ToArray();
            int row = 0;
            // Each pass hands the whole list to the DAL, and row keeps only the last call's count.
            // An empty list skips the DAL and returns 0.
            for (int i = 0; i < idList.Length; i++)
            {
                row = dal.RemoveASSESS(assess_idList);
            }
            return row;
        }

        public int UpdateASSESS(ASSESSEntity assessEntity, out int id)
        {
            ASSESSDAL dal = new ASSESSDAL();
            // An id of 0 means a new record. The id is drawn from the DAL sequence, reported
            // through id, and written into the caller's entity before the insert. Any other id
            // updates the record in place and echoes the same id.
            if (assessEntity.ASSESS_ID == 0)
            {
                assessEntity.ASSESS_ID = new ASSESSDAL().GetSequence();
                id = assessEntity.ASSESS_ID;
                return dal.CreateASSESS(this.BussinessToDataAccess(assessEntity));
            }
            else
            {
                id = assessEntity.ASSESS_ID;
                return dal.UpdateASSESS(this.BussinessToDataAccess(assessEntity));
            }
        }


        public int ImportAssess(List<IMPORTASSESSEntity> list)
        {
            return new ASSESSDAL().ImportAssess(list);
        }


        public List<IMPORTASSESSEntity> ExportAssess()
        {
            ASSESSDAL dal = new ASSESSDAL();
            // The export query runs once for the null test and again for the table that
            // DataTableToEntity turns into IMPORTASSESSEntity objects.
            if (dal.ExportAssess() != null)
            {
                return CommonFunction.DataTableToEntity<IMPORTASSESSEntity>(dal.ExportAssess());
            }
            return null;
        }
    }
}
