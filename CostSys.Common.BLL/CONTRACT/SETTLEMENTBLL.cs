/*
 * Wraps the settlement data-access classes for callers that work with business entities. Each
 * public method builds its own DAL object, so no state is shared between calls and no call order
 * is required. List queries receive a DataTable and map it with CommonFunction.DataTableToEntity,
 * giving null rather than an empty list when the table is null or has no rows. Paged "_FY" queries
 * pair with "_COUNT" methods that take the same filters. CreateSETTLEMENT assigns a sequence id
 * before mapping, and RemoveSETTLEMENT deletes headers first and then cleans up linked rows for
 * each id.
 */
namespace CostSys.Common.BLL.CONTRACT
{
    using CostSys.Business.Entities.CONTRACT;
    using CostSys.Common.DAL.CONTRACT;
    using CostSys.Common.Utility.Funtion;
    using CostSys.DataAccess.Entities.CONTRACT;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Has no fields, so an instance carries nothing between calls and can be created wherever it
    /// is needed.
    /// </summary>
    public class SETTLEMENTBLL
    {
        public List<SETTLEMENTEntity> GetAllSETTLEMENTList()
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            IList<SETTLEMENT> allSETTLEMENTList = sETTLEMENTDAL.GetAllSETTLEMENTList();
            // A null list from the DAL gives null, but an empty list maps to an empty list.
            if (allSETTLEMENTList != null)
            {
                // Each DAL row is converted one by one through DataAccessToBussiness.
                return (from settlement in allSETTLEMENTList select this.DataAccessToBussiness(settlement)).ToList<SETTLEMENTEntity>();
            }
            return null;
        }

