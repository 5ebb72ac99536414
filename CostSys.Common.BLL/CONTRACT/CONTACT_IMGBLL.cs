/*
 * Converts contract image records between the data-access and business entity types and passes
 * each call to a new CONTACT_IMGDAL made for that call. Reads by contract id convert every
 * returned row, creation converts the business entity before the insert, and removal passes the id
 * straight through.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.CONTRACT
{
    public class CONTACT_IMGBLL
    {
        public List<CONTACT_IMGEntity> GetAllCONTACT_IMGListByCID(int contact_id)
        {
            CONTACT_IMGDAL dal = new CONTACT_IMGDAL();
            var list = dal.GetAllCONTACT_IMGListByCID(contact_id);
            // A null from the DAL comes back as null rather than an empty list, so callers must
            // check for null before iterating.
            if (list != null)
            {
                return list.Select(l => DataAccessToBussiness(l)).ToList();
            }
            return null;
        }

        public int RemoveCONTACT_IMG(int contact_id)
        {
            CONTACT_IMGDAL dal = new CONTACT_IMGDAL();
            // Returns the DAL's integer result unchanged.
            return dal.RemoveCONTACT_IMG(contact_id);
        }

        public int CreateCONTACT_IMG(CONTACT_IMGEntity contact_imgEntity)
        {
            CONTACT_IMGDAL dal = new CONTACT_IMGDAL();
            return dal.CreateCONTACT_IMG(BussinessToDataAccess(contact_imgEntity));
        }

        #region 转换
        /// <summary>
        /// 数据访问转换为业务实体范例
        /// </summary>
        private CONTACT_IMGEntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.CONTACT_IMG contact_img)
        {
            // Only CONTACT_ID and IMG_SRC are copied, so a field added to either entity must also
            // be added here and in BussinessToDataAccess.
            CONTACT_IMGEntity bEntity = new CONTACT_IMGEntity()
            {
                CONTACT_ID = contact_img.CONTACT_ID,
                IMG_SRC = contact_img.IMG_SRC
            };
            return bEntity;
        }
        /// <summary>
        /// 业务实体转换为数据访问范例
        /// </summary>
        private CostSys.DataAccess.Entities.CONTRACT.CONTACT_IMG BussinessToDataAccess(CONTACT_IMGEntity entity)
        {
            CostSys.DataAccess.Entities.CONTRACT.CONTACT_IMG dEntity = new CostSys.DataAccess.Entities.CONTRACT.CONTACT_IMG()
            {
                CONTACT_ID = entity.CONTACT_ID,
                IMG_SRC = entity.IMG_SRC
            };
            return dEntity;
        }
        #endregion
    }
}
