/*
 * Converts settlement contract-detail rows between the data-access type SETTLEMENT_CDETAIL and the
 * business type SETTLEMENT_CDETAILEntity, and forwards reads, inserts, updates and deletes to
 * SETTLEMENT_CDETAILDAL. Each public method creates its own DAL instance, so the class holds no
 * state between calls. Entities go through BussinessToDataAccess on the way in and
 * DataAccessToBussiness on the way out. New rows take their CONTRACTDETAIL_ID from the DAL's
 * GetSequence before they are created.
 */
namespace CostSys.Common.BLL.CONTRACT
{
    using CostSys.Business.Entities.CONTRACT;
    using CostSys.Common.DAL.CONTRACT;
    using CostSys.DataAccess.Entities.CONTRACT;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class SETTLEMENT_CDETAILBLL
    {
        public List<SETTLEMENT_CDETAILEntity> GetAllSETTLEMENT_CDETAILList(string settlement_id)
        {
            SETTLEMENT_CDETAILDAL sETTLEMENT_CDETAILDAL = new SETTLEMENT_CDETAILDAL();
            IList<SETTLEMENT_CDETAIL> allSETTLEMENT_CDETAILList = sETTLEMENT_CDETAILDAL.GetAllSETTLEMENT_CDETAILList(settlement_id);
            // A null list from the DAL is returned as null, not as an empty list, so callers must
            // check for null; an empty DAL list maps to an empty result.
            if (allSETTLEMENT_CDETAILList != null)
            {
                // Rows are mapped one by one in the order the DAL returned them.
                return (from settlement_cdetail in allSETTLEMENT_CDETAILList select this.DataAccessToBussiness(settlement_cdetail)).ToList<SETTLEMENT_CDETAILEntity>();
            }
            return null;
        }

        public SETTLEMENT_CDETAILEntity GetSETTLEMENT_CDETAILByID(int contractdetail_id)
        {
            SETTLEMENT_CDETAILDAL sETTLEMENT_CDETAILDAL = new SETTLEMENT_CDETAILDAL();
            // Yields null when the DAL lookup returns null, otherwise the mapped row.
            if (sETTLEMENT_CDETAILDAL.GetSETTLEMENT_CDETAILByID(contractdetail_id) != null)
            {
                return this.DataAccessToBussiness(sETTLEMENT_CDETAILDAL.GetSETTLEMENT_CDETAILByID(contractdetail_id));
            }
            return null;
        }

        /// <summary>
        /// Works as a save: a CONTRACTDETAIL_ID of 0 marks a new row to create, and any other value
        /// marks an existing row to update. Either way, id is set to the row's final ID before the
        /// DAL call, and the DAL's int result is returned.
        /// </summary>
        public int UpdateSETTLEMENT_CDETAIL(SETTLEMENT_CDETAILEntity settlement_cdetailEntity, ref int id)
        {
            SETTLEMENT_CDETAILDAL sETTLEMENT_CDETAILDAL = new SETTLEMENT_CDETAILDAL();
            if (settlement_cdetailEntity.CONTRACTDETAIL_ID == 0)
            {
                // For example, an entity with ID 0 and a sequence value of 57 ends with both
                // CONTRACTDETAIL_ID and id set to 57; the caller's entity object itself is
                // changed.
                settlement_cdetailEntity.CONTRACTDETAIL_ID = new SETTLEMENT_CDETAILDAL().GetSequence();
                id = settlement_cdetailEntity.CONTRACTDETAIL_ID;
                return sETTLEMENT_CDETAILDAL.CreateSETTLEMENT_CDETAIL(this.BussinessToDataAccess(settlement_cdetailEntity));
            }
            id = settlement_cdetailEntity.CONTRACTDETAIL_ID;
            return sETTLEMENT_CDETAILDAL.UpdateSETTLEMENT_CDETAIL(this.BussinessToDataAccess(settlement_cdetailEntity));
        }

        public int CreateSETTLEMENT_CDETAIL(SETTLEMENT_CDETAILEntity settlement_cdetailEntity)
        {
            SETTLEMENT_CDETAILDAL sETTLEMENT_CDETAILDAL = new SETTLEMENT_CDETAILDAL();
            // Any ID the caller already set is overwritten with a newly drawn sequence value.
            settlement_cdetailEntity.CONTRACTDETAIL_ID = new SETTLEMENT_CDETAILDAL().GetSequence();
            return sETTLEMENT_CDETAILDAL.CreateSETTLEMENT_CDETAIL(this.BussinessToDataAccess(settlement_cdetailEntity));
        }

        public int RemoveSETTLEMENT_CDETAIL(List<string> contractdetail_idList)
        {
            // IDs are passed to the DAL as strings, and its int result is returned unchanged.
            return new SETTLEMENT_CDETAILDAL().RemoveSETTLEMENT_CDETAIL(contractdetail_idList);
        }

        /// <summary>
        /// Copies the same 19 fields as BussinessToDataAccess. A field added to both entity types
        /// must be added in both methods, or it is dropped on that path.
        /// </summary>
        private SETTLEMENT_CDETAILEntity DataAccessToBussiness(SETTLEMENT_CDETAIL settlement_cdetail)
        {
            return new SETTLEMENT_CDETAILEntity { CONTRACTDETAIL_ID = settlement_cdetail.CONTRACTDETAIL_ID, SETTLEMENT_ID = settlement_cdetail.SETTLEMENT_ID, NOAPPLY_SUM_ADJUST = settlement_cdetail.NOAPPLY_SUM_ADJUST, NOAPPLY_SUM = settlement_cdetail.NOAPPLY_SUM, SEND_SUM = settlement_cdetail.SEND_SUM, AUTHORIZE_SUM = settlement_cdetail.AUTHORIZE_SUM, OPER_ID = settlement_cdetail.OPER_ID, OPER_TIME = settlement_cdetail.OPER_TIME, CONTRACT_ID = settlement_cdetail.CONTRACT_ID, IS_MAIN = settlement_cdetail.IS_MAIN, CONTRACT_SUM = settlement_cdetail.CONTRACT_SUM, NOCOST_SUM = settlement_cdetail.NOCOST_SUM, USABLE_SUM = settlement_cdetail.USABLE_SUM, CHANGE_DECLEAR_SUM = settlement_cdetail.CHANGE_DECLEAR_SUM, APPLY_SUM = settlement_cdetail.APPLY_SUM, WITHHOLD_SUM = settlement_cdetail.WITHHOLD_SUM, REAL_SUM = settlement_cdetail.REAL_SUM, REQUESTPAY_SUM = settlement_cdetail.REQUESTPAY_SUM, NOPAY_SUM = settlement_cdetail.NOPAY_SUM };
        }

        private SETTLEMENT_CDETAIL BussinessToDataAccess(SETTLEMENT_CDETAILEntity entity)
        {
            return new SETTLEMENT_CDETAIL { CONTRACTDETAIL_ID = entity.CONTRACTDETAIL_ID, SETTLEMENT_ID = entity.SETTLEMENT_ID, NOAPPLY_SUM_ADJUST = entity.NOAPPLY_SUM_ADJUST, NOAPPLY_SUM = entity.NOAPPLY_SUM, SEND_SUM = entity.SEND_SUM, AUTHORIZE_SUM = entity.AUTHORIZE_SUM, OPER_ID = entity.OPER_ID, OPER_TIME = entity.OPER_TIME, CONTRACT_ID = entity.CONTRACT_ID, IS_MAIN = entity.IS_MAIN, CONTRACT_SUM = entity.CONTRACT_SUM, NOCOST_SUM = entity.NOCOST_SUM, USABLE_SUM = entity.USABLE_SUM, CHANGE_DECLEAR_SUM = entity.CHANGE_DECLEAR_SUM, APPLY_SUM = entity.APPLY_SUM, WITHHOLD_SUM = entity.WITHHOLD_SUM, REAL_SUM = entity.REAL_SUM, REQUESTPAY_SUM = entity.REQUESTPAY_SUM, NOPAY_SUM = entity.NOPAY_SUM };
        }
    }
}
