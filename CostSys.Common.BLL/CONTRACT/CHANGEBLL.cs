/*
 * Handles contract change records and their detail rows, and each call creates a fresh CHANGEDAL.
 * Queries return mapped CHANGEEntity objects, CHANGEEntity2 lists converted from a DataTable, or
 * raw DataTables. On save, an ID of 0 means a new record: a sequence value is drawn and the row
 * inserted; any other ID updates the row. The overload that takes a detail list deletes the
 * change's details and rewrites them through CHANGE_DETAILBLL before it saves the header.
 * GenerateContact turns one detail row into a contact-flow record and then flags that detail as
 * generated.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.DAL.BAS;
using System;
using System.Collections.Generic;
using System.Linq;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.COST;
using CostSys.Common.BLL.COST;
using CostSys.Common.Utility;
using System.Data;
namespace CostSys.Common.BLL.CONTRACT
{
    public class CHANGEBLL
    {
        #region 查询
        /// <summary>
        /// 查询所有...
        /// </summary>
        public List<CHANGEEntity> GetAllCHANGEList()
        {
            CHANGEDAL dall = new CHANGEDAL();
            IList<CHANGE> courseList = dall.GetAllCHANGEList();
            if (courseList != null)
            {
                return courseList.Select(this.DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="contract_change_id">ID</param>
        public CHANGEEntity GetCHANGEByID(int contract_change_id)
        {
            CHANGEDAL dall = new CHANGEDAL();
            // The DAL is called twice, once to test for a missing row and once for the row that is
            // mapped. An unknown ID returns null.
            if (dall.GetCHANGEByID(contract_change_id) != null)
            {
                return this.DataAccessToBussiness(dall.GetCHANGEByID(contract_change_id));
            }
            return null;
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        public List<CHANGEEntity2> GetCHANGEByOID(int obj_id, string contract_change_display_id, string remark, string contract_change_type, string wf_state, string user_id)
        {
            CHANGEDAL dall = new CHANGEDAL();
            // A non-null DataTable is converted to CHANGEEntity2 by
            // CommonFunction.DataTableToEntity. Null from the DAL gives null, and the query runs
            // twice as in GetCHANGEByID.
            if (dall.GetCHANGEByOID(obj_id, contract_change_display_id, remark, contract_change_type, wf_state, user_id) != null)
            {
                return CommonFunction.DataTableToEntity<CHANGEEntity2>(dall.GetCHANGEByOID(obj_id, contract_change_display_id, remark, contract_change_type, wf_state, user_id));
            }
            return null;
        }

        /// <summary>
        /// Paged form of GetCHANGEByOID with extra filters. pageIndex and pageSize go straight to
        /// the DAL, and the query also runs twice here.
        /// </summary>
        public List<CHANGEEntity2> GetCHANGEByOID_FY(int obj_id, string contract_change_display_id, string remark, string contract_change_type, string wf_state, string user_id, string TSZT, string DATE_BEGIN, string DATE_END, string contract_id, int pageIndex, int pageSize)
        {
            CHANGEDAL dall = new CHANGEDAL();
            if (dall.GetCHANGEByOID_FY(obj_id, contract_change_display_id, remark, contract_change_type, wf_state, user_id, TSZT, DATE_BEGIN, DATE_END, contract_id, pageIndex, pageSize) != null)
            {
                return CommonFunction.DataTableToEntity<CHANGEEntity2>(dall.GetCHANGEByOID_FY(obj_id, contract_change_display_id, remark, contract_change_type, wf_state, user_id, TSZT, DATE_BEGIN, DATE_END, contract_id, pageIndex, pageSize));
            }
            return null;
        }

        public List<CHANGEEntity2> GetCHANGEByOID_TZ(int contract_id)
        {
            CHANGEDAL dall = new CHANGEDAL();
            System.Data.DataTable dr = dall.GetCHANGEByOID_TZ(contract_id);
            if (dr != null)
            {
                return CommonFunction.DataTableToEntity<CHANGEEntity2>(dr);
            }
            return null;
        }

        /// <summary>
        /// Row count for the six filters GetCHANGEByOID takes. It takes none of the TSZT, date or
        /// contract_id filters of GetCHANGEByOID_FY.
        /// </summary>
        public int GetCHANGEByOID_COUNT(int obj_id, string contract_change_display_id, string remark, string contract_change_type, string wf_state, string user_id)
        {
            CHANGEDAL dall = new CHANGEDAL();
            int total = dall.GetCHANGEByOID_COUNT(obj_id, contract_change_display_id, remark, contract_change_type, wf_state, user_id);
            return total;
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        public List<CHANGEEntity2> GetCHANGEByOCID(int obj_id, int contract_id)
        {
            CHANGEDAL dall = new CHANGEDAL();
            if (dall.GetCHANGEByOCID(obj_id, contract_id) != null)
            {
                return CommonFunction.DataTableToEntity<CHANGEEntity2>(dall.GetCHANGEByOCID(obj_id, contract_id));
            }
            return null;
        }

        /// <summary>
        /// Returns the DAL's DataTable as is, with no entity mapping and no null check.
        /// </summary>
        public DataTable GetCHANGE_K2ByID(int id)
        {
            CHANGEDAL dall = new CHANGEDAL();
            return dall.GetCHANGE_K2ByID(id);
        }

        public DataTable GetCHANGE_ECByID(int id)
        {
            CHANGEDAL dall = new CHANGEDAL();
            return dall.GetCHANGE_ECByID(id);
        }
        #endregion

        #region 增加和编辑
        /// <summary>
        /// 修改...
        /// </summary>
        public int UpdateCHANGE(CHANGEEntity changeEntity, ref int id)
        {
            CHANGEDAL dall = new CHANGEDAL();
            // A CONTRACT_CHANGE_ID of 0 marks a new record. A fresh sequence value is written into
            // the entity and into id before the insert, so the caller learns the new key. Any
            // other value updates the existing row, and id echoes it back.
            if (changeEntity.CONTRACT_CHANGE_ID == 0)
            {
                changeEntity.CONTRACT_CHANGE_ID = new CHANGEDAL().GetSequence();
                id = changeEntity.CONTRACT_CHANGE_ID;
                return dall.CreateCHANGE(this.BussinessToDataAccess(changeEntity));
            }
            else
            {
                id = changeEntity.CONTRACT_CHANGE_ID;
                return dall.UpdateCHANGE(this.BussinessToDataAccess(changeEntity));
            }
        }

        /// <summary>
        /// Saves a change together with its detail rows. Both branches first delete every detail
        /// for the change ID, then save each detail, and only then insert or update the header. The
        /// return value is the header write's result alone; the per-detail results are not added
        /// in.
        /// </summary>
        public int UpdateCHANGE(CHANGEEntity changeEntity, List<CHANGE_DETAILEntity> change_detaillist)
        {
            CHANGEDAL dall = new CHANGEDAL();
            CHANGE_DETAILBLL bll = new CHANGE_DETAILBLL();
            CHANGE_DETAILDAL dal = new CHANGE_DETAILDAL();
            int id = 0;
            if (changeEntity.CONTRACT_CHANGE_ID == 0)
            {
                changeEntity.CONTRACT_CHANGE_ID = new CHANGEDAL().GetSequence();
                id = changeEntity.CONTRACT_CHANGE_ID;

                bll.RemoveCHANGE_DETAILByCID(changeEntity.CONTRACT_CHANGE_ID);//先清空此变更的分摊项

                foreach (CHANGE_DETAILEntity entity in change_detaillist)
                {
                    // Each detail is re-pointed at this change before saving, overriding its own
                    // CONTRACT_CHANGE_ID. In the new branch this is the key the header is about to
                    // be inserted with.
                    entity.CONTRACT_CHANGE_ID = changeEntity.CONTRACT_CHANGE_ID;
                    dal.UpdateCHANGE_DETAILByID(entity.GLIDE_NO);
                    // UpdateCHANGE_DETAIL inserts when GLIDE_NO is 0 and updates otherwise. It
                    // also overwrites the local id through ref with the detail's key, and id is
                    // not read afterwards.
                    bll.UpdateCHANGE_DETAIL(entity, ref id);

                }
                // The header row is inserted only after all its details have been written.
                return dall.CreateCHANGE(this.BussinessToDataAccess(changeEntity));
            }
            else
            {
                id = changeEntity.CONTRACT_CHANGE_ID;

                bll.RemoveCHANGE_DETAILByCID(changeEntity.CONTRACT_CHANGE_ID);//先清空此变更的分摊项

                foreach (CHANGE_DETAILEntity entity in change_detaillist)
                {
                    entity.CONTRACT_CHANGE_ID = changeEntity.CONTRACT_CHANGE_ID;
                    dal.UpdateCHANGE_DETAILByID(entity.GLIDE_NO);
                    bll.UpdateCHANGE_DETAIL(entity, ref id);

                }

                return dall.UpdateCHANGE(this.BussinessToDataAccess(changeEntity));
            }
        }

        public int ApprovalCHANGEByID(int id, string k2_flag, string k2_time)
        {
            return new CHANGEDAL().ApprovalCHANGEByID(id, k2_flag, k2_time);
        }

        public int ApprovalCHANGEByID(int id, string k2_flag, string k2_time, string processid)
        {
            return new CHANGEDAL().ApprovalCHANGEByID(id, k2_flag, k2_time,processid);
        }

        public int ApprovalCHANGESUMByID(int id, double change_declear_sum, double fee_return, double fee_add, string cost_vest, string reasontype)
        {

            //字典表数据专业，增减类型
            if (reasontype == "其它")
                reasontype = "其他";
            // reasontype reaches the DAL with 其它 already rewritten to 其他; any other value passes
            // through unchanged.
            return new CHANGEDAL().ApprovalCHANGESUMByID(id, change_declear_sum, fee_return, fee_add, cost_vest, reasontype);
        }
        /// <summary>
        /// 增加...
        /// </summary>
        public int CreateCHANGE(CHANGEEntity changeEntity)
        {
            CHANGEDAL dall = new CHANGEDAL();
            // Always draws a new sequence value and overwrites any ID already on the entity, so
            // this method never updates a row.
            changeEntity.CONTRACT_CHANGE_ID = new CHANGEDAL().GetSequence();
            return dall.CreateCHANGE(this.BussinessToDataAccess(changeEntity));
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 删除
        /// </summary>
        public int RemoveCHANGE(List<string> contract_change_idList)
        {
            // The whole ID list goes to the DAL in one call, and the DAL's result is returned.
            return new CHANGEDAL().RemoveCHANGE(contract_change_idList);
        }
        #endregion

        #region 数据转化
        /// <summary>
        /// 数据访问层实体转化成业务层实体
        /// </summary>
        /// <param name="change"></param>
        /// <returns></returns>
        private CHANGEEntity DataAccessToBussiness(CHANGE change)
        {
            // Copies the stored columns one to one and adds OPER_NAME, which is looked up as the
            // operator's LOGIN_NAME through USERDAL. Mapping a list therefore runs one user query
            // per row.
            CHANGEEntity changeEntity = new CHANGEEntity
            {
                CONTRACT_CHANGE_ID = change.CONTRACT_CHANGE_ID,
                CONTRACT_CHANGE_DISPLAY_ID = change.CONTRACT_CHANGE_DISPLAY_ID,
                CONTRACT_CHANGE_NAME = change.CONTRACT_CHANGE_NAME,
                CONTRACT_CHANGE_TYPE = change.CONTRACT_CHANGE_TYPE,
                CONTRACT_CHANGE_REASON = change.CONTRACT_CHANGE_REASON,
                OBJ_ID = change.OBJ_ID,
                STAGE = change.STAGE,
                CHANGE_DECLEAR_SUM = change.CHANGE_DECLEAR_SUM,
                K2_FLAG = change.K2_FLAG,
                K2_TIME = change.K2_TIME,
                K2_SUM = change.K2_SUM,
                CONFIRM_FLAG = change.CONFIRM_FLAG,
                CONFIRM_TIME = change.CONFIRM_TIME,
                CONFIRM_SUM_FLAG = change.CONFIRM_SUM_FLAG,
                CONFIRM_SUM_TIME = change.CONFIRM_SUM_TIME,
                CONFIRM_SUM = change.CONFIRM_SUM,
                REMARK = change.REMARK,
                OPER_ID = change.OPER_ID,
                OPER_TIME = change.OPER_TIME,
                PROFESSIONAL = change.PROFESSIONAL,
                REASONTYPE = change.REASONTYPE,
                CHANGE_UNIT = change.CHANGE_UNIT,
                CHANGE_RANGE = change.CHANGE_RANGE,
                COST_VEST = change.COST_VEST,
                FEE_RETURN = change.FEE_RETURN,
                FEE_ADD = change.FEE_ADD,
                PROCESS_IMPACT = change.PROCESS_IMPACT,
                GH_FLAG = change.GH_FLAG,
                OPER_NAME = new USERDAL().GetUSERByID(change.OPER_ID).LOGIN_NAME,
                XMSP = change.XMSP,
                SYJE=change.SYJE,
                SYQK=change.SYQK

            };
            return changeEntity;
        }
        /// <summary>
        /// 业务层实体转化成数据访问实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private CHANGE BussinessToDataAccess(CHANGEEntity entity)
        {
            // Reverse copy of the fields above. OPER_NAME is left out, so it is never written
            // back.
            CHANGE Entity = new CHANGE
            {
                CONTRACT_CHANGE_ID = entity.CONTRACT_CHANGE_ID,
                CONTRACT_CHANGE_DISPLAY_ID = entity.CONTRACT_CHANGE_DISPLAY_ID,
                CONTRACT_CHANGE_NAME = entity.CONTRACT_CHANGE_NAME,
                CONTRACT_CHANGE_TYPE = entity.CONTRACT_CHANGE_TYPE,
                CONTRACT_CHANGE_REASON = entity.CONTRACT_CHANGE_REASON,
                OBJ_ID = entity.OBJ_ID,
                STAGE = entity.STAGE,
                CHANGE_DECLEAR_SUM = entity.CHANGE_DECLEAR_SUM,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                K2_SUM = entity.K2_SUM,
                CONFIRM_FLAG = entity.CONFIRM_FLAG,
                CONFIRM_TIME = entity.CONFIRM_TIME,
                CONFIRM_SUM_FLAG = entity.CONFIRM_SUM_FLAG,
                CONFIRM_SUM_TIME = entity.CONFIRM_SUM_TIME,
                CONFIRM_SUM = entity.CONFIRM_SUM,
                REMARK = entity.REMARK,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                PROFESSIONAL = entity.PROFESSIONAL,
                REASONTYPE = entity.REASONTYPE,
                CHANGE_UNIT = entity.CHANGE_UNIT,
                CHANGE_RANGE = entity.CHANGE_RANGE,
                COST_VEST = entity.COST_VEST,
                FEE_RETURN = entity.FEE_RETURN,
                FEE_ADD = entity.FEE_ADD,
                PROCESS_IMPACT = entity.PROCESS_IMPACT,
                GH_FLAG = entity.GH_FLAG,
                XMSP = entity.XMSP,
                SYQK = entity.SYQK,
                SYJE = entity.SYJE
            };
            return Entity;
        }
        #endregion


        //合同联动单
        public int GenerateContact(string strID)
        {
            // Builds one contact-flow record from a single change-detail row. strID is parsed with
            // Convert.ToInt32, so non-numeric text throws a FormatException, which the catch turns
            // into -1. An unknown ID gives a null detail, whose dereference is caught the same
            // way.
            try
            {
                CHANGE_DETAILEntity change_detailentity = new CHANGE_DETAILBLL().GetCHANGE_DETAILByID(Convert.ToInt32(strID));
                CHANGEEntity changeEntity = GetCHANGEByID(change_detailentity.CONTRACT_CHANGE_ID);

                string sccc = string.Empty;//施工承包范围
                string gl = string.Empty;//工料单位
                string cc_remark = string.Empty;//合同变更说明

                // A type "2" change carries only the change remark. Every other type takes JL_UNIT
                // from the change's OBJ record. It takes CHANGE_RANGE as well, but only when the
                // detail's UNIT_TYPE is 施工单位.
                if (changeEntity.CONTRACT_CHANGE_TYPE != "2")
                {
                    gl = new OBJBLL().GetOBJByID(changeEntity.OBJ_ID).JL_UNIT;
                    if (change_detailentity.UNIT_TYPE == "施工单位")
                    {
                        sccc = changeEntity.CHANGE_RANGE;//施工承包范围
                    }
                }
                else
                {
                    cc_remark = changeEntity.REMARK;
                }

                // The new record starts with K2_FLAG and GH_FLAG both "0" and OPER_TIME as a
                // 14-digit local timestamp. The detail's SHARE_FEE becomes ACCEPT_SUM, and
                // CHANGE_GLIDENO links the record back to the detail.
                CONTACT_FLOWEntity myEntity = new CONTACT_FLOWEntity
                {
                    CONTRACT_CHANGE_ID = changeEntity.CONTRACT_CHANGE_ID,
                    OBJ_ID = changeEntity.OBJ_ID,
                    REMARK = cc_remark,
                    CONTRACT_ID = change_detailentity.CONTRACT_ID,
                    CC_UNIT = gl,//工料单位
                    PROFESSIONAL = changeEntity.PROFESSIONAL,
                    CHANGE_UNIT = change_detailentity.BULID_UNIT,
                    OPER_ID = changeEntity.OPER_ID,
                    OPER_TIME = DateTime.Now.ToString("yyyyMMddHHmmss"),
                    K2_FLAG = "0",
                    GH_FLAG = "0",//^--是否供货核减
                    SX_TYPE = changeEntity.CONTRACT_CHANGE_TYPE,//工程变更类型
                    CHANGE_RANGE = sccc,//施工承包范围
                    CHANGE_GLIDENO = change_detailentity.GLIDE_NO,//分摊单位主键
                    ACCEPT_SUM = change_detailentity.SHARE_FEE
                };
                // The detail is marked as generated only when the insert returns more than 0.
                // GLIDE_NO is non-zero here, so UpdateCHANGE_DETAIL takes its update path.
                if (new CONTACT_FLOWBLL().CreateCONTACT_FLOW(myEntity) > 0)
                {
                    change_detailentity.GENERATE_FLAG = "1";
                    int id = change_detailentity.GLIDE_NO;
                    new CHANGE_DETAILBLL().UpdateCHANGE_DETAIL(change_detailentity, ref id);
                }

                // Returns 1 even when the insert reported 0 and the detail stayed unflagged. Only
                // an exception yields -1, after its message is logged.
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CHANGEBLL), ex.Message);
                return -1;
            }
        }
    }
}
