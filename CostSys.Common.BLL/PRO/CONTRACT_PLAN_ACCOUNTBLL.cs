/*
 * Business-layer access to contract plan account records that turns data-access results into
 * business entities and sends business entities back for writing. Each public method builds its
 * own CONTRACT_PLAN_ACCOUNTDAL, calls one query or write on it, and returns the converted result.
 * Whole-table and single-ID reads map each data entity field by field through
 * DataAccessToBussiness. The filtered queries instead pass the DAL result to
 * CommonFunction.DataTableToEntity, which yields CONTRACT_PLAN_ACCOUNTEntity or
 * CONTRACT_PLAN_ACCOUNTEntity1 lists. Writes map back through BussinessToDataAccess, and new
 * records take their ID from the DAL's GetSequence before insertion.
 */
using System.Linq;
using System.Collections.Generic;
using CostSys.Common.DAL.PRO;
using CostSys.DataAccess.Entities.PRO;
using CostSys.Business.Entities.PRO;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.PRO
{
    /// <summary>
    /// The class has no fields, and every method makes a new CONTRACT_PLAN_ACCOUNTDAL, so nothing
    /// carries over between calls or between instances.
    /// </summary>
    public class CONTRACT_PLAN_ACCOUNTBLL
    {
        #region 获取 CONTRACT_PLAN_ACCOUNT集合
        /// <summary>
        /// 获取 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// /// </summary>
        /// <returns>CONTRACT_PLAN_ACCOUNT集合</returns>
        public List<CONTRACT_PLAN_ACCOUNTEntity> GetAllCONTRACT_PLAN_ACCOUNTList()
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            IList<CONTRACT_PLAN_ACCOUNT> lstcontract_plan_account = contract_plan_accountDAL.GetAllCONTRACT_PLAN_ACCOUNTList();

            // A null DAL result is passed on as null, not as an empty list, so callers must test
            // for null; an empty DAL list maps to an empty list.
            if (lstcontract_plan_account != null)
            {
                // The method group maps each data entity with DataAccessToBussiness, and ToList
                // builds the result before returning.
                return lstcontract_plan_account.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// /// </summary>
        /// <param name="pcp_id">输入pcp_id ID</param>
        /// <returns>CONTRACT_PLAN_ACCOUNT集合</returns>
        public List<CONTRACT_PLAN_ACCOUNTEntity> GetCONTRACT_PLAN_ACCOUNTByPCP_ID(int pcp_id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            IList<CONTRACT_PLAN_ACCOUNT> lstcontract_plan_account = contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByPCP_ID(pcp_id);

            if (lstcontract_plan_account != null)
            {
                // Same mapping as the whole-table read, applied only to the rows the DAL returns
                // for the given pcp_id.
                return lstcontract_plan_account.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// /// </summary>
        /// <param name="pcp_id">输入pcp_id ID</param>
        /// <param name="obj_id">输入obj_id ID</param>
        /// <returns>CONTRACT_PLAN_ACCOUNT集合</returns>
        public List<CONTRACT_PLAN_ACCOUNTEntity> GetCONTRACT_PLAN_ACCOUNTByPCP_ID_DT(int pcp_id,int obj_id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            // This call only decides between converting and returning null; the query is issued
            // again below to get the rows that are converted.
            if (contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByPCP_ID_DT(pcp_id, obj_id) != null)
            {
                // DataTableToEntity builds the business list from the second query's result,
                // matched by pcp_id and obj_id.
                return CommonFunction.DataTableToEntity<CONTRACT_PLAN_ACCOUNTEntity>(contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByPCP_ID_DT(pcp_id, obj_id));
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// /// </summary>
        /// <param name="pcpa_id">输入pcpa_id ID</param>
        /// <param name="obj_id">输入obj_id ID</param>
        /// <returns>CONTRACT_PLAN_ACCOUNT集合</returns>
        public List<CONTRACT_PLAN_ACCOUNTEntity> GetCONTRACT_PLAN_ACCOUNTByPCPA_ID(int pcpa_id, int obj_id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            if (contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByPCPA_ID(pcpa_id, obj_id) != null)
            {
                // Same two-call pattern as the pcp_id query, but the DAL filters by pcpa_id and
                // obj_id.
                return CommonFunction.DataTableToEntity<CONTRACT_PLAN_ACCOUNTEntity>(contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByPCPA_ID(pcpa_id, obj_id));
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// /// </summary>
        /// <param name="pcp_id">输入pcp_id ID</param>
        /// <param name="obj_id">输入obj_id ID</param>
        /// <returns>CONTRACT_PLAN_ACCOUNT集合</returns>
        public List<CONTRACT_PLAN_ACCOUNTEntity1> GetCONTRACT_PLAN_ACCOUNTByPCPID(int pcp_id, int obj_id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            if (contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByPCPID(pcp_id, obj_id) != null)
            {
                // The result type here is CONTRACT_PLAN_ACCOUNTEntity1, not
                // CONTRACT_PLAN_ACCOUNTEntity, so callers of this method get a different business
                // type than from the other pcp_id queries.
                return CommonFunction.DataTableToEntity<CONTRACT_PLAN_ACCOUNTEntity1>(contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByPCPID(pcp_id, obj_id));
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// </summary>
        /// <param name="obj_id">输入obj_id ID</param>
        /// <returns>CONTRACT_PLAN_ACCOUNT集合</returns>
        public List<CONTRACT_PLAN_ACCOUNTEntity1> GetCONTRACT_PLAN_ACCOUNTByOID(int obj_id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            if (contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByOID(obj_id) != null)
            {
                // Also converts to CONTRACT_PLAN_ACCOUNTEntity1, with obj_id as the only filter
                // passed to the DAL.
                return CommonFunction.DataTableToEntity<CONTRACT_PLAN_ACCOUNTEntity1>(contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByOID(obj_id));
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// </summary>
        /// <param name="contract_id">输入合同ID</param>
        /// <returns>CONTRACT_PLAN_ACCOUNT集合</returns>
        public List<CONTRACT_PLAN_ACCOUNTEntity> GetCONTRACT_PLAN_ACCOUNTByCID(int contract_id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            if (contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByCID(contract_id) != null)
            {
                // Converts the rows the DAL returns for one contract ID into
                // CONTRACT_PLAN_ACCOUNTEntity objects.
                return CommonFunction.DataTableToEntity<CONTRACT_PLAN_ACCOUNTEntity>(contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByCID(contract_id));
            }
            return null;
        }
        /// <summary>
        /// Works like the contract ID query, but also hands source_flag to the DAL filter
        /// unchanged, including a null or empty value.
        /// </summary>
        public List<CONTRACT_PLAN_ACCOUNTEntity> GetCONTRACT_PLAN_ACCOUNTByCID_S(int contract_id,string source_flag)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            if (contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByCID_S(contract_id,source_flag) != null)
            {
                return CommonFunction.DataTableToEntity<CONTRACT_PLAN_ACCOUNTEntity>(contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByCID_S(contract_id,source_flag));
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// </summary>
        /// <param name="obj_id">输入obj_id ID</param>
        /// <returns>CONTRACT_PLAN_ACCOUNT集合</returns>
        public List<CONTRACT_PLAN_ACCOUNTEntity1> GetCONTRACT_PLAN_ACCOUNTByO_ID(int obj_id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            if (contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByO_ID(obj_id) != null)
            {
                // Converts to CONTRACT_PLAN_ACCOUNTEntity1 like GetCONTRACT_PLAN_ACCOUNTByOID, but
                // calls a separate DAL method, GetCONTRACT_PLAN_ACCOUNTByO_ID.
                return CommonFunction.DataTableToEntity<CONTRACT_PLAN_ACCOUNTEntity1>(contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByO_ID(obj_id));
            }
            return null;
        }
        /// <summary>
        /// 查询 CONTRACT_PLAN_ACCOUNT 根据实体类
        /// /// </summary>
        /// <param name="id">输入一个台账ID</param>
        /// <returns>CONTRACT_PLAN_ACCOUNT实体</returns>
        public CONTRACT_PLAN_ACCOUNTEntity GetCONTRACT_PLAN_ACCOUNTByID(int id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            if (contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByID(id) != null)
            {
                // A single data entity comes back here, so it goes through DataAccessToBussiness
                // rather than DataTableToEntity.
                return DataAccessToBussiness(contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByID(id));
            }
            return null;
        }
        /// <summary>
        /// 获取 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// /// </summary>
        /// <param name="account_id">输入台账ID</param>
        /// <returns>CONTRACT_PLAN_ACCOUNT实体</returns>
        public CONTRACT_PLAN_ACCOUNTEntity GetCONTRACT_PLAN_ACCOUNTByACCOUNT_ID(int account_id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            if (contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByACCOUNT_ID(account_id) != null)
            {
                // FirstOrDefault keeps only the first converted row, so several matches for one
                // account_id give just one entity, and no rows give null.
                return CommonFunction.DataTableToEntity<CONTRACT_PLAN_ACCOUNTEntity>(contract_plan_accountDAL.GetCONTRACT_PLAN_ACCOUNTByACCOUNT_ID(account_id)).FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// 修改 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// /// </summary>
        /// <param name="entity">输入一个合同计划变更台账实体类对象参数</param>
        /// <returns>执行结果</returns>
        public int UpdateCONTRACT_PLAN_ACCOUNT(CONTRACT_PLAN_ACCOUNTEntity entity, ref int id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            // An ID of zero means a new record; any other value, negative ones included, goes to
            // the update branch.
            if (entity.ID == 0)
            {
                // The ID is taken from the sequence before mapping, so the record sent to Create
                // carries it. For example, if GetSequence returns 57, entity.ID and id both become
                // 57 before the insert.
                entity.ID = new CONTRACT_PLAN_ACCOUNTDAL().GetSequence();
                // The ref parameter gives the caller the new key, since the return value is the
                // DAL's result for the insert.
                id = entity.ID;
                return contract_plan_accountDAL.CreateCONTRACT_PLAN_ACCOUNT(BussinessToDataAccess(entity));
            }
            else
            {
                // On update, id just echoes the ID the caller supplied.
                id = entity.ID;
                // The whole mapped entity goes to the DAL update, so the DAL receives every one of
                // the twelve mapped fields as the caller set them.
                return contract_plan_accountDAL.UpdateCONTRACT_PLAN_ACCOUNT(BussinessToDataAccess(entity));
            }
        }
        /// <summary>
        /// 修改 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// /// </summary>
        /// <param name="entity">输入一个合同计划变更台账实体类对象参数</param>
        /// <returns>执行结果</returns>
        public int UpdateCONTRACT_PLAN_ACCOUNT_TZ(CONTRACT_PLAN_ACCOUNTEntity entity)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();

            // No ID check is made here; the entity always goes straight to the DAL's _TZ update,
            // whatever its ID.
            return contract_plan_accountDAL.UpdateCONTRACT_PLAN_ACCOUNT_TZ(BussinessToDataAccess(entity));
        }
        public int CreateCONTRACT_PLAN_ACCOUNT(CONTRACT_PLAN_ACCOUNTEntity entity)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();
            // Any ID already on the entity, zero or not, is replaced by a new sequence value, so
            // this method always inserts a new record.
            entity.ID = new CONTRACT_PLAN_ACCOUNTDAL().GetSequence();
            return contract_plan_accountDAL.CreateCONTRACT_PLAN_ACCOUNT(BussinessToDataAccess(entity));

        }
        /// <summary>
        /// 删除 CONTRACT_PLAN_ACCOUNT集合 根据实体类
        /// /// </summary>
        /// <param name="id">输入一个需要删除的台账ID</param>
        /// <returns>执行结果</returns>
        public int RemoveCONTRACT_PLAN_ACCOUNT(int id)
        {
            CONTRACT_PLAN_ACCOUNTDAL contract_plan_accountDAL = new CONTRACT_PLAN_ACCOUNTDAL();

            // The id is passed straight through, and the DAL's return value is handed back to the
            // caller unchanged.
            return contract_plan_accountDAL.RemoveCONTRACT_PLAN_ACCOUNT(id);
        }
        #endregion

        #region 数据转换方法
        /// <summary>
        /// CONTRACT_PLAN_ACCOUNT转化方法 数据库实体转化为 业务实体 
        /// </summary>
        /// <param name="contract_plan_account">数据库实体类对象</param>
        /// <returns></returns>
        private CONTRACT_PLAN_ACCOUNTEntity DataAccessToBussiness(CONTRACT_PLAN_ACCOUNT contract_plan_account)
        {
            // Twelve fields are copied one by one; a field added to both entity types must be
            // added here and in BussinessToDataAccess, or it is dropped on conversion. A null
            // argument throws when its first property is read.
            CONTRACT_PLAN_ACCOUNTEntity entity = new CONTRACT_PLAN_ACCOUNTEntity
            {
                ID = contract_plan_account.ID,
                PCP_ID = contract_plan_account.PCP_ID,
                ACCOUNT_ID = contract_plan_account.ACCOUNT_ID,
                DELETE_FLAG = contract_plan_account.DELETE_FLAG,
                OPER_ID = contract_plan_account.OPER_ID,
                OPER_TIME = contract_plan_account.OPER_TIME,
                K2_FLAG = contract_plan_account.K2_FLAG,
                K2_TIME = contract_plan_account.K2_TIME,
                PLAN_SUM = contract_plan_account.PLAN_SUM,
                PLAN_ALL_SUM = contract_plan_account.PLAN_ALL_SUM,
                EXCEPT_SUM = contract_plan_account.EXCEPT_SUM,
                REMARK = contract_plan_account.REMARK

            };

            return entity;
        }

        /// <summary>
        /// CONTRACT_PLAN_ACCOUNT转化方法 业务实体转化为数据库实体
        /// </summary>
        /// <param name="entity">业务实体类对象</param>
        /// <returns></returns>
        private CONTRACT_PLAN_ACCOUNT BussinessToDataAccess(CONTRACT_PLAN_ACCOUNTEntity entity)
        {
            // Mirrors DataAccessToBussiness field for field, so a round trip keeps all twelve
            // copied values; a null entity throws here.
            CONTRACT_PLAN_ACCOUNT contract_plan_account = new CONTRACT_PLAN_ACCOUNT
            {
                ID = entity.ID,
                PCP_ID = entity.PCP_ID,
                ACCOUNT_ID = entity.ACCOUNT_ID,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                PLAN_SUM = entity.PLAN_SUM,
                PLAN_ALL_SUM = entity.PLAN_ALL_SUM,
                EXCEPT_SUM = entity.EXCEPT_SUM,
                REMARK = entity.REMARK
            };

            return contract_plan_account;
        }

        #endregion
    }
}
