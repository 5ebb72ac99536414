/*
 * Business-layer access to attachment records of contract evaluations, through one
 * CONTACT_RETURN_FILEDAL field shared by the instance's methods. Listing fetches rows by
 * RETURN_ID, which CONTACT_RETURNBLL supplies as an evaluation's GLIDE_NO, and converts each one.
 * Creation assigns FILE_ID from the DAL's GetSequence, then converts the entity and inserts it.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.CONTRACT
{
    public class CONTACT_RETURN_FILEBLL
    {
        CONTACT_RETURN_FILEDAL dal = new CONTACT_RETURN_FILEDAL();

        /// <summary>
        /// 根据RETURN_ID获取合同履约评价附件
        /// </summary>
        /// <param name="return_id"></param>
        /// <returns></returns>
        public List<CONTACT_RETURN_FILEEntity> GetCONTACT_RETURN_FILEByID(int return_id)
        {
            var list= dal.GetCONTACT_RETURN_FILEByID(return_id);
            // A null from the DAL is returned as null; CONTACT_RETURNBLL treats null and an empty
            // list the same way.
            if (list!=null)
            {
                return list.Select(l => DataAccessToBussiness(l)).ToList();
            }
            return null;
        }

        /// <summary>
        /// 新增一个合同履约评价附件
        /// </summary>
        /// <param name="fileEntity"></param>
        /// <returns></returns>
        public int CreateCONTACT_RETURN_FILE(CONTACT_RETURN_FILEEntity fileEntity)
        {
            // Any FILE_ID already set by the caller is replaced, and because the passed entity is
            // modified, the caller can read the new id after the call; RETURN_ID is not set here
            // and must come from the caller.
            fileEntity.FILE_ID = dal.GetSequence();
            return dal.CreateCONTACT_RETURN_FILE(BussinessToDataAccess(fileEntity));
        }

        #region 转换
        /// <summary>
        /// 数据访问转换为业务实体范例
        /// </summary>
        private CONTACT_RETURN_FILEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.CONTACT_RETURN_FILE file)
        {
            // Four fields are copied each way, so a field added to either attachment entity must
            // be mapped in both conversions.
            CONTACT_RETURN_FILEEntity bEntity = new CONTACT_RETURN_FILEEntity()
            {
                FILE_ID = file.FILE_ID,
                RETURN_ID = file.RETURN_ID,
                FILE_NAME = file.FILE_NAME,
                FILE_PATH = file.FILE_PATH
            };
            return bEntity;
        }
        /// <summary>
        /// 业务实体转换为数据访问范例
        /// </summary>
        private CostSys.DataAccess.Entities.CONTRACT.CONTACT_RETURN_FILE BussinessToDataAccess(CONTACT_RETURN_FILEEntity entity)
        {
            CostSys.DataAccess.Entities.CONTRACT.CONTACT_RETURN_FILE dEntity = new CostSys.DataAccess.Entities.CONTRACT.CONTACT_RETURN_FILE()
            {
                FILE_ID = entity.FILE_ID,
                RETURN_ID = entity.RETURN_ID,
                FILE_NAME = entity.FILE_NAME,
                FILE_PATH = entity.FILE_PATH
            };
            return dEntity;
        }
        #endregion
    }
}
