/*
 * Business-layer access to control-account records. Each method creates its own
 * CONTROL_ACCOUNTDAL, calls it, and turns the result into business entities. Control-account rows
 * are mapped through DataAccessToBussiness, which also looks up the operator's login name. Account
 * rows are passed to CommonFunction.DataTableToEntity instead. A null result from the DAL is
 * returned as null, not as an empty list. Saving picks insert or update from CONTROL_ID, and a new
 * key is taken from the DAL sequence before the record is mapped and inserted.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.DataAccess.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class CONTROL_ACCOUNTBLL
    {
        /// <summary>
        /// Maps every row returned by the DAL; each mapping runs one user lookup, so the cost grows
        /// with the number of rows.
        /// </summary>
        public List<CONTROL_ACCOUNTEntity> GetAllCONTROL_ACCOUNTList()
        {
            CONTROL_ACCOUNTDAL CONTROL_ACCOUNT_DAL = new CONTROL_ACCOUNTDAL();

            IList<CONTROL_ACCOUNT> entities = CONTROL_ACCOUNT_DAL.GetAllCONTROL_ACCOUNTList();

            if (entities != null)
            {
                return entities.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public CONTROL_ACCOUNTEntity GetCONTROL_ACCOUNTByID(int control_id)
        {
            CONTROL_ACCOUNTDAL CONTROL_ACCOUNT_DAL = new CONTROL_ACCOUNTDAL();

            // The DAL lookup runs twice, once for the null test and once for the mapping, so a
            // record not found gives null.
            if (CONTROL_ACCOUNT_DAL.GetCONTROL_ACCOUNTByID(control_id) != null)
            {
                return DataAccessToBussiness(CONTROL_ACCOUNT_DAL.GetCONTROL_ACCOUNTByID(control_id));
            }
            return null;
        }

        public List<ACCOUNTEntity> GetAllAccount()
        {
            CONTROL_ACCOUNTDAL CONTROL_ACCOUNT_DAL = new CONTROL_ACCOUNTDAL();
            // GetAllAccount is queried twice, for the null test and for the conversion; the second
            // result is what gets converted.
            if (CONTROL_ACCOUNT_DAL.GetAllAccount() != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<ACCOUNTEntity>(CONTROL_ACCOUNT_DAL.GetAllAccount());
            }
            return null;
        }

        /// <summary>
        /// Same as the parameterless overload, but main_id is passed on to the DAL query.
        /// </summary>
        public List<ACCOUNTEntity> GetAllAccount(string main_id)
        {
            CONTROL_ACCOUNTDAL CONTROL_ACCOUNT_DAL = new CONTROL_ACCOUNTDAL();
            if (CONTROL_ACCOUNT_DAL.GetAllAccount(main_id) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<ACCOUNTEntity>(CONTROL_ACCOUNT_DAL.GetAllAccount(main_id));
            }
            return null;
        }

        /// <summary>
        /// Returns a list even though it is looked up by a single account_id, because the DataTable
        /// conversion always yields a list.
        /// </summary>
        public List<ACCOUNTEntity> GetAccountByID(int account_id)
        {
            CONTROL_ACCOUNTDAL CONTROL_ACCOUNT_DAL = new CONTROL_ACCOUNTDAL();
            if (CONTROL_ACCOUNT_DAL.GetAccountByID(account_id) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<ACCOUNTEntity>(CONTROL_ACCOUNT_DAL.GetAccountByID(account_id));
            }
            return null;
        }

        /// <summary>
        /// A CONTROL_ID of 0 marks a new record. The ref id receives the key on both paths and the
        /// return value is the DAL's result. Example: with CONTROL_ID 0 and GetSequence returning
        /// 57, the caller's entity and id both become 57 and the record is inserted.
        /// </summary>
        public int UpdateCONTROL_ACCOUNT(CONTROL_ACCOUNTEntity control_accountEntity, ref int id)
        {
            CONTROL_ACCOUNTDAL CONTROL_ACCOUNT_DAL = new CONTROL_ACCOUNTDAL();
            if (control_accountEntity.CONTROL_ID == 0)
            {
                // The key is set on the caller's entity before BussinessToDataAccess runs, so the
                // inserted record carries it.
                control_accountEntity.CONTROL_ID = (new CostSys.Common.DAL.BAS.CONTROL_ACCOUNTDAL()).GetSequence();
                id = control_accountEntity.CONTROL_ID;
                return CONTROL_ACCOUNT_DAL.CreateCONTROL_ACCOUNT(BussinessToDataAccess(control_accountEntity));
            }
            else
            {
                id = control_accountEntity.CONTROL_ID;
                return CONTROL_ACCOUNT_DAL.UpdateCONTROL_ACCOUNT(BussinessToDataAccess(control_accountEntity));
            }
        }

        /// <summary>
        /// Always draws a fresh sequence value and overwrites any CONTROL_ID already on the entity;
        /// the caller sees the new key only through the mutated entity.
        /// </summary>
        public int CreateCONTROL_ACCOUNT(CONTROL_ACCOUNTEntity control_accountEntity)
        {
            CONTROL_ACCOUNTDAL CONTROL_ACCOUNT_DAL = new CONTROL_ACCOUNTDAL();
            control_accountEntity.CONTROL_ID = (new CostSys.Common.DAL.BAS.CONTROL_ACCOUNTDAL()).GetSequence();
            return CONTROL_ACCOUNT_DAL.CreateCONTROL_ACCOUNT(BussinessToDataAccess(control_accountEntity));
        }

        public int RemoveCONTROL_ACCOUNT(List<string> control_idList)
        {
            // The string ids are passed to the DAL unchanged, and its result is returned.
            CONTROL_ACCOUNTDAL CONTROL_ACCOUNT_DAL = new CONTROL_ACCOUNTDAL();
            return CONTROL_ACCOUNT_DAL.RemoveCONTROL_ACCOUNT(control_idList);
        }
        #region 转换实体类结构
        /// <summary>
        /// 转换实体类结构
        /// </summary>
        /// <param name="control_account"></param>
        /// <returns></returns>
        private CONTROL_ACCOUNTEntity DataAccessToBussiness(CONTROL_ACCOUNT control_account)
        {
            // OPER_NAME is not held on the data-access record; it is resolved each time from
            // USERDAL using OPER_ID.
            CONTROL_ACCOUNTEntity control_accountEntity = new CONTROL_ACCOUNTEntity
            {
                CONTROL_ID = control_account.CONTROL_ID,
                ACCOUNT_ID = control_account.ACCOUNT_ID,
                CONTROL_FLAG = control_account.CONTROL_FLAG,
                CONTROL_TYPE = control_account.CONTROL_TYPE,
                OPER_ID = control_account.OPER_ID,
                OPER_TIME = control_account.OPER_TIME,
                CONTROL_DISPLAY_ID = control_account.CONTROL_DISPLAY_ID,
                OPER_NAME = (new CostSys.Common.DAL.BAS.USERDAL()).GetUSERByID(control_account.OPER_ID).LOGIN_NAME
            };

            return control_accountEntity;
        }

        #endregion
        #region 转换实体类结构
        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private CONTROL_ACCOUNT BussinessToDataAccess(CONTROL_ACCOUNTEntity entity)
        {
            // OPER_NAME is not copied back because it is derived on read rather than stored.
            CONTROL_ACCOUNT control_account = new CONTROL_ACCOUNT
            {
                CONTROL_ID = entity.CONTROL_ID,
                ACCOUNT_ID = entity.ACCOUNT_ID,
                CONTROL_FLAG = entity.CONTROL_FLAG,
                CONTROL_TYPE = entity.CONTROL_TYPE,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                CONTROL_DISPLAY_ID = entity.CONTROL_DISPLAY_ID
            };
            return control_account;
        }
        #endregion
    }
}
