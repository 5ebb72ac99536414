/*
 * Business-layer wrapper for workflow request records keyed by GLIDE_NO, with lookups by user, by
 * GLIDE_NO, and by request ID together with a type flag. Each method creates a REQUESTDAL; REQUEST
 * objects become REQUESTEntity through a converter that also resolves the creator's login name
 * through USERDAL, and go back through a plain copy that leaves that name out. UpdateREQUEST
 * inserts when GLIDE_NO is 0 and updates otherwise, and UpdateStateByRID hands an ID, a state and
 * a type straight to the DAL.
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
    public class REQUESTBLL
    {
        #region 查询所有流程单号记录

        /// <summary>
        /// 查询所有流程单号记录
        /// </summary>
        /// <returns></returns>
        public List<REQUESTEntity> GetAllREQUESTList()
        {
            REQUESTDAL oDAL = new REQUESTDAL();
            IList<REQUEST> lst = oDAL.GetAllREQUESTList();

            if (lst != null)
            {
                // Every REQUEST is converted, costing one USERDAL.GetUSERByID call per row to fill
                // OPER_NAME; a null list stays null.
                return lst.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 根据用户ID查询流程单号记录

        /// <summary>
        /// 根据用户ID查询流程单号记录
        /// </summary>
        /// <returns></returns>
        public List<REQUESTEntity> GetREQUESTByUID(int user_id)
        {
            REQUESTDAL oDAL = new REQUESTDAL();
            // Filtering by user_id happens in the DAL; conversion and null handling match
            // GetAllREQUESTList.
            IList<REQUEST> lst = oDAL.GetREQUESTByUID(user_id);

            if (lst != null)
            {
                return lst.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        #endregion
        #region 根据流水号查询流程单号记录

        /// <summary>
        /// 根据流水号查询流程单号记录
        /// </summary>
        /// <returns></returns>
        public REQUESTEntity GetREQUESTByID(int glide_no)
        {
            REQUESTDAL oDAL = new REQUESTDAL();
            // The DAL is queried twice, first to test for null and then for the value that is
            // converted.
            if (oDAL.GetREQUESTByID(glide_no) != null)
            {
                return DataAccessToBussiness(oDAL.GetREQUESTByID(glide_no));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据申请单编号及类型查询流程记录
        /// </summary>
        /// <returns></returns>
        public REQUESTEntity GetREQUESTByRID(int request_id, string type_flag)
        {
            REQUESTDAL oDAL = new REQUESTDAL();
            // Matches on request_id together with type_flag, and like GetREQUESTByID it queries
            // the DAL twice.
            if (oDAL.GetREQUESTByRID(request_id, type_flag) != null)
            {
                return DataAccessToBussiness(oDAL.GetREQUESTByRID(request_id, type_flag));
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 修改流程单号记录

        /// <summary>
        /// 修改流程单号记录
        /// </summary>
        /// <returns></returns>
        public int UpdateREQUEST(REQUESTEntity requestEntity, ref int id)
        {
            REQUESTDAL oDAL = new REQUESTDAL();
            // GLIDE_NO 0 means a new request: with a sequence value of 301 the entity and id both
            // become 301 and CreateREQUEST inserts it; otherwise id echoes the existing GLIDE_NO
            // and the row is updated.
            if (requestEntity.GLIDE_NO == 0)
            {
                requestEntity.GLIDE_NO = (new REQUESTDAL()).GetSequence();
                id = requestEntity.GLIDE_NO;
                return oDAL.CreateREQUEST(BussinessToDataAccess(requestEntity));
            }
            else
            {
                id = requestEntity.GLIDE_NO;
                return oDAL.UpdateREQUEST(BussinessToDataAccess(requestEntity));
            }
        }

        /// <summary>
        /// 修改流程单号状态根据流水号或准号
        /// </summary>
        /// <returns></returns>
        public int UpdateStateByRID(int rID, string state,string type)
        {
            REQUESTDAL oDAL = new REQUESTDAL();
            // The int result is returned from the DAL without any check.
            return oDAL.UpdateStateByRID(rID,state,type);
        }

        #endregion

        public int CreateREQUEST(REQUESTEntity requestEntity)
        {
            REQUESTDAL oDAL = new REQUESTDAL();
            // Overwrites any GLIDE_NO the caller set, unlike UpdateREQUEST which does so only for
            // 0.
            requestEntity.GLIDE_NO = (new REQUESTDAL()).GetSequence();
            return oDAL.CreateREQUEST(BussinessToDataAccess(requestEntity));
        }

        #region 转换

        private REQUESTEntity DataAccessToBussiness(REQUEST request)
        {
            // OPER_NAME is the LOGIN_NAME of the user found for CREATE_ID, not for CURR_USER_ID.
            REQUESTEntity requestEntity = new REQUESTEntity()
            {
                GLIDE_NO = request.GLIDE_NO,
                WORKFLOW_TYPE = request.WORKFLOW_TYPE,
                REQUEST_ID = request.REQUEST_ID,
                REQUEST_NAME = request.REQUEST_NAME,
                CREATE_ID = request.CREATE_ID,
                CREATE_TIME = request.CREATE_TIME,
                CURR_USER_ID = request.CURR_USER_ID,
                CURR_TIME = request.CURR_TIME,
                STATE = request.STATE,
                OPER_NAME = (new USERDAL()).GetUSERByID(request.CREATE_ID).LOGIN_NAME,
                TYPE_FLAG = request.TYPE_FLAG
            };
            return requestEntity;
        }

        private REQUEST BussinessToDataAccess(REQUESTEntity entity)
        {
            // Copies every stored field back; OPER_NAME exists only on the business side and is
            // not carried over.
            REQUEST request = new REQUEST()
            {
                GLIDE_NO = entity.GLIDE_NO,
                WORKFLOW_TYPE = entity.WORKFLOW_TYPE,
                REQUEST_ID = entity.REQUEST_ID,
                REQUEST_NAME = entity.REQUEST_NAME,
                CREATE_ID = entity.CREATE_ID,
                CREATE_TIME = entity.CREATE_TIME,
                CURR_USER_ID = entity.CURR_USER_ID,
                CURR_TIME = entity.CURR_TIME,
                STATE = entity.STATE,
                TYPE_FLAG = entity.TYPE_FLAG
            };
            return request;
        }
        #endregion
    }
}
