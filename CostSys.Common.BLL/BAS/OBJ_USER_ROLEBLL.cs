/*
 * Business-layer facade for OBJ_USER_ROLE links between an object ID and a user ID. Each method
 * builds its own OBJ_USER_ROLEDAL and passes single records through DataAccessToBussiness or
 * BussinessToDataAccess. The lookups by object or by user instead return DataTable rows, mapped to
 * OBJ_USER_ROLEEntity1 by CommonFunction.DataTableToEntity. Mapping a record to the business form
 * also queries USERDAL for the operator's login name. The single-record update first searches by
 * the OBJ_ID and USER_ID pair, so it acts as an insert-or-update keyed on that pair rather than on
 * ID.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class OBJ_USER_ROLEBLL
    {
        /// <summary>
        /// 获得所有OBJ_USER_ROLE
        /// </summary>
        /// <returns>List<OBJ_USER_ROLEEntity></returns>
        public List<OBJ_USER_ROLEEntity> GetAllOBJ_USER_ROLEList()
        {
            OBJ_USER_ROLEDAL obj_user_roleDAL = new OBJ_USER_ROLEDAL();
            IList<OBJ_USER_ROLE> obj_user_roleEntityList = obj_user_roleDAL.GetAllOBJ_USER_ROLEList();
            if (obj_user_roleEntityList != null)
            {
                // Each mapped row runs its own USERDAL lookup inside DataAccessToBussiness, so
                // this costs one user query per record.
                return obj_user_roleEntityList.Select(n => DataAccessToBussiness(n)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据ID GetOBJ_USER_ROLE
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>OBJ_USER_ROLEEntity</returns>
        public OBJ_USER_ROLEEntity GetOBJ_USER_ROLEByID(int id)
        {
            OBJ_USER_ROLEDAL obj_user_roleDAL = new OBJ_USER_ROLEDAL();

            // Null from the DAL yields null; a found record is fetched a second time and mapped.
            if (obj_user_roleDAL.GetOBJ_USER_ROLEByID(id) != null)
            {
                return DataAccessToBussiness(obj_user_roleDAL.GetOBJ_USER_ROLEByID(id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据OID GetOBJ_USER_ROLE
        /// </summary>
        /// <param name="obj_id">对象ID</param>
        /// <returns>OBJ_USER_ROLEEntity1</returns>
        public List<OBJ_USER_ROLEEntity1> GetOBJ_USER_ROLEByOID(int obj_id)
        {
            OBJ_USER_ROLEDAL obj_user_roleDAL = new OBJ_USER_ROLEDAL();

            var table = obj_user_roleDAL.GetOBJ_USER_ROLEByOID(obj_id);
            // An empty table returns null rather than an empty list, so callers must null-check
            // even when the query itself succeeded.
            if (table.Rows.Count > 0)
            {
                return CommonFunction.DataTableToEntity<OBJ_USER_ROLEEntity1>(table);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据UID Entity
        /// </summary>
        /// <param name="user_id">用户ID</param>
        /// <returns>OBJ_USER_ROLEEntity1</returns>
        public List<OBJ_USER_ROLEEntity1> GetOBJ_USER_ROLEByUID(int user_id)
        {
            OBJ_USER_ROLEDAL obj_user_roleDAL = new OBJ_USER_ROLEDAL();

            var table = obj_user_roleDAL.GetOBJ_USER_ROLEByUID(user_id);
            // Same rule as GetOBJ_USER_ROLEByOID: no rows means null, not an empty list.
            if (table.Rows.Count > 0)
            {
                return CommonFunction.DataTableToEntity<OBJ_USER_ROLEEntity1>(table);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更改 UpdateOBJ_USER_ROLE
        /// </summary>
        /// <param name="user_id">用户ID</param>
        /// <param name="obj_lst">选择ID集合</param>
        /// <returns>裃影响的行数</returns>
        public int UpdateOBJ_USER_ROLE(int user_id, List<string> obj_lst)
        {
            OBJ_USER_ROLEDAL obj_user_roleDAL = new OBJ_USER_ROLEDAL();
            // A null or empty selection skips the DAL entirely and returns -1, a value distinct
            // from a row count of zero.
            if (obj_lst != null && obj_lst.Count > 0)
            {
                return obj_user_roleDAL.UpdateOBJ_USER_ROLE(user_id, obj_lst);
            }
            return -1;
        }

        /// <summary>
        /// 单一记录的更改 UpdateOBJ_USER_ROLE
        /// </summary>
        /// <param name="obj_user_roleEntity">OBJ_USER_ROLEEntity对象</param>
        /// <returns>裃影响的行数</returns>
        public int UpdateOBJ_USER_ROLE(OBJ_USER_ROLEEntity obj_user_roleEntity, ref int id)
        {
            OBJ_USER_ROLEDAL obj_user_roleDAL = new OBJ_USER_ROLEDAL();
            // Looks up an existing link for this object and user pair; whether it is found decides
            // between insert and update.
            var obj_user_roleTmpEntity = obj_user_roleDAL.GetOBJ_USER_ROLEByOUID(obj_user_roleEntity.OBJ_ID, obj_user_roleEntity.USER_ID);
            if (obj_user_roleTmpEntity == null)
            {
                // New link: the ID comes from the DAL sequence and is written to the entity and to
                // the ref parameter before the insert.
                obj_user_roleEntity.ID = new OBJ_USER_ROLEDAL().GetSequence();
                id = obj_user_roleEntity.ID;
                return obj_user_roleDAL.CreateOBJ_USER_ROLE(BussinessToDataAccess(obj_user_roleEntity));
            }
            else
            {
                // Existing link: the stored ID replaces whatever ID the caller's entity carried,
                // so the update targets the row found for the pair.
                obj_user_roleEntity.ID = obj_user_roleTmpEntity.ID;
                id = obj_user_roleEntity.ID;
                return obj_user_roleDAL.UpdateOBJ_USER_ROLE(BussinessToDataAccess(obj_user_roleEntity));
            }
        }

        /// <summary>
        /// 单一记录的新增 CreateOBJ_USER_ROLE
        /// </summary>
        /// <param name="obj_user_roleEntity">OBJ_USER_ROLEEntity对象</param>
        /// <returns>裃影响的行数</returns>
        public int CreateOBJ_USER_ROLE(OBJ_USER_ROLEEntity obj_user_roleEntity)
        {
            OBJ_USER_ROLEDAL obj_user_roleDAL = new OBJ_USER_ROLEDAL();

            // Always takes a fresh sequence ID and inserts, with no lookup by object and user
            // pair, unlike the single-record UpdateOBJ_USER_ROLE.
            obj_user_roleEntity.ID = new OBJ_USER_ROLEDAL().GetSequence();
            return obj_user_roleDAL.CreateOBJ_USER_ROLE(BussinessToDataAccess(obj_user_roleEntity));
        }

        /// <summary>
        /// 删除 RemoveOBJ_USER_ROLE
        /// </summary>
        /// <param name="idList">System.Collections.Generic.List<string></param>
        /// <returns>裃影响的行数</returns>
        public int RemoveOBJ_USER_ROLE(List<string> idList)
        {
            OBJ_USER_ROLEDAL obj_user_roleDAL = new OBJ_USER_ROLEDAL();
            // The ID list is passed unchanged to the DAL and its result is returned as is.
            return obj_user_roleDAL.RemoveOBJ_USER_ROLE(idList);
        }

        /// <summary>
        /// 更改 RemoveOBJ_USER_ROLEByOUID
        /// </summary>
        /// <param name="obj_id">对象ID</param>
        /// <param name="user_id">用户ID</param>
        /// <returns>裃影响的行数</returns>
        public int RemoveOBJ_USER_ROLEByOUID(int obj_id, int user_id)
        {
            OBJ_USER_ROLEDAL obj_user_roleDAL = new OBJ_USER_ROLEDAL();
            var obj_user_roleTmpEntity = obj_user_roleDAL.GetOBJ_USER_ROLEByOUID(obj_id, user_id);
            if (obj_user_roleTmpEntity == null)
            {
                // No matching link: returns 1 without calling the DAL, so callers see the same
                // result as a successful removal.
                return 1;
            }
            else
            {
                // Removal goes through the ID of the record found for the pair, using the
                // single-ID overload of the DAL's RemoveOBJ_USER_ROLE.
                return obj_user_roleDAL.RemoveOBJ_USER_ROLE(obj_user_roleTmpEntity.ID);
            }
        }

        /// <summary>
        /// DataAccessToBussiness
        /// </summary>
        /// <param name="obj_user_role">OBJ_USER_ROLE对象</param>
        /// <returns>OBJ_USER_ROLEEntity</returns>
        private OBJ_USER_ROLEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.OBJ_USER_ROLE obj_user_role)
        {
            // OPER_NAME is not part of the stored record: it is filled from USERDAL by OPER_ID,
            // reading LOGIN_NAME directly off the returned user.
            var obj_user_roleEntity = new OBJ_USER_ROLEEntity() { ID = obj_user_role.ID, OBJ_ID = obj_user_role.OBJ_ID, USER_ID = obj_user_role.USER_ID, OPER_ID = obj_user_role.OPER_ID, OPER_TIME = obj_user_role.OPER_TIME, OPER_NAME = new USERDAL().GetUSERByID(obj_user_role.OPER_ID).LOGIN_NAME, IS_KEY = obj_user_role.IS_KEY };
            return obj_user_roleEntity;
        }

        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity">OBJ_USER_ROLEEntity对象</param>
        /// <returns>OBJ_USER_ROLE</returns>
        private OBJ_USER_ROLE BussinessToDataAccess(OBJ_USER_ROLEEntity entity)
        {
            // OPER_NAME is left out because it is derived on read; the other six fields are copied
            // straight across.
            var obj_user_role = new OBJ_USER_ROLE() { ID = entity.ID, OBJ_ID = entity.OBJ_ID, USER_ID = entity.USER_ID, OPER_ID = entity.OPER_ID, OPER_TIME = entity.OPER_TIME, IS_KEY = entity.IS_KEY };
            return obj_user_role;
        }        
    }
}
