/*
 * Business-layer access to contact users, built on CONTACT_USERDAL: list all, look up by user id,
 * phone or open id, bulk import, create or update, and delete. Each method creates its own DAL
 * instance, and the class has no fields, so nothing is shared between calls. Reads come back in
 * two shapes: data-access entities, which DataAccessToBussiness copies field by field, or
 * DataTables, which CommonFunction.DataTableToEntity converts. Writes go the other way through
 * BussinessToDataAccess. A USER_ID of 0 marks a new contact, and its key comes from the DAL
 * sequence before the insert.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.CONTRACT
{
    public class CONTACT_USERBLL
    {
        /// <summary>
        /// 获取CONTACT_USERList信息
        /// </summary>
        /// <returns></returns>
        public List<CONTACT_USEREntity> GetAllCONTACT_USERList()
        {
            // A fresh DAL for this call only; no connection or state is carried over from earlier
            // calls on this object.
            CONTACT_USERDAL dal = new CONTACT_USERDAL();
            var list = dal.GetAllCONTACT_USERList();
            // A null result from the DAL is passed on as null, not as an empty list, so callers
            // must check for null; an empty list maps to an empty list.
            if (list != null)
            {
                return list.Select(l => DataAccessToBussiness(l)).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据user_id获取联系人信息
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public CONTACT_USEREntity GetCONTACT_USERByID(int user_id)
        {
            CONTACT_USERDAL dal = new CONTACT_USERDAL();
            var entity = dal.GetCONTACT_USERByID(user_id);
            // When no contact has this id, the method returns null rather than throwing.
            if (entity != null)
            {
                return DataAccessToBussiness(dal.GetCONTACT_USERByID(user_id));
            }
            return null;
        }

        /// <summary>
        /// 根据电话号码获取uid
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public CONTACT_USEREntity GetCONTACT_USERByPhone (string phone)
        {
            CONTACT_USERDAL dal = new CONTACT_USERDAL();
            // The phone lookup yields a DataTable rather than a data-access entity, so the generic
            // table converter is used instead of the private mapper.
            var dt = dal.GetCONTACT_USERByPhone(phone);
            if (dt != null)
            {
                // If several rows share the phone, only the first row in the table's order is
                // returned.
                return CommonFunction.DataTableToEntity<CONTACT_USEREntity>(dt).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 根据OPENID号码获取uid
        /// </summary>
        /// <param name="open_id"></param>
        /// <returns></returns>
        public CONTACT_USEREntity GetCONTACT_USERByOPEN_ID(string open_id)
        {
            CONTACT_USERDAL dal = new CONTACT_USERDAL();
            var dt = dal.GetCONTACT_USERByOPEN_ID(open_id);
            if (dt != null)
            {
                // As with the phone lookup, only the first matching row is kept when an open id
                // matches more than one contact.
                return CommonFunction.DataTableToEntity<CONTACT_USEREntity>(dt).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 导入联系人信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int ImportCONTACT_USER(List<CONTACT_USEREntity> list)
        {
            // The list goes to the DAL unchanged; unlike the create paths, no sequence ids are
            // assigned here.
            return new CONTACT_USERDAL().ImportCONTACT_User(list);
        }


        /// <summary>
        /// 新增或更新一个联系人信息
        /// </summary>
        /// <param name="contact_userEntity"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int UpdateCONTACT_USER(CostSys.Business.Entities.CONTRACT.CONTACT_USEREntity contact_userEntity,ref int id)
        {
            CONTACT_USERDAL dal = new CONTACT_USERDAL();
            // Only exactly 0 selects the insert branch; any other value, negatives included, is
            // sent as an update of an existing row.
            if (contact_userEntity.USER_ID == 0)//新增，更新
            {
                // The caller's entity is changed in place: with USER_ID 0 and a next sequence
                // value of, say, 42, the entity's USER_ID becomes 42 and so does id.
                contact_userEntity.USER_ID=new CONTACT_USERDAL().GetSequence();
                id = contact_userEntity.USER_ID;
                return dal.CreateCONTACT_USER(BussinessToDataAccess(contact_userEntity));
            }
            else
            {
                // id is set in both branches, so the caller always gets back the key of the row
                // that was written.
                id = contact_userEntity.USER_ID;
                return dal.UpdateCONTACT_USER(BussinessToDataAccess(contact_userEntity));
            }
            
        }

        /// <summary>
        /// 新增一个联系人信息
        /// </summary>
        /// <param name="contact_userEntity"></param>
        /// <returns></returns>
        public int CreateCONTACT_USER(CostSys.Business.Entities.CONTRACT.CONTACT_USEREntity contact_userEntity)
        {
            CONTACT_USERDAL dal = new CONTACT_USERDAL();
            // Any USER_ID already on the entity is overwritten with a new sequence value, so this
            // always inserts and never updates.
            contact_userEntity.USER_ID = new CONTACT_USERDAL().GetSequence();
            return dal.CreateCONTACT_USER(BussinessToDataAccess(contact_userEntity));
        }

        /// <summary>
        /// 删除一个或多个联系人信息
        /// </summary>
        /// <param name="contact_idList"></param>
        /// <returns></returns>
        public int RemoveCONTACT_USER(List<string> contact_idList)
        {
            return new CONTACT_USERDAL().RemoveCONTACT_USER(contact_idList);
        }

        #region 转换
        /// <summary>
        /// 数据访问转换为业务实体范例
        /// </summary>
        private CONTACT_USEREntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.CONTACT_USER contact_user)
        {
            // A field added to either entity must be added here and in BussinessToDataAccess, or
            // its value is silently dropped in that direction.
            CONTACT_USEREntity bEntity = new CONTACT_USEREntity()
            {
                USER_ID = contact_user.USER_ID,
                USER_NAME = contact_user.USER_NAME,
                USER_TYPE= contact_user.USER_TYPE,
                USER_SUPPLY_ID = contact_user.USER_SUPPLY_ID,
                USER_PHONE = contact_user.USER_PHONE,
                USER_OPENID = contact_user.USER_OPENID,
                DELETE_FLAG = contact_user.DELETE_FLAG,
                OPER_ID = contact_user.OPER_ID,
                OPER_TIME = contact_user.OPER_TIME
            };
            return bEntity;
        }

        /// <summary>
        /// 业务实体转换为数据访问范例
        /// </summary>
        private CostSys.DataAccess.Entities.CONTRACT.CONTACT_USER BussinessToDataAccess(CONTACT_USEREntity entity)
        {
            // Mirror of DataAccessToBussiness with the same field list, so both mappings must be
            // kept in step.
            CostSys.DataAccess.Entities.CONTRACT.CONTACT_USER dEntity = new CostSys.DataAccess.Entities.CONTRACT.CONTACT_USER()
            {
                USER_ID = entity.USER_ID,
                USER_NAME = entity.USER_NAME,
                USER_TYPE = entity.USER_TYPE,
                USER_SUPPLY_ID = entity.USER_SUPPLY_ID,
                USER_PHONE = entity.USER_PHONE,
                USER_OPENID = entity.USER_OPENID,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };
            return dEntity;
        }
        #endregion
    }
}
