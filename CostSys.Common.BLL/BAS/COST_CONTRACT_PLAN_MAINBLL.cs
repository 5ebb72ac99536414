/*
 * Wraps COST_CONTRACT_PLAN_MAINDAL for contract plan header records: listing and filtering,
 * loading one header together with its detail rows, status updates, create-or-update, and removal.
 * Each method builds its own DAL instance, and the class holds no fields, so no state is kept
 * between calls. Lookups return DataTables converted by CommonFunction.DataTableToEntity, or
 * data-access objects mapped field by field, and pass null through when the DAL yields null. Saves
 * map the business entity back to a data-access object, and new headers take their PLAN_ID from
 * the DAL's sequence before insertion.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.BAS;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// 合约规划projectPlan Business Logic Layer
    /// </summary>
    public class COST_CONTRACT_PLAN_MAINBLL
    {
        /// <summary>
        /// 查找所有COST_CONTRACT_PLAN_MAIN
        /// </summary>
        /// <returns></returns>
        public List<COST_CONTRACT_PLAN_MAINEntity> GetAllCOST_CONTRACT_PLAN_MAINList(string name, string statue, string type)
        {
            COST_CONTRACT_PLAN_MAINDAL dal = new COST_CONTRACT_PLAN_MAINDAL();
            // name, statue and type go to the DAL unchanged; the query runs again to get the table
            // that is converted.
            if (dal.GetAllCOST_CONTRACT_PLAN_MAINList(name, statue, type) != null)
            {
                return CommonFunction.DataTableToEntity<COST_CONTRACT_PLAN_MAINEntity>(dal.GetAllCOST_CONTRACT_PLAN_MAINList(name, statue,type));
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 查找COST_CONTRACT_PLAN_MAIN By obj_id
        /// </summary>
        /// <returns></returns>
        public List<COST_CONTRACT_PLAN_MAINEntity> GetCOST_CONTRACT_PLAN_MAINByOID(int obj_id)
        {
            COST_CONTRACT_PLAN_MAINDAL dal = new COST_CONTRACT_PLAN_MAINDAL();
            // Headers are filtered by obj_id in the DAL; a null table gives null.
            if (dal.GetCOST_CONTRACT_PLAN_MAINByOID(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_CONTRACT_PLAN_MAINEntity>(dal.GetCOST_CONTRACT_PLAN_MAINByOID(obj_id));
            }
            else
            {
                return null;
            }
        }

        //按参数查找
        public List<COST_CONTRACT_PLAN_MAINEntity> GetCOST_CONTRACT_PLAN_MAINListByParam(COST_CONTRACT_PLAN_MAINEntity entity)
        {
            COST_CONTRACT_PLAN_MAINDAL dal = new COST_CONTRACT_PLAN_MAINDAL();
            // The whole entity is passed to the DAL as the filter, and each returned row is mapped
            // field by field.
            IList<COST_CONTRACT_PLAN_MAIN> cost_contract_PLAN_MAINList = dal.GetCOST_CONTRACT_PLAN_MAINListByParam(entity);

            if (cost_contract_PLAN_MAINList != null)
            {
                return cost_contract_PLAN_MAINList.Select<COST_CONTRACT_PLAN_MAIN, COST_CONTRACT_PLAN_MAINEntity>(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        //根据ID查找合约规划，返回一个LIST型。包含明细数据
        public List<COST_CONTRACT_PLAN_MAINEntity> GetCOST_CONTRACT_PLAN_MAINByID(int plan_id )
        {
            COST_CONTRACT_PLAN_MAINDAL maindal = new COST_CONTRACT_PLAN_MAINDAL();
            // The header is fetched as a single data-access object and mapped; its detail list is
            // not part of that mapping.
            COST_CONTRACT_PLAN_MAIN main_contract = maindal.GetCOST_CONTRACT_PLAN_MAINByID(plan_id);

            COST_CONTRACT_PLAN_MAINEntity cost_contract_PLAN_MAINEntity = DataAccessToBussiness(main_contract);

            //明细
            cost_contract_PLAN_MAINEntity.COST_CONTRACT_PLANLst = new List<COST_CONTRACT_PLANEntity>();
            // Detail rows come from COST_CONTRACT_PLANBLL's by-ID lookup with the same plan_id, so
            // COST_CONTRACT_PLANLst is null when that lookup gets null from its DAL.
            cost_contract_PLAN_MAINEntity.COST_CONTRACT_PLANLst = new COST_CONTRACT_PLANBLL().GetCOST_CONTRACT_PLANByID(plan_id);

            List<COST_CONTRACT_PLAN_MAINEntity> list = new List<COST_CONTRACT_PLAN_MAINEntity>();
            if (cost_contract_PLAN_MAINEntity != null)
            {
                // The result is a one-element list holding the header with its details.
                list.Add(cost_contract_PLAN_MAINEntity);
                return list;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 更新STATUS
        /// </summary>
        /// <param name="id"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public int UpdateStatusByID(int id, string status)
        {

            COST_CONTRACT_PLAN_MAINDAL dal = new COST_CONTRACT_PLAN_MAINDAL();
            // The DAL's return value is passed back unchanged.
            return dal.UpdateStatusByID(id, status);

        }


        /// <summary>
        /// 更新或创建 COST_CONTRACT_PLAN_MAIN
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateCOST_CONTRACT_PLAN_MAIN(COST_CONTRACT_PLAN_MAINEntity entity, out int id)
        {
            COST_CONTRACT_PLAN_MAINDAL dal = new COST_CONTRACT_PLAN_MAINDAL();
            // A PLAN_ID of 0 marks a new header. Example: with PLAN_ID 0 and a sequence value of
            // 12, both id and entity.PLAN_ID become 12 before the insert, so the caller learns the
            // new key.
            if (entity.PLAN_ID == 0)
            {
                id = entity.PLAN_ID = dal.GetSequence();
                
                return dal.CreateCOST_CONTRACT_PLAN_MAIN(BussinessToDataAccess(entity));
            }
            else
            {
                // Existing headers keep their ID, which is also returned through id.
                id = entity.PLAN_ID;
                return dal.UpdateCOST_CONTRACT_PLAN_MAIN(BussinessToDataAccess(entity));
            }
        }

        /// <summary>
        /// 创建COST_CONTRACT_PLAN_MAIN
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int CreateCOST_CONTRACT_PLAN_MAIN(COST_CONTRACT_PLAN_MAINEntity entity)
        {
            COST_CONTRACT_PLAN_MAINDAL dal = new COST_CONTRACT_PLAN_MAINDAL();
            // The sequence value replaces any PLAN_ID already on the entity; a second DAL instance
            // fetches it.
            entity.PLAN_ID = new COST_CONTRACT_PLAN_MAINDAL().GetSequence();
            return dal.CreateCOST_CONTRACT_PLAN_MAIN(BussinessToDataAccess(entity));
        }


        #region 删除 COST_CONTRACT_PLAN_MAIN
        /// <summary>
        /// 删除
        /// </summary>
        /// <returns>DAL实际删除的行</returns>
        public int RemoveCOST_CONTRACT_PLAN_MAIN(int account_id)
        {
            COST_CONTRACT_PLAN_MAINDAL dal = new COST_CONTRACT_PLAN_MAINDAL();
            // account_id is passed to the DAL as the key of the header to remove.
            return dal.RemoveCOST_CONTRACT_PLAN_MAIN(account_id);
        }
        #endregion

        /// <summary>
        /// 将 Data Access Entity 变成 Business Entity
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private COST_CONTRACT_PLAN_MAINEntity DataAccessToBussiness(COST_CONTRACT_PLAN_MAIN entity)
        {
            // Copies eight header fields; COST_CONTRACT_PLANLst is not set here, so callers that
            // need the details fill it separately.
            COST_CONTRACT_PLAN_MAINEntity cost_contract_PLAN_MAINEntity = new COST_CONTRACT_PLAN_MAINEntity
            {
                PLAN_ID = entity.PLAN_ID,
                PLAN_TYPE = entity.PLAN_TYPE,
                PLAN_NAME = entity.PLAN_NAME,
                STATUE = entity.STATUE,
                VERSION_NO = entity.VERSION_NO,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };
            return cost_contract_PLAN_MAINEntity;
        }

        /// <summary>
        /// 将 Business Entity 变成 Data Access Entity
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private COST_CONTRACT_PLAN_MAIN BussinessToDataAccess(COST_CONTRACT_PLAN_MAINEntity entity)
        {
            // Reverse mapping over the same eight fields; detail rows are not carried into the
            // data-access object, so header saves through this class don't include them.
            COST_CONTRACT_PLAN_MAIN cost_contract_PLAN_MAIN = new COST_CONTRACT_PLAN_MAIN
            {
                PLAN_ID = entity.PLAN_ID,
                PLAN_TYPE = entity.PLAN_TYPE,
                PLAN_NAME = entity.PLAN_NAME,
                STATUE = entity.STATUE,
                VERSION_NO = entity.VERSION_NO,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };

            return cost_contract_PLAN_MAIN;
        }



    }
}
