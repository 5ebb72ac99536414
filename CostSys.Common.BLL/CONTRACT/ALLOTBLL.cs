/*
 * Reads and rewrites the allotment rows tied to one contract, and each call creates a fresh
 * ALLOTDAL. Reads come back as a DataTable, which CommonFunction.DataTableToEntity turns into
 * ALLOTEntity objects. Saving replaces a contract's rows as a whole: it deletes them all, then
 * inserts the given list. The two private mappers copy the same seven fields between the business
 * and data-access entity types.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Collections.Generic;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.COST;
using CostSys.Common.Utility;
using CostSys.Common.DAL.BAS;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// 配置说明(关系配置)
    /// </summary>
    public class ALLOTBLL
    {
        #region 查询
        /// <summary>
        /// 查询配置说明(关系配置)
        /// </summary>
        public List<ALLOTEntity> GetALLOTList(int contract_id)
        {
            ALLOTDAL dall = new ALLOTDAL();
            System.Data.DataTable dr = dall.GetALLOTList(contract_id);
            // A null table from the DAL gives null, not an empty list, so callers must check for
            // null.
            if (dr != null)
            {
                return CommonFunction.DataTableToEntity<ALLOTEntity>(dr);
            }
            return null;
        }
        #endregion

        #region 增加
        /// <summary>
        /// 增加配置说明(关系配置)
        /// </summary>
        public int CreateALLOT(int contract_id, List<ALLOTEntity> lst)
        {
            ALLOTDAL dall = new ALLOTDAL();
            // Every stored row for this contract is deleted first, so the list replaces the stored
            // set rather than adding to it. An empty list leaves the contract with no rows and
            // returns 0. A null list throws in the foreach after this delete has already run.
            dall.RemoveALLOT(contract_id);
            int iRet = 0;
            foreach (ALLOTEntity en in lst)
            {
                // Each entity is stamped with the contract ID before mapping, overriding whatever
                // it carried. The result is the sum of the DAL's per-insert returns.
                en.CONTRACT_ID = contract_id;
                iRet += dall.CreateALLOT(this.BussinessToDataAccess(en));
            }

            return iRet;
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 删除配置说明(关系配置)
        /// </summary>
        public int RemoveALLOT(int id)
        {
            ALLOTDAL dall = new ALLOTDAL();
            // The argument goes to the same DAL call that CreateALLOT makes with a contract ID.
            return dall.RemoveALLOT(id);
        }




        #endregion

        #region 数据转化
        /// <summary>
        /// 数据访问层实体转化成业务层实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private ALLOTEntity DataAccessToBussiness(ALLOT entity)
        {
            ALLOTEntity Entity = new ALLOTEntity
            {
                CONTRACT_ID = entity.CONTRACT_ID,
                OBJ_ID = entity.OBJ_ID,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                PAR_ID = entity.PAR_ID,
                OBJ_TYPE = entity.OBJ_TYPE
            };
            return Entity;
        }

        /// <summary>
        /// 业务层实体转化成数据访问实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private ALLOT BussinessToDataAccess(ALLOTEntity entity)
        {
            ALLOT Entity = new ALLOT
            {
                CONTRACT_ID = entity.CONTRACT_ID,
                OBJ_ID = entity.OBJ_ID,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                PAR_ID = entity.PAR_ID,
                OBJ_TYPE = entity.OBJ_TYPE
            };
            return Entity;
        }
        #endregion
    }
}
