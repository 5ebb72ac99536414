/*
 * Wraps CONTACT_FLOWDAL for contact-letter records. Every public method makes its own DAL
 * instance, so the class holds no state and its calls need no set order. Reads come back in one of
 * two ways. Some return IList<CONTACT_FLOW>, mapped field by field through DataAccessToBussiness,
 * which also looks up the operator's login name and the project's COST_MANAGE. Others return a
 * DataTable, turned into entity lists by CommonFunction.DataTableToEntity; a null from the DAL is
 * passed on as null. Writes go through BussinessToDataAccess, drawing a new CONTACT_ID from the
 * DAL sequence when the entity's ID is 0, and PrintContractFlow lays one record out as a one-page
 * PdfSharp table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CostSys.Business.Entities.CONTRACT;
using System.IO;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using System.Data;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// 业主联系函
    /// </summary>
    public class CONTACT_FLOWBLL
    {
        /// <summary>
        /// 业主联系函,获取全部
        /// </summary>
        /// <returns></returns>
        public List<CONTACT_FLOWEntity> GetAllCONTACT_FLOWList()
        {
            // Reads every row through the DAL and maps each CONTACT_FLOW with
            // DataAccessToBussiness. That mapping makes two more lookups per row (user and
            // project), so the cost grows with the row count. A null list from the DAL is returned
            // as null, while an empty list comes back as an empty list.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            IList<CONTACT_FLOW> CONTACT_FLOWList = dal.GetAllCONTACT_FLOWList();

            if (CONTACT_FLOWList != null)
            {
                return CONTACT_FLOWList.Select<CONTACT_FLOW, CONTACT_FLOWEntity>(new Func<CONTACT_FLOW, CONTACT_FLOWEntity>(DataAccessToBussiness)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据表头(单位工程),查询业主联系函
        /// </summary>
        /// <returns></returns>
        public List<CONTACT_FLOWEntity> GetCONTACT_FLOWByUNITB(int obj_id,string unitb)
        {
            // Same shape as GetAllCONTACT_FLOWList, narrowed by project ID and the unit string;
            // the filtering itself is done by the DAL query.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            IList<CONTACT_FLOW> CONTACT_FLOWList = dal.GetCONTACT_FLOWByUNITB(obj_id,unitb);

            if (CONTACT_FLOWList != null)
            {
                return CONTACT_FLOWList.Select<CONTACT_FLOW, CONTACT_FLOWEntity>(new Func<CONTACT_FLOW, CONTACT_FLOWEntity>(DataAccessToBussiness)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合同变更表里的ID.查询出对应的所有业主联系函,
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public List<CONTACT_FLOWEntity> GetCONTACT_FLOWByCHANGE_ID(int contract_id)
        {
            // Same null-or-mapped pattern as the other IList readers; the id goes to the DAL's
            // GetCONTACT_FLOWByCHANGE_ID unchanged.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            IList<CONTACT_FLOW> CONTACT_FLOWList = dal.GetCONTACT_FLOWByCHANGE_ID(contract_id);

            if (CONTACT_FLOWList != null)
            {
                return CONTACT_FLOWList.Select<CONTACT_FLOW, CONTACT_FLOWEntity>(new Func<CONTACT_FLOW, CONTACT_FLOWEntity>(DataAccessToBussiness)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据ID查询出业主联系函
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public List<CONTACT_FLOWEntity> GetCONTACT_FLOWByC_ID(int contract_id)
        {
            // Unlike the readers above, this one gets a DataTable and builds entities with
            // DataTableToEntity. DataAccessToBussiness's user and project lookups are therefore
            // not made, and OPER_NAME and COST_MANAGE come only from whatever columns the table
            // carries.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            // The DAL query runs once for the null test and again for the conversion.
            if (dal.GetCONTACT_FLOWByC_ID(contract_id) != null)
            {
                return CommonFunction.DataTableToEntity<CONTACT_FLOWEntity>(dal.GetCONTACT_FLOWByC_ID(contract_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取单一业主联系函
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        public CONTACT_FLOWEntity GetCONTACT_FLOWByID(int contact_id)
        {
            // Returns one mapped entity, or null when the DAL finds nothing; the lookup by ID is
            // made once to test and once to map.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            if (dal.GetCONTACT_FLOWByID(contact_id) != null)
            {
                return DataAccessToBussiness(dal.GetCONTACT_FLOWByID(contact_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取单一业主联系函
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        public List<CONTACT_FLOWEntity2> GetCONTACT_FLOWByID2(int contact_id)
        {
            // Reads into a local DataTable once, then converts it. The result is a list of the
            // wider CONTACT_FLOWEntity2 shape even though the lookup is by ID.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            DataTable dt = dal.GetCONTACT_FLOWByID2(contact_id);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<CONTACT_FLOWEntity2>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取单一业主联系函
        /// </summary>
        /// <param name="contact_display_id"></param>
        /// <returns></returns>
        public CONTACT_FLOWEntity GetCONTACT_FLOWByCDID(string contact_display_id)
        {
            // Looks the letter up by its display ID string instead of the numeric key; same
            // null-or-mapped pattern as GetCONTACT_FLOWByID.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            if (dal.GetCONTACT_FLOWByCDID(contact_display_id) != null)
            {
                return DataAccessToBussiness(dal.GetCONTACT_FLOWByCDID(contact_display_id));
            }
            else
            {
                return null;
            }
        }
                
        /// <summary>
        /// 获取单一业主联系函
        /// </summary>
        /// <param name="contract_change_id"></param>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public CONTACT_FLOWEntity GetCONTACT_FLOWByCCID(int contract_change_id,int contract_id)
        {
            // Needs both the change ID and the contract ID to match; returns null when the DAL has
            // no record.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            if (dal.GetCONTACT_FLOWByCCID(contract_change_id,contract_id) != null)
            {
                return DataAccessToBussiness(dal.GetCONTACT_FLOWByCCID(contract_change_id,contract_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 按条件查询业主联系函
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<CONTACT_FLOWEntity2> GetCONTACT_FLOWByOID(int obj_id,string contact_display_id,string contract_display_id,string contract_change_id, string remark, string wf_state, string nature, string user_id)
        {
            // All eight filters go to the DAL unchanged, so the DAL decides how empty or null
            // strings are treated; rows come back as CONTACT_FLOWEntity2.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            if (dal.GetCONTACT_FLOWByOID(obj_id,contact_display_id, contract_display_id, contract_change_id, remark, wf_state, nature, user_id) != null)
            {
                return CommonFunction.DataTableToEntity<CONTACT_FLOWEntity2>(dal.GetCONTACT_FLOWByOID(obj_id, contact_display_id, contract_display_id, contract_change_id, remark, wf_state, nature, user_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 按条件分页查询业主联系函
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<CONTACT_FLOWEntity2> GetCONTACT_FLOWByOID_FY(int obj_id, string contact_display_id, string contract_display_id, string contract_change_id, string remark, string wf_state, string nature, string user_id, int pageIndex,int pageSize)
        {
            // Same filters as GetCONTACT_FLOWByOID plus pageIndex and pageSize, which the DAL uses
            // to slice the result. Pair it with GetCONTACT_FLOWByOID_COUNT using identical filter
            // values so the page count matches the rows shown.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            if (dal.GetCONTACT_FLOWByOID_FY(obj_id, contact_display_id, contract_display_id, contract_change_id, remark, wf_state, nature, user_id,pageIndex,pageSize) != null)
            {
                return CommonFunction.DataTableToEntity<CONTACT_FLOWEntity2>(dal.GetCONTACT_FLOWByOID_FY(obj_id, contact_display_id, contract_display_id, contract_change_id, remark, wf_state, nature, user_id, pageIndex, pageSize));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 按条件统计业主联系函数量
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public int GetCONTACT_FLOWByOID_COUNT(int obj_id, string contact_display_id, string contract_display_id, string contract_change_id, string remark, string wf_state, string nature, string user_id)
        {
            // Returns the DAL's count as is; there is no null branch because the result is a plain
            // int.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            int result =dal.GetCONTACT_FLOWByOID_COUNT(obj_id, contact_display_id, contract_display_id, contract_change_id, remark, wf_state, nature, user_id);

            return result;
        }

        /// <summary>
        /// 根据项目，合同ID获取业主联系函信息
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public List<CONTACT_FLOWEntity2> GetCONTACT_FLOWByOCID(int obj_id, int contract_id)
        {
            // Filters by project and contract ID together and converts the DataTable into
            // CONTACT_FLOWEntity2 rows.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            if (dal.GetCONTACT_FLOWByOCID(obj_id,contract_id) != null)
            {
                return CommonFunction.DataTableToEntity<CONTACT_FLOWEntity2>(dal.GetCONTACT_FLOWByOCID(obj_id, contract_id));
            }
            else
            {
                return null;
            }
        }

        public DataTable getContactFlowK2ByID(int id)
        {
            // Returns the DAL's DataTable untouched, with no conversion or null check, so callers
            // read its columns directly.
            CONTACT_FLOWDAL contact_flowDAL = new CONTACT_FLOWDAL();
            return contact_flowDAL.getContactFlowK2ByID(id);
        }

        public DataTable getContactFlowECByID(int id)
        {
            // Same pass-through as getContactFlowK2ByID, using the DAL's EC query.
            CONTACT_FLOWDAL contact_flowDAL = new CONTACT_FLOWDAL();
            return contact_flowDAL.getContactFlowECByID(id);
        }

        public DataTable GetCONTACT_FLOW_PLAN_K2ByID(int id)
        {
            // Pass-through to the DAL's K2 plan query by id alone.
            CONTACT_FLOWDAL contact_flowDAL = new CONTACT_FLOWDAL();
            return contact_flowDAL.GetCONTACT_FLOW_PLAN_K2ByID(id);
        }

        public DataTable GetCONTACT_FLOW_PLAN_ECByID(int id)
        {
            // Pass-through to the DAL's EC plan query by id alone.
            CONTACT_FLOWDAL contact_flowDAL = new CONTACT_FLOWDAL();
            return contact_flowDAL.GetCONTACT_FLOW_PLAN_ECByID(id);
        }

        public DataTable GetCONTACT_FLOW_PLAN_K2ByID(int id, int obj_id)
        {
            // Overload that also passes obj_id, so the DAL can narrow the K2 plan query to one
            // project.
            CONTACT_FLOWDAL contact_flowDAL = new CONTACT_FLOWDAL();
            return contact_flowDAL.GetCONTACT_FLOW_PLAN_K2ByID(id, obj_id);
        }

        public DataTable GetCONTACT_FLOW_PLAN_ECByID(int id, int obj_id)
        {
            // Overload that also passes obj_id, so the DAL can narrow the EC plan query to one
            // project.
            CONTACT_FLOWDAL contact_flowDAL = new CONTACT_FLOWDAL();
            return contact_flowDAL.GetCONTACT_FLOW_PLAN_ECByID(id, obj_id);
        }

        /// <summary>
        /// GetCONTACT_FLOWBySUPPLY_ID
        /// </summary>
        /// <param name="supply_id"></param>
        /// <returns></returns>
        public List<CONTACT_FLOW_MLstEntity> GetCONTACT_FLOWBySUPPLY_ID(int supply_id)
        {
            // Converts the rows that match the supply ID into CONTACT_FLOW_MLstEntity items; the
            // DAL query runs once for the test and once for the conversion.
            CONTACT_FLOWDAL contactDAL = new CONTACT_FLOWDAL();
            if (contactDAL.GetCONTACT_FLOWBySUPPLY_ID(supply_id) != null)
            {
                return CommonFunction.DataTableToEntity<CONTACT_FLOW_MLstEntity>(contactDAL.GetCONTACT_FLOWBySUPPLY_ID(supply_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 导出业主联系函
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        public CONTACT_FLOW_MEntity GetCONTACT_FLOW_MByID(int contact_id)
        {
            // Keeps only the first converted row, so a table with no rows gives null just as a
            // null table does; extra rows are ignored.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            DataTable dt = dal.GetCONTACT_FLOW_MByID(contact_id);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<CONTACT_FLOW_MEntity>(dt).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更新业主联系函
        /// </summary>
        /// <param name="contact_flowEntity"></param>
        /// <returns></returns>
        public int UpdateCONTACT_FLOW(CONTACT_FLOWEntity contact_flowEntity,ref int id)
        {
            // Doubles as insert and update, with a CONTACT_ID of 0 marking a new letter. Either
            // way, id receives the key the record is saved under, which is how callers learn a
            // freshly allocated ID. The return value is whatever the DAL's create or update
            // returns.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            if (contact_flowEntity.CONTACT_ID == 0)
            {
                // The new key comes from the DAL sequence and is written into the caller's entity
                // before mapping, so the insert uses it and the caller's object keeps it. Example:
                // an entity with CONTACT_ID 0 and a sequence value of 57 is inserted as 57, and id
                // becomes 57.
                contact_flowEntity.CONTACT_ID = new CONTACT_FLOWDAL().GetSequence();
                id = contact_flowEntity.CONTACT_ID;
                return dal.CreateCONTACT_FLOW(BussinessToDataAccess(contact_flowEntity));
            }
            else
            {
                // Any nonzero ID takes the update path with the entity's own key.
                id = contact_flowEntity.CONTACT_ID;
                return dal.UpdateCONTACT_FLOW(BussinessToDataAccess(contact_flowEntity));
            }
        }

        /// <summary>
        /// 更新业主联系函
        /// </summary>
        /// <param name="contact_flowEntity"></param>
        /// <returns></returns>
        public int UpdateCONTACT_FLOW_BC(CONTACT_FLOWEntity contact_flowEntity, out int id)
        {
            // Never allocates an ID: id is the entity's current CONTACT_ID, and the record goes to
            // the DAL's separate UpdateCONTACT_FLOW_BC update.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();
            
            id = contact_flowEntity.CONTACT_ID;
            return dal.UpdateCONTACT_FLOW_BC(BussinessToDataAccess(contact_flowEntity));            
        }

        /// <summary>
        /// 插入业主联系函
        /// </summary>
        /// <param name="contact_flowEntity"></param>
        /// <returns></returns>
        public int CreateCONTACT_FLOW(CONTACT_FLOWEntity contact_flowEntity)
        {
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();

            // Always overwrites CONTACT_ID with a new sequence value, even if the entity already
            // had one. The value stays on the entity, so the caller can read it after the insert.
            contact_flowEntity.CONTACT_ID = new CONTACT_FLOWDAL().GetSequence();

            return dal.CreateCONTACT_FLOW(BussinessToDataAccess(contact_flowEntity));
        }

        /// <summary>
        /// 删除多个业主联系函
        /// </summary>
        /// <param name="contact_idList"></param>
        /// <returns></returns>
        public int RemoveCONTACT_FLOW(List<string> contact_idList)
        {
            // The IDs arrive as strings and go straight to the DAL, whose result is returned.
            return new CONTACT_FLOWDAL().RemoveCONTACT_FLOW(contact_idList);
        }

        /// <summary>
        /// 数据拆箱(dataaccess->business)
        /// </summary>
        /// <param name="contact_flow"></param>
        /// <returns></returns>
        private CONTACT_FLOWEntity DataAccessToBussiness(CONTACT_FLOW contact_flow)
        {
            // Copies the stored fields one to one. OPER_NAME and COST_MANAGE are not stored on
            // CONTACT_FLOW; they are looked up here, by OPER_ID in the user table and by OBJ_ID in
            // the project table. Each mapped row therefore costs two extra reads, and both lookups
            // must find a record because their properties are read directly.
            CONTACT_FLOWEntity e = new CONTACT_FLOWEntity()
            {
                CONTACT_ID = contact_flow.CONTACT_ID,
                CONTACT_DISPLAY_ID = contact_flow.CONTACT_DISPLAY_ID,
                CONTRACT_CHANGE_ID = contact_flow.CONTRACT_CHANGE_ID,
                OBJ_ID = contact_flow.OBJ_ID,
                REMARK = contact_flow.REMARK,
                CONTRACT_ID = contact_flow.CONTRACT_ID,
                CC_UNIT = contact_flow.CC_UNIT,
                PROFESSIONAL = contact_flow.PROFESSIONAL,
                ACCEPT_SUM = contact_flow.ACCEPT_SUM,
                CHANGE_UNIT = contact_flow.CHANGE_UNIT,
                OPER_ID = contact_flow.OPER_ID,
                OPER_TIME = contact_flow.OPER_TIME,
                K2_FLAG = contact_flow.K2_FLAG,
                K2_TIME = contact_flow.K2_TIME,
                GH_FLAG = contact_flow.GH_FLAG,
                OPER_NAME = new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(contact_flow.OPER_ID).LOGIN_NAME,
                COST_MANAGE = new CostSys.Common.DAL.COST.OBJDAL().GetOBJByID(contact_flow.OBJ_ID).COST_MANAGE,
                LX_TYPE=contact_flow.LX_TYPE,
                SX_TYPE=contact_flow.SX_TYPE,
                ISREAD = contact_flow.ISREAD,
                READ_TIME = contact_flow.READ_TIME,
                IMG_SRC = contact_flow.IMG_SRC,
                IMG_SRC_B=contact_flow.IMG_SRC_B,
                FILE_PATH=contact_flow.FILE_PATH,
                CHANGE_CONTRACT_ID=contact_flow.CHANGE_CONTRACT_ID,
                FINISH_DATE=contact_flow.FINISH_DATE,
                CHANGE_RANGE=contact_flow.CHANGE_RANGE,
                CHANGE_GLIDENO = contact_flow.CHANGE_GLIDENO

            };

            return e;
        }

        /// <summary>
        /// 数据拆箱(business->dataaccess)
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private CONTACT_FLOW BussinessToDataAccess(CONTACT_FLOWEntity entity)
        {
            // Reverse of DataAccessToBussiness for the stored columns only. OPER_NAME and
            // COST_MANAGE are derived on read and have no place here, so changes to them on the
            // entity are not saved.
            CONTACT_FLOW e = new CONTACT_FLOW()
            {
                CONTACT_ID = entity.CONTACT_ID,
                CONTACT_DISPLAY_ID = entity.CONTACT_DISPLAY_ID,
                CONTRACT_CHANGE_ID = entity.CONTRACT_CHANGE_ID,
                OBJ_ID = entity.OBJ_ID,
                REMARK = entity.REMARK,
                CONTRACT_ID = entity.CONTRACT_ID,
                CC_UNIT = entity.CC_UNIT,
                PROFESSIONAL = entity.PROFESSIONAL,
                ACCEPT_SUM = entity.ACCEPT_SUM,
                CHANGE_UNIT = entity.CHANGE_UNIT,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                GH_FLAG = entity.GH_FLAG,
                LX_TYPE = entity.LX_TYPE,
                SX_TYPE = entity.SX_TYPE,
                ISREAD = entity.ISREAD,
                READ_TIME = entity.READ_TIME,
                IMG_SRC = entity.IMG_SRC,
                IMG_SRC_B = entity.IMG_SRC_B,
                FILE_PATH = entity.FILE_PATH,
                CHANGE_CONTRACT_ID = entity.CHANGE_CONTRACT_ID,
                FINISH_DATE = entity.FINISH_DATE,
                CHANGE_RANGE = entity.CHANGE_RANGE,
                CHANGE_GLIDENO=entity.CHANGE_GLIDENO

            };

            return e;
        }

        /// <summary>
        /// 业主联系函（K2审核后调用）
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalCONTACTByID(int id, string k2_flag, string k2_time,string flowId)
        {
            // Called once the K2 review finishes; forwards the id, flag, time and flow ID to the
            // DAL's ApprovalCHANGEByID and returns its result.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();
            return dal.ApprovalCHANGEByID( id,  k2_flag,  k2_time,  flowId);
        }
        /// <summary>
        /// 业主联系函（K2审核后调用）
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalCONTACTByID(int id, string k2_flag, string k2_time)
        {
            // Same as the four-argument overload but without a flow ID, using the DAL's
            // three-argument method.
            CONTACT_FLOWDAL dal = new CONTACT_FLOWDAL();
            return dal.ApprovalCHANGEByID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// GetCONTACT_FLOW_ZCByID
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        public CONTACT_FLOW_ZCEntity GetCONTACT_FLOW_ZCByID(int contact_id)
        {
            // Takes the first converted row, or null when the DAL returns no table or an empty
            // one.
            CONTACT_FLOWDAL supply_zcDAL = new CONTACT_FLOWDAL();

            DataTable dt = supply_zcDAL.GetCONTACT_FLOW_ZCByID(contact_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<CONTACT_FLOW_ZCEntity>(dt).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// PrintContractFlow
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        public int PrintContractFlow(int contact_id,string fileName)
        {
            // Loads the print data, converts the first row and hands it to CreatePdf, which saves
            // the file as fileName in the PdfFile folder under the application base directory. 1
            // is returned whenever CreatePdf comes back; a failure there surfaces as an exception,
            // not as a return code.
            DataTable dt = new CONTACT_FLOWDAL().GetContractFlowById(contact_id);
            // Starts from an empty entity so that a null table still gives CreatePdf an object to
            // read.
            CONTACT_FLOWEntity2 entity = new CONTACT_FLOWEntity2();
            if (dt != null)
            {
                entity = CommonFunction.DataTableToEntity<CONTACT_FLOWEntity2>(dt).FirstOrDefault();
            }
            CreatePdf(entity,fileName);
            return 1;
        }

        /// <summary>
        /// Draws the letter as a grid of eight rows and four columns. strArr holds each cell's
        /// text; mergeArr marks cells folded into their left neighbour, mergeArr2 cells folded into
        /// the one above, and mergeArr3 cells drawn as centred bold labels. Rows start at y = 120
        /// and are 20 high unless a long value adds lines.
        /// </summary>
        private void CreatePdf(CONTACT_FLOWEntity2 entity,string fileName)
        {
            //使用PdfSharp生成PDF
            PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfFontResolver();//Linux: 字体取自 Debian 包 fonts-arphic-gbsn00lp
            // Create a new PDF document
            PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();

            // Create an empty page
            PdfSharp.Pdf.PdfPage page = document.AddPage();

            // Get an XGraphics object for drawing
            PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);

            // Create a font
            PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("华文宋体", 16, PdfSharp.Drawing.XFontStyleEx.Bold);
            // font1 is used for label cells and font2 for values; the larger bold font above is
            // used only for the two headings.
            PdfSharp.Drawing.XFont font1 = new PdfSharp.Drawing.XFont("华文宋体", 10, PdfSharp.Drawing.XFontStyleEx.Bold);
            PdfSharp.Drawing.XFont font2 = new PdfSharp.Drawing.XFont("华文宋体", 10);
            //企业名称
            string companyName = entity.COMPANY_NAME;
            // The rectangle spans the full page width from y = 20, so TopCenter centres the
            // company name horizontally; the title below does the same at y = 60.
            PdfSharp.Drawing.XRect companyRect = new PdfSharp.Drawing.XRect(0, 20, page.Width, page.Height);
            gfx.DrawString(companyName, font, PdfSharp.Drawing.XBrushes.Black, companyRect, PdfSharp.Drawing.XStringFormats.TopCenter);

            // Draw the text
            string title = "业主联系函";
            PdfSharp.Drawing.XRect rect = new PdfSharp.Drawing.XRect(0, 60, page.Width, page.Height);
            gfx.DrawString(title, font, PdfSharp.Drawing.XBrushes.Black, rect, PdfSharp.Drawing.XStringFormats.TopCenter);

            // Rows 2 and 7 swap roles by SX_TYPE. For "2", the scope row shows "-" and the subject
            // row shows REMARK; otherwise the scope row shows CHANGE_RANGE and the subject is "-".
            // Row 6 maps "2", "0" and any other value to three category labels. SX_TYPE is read
            // with Equals, so it must be non-null.
            string[,] strArr ={
                               {"项目名称",entity.OBJ_NAME,"编号",entity.CONTACT_DISPLAY_ID}, 
                               {"立项编号",entity.CONTRACT_CHANGE_DISPLAY_ID,"",""},
                               {"开工内容",entity.SX_TYPE.Equals("2")?"-":entity.CHANGE_RANGE,"",""},
                               {"收件单位","主送单位",entity.CHANGE_UNIT,""},
                               {"收件单位","合同编号",entity.CONTRACT_DISPLAY_ID,""},
                               {"收件单位","抄送单位",entity.CC_UNIT,""},                               
                               {"事项类别",entity.SX_TYPE.Equals("2")?"事务类":(entity.SX_TYPE.Equals("0")?"设计变更":"现场签证"),"",""},
                               {"主题",entity.SX_TYPE.Equals("2")?entity.REMARK:"-","",""}
                              };
            // True means the cell is absorbed by the cell to its left and not drawn. For example,
            // row 1 flags columns 2 and 3, so column 1 spans 150 + 80 + 240 = 470. Rows 4 and 5
            // also flag column 0, so that cell is skipped there.
            bool[,] mergeArr ={
                              {false,false,false,false},
                              {false,false,true,true},
                              {false,false,true,true},                              
                              {false,false,false,true},
                              {true,false,false,true},
                              {true,false,false,true},
                              {false,false,true,true},
                              {false,false,true,true}
                              };
            // True means the cell is absorbed by the cell above. Only column 0 of rows 4 and 5 is
            // flagged, so the row-3 label runs down through three rows.
            bool[,] mergeArr2 ={
                              {false,false,false,false},
                              {false,false,false,false},
                              {false,false,false,false},
                              {false,false,false,false},
                              {true,false,false,false},
                              {true,false,false,false},
                              {false,false,false,false},
                              {false,false,false,false}
                              };
            // True cells are labels, drawn centred in font1; false cells are values, drawn
            // left-aligned in font2 after a leading space.
            bool[,] mergeArr3 ={
                              {true,false,true,false},
                              {true,false,false,false},
                              {true,true,false,false},
                              {true,true,false,false},
                              {true,true,false,false},
                              {true,true,false,false},
                              {true,false,false,false},
                              {true,true,false,false}
                              };
            // height is the top of row 0 and grows by 20 for each extra wrapped line, pushing
            // every later row down. height2 is the current row height, used both to place rows and
            // to size cells.
            double height = 120;
            double height2 = 20;
            // width holds the column widths. width2 holds their left edges as running sums from
            // 20: 20, 20 + 80 = 100, 100 + 150 = 250, 250 + 80 = 330.
            double[] width = { 80, 150, 80, 240 };
            double[] width2 = { 20, 100, 250, 330 };
            for (int row = 0; row < strArr.GetLength(0); row++)
            {
                // curHeight is fixed at the start of each row from the height2 left by the
                // previous row, which the wrapping branches reset to 20 before the row ends. With
                // no wrapping, row 3 starts at 120 + 3 × 20 = 180.
                double curHeight = height + row * height2;//当前合并单元格的高度
                for (int col = 0; col < strArr.GetLength(1); col++)
                {
                    // Skipped cells are covered by the rectangle of the cell that absorbs them.
                    if (mergeArr[row, col] || mergeArr2[row, col])//如果这个单元格合并，则不画
                        continue;
                    // strLineNum counts the text lines a cell needs. It stays 1 unless one of the
                    // wrapping cells (row 2 or 7 column 1, row 5 column 2) is longer than its
                    // limit.
                    int strLineNum = 1;
                    // Only the row that holds real text for this SX_TYPE is wrapped: CHANGE_RANGE
                    // in row 2 for "0" and "1", REMARK in row 7 otherwise.
                    if (entity.SX_TYPE.Equals("1") || entity.SX_TYPE.Equals("0"))
                    {
                        // The label cell of a wrapping row pushes the layout down. For a
                        // 100-character value, strLineNum = 100 / 45 + 1 = 3, the row becomes 60
                        // high and height rises by 40, so later rows start 40 lower. The label
                        // comes first in the row, so the value cell reuses the enlarged height2.
                        if (row == 2 && col == 0) //开工内容，行数改变
                        {
                            if (strArr[2, 1] != null && strArr[2, 1].Length > 45)
                            {
                                strLineNum = strArr[2, 1].Length / 45 + 1; //45个字符换一行
                                height2 = 20 * strLineNum;
                                height += 20 * (strLineNum - 1);
                            }
                        }
                        else if (row == 2 && col == 1) //开工内容，行数改变
                        {
                            // The value cell only recounts its lines. height and height2 were
                            // already adjusted by the label cell, and adjusting them again would
                            // shift the layout twice.
                            if (strArr[2, 1] != null && strArr[2, 1].Length > 45)
                            {
                                strLineNum = strArr[2, 1].Length / 45 + 1; //45个字符换一行
                            }
                        }

                        else //普通，行数不改变
                        {
                            // Every other cell in the row resets the row height to 20.
                            height2 = 20;
                        }
                    }
                    else
                    {
                        // Same scheme for the subject row when SX_TYPE is neither "0" nor "1".
                        if (row == 7 && col == 0) //主题，行数改变
                        {
                            if (strArr[7, 1] != null && strArr[7, 1].Length > 45)
                            {
                                strLineNum = strArr[7, 1].Length / 45 + 1; //45个字符换一行
                                height2 = 20 * strLineNum;
                                height += 20 * (strLineNum - 1);
                            }
                        }
                        else if (row == 7 && col == 1) //主题，行数改变
                        {
                            if (strArr[7, 1] != null && strArr[7, 1].Length > 45)
                            {
                                strLineNum = strArr[7, 1].Length / 45 + 1; //45个字符换一行
                            }
                        }

                        else //普通，行数不改变
                        {
                            height2 = 20;
                        }
                    }

                    // Wrapping of the copy-to unit at 30 characters runs for every SX_TYPE, and
                    // here the label in column 1 extends both height and height2. For example, 70
                    // characters gives 70 / 30 + 1 = 3 lines, a 60-high row and height raised by
                    // 40.
                    if (row == 5 && col == 1)//收件单位
                    {
                        if (strArr[5, 2] != null && strArr[5, 2].Length > 30)
                        {
                            strLineNum = strArr[5, 2].Length / 30 + 1; //30个字符换一行
                            height2 = 20 * strLineNum;
                            height += 20 * (strLineNum - 1);
                        }
                    }
                    else if (row == 5 && col == 2)//收件单位
                    {
                        // The value cell sets the row height again without moving height, so the
                        // downward shift is applied only once.
                        if (strArr[5, 2] != null && strArr[5, 2].Length > 30)
                        {
                            strLineNum = strArr[5, 2].Length / 30 + 1; //30个字符换一行
                            height2 = 20 * strLineNum;
                        }
                    }
                    else if (strLineNum == 1) //普通，行数不改变
                    {
                        // A cell that is not wrapping returns to 20, dropping any larger height
                        // left by an earlier cell.
                        height2 = 20;
                    }

                    // widthleft is the cell's x position and widthright its width, widened below
                    // by any merged neighbours.
                    double widthleft = width2[col];  //当前合并单元格的宽度
                    double widthright = width[col];
                    double heightbottom = height2;  //当前合并单元格的高度

                    int rowCell = 1;//每个单元格在行方向上合并的个数

                    // Walks right while the next cell is flagged in mergeArr, adding each column's
                    // width; row 3 column 2 takes in column 3 for 80 + 240 = 320.
                    while (col + rowCell < strArr.GetLength(1) && mergeArr[row, col + rowCell])//如果此单元格沿着行方向合并，获取当前行需要合并的单元格的个数
                    {
                        widthright += width[col + rowCell];
                        rowCell++;
                    }

                    int colCell = 1;//每个单元格在列方向上合并的个数 
                    // The three-row label in row 3 must reach the bottom of the copy-to row, which
                    // may be wrapped. So its own part starts at the copy-to line count × 20, and
                    // the loop below adds the two rows above it. With 3 lines: 60 + 20 + 20 = 100.
                    if (row == 3 && col == 0 && strArr[5, 2] != null && strArr[5, 2].Length > 30)
                        heightbottom = 20 * (strArr[5, 2].Length / 30 + 1); //由单位的两行确定

                    // Walks down while the cell below is flagged in mergeArr2, adding height2 for
                    // each; with no wrapping, the row-3 label becomes 20 + 20 + 20 = 60 high.
                    while (row + colCell < strArr.GetLength(0) && mergeArr2[row + colCell, col])//如果此单元格沿着列方向合并，获取当前列需要合并的单元格的个数 
                    {
                        heightbottom += height2;
                        colCell++;
                    }

                    // Null field values print as empty text.
                    string strContent = (strArr[row, col] == null ? "" : strArr[row, col]);//当前合并单元格的值 

                    // Wrapped cells draw one border of the full cell height, then one 20-high line
                    // per WrapText piece, stacked from the cell's top. height2 is reset to 20
                    // first, so the next row is placed with the normal height.
                    if (strLineNum > 1 && row == 2 && col == 1)
                    {
                        height2 = 20;
                        //开工内容
                        PdfSharp.Drawing.XRect rect1 = new PdfSharp.Drawing.XRect(widthleft, curHeight, widthright, heightbottom);
                        gfx.DrawRectangle(PdfSharp.Drawing.XPens.Black, rect1); //单元格画边框
                        // WrapText counts pieces with the same length / 45 + 1 rule as strLineNum,
                        // so the lines fill the rectangle exactly.
                        string[] strArr2 = WrapText(strArr[2, 1], 45);
                        //开始画合并后的文本内容
                        for (int ir = 0; ir < strArr2.Length; ir++)
                        {
                            double heightInner = curHeight + ir * height2;
                            PdfSharp.Drawing.XRect rect2 = new PdfSharp.Drawing.XRect(widthleft, heightInner, widthright, height2);
                            gfx.DrawString(" " + strArr2[ir], font2, PdfSharp.Drawing.XBrushes.Black, rect2, PdfSharp.Drawing.XStringFormats.CenterLeft);
                        }
                    }

                    else if (strLineNum > 1 && row == 7 && col == 1)
                    {
                        // Subject row: drawn the same way as the scope row, with REMARK split at
                        // 45 characters.
                        height2 = 20;
                        //主题
                        PdfSharp.Drawing.XRect rect1 = new PdfSharp.Drawing.XRect(widthleft, curHeight, widthright, heightbottom);
                        gfx.DrawRectangle(PdfSharp.Drawing.XPens.Black, rect1); //单元格画边框
                        string[] strArr2 = WrapText(strArr[7, 1], 45);
                        //开始画合并后的文本内容
                        for (int ir = 0; ir < strArr2.Length; ir++)
                        {
                            double heightInner = curHeight + ir * height2;
                            PdfSharp.Drawing.XRect rect2 = new PdfSharp.Drawing.XRect(widthleft, heightInner, widthright, height2);
                            gfx.DrawString(" " + strArr2[ir], font2, PdfSharp.Drawing.XBrushes.Black, rect2, PdfSharp.Drawing.XStringFormats.CenterLeft);
                        }
                    }

                    else if (strLineNum > 1 && row == 5 && col == 2)
                    {
                        // Copy-to row: split at 30 characters, matching the count used for this
                        // row's height and for the row-3 label.
                        height2 = 20;
                        //抄送单位
                        PdfSharp.Drawing.XRect rect1 = new PdfSharp.Drawing.XRect(widthleft, curHeight, widthright, heightbottom);
                        gfx.DrawRectangle(PdfSharp.Drawing.XPens.Black, rect1); //单元格画边框
                        string[] strArr2 = WrapText(strArr[5, 2], 30);
                        //开始画合并后的文本内容
                        for (int ir = 0; ir < strArr2.Length; ir++)
                        {
                            double heightInner = curHeight + ir * height2;
                            PdfSharp.Drawing.XRect rect2 = new PdfSharp.Drawing.XRect(widthleft, heightInner, widthright, height2);
                            gfx.DrawString(" " + strArr2[ir], font2, PdfSharp.Drawing.XBrushes.Black, rect2, PdfSharp.Drawing.XStringFormats.CenterLeft);
                        }
                    }

                    else
                    {
                        //单元格的长宽高信息

                        PdfSharp.Drawing.XRect rect1 = new PdfSharp.Drawing.XRect(widthleft, curHeight, widthright, heightbottom);

                        // Plain cells draw their text inside the whole cell rectangle, so merged
                        // cells centre or left-align it across their full span.
                        gfx.DrawRectangle(PdfSharp.Drawing.XPens.Black, rect1); //单元格画边框
                        if (mergeArr3[row, col])
                        {
                            gfx.DrawString(strContent, font1, PdfSharp.Drawing.XBrushes.Black, rect1, PdfSharp.Drawing.XStringFormats.Center);
                        }
                        else
                        {
                            gfx.DrawString(" " + strContent, font2, PdfSharp.Drawing.XBrushes.Black, rect1, PdfSharp.Drawing.XStringFormats.CenterLeft);
                        }
                    }
                }
            }

            //生成PDF文件
            //设置存放路径
            //获得当前文档路径
            string filePath = AppDomain.CurrentDomain.BaseDirectory;
            //设置输出PDF的路径
            string PdfPath = Path.Combine(filePath, "PdfFile", fileName);
            //保存PDF
            document.Save(PdfPath); 
        }
        /// <summary>
        /// Splits text into pieces of _length characters, with the last piece taking the rest.
        /// Example: 100 characters with _length 45 gives 100 / 45 + 1 = 3 pieces of 45, 45 and 10,
        /// while text no longer than _length stays one piece. An exact multiple above _length, such
        /// as 90, gives three pieces with an empty last one, matching the line count CreatePdf
        /// reserves. text must be non-null.
        /// </summary>
        private static string[] WrapText(string text, int _length)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sb1 = new StringBuilder();
            int intLineNum = 1;//行数

            if (text.Length > _length)
            {
                intLineNum = text.Length / _length + 1; //每_length个字符换一行
            }
            string[] s = new string[intLineNum];
            for (int i = 0; i < intLineNum; i++)
            {
                if (i == intLineNum - 1)
                {
                    // The last piece uses Substring(start), so it takes whatever remains, which
                    // can be shorter than _length.
                    s[i] = text.Substring(i * _length);
                }
                else
                {
                    s[i] = text.Substring(i * _length, _length);
                }
            }
            return s;
        }
    }
    
}
