/*
 * Passes mail-user reads, saves, deletes and imports from business code to a new MAILUSERDAL made
 * on each call, converting between the data-access MAILUSER and the business MAILUSEREntity.
 * Queries that return a typed list are mapped row by row through DataAccessToBussiness, while
 * queries that return a DataTable are converted by CommonFunction.DataTableToEntity. A null result
 * from the data layer becomes a null return rather than an empty list. Saving chooses insert or
 * update by whether USER_ID is zero.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;
using System.Data;

namespace CostSys.Common.BLL.BAS
{
    public class MAILUSERBLL
    {
        #region MAILUSER_Business

        /// <summary>
        /// 获得MAILUSER列表
        /// </summary>
        public List<MAILUSEREntity> GetAllList()
        {
            MAILUSERDAL Dal = new MAILUSERDAL();
            IList<MAILUSER> list = Dal.GetAllList();
            // A null list from the data layer is passed on as null, so callers must check for null
            // as well as for an empty list.
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据id查询MAILUSER列表
        /// </summary>
        public List<MAILUSEREntity> GetMAILUSERByOID(int obj_id,string deptlst)
        {
            MAILUSERDAL Dal = new MAILUSERDAL();
            DataTable list = Dal.GetMAILUSERByOID(obj_id, deptlst);
            // This query yields a DataTable rather than MAILUSER objects, so it is converted by
            // CommonFunction.DataTableToEntity instead of DataAccessToBussiness.
            if (list!=null)
            {
                return CommonFunction.DataTableToEntity<MAILUSEREntity>(list);
            }
            return null;
        }

        /// <summary>
        /// 根据id查询MAILUSER列表
        /// </summary>
        public List<MAILUSEREntity> GetMAILUSERByID(int user_id)
        {
            MAILUSERDAL Dal = new MAILUSERDAL();
            IList<MAILUSER> list = Dal.GetMAILUSERByID(user_id);
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// Filters by object id together with name, department, phone and e-mail; the DAL returns a
        /// DataTable, which is converted the same way as in GetMAILUSERByOID.
        /// </summary>
        public List<MAILUSEREntity> GetMailUserByParams(int obj_id, string user_name, string dept, string phone, string e_mail)
        {
            MAILUSERDAL Dal = new MAILUSERDAL();
            DataTable list = Dal.GetMailUserByParams(obj_id, user_name, dept, phone, e_mail);
            if (list != null)
            {
                return CommonFunction.DataTableToEntity<MAILUSEREntity>(list);
            }
            return null;
        }

        /// <summary>
        /// 修改MAILUSER
        /// </summary>
        public int UpdateMAILUSER(MAILUSEREntity MSEntity)
        {
            int id = MSEntity.USER_ID;
            MAILUSERDAL Dal = new MAILUSERDAL();
            // A USER_ID of 0 marks a new record, which takes the next value from GetSequence
            // before the insert. The caller's entity is changed in place: with USER_ID 0 and a
            // sequence value of 57, MSEntity.USER_ID becomes 57 and CreateMAILUSER receives a
            // MAILUSER with id 57. The returned int is whatever the DAL's create or update
            // returns.
            if (MSEntity.USER_ID == 0)
            {
                MSEntity.USER_ID = new MAILUSERDAL().GetSequence();
                id = MSEntity.USER_ID;
                return Dal.CreateMAILUSER(BussinessToDataAccess(MSEntity )) ;
            }
            else
                return Dal.UpdateMAILUSER(BussinessToDataAccess(MSEntity)) ;

        }
        /// <summary>
        /// 删除MAILUSER
        /// </summary>
        public int RemoveMAILUSER(List<string> idList)
        {
            // Hands every id in the list to the DAL in a single call and returns the DAL's result
            // unchanged.
            return new MAILUSERDAL().RemoveMAILUSER(idList);
        }
        /// <summary>
        /// 删除MAILUSER
        /// </summary>
        public int RemoveMAILUSER(int id)
        {
            return new MAILUSERDAL().RemoveMAILUSER(id);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Copies the seven fields one to one; a field added to either class must also be added
        /// here and in BussinessToDataAccess, or it is dropped on that path.
        /// </summary>
        private MAILUSEREntity DataAccessToBussiness(MAILUSER mailuser)
        {
            MAILUSEREntity entity = new MAILUSEREntity()
            {
                USER_ID = mailuser.USER_ID,
                DELETE_FLAG = mailuser.DELETE_FLAG,
                USER_NAME = mailuser.USER_NAME,
                OBJ_ID = mailuser.OBJ_ID,
                DEPT = mailuser.DEPT,
                PHONE = mailuser.PHONE,
                E_MAIL = mailuser.E_MAIL
            };
            return entity;
        }
        private MAILUSER BussinessToDataAccess(MAILUSEREntity entity)
        {
            MAILUSER mailuser = new MAILUSER()
            {
                USER_ID = entity.USER_ID,
                DELETE_FLAG = entity.DELETE_FLAG,
                USER_NAME = entity.USER_NAME,
                OBJ_ID = entity.OBJ_ID,
                DEPT = entity.DEPT,
                PHONE = entity.PHONE,
                E_MAIL = entity.E_MAIL
            };
            return mailuser;
        }
        #endregion

        #region 导入MAILUSER Excel

        public int ImportMailUser(List<MAILUSEREntity> list)
        {
            // The business entities go to the DAL as they are, without BussinessToDataAccess, and
            // the DAL's result is returned as the flag.
            int flag = new MAILUSERDAL().ImportMailUser(list);
            return flag;
        }

        #endregion
    }
}
