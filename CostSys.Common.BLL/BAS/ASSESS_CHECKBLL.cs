/*
 * Maps assessment check items between ASSESS_CHECK and ASSESS_CHECKEntity, and passes lookups,
 * type-filtered lists, saves and removals through ASSESS_CHECKDAL. Each check holds an ASSESS_ID
 * along with its type and description. Public methods create their own DAL, convert with the
 * private mappers, and pass a null DAL result through as null. UpdateASSESS_CHECK is the single
 * save path and picks insert or update by whether the id is 0.
 */
namespace CostSys.Common.BLL.BAS
{
    using CostSys.Business.Entities.BAS;
    using CostSys.Common.DAL.BAS;
    using CostSys.DataAccess.Entities.BAS;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class ASSESS_CHECKBLL
    {
        /// <summary>
        /// All eight fields are copied as they are, so the two converters must stay in step.
        /// </summary>
        private ASSESS_CHECKEntity DataAccessToBussiness(ASSESS_CHECK assess_check)
        {
            ASSESS_CHECKEntity entity = new ASSESS_CHECKEntity();
            entity.ASSESS_CHECK_ID = assess_check.ASSESS_CHECK_ID;
            entity.ASSESS_CHECK_DISPLAY_ID = assess_check.ASSESS_CHECK_DISPLAY_ID;
            entity.ASSESS_CHECK_NAME = assess_check.ASSESS_CHECK_NAME;
            entity.ASSESS_ID = assess_check.ASSESS_ID;
            entity.ASSESS_TYPE = assess_check.ASSESS_TYPE;
            entity.ASSESS_CHECK_DESC = assess_check.ASSESS_CHECK_DESC;
            entity.OPER_ID = assess_check.OPER_ID;
            entity.OPER_TIME = assess_check.OPER_TIME;
            return entity;
        }

        private ASSESS_CHECK BussinessToDataAccess(ASSESS_CHECKEntity entity)
        {
            ASSESS_CHECK assess_check = new ASSESS_CHECK();
            assess_check.ASSESS_CHECK_ID = entity.ASSESS_CHECK_ID;
            assess_check.ASSESS_CHECK_DISPLAY_ID = entity.ASSESS_CHECK_DISPLAY_ID;
            assess_check.ASSESS_CHECK_NAME = entity.ASSESS_CHECK_NAME;
            assess_check.ASSESS_ID = entity.ASSESS_ID;
            assess_check.ASSESS_TYPE = entity.ASSESS_TYPE;
            assess_check.ASSESS_CHECK_DESC = entity.ASSESS_CHECK_DESC;
            assess_check.OPER_ID = entity.OPER_ID;
            assess_check.OPER_TIME = entity.OPER_TIME;
            return assess_check;
        }

        public List<ASSESS_CHECKEntity> GetASSESS_CHECKList()
        {
            ASSESS_CHECKDAL dal = new ASSESS_CHECKDAL();
            var assess_checkList = dal.GetASSESS_CHECKList();
            if (assess_checkList != null)
            {
                return assess_checkList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public ASSESS_CHECKEntity GetASSESS_CHECKByID(int id)
        {
            ASSESS_CHECKDAL dal = new ASSESS_CHECKDAL();
            var assess_check = dal.GetASSESS_CHECKByID(id);
            if (assess_check != null)
            {
                // The same lookup is issued a second time to get the value that is converted.
                return this.DataAccessToBussiness(dal.GetASSESS_CHECKByID(id));
            }
            return null;
        }
        public ASSESS_CHECKEntity GetASSESS_CHECKByDisplayID(string displayid)
        {
            ASSESS_CHECKDAL dal = new ASSESS_CHECKDAL();
            var assess_check = dal.GetASSESS_CHECKByDisplayID(displayid);
            if (assess_check != null)
            {
                return this.DataAccessToBussiness(dal.GetASSESS_CHECKByDisplayID(displayid));
            }
            return null;
        }

        public List<ASSESS_CHECKEntity> GetASSESS_CHECKListByType(string type)
        {
            ASSESS_CHECKDAL dal = new ASSESS_CHECKDAL();
            // This empty list is always replaced by one of the two DAL calls below.
            IList<ASSESS_CHECK> assess_checkList = new List<ASSESS_CHECK>();
            // A null or empty type falls back to the full unfiltered list, so "" and null both
            // mean no filter. Any other text goes to the DAL's type query.
            if (string.IsNullOrEmpty(type))
            {
                assess_checkList = dal.GetASSESS_CHECKList();
            }
            else
            {
                assess_checkList = dal.GetASSESS_CHECKListByType(type);
            }
            if (assess_checkList != null)
            {
                return assess_checkList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public int RemoveASSESS_CHECK(List<string> idList)
        {
            ASSESS_CHECKDAL dal = new ASSESS_CHECKDAL();
            string[] idArray = idList.ToArray();
            int row = 0;
            // The DAL receives the full list on every pass, and row ends as the last call's count.
            // With no ids the loop is skipped and 0 is returned.
            for (int i = 0; i < idArray.Length; i++)
            {
                row = dal.RemoveASSESS_CHECK(idList);
            }
            return row;
        }

        public int UpdateASSESS_CHECK(ASSESS_CHECKEntity assess_checkEntity, out int id)
        {
            ASSESS_CHECKDAL dal = new ASSESS_CHECKDAL();
            // Id 0 means unsaved: a sequence id is taken from a separate DAL instance, stored in
            // the entity and returned through id before the insert. Otherwise the entity is
            // updated and its own id is echoed.
            if (assess_checkEntity.ASSESS_CHECK_ID == 0)
            {
                assess_checkEntity.ASSESS_CHECK_ID = new ASSESS_CHECKDAL().GetSequence();
                id = assess_checkEntity.ASSESS_CHECK_ID;
                return dal.CreateASSESS_CHECK(this.BussinessToDataAccess(assess_checkEntity));
            }
            else
            {
                id = assess_checkEntity.ASSESS_CHECK_ID;
                return dal.UpdateASSESS_CHECK(this.BussinessToDataAccess(assess_checkEntity));
            }
        }
    }
}
