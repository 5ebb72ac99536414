/*
 * Business-layer wrapper for error log records: each method creates a LOGDAL, and LOG data objects
 * are copied field by field to and from LOGEntity. UpdateLOG inserts when ERR_ID is 0, taking the
 * ID from the DAL sequence, and updates otherwise; CreateLOG assigns a new ID on every call before
 * inserting.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.ERR;
using CostSys.Common.DAL.ERR;
using CostSys.DataAccess.Entities.ERR;
namespace CostSys.Common.BLL.ERR
{
    public class LOGBLL
    {
        #region 查询所有错误简要日志记录

        /// <summary>
        /// 查询所有错误简要日志记录
        /// </summary>
        /// <returns></returns>
        public List<LOGEntity> GetAllLOGList()
        {
            LOGDAL oDAL = new LOGDAL();
            IList<LOG> lst = oDAL.GetAllLOGList();
            
            if (lst != null)
            {
                // A null list from the DAL stays null; otherwise every LOG is converted into a new
                // list.
                return lst.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 根据错误编号查询错误简要日志记录

        /// <summary>
        /// 根据错误编号查询错误简要日志记录
        /// </summary>
        /// <returns></returns>
        public LOGEntity GetLOGByID(int err_id)
        {
            LOGDAL oDAL = new LOGDAL();
            // The DAL lookup runs twice, once for the null test and once for the conversion.
            if (oDAL.GetLOGByID(err_id) != null)
            {
                return DataAccessToBussiness(oDAL.GetLOGByID(err_id));
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 修改错误简要日志记录

        /// <summary>
        /// 修改错误简要日志记录
        /// </summary>
        /// <returns></returns>
        public int UpdateLOG(LOGEntity logEntity, ref int id)
        {
            LOGDAL oDAL = new LOGDAL();
            // Zero means unsaved: with ERR_ID 0 and a sequence value of 12, both the entity and id
            // become 12 and the record is inserted; a nonzero ERR_ID is echoed into id and
            // updated.
            if (logEntity.ERR_ID == 0)
            {
                logEntity.ERR_ID = (new LOGDAL()).GetSequence();
                id = logEntity.ERR_ID;

                return oDAL.CreateLOG(BussinessToDataAccess(logEntity));
            }
            else
            {
                id = logEntity.ERR_ID;
                return oDAL.UpdateLOG(BussinessToDataAccess(logEntity));
            }
        }

        #endregion

        public int CreateLOG(LOGEntity logEntity)
        {
            LOGDAL oDAL = new LOGDAL();
            // Overwrites any ERR_ID the caller already set.
            logEntity.ERR_ID = (new LOGDAL()).GetSequence();
            return oDAL.CreateLOG(BussinessToDataAccess(logEntity));
        }

        #region 转换

        private LOGEntity DataAccessToBussiness(LOG log)
        {
            // Plain copy of the five fields with no extra lookup, so conversion costs no further
            // DAL calls.
            LOGEntity logEntity = new LOGEntity()
            {
                ERR_ID = log.ERR_ID,
                ERR_USER = log.ERR_USER,
                ERR_TIME = log.ERR_TIME,
                ERR_TYPE = log.ERR_TYPE,
                ERR_MSG = log.ERR_MSG
            };
            return logEntity;
        }

        private LOG BussinessToDataAccess(LOGEntity entity)
        {
            LOG log = new LOG()
            {
                ERR_ID = entity.ERR_ID,
                ERR_USER = entity.ERR_USER,
                ERR_TIME = entity.ERR_TIME,
                ERR_TYPE = entity.ERR_TYPE,
                ERR_MSG = entity.ERR_MSG
            };
            return log;
        }
        #endregion
    }
}
