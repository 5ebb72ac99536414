/*
 * Business-layer facade over FEE_APPROVAL_FLOWDAL for fee approval flow records. Every public
 * method makes its own DAL instance, and the class has no fields, so its methods need no
 * particular call order. Reads come back in one of three ways: as data-access entities mapped
 * field by field through DataAccessToBussiness, as DataTables turned into entity lists by
 * CommonFunction.DataTableToEntity, or as raw DataTables and counts passed straight through.
 * Writes go the other way through BussinessToDataAccess. UpdateFEE_APPROVAL_FLOW chooses insert or
 * update by whether FEE_APPROVAL_ID is zero, and returns the key through its ref parameter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CostSys.Business.Entities.CONTRACT;

namespace CostSys.Common.BLL.CONTRACT
{
    public class FEE_APPROVAL_FLOWBLL
    {
        /// <summary>
        /// 加载所有FEE_APPROVAL_FLOW
        /// </summary>
        /// <returns>FEE_APPROVAL_FLOW集合列表</returns>
        public List<FEE_APPROVAL_FLOWEntity> GetAllFEE_APPROVAL_FLOWList()

        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // The DAL returns typed data-access entities here rather than a DataTable, so the
            // hand-written mapping below is used instead of the generic DataTable converter.
            IList<CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW> tempList = provider.GetAllFEE_APPROVAL_FLOWList();
            if (tempList != null)
            {
                // Each row is mapped on its own into a new list. An empty source gives an empty
                // list, not null.
                return tempList.Select(fee_approval_flow => DataAccessToBussiness(fee_approval_flow)).ToList();
            }
            // A null from the DAL is passed on as null rather than as an empty list, so callers
            // must check for both.
            return null;
        }
        /// <summary>
        /// 根据id获取FEE_APPROVAL_FLOW
        /// </summary>
        /// <returns>FEE_APPROVAL_FLOW实体</returns>
        public FEE_APPROVAL_FLOWEntity GetFEE_APPROVAL_FLOWByID(int fee_approval_id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // The null check comes first because DataAccessToBussiness reads every property of its
            // argument without checking it.
            if (provider.GetFEE_APPROVAL_FLOWByID(fee_approval_id) != null)
            {
                return DataAccessToBussiness(provider.GetFEE_APPROVAL_FLOWByID(fee_approval_id));
            }
            return null;
        }

        /// <summary>
        /// 根据FEE_APPROVAL_ID获取FEE_APPROVAL_FLOW(获取实体)
        /// </summary>
        /// <returns>FEE_APPROVAL_FLOW集合列表</returns>
        public List<FEE_APPROVAL_FLOWEntity> GetFEE_APPROVAL_FLOWByID2(int fee_approval_id)
        {

            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // This lookup yields a DataTable, so the result is a list built by DataTableToEntity
            // rather than a single entity. Only a null table returns null; a table with no rows
            // still goes to the converter.
            DataTable temp = provider.GetFEE_APPROVAL_FLOWByID2(fee_approval_id);
            if (temp != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<FEE_APPROVAL_FLOWEntity>(temp);
            }
            return null;
        }

        /// <summary>
        /// 根据条件获取FEE_APPROVAL_FLOW
        /// </summary>
        /// <returns>FEE_APPROVAL_FLOW集合列表</returns>
        public List<FEE_APPROVAL_FLOWEntity> GetFEE_APPROVAL_FLOWByOID(int obj_id, string fee_appr_display_id, string contract_display_id, string remark, string wf_state, string user_id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();

            // All six filter values go to the DAL unchanged, and the DAL decides how each one
            // narrows the query.
            if (provider.GetFEE_APPROVAL_FLOWByOID(obj_id, fee_appr_display_id, contract_display_id, remark, wf_state, user_id) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<FEE_APPROVAL_FLOWEntity>(provider.GetFEE_APPROVAL_FLOWByOID(obj_id, fee_appr_display_id, contract_display_id, remark, wf_state, user_id));
            }
            return null;
        }
        /// <summary>
        /// 根据条件获取FEE_APPROVAL_FLOW记录数
        /// </summary>
        /// <returns>记录数</returns>
        public int GetFEE_APPROVAL_FLOWByOID_COUNT(int obj_id, string fee_appr_display_id, string contract_display_id, string remark, string wf_state, string user_id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // Takes the same six filters as GetFEE_APPROVAL_FLOWByOID and
            // GetFEE_APPROVAL_FLOWByOID_FY, so a caller can pair this count with a page from the
            // _FY method to work out page totals.
            int count = provider.GetFEE_APPROVAL_FLOWByOID_COUNT(obj_id, fee_appr_display_id, contract_display_id, remark, wf_state, user_id);
            return count;
        }
        /// <summary>
        /// 根据条件获取FEE_APPROVAL_FLOW
        /// </summary>
        /// <returns>FEE_APPROVAL_FLOW集合列表</returns>
        public List<FEE_APPROVAL_FLOWEntity> GetFEE_APPROVAL_FLOWByOID_FY(int obj_id, string fee_appr_display_id, string contract_display_id, string remark, string wf_state, string user_id, int pageIndex, int pageSize)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();

            // pageIndex and pageSize are forwarded without checks, so whether pages start at zero
            // or one, and how a size of zero is handled, is left to the DAL.
            if (provider.GetFEE_APPROVAL_FLOWByOID_FY(obj_id, fee_appr_display_id, contract_display_id, remark, wf_state, user_id, pageIndex, pageSize) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<FEE_APPROVAL_FLOWEntity>(provider.GetFEE_APPROVAL_FLOWByOID_FY(obj_id, fee_appr_display_id, contract_display_id, remark, wf_state, user_id, pageIndex, pageSize));
            }
            return null;
        }
        /// <summary>
        /// 根据费用审批流水号查询
        /// </summary>
        /// <returns>FEE_APPROVAL_FLOW实体</returns>
        public FEE_APPROVAL_FLOWEntity GetFEE_APPROVAL_FLOWByCDID(string fee_appr_display_id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // Looks the record up by its display id string rather than by the numeric key. It
            // returns one mapped entity, or null when the DAL finds nothing.
            if (provider.GetFEE_APPROVAL_FLOWByCDID(fee_appr_display_id) != null)
            {
                return DataAccessToBussiness(provider.GetFEE_APPROVAL_FLOWByCDID(fee_appr_display_id));
            }
            return null;
        }

        /// <summary>
        /// 更新FEE_APPROVAL_FLOW，如果不存在则创建FEE_APPROVAL_FLOW
        /// </summary>
        /// <returns>int</returns>
        public int UpdateFEE_APPROVAL_FLOW(FEE_APPROVAL_FLOWEntity fee_approval_flowEntity,ref int id)
        {
            // Zero in FEE_APPROVAL_ID marks a new record. For example, an entity with key 0 gets
            // the next sequence value, say 57; id becomes 57 and a row is created. An entity with
            // key 12 keeps 12; id becomes 12 and the row is updated. The int returned is whatever
            // the DAL create or update call returns.
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            //1.判断是更新还是创建
            if (fee_approval_flowEntity.FEE_APPROVAL_ID == 0)
            {
                //1.1如果是系列则创建主键，再插入数据
                fee_approval_flowEntity.FEE_APPROVAL_ID = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL().GetSequence();
                // The sequence value is written to the entity and to id before the insert runs.
                // This way the mapped data-access entity carries the new key, and the caller's id
                // is already set when CreateFEE_APPROVAL_FLOW is reached.
                id = fee_approval_flowEntity.FEE_APPROVAL_ID;
                return provider.CreateFEE_APPROVAL_FLOW(this.BussinessToDataAccess(fee_approval_flowEntity));
            }
            else
            {
                //1.2更新数据
                id = fee_approval_flowEntity.FEE_APPROVAL_ID;
                // Any nonzero key, negative values included, is sent down the update path. The
                // entity's FEE_APPROVAL_ID is the key the DAL receives for the row.
                return provider.UpdateFEE_APPROVAL_FLOW(this.BussinessToDataAccess(fee_approval_flowEntity));
            }
        }

        /// <summary>
        /// 创建FEE_APPROVAL_FLOW
        /// </summary>
        /// <returns></returns>
        public int CreateFEE_APPROVAL_FLOW(FEE_APPROVAL_FLOWEntity fee_approval_flowEntity)
        {
            // Unlike UpdateFEE_APPROVAL_FLOW, this always draws a fresh key from the sequence and
            // replaces whatever FEE_APPROVAL_ID the entity held. It has no ref parameter to return
            // that key.
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            //1.如果是系列则创建主键，再插入数据
            fee_approval_flowEntity.FEE_APPROVAL_ID = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL().GetSequence();
            return provider.CreateFEE_APPROVAL_FLOW(this.BussinessToDataAccess(fee_approval_flowEntity));
        }
        /// <summary>
        /// 删除FEE_APPROVAL_FLOW
        /// </summary>
        /// <returns>int</returns>
        public int RemoveFEE_APPROVAL_FLOW(List<string> fee_approval_idList)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // Keys arrive as strings and are forwarded as one list. The int result comes from the
            // DAL.
            return provider.RemoveFEE_APPROVAL_FLOW(fee_approval_idList);
        }

        /// <summary>
        /// 将数据表中的实体转化为业务逻辑实体
        /// </summary>
        /// <returns>FEE_APPROVAL_FLOW业务逻辑实体</returns>
        private FEE_APPROVAL_FLOWEntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW fee_approval_flow)
        {
            // Copies all twenty properties one to one. BussinessToDataAccess mirrors this list, so
            // a property added to both entity types must be added to both initializers, or it will
            // be dropped when records are read or written.
            FEE_APPROVAL_FLOWEntity entity = new FEE_APPROVAL_FLOWEntity
            {
                FEE_APPROVAL_ID = fee_approval_flow.FEE_APPROVAL_ID,
                FEE_APPR_DISPLAY_ID = fee_approval_flow.FEE_APPR_DISPLAY_ID,
                CONTRACT_ID = fee_approval_flow.CONTRACT_ID,
                CONTRACT_CHANGE_ID = fee_approval_flow.CONTRACT_CHANGE_ID,
                REMARK = fee_approval_flow.REMARK,
                CHANGE_UNIT = fee_approval_flow.CHANGE_UNIT,
                REVIEW_PRICE_TYPE = fee_approval_flow.REVIEW_PRICE_TYPE,
                HT_FEE = fee_approval_flow.HT_FEE,
                DECLEAR_FEE = fee_approval_flow.DECLEAR_FEE,
                CONFIRM_FEE = fee_approval_flow.CONFIRM_FEE,
                CHANGE_FEE = fee_approval_flow.CHANGE_FEE,
                REVIEW_INSTRUCTIONS = fee_approval_flow.REVIEW_INSTRUCTIONS,
                CONTACT_ID = fee_approval_flow.CONTACT_ID,
                OBJ_ID = fee_approval_flow.OBJ_ID,
                OPER_TIME = fee_approval_flow.OPER_TIME,
                OPER_ID = fee_approval_flow.OPER_ID,
                K2_FLAG = fee_approval_flow.K2_FLAG,
                K2_TIME = fee_approval_flow.K2_TIME,
                GH_FLAG = fee_approval_flow.GH_FLAG,
                APPROVAL_TYPE=fee_approval_flow.APPROVAL_TYPE
            };
            return entity;
        }
        /// <summary>
        /// 将业务逻辑实体转化为数据表实体
        /// </summary>
        /// <returns>FEE_APPROVAL_FLOW数据表实体实体</returns>
        private CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW BussinessToDataAccess(FEE_APPROVAL_FLOWEntity entity)
        {
            // Builds a new data-access object from the business entity for the create and update
            // calls. The entity passed in is only read here.
            CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW fee_approval_flow = new CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW
            {
                FEE_APPROVAL_ID = entity.FEE_APPROVAL_ID,
                FEE_APPR_DISPLAY_ID = entity.FEE_APPR_DISPLAY_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
                CONTRACT_CHANGE_ID = entity.CONTRACT_CHANGE_ID,
                REMARK = entity.REMARK,
                CHANGE_UNIT = entity.CHANGE_UNIT,
                REVIEW_PRICE_TYPE = entity.REVIEW_PRICE_TYPE,
                HT_FEE = entity.HT_FEE,
                DECLEAR_FEE = entity.DECLEAR_FEE,
                CONFIRM_FEE = entity.CONFIRM_FEE,
                CHANGE_FEE = entity.CHANGE_FEE,
                REVIEW_INSTRUCTIONS = entity.REVIEW_INSTRUCTIONS,
                CONTACT_ID = entity.CONTACT_ID,
                OBJ_ID = entity.OBJ_ID,
                OPER_TIME = entity.OPER_TIME,
                OPER_ID = entity.OPER_ID,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                GH_FLAG = entity.GH_FLAG,
                APPROVAL_TYPE=entity.APPROVAL_TYPE
            };
            return fee_approval_flow;
        }

        /// <summary>
        /// 审批费用审批表
        /// </summary>
        /// <returns>int</returns>
        public int ApprovalFEE_APPROVAL_FLOWByID(int id, string k2_flag, string k2_time)
        {

            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // k2_flag and k2_time are strings passed to the DAL as given, without parsing or
            // validation in this layer.
            return provider.ApprovalFEE_APPROVAL_FLOWByID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// 审批费用审批表
        /// </summary>
        /// <returns>int</returns>
        public int ApprovalFEE_APPROVAL_FLOWByID(int id, string k2_flag, string k2_time,string flowId)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // Same as the three-argument overload, but also forwards flowId to the DAL's
            // four-argument method.
            return provider.ApprovalFEE_APPROVAL_FLOWByID(id,k2_flag,k2_time, flowId);
        }

        /// <summary>
        /// 查有k2单据的费用审批数据
        /// </summary>
        /// <returns></returns>
        public DataTable getFEE_APPROVAL_FLOWK2ByID(int id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // Returns the DAL's DataTable as is, with no conversion to entities, so callers read
            // its columns directly.
            return provider.getFEE_APPROVAL_FLOWK2ByID(id);
        }

        /// <summary>
        /// 查有EC单据的费用审批数据
        /// </summary>
        /// <returns></returns>
        public DataTable getFEE_APPROVAL_FLOWECByID(int id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // Passes straight through like getFEE_APPROVAL_FLOWK2ByID, but calls the DAL's EC
            // query.
            return provider.getFEE_APPROVAL_FLOWECByID(id);
        }
        /// <summary>
        /// 相关计划
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetFEE_APPROVAL_FLOW_PLAN_K2ByID(int contract_id,int fee_id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // The overloads differ only in whether obj_id is forwarded. The two-argument form
            // calls the DAL's two-argument query.
            return provider.GetFEE_APPROVAL_FLOW_PLAN_K2ByID(contract_id, fee_id);
        }

        /// <summary>
        /// 相关计划
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetFEE_APPROVAL_FLOW_PLAN_K2ByID(int contract_id, int fee_id,int obj_id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // Adds obj_id to the arguments sent to the DAL and returns its table unchanged.
            return provider.GetFEE_APPROVAL_FLOW_PLAN_K2ByID(contract_id, fee_id, obj_id);
        }

        /// <summary>
        /// 相关计划
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetFEE_APPROVAL_FLOW_PLAN_ECByID(int contract_id, int fee_id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // The EC counterpart of GetFEE_APPROVAL_FLOW_PLAN_K2ByID with the same two arguments,
            // returning the DAL's table without conversion.
            return provider.GetFEE_APPROVAL_FLOW_PLAN_ECByID(contract_id, fee_id);
        }

        /// <summary>
        /// 相关计划
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetFEE_APPROVAL_FLOW_PLAN_ECByID(int contract_id, int fee_id, int obj_id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_APPROVAL_FLOWDAL();
            // Forwards obj_id as well as contract_id and fee_id to the DAL's three-argument EC
            // query, like the matching K2 overload.
            return provider.GetFEE_APPROVAL_FLOW_PLAN_ECByID(contract_id, fee_id, obj_id);
        }
    }
}