        public SETTLEMENTEntity GetSETTLEMENTByID(int settlement_id)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            // The DAL lookup runs twice for the same id, once for this null test and once for the
            // mapping, so there are two reads per call.
            if (sETTLEMENTDAL.GetSETTLEMENTByID(settlement_id) != null)
            {
                return this.DataAccessToBussiness(sETTLEMENTDAL.GetSETTLEMENTByID(settlement_id));
            }
            return null;
        }

        /// <summary>
        /// Returns null when nothing matches, so callers must check for null before iterating
        /// instead of expecting an empty list.
        /// </summary>
        public List<SETTLEMENTEntity1> GetSETTLEMENTBySCID(string settlement_display_id, string contract_display_id, string obj_id)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            DataTable sETTLEMENTBySCID = sETTLEMENTDAL.GetSETTLEMENTBySCID(settlement_display_id, contract_display_id, obj_id);
            if ((sETTLEMENTBySCID != null) && (sETTLEMENTBySCID.Rows.Count > 0))
            {
                return CommonFunction.DataTableToEntity<SETTLEMENTEntity1>(sETTLEMENTBySCID);
            }
            return null;
        }

        /// <summary>
        /// Gives the total match count for the same three filters, which the paged variant below
        /// needs to work out page totals.
        /// </summary>
        public int GetSETTLEMENTBySCID_COUNT(string settlement_display_id, string contract_display_id, string obj_id)
        {
            return new SETTLEMENTDAL().GetSETTLEMENTBySCID_Count(settlement_display_id, contract_display_id, obj_id);
        }

        /// <summary>
        /// pageIndex and pageSize pass straight through; whether pages start at 0 or 1 is set by
        /// the DAL query.
        /// </summary>
        public List<SETTLEMENTEntity1> GetSETTLEMENTBySCID_FY(string settlement_display_id, string contract_display_id, string obj_id, int pageIndex, int pageSize)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            DataTable sETTLEMENTBySCID = sETTLEMENTDAL.GetSETTLEMENTBySCID_FY(settlement_display_id, contract_display_id, obj_id, pageIndex, pageSize);
            if ((sETTLEMENTBySCID != null) && (sETTLEMENTBySCID.Rows.Count > 0))
            {
                return CommonFunction.DataTableToEntity<SETTLEMENTEntity1>(sETTLEMENTBySCID);
            }
            return null;
        }

        /// <summary>
        /// Same shape as the SCID query, but the third filter is partnera_unit instead of obj_id.
        /// </summary>
        public List<SETTLEMENTEntity1> GetSETTLEMENTByPARTNERA_UNIT(string settlement_display_id, string contract_display_id, string partnera_unit)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            DataTable sETTLEMENTByPARTNERA_UNIT = sETTLEMENTDAL.GetSETTLEMENTByPARTNERA_UNIT(settlement_display_id, contract_display_id, partnera_unit);
            if ((sETTLEMENTByPARTNERA_UNIT != null) && (sETTLEMENTByPARTNERA_UNIT.Rows.Count > 0))
            {
                return CommonFunction.DataTableToEntity<SETTLEMENTEntity1>(sETTLEMENTByPARTNERA_UNIT);
            }
            return null;
        }

        /// <summary>
        /// Count that goes with the paged partnera_unit query and takes the same filter values.
        /// </summary>
        public int GetSETTLEMENTByPARTNERA_UNIT_COUNT(string settlement_display_id, string contract_display_id, string partnera_unit)
        {
            return new SETTLEMENTDAL().GetSETTLEMENTByPARTNERA_UNIT_COUNT(settlement_display_id, contract_display_id, partnera_unit);
        }

        /// <summary>
        /// Returns null for an empty page, for example one past the last page, as well as for no
        /// matches at all.
        /// </summary>
        public List<SETTLEMENTEntity1> GetSETTLEMENTByPARTNERA_UNIT_FY(string settlement_display_id, string contract_display_id, string partnera_unit, int pageIndex, int pageSize)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            DataTable sETTLEMENTByPARTNERA_UNIT_FY = sETTLEMENTDAL.GetSETTLEMENTByPARTNERA_UNIT_FY(settlement_display_id, contract_display_id, partnera_unit, pageIndex, pageSize);
            if ((sETTLEMENTByPARTNERA_UNIT_FY != null) && (sETTLEMENTByPARTNERA_UNIT_FY.Rows.Count > 0))
            {
                return CommonFunction.DataTableToEntity<SETTLEMENTEntity1>(sETTLEMENTByPARTNERA_UNIT_FY);
            }
            return null;
        }

        /// <summary>
        /// Maps the contract's aggregated rows to SETTLEMENTEntity2 and returns null when the
        /// contract has none.
        /// </summary>
        public List<SETTLEMENTEntity2> GetTotalSumByCID(string contract_display_id)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            DataTable totalSumByCID = sETTLEMENTDAL.GetTotalSumByCID(contract_display_id);
            if ((totalSumByCID != null) && (totalSumByCID.Rows.Count > 0))
            {
                return CommonFunction.DataTableToEntity<SETTLEMENTEntity2>(totalSumByCID);
            }
            return null;
        }

        /// <summary>
        /// Takes the settlement id as a string and passes it to the DAL unchanged, unlike the int
        /// ids used by the header methods.
        /// </summary>
        public List<SETTLEMENT_CDETAILEntity2> GetSettlementCdetailBySettlementId(string settlement_id)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            DataTable settlementCdetailBySettlementId = sETTLEMENTDAL.GetSettlementCdetailBySettlementId(settlement_id);
            if ((settlementCdetailBySettlementId != null) && (settlementCdetailBySettlementId.Rows.Count > 0))
            {
                return CommonFunction.DataTableToEntity<SETTLEMENT_CDETAILEntity2>(settlementCdetailBySettlementId);
            }
            return null;
        }

        /// <summary>
        /// Plan-detail rows for one settlement, mapped to SETTLEMENT_PLANDETAILEntity2, or null if
        /// there are none.
        /// </summary>
        public List<SETTLEMENT_PLANDETAILEntity2> GetSettlementPlanBySettlementId(string settlement_id)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            DataTable settlementPlanBySettlementId = sETTLEMENTDAL.GetSettlementPlanBySettlementId(settlement_id);
            if ((settlementPlanBySettlementId != null) && (settlementPlanBySettlementId.Rows.Count > 0))
            {
                return CommonFunction.DataTableToEntity<SETTLEMENT_PLANDETAILEntity2>(settlementPlanBySettlementId);
            }
            return null;
        }

        /// <summary>
        /// Passes the flag and time strings through unchanged and returns the DAL's int result.
        /// </summary>
        public int ApprovalSETTLEMENTByID(int id, string k2_flag, string k2_time)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            return sETTLEMENTDAL.ApprovalSETTLEMENTByID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// Overload that also passes flowId to the DAL.
        /// </summary>
        public int ApprovalSETTLEMENTByID(int id, string k2_flag, string k2_time, string flowId)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            return sETTLEMENTDAL.ApprovalSETTLEMENTByID(id, k2_flag, k2_time, flowId);
        }

        /// <summary>
        /// Passes the settlement id and the new AUTHORIZE_SUM value to the DAL and returns its int
        /// result.
        /// </summary>
        public int UpdateSETTLEMENTById(int id, double AUTHORIZE_SUM)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            return sETTLEMENTDAL.UpdateSETTLEMENTById(id, AUTHORIZE_SUM);
        }

        public int UpdateSETTLEMENTDETAILById(SETTLEMENT_CDETAILEntity detail)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            return sETTLEMENTDAL.UpdateSETTLEMENTDETAILById(detail);
        }

        public DataTable GetSETTLEMENT_K2ByID(int id)
        {
            return new SETTLEMENTDAL().GetSETTLEMENT_K2ByID(id);
        }

        public DataTable GetSETTLEMENT_ECByID(int id)
        {
            return new SETTLEMENTDAL().GetSETTLEMENT_ECByID(id);
        }

        /// <summary>
        /// Goes to SETTLEMENT_CDETAILDAL, not SETTLEMENTDAL, even though the DAL method name
        /// matches the header version.
        /// </summary>
        public DataTable GetSETTLEMENT_CDETAIL_K2ByID(int id)
        {
            return new SETTLEMENT_CDETAILDAL().GetSETTLEMENT_K2ByID(id);
        }

        /// <summary>
        /// Like the method above, this reads through the detail DAL and returns its DataTable as
        /// is, with no null or row check.
        /// </summary>
        public DataTable GetSETTLEMENT_CDETAIL_ECByID(int id)
        {
            return new SETTLEMENT_CDETAILDAL().GetSETTLEMENT_ECByID(id);
        }

        /// <summary>
        /// Business entities go to UpdateSETTLEMENT_new without being mapped to SETTLEMENT, unlike
        /// CreateSETTLEMENT.
        /// </summary>
        public int UpdateSETTLEMENT(SETTLEMENTEntity settlementEntity, List<SETTLEMENT_CDETAILEntity> cdetailEntity, List<SETTLEMENT_PLANDETAILEntity> planEntity)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            return sETTLEMENTDAL.UpdateSETTLEMENT_new(settlementEntity, cdetailEntity, planEntity);
        }

        /// <summary>
        /// Passes the whole plan list to the plan-detail DAL in one call.
        /// </summary>
        public int UpdateSETTLEMENT_PLAN(List<SETTLEMENT_PLANDETAILEntity> plan_lst)
        {
            return new SETTLEMENT_PLANDETAILDAL().UpdateSETTLEMENT_PLANDETAIL_new(plan_lst);
        }

        public int CreateSETTLEMENT(SETTLEMENTEntity settlementEntity)
        {
            SETTLEMENTDAL sETTLEMENTDAL = new SETTLEMENTDAL();
            // The id comes from a second DAL instance and is written onto the caller's entity, so
            // the caller sees it even if the insert fails. It must be set before
            // BussinessToDataAccess, which copies SETTLEMENT_ID.
            settlementEntity.SETTLEMENT_ID = new SETTLEMENTDAL().GetSequence();
            return sETTLEMENTDAL.CreateSETTLEMENT(this.BussinessToDataAccess(settlementEntity));
        }

        public int RemoveSETTLEMENT(List<string> settlement_idList)
        {
            SETTLEMENT_CDETAILDAL sETTLEMENT_CDETAILDAL = new SETTLEMENT_CDETAILDAL();
            SETTLEMENT_PLANDETAILDAL sETTLEMENT_PLANDETAILDAL = new SETTLEMENT_PLANDETAILDAL();
            // num is overwritten by every call, so the method returns the plan-detail removal
            // result for the last id. If the list is empty, it returns the header removal result.
            int num = 0;
            // Header rows are removed for the whole list before any per-id cleanup runs.
            num = new SETTLEMENTDAL().RemoveSETTLEMENT(settlement_idList);
            foreach (string str in settlement_idList)
            {
                // Each id is also passed as a string to INFOBLL.UpdateContractJSFlag before its
                // detail and plan rows are removed.
                num = new INFOBLL().UpdateContractJSFlag(str);
                // int.Parse throws FormatException for a non-numeric id, and by then the headers
                // have already been removed.
                num = sETTLEMENT_CDETAILDAL.RemoveSettlement_cdetailBySid(int.Parse(str));
                num = sETTLEMENT_PLANDETAILDAL.RemoveSETTLEMENT_PLANDETAILBySID(int.Parse(str));
            }
            return num;
        }

        /// <summary>
        /// Copies the data-access SETTLEMENT to a SETTLEMENTEntity one property at a time. Any
        /// property missing from this list comes back as its default value.
        /// </summary>
        private SETTLEMENTEntity DataAccessToBussiness(SETTLEMENT settlement)
        {
            return new SETTLEMENTEntity { SETTLEMENT_ID = settlement.SETTLEMENT_ID, SETTLEMENT_DISPLAY_ID = settlement.SETTLEMENT_DISPLAY_ID, OBJ_ID = settlement.OBJ_ID, COMPANY_ID = settlement.COMPANY_ID, CONTRACT_ID = settlement.CONTRACT_ID, REMARK = settlement.REMARK, K2_FLAG = settlement.K2_FLAG, K2_TIME = settlement.K2_TIME, OPER_ID = settlement.OPER_ID, OPER_TIME = settlement.OPER_TIME, CONTRACT_SUM = settlement.CONTRACT_SUM, NOCOST_SUM = settlement.NOCOST_SUM, USABLE_SUM = settlement.USABLE_SUM, CHANGE_DECLEAR_SUM = settlement.CHANGE_DECLEAR_SUM, APPLY_SUM = settlement.APPLY_SUM, WITHHOLD_SUM = settlement.WITHHOLD_SUM, REAL_SUM = settlement.REAL_SUM, REQUESTPAY_SUM = settlement.REQUESTPAY_SUM, NOPAY_SUM = settlement.NOPAY_SUM, NOAPPLY_SUM_ADJUST = settlement.NOAPPLY_SUM_ADJUST, SEND_SUM = settlement.SEND_SUM, AUTHORIZE_SUM = settlement.AUTHORIZE_SUM, HTJS_TYPE = settlement.HTJS_TYPE };
        }

        /// <summary>
        /// Mirrors DataAccessToBussiness property for property, so a new column has to be added to
        /// both mappings to survive a round trip.
        /// </summary>
        private SETTLEMENT BussinessToDataAccess(SETTLEMENTEntity entity)
        {
            return new SETTLEMENT { SETTLEMENT_ID = entity.SETTLEMENT_ID, SETTLEMENT_DISPLAY_ID = entity.SETTLEMENT_DISPLAY_ID, OBJ_ID = entity.OBJ_ID, COMPANY_ID = entity.COMPANY_ID, CONTRACT_ID = entity.CONTRACT_ID, REMARK = entity.REMARK, K2_FLAG = entity.K2_FLAG, K2_TIME = entity.K2_TIME, OPER_ID = entity.OPER_ID, OPER_TIME = entity.OPER_TIME, CONTRACT_SUM = entity.CONTRACT_SUM, NOCOST_SUM = entity.NOCOST_SUM, USABLE_SUM = entity.USABLE_SUM, CHANGE_DECLEAR_SUM = entity.CHANGE_DECLEAR_SUM, APPLY_SUM = entity.APPLY_SUM, WITHHOLD_SUM = entity.WITHHOLD_SUM, REAL_SUM = entity.REAL_SUM, REQUESTPAY_SUM = entity.REQUESTPAY_SUM, NOPAY_SUM = entity.NOPAY_SUM, NOAPPLY_SUM_ADJUST = entity.NOAPPLY_SUM_ADJUST, SEND_SUM = entity.SEND_SUM, AUTHORIZE_SUM = entity.AUTHORIZE_SUM, HTJS_TYPE = entity.HTJS_TYPE };
        }
    }
}
