/*
 * Converts announcement records between the data-access ANNOUNCEMENT type and the business
 * ANNOUNCEMENTEntity, and forwards create, read, update and remove requests to ANNOUNCEMENTDAL.
 * Every public method builds a fresh DAL instance, so no state is kept between calls. Reads map
 * DAL rows into entities through the private converter. Writes map entities back and return the
 * DAL's row count. New ids come from the DAL sequence, not from the caller.
 */
namespace CostSys.Common.BLL.BAS
{
    using CostSys.Business.Entities.BAS;
    using CostSys.Common.DAL.BAS;
    using CostSys.DataAccess.Entities.BAS;
    using System.Collections.Generic;
    using System.Linq;

    public class ANNOUNCEMENTBLL
    {
        /// <summary>
        /// Copies all nine fields one to one. A field added to both types must also be added in
        /// BussinessToDataAccess, or it is lost in that direction.
        /// </summary>
        private ANNOUNCEMENTEntity DataAccessToBussiness(ANNOUNCEMENT model)
        {
            ANNOUNCEMENTEntity entity = new ANNOUNCEMENTEntity();
            entity.ANNOUNCEMENT_ID = model.ANNOUNCEMENT_ID;
            entity.ANNOUNCEMENT_TITLE = model.ANNOUNCEMENT_TITLE;
            entity.ANNOUNCEMENT_CONTENT = model.ANNOUNCEMENT_CONTENT;
            entity.ANNOUNCEMENT_TIME = model.ANNOUNCEMENT_TIME;
            entity.OPER_ID = model.OPER_ID;
            entity.OPER_TIME = model.OPER_TIME;
            entity.DELETE_FLAG = model.DELETE_FLAG;
            entity.STATUS = model.STATUS;
            entity.IMG_SRC = model.IMG_SRC;
            return entity;
        }

        private ANNOUNCEMENT BussinessToDataAccess(ANNOUNCEMENTEntity entity)
        {
            ANNOUNCEMENT announcement = new ANNOUNCEMENT();
            announcement.ANNOUNCEMENT_ID = entity.ANNOUNCEMENT_ID;
            announcement.ANNOUNCEMENT_TITLE = entity.ANNOUNCEMENT_TITLE;
            announcement.ANNOUNCEMENT_CONTENT = entity.ANNOUNCEMENT_CONTENT;
            announcement.ANNOUNCEMENT_TIME = entity.ANNOUNCEMENT_TIME;
            announcement.OPER_ID = entity.OPER_ID;
            announcement.OPER_TIME = entity.OPER_TIME;
            announcement.DELETE_FLAG = entity.DELETE_FLAG;
            announcement.STATUS = entity.STATUS;
            announcement.IMG_SRC = entity.IMG_SRC;
            return announcement;
        }

        public int CreateANNOUNCEMENT(ANNOUNCEMENTEntity announcementEntity)
        {
            ANNOUNCEMENTDAL dal = new ANNOUNCEMENTDAL();
            // The new id is written into the caller's entity before the insert, so the caller can
            // read it afterwards.
            announcementEntity.ANNOUNCEMENT_ID = dal.GetSequence();
            return dal.CreateANNOUNCEMENT(this.BussinessToDataAccess(announcementEntity));
        }

        public List<ANNOUNCEMENTEntity> GetAllANNOUNCEMENTList()
        {
            ANNOUNCEMENTDAL dal = new ANNOUNCEMENTDAL();
            var announcementList = dal.GetAllANNOUNCEMENTList();
            // A null list from the DAL is passed on as null, not as an empty list.
            if (announcementList != null)
            {
                return announcementList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public ANNOUNCEMENTEntity GetANNOUNCEMENTByID(int id)
        {
            ANNOUNCEMENTDAL dal = new ANNOUNCEMENTDAL();
            var announcement = dal.GetANNOUNCEMENTByID(id);
            if (announcement != null)
            {
                return this.DataAccessToBussiness(announcement);
            }
            return null;
        }

        public int RemoveANNOUNCEMENT(List<string> idList)
        {
            return new ANNOUNCEMENTDAL().RemoveANNOUNCEMENT(idList);
        }

        public int UpdateANNOUNCEMENT(ANNOUNCEMENTEntity announcement)
        {
            ANNOUNCEMENTDAL dal = new ANNOUNCEMENTDAL();
            int row = 0;
           
            // An id of 0 marks a record not yet stored: a new id is drawn and the record is
            // inserted. The update below still runs in that case, so the result is the sum of both
            // counts, for example 1 + 1 = 2.
            if (announcement.ANNOUNCEMENT_ID == 0)
            {
                announcement.ANNOUNCEMENT_ID = dal.GetSequence();
                row += dal.CreateANNOUNCEMENT(this.BussinessToDataAccess(announcement));
            }
            row += dal.UpdateANNOUNCEMENT(this.BussinessToDataAccess(announcement));
            return row;
        }
    }
}
