/*
 * Reads, imports, exports, saves and deletes cost accounts, and lists the account main sets. It
 * converts between the data access types COST_ACCOUNT and COST_ACCOUNT_MAIN and their business
 * entities. Every method builds its own COST_ACCOUNTDAL, so calls share no state. Reads return
 * null when the DAL returns null, and saves assign a sequence key to new accounts before
 * converting with BussinessToDataAccess. Batch removal checks each account against the PRO
 * module's account lookup and deletes only accounts it does not find there, together with their
 * control account rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.DataAccess.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class COST_ACCOUNTBLL
    {
        /// <summary>
        /// Limits the list to accounts in the main set given by main_id. The parameterless overload
        /// below returns all accounts.
        /// </summary>
        public List<COST_ACCOUNTEntity> GetAllCOST_ACCOUNTList(int main_id)
        {
            COST_ACCOUNTDAL COST_ACCOUNT_DAL = new COST_ACCOUNTDAL();

            IList<COST_ACCOUNT> entities = COST_ACCOUNT_DAL.GetAllCOST_ACCOUNTList(main_id);

            if (entities != null)
            {
                return entities.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }
        public List<COST_ACCOUNTEntity> GetAllCOST_ACCOUNTList()
        {
            COST_ACCOUNTDAL COST_ACCOUNT_DAL = new COST_ACCOUNTDAL();

            IList<COST_ACCOUNT> entities = COST_ACCOUNT_DAL.GetAllCOST_ACCOUNTList();

            if (entities != null)
            {
                return entities.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public COST_ACCOUNTEntity GetCOST_ACCOUNTByID(int account_id)
        {
            COST_ACCOUNTDAL COST_ACCOUNT_DAL = new COST_ACCOUNTDAL();

            // Queries by numeric id twice, once for the null test and once for the conversion.
            if (COST_ACCOUNT_DAL.GetCOST_ACCOUNTByID(account_id) != null)
            {
                return DataAccessToBussiness(COST_ACCOUNT_DAL.GetCOST_ACCOUNTByID(account_id));
            }
            return null;
        }

        /// <summary>
        /// Has the same name as the numeric overload but resolves the display id through
        /// GetCOST_ACCOUNTByDID. A number passed as a string is therefore not searched as
        /// ACCOUNT_ID.
        /// </summary>
        public COST_ACCOUNTEntity GetCOST_ACCOUNTByID(string account_display_id)
        {
            COST_ACCOUNTDAL COST_ACCOUNT_DAL = new COST_ACCOUNTDAL();

            if (COST_ACCOUNT_DAL.GetCOST_ACCOUNTByDID(account_display_id) != null)
            {
                return DataAccessToBussiness(COST_ACCOUNT_DAL.GetCOST_ACCOUNTByDID(account_display_id));
            }
            return null;
        }

        /// <summary>
        /// The import entities go to the DAL unconverted, and its count is returned as is.
        /// </summary>
        public int ImportAccount(List<IMPORTACCOUNTEntity> list)
        {
            COST_ACCOUNTDAL COST_ACCOUNT_DAL = new COST_ACCOUNTDAL();
            
            return COST_ACCOUNT_DAL.ImportAccount(list);
        }

        /// <summary>
        /// Produces the same IMPORTACCOUNTEntity shape that ImportAccount accepts, filled from the
        /// DAL's DataTable through DataTableToEntity. Exported rows can therefore be fed back to an
        /// import. The export query runs twice, once for the null test and once for the conversion.
        /// </summary>
        public List<IMPORTACCOUNTEntity> ExportAccount(string main_id)
        {
            COST_ACCOUNTDAL COST_ACCOUNT_DAL = new COST_ACCOUNTDAL();
            if (COST_ACCOUNT_DAL.ExportAccount(main_id) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<IMPORTACCOUNTEntity>(COST_ACCOUNT_DAL.ExportAccount(main_id));
            }
            return null;
        }

        public List<COST_ACCOUNT_MAINEntity> GetAllCOST_ACCOUNT_MAINList()
        {
            COST_ACCOUNTDAL COST_ACCOUNT_DAL = new COST_ACCOUNTDAL();

            IList<COST_ACCOUNT_MAIN> entities = COST_ACCOUNT_DAL.GetCOST_ACCOUNT_MAINList();

            if (entities != null)
            {
                // Main sets use their own converter, which carries only the id, name and operator
                // fields.
                return entities.Select(DataAccessToBussiness_MAIN).ToList();
            }
            return null;
        }

        /// <summary>
        /// An ACCOUNT_ID of 0 means a new account. A sequence value is stored on the caller's
        /// entity and returned through id, then the row is inserted. Any other value updates the
        /// existing row, and id echoes that key.
        /// </summary>
        public int UpdateCOST_ACCOUNT(COST_ACCOUNTEntity cost_accountEntity, out int id)
        {
            COST_ACCOUNTDAL COST_ACCOUNT_DAL = new COST_ACCOUNTDAL();
            if (cost_accountEntity.ACCOUNT_ID == 0)
            {
                cost_accountEntity.ACCOUNT_ID = (new CostSys.Common.DAL.BAS.COST_ACCOUNTDAL()).GetSequence();
                id = cost_accountEntity.ACCOUNT_ID;
                return COST_ACCOUNT_DAL.CreateCOST_ACCOUNT(BussinessToDataAccess(cost_accountEntity));
            }
            else
            {
                id = cost_accountEntity.ACCOUNT_ID;
                return COST_ACCOUNT_DAL.UpdateCOST_ACCOUNT(BussinessToDataAccess(cost_accountEntity));
            }
        }

        public int CreateCOST_ACCOUNT(COST_ACCOUNTEntity cost_accountEntity)
        {
            COST_ACCOUNTDAL COST_ACCOUNT_DAL = new COST_ACCOUNTDAL();
            // Overwrites any ACCOUNT_ID already on the entity, so this path always inserts under a
            // fresh key.
            cost_accountEntity.ACCOUNT_ID = (new CostSys.Common.DAL.BAS.COST_ACCOUNTDAL()).GetSequence();
            return COST_ACCOUNT_DAL.CreateCOST_ACCOUNT(BussinessToDataAccess(cost_accountEntity));
        }

        /// <summary>
        /// Walks the ids in order and deletes an account only when the PRO lookup finds nothing
        /// under that id. Its control account rows are removed in the same step. Example: for ids
        /// "3" and "7", where 7 is still found by the PRO lookup, only account 3 and its control
        /// rows are deleted, and the result is what the DAL reported for 3.
        /// </summary>
        public int RemoveCOST_ACCOUNT(List<string> account_idList)
        {
            COST_ACCOUNTDAL COST_ACCOUNTDAL = new COST_ACCOUNTDAL();
            CostSys.Common.DAL.BAS.CONTROL_ACCOUNTDAL CONTROL_ACCOUNTDAL = new CostSys.Common.DAL.BAS.CONTROL_ACCOUNTDAL();
            string[] accountIdArray = account_idList.ToArray();
            int i = 0;
            for (int j = 0; j < accountIdArray.Length; j++)
            {
                // Int32.Parse throws on a non-numeric id. This stops the loop after earlier ids
                // have already been deleted.
                if ((new CostSys.Common.DAL.PRO.COST_ACCOUNTDAL()).GetCOST_ACCOUNTByAID(Int32.Parse(accountIdArray[j].ToString())) == null)
                {
                    i += COST_ACCOUNTDAL.RemoveCOST_ACCOUNT(new List<string> { accountIdArray[j] });
                    // This return value is not added to i, so control account deletions do not
                    // affect the returned count.
                    CONTROL_ACCOUNTDAL.RemoveCONTROL_ACCOUNTByAID(new List<string> { accountIdArray[j] });
                }
            }
            return i;
        }

        /// <summary>
        /// Deletes by id directly, without the PRO reference check and control account cleanup that
        /// the list overload performs.
        /// </summary>
        public int RemoveCOST_ACCOUNT(int account_id)
        {
            COST_ACCOUNTDAL COST_ACCOUNTDAL = new COST_ACCOUNTDAL();
            return COST_ACCOUNTDAL.RemoveCOST_ACCOUNT(account_id);
        }
        #region 转换实体类结构
        /// <summary>
        /// 转换实体类结构
        /// </summary>
        /// <param name="cost_account"></param>
        /// <returns></returns>
        private COST_ACCOUNTEntity DataAccessToBussiness(COST_ACCOUNT cost_account)
        {
            // Copies all seven account fields one to one, including the parent id and main set id.
            COST_ACCOUNTEntity cost_accountEntity = new COST_ACCOUNTEntity
            {
                ACCOUNT_ID = cost_account.ACCOUNT_ID,
                ACCOUNT_DISPLAY_ID = cost_account.ACCOUNT_DISPLAY_ID,
                ACCOUNT_NAME = cost_account.ACCOUNT_NAME,
                ACCOUNT_PAR_ID = cost_account.ACCOUNT_PAR_ID,
                OPER_ID = cost_account.OPER_ID,
                OPER_TIME = cost_account.OPER_TIME,
                MAIN_ID = cost_account.MAIN_ID
            };

            return cost_accountEntity;
        }

        private COST_ACCOUNT_MAINEntity DataAccessToBussiness_MAIN(COST_ACCOUNT_MAIN cost_account)
        {
            COST_ACCOUNT_MAINEntity cost_accountEntity = new COST_ACCOUNT_MAINEntity
            {
                ACCOUNT_MAIN_ID = cost_account.ACCOUNT_MAIN_ID,
                ACCOUNT_MAIN_NAME = cost_account.ACCOUNT_MAIN_NAME,
                OPER_ID = cost_account.OPER_ID,
                OPER_TIME = cost_account.OPER_TIME
            };

            return cost_accountEntity;
        }

        #endregion
        #region 转换实体类结构
        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private COST_ACCOUNT BussinessToDataAccess(COST_ACCOUNTEntity entity)
        {
            // Mirrors DataAccessToBussiness field for field. A field added to one converter must
            // be added to the other to survive a save.
            COST_ACCOUNT cost_account = new COST_ACCOUNT
            {
                ACCOUNT_ID = entity.ACCOUNT_ID,
                ACCOUNT_DISPLAY_ID = entity.ACCOUNT_DISPLAY_ID,
                ACCOUNT_NAME = entity.ACCOUNT_NAME,
                ACCOUNT_PAR_ID = entity.ACCOUNT_PAR_ID,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                MAIN_ID = entity.MAIN_ID
            };
            return cost_account;
        }
        #endregion
    }
}
