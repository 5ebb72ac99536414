/*
 * Wraps CONFIRM_SUM_FLOWDAL in the same way that CONFIRM_FLOWBLL wraps its DAL, with a fresh DAL
 * object for each call and no shared state. Reads turn CONFIRM_SUM_FLOW objects into
 * CONFIRM_SUM_FLOWEntity, and the operator's login name is looked up through USERDAL as part of
 * that. Writes map back through BussinessToDataAccess and use CONTRACT_CONFIRM_SUM_ID as the key,
 * where 0 means a new record. Each record also carries CONTRACT_CONFIRM_ID and CONTRACT_CHANGE_ID,
 * which are copied through unchanged.
 */
using System.Linq;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Collections.Generic;
using CostSys.Common.DAL.BAS;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// 合同项目确认流水表业务逻辑类
    /// </summary>
    public class CONFIRM_SUM_FLOWBLL
    {
        #region 获取合同项目确认流水列表

        /// <summary>
        /// 获取合同项目确认流水列表
        /// </summary>
        /// <returns>合同项目确认流水列表业务实体结果集</returns>
        public List<CONFIRM_SUM_FLOWEntity> GetAllCONFIRM_SUM_FLOWList()
        {
            CONFIRM_SUM_FLOWDAL confirm_sum_flowDal = new CONFIRM_SUM_FLOWDAL();
            IList<CONFIRM_SUM_FLOW> confirm_sum_flowDataAccessList = confirm_sum_flowDal.GetAllCONFIRM_SUM_FLOWList();
            // A null from the DAL becomes null, not an empty list. Each row costs one user lookup
            // during the mapping.
            if (confirm_sum_flowDataAccessList != null)
                return confirm_sum_flowDataAccessList.Select(DataAccessToBussiness).ToList();
            return null;
        }
        #endregion

        #region 取得单个合同项目确认流水实体对象

        /// <summary>
        /// 取得合同项目确认流水实体
        /// </summary>
        /// <param name="contract_confirm_sum_id">合同项目确认流水标识</param>
        /// <returns>合同项目确认流水业务实体</returns>
        public CONFIRM_SUM_FLOWEntity GetCONFIRM_SUM_FLOWByID(int contract_confirm_sum_id)
        {
            CONFIRM_SUM_FLOWDAL confirm_sum_flowDal = new CONFIRM_SUM_FLOWDAL();
            // The DAL is queried twice: once for the null test and once for the object that is
            // converted.
            if (confirm_sum_flowDal.GetCONFIRM_SUM_FLOWByID(contract_confirm_sum_id) != null)
                return DataAccessToBussiness(confirm_sum_flowDal.GetCONFIRM_SUM_FLOWByID(contract_confirm_sum_id));
            return null;
        }
        #endregion

        #region 保存合同项目确认流水


        /// <summary>
        /// 保存合同项目确认流水
        /// </summary>
        /// <param name="confirm_sum_flowEntity">合同项目确认流水实体</param>
        /// <param name="id">返回ID</param>
        /// <returns>大于0表示成功，其他失败</returns>
        public int UpdateCONFIRM_SUM_FLOW(CONFIRM_SUM_FLOWEntity confirm_sum_flowEntity, ref int id)
        {

            // For example, CONTRACT_CONFIRM_SUM_ID 0 gets a sequence value, say 12, written into
            // the caller's entity; id becomes 12 and a create runs. Any other value, such as 8,
            // sets id to 8 and runs an update.
            CONFIRM_SUM_FLOWDAL confirm_sum_flowDal = new CONFIRM_SUM_FLOWDAL();
            //新增
            if (confirm_sum_flowEntity.CONTRACT_CONFIRM_SUM_ID == 0)
            {
                //创建主键流水
                confirm_sum_flowEntity.CONTRACT_CONFIRM_SUM_ID = new CONFIRM_SUM_FLOWDAL().GetSequence();

                // id is set before the insert, so it carries the new key whatever
                // CreateCONFIRM_SUM_FLOW returns.
                id = confirm_sum_flowEntity.CONTRACT_CONFIRM_SUM_ID;
                return confirm_sum_flowDal.CreateCONFIRM_SUM_FLOW(BussinessToDataAccess(confirm_sum_flowEntity));
            }
            //修改
            id = confirm_sum_flowEntity.CONTRACT_CONFIRM_SUM_ID;
            return confirm_sum_flowDal.UpdateCONFIRM_SUM_FLOW(BussinessToDataAccess(confirm_sum_flowEntity));
        }
        #endregion

        #region 新增合同项目确认流水

        /// <summary>
        /// 新增合同项目确认流水
        /// </summary>
        /// <param name="confirm_sum_flowEntity">合同项目确认流水实体</param>
        /// <returns>大于0表示成功，其他失败</returns>
        public int CreateCONFIRM_SUM_FLOW(CONFIRM_SUM_FLOWEntity confirm_sum_flowEntity)
        {
            // A new key is always assigned here, overwriting any existing CONTRACT_CONFIRM_SUM_ID
            // on the caller's entity.
            CONFIRM_SUM_FLOWDAL confirm_sum_flowDal = new CONFIRM_SUM_FLOWDAL();
            //创建主键流水
            confirm_sum_flowEntity.CONTRACT_CONFIRM_SUM_ID = new CONFIRM_SUM_FLOWDAL().GetSequence();
            return confirm_sum_flowDal.CreateCONFIRM_SUM_FLOW(BussinessToDataAccess(confirm_sum_flowEntity));
        }
        #endregion
        #region 批量删除合同项目确认流水

        /// <summary>
        /// 批量删除合同项目确认流水
        /// </summary>
        /// <param name="contract_confirm_sum_idList">合同项目确认流水</param>
        /// <returns>大于0表示成功，其他失败</returns>
        public int RemoveCONFIRM_SUM_FLOW(List<string> contract_confirm_sum_idList)
        {
            CONFIRM_SUM_FLOWDAL confirm_sum_flowDal = new CONFIRM_SUM_FLOWDAL();
            // The id strings go to the DAL unchanged, and the DAL handles empty or invalid
            // entries.
            return confirm_sum_flowDal.RemoveCONFIRM_SUM_FLOW(contract_confirm_sum_idList);
        }
        #endregion

        #region 内部方法

        /// <summary>
        /// 数据访问实体转换为业务实体
        /// </summary>
        /// <param name="confirm_sum_flow">合同项目确认流水数据访问实体</param>
        /// <returns>合同项目确认流水业务实体</returns>
        private CONFIRM_SUM_FLOWEntity DataAccessToBussiness(CONFIRM_SUM_FLOW confirm_sum_flow)
        {
            // Nine stored columns are copied one to one. OPER_NAME is derived from USERDAL by
            // OPER_ID and the result is used directly, which means one user query per conversion.
            CONFIRM_SUM_FLOWEntity entity = new CONFIRM_SUM_FLOWEntity
            {
                CONTRACT_CONFIRM_SUM_ID = confirm_sum_flow.CONTRACT_CONFIRM_SUM_ID,
                CONTRACT_CONFIRM_ID = confirm_sum_flow.CONTRACT_CONFIRM_ID,
                CONTRACT_CHANGE_ID = confirm_sum_flow.CONTRACT_CHANGE_ID,

                CONFIRM_DECLEAR_SUM = confirm_sum_flow.CONFIRM_DECLEAR_SUM,
                K2_FLAG = confirm_sum_flow.K2_FLAG,
                K2_TIME = confirm_sum_flow.K2_TIME,
                K2_SUM = confirm_sum_flow.K2_SUM,
                OPER_ID = confirm_sum_flow.OPER_ID,
                OPER_TIME = confirm_sum_flow.OPER_TIME,

                OPER_NAME = new USERDAL().GetUSERByID(confirm_sum_flow.OPER_ID).LOGIN_NAME,
               
            };
            return entity;
        }

        /// <summary>
        /// 业务实体转换为数据访问实体
        /// </summary>
        /// <param name="entity">合同项目确认流水业务实体</param>
        /// <returns>合同项目确认流水数据访问实体</returns>
        private CONFIRM_SUM_FLOW BussinessToDataAccess(CONFIRM_SUM_FLOWEntity entity)
        {
            // This reverses the mapping above. OPER_NAME is left out, so only the nine stored
            // columns are written, and a new field must be added to both mappers.
            CONFIRM_SUM_FLOW confirm_sum_flow = new CONFIRM_SUM_FLOW
            {
                CONTRACT_CONFIRM_SUM_ID = entity.CONTRACT_CONFIRM_SUM_ID,
                CONTRACT_CONFIRM_ID = entity.CONTRACT_CONFIRM_ID,
                CONTRACT_CHANGE_ID = entity.CONTRACT_CHANGE_ID,
                CONFIRM_DECLEAR_SUM = entity.CONFIRM_DECLEAR_SUM,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                K2_SUM = entity.K2_SUM,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };
            return confirm_sum_flow;
        }
        #endregion
    }
}
