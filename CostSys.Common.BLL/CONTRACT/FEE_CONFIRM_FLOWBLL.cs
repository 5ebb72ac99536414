/*
 * Moves fee confirmation flow records between the data-access layer and business entities, and
 * passes reads, approvals, saves and deletes through to a FEE_CONFIRM_FLOWDAL that each method
 * creates for itself. Typed reads map each row through DataAccessToBussiness, which also looks up
 * the operator's login name and the related object's COST_MANAGE value. The filtered, paged and
 * contract reads instead turn a DataTable into FEE_CONFIRM_FLOWEntity2 objects with a shared
 * utility, and a few reads hand the DataTable back untouched. Writes go the other way through
 * BussinessToDataAccess, and a FEE_CONFIRM_ID of zero marks a new record whose key comes from the
 * DAL's sequence. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// Has no fields, so an instance carries nothing from one call to the next and results depend
    /// only on the arguments and the DAL.
    /// </summary>
    public class FEE_CONFIRM_FLOWBLL
    {
        /// <summary>
        /// Returns null, not an empty list, when the DAL returns null, so callers must check for
        /// null before using the list.
        /// </summary>
        public List<FEE_CONFIRM_FLOWEntity> GetAllFEE_CONFIRM_FLOWList()
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            IList<FEE_CONFIRM_FLOW> resultList = fee_confirm_flowDAO.GetAllFEE_CONFIRM_FLOWList();
            if (resultList != null)
            {
                // Each row costs two more lookups inside DataAccessToBussiness, so n rows make 2n
                // extra DAL calls on top of the list query.
                return resultList.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Works like the unfiltered list but passes contact_id to the DAL, and keeps the same
        /// null-for-null result rule.
        /// </summary>
        public List<FEE_CONFIRM_FLOWEntity> GetAllFEE_CONFIRM_FLOWListByCID(int contact_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            IList<FEE_CONFIRM_FLOW> resultList = fee_confirm_flowDAO.GetAllFEE_CONFIRM_FLOWListByCID(contact_id);
            if (resultList != null)
            {
                return resultList.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same mapping and null rule as the method above, but calls the DAL's _k2 query
        /// with the same argument.
        /// </summary>
        public List<FEE_CONFIRM_FLOWEntity> GetAllFEE_CONFIRM_FLOWListByCID_k2(int contact_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            IList<FEE_CONFIRM_FLOW> resultList = fee_confirm_flowDAO.GetAllFEE_CONFIRM_FLOWListByCID_k2(contact_id);
            if (resultList != null)
            {
                return resultList.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        

        /// <summary>
        /// Returns one mapped entity for the key, or null when the DAL finds no row for it.
        /// </summary>
        public FEE_CONFIRM_FLOWEntity GetFEE_CONFIRM_FLOWByID(int fee_confirm_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            FEE_CONFIRM_FLOW fee_confirm_flow = fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
            if (fee_confirm_flow != null)
            {
                return DataAccessToBussiness(fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByID(fee_confirm_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds FEE_CONFIRM_FLOWEntity2 objects from the table with DataTableToEntity instead of
        /// DataAccessToBussiness, so no per-row user or object lookups are made here.
        /// </summary>
        public List<FEE_CONFIRM_FLOWEntity2> GetFEE_CONFIRM_FLOWByID2(int fee_confirm_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            System.Data.DataTable fee_confirm_flow = fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByID2(fee_confirm_id);
            if (fee_confirm_flow != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<FEE_CONFIRM_FLOWEntity2>(fee_confirm_flow);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Passes all nine filter arguments to the DAL unchanged and turns the resulting table into
        /// FEE_CONFIRM_FLOWEntity2 objects, or returns null when the DAL returns null.
        /// </summary>
        public List<FEE_CONFIRM_FLOWEntity2> GetFEE_CONFIRM_FLOWByCID(int obj_id, string contract_change_display_id, string contract_confirm_display_id, string contact_display_id, string change_unit, string contract_display_id, string fee_display_id, string wf_state, string user_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            if ((fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByCID(obj_id, contract_change_display_id, contract_confirm_display_id, contact_display_id, change_unit, contract_display_id, fee_display_id, wf_state, user_id)) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<FEE_CONFIRM_FLOWEntity2>(fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByCID(obj_id, contract_change_display_id, contract_confirm_display_id, contact_display_id, change_unit, contract_display_id, fee_display_id, wf_state, user_id));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Takes the same nine filters as GetFEE_CONFIRM_FLOWByCID and GetFEE_CONFIRM_FLOWByCID_FY
        /// and returns the DAL's count as it is, for use next to the paged read.
        /// </summary>
        public int GetFEE_CONFIRM_FLOWByCID_COUNT(int obj_id, string contract_change_display_id, string contract_confirm_display_id, string contact_display_id, string change_unit, string contract_display_id, string fee_display_id, string wf_state, string user_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            int count = fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByCID_COUNT(obj_id, contract_change_display_id, contract_confirm_display_id, contact_display_id, change_unit, contract_display_id, fee_display_id, wf_state, user_id);
            return count;
        }

        /// <summary>
        /// Paged form of the filtered search: pageIndex and pageSize go to the DAL untouched, and
        /// the returned table is mapped to FEE_CONFIRM_FLOWEntity2.
        /// </summary>
        public List<FEE_CONFIRM_FLOWEntity2> GetFEE_CONFIRM_FLOWByCID_FY(int obj_id, string contract_change_display_id, string contract_confirm_display_id, string contact_display_id, string change_unit, string contract_display_id, string fee_display_id, string wf_state, string user_id,int pageIndex,int pageSize)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            if ((fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByCID_FY(obj_id, contract_change_display_id, contract_confirm_display_id, contact_display_id, change_unit, contract_display_id, fee_display_id, wf_state, user_id, pageIndex, pageSize)) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<FEE_CONFIRM_FLOWEntity2>(fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByCID_FY(obj_id, contract_change_display_id, contract_confirm_display_id, contact_display_id, change_unit, contract_display_id, fee_display_id, wf_state, user_id, pageIndex, pageSize));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the DAL's DataTable without mapping or a null check, so the caller sees whatever
        /// the DAL gives back.
        /// </summary>
        public System.Data.DataTable GetFEE_CONFIRM_FLOW_K2ByID(int id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();

            return fee_confirm_flowDAO.GetFEE_CONFIRM_FLOW_K2ByID(id);


        }
        /// <summary>
        /// Same pass-through as the method above, but calls the DAL's _EC query.
        /// </summary>
        public System.Data.DataTable GetFEE_CONFIRM_FLOW_ECByID(int id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();

            return fee_confirm_flowDAO.GetFEE_CONFIRM_FLOW_ECByID(id);


        }

        /// <summary>
        /// Looks records up by contract_id and maps the table to FEE_CONFIRM_FLOWEntity2, returning
        /// null when the DAL returns null.
        /// </summary>
        public List<FEE_CONFIRM_FLOWEntity2> GetFEE_CONFIRM_FLOWByC_ID(int contract_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            if ((fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByC_ID(contract_id)) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<FEE_CONFIRM_FLOWEntity2>(fee_confirm_flowDAO.GetFEE_CONFIRM_FLOWByC_ID(contract_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The plan reads from here down return the raw DataTable; the overloads differ only in
        /// which extra arguments reach the DAL.
        /// </summary>
        public System.Data.DataTable GetFEE_CONFIRM_FLOW_PLAN_K2ByID(int id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();

            return fee_confirm_flowDAO.GetFEE_CONFIRM_FLOW_PLAN_K2ByID(id);
        }
        /// <summary>
        /// Passes source_flag and obj_id to the DAL along with id.
        /// </summary>
        public System.Data.DataTable GetFEE_CONFIRM_FLOW_PLAN_ECByID(int id, string source_flag, int obj_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();

            return fee_confirm_flowDAO.GetFEE_CONFIRM_FLOW_PLAN_ECByID(id, source_flag, obj_id);
        }


        /// <summary>
        /// Overload that adds obj_id to the K2 plan query.
        /// </summary>
        public System.Data.DataTable GetFEE_CONFIRM_FLOW_PLAN_K2ByID(int id, int obj_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();

            return fee_confirm_flowDAO.GetFEE_CONFIRM_FLOW_PLAN_K2ByID(id, obj_id);


        }
        /// <summary>
        /// Overload that adds obj_id to the EC plan query.
        /// </summary>
        public System.Data.DataTable GetFEE_CONFIRM_FLOW_PLAN_ECByID(int id, int obj_id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();

            return fee_confirm_flowDAO.GetFEE_CONFIRM_FLOW_PLAN_ECByID(id, obj_id);


        }

        /// <summary>
        /// Inserts or updates depending on the key, and writes the key used back through id either
        /// way. Example: FEE_CONFIRM_ID 0 with a sequence value of 57 sets the entity's key and id
        /// to 57 and calls Create, while FEE_CONFIRM_ID 12 sets id to 12 and calls Update. The
        /// DAL's int result is returned as it is.
        /// </summary>
        public int UpdateFEE_CONFIRM_FLOW(FEE_CONFIRM_FLOWEntity fee_confirm_flowEntity, ref int id)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            if (fee_confirm_flowEntity.FEE_CONFIRM_ID == 0)
            {
                // The key is set on the entity before mapping so that the new row is inserted with
                // it.
                fee_confirm_flowEntity.FEE_CONFIRM_ID = new FEE_CONFIRM_FLOWDAL().GetSequence();
                id = fee_confirm_flowEntity.FEE_CONFIRM_ID;
                return fee_confirm_flowDAO.CreateFEE_CONFIRM_FLOW(BussinessToDataAccess(fee_confirm_flowEntity));
            }
            else
            {
                id = fee_confirm_flowEntity.FEE_CONFIRM_ID;
                return fee_confirm_flowDAO.UpdateFEE_CONFIRM_FLOW(BussinessToDataAccess(fee_confirm_flowEntity));
            }
        }
        /// <summary>
        /// Forwards the flag and time strings to the DAL unchanged and returns its result.
        /// </summary>
        public int ApprovalFEE_CONFIRM_FLOWByID(int id, string k2_flag, string k2_time)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();


            return fee_confirm_flowDAO.ApprovalFEE_CONFIRM_FLOWByID(id, k2_flag, k2_time);


        }
        /// <summary>
        /// Overload that also passes flowId to the DAL.
        /// </summary>
        public int ApprovalFEE_CONFIRM_FLOWByID(int id, string k2_flag, string k2_time, string flowId)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();


            return fee_confirm_flowDAO.ApprovalFEE_CONFIRM_FLOWByID(id, k2_flag, k2_time, flowId);


        }
        /// <summary>
        /// Always draws a new sequence value and overwrites any FEE_CONFIRM_ID already on the
        /// entity. The new key is not returned, but the caller can read it from the entity
        /// afterwards.
        /// </summary>
        public int CreateFEE_CONFIRM_FLOW(FEE_CONFIRM_FLOWEntity fee_confirm_flowEntity)
        {
            FEE_CONFIRM_FLOWDAL fee_confirm_flowDAO = new FEE_CONFIRM_FLOWDAL();
            fee_confirm_flowEntity.FEE_CONFIRM_ID = new FEE_CONFIRM_FLOWDAL().GetSequence();

            return fee_confirm_flowDAO.CreateFEE_CONFIRM_FLOW(BussinessToDataAccess(fee_confirm_flowEntity));
        }
        /// <summary>
        /// Passes the keys as strings straight to the DAL and returns its int result.
        /// </summary>
        public int RemoveFEE_CONFIRM_FLOW(List<string> fee_confirm_idList)
        {
            return new FEE_CONFIRM_FLOWDAL().RemoveFEE_CONFIRM_FLOW(fee_confirm_idList);
        }
        /// <summary>
        /// Copies the stored fields one to one, then fills OPER_NAME with the login name of the
        /// user with OPER_ID and COST_MANAGE from the object with OBJ_ID.
        /// </summary>
        private FEE_CONFIRM_FLOWEntity DataAccessToBussiness(FEE_CONFIRM_FLOW fee_confirm_flow)
        {
            var entity = new FEE_CONFIRM_FLOWEntity
            {
                FEE_CONFIRM_ID = fee_confirm_flow.FEE_CONFIRM_ID,
                FEE_DISPLAY_ID = fee_confirm_flow.FEE_DISPLAY_ID,
                CONTRACT_CONFIRM_ID = fee_confirm_flow.CONTRACT_CONFIRM_ID,
                DECLEAR_FEE = fee_confirm_flow.DECLEAR_FEE,
                CONFIRM_FEE = fee_confirm_flow.CONFIRM_FEE,
                K2_FLAG = fee_confirm_flow.K2_FLAG,
                K2_TIME = fee_confirm_flow.K2_TIME,
                OPER_ID = fee_confirm_flow.OPER_ID,
                OPER_TIME = fee_confirm_flow.OPER_TIME,
                OBJ_ID = fee_confirm_flow.OBJ_ID,
                REMARK = fee_confirm_flow.REMARK,
                CHANGE_RESULT = fee_confirm_flow.CHANGE_RESULT,
                CONTACT_ID = fee_confirm_flow.CONTACT_ID,
                GH_FLAG = fee_confirm_flow.GH_FLAG,
                OPER_NAME = new USERDAL().GetUSERByID(fee_confirm_flow.OPER_ID).LOGIN_NAME,
                COST_MANAGE = new CostSys.Common.DAL.COST.OBJDAL().GetOBJByID(fee_confirm_flow.OBJ_ID).COST_MANAGE

            };
            return entity;
        }
        /// <summary>
        /// Reverse mapping that leaves out OPER_NAME and COST_MANAGE, because those values are only
        /// filled in on read.
        /// </summary>
        private FEE_CONFIRM_FLOW BussinessToDataAccess(FEE_CONFIRM_FLOWEntity entity)
        {
            var fee_confirm_flow = new CostSys.DataAccess.Entities.CONTRACT.FEE_CONFIRM_FLOW
            {
                FEE_CONFIRM_ID = entity.FEE_CONFIRM_ID,
                FEE_DISPLAY_ID = entity.FEE_DISPLAY_ID,
                CONTRACT_CONFIRM_ID = entity.CONTRACT_CONFIRM_ID,
                DECLEAR_FEE = entity.DECLEAR_FEE,
                CONFIRM_FEE = entity.CONFIRM_FEE,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                OBJ_ID = entity.OBJ_ID,
                REMARK = entity.REMARK,
                CHANGE_RESULT = entity.CHANGE_RESULT,
                CONTACT_ID = entity.CONTACT_ID,
                GH_FLAG = entity.GH_FLAG
            };
            return fee_confirm_flow;
        }
    }
}
