/*
 * Converts system parameter records between SYS_PARAMS and SYS_PARAMSEntity, and hands reads,
 * writes and deletes to a SYS_PARAMSDAL created inside each call. On every read, each record is
 * given the login name of the user in OPER_ID, fetched through USERDAL, so listing N parameters
 * makes N user lookups. OPER_NAME is filled only on reads, because BussinessToDataAccess does not
 * copy it back. Saving with PARAM_ID 0 inserts the record under a new sequence ID; any other value
 * updates it.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.DataAccess.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// 数据读写逻辑
    /// </summary>
    public class SYS_PARAMSBLL
    {
        /// <summary>
        /// 获取全部列表
        /// </summary>
        /// <returns></returns>
        public List<SYS_PARAMSEntity> GetAllSYS_PARAMSList()
        {
            SYS_PARAMSDAL handler = new SYS_PARAMSDAL();
            IList<SYS_PARAMS> list = handler.GetAllSYS_PARAMSList();
            // A null list from the DAL yields null. Otherwise each record is mapped, with one user
            // lookup per record.
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据ID取得
        /// </summary>
        /// <param name="param_id"></param>
        /// <returns></returns>
        public SYS_PARAMSEntity GetSYS_PARAMSByID(int param_id)
        {
            SYS_PARAMSDAL handler = new SYS_PARAMSDAL();
            // Returns null when no parameter has this ID.
            if (handler.GetSYS_PARAMSByID(param_id) != null)
            {

                return DataAccessToBussiness(handler.GetSYS_PARAMSByID(param_id));
            }else
            {
                return null;
            }
        }

        /// <summary>
        /// 增加或操作
        /// </summary>
        /// <param name="sys_paramsEntity"></param>
        /// <returns></returns>
        public int UpdateSYS_PARAMS(SYS_PARAMSEntity sys_paramsEntity,out int id)
        {
            SYS_PARAMSDAL handler = new SYS_PARAMSDAL();
            // Since id is an out parameter, both branches must assign it. For example, PARAM_ID 0
            // with GetSequence returning 9 sets PARAM_ID and id to 9 and inserts; PARAM_ID 4 sets
            // id to 4 and updates.
            if (sys_paramsEntity.PARAM_ID == 0)
            {
                sys_paramsEntity.PARAM_ID = new SYS_PARAMSDAL().GetSequence();
                id = sys_paramsEntity.PARAM_ID;
                return handler.CreateSYS_PARAMS(BussinessToDataAccess(sys_paramsEntity));
            }else
            {
                id = sys_paramsEntity.PARAM_ID;
                return handler.UpdateSYS_PARAMS(BussinessToDataAccess(sys_paramsEntity));
            }
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="sys_paramsEntity"></param>
        /// <returns></returns>
        public int CreateSYS_PARAMS(SYS_PARAMSEntity sys_paramsEntity)
        {
                SYS_PARAMSDAL handler = new SYS_PARAMSDAL();
                // Overwrites any PARAM_ID on the entity with the next sequence value, so the
                // caller can read it from the entity afterwards.
                sys_paramsEntity.PARAM_ID = new SYS_PARAMSDAL().GetSequence();
                return handler.CreateSYS_PARAMS(BussinessToDataAccess(sys_paramsEntity));
        }

        /// <summary>
        /// 根据ID数组删除
        /// </summary>
        /// <param name="param_idList"></param>
        /// <returns></returns>
        public int RemoveSYS_PARAMS(List<string> param_idList)
        {
            SYS_PARAMSDAL handler = new SYS_PARAMSDAL();
            // The IDs are passed to the DAL unchanged, and its return value is returned as is.
            return handler.RemoveSYS_PARAMS(param_idList);
        }

        /// <summary>
        /// 逻辑相关  数据源到实体entity 
        /// </summary>
        /// <param name="sys_params"></param>
        /// <returns></returns>
        private SYS_PARAMSEntity DataAccessToBussiness(SYS_PARAMS sys_params)
        {
            // If no user matches OPER_ID, operUser is null and OPER_NAME is left null, so the read
            // still succeeds.
            var operUser = new USERDAL().GetUSERByID(sys_params.OPER_ID);
            SYS_PARAMSEntity entity = new SYS_PARAMSEntity
            {

                PARAM_ID = sys_params.PARAM_ID,
                PARAM_NAME = sys_params.PARAM_NAME,
                PARAM_TYPE = sys_params.PARAM_TYPE,
                PARAM_VALUE = sys_params.PARAM_VALUE,
                PARAM_DESC = sys_params.PARAM_DESC,
                OPER_ID = sys_params.OPER_ID,
                OPER_TIME = sys_params.OPER_TIME,
                OPER_NAME = operUser != null ? operUser.LOGIN_NAME : null
            };
            return entity;
        }

        /// <summary>
        /// 逻辑相关 实体到数据源
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private SYS_PARAMS BussinessToDataAccess(SYS_PARAMSEntity entity)
        {
                 // OPER_NAME is not copied, so any name set on the entity is not stored. OPER_ID
                 // and OPER_TIME are taken from the entity exactly as the caller set them.
                 SYS_PARAMS sys_params = new SYS_PARAMS
                 {
                     PARAM_ID = entity.PARAM_ID,
                     PARAM_NAME = entity.PARAM_NAME,
                     PARAM_TYPE = entity.PARAM_TYPE,
                     PARAM_VALUE = entity.PARAM_VALUE,
                     PARAM_DESC = entity.PARAM_DESC,
                     OPER_ID = entity.OPER_ID,
                     OPER_TIME = entity.OPER_TIME,
                };
                return sys_params;
        }
    }
}
