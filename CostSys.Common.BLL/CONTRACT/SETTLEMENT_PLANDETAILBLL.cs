/*
 * Maps settlement plan-detail rows between SETTLEMENT_PLANDETAIL and SETTLEMENT_PLANDETAILEntity,
 * and hands each read, save and delete to a fresh SETTLEMENT_PLANDETAILDAL, so no state is shared
 * between calls. Incoming entities are converted by BussinessToDataAccess and outgoing rows by
 * DataAccessToBussiness. A PLANDETAIL_ID of 0 signals a new row, which gets its key from
 * GetSequence.
 */
namespace CostSys.Common.BLL.CONTRACT
{
    using CostSys.Business.Entities.CONTRACT;
    using CostSys.Common.DAL.CONTRACT;
    using CostSys.DataAccess.Entities.CONTRACT;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class SETTLEMENT_PLANDETAILBLL
    {
        public List<SETTLEMENT_PLANDETAILEntity> GetAllSETTLEMENT_PLANDETAILList(string settlement_id)
        {
            SETTLEMENT_PLANDETAILDAL sETTLEMENT_PLANDETAILDAL = new SETTLEMENT_PLANDETAILDAL();
            IList<SETTLEMENT_PLANDETAIL> allSETTLEMENT_PLANDETAILList = sETTLEMENT_PLANDETAILDAL.GetAllSETTLEMENT_PLANDETAILList(settlement_id);
            // Null from the DAL stays null rather than becoming an empty list, so callers must
            // test for it.
            if (allSETTLEMENT_PLANDETAILList != null)
            {
                return (from settlement_plandetail in allSETTLEMENT_PLANDETAILList select this.DataAccessToBussiness(settlement_plandetail)).ToList<SETTLEMENT_PLANDETAILEntity>();
            }
            return null;
        }

        public SETTLEMENT_PLANDETAILEntity GetSETTLEMENT_PLANDETAILByID(int plandetail_id)
        {
            SETTLEMENT_PLANDETAILDAL sETTLEMENT_PLANDETAILDAL = new SETTLEMENT_PLANDETAILDAL();
            // When the DAL lookup yields null, so does this method.
            if (sETTLEMENT_PLANDETAILDAL.GetSETTLEMENT_PLANDETAILByID(plandetail_id) != null)
            {
                return this.DataAccessToBussiness(sETTLEMENT_PLANDETAILDAL.GetSETTLEMENT_PLANDETAILByID(plandetail_id));
            }
            return null;
        }

        /// <summary>
        /// Chooses insert or update by PLANDETAIL_ID: 0 draws a new ID and creates the row, and any
        /// other value updates it. id always receives the ID that was written.
        /// </summary>
        public int UpdateSETTLEMENT_PLANDETAIL(SETTLEMENT_PLANDETAILEntity settlement_plandetailEntity, ref int id)
        {
            SETTLEMENT_PLANDETAILDAL sETTLEMENT_PLANDETAILDAL = new SETTLEMENT_PLANDETAILDAL();
            if (settlement_plandetailEntity.PLANDETAIL_ID == 0)
            {
                // For example, with a sequence value of 12, both the entity's PLANDETAIL_ID and id
                // become 12 before the create call.
                settlement_plandetailEntity.PLANDETAIL_ID = new SETTLEMENT_PLANDETAILDAL().GetSequence();
                id = settlement_plandetailEntity.PLANDETAIL_ID;
                return sETTLEMENT_PLANDETAILDAL.CreateSETTLEMENT_PLANDETAIL(this.BussinessToDataAccess(settlement_plandetailEntity));
            }
            id = settlement_plandetailEntity.PLANDETAIL_ID;
            return sETTLEMENT_PLANDETAILDAL.UpdateSETTLEMENT_PLANDETAIL(this.BussinessToDataAccess(settlement_plandetailEntity));
        }

        public int CreateSETTLEMENT_PLANDETAIL(SETTLEMENT_PLANDETAILEntity settlement_plandetailEntity)
        {
            SETTLEMENT_PLANDETAILDAL sETTLEMENT_PLANDETAILDAL = new SETTLEMENT_PLANDETAILDAL();
            // Overwrites whatever PLANDETAIL_ID the caller supplied, mutating the passed entity.
            settlement_plandetailEntity.PLANDETAIL_ID = new SETTLEMENT_PLANDETAILDAL().GetSequence();
            return sETTLEMENT_PLANDETAILDAL.CreateSETTLEMENT_PLANDETAIL(this.BussinessToDataAccess(settlement_plandetailEntity));
        }

        public int RemoveSETTLEMENT_PLANDETAIL(List<string> plandetail_idList)
        {
            // The string IDs are forwarded as is, and the DAL's int result is returned.
            return new SETTLEMENT_PLANDETAILDAL().RemoveSETTLEMENT_PLANDETAIL(plandetail_idList);
        }

        private SETTLEMENT_PLANDETAILEntity DataAccessToBussiness(SETTLEMENT_PLANDETAIL settlement_plandetail)
        {
            // Eight fields are copied here and the same eight in BussinessToDataAccess, so both
            // methods must change together.
            return new SETTLEMENT_PLANDETAILEntity { PLANDETAIL_ID = settlement_plandetail.PLANDETAIL_ID, SETTLEMENT_ID = settlement_plandetail.SETTLEMENT_ID, CONTRACT_ID = settlement_plandetail.CONTRACT_ID, PLAN_ID = settlement_plandetail.PLAN_ID, BEFORE_SUM = settlement_plandetail.BEFORE_SUM, BACK_SUM = settlement_plandetail.BACK_SUM, OPER_ID = settlement_plandetail.OPER_ID, OPER_TIME = settlement_plandetail.OPER_TIME };
        }

        private SETTLEMENT_PLANDETAIL BussinessToDataAccess(SETTLEMENT_PLANDETAILEntity entity)
        {
            return new SETTLEMENT_PLANDETAIL { PLANDETAIL_ID = entity.PLANDETAIL_ID, SETTLEMENT_ID = entity.SETTLEMENT_ID, CONTRACT_ID = entity.CONTRACT_ID, PLAN_ID = entity.PLAN_ID, BEFORE_SUM = entity.BEFORE_SUM, BACK_SUM = entity.BACK_SUM, OPER_ID = entity.OPER_ID, OPER_TIME = entity.OPER_TIME };
        }
    }
}
