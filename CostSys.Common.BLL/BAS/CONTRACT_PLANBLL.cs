/*
 * Maps contract plan records between the data access type CONTRACT_PLAN and the business type
 * CONTRACT_PLANEntity, and passes queries, imports, removals and saves through to
 * CONTRACT_PLANDAL. Each method builds its own DAL object, so calls share no state. Reads convert
 * typed rows through DataAccessToBussiness or DataTables through CommonFunction.DataTableToEntity,
 * and return null when the DAL returns null. Saves assign a sequence number to new records and
 * then convert back through BussinessToDataAccess.
 */
namespace CostSys.Common.BLL.BAS
{
    using CostSys.Business.Entities.BAS;
    using CostSys.Common.DAL.BAS;
    using CostSys.Common.Utility.Funtion;
    using CostSys.DataAccess.Entities.BAS;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class CONTRACT_PLANBLL
    {
        /// <summary>
        /// Copies the six plan fields one to one. A field added to both types must also be added
        /// here and in BussinessToDataAccess, or it is dropped on the round trip.
        /// </summary>
        private CONTRACT_PLANEntity DataAccessToBussiness(CONTRACT_PLAN contract_plan)
        {
            CONTRACT_PLANEntity entity = new CONTRACT_PLANEntity();
            entity.PLAN_ID = contract_plan.PLAN_ID;
            entity.PLAN_DISPLAY_ID = contract_plan.PLAN_DISPLAY_ID;
            entity.PLAN_NAME = contract_plan.PLAN_NAME;
            entity.DELETE_FLAG = contract_plan.DELETE_FLAG;
            entity.OPER_ID = contract_plan.OPER_ID;
            entity.OPER_TIME = contract_plan.OPER_TIME;
            return entity;
        }

        private CONTRACT_PLAN BussinessToDataAccess(CONTRACT_PLANEntity entity)
        {
            CONTRACT_PLAN contract_plan = new CONTRACT_PLAN();
            contract_plan.PLAN_ID = entity.PLAN_ID;
            contract_plan.PLAN_DISPLAY_ID = entity.PLAN_DISPLAY_ID;
            contract_plan.PLAN_NAME = entity.PLAN_NAME;
            contract_plan.DELETE_FLAG = entity.DELETE_FLAG;
            contract_plan.OPER_ID = entity.OPER_ID;
            contract_plan.OPER_TIME = entity.OPER_TIME;
            return contract_plan;
        }

        /// <summary>
        /// Returns null rather than an empty list when the DAL yields null. An empty DAL list
        /// becomes an empty list.
        /// </summary>
        public List<CONTRACT_PLANEntity> GetAllCONTRACT_PLANList()
        {
            CONTRACT_PLANDAL dal = new CONTRACT_PLANDAL();
            var contract_planList = dal.GetAllCONTRACT_PLANList();
            if (contract_planList != null)
            {
                return contract_planList.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public List<CONTRACT_PLANEntity> GetAllCONTRACT_PLANListByParams(string name)
        {
            CONTRACT_PLANDAL dal = new CONTRACT_PLANDAL();
            // The DAL query runs once for the null test and again for the conversion, so one call
            // makes two database round trips.
            if (dal.GetAllCONTRACT_PLANListByParams(name) != null)
            {
                return CommonFunction.DataTableToEntity<CONTRACT_PLANEntity>(dal.GetAllCONTRACT_PLANListByParams(name));
            }
            return null;
        }

        public List<CONTRACT_PLANEntity> GetAllCONTRACT_PLANListByNAME(string name)
        {
            CONTRACT_PLANDAL dal = new CONTRACT_PLANDAL();
            if (dal.GetAllCONTRACT_PLANListByNAME(name) != null)
            {
                return CommonFunction.DataTableToEntity<CONTRACT_PLANEntity>(dal.GetAllCONTRACT_PLANListByNAME(name));
            }
            return null;
        }

        public CONTRACT_PLANEntity GetCONTRACT_PLANByID(int plan_id)
        {
            CONTRACT_PLANDAL dal = new CONTRACT_PLANDAL();
            var contract_plan = dal.GetCONTRACT_PLANByID(plan_id);
            if (contract_plan != null)
            {
                return this.DataAccessToBussiness(contract_plan);
            }
            return null;
        }

        public CONTRACT_PLANEntity GetCONTRACT_PLANByDIS_ID(string display_id)
        {
            CONTRACT_PLANDAL dal = new CONTRACT_PLANDAL();
            var contract_plan = dal.GetCONTRACT_PLANByDIS_ID(display_id);
            if (contract_plan != null)
            {
                return this.DataAccessToBussiness(contract_plan);
            }
            return null;
        }

        /// <summary>
        /// Hands the business entities to the DAL without conversion. The return value is whatever
        /// count the DAL reports.
        /// </summary>
        public int ImportCONTRACT_PLAN(List<CONTRACT_PLANEntity> list)
        {
            return new CONTRACT_PLANDAL().ImportCONTRACT_PLAN(list);
        }

        public int RemoveCONTRACT_PLAN(int plan_id)
        {
            return new CONTRACT_PLANDAL().RemoveCONTRACT_PLAN(plan_id);
        }

        /// <summary>
        /// A PLAN_ID of 0 marks a new record. The next sequence value is written into the caller's
        /// entity and reported through id before the insert, so afterwards the caller's object
        /// carries its new key. Any other PLAN_ID is updated in place. Example: PLAN_ID 0 with a
        /// sequence returning 41 inserts row 41 and sets id to 41.
        /// </summary>
        public int UpdateCONTRACT_PLAN(CONTRACT_PLANEntity contract_planEntity, out int id)
        {
            CONTRACT_PLANDAL dal = new CONTRACT_PLANDAL();
            if (contract_planEntity.PLAN_ID == 0)
            {
                contract_planEntity.PLAN_ID = new CONTRACT_PLANDAL().GetSequence();
                id = contract_planEntity.PLAN_ID;
                return dal.CreateCONTRACT_PLAN(this.BussinessToDataAccess(contract_planEntity));
            }
            else
            {
                id = contract_planEntity.PLAN_ID;
                return dal.UpdateCONTRACT_PLAN(this.BussinessToDataAccess(contract_planEntity));
            }
        }

        /// <summary>
        /// Always takes a new sequence value and overwrites any PLAN_ID already on the entity, so
        /// the entity is always inserted under a new key.
        /// </summary>
        public int CreateCONTRACT_PLAN(CONTRACT_PLANEntity contract_planEntity)
        {
            CONTRACT_PLANDAL dal = new CONTRACT_PLANDAL();
            contract_planEntity.PLAN_ID = new CONTRACT_PLANDAL().GetSequence();
            return dal.CreateCONTRACT_PLAN(this.BussinessToDataAccess(contract_planEntity));
        }
    }
}
