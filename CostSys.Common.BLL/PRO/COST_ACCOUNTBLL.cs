/*
 * Handles cost-account rows, each identified by an OBJ_ID and ACCOUNT_ID pair, and maps between
 * COST_ACCOUNT and COST_ACCOUNTEntity. The read methods share one pattern: a null DAL result gives
 * null, and otherwise each row is converted. The converter also looks up the operator's login name
 * for each row. UpdateCOST_ACCOUNT is the main write path. It first rebuilds the project's
 * cost-control row from the base control-account setup and the project's cost-plan rows from the
 * base plans for the account. It then inserts or updates the account row, depending on whether
 * that pair already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CostSys.Business.Entities.PRO;
using CostSys.Common.DAL.PRO;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.PRO;

namespace CostSys.Common.BLL.PRO
{
    public class COST_ACCOUNTBLL
    {
        #region methods
        public List<COST_ACCOUNTEntity> GetAllCOST_ACCOUNTList()
        {
            COST_ACCOUNTDAL dal = new COST_ACCOUNTDAL();
            IList<COST_ACCOUNT> listential = dal.GetAllCOST_ACCOUNTList();
            if (listential != null)
            {
                // Each conversion also runs a user lookup in DataAccessToBussiness, so the number
                // of queries grows with the number of rows returned.
                return listential.Select(listentialItem => DataAccessToBussiness(listentialItem)).ToList();
            }
            else
            {
                return null;
            }
        }

        public List<COST_ACCOUNTEntity> GetAllCOST_ACCOUNTListByOID(int obj_id)
        {
            COST_ACCOUNTDAL dal = new COST_ACCOUNTDAL();
            IList<COST_ACCOUNT> listential = dal.GetAllCOST_ACCOUNTListByOID(obj_id);
            if (listential != null)
            {
                // This uses the same per-row conversion as GetAllCOST_ACCOUNTList, restricted by
                // the DAL to one cost object.
                return listential.Select(listentialItem => DataAccessToBussiness(listentialItem)).ToList();
            }
            else
            {
                return null;
            }
        }

        public COST_ACCOUNTEntity GetCOST_ACCOUNTByID(int id)
        {
            COST_ACCOUNTDAL cost_accountDAL = new COST_ACCOUNTDAL();

            // The DAL lookup runs twice: once to test for null and once to get the row that is
            // converted.
            if (cost_accountDAL.GetCOST_ACCOUNTByID(id) != null)
            {
                return DataAccessToBussiness(cost_accountDAL.GetCOST_ACCOUNTByID(id));
            }
            else
            {
                return null;
            }

        }

        public List<COST_ACCOUNTEntity2> GetCOST_ACCOUNTByOID(int obj_id)
        {
            COST_ACCOUNTDAL cost_accountDAL = new COST_ACCOUNTDAL();

            if (cost_accountDAL.GetCOST_ACCOUNTByOID(obj_id) != null)
            {
                // This returns the COST_ACCOUNTEntity2 shape, built from the DataTable columns
                // rather than from the private converter, so OPER_NAME is not looked up here.
                return CommonFunction.DataTableToEntity<COST_ACCOUNTEntity2>(cost_accountDAL.GetCOST_ACCOUNTByOID(obj_id));
            }
            else
            {
                return null;
            }
        }

        

        /// <summary>
        /// The out id is assigned on both branches, and the return value is the count from the
        /// DAL's create or update. Control rows, plan rows and the account row are written through
        /// separate DAL and BLL calls, and this method opens no transaction around them.
        /// </summary>
        public int UpdateCOST_ACCOUNT(COST_ACCOUNTEntity cost_accountEntity,out int id)
        {
            COST_ACCOUNTDAL cost_accountDAL = new COST_ACCOUNTDAL();
            //调整控制点信息
            
            CostSys.Common.DAL.BAS.CONTROL_ACCOUNTDAL control_account_dal = new CostSys.Common.DAL.BAS.CONTROL_ACCOUNTDAL();

            // The control setup is looked up by ACCOUNT_ID only. Without one, any existing
            // cost-control rows for this object and account are left untouched.
            CostSys.DataAccess.Entities.BAS.CONTROL_ACCOUNT control_account = control_account_dal.GetCONTROL_ACCOUNTByAID(cost_accountEntity.ACCOUNT_ID);
            if (control_account != null)
            {
                COST_CONTROLDAL dal = new COST_CONTROLDAL();
                // The old control row for this OBJ_ID and ACCOUNT_ID is deleted before the new one
                // is created. This keeps one row per pair, and it always reflects the current base
                // CONTROL_ID, CONTROL_FLAG and CONTROL_TYPE.
                dal.RemoveCOST_CONTROLByOAID(cost_accountEntity.OBJ_ID, cost_accountEntity.ACCOUNT_ID);

                COST_CONTROLEntity entity = new COST_CONTROLEntity();
                entity.OBJ_ID = cost_accountEntity.OBJ_ID;
                entity.ACCOUNT_ID = cost_accountEntity.ACCOUNT_ID;
                entity.K2_FLAG = cost_accountEntity.K2_FLAG;
                entity.K2_TIME = cost_accountEntity.K2_TIME;
                entity.OPER_ID = cost_accountEntity.OPER_ID;
                entity.OPER_TIME = cost_accountEntity.OPER_TIME;


                // The control fields come from the base setup, while the K2 and operator fields
                // come from the account being saved.
                entity.CONTROL_ID = control_account.CONTROL_ID;
                entity.CONTROL_FLAG = control_account.CONTROL_FLAG;
                entity.CONTROL_TYPE  = control_account.CONTROL_TYPE;

                COST_CONTROLBLL cost_bll = new COST_CONTROLBLL();
                cost_bll.CreateCOST_CONTROL(entity);
              
            }

            //调整计划依据信息
            CostSys.Common.DAL.BAS.PLANDAL plan_dal = new CostSys.Common.DAL.BAS.PLANDAL();
         
            IList<CostSys.DataAccess.Entities.BAS.PLAN> plan_list = plan_dal.GetPLANByAID(cost_accountEntity.ACCOUNT_ID);

            // Old cost-plan rows are cleared only when the account has at least one base plan. An
            // account with no base plans keeps its previous cost-plan rows.
            if (plan_list.Count > 0)
                new COST_PLANBLL().RemoveCOST_PLANByOID(cost_accountEntity.OBJ_ID, cost_accountEntity.ACCOUNT_ID);

            // One cost-plan row is created per base plan. For example, three base plans produce
            // three rows that share the account's K2 and operator fields and differ only in
            // PLAN_ID.
            foreach (CostSys.DataAccess.Entities.BAS.PLAN plan in plan_list)
            {
                 COST_PLANEntity entity =new COST_PLANEntity();

                COST_PLANBLL bll = new COST_PLANBLL();

                List<COST_PLANEntity3> list = bll.GetCOST_PLANByOAID(cost_accountEntity.OBJ_ID, cost_accountEntity.ACCOUNT_ID);


                entity.OBJ_ID = cost_accountEntity.OBJ_ID;
                entity.ACCOUNT_ID = cost_accountEntity.ACCOUNT_ID;
                entity.PLAN_ID = plan.PLAN_ID;
                entity.K2_FLAG = cost_accountEntity.K2_FLAG;
                entity.K2_TIME = cost_accountEntity.K2_TIME;
                entity.OPER_ID = cost_accountEntity.OPER_ID;
                entity.OPER_TIME = cost_accountEntity.OPER_TIME;


                bll.CreateCOST_PLAN(entity);
            
            }

            // Existence is decided by the OBJ_ID and ACCOUNT_ID pair, not by the entity's ID. A
            // new pair gets a sequence ID, while an existing pair is updated under whatever ID the
            // caller placed in the entity.
            if (cost_accountDAL.GetCOST_ACCOUNTByOAID(cost_accountEntity.OBJ_ID, cost_accountEntity.ACCOUNT_ID) == null)
            {
                cost_accountEntity.ID = new COST_ACCOUNTDAL().GetSequence();
                id = cost_accountEntity.ID;
                return cost_accountDAL.CreateCOST_ACCOUNT(BussinessToDataAccess(cost_accountEntity));
            }
            else
            {
                id = cost_accountEntity.ID;
                return cost_accountDAL.UpdateCOST_ACCOUNT(BussinessToDataAccess(cost_accountEntity));

            }
            
            
        }

        

        public int CreateCOST_ACCOUNT(COST_ACCOUNTEntity cost_accountEntity)
        {
            COST_ACCOUNTDAL cost_accountDAL = new COST_ACCOUNTDAL();
            // Always overwrites the entity's ID with a new sequence value before inserting.
            cost_accountEntity.ID = new COST_ACCOUNTDAL().GetSequence();
            return cost_accountDAL.CreateCOST_ACCOUNT(BussinessToDataAccess(cost_accountEntity));
        }

        public int RemoveCOST_ACCOUNT(List<string> idList)
        {
            // This overload passes a list of IDs in string form to the DAL. The other overload
            // deletes a single integer ID.
            return new COST_ACCOUNTDAL().RemoveCOST_ACCOUNT(idList);
        }

        public int RemoveCOST_ACCOUNT(int id)
        {
            return new COST_ACCOUNTDAL().RemoveCOST_ACCOUNT(id);
        }

        #endregion

        #region Data Convert
        /// <summary>
        /// Besides copying the stored fields, this fills OPER_NAME with the login name of the user
        /// whose ID is OPER_ID.
        /// </summary>
        private COST_ACCOUNTEntity DataAccessToBussiness(COST_ACCOUNT cost_account)
        {
            COST_ACCOUNTEntity entity = new COST_ACCOUNTEntity()
            {
                ID = cost_account.ID,

                OBJ_ID = cost_account.OBJ_ID,

                ACCOUNT_ID = cost_account.ACCOUNT_ID,

                K2_FLAG = cost_account.K2_FLAG,

                K2_TIME = cost_account.K2_TIME,

                OPER_ID = cost_account.OPER_ID,

                OPER_TIME = cost_account.OPER_TIME,
                OPER_NAME = new CostSys.Common.DAL.BAS.USERDAL().GetUSERByID(cost_account.OPER_ID).LOGIN_NAME,
            };
            return entity;
        }

        /// <summary>
        /// OPER_NAME is not copied back. Only the seven stored fields go to the data-access object.
        /// </summary>
        private COST_ACCOUNT BussinessToDataAccess(COST_ACCOUNTEntity entity)
        {
            COST_ACCOUNT t = new COST_ACCOUNT()
            {
                ID = entity.ID,

                OBJ_ID = entity.OBJ_ID,

                ACCOUNT_ID = entity.ACCOUNT_ID,

                K2_FLAG = entity.K2_FLAG,

                K2_TIME = entity.K2_TIME,

                OPER_ID = entity.OPER_ID,

                OPER_TIME = entity.OPER_TIME,
            };
            return t;
        }
        #endregion
    }
}
