/*
 * Business-layer facade for withholding records: each public method creates a fresh WITHHOLDDAL,
 * forwards its arguments, and either returns the DAL's int or DataTable as is or converts the
 * result into business entities. Single records and full lists arrive as WITHHOLD data objects and
 * are mapped field by field to WITHHOLDEntity through the private converters. The filtered, paged,
 * contract and request-pay queries arrive as DataTables and become WITHHOLDEntity2 lists through
 * CommonFunction.DataTableToEntity. Saves go the other way: the entity is mapped back to WITHHOLD,
 * and a missing ID is first filled from the DAL sequence. No state is kept on the class between
 * calls.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.BAS;
using System.Data;

namespace CostSys.Common.BLL.CONTRACT
{
    public class WITHHOLDBLL
    {
        #region 查询所有扣款记录

        /// <summary>
        /// 查询所有扣款记录
        /// </summary>
        /// <returns></returns>
        public List<WITHHOLDEntity> GetAllWITHHOLDList()
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            IList<WITHHOLD> lst = oDAL.GetAllWITHHOLDList();

            if (lst != null)
            {
                // Each WITHHOLD is mapped through DataAccessToBussiness, which makes one
                // USERDAL.GetUSERByID call per record to fill OPER_NAME, so a list of 200 records
                // means 200 user lookups; a null list from the DAL stays null and an empty one
                // becomes an empty List.
                return lst.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 根据扣款编号查询扣款记录

        /// <summary>
        /// 根据扣款编号查询扣款记录
        /// </summary>
        /// <returns></returns>
        public WITHHOLDEntity GetWITHHOLDByID(int withhold_id)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // The DAL lookup runs twice, once here for the null test and again below for the value
            // handed to the converter; an ID with no record yields null rather than an exception.
            if (oDAL.GetWITHHOLDByID(withhold_id) != null)
            {
                return DataAccessToBussiness(oDAL.GetWITHHOLDByID(withhold_id));
            }
            else
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// 根据供应商查询扣款记录
        /// </summary>
        /// <returns></returns>
        public List<WITHHOLDEntity2> GetWITHHOLDByOID(int obj_id, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // Filters by obj_id, the two display IDs and the start and end of a withhold sum
            // range; all values go to the DAL unchanged, with no checks in this layer.
            DataTable dt = oDAL.GetWITHHOLDByOID(obj_id, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end);

            if (dt != null)
            {
                // A null table gives null; an empty table still goes to the converter, and rows
                // become WITHHOLDEntity2 rather than the WITHHOLDEntity used by the by-ID and
                // full-list methods.
                return CommonFunction.DataTableToEntity<WITHHOLDEntity2>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据供应商查询扣款记录数量
        /// </summary>
        /// <returns></returns>
        public int GetWITHHOLDByOID_COUNT(int obj_id, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // Takes the same five filters as GetWITHHOLDByOID; the paged GetWITHHOLDByOID_FY also
            // takes wf_state, which this count has no argument for.
            return oDAL.GetWITHHOLDByOID_COUNT(obj_id, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end);
        }

        /// <summary>
        /// 根据供应商查询扣款记录 分页
        /// </summary>
        /// <returns></returns>
        public List<WITHHOLDEntity2> GetWITHHOLDByOID_FY(int obj_id, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end, string wf_state, int pageIndex, int pageSize)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // pageIndex and pageSize pass through unchecked, so their base and valid range are
            // whatever the DAL accepts.
            DataTable dt = oDAL.GetWITHHOLDByOID_FY(obj_id, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end, wf_state, pageIndex, pageSize);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<WITHHOLDEntity2>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据乙方单位查询扣款记录
        /// </summary>
        /// <returns></returns>
        public List<WITHHOLDEntity2> GetWITHHOLDByPARTNERA_UNIT(string partnera_unit, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // Same pattern as the obj_id queries, keyed by the partnera_unit string instead of an
            // int.
            DataTable dt = oDAL.GetWITHHOLDByPARTNERA_UNIT(partnera_unit, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<WITHHOLDEntity2>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据乙方单位查询扣款记录数量
        /// </summary>
        /// <returns></returns>
        public int GetWITHHOLDByPARTNERA_UNIT_COUNT(string partnera_unit, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // Like GetWITHHOLDByOID_COUNT, this takes no wf_state, unlike its paged counterpart
            // below.
            return oDAL.GetWITHHOLDByPARTNERA_UNIT_COUNT(partnera_unit, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end);
        }

        /// <summary>
        /// 根据乙方查询扣款记录 分页
        /// </summary>
        /// <returns></returns>
        public List<WITHHOLDEntity2> GetWITHHOLDByPARTNERA_UNIT_FY(string partnera_unit, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end, string wf_state, int pageIndex, int pageSize)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            DataTable dt = oDAL.GetWITHHOLDByPARTNERA_UNIT_FY(partnera_unit, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end, wf_state, pageIndex, pageSize);

            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<WITHHOLDEntity2>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合同编号查询扣款记录
        /// </summary>
        /// <returns></returns>
        public List<WITHHOLDEntity2> GetWITHHOLDByCID(int contract_id, string withhold_display_id)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // As in GetWITHHOLDByID, the DAL query runs once for the null test and again for the
            // conversion.
            if (oDAL.GetWITHHOLDByCID(contract_id, withhold_display_id) != null)
            {
                return CommonFunction.DataTableToEntity<WITHHOLDEntity2>(oDAL.GetWITHHOLDByCID(contract_id, withhold_display_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Takes contract_id and obj_id as strings, unlike the int contract_id of GetWITHHOLDByCID,
        /// and converts the resulting table to WITHHOLDEntity2 like the other filtered queries.
        /// </summary>
        public List<WITHHOLDEntity2> GetWITHHOLDBYREQUESTPAYID(string contract_id, string obj_id)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            DataTable dt = oDAL.GetWITHHOLDBYREQUESTPAYID(contract_id, obj_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<WITHHOLDEntity2>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据合同编号修改扣款记录 requestpay_id
        /// </summary>
        /// <returns></returns>
        public int UpdateWITHHOLDByCID(string requestpay_id)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // Forwards only requestpay_id; the int returned is whatever the DAL's update reports.
            return oDAL.UpdateWITHHOLDByCID(requestpay_id);
        }

        #region 修改扣款记录

        /// <summary>
        /// 修改扣款记录
        /// </summary>
        /// <returns></returns>
        public int UpdateWITHHOLD(WITHHOLDEntity withholdEntity, ref int id)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // A WITHHOLD_ID of 0 marks an unsaved record: with 0 here and GetSequence returning
            // 57, the entity gets 57, id becomes 57 and CreateWITHHOLD inserts it; any other ID
            // goes to UpdateWITHHOLD as is.
            if (withholdEntity.WITHHOLD_ID == 0)
            {
                // The sequence comes from a second WITHHOLDDAL instance and is written onto the
                // caller's entity before the insert, so the entity keeps the new ID whatever the
                // insert returns.
                withholdEntity.WITHHOLD_ID = (new WITHHOLDDAL()).GetSequence();
                id = withholdEntity.WITHHOLD_ID;
                return oDAL.CreateWITHHOLD(BussinessToDataAccess(withholdEntity));
            }
            else
            {
                // id is set in both branches, so after the call the caller always holds the
                // record's ID.
                id = withholdEntity.WITHHOLD_ID;
                return oDAL.UpdateWITHHOLD(BussinessToDataAccess(withholdEntity));
            }
        }

        /// <summary>
        /// 修改扣款记录流程标记
        /// </summary>
        /// <returns></returns>
        public int ApprovalWITHHOLDByID(int id, string k2_flag, string k2_time)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            return oDAL.ApprovalWITHHOLDByID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// Same arguments as ApprovalWITHHOLDByID, but sent to the DAL's ApprovalWITHHOLDByCID, so
        /// id is used as the key of the by-CID update.
        /// </summary>
        public int ApprovalWITHHOLDByCID(int id, string k2_flag, string k2_time)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            return oDAL.ApprovalWITHHOLDByCID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// 修改扣款记录流程标记
        /// </summary>
        /// <returns></returns>
        public int ApprovalWITHHOLDByID(int id, string k2_flag, string k2_time, string flowId)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // Overload that also forwards flowId along with the flag and time.
            return oDAL.ApprovalWITHHOLDByID(id, k2_flag, k2_time, flowId);
        }

        /// <summary>
        /// 修改扣款记录类型
        /// </summary>
        /// <returns></returns>
        public int UpdateWITHHOLDTYPEByID(int id, string typeName)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            return oDAL.UpdateWITHHOLDTYPEByID(id, typeName);
        }

        /// <summary>
        /// 查询K2流水号
        /// </summary>
        /// <returns></returns>
        public DataTable GetWITHHOLD_K2ByID(int id)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // Returns the DAL's DataTable as is, with no conversion or null handling.
            return oDAL.GetWITHHOLD_K2ByID(id);
        }

        /// <summary>
        /// 查询EC流水号
        /// </summary>
        /// <returns></returns>
        public DataTable GetWITHHOLD_ECByID(int id)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // Returns the DAL's DataTable as is, with no conversion or null handling.
            return oDAL.GetWITHHOLD_ECByID(id);
        }

        #endregion

        public int CreateWITHHOLD(WITHHOLDEntity withholdEntity)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // Always assigns a new sequence value, overwriting any WITHHOLD_ID already set,
            // whereas UpdateWITHHOLD does so only for 0.
            withholdEntity.WITHHOLD_ID = (new WITHHOLDDAL()).GetSequence();
            return oDAL.CreateWITHHOLD(BussinessToDataAccess(withholdEntity));
        }

        #region 删除扣款

        /// <summary>
        /// 删除扣款
        /// </summary>
        /// <returns></returns>
        public int RemoveWITHHOLD(List<string> withhold_idList)
        {
            WITHHOLDDAL oDAL = new WITHHOLDDAL();
            // The IDs are passed as strings in one list; the int result comes straight from the
            // DAL.
            return oDAL.RemoveWITHHOLD(withhold_idList);
        }

        #endregion

        #region 转换

        private WITHHOLDEntity DataAccessToBussiness(WITHHOLD withhold)
        {
            // Copies each stored field one to one and adds OPER_NAME as the LOGIN_NAME of the user
            // that USERDAL.GetUSERByID returns for OPER_ID.
            WITHHOLDEntity withholdEntity = new WITHHOLDEntity()
            {
                WITHHOLD_ID = withhold.WITHHOLD_ID,
                WITHHOLD_DISPLAY_ID = withhold.WITHHOLD_DISPLAY_ID,
                OBJ_ID = withhold.OBJ_ID,
                COMPANY_ID = withhold.COMPANY_ID,
                CONTRACT_ID = withhold.CONTRACT_ID,
                WITHHOLD_TYPE = withhold.WITHHOLD_TYPE,
                WITHHOLD_SUM = withhold.WITHHOLD_SUM,
                REMARK = withhold.REMARK,
                K2_FLAG = withhold.K2_FLAG,
                K2_TIME = withhold.K2_TIME,
                HTKQ_TYPE = withhold.HTKQ_TYPE,
                OPER_ID = withhold.OPER_ID,
                OPER_TIME = withhold.OPER_TIME,
                OPER_NAME = (new USERDAL()).GetUSERByID(withhold.OPER_ID).LOGIN_NAME,
                SOURCE = withhold.SOURCE
            };
            return withholdEntity;
        }

        private WITHHOLD BussinessToDataAccess(WITHHOLDEntity entity)
        {
            // Reverse mapping of the same fields; OPER_NAME has no counterpart on WITHHOLD and is
            // dropped.
            WITHHOLD withhold = new WITHHOLD()
            {
                WITHHOLD_ID = entity.WITHHOLD_ID,
                WITHHOLD_DISPLAY_ID = entity.WITHHOLD_DISPLAY_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
                WITHHOLD_TYPE = entity.WITHHOLD_TYPE,
                WITHHOLD_SUM = entity.WITHHOLD_SUM,
                REMARK = entity.REMARK,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                HTKQ_TYPE = entity.HTKQ_TYPE,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                SOURCE = entity.SOURCE
            };
            return withhold;
        }
        #endregion
    }
}
