/*
 * Business-layer access to 输变电费用确认 records: a filtered, paged list and a count that uses the same
 * filters, an unpaged list filtered by contract identifiers, create or update, delete, approval
 * and an EC summary table. All work goes through one CONTRACT_SXFYQRDAL held in a field, so every
 * call on an instance uses the same DAL object. List queries turn DataTables into entities with
 * CommonFunction.DataTableToEntity, and writes turn entities into data-access records with
 * BussinessToDataAccess. A FEE_CONFIRM_ID of 0 marks a new record, whose key is drawn from the DAL
 * sequence before the insert. Approval and the EC summary pass their arguments and results through
 * unchanged.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;

namespace CostSys.Common.BLL.CONTRACT
{
    public class CONTRACT_SXFYQRBLL
    {
        /// <summary>
        /// Created once per BLL instance and reused by every method below, unlike CONTACT_USERBLL,
        /// which creates a DAL per call.
        /// </summary>
        private CONTRACT_SXFYQRDAL dal = new CONTRACT_SXFYQRDAL();

        /// <summary>
        /// 根据查询条件，pageIndex和pageSize获取输变电费用确认列表
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public List<CONTRACT_SXFYQREntity> GetCONTRACT_SXFYQRLst(int obj_id,string contract_display_id,string contract_change_display_id,string contact_display_id,string change_unit,string wf_state,
            string date_begin, string date_end,string user_id,int pageIndex, int pageSize)
        {
            // Filters and paging are passed through unchecked; how pageIndex is counted and how
            // empty strings are treated is left to the DAL.
            var dt = dal.GetCONTRACT_SXFYQRLst(obj_id, contract_display_id, contract_change_display_id, contact_display_id, change_unit, wf_state, date_begin, date_end, user_id, pageIndex, pageSize);
            // A null table and a table with zero rows both give null, so an empty page reaches the
            // caller as null, never as an empty list.
            if (dt != null && dt.Rows.Count > 0)
            {
                return CommonFunction.DataTableToEntity<CONTRACT_SXFYQREntity>(dt);
            }
            return null;
        }

        /// <summary>
        /// 根据CONTRACT_CONTACT_ID，合同699编码，合同变更编号获取输变电表费用
        /// </summary>
        /// <returns></returns>
        public List<CONTRACT_SXFYQREntity> GetCONTRACT_SXFYQR_TZLst(int obj_id,string contract_display_id, string contract_change_display_id, string contact_display_id, string change_unit)
        {
            // Uses the same identifying filters as the paged list, but without workflow state,
            // date range, user or paging, so every matching row comes back at once.
            var dt = dal.GetCONTRACT_SXFYQR_TZLst(obj_id, contract_display_id, contract_change_display_id, contact_display_id, change_unit);
            if (dt != null && dt.Rows.Count > 0)
            {
                return CommonFunction.DataTableToEntity<CONTRACT_SXFYQREntity>(dt);
            }
            return null;
        }

        /// <summary>
        /// 根据查询条件获取输变电费用确认个数
        /// </summary>
        /// <returns></returns>
        public int GetCONTRACT_SXFYQR_COUNT(int obj_id,string contract_display_id, string contract_change_display_id, string contact_display_id, string change_unit, string wf_state,
            string date_begin, string date_end,string user_id)
        {
            // Takes the paged list's filters without pageIndex and pageSize, so the two can be
            // paired: a count of 45 with pageSize 20 gives 3 pages, the last holding 5 rows.
            var count = dal.GetCONTRACT_SXFYQR_COUNT(obj_id, contract_display_id, contract_change_display_id, contact_display_id, change_unit, wf_state, date_begin, date_end, user_id);
            return count;
        }

        /// <summary>
        /// 新增或更新输变电费用确认信息
        /// </summary>
        /// <param name="contract_sxfyqrEntity">输变电费用确认业务实体</param>
        /// <returns></returns>
        public int UpdateCONTRACT_SXFYQR(CONTRACT_SXFYQREntity contract_sxfyqrEntity,ref int id)
        {
            // Only exactly 0 selects the insert branch; any other id is sent as an update of an
            // existing row.
            if (contract_sxfyqrEntity.FEE_CONFIRM_ID == 0)
            {
                // The new key is written into the caller's entity and returned through id: with a
                // next sequence value of 108, both FEE_CONFIRM_ID and id become 108.
                contract_sxfyqrEntity.FEE_CONFIRM_ID=dal.GetSequence();
                id = contract_sxfyqrEntity.FEE_CONFIRM_ID;
                return dal.CreateCONTRACT_SXFYQR(BussinessToDataAccess(contract_sxfyqrEntity));
            }
            else
            {
                // id is set in both branches, so the caller always learns which record was
                // written.
                id = contract_sxfyqrEntity.FEE_CONFIRM_ID;
                return dal.UpdateCONTRACT_SXFYQR(BussinessToDataAccess(contract_sxfyqrEntity));
            }
        }

        /// <summary>
        /// 创建输变电费用确认信息
        /// </summary>
        /// <param name="contract_sxfyqrEntity">输变电费用确认业务实体</param>
        /// <returns></returns>
        public int CreateCONTRACT_SXFYQR(CONTRACT_SXFYQREntity contract_sxfyqrEntity)
        {
            // Any FEE_CONFIRM_ID already on the entity is replaced by a new sequence value, so
            // this always inserts.
            contract_sxfyqrEntity.FEE_CONFIRM_ID = dal.GetSequence();
            return dal.CreateCONTRACT_SXFYQR(BussinessToDataAccess(contract_sxfyqrEntity));
        }

        /// <summary>
        /// 根据唯一ID删除输变电费用确认信息
        /// </summary>
        /// <param name="fee_confirm_id">输变电费用确认唯一ID</param>
        /// <returns></returns>
        public int RemoveCONTRACT_SXFYQR(int fee_confirm_id)
        {
           // Deletes by a single id; the int result is whatever the DAL reports.
           return dal.RemoveCONTRACT_SXFYQR(fee_confirm_id);
        }

        #region 转换
        /// <summary>
        /// 数据访问转换为业务实体范例
        /// </summary>
        private CONTRACT_SXFYQREntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR contract_sxfyqr)
        {
            CONTRACT_SXFYQREntity bEntity = new CONTRACT_SXFYQREntity()
            {
                FEE_CONFIRM_ID = contract_sxfyqr.FEE_CONFIRM_ID,
                FEE_DISPLAY_ID = contract_sxfyqr.FEE_DISPLAY_ID,
                OBJ_ID = contract_sxfyqr.OBJ_ID,
                CONTRACT_CONTACT_ID = contract_sxfyqr.CONTRACT_CONTACT_ID,
                PROFESSIONAL = contract_sxfyqr.PROFESSIONAL,
                FINISH_DATE = contract_sxfyqr.FINISH_DATE,
                FINISH_INFO = contract_sxfyqr.FINISH_INFO,
                DECLEAR_FEE = contract_sxfyqr.DECLEAR_FEE,
                CONFIRM_FEE = contract_sxfyqr.CONFIRM_FEE,
                REMARK = contract_sxfyqr.REMARK,
                K2_FLAG = contract_sxfyqr.K2_FLAG,
                K2_TIME = contract_sxfyqr.K2_TIME,
                PROCESSID = contract_sxfyqr.PROCESSID,
                OPER_ID = contract_sxfyqr.OPER_ID,
                OPER_TIME = contract_sxfyqr.OPER_TIME,
                DELETE_FLAG = contract_sxfyqr.DELETE_FLAG
            };
            return bEntity;
        }
        /// <summary>
        /// 业务实体转换为数据访问范例
        /// </summary>
        private CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR BussinessToDataAccess(CONTRACT_SXFYQREntity entity)
        {
            // Field-by-field copy; a field added to either entity has to be listed here too, or it
            // is not saved.
            CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR dEntity = new CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR()
            {
                FEE_CONFIRM_ID = entity.FEE_CONFIRM_ID,
                FEE_DISPLAY_ID = entity.FEE_DISPLAY_ID,
                OBJ_ID = entity.OBJ_ID,
                CONTRACT_CONTACT_ID = entity.CONTRACT_CONTACT_ID,
                PROFESSIONAL = entity.PROFESSIONAL,
                FINISH_DATE = entity.FINISH_DATE,
                FINISH_INFO = entity.FINISH_INFO,
                DECLEAR_FEE = entity.DECLEAR_FEE,
                CONFIRM_FEE = entity.CONFIRM_FEE,
                REMARK = entity.REMARK,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                PROCESSID = entity.PROCESSID,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                DELETE_FLAG = entity.DELETE_FLAG
            };
            return dEntity;
        }
        #endregion


        /// <summary>
        /// 根据输变电费用确认唯一ID获取EC汇总清单数据
        /// </summary>
        /// <param name="id">输变电费用确认唯一ID</param>
        /// <returns></returns>
        public System.Data.DataTable GetCONFIRM_SXFYQR_ECByID(int id)
        {
            // The EC summary stays a raw DataTable with no entity conversion, and whatever the DAL
            // returns, null included, reaches the caller.
            return dal.GetCONFIRM_SXFYQR_ECByID(id);
        }

        /// <summary>
        /// 根据Id审批输变电费用
        /// </summary>
        /// <param name="id">唯一ID</param>
        /// <returns></returns>
        public int ApprovalSXFYQRByID(int id, string k2_flag, string k2_time,string flowId)
        {
            // This overload also forwards flowId along with the K2 flag and time; the overload
            // below sends only id, flag and time.
            return dal.ApprovalSXFYQRByID(id,k2_flag,k2_time,flowId);
        }

        /// <summary>
        /// 根据Id审批输变电费用
        /// </summary>
        /// <param name="id">唯一ID</param>
        /// <returns></returns>
        public int ApprovalSXFYQRByID(int id, string k2_flag, string k2_time)
        {
            // K2 flag and time arrive as strings and go to the DAL unparsed, so their format is
            // not checked at this layer.
            return dal.ApprovalSXFYQRByID(id, k2_flag, k2_time);
        }
    }
}
