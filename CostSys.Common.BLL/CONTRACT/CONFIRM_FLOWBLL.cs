/*
 * Wraps CONFIRM_FLOWDAL for the business layer. Each public method creates its own DAL object,
 * calls the DAL method of the same name, and either returns the result as it is or converts it, so
 * no state is kept between calls. Whole-record reads turn data-access CONFIRM_FLOW objects into
 * CONFIRM_FLOWEntity through DataAccessToBussiness, which also loads the operator's login name
 * through USERDAL. The filtered, paged and to-do queries get a DataTable back, and
 * DataTableToEntity maps it into CONFIRM_FLOWEntity2 or CONFIRM_FLOWEntity3 lists. Writes go the
 * other way through BussinessToDataAccess, and a CONTRACT_CONFIRM_ID of 0 marks a record that is
 * new and still needs a key from GetSequence.
 */
using System.Linq;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Collections.Generic;
using System.Data;
using CostSys.Common.DAL.BAS;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// 合同项目确认流水表业务逻辑类
    /// </summary>
    public class CONFIRM_FLOWBLL
    {
        #region 获取合同项目确认流水列表

        /// <summary>
        /// 获取合同项目确认流水列表
        /// </summary>
        /// <returns>合同项目确认流水列表业务实体结果集</returns>
        public List<CONFIRM_FLOWEntity> GetAllCONFIRM_FLOWList()
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            IList<CONFIRM_FLOW> confirm_flowDataAccessList = confirm_flowDal.GetAllCONFIRM_FLOWList();
            // A null from the DAL is returned as null, not as an empty list, so callers must check
            // for it. Select runs DataAccessToBussiness once per row, so every row also costs one
            // user lookup.
            if (confirm_flowDataAccessList != null)
                return confirm_flowDataAccessList.Select(DataAccessToBussiness).ToList();
            return null;
        }
        #endregion

        #region 取得单个合同项目确认流水实体对象

        /// <summary>
        /// 取得合同项目确认流水实体
        /// </summary>
        /// <param name="contract_confirm_id">合同项目确认流水标识</param>
        /// <returns>合同项目确认流水业务实体</returns>
        public CONFIRM_FLOWEntity GetCONFIRM_FLOWByID(int contract_confirm_id)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // The DAL query is issued twice: once for the null test and again to get the object
            // that is converted.
            if (confirm_flowDal.GetCONFIRM_FLOWByID(contract_confirm_id) != null)
                return DataAccessToBussiness(confirm_flowDal.GetCONFIRM_FLOWByID(contract_confirm_id));
            return null;
        }
        #endregion

        #region 获取合同项目确认流水列表

        /// <summary>
        /// 获取合同项目确认流水列表（分页获取）
        /// </summary>
        /// <returns>合同项目确认流水列表业务实体结果集</returns>
        public List<CONFIRM_FLOWEntity2> GetCONFIRM_FLOWByCID_FY(int obj_id, string contract_change_display_id, string contact_display_id, string partnerb_unit, string contract_display_id, string confrim_display_id, string wf_state, string user_id, int pageIndex, int pageSize)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // The DAL result is tested for null and then fetched a second time to be mapped.
            // pageIndex and pageSize pass through unchanged, and the DAL decides how they are
            // read. For the total that goes with a page, call GetCONFIRM_FLOWByCID_COUNT with the
            // same eight filter values.
            if (confirm_flowDal.GetCONFIRM_FLOWByCID_FY(obj_id, contract_change_display_id, contact_display_id, partnerb_unit, contract_display_id, confrim_display_id, wf_state, user_id, pageIndex, pageSize) != null)
                return Common.Utility.Funtion.CommonFunction.DataTableToEntity<CONFIRM_FLOWEntity2>(confirm_flowDal.GetCONFIRM_FLOWByCID_FY(obj_id, contract_change_display_id, contact_display_id, partnerb_unit, contract_display_id, confrim_display_id, wf_state, user_id, pageIndex, pageSize));
            return null;
        }

        #endregion

        #region 获取合同项目确认流水列表记录数

        /// <summary>
        /// 获取合同项目确认流水列表记录数
        /// </summary>
        /// <returns>合同项目确认流水列表记录数</returns>
        public int GetCONFIRM_FLOWByCID_COUNT(int obj_id, string contract_change_display_id, string contact_display_id, string partnerb_unit, string contract_display_id, string confrim_display_id, string wf_state, string user_id)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // This takes the same eight filters as the paged query, without the paging arguments.
            // The count only matches the pages when the caller passes identical filter values to
            // both methods.
            return confirm_flowDal.GetCONFIRM_FLOWByCID_COUNT(obj_id, contract_change_display_id, contact_display_id, partnerb_unit, contract_display_id, confrim_display_id, wf_state, user_id);
        }

        #endregion

        #region 获取合同项目确认流水列表

        /// <summary>
        /// 获取合同项目确认流水列表
        /// </summary>
        /// <returns>合同项目确认流水列表业务实体结果集</returns>
        public List<CONFIRM_FLOWEntity2> GetCONFIRM_FLOWByCID(int obj_id, string contract_change_display_id, string contact_display_id, string partnerb_unit, string contract_display_id, string confrim_display_id, string wf_state, string user_id)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // This is the unpaged form of the same filtered query. It also calls the DAL twice,
            // once for the null test and once for the mapping.
            if (confirm_flowDal.GetCONFIRM_FLOWByCID(obj_id, contract_change_display_id, contact_display_id, partnerb_unit, contract_display_id, confrim_display_id, wf_state, user_id) != null)
                return Common.Utility.Funtion.CommonFunction.DataTableToEntity<CONFIRM_FLOWEntity2>(confirm_flowDal.GetCONFIRM_FLOWByCID(obj_id, contract_change_display_id, contact_display_id, partnerb_unit, contract_display_id, confrim_display_id, wf_state, user_id));
            return null;
        }

        #endregion

        #region 获取列表

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<CONFIRM_FLOWEntity2> GetCONFIRM_FLOWBy_ID(int obj_id,int contract_confirm_id)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // The result is a list even though both keys are given, because it is built from
            // whatever rows the DataTable holds.
            if (confirm_flowDal.GetCONFIRM_FLOWBy_ID(obj_id,contract_confirm_id) != null)
                return Common.Utility.Funtion.CommonFunction.DataTableToEntity<CONFIRM_FLOWEntity2>(confirm_flowDal.GetCONFIRM_FLOWBy_ID(obj_id,contract_confirm_id));
            return null;
        }
        #endregion

        #region 获取待办列表

        /// <summary>
        /// 获取待办列表
        /// </summary>
        /// <returns></returns>
        public List<CONFIRM_FLOWEntity3> GetCONFIRM_FLOWByOTID(int obj_id, int type)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // The to-do query result is mapped into CONFIRM_FLOWEntity3. type is passed through
            // without a check.
            if (confirm_flowDal.GetCONFIRM_FLOWByOTID(obj_id, type) != null)
                return Common.Utility.Funtion.CommonFunction.DataTableToEntity<CONFIRM_FLOWEntity3>(confirm_flowDal.GetCONFIRM_FLOWByOTID(obj_id, type));
            return null;
        }
        #endregion

        #region 获取待办列表-泛化用

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<CONFIRM_FLOWEntity3> GetCONFIRM_FLOWByOTID_isFEE(int obj_id, int type)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // This has the same shape and result type as GetCONFIRM_FLOWByOTID but uses a
            // different DAL query. As there, the DAL is called twice.
            if (confirm_flowDal.GetCONFIRM_FLOWByOTID_isFEE(obj_id, type) != null)
                return Common.Utility.Funtion.CommonFunction.DataTableToEntity<CONFIRM_FLOWEntity3>(confirm_flowDal.GetCONFIRM_FLOWByOTID_isFEE(obj_id, type));
            return null;
        }
        #endregion

        #region 取得K2提交所需的实体对象列表

        /// <summary>
        /// 取得K2提交所需的实体对象列表
        /// </summary>
        /// <param name="id">主表流水标识</param>
        /// <returns>K2提交所需的实体对象列表业务实体</returns>
        public DataTable GetCONFIRM_FLOW_K2ByID(int id)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // The DataTable is returned raw, without a null check or any mapping, so its columns
            // are whatever the DAL query yields.
            return confirm_flowDal.GetCONFIRM_FLOW_K2ByID(id);
        }
        #endregion 

        #region 取得EC提交所需的实体对象列表

        /// <summary>
        /// 取得EC提交所需的实体对象列表
        /// </summary>
        /// <param name="id">主表流水标识</param>
        /// <returns>EC提交所需的实体对象列表业务实体</returns>
        public DataTable GetCONFIRM_FLOW_ECByID(int id)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // This is the same pass-through as the K2 variant, for the EC submission data.
            return confirm_flowDal.GetCONFIRM_FLOW_ECByID(id);
        }
        #endregion  

        #region 保存合同项目确认流水


        /// <summary>
        /// 保存合同项目确认流水
        /// </summary>
        /// <param name="confirm_flowEntity">合同项目确认流水实体</param>
        /// <param name="id">返回ID</param>
        /// <returns>大于0表示成功，其他失败</returns>
        public int UpdateCONFIRM_FLOW(CONFIRM_FLOWEntity confirm_flowEntity, ref int id)
        {

            // The key decides between insert and update. For example, an entity with
            // CONTRACT_CONFIRM_ID 0 gets a key from GetSequence, say 57, written into the caller's
            // object; id becomes 57 and CreateCONFIRM_FLOW runs. An entity with 42 gives id 42 and
            // goes to UpdateCONFIRM_FLOW. GetSequence is called on a second DAL instance.
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            //新增
            if (confirm_flowEntity.CONTRACT_CONFIRM_ID == 0)
            {
                //创建主键流水
                confirm_flowEntity.CONTRACT_CONFIRM_ID = new CONFIRM_FLOWDAL().GetSequence();
              
                // id is assigned before the insert runs, so it holds the new key even when the
                // insert returns 0 or less.
                id = confirm_flowEntity.CONTRACT_CONFIRM_ID;
                return confirm_flowDal.CreateCONFIRM_FLOW(BussinessToDataAccess(confirm_flowEntity));
            }
            //修改
            id = confirm_flowEntity.CONTRACT_CONFIRM_ID;
            // Any key other than 0, including a negative one, is treated as an existing record and
            // sent to update.
            return confirm_flowDal.UpdateCONFIRM_FLOW(BussinessToDataAccess(confirm_flowEntity));
        }
        #endregion

        #region 根据ID更新合同项目确认流水状态

        /// <summary>
        /// 根据ID更新合同项目确认流水状态
        /// <param name="id">ID</param> 
        /// <param name="k2_flag">K2标记</param>  
        /// <param name="k2_time">K2提交时间</param>  
        /// <param name="flowId">K2实例Id</param>  
        /// <returns>大于0表示成功，其他失败</returns>
        /// </summary>
        public int ApprovalCONFIRM_FLOWByID(int id, string k2_flag, string k2_time, string flowId)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // The flag, the time string and the instance id go straight to the DAL with no parsing
            // or checks at this layer.
            return confirm_flowDal.ApprovalCONFIRM_FLOWByID(id, k2_flag, k2_time, flowId);
        }
        #endregion

        #region 根据ID更新合同项目确认流水状态 无实例Id

        /// <summary>
        /// 根据ID更新合同项目确认流水状态
        /// <param name="id">ID</param> 
        /// <param name="k2_flag">K2标记</param>  
        /// <param name="k2_time">K2提交时间</param>  
        /// <returns>大于0表示成功，其他失败</returns>
        /// </summary>
        public int ApprovalCONFIRM_FLOWByID(int id, string k2_flag, string k2_time)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // This overload has no flowId. What happens to the instance id column is up to this
            // DAL overload.
            return confirm_flowDal.ApprovalCONFIRM_FLOWByID(id, k2_flag, k2_time);
        }
        #endregion

        #region 新增合同项目确认流水

        /// <summary>
        /// 新增合同项目确认流水
        /// </summary>
        /// <param name="confirm_flowEntity">合同项目确认流水实体</param>
        /// <returns>大于0表示成功，其他失败</returns>
        public int CreateCONFIRM_FLOW(CONFIRM_FLOWEntity confirm_flowEntity)
        {
            // A new key is always taken from GetSequence here, replacing any CONTRACT_CONFIRM_ID
            // already set on the entity, which UpdateCONFIRM_FLOW does not do. The caller can read
            // the key back from the changed entity afterwards.
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            //创建主键流水
            confirm_flowEntity.CONTRACT_CONFIRM_ID = new CONFIRM_FLOWDAL().GetSequence();
            return confirm_flowDal.CreateCONFIRM_FLOW(BussinessToDataAccess(confirm_flowEntity));
        }
        #endregion
        #region 批量删除合同项目确认流水

        /// <summary>
        /// 批量删除合同项目确认流水
        /// </summary>
        /// <param name="contract_confirm_idList">合同项目确认流水</param>
        /// <returns>大于0表示成功，其他失败</returns>
        public int RemoveCONFIRM_FLOW(List<string> contract_confirm_idList)
        {
            CONFIRM_FLOWDAL confirm_flowDal = new CONFIRM_FLOWDAL();
            // The ids are passed as strings. How an empty list or a non-numeric id is handled is
            // decided in the DAL.
            return confirm_flowDal.RemoveCONFIRM_FLOW(contract_confirm_idList);
        }
        #endregion

        #region 内部方法

        /// <summary>
        /// 数据访问实体转换为业务实体
        /// </summary>
        /// <param name="confirm_flow">合同项目确认流水数据访问实体</param>
        /// <returns>合同项目确认流水业务实体</returns>
        private CONFIRM_FLOWEntity DataAccessToBussiness(CONFIRM_FLOW confirm_flow)
        {
            // The eleven stored columns are copied one to one. OPER_NAME is not a column: it comes
            // from loading the user with OPER_ID through USERDAL and reading LOGIN_NAME. That
            // result is used directly, so each conversion makes one user query.
            CONFIRM_FLOWEntity entity = new CONFIRM_FLOWEntity
            {
                CONTRACT_CONFIRM_ID = confirm_flow.CONTRACT_CONFIRM_ID,
                CONTRACT_CHANGE_ID = confirm_flow.CONTRACT_CHANGE_ID,
                K2_FLAG = confirm_flow.K2_FLAG,
                K2_TIME = confirm_flow.K2_TIME,
                K2_SUM = confirm_flow.K2_SUM,
                OPER_ID = confirm_flow.OPER_ID,
                OPER_TIME = confirm_flow.OPER_TIME,
                CONTRACT_CONFIRM_DISPLAY_ID = confirm_flow.CONTRACT_CONFIRM_DISPLAY_ID,
                CONTRACT_CONTACT_ID = confirm_flow.CONTRACT_CONTACT_ID,
                FINISH_DATE = confirm_flow.FINISH_DATE,
                OBJ_ID = confirm_flow.OBJ_ID,

                OPER_NAME = new USERDAL().GetUSERByID(confirm_flow.OPER_ID).LOGIN_NAME,
               
            };
            return entity;
        }

        /// <summary>
        /// 业务实体转换为数据访问实体
        /// </summary>
        /// <param name="entity">合同项目确认流水业务实体</param>
        /// <returns>合同项目确认流水数据访问实体</returns>
        private CONFIRM_FLOW BussinessToDataAccess(CONFIRM_FLOWEntity entity)
        {
            // This is the reverse of DataAccessToBussiness. OPER_NAME is not copied, so it is
            // never written. A field added to both entity types must be added to both mappers.
            CONFIRM_FLOW confirm_flow = new CONFIRM_FLOW
            {
                CONTRACT_CONFIRM_ID = entity.CONTRACT_CONFIRM_ID,
                CONTRACT_CHANGE_ID = entity.CONTRACT_CHANGE_ID,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                K2_SUM = entity.K2_SUM,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                CONTRACT_CONFIRM_DISPLAY_ID = entity.CONTRACT_CONFIRM_DISPLAY_ID,
                CONTRACT_CONTACT_ID = entity.CONTRACT_CONTACT_ID,
                FINISH_DATE = entity.FINISH_DATE,
                OBJ_ID = entity.OBJ_ID
            };
            return confirm_flow;
        }
        #endregion
    }
}
