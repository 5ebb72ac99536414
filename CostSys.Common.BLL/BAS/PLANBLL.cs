/*
 * Serves the BAS budget plan records. It reads plans by id, display id or account, saves them and
 * removes them, converting between the data access PLAN and the business PLANEntity. Each method
 * creates its own PLANDAL, so no state is shared. Reading fills OPER_NAME by looking up the
 * operator's login name through USERDAL, once per plan. Removal first filters out plans still used
 * by a project cost plan and then deletes the rest in one batch.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.PRO;
namespace CostSys.Common.BLL.BAS
{
    public class PLANBLL
    {
        /// <summary>
        /// 获得所有PLAN
        /// </summary>
        /// <returns>List<PLANEntity></returns>
        public List<PLANEntity> GetAllPLANList()
        {
            PLANDAL planDAL = new PLANDAL();
            IList<PLAN> planEntityList = planDAL.GetAllPLANList();
            if (planEntityList != null)
            {
                // Each converted row triggers its own user query for OPER_NAME, so a list of n
                // plans costs n extra lookups.
                return planEntityList.Select(n => DataAccessToBussiness(n)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据ID GetPLAN
        /// </summary>
        /// <param name="plan_id">预算方案ID</param>
        /// <returns>PLANEntity</returns>
        public PLANEntity GetPLANByID(int plan_id)
        {
            PLANDAL planDAL = new PLANDAL();

            // GetPLANByID is called once for the null test and again for the conversion.
            if (planDAL.GetPLANByID(plan_id) != null)
            {
                return DataAccessToBussiness(planDAL.GetPLANByID(plan_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据AID GetPLAN
        /// </summary>
        /// <param name="account_id">账套ID</param>
        /// <returns>List<PLANEntity></returns>
        public List<PLANEntity> GetPLANByAID(int account_id)
        {
            PLANDAL planDAL = new PLANDAL();
            // One account can have several plans, so this returns a list, or null when the DAL
            // returns null.
            IList<PLAN> planEntity = planDAL.GetPLANByAID(account_id);
            if (planEntity != null)
            {
                return planEntity.Select(n => DataAccessToBussiness(n)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据DID GetPLAN
        /// </summary>
        /// <param name="plan_display_id">预算方案显示ID</param>
        /// <returns>PLANEntity</returns>
        public PLANEntity GetPLANByDID(string plan_display_id)
        {
            PLANDAL planDAL = new PLANDAL();

            // Looks up by display id, again querying once for the null test and once for the
            // conversion.
            if (planDAL.GetPLANByDID(plan_display_id) != null)
            {
                return DataAccessToBussiness(planDAL.GetPLANByDID(plan_display_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更改 UpdatePLAN
        /// </summary>
        /// <param name="planEntity">PLANEntity对象</param>
        /// <returns>裃影响的行数</returns>
        public int UpdatePLAN(PLANEntity planEntity, ref int id)
        {
            // A PLAN_ID of 0 takes the next sequence value, writes it to both the entity and id,
            // and inserts. A nonzero PLAN_ID updates the existing row and sets id to it. Because
            // id is passed by ref, the caller must initialise it, though its incoming value is
            // ignored.
            PLANDAL planDAL = new PLANDAL();
            if (planEntity.PLAN_ID == 0)
            {
                planEntity.PLAN_ID = new PLANDAL().GetSequence();
                id = planEntity.PLAN_ID;
                return planDAL.CreatePLAN(BussinessToDataAccess(planEntity));
            }
            else
            {
                id = planEntity.PLAN_ID;
                return planDAL.UpdatePLAN(BussinessToDataAccess(planEntity));
            }
        }

        /// <summary>
        /// CreatePLAN
        /// </summary>
        /// <param name="planEntity">PLANEntity对象</param>
        /// <returns>裃影响的行数</returns>
        public int CreatePLAN(PLANEntity planEntity)
        {
            PLANDAL planDAL = new PLANDAL();
            // Overwrites any PLAN_ID on the entity with a fresh sequence value, so the entity is
            // always inserted under a new key.
            planEntity.PLAN_ID = new PLANDAL().GetSequence();
            return planDAL.CreatePLAN(BussinessToDataAccess(planEntity));
        }

        /// <summary>
        /// RemovePLAN
        /// </summary>
        /// <param name="plan_idList">List<string></param>
        /// <returns>裃影响的行数</returns>
        public int RemovePLAN(List<string> plan_idList)
        {
            // All ids are parsed and checked before anything is deleted, so a non-numeric id makes
            // int.Parse throw with nothing removed. Example: for "1" and "2", where a cost plan
            // still refers to plan 2, only "1" is passed to the DAL and its result is returned.
            // When every id is in use, the DAL is not called and 0 is returned.
            PLANDAL planDAL = new PLANDAL();
            var plan_idListArr = plan_idList.ToArray();

            int i = 0;
            List<string> freeIdList = new List<string>();
            for (int ii = 0; ii < plan_idListArr.Length; ii++)
            {
                if (new COST_PLANDAL().GetCOST_PLANByPID(int.Parse(plan_idListArr[ii].ToString())) == null)
                {
                    freeIdList.Add(plan_idListArr[ii]);
                }
            }
            if (freeIdList.Count > 0)
            {
                i = planDAL.RemovePLAN(freeIdList);
            }
            return i;
        }

        /// <summary>
        /// DataAccessToBussiness
        /// </summary>
        /// <param name="plan">PLAN对象</param>
        /// <returns>PLANEntity</returns>
        private PLANEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.PLAN plan)
        {
            // OPER_NAME comes from a separate user lookup on OPER_ID, not from the plan row
            // itself.
            var planEntity = new PLANEntity() { PLAN_ID = plan.PLAN_ID, PLAN_DISPLAY_ID = plan.PLAN_DISPLAY_ID, PLAN_NAME = plan.PLAN_NAME, ACCOUNT_ID = plan.ACCOUNT_ID, OPER_ID = plan.OPER_ID, OPER_TIME = plan.OPER_TIME, OPER_NAME = new USERDAL().GetUSERByID(plan.OPER_ID).LOGIN_NAME };
            return planEntity;
        }

        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity">PLANEntity对象</param>
        /// <returns>PLAN</returns>
        private PLAN BussinessToDataAccess(PLANEntity entity)
        {
            // OPER_NAME is not copied back. Only the six stored plan fields travel to the data
            // layer.
            var plan = new PLAN() { PLAN_ID = entity.PLAN_ID, PLAN_DISPLAY_ID = entity.PLAN_DISPLAY_ID, PLAN_NAME = entity.PLAN_NAME, ACCOUNT_ID = entity.ACCOUNT_ID, OPER_ID = entity.OPER_ID, OPER_TIME = entity.OPER_TIME };
            return plan;
        }        
    }
}
