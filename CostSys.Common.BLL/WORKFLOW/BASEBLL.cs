/*
 * Business-layer wrapper for workflow base settings, looked up by workflow ID or by workflow type
 * string. Each method creates a BASEDAL, and BASE objects are copied to and from BASEEntity
 * through the two private converters, which move the same four fields both ways. UpdateBASE
 * inserts or updates depending on WORKFLOW_ID and reports the ID through an out parameter, while
 * CreateBASE assigns a new ID on every call.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.DAL.WORKFLOW;
using CostSys.DataAccess.Entities.WORKFLOW;

using System.Collections;
using CostSys.Common.DAL.BAS;

namespace CostSys.Common.BLL.WORKFLOW
{
    public class BASEBLL
    {
        #region 查询所有流程基础设定记录

        /// <summary>
        /// 查询所有流程基础设定记录
        /// </summary>
        /// <returns></returns>
        public List<BASEEntity> GetAllBASEList()
        {
            BASEDAL oDAL = new BASEDAL();
            IList<BASE> lst = oDAL.GetAllBASEList();
            
            if (lst != null)
            {
                // A null list stays null; otherwise each BASE becomes a BASEEntity.
                return lst.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 根据流程ID查询流程基础设定记录

        /// <summary>
        /// 根据流程ID查询流程基础设定记录
        /// </summary>
        /// <returns></returns>
        public BASEEntity GetBASEByID(int workflow_id)
        {
            BASEDAL oDAL = new BASEDAL();
            // Fetched twice through the DAL, once for the null test and once for the conversion.
            if (oDAL.GetBASEByID(workflow_id) != null)
            {
                return DataAccessToBussiness(oDAL.GetBASEByID(workflow_id));
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 根据流程类型查询流程基础设定记录

        /// <summary>
        /// 根据流程类型查询流程基础设定记录
        /// </summary>
        /// <returns></returns>
        public BASEEntity GetBASEByType(string workflow_type)
        {
            BASEDAL oDAL = new BASEDAL();
            // Same double-fetch pattern keyed by the workflow_type string; null when the DAL finds
            // nothing.
            if (oDAL.GetBASEByType(workflow_type) != null)
            {
                return DataAccessToBussiness(oDAL.GetBASEByType(workflow_type));
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 修改流程基础设定记录

        /// <summary>
        /// 修改流程基础设定记录
        /// </summary>
        /// <returns></returns>
        public int UpdateBASE(BASEEntity baseEntity, out int id)
        {
            BASEDAL oDAL = new BASEDAL();
            // id is an out parameter here, so both branches must assign it; a WORKFLOW_ID of 0
            // with sequence value 5 becomes 5 and is inserted, and any other value is updated in
            // place.
            if (baseEntity.WORKFLOW_ID == 0)
            {
                baseEntity.WORKFLOW_ID = (new BASEDAL()).GetSequence();
                id = baseEntity.WORKFLOW_ID;

              return  oDAL.CreateBASE(BussinessToDataAccess(baseEntity));
                
            }
            else
            {
                id = baseEntity.WORKFLOW_ID;
                return oDAL.UpdateBASE(BussinessToDataAccess(baseEntity));
            }
        }

        #endregion

        public int CreateBASE(BASEEntity baseEntity)
        {
            BASEDAL oDAL = new BASEDAL();
            // Replaces WORKFLOW_ID with a new sequence value even when one was already set.
            baseEntity.WORKFLOW_ID = (new BASEDAL()).GetSequence();
            return oDAL.CreateBASE(BussinessToDataAccess(baseEntity));
        }

        #region 转换

        private BASEEntity DataAccessToBussiness(BASE entity)
        {
            // Copies WORKFLOW_ID, WORKFLOW_TYPE, WORKFLOW_NAME and ROLE_ID only; no user lookup is
            // made.
            BASEEntity baseEntity = new BASEEntity()
            {
                WORKFLOW_ID = entity.WORKFLOW_ID,
                WORKFLOW_TYPE = entity.WORKFLOW_TYPE,
                WORKFLOW_NAME = entity.WORKFLOW_NAME,
                ROLE_ID = entity.ROLE_ID
            };
            return baseEntity;
        }

        private BASE BussinessToDataAccess(BASEEntity entity)
        {
            BASE baseEntity = new BASE()
            {
                WORKFLOW_ID = entity.WORKFLOW_ID,
                WORKFLOW_TYPE = entity.WORKFLOW_TYPE,
                WORKFLOW_NAME = entity.WORKFLOW_NAME,
                ROLE_ID = entity.ROLE_ID
            };
            return baseEntity;
        }
        #endregion
    }
}
