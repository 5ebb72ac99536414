/*
 * Wraps CONTRACT_PLANDAL for contract-plan rows and converts between the data-access CONTRACT_PLAN
 * type and the business CONTRACT_PLANEntity. Each public method creates its own DAL instance,
 * forwards the call and maps the result through one of the two private converters at the bottom.
 * When the DAL returns null, the read methods return null; otherwise they map every row. The _DT
 * variant instead turns a DataTable into entities through CommonFunction. Inserts take a fresh
 * PCP_ID from the DAL sequence, and UpdateCONTRACT_PLAN uses PCP_ID == 0 to choose between insert
 * and update.
 */
using System.Linq;
using System.Collections.Generic;
using CostSys.Common.DAL.PRO;
using CostSys.DataAccess.Entities.PRO;
using CostSys.Business.Entities.PRO;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.PRO
{
    public class CONTRACT_PLANBLL
    {
        #region 获取 CONTRACT_PLAN集合
        /// <summary>
        /// 获取 CONTRACT_PLAN集合 根据实体类
        /// /// </summary>
        /// <returns>CONTRACT_PLAN集合</returns>
        public List<CONTRACT_PLANEntity> GetAllCONTRACT_PLANList()
        {
            // Each call creates a new DAL instance, and no state is kept between calls on this
            // class.
            CONTRACT_PLANDAL contract_planDAL = new CONTRACT_PLANDAL();
            IList<CONTRACT_PLAN> lstcontract_plan = contract_planDAL.GetAllCONTRACT_PLANList();

            // A null list from the DAL gives null, but an empty list gives an empty result, so
            // callers have to handle both.
            if (lstcontract_plan != null)
            {
                // The method-group conversion copies only the six fields listed in
                // DataAccessToBussiness into each entity.
                return lstcontract_plan.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN集合 根据实体类
        /// /// </summary>
        /// <param name="plan_id">输入合同计划的ID</param>
        /// <returns>CONTRACT_PLAN实体</returns>
        public CONTRACT_PLANEntity GetCONTRACT_PLANByID(int plan_id)
        {
            CONTRACT_PLANDAL contract_planDAL = new CONTRACT_PLANDAL();
            // The lookup runs twice. The first result only decides whether to return null, and the
            // second result is the one that gets converted.
            if (contract_planDAL.GetCONTRACT_PLANByID(plan_id) != null)
            {
                return DataAccessToBussiness(contract_planDAL.GetCONTRACT_PLANByID(plan_id));
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN集合 根据实体类
        /// /// </summary>
        /// <param name="plan_id">输入计划ID</param>
        /// <returns>CONTRACT_PLAN集合</returns>
        public List<CONTRACT_PLANEntity> GetCONTRACT_PLANByPLANID(int plan_id)
        {
            CONTRACT_PLANDAL contract_planDAL = new CONTRACT_PLANDAL();
            // Unlike GetCONTRACT_PLANByID, which returns one entity, this returns every row the
            // DAL matches for the given plan ID.
            IList<CONTRACT_PLAN> lstcontract_plan = contract_planDAL.GetCONTRACT_PLANByPLANID(plan_id);

            if (lstcontract_plan != null)
            {
                return lstcontract_plan.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN集合 根据实体类
        /// /// </summary>
        /// <param name="obj_id">输入对象ID</param>
        /// <returns>CONTRACT_PLAN集合</returns>
        public List<CONTRACT_PLANEntity> GetCONTRACT_PLANByOID(int obj_id)
        {
            CONTRACT_PLANDAL contract_planDAL = new CONTRACT_PLANDAL();
            IList<CONTRACT_PLAN> lstcontract_plan = contract_planDAL.GetCONTRACT_PLANByOID(obj_id);

            if (lstcontract_plan != null)
            {
                return lstcontract_plan.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN集合 根据实体类
        /// /// </summary>
        /// <param name="obj_id">输入对象ID</param>
        /// <returns>CONTRACT_PLAN集合</returns>
        public List<CONTRACT_PLANEntity> GetCONTRACT_PLANByOID_DT(int obj_id)
        {
            CONTRACT_PLANDAL contract_planDAL = new CONTRACT_PLANDAL();
            // The DAL query also runs twice here, once for the null test and once for the
            // conversion.
            if (contract_planDAL.GetCONTRACT_PLANByOID_DT(obj_id) != null)
            {
                // This path skips the private mapper. The entity fields are filled from the
                // DataTable columns by CommonFunction.DataTableToEntity, so they depend on the
                // columns the DAL query selects.
                return CommonFunction.DataTableToEntity<CONTRACT_PLANEntity>(contract_planDAL.GetCONTRACT_PLANByOID_DT(obj_id));
            }
            return null;
        }
        /// <summary>
        /// 添加 CONTRACT_PLAN集合 根据实体类
        /// /// </summary>
        /// <param name="lst">输入合同计划实体类对象集合</param>
        /// <returns>执行结果</returns>
        public int MergeCONTRACT_PLAN(List<CONTRACT_PLANEntity> lst)
        {
            CONTRACT_PLANDAL contract_planDAL = new CONTRACT_PLANDAL();

            // The business entities go to the DAL as they are. No key is assigned and no
            // conversion is done, and the DAL's integer result is returned unchanged.
            return contract_planDAL.MergeCONTRACT_PLAN(lst);
        }
        /// <summary>
        /// 修改 CONTRACT_PLAN集合 根据实体类
        /// /// </summary>
        /// <param name="contract_planEntity">输入一个合同计划实体类对象参数</param>
        /// <returns>执行结果</returns>
        public int UpdateCONTRACT_PLAN(CONTRACT_PLANEntity contract_planEntity, ref int id)
        {
            CONTRACT_PLANDAL contract_planDAL = new CONTRACT_PLANDAL();

            // A PCP_ID of 0 marks a new row. For example, if the sequence returns 57, the entity's
            // PCP_ID and the ref id both become 57 and a row is inserted. Any other PCP_ID updates
            // that row, and the ref id echoes the existing key.
            if (contract_planEntity.PCP_ID == 0)
            {
                // The key is written into the entity before conversion so the inserted row carries
                // it.
                contract_planEntity.PCP_ID = new CONTRACT_PLANDAL().GetSequence();
                id = contract_planEntity.PCP_ID;
                return contract_planDAL.CreateCONTRACT_PLAN(BussinessToDataAccess(contract_planEntity));

            }
            else
            {
                id = contract_planEntity.PCP_ID;
                return contract_planDAL.UpdateCONTRACT_PLAN(BussinessToDataAccess(contract_planEntity));
            }
        }
        /// <summary>
        /// This method always draws a new key from the sequence and overwrites any PCP_ID the
        /// caller set, so it cannot be used to re-insert a row under a known key.
        /// </summary>
        public int CreateCONTRACT_PLAN(CONTRACT_PLANEntity contract_planEntity)
        {
            CONTRACT_PLANDAL contract_planDAL = new CONTRACT_PLANDAL();
            contract_planEntity.PCP_ID = new CONTRACT_PLANDAL().GetSequence();
            return contract_planDAL.CreateCONTRACT_PLAN(BussinessToDataAccess(contract_planEntity));

        }
        /// <summary>
        /// 删除 CONTRACT_PLAN集合 根据实体类
        /// /// </summary>
        /// <param name="plan_id">输入一个需要删除的合同计划的ID</param>
        /// <returns>执行结果</returns>
        public int RemoveCONTRACT_PLAN(int plan_id)
        {
            CONTRACT_PLANDAL contract_planDAL = new CONTRACT_PLANDAL();

            // Deletes by ID through the DAL and returns its result as it is.
            return contract_planDAL.RemoveCONTRACT_PLAN(plan_id);
        }
        #endregion

        #region 数据转换方法
        /// <summary>
        /// CONTRACT_PLAN转化方法 数据库实体转化为 业务实体 
        /// </summary>
        /// <param name="contract_plan">数据库实体类对象</param>
        /// <returns></returns>
        private CONTRACT_PLANEntity DataAccessToBussiness(CONTRACT_PLAN contract_plan)
        {
            // Copies PCP_ID, OBJ_ID, PLAN_ID, DELETE_FLAG, OPER_ID and OPER_TIME. Any other
            // property of the entity keeps its default value.
            CONTRACT_PLANEntity entity = new CONTRACT_PLANEntity
            {
                PCP_ID = contract_plan.PCP_ID,
                OBJ_ID = contract_plan.OBJ_ID,
                PLAN_ID = contract_plan.PLAN_ID,
                DELETE_FLAG = contract_plan.DELETE_FLAG,
                OPER_ID = contract_plan.OPER_ID,
                OPER_TIME = contract_plan.OPER_TIME
               
            };

            return entity;
        }

        /// <summary>
        /// CONTRACT_PLAN转化方法 业务实体转化为数据库实体
        /// </summary>
        /// <param name="entity">业务实体类对象</param>
        /// <returns></returns>
        private CONTRACT_PLAN BussinessToDataAccess(CONTRACT_PLANEntity entity)
        {
            // This is the reverse of DataAccessToBussiness over the same six fields, so a round
            // trip keeps exactly those values.
            CONTRACT_PLAN contract_plan = new CONTRACT_PLAN
            {
                PCP_ID = entity.PCP_ID,
                OBJ_ID = entity.OBJ_ID,
                PLAN_ID = entity.PLAN_ID,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
                
            };

            return contract_plan;
        } 
        #endregion
    }
}
