/*
 * Forwards reads, creates, updates and deletes to COST_CONTROLDAL, converting between COST_CONTROL
 * data objects and COST_CONTROLEntity business entities. Lookups that return COST_CONTROL go
 * through DataAccessToBussiness, which also fills OPER_NAME with one USERDAL lookup per record.
 * Lookups that return a DataTable are mapped with CommonFunction.DataTableToEntity into
 * COST_CONTROLEntity or COST_CONTROLEntity2. New records get their ID from GetSequence before the
 * create call. UpdateCOST_CONTROL works as an upsert keyed on the account and object pair.
 */
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using CostSys.DataAccess.Entities.PRO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.PRO
{
    public class COST_CONTROLBLL
    {
        #region Instance Member
        /// <summary>
        /// 获取所有列表
        /// </summary>
        /// <returns><see cref="List[COST_CONTROL]"/></returns>
        public List<COST_CONTROLEntity> GetAllCOST_CONTROLList()
        {
            COST_CONTROLDAL cost_controlDAL = new COST_CONTROLDAL();
            IList<COST_CONTROL> cost_controlList = cost_controlDAL.GetAllCOST_CONTROLList();
            if (cost_controlList != null)
            {
                // Each record is mapped on its own, so a list of n records triggers n user lookups
                // for OPER_NAME. A null list gives null.
                return (from p in cost_controlList select DataAccessToBussiness(p)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据主对象ID获取项目经济指标分析
        /// </summary>
        /// <param name="id"><see cref="COST_CONTROL.ID"/></param>
        /// <returns><see cref="COST_CONTROL"/></returns>
        public COST_CONTROLEntity GetCOST_CONTROLByID(Int32 id)
        {
            COST_CONTROLDAL cost_controlDAL = new COST_CONTROLDAL();
            // The DAL lookup runs twice: once for this test and once more for the mapping.
            if (cost_controlDAL.GetCOST_CONTROLByID(id) != null)
            {
                return DataAccessToBussiness(cost_controlDAL.GetCOST_CONTROLByID(id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lookup by account and object pair. UpdateCOST_CONTROL uses the same DAL call to choose
        /// between insert and update.
        /// </summary>
        public COST_CONTROLEntity GetCOST_CONTROLByABID(int account_id, int obj_id)
        {
            COST_CONTROLDAL cost_controlDAL = new COST_CONTROLDAL();
            if (cost_controlDAL.GetCOST_CONTROLByABID(account_id, obj_id) != null)
            {
                return DataAccessToBussiness(cost_controlDAL.GetCOST_CONTROLByABID(account_id, obj_id));
            }
            else
            {
                return null;
            }
        }

        public List<COST_CONTROLEntity2> GetCOST_CONTROLByOID(int obj_id)
        {
            COST_CONTROLDAL cost_controlDAL = new COST_CONTROLDAL();
            if (cost_controlDAL.GetCOST_CONTROLByOID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_CONTROLEntity2>(cost_controlDAL.GetCOST_CONTROLByOID(obj_id));
            }
            else
            {
                return null;
            }
        }

        public COST_CONTROLEntity GetCOST_CONTROLByOPID(int pcpa_id, int obj_id)
        {
            COST_CONTROLDAL cost_controlDAL = new COST_CONTROLDAL();
            // The method takes (pcpa_id, obj_id), but the DAL receives them in the order (obj_id,
            // pcpa_id).
            if (cost_controlDAL.GetCOST_CONTROLByOPID(obj_id, pcpa_id) != null)
            {
                // Only the first mapped row is returned, and an empty table gives null.
                return CommonFunction.DataTableToEntity<COST_CONTROLEntity>(cost_controlDAL.GetCOST_CONTROLByOPID(obj_id, pcpa_id)).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        public List<COST_CONTROLEntity2> GetCOST_CONTROLByOAID(int obj_id,int account_id)
        {
            COST_CONTROLDAL cost_controlDAL = new COST_CONTROLDAL();
            if (cost_controlDAL.GetCOST_CONTROLByOAID(obj_id,account_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_CONTROLEntity2>(cost_controlDAL.GetCOST_CONTROLByOAID(obj_id,account_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="cost_controlEntity">项目经济指标分析<see cref="COST_CONTROL"/></param>
        /// <returns><see cref="Int32"/></returns>
        public Int32 UpdateCOST_CONTROL(COST_CONTROLEntity cost_controlEntity,out int id)
        {
            COST_CONTROLDAL cost_controlDAL = new COST_CONTROLDAL();
            // If no record exists for this ACCOUNT_ID/OBJ_ID pair, a new one is created. Otherwise
            // the existing one is updated using the entity's own ID, not the stored record's, so
            // the caller must already have set ID to the stored value.
            if (cost_controlDAL.GetCOST_CONTROLByABID(cost_controlEntity.ACCOUNT_ID, cost_controlEntity.OBJ_ID)==null)
            {
                // The sequence value is written onto the caller's entity, so the caller sees the
                // new ID as well as the out parameter.
                cost_controlEntity.ID = new COST_CONTROLDAL().GetSequence();
                id = cost_controlEntity.ID;
                // id is set before the create runs, so it holds the sequence value whatever count
                // the create returns.
                return cost_controlDAL.CreateCOST_CONTROL(BussinessToDataAccess(cost_controlEntity));
            }
            else
            {
                id = cost_controlEntity.ID;
                return cost_controlDAL.UpdateCOST_CONTROL(BussinessToDataAccess(cost_controlEntity));
            }
                
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="cost_controlEntity">项目经济指标分析<see cref="COST_CONTROL"/></param>
        /// <returns><see cref="Int32"/></returns>
        public Int32 CreateCOST_CONTROL(COST_CONTROLEntity cost_controlEntity)
        {
            COST_CONTROLDAL cost_controlDAL = new COST_CONTROLDAL();
            // Any ID already on the entity is overwritten with a fresh sequence value, and the
            // caller's object is changed in place.
            cost_controlEntity.ID = new COST_CONTROLDAL().GetSequence();
            return cost_controlDAL.CreateCOST_CONTROL(BussinessToDataAccess(cost_controlEntity));
        }

        /// <summary>
        /// 根据主键删除实体
        /// </summary>
        /// <param name="idList"><see cref="String"/></param>
        /// <returns><see cref="Int32"/></returns>
        public Int32 RemoveCOST_CONTROL(List<String> idList)
        {
            // The id strings are passed to the DAL as given, and the count it returns is passed
            // back.
            return new COST_CONTROLDAL().RemoveCOST_CONTROL(idList);
        }

        public Int32 RemoveCOST_CONTROLByOAID(int obj_id,int account_id)
        {
            return new COST_CONTROLDAL().RemoveCOST_CONTROLByOAID(obj_id, account_id);
        }
        #endregion

        #region Private Method
        /// <summary>
        /// OPER_NAME is not stored on COST_CONTROL and is filled in here. If GetUSERByID returned
        /// null, reading LOGIN_NAME would throw NullReferenceException.
        /// </summary>
        private COST_CONTROLEntity DataAccessToBussiness(COST_CONTROL cost_control)
        {
            COST_CONTROLEntity cost_controlEntity = new COST_CONTROLEntity()
            {
                ID = cost_control.ID,
                OBJ_ID = cost_control.OBJ_ID,
                ACCOUNT_ID = cost_control.ACCOUNT_ID,
                K2_FLAG = cost_control.K2_FLAG,
                K2_TIME = cost_control.K2_TIME,
                OPER_ID = cost_control.OPER_ID,
                OPER_TIME = cost_control.OPER_TIME,
                CONTROL_ID = cost_control.CONTROL_ID,
                CONTROL_FLAG = cost_control.CONTROL_FLAG,
                CONTROL_TYPE = cost_control.CONTROL_TYPE,
                OPER_NAME = new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(cost_control.OPER_ID).LOGIN_NAME
            };
            return cost_controlEntity;
        }

        /// <summary>
        /// OPER_NAME is left out because COST_CONTROL is built only from stored columns, and the
        /// name is derived again on every read.
        /// </summary>
        private COST_CONTROL BussinessToDataAccess(COST_CONTROLEntity entity)
        {
            COST_CONTROL cost_control = new COST_CONTROL()
            {
                ID = entity.ID,
                OBJ_ID = entity.OBJ_ID,
                ACCOUNT_ID = entity.ACCOUNT_ID,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                CONTROL_ID = entity.CONTROL_ID,
                CONTROL_FLAG = entity.CONTROL_FLAG,
                CONTROL_TYPE = entity.CONTROL_TYPE
            };
            return cost_control;
        }
        #endregion
    }
}
