/*
 * Converts user-role links between ROLE_USER and ROLE_USEREntity, and hands reads, writes and
 * deletes to a ROLE_USERDAL created inside each call. The two private mappers copy three fields,
 * ID, ROLE_ID and USER_ID, in each direction. Missing DAL results come back as null.
 * UpdateROLE_USER chooses between insert and update by looking for an existing link with the same
 * user and role pair, not by testing the ID for zero. The joined user-role listing returns
 * USERROLEEntity rows built from a DataTable instead of through the mappers.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// 数据读写逻辑
    /// </summary>
    public class ROLE_USERBLL
    {
        /// <summary>
        /// 获取全部列表
        /// </summary>
        /// <returns></returns>
        public List<ROLE_USEREntity> GetAllROLE_USERList()
        {
            ROLE_USERDAL handler = new ROLE_USERDAL();
            IList<ROLE_USER> list = handler.GetAllROLE_USERList();
            // A null list from the DAL yields null, while an empty list yields an empty list of
            // entities.
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据ID取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ROLE_USEREntity GetROLE_USERByID(int id)
        {
            ROLE_USERDAL handler = new ROLE_USERDAL();
            if (handler.GetROLE_USERByID(id) != null)
            {

                return DataAccessToBussiness(handler.GetROLE_USERByID(id));
            }else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取用户角色全部列表
        /// </summary>
        /// <returns></returns>
        public List<USERROLEEntity> GetAllUserRoleList()
        {
            ROLE_USERDAL handler = new ROLE_USERDAL();
            if (handler.GetAllUserRoleList() != null)
            {
                // The DAL returns a DataTable, which CommonFunction.DataTableToEntity converts
                // into USERROLEEntity rows. The three-field mappers are not involved, so these
                // rows follow the query's columns.
                return CommonFunction.DataTableToEntity<USERROLEEntity>(handler.GetAllUserRoleList());
            }
            return null;
        }
        /// <summary>
        /// 根据用户角色ID取得
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="role_id"></param>
        /// <returns></returns>
        public ROLE_USEREntity GetROLE_USERByURID(int user_id,int role_id)
        {
            ROLE_USERDAL handler = new ROLE_USERDAL();
            // Finds the link by the user and role pair instead of by ID, and returns null when
            // that user has no link to that role.
            if (handler.GetROLE_USERByURID(user_id, role_id) != null)
            {

                return DataAccessToBussiness(handler.GetROLE_USERByURID(user_id, role_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 增加或操作
        /// </summary>
        /// <param name="role_userEntity"></param>
        /// <returns></returns>
        public int UpdateROLE_USER(ROLE_USEREntity role_userEntity, ref int id)
        {
            ROLE_USERDAL handler = new ROLE_USERDAL();
            // The pair decides the branch. For example, if user 5 has no link to role 3, the next
            // sequence value becomes the ID, is reported through id, and a new link is created. If
            // a link already exists, the ID the caller placed in the entity is reported and sent
            // for update; the found row's ID is not copied into the entity.
            ROLE_USER user = handler.GetROLE_USERByURID(role_userEntity.USER_ID, role_userEntity.ROLE_ID);
            if (user == null)
            {
                role_userEntity.ID = new ROLE_USERDAL().GetSequence();
                id = role_userEntity.ID;
                return handler.CreateROLE_USER(BussinessToDataAccess(role_userEntity));
            }
            else
            {
                id = role_userEntity.ID;
                return handler.UpdateROLE_USER(BussinessToDataAccess(role_userEntity));
            }
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="role_userEntity"></param>
        /// <returns></returns>
        public int CreateROLE_USER(ROLE_USEREntity role_userEntity)
        {
            ROLE_USERDAL handler = new ROLE_USERDAL();
            // Always overwrites the ID with a new sequence value. Unlike UpdateROLE_USER, it does
            // not check whether a link for the same user and role pair already exists.
            role_userEntity.ID = new ROLE_USERDAL().GetSequence();
            return handler.CreateROLE_USER(BussinessToDataAccess(role_userEntity));
        }

       /// <summary>
       /// 根据ID数组删除
       /// </summary>
       /// <param name="idList"></param>
       /// <returns></returns>
        public int RemoveROLE_USER(List<string> idList)
        {
            ROLE_USERDAL handler = new ROLE_USERDAL();
            // The string IDs go to the DAL unchanged, and its return value is passed back as is.
            return handler.RemoveROLE_USER(idList);
        }

        /// <summary>
        /// 逻辑相关  数据源到实体entity 
        /// </summary>
        /// <param name="role_user"></param>
        /// <returns></returns>
        private ROLE_USEREntity DataAccessToBussiness(ROLE_USER role_user)
        {
            // Three-field copy into a new object. Any column added to ROLE_USER must be added both
            // here and in BussinessToDataAccess.
            ROLE_USEREntity entity = new ROLE_USEREntity
            {

                ID = role_user.ID,
                ROLE_ID = role_user.ROLE_ID,
                USER_ID = role_user.USER_ID,
            };
            return entity;
        }

        /// <summary>
        /// 逻辑相关 实体到数据源
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private ROLE_USER BussinessToDataAccess(ROLE_USEREntity entity)
        {
            ROLE_USER role_user = new ROLE_USER
                 {
                     ID = entity.ID,
                     ROLE_ID = entity.ROLE_ID,
                     USER_ID = entity.USER_ID,
                };
                return role_user;
        }
    }
}
