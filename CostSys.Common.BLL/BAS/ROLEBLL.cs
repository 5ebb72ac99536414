/*
 * Business-layer facade for ROLE records. Each method builds a ROLEDAL, calls it, and maps between
 * ROLE and ROLEEntity. Reads by ID or by role name return null when nothing is found, and mapping
 * to ROLEEntity queries USERDAL to fill OPER_NAME. UpdateROLE treats a ROLE_ID of 0 as a new role
 * and takes the ID from the DAL sequence.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class ROLEBLL
    {
        /// <summary>
        /// 获得所有ROLE
        /// </summary>
        /// <returns>List<ROLEEntity></returns>
        public List<ROLEEntity> GetAllROLEList()
        {
            ROLEDAL roleDAL = new ROLEDAL();
            IList<ROLE> roleEntityList = roleDAL.GetAllROLEList();
            if (roleEntityList != null)
            {
                // Each mapped role triggers one USERDAL lookup for its operator name.
                return roleEntityList.Select(n => DataAccessToBussiness(n)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据ID GetROLE
        /// </summary>
        /// <param name="role_id">角色管理ID</param>
        /// <returns>ROLEEntity</returns>
        public ROLEEntity GetROLEByID(int role_id)
        {
            ROLEDAL roleDAL = new ROLEDAL();

            // Not found returns null; a found role is fetched again and mapped.
            if (roleDAL.GetROLEByID(role_id) != null)
            {
                return DataAccessToBussiness(roleDAL.GetROLEByID(role_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据角色名称 GetROLE
        /// </summary>
        /// <param name="role_name">角色管理角色名称</param>
        /// <returns>ROLEEntity</returns>
        public ROLEEntity GetROLEByRName(string role_name)
        {
            ROLEDAL roleDAL = new ROLEDAL();

            // Same pattern as GetROLEByID, keyed on the role name instead of the ID.
            if (roleDAL.GetROLEByRName(role_name) != null)
            {
                return DataAccessToBussiness(roleDAL.GetROLEByRName(role_name));
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 更改 UpdateROLE
        /// </summary>
        /// <param name="roleEntity">ROLEEntity对象</param>
        /// <returns>裃影响的行数</returns>
        public int UpdateROLE(ROLEEntity roleEntity, ref int id)
        {
            ROLEDAL roleDAL = new ROLEDAL();
            // A ROLE_ID of 0, the int default, marks an unsaved role; any other value is updated
            // in place.
            if (roleEntity.ROLE_ID == 0)
            {
                // The sequence value is stored on the entity before mapping, so the inserted row
                // carries it, and id returns it to the caller.
                roleEntity.ROLE_ID = new ROLEDAL().GetSequence();
                id = roleEntity.ROLE_ID;
                return roleDAL.CreateROLE(BussinessToDataAccess(roleEntity));
            }
            else
            {
                id = roleEntity.ROLE_ID;
                return roleDAL.UpdateROLE(BussinessToDataAccess(roleEntity));
            }
        }


        /// <summary>
        /// CreateROLE
        /// </summary>
        /// <param name="roleEntity">ROLEEntity对象</param>
        /// <returns>裃影响的行数</returns>
        public int CreateROLE(ROLEEntity roleEntity)
        {
            ROLEDAL roleDAL = new ROLEDAL();

            // Always inserts under a new sequence ID, overwriting any ROLE_ID the entity already
            // had.
            roleEntity.ROLE_ID = new ROLEDAL().GetSequence();
            return roleDAL.CreateROLE(BussinessToDataAccess(roleEntity));
        }


        /// <summary>
        /// 删除 RemoveROLE
        /// </summary>
        /// <param name="role_idList">System.Collections.Generic.List<string></param>
        /// <returns>裃影响的行数</returns>
        public int RemoveROLE(List<string> role_idList)
        {
            ROLEDAL roleDAL = new ROLEDAL();
            // The ID strings go to the DAL unchanged.
            return roleDAL.RemoveROLE(role_idList);
        }


        /// <summary>
        /// DataAccessToBussiness
        /// </summary>
        /// <param name="role">ROLE对象</param>
        /// <returns>ROLEEntity</returns>
        private ROLEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.ROLE role)
        {
            // OPER_NAME is derived, not stored: it is the LOGIN_NAME of the user found by OPER_ID.
            var roleEntity = new ROLEEntity() { ROLE_ID = role.ROLE_ID, ROLE_NAME = role.ROLE_NAME, OPER_ID = role.OPER_ID, OPER_TIME = role.OPER_TIME, OPER_NAME = new USERDAL().GetUSERByID(role.OPER_ID).LOGIN_NAME };
            return roleEntity;
        }

        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity">ROLEEntity对象</param>
        /// <returns>ROLE</returns>
        private ROLE BussinessToDataAccess(ROLEEntity entity)
        {
            // OPER_NAME is dropped on the way back because only the four stored fields are copied.
            var role = new ROLE() { ROLE_ID = entity.ROLE_ID, ROLE_NAME = entity.ROLE_NAME, OPER_ID = entity.OPER_ID, OPER_TIME = entity.OPER_TIME };
            return role;
        }        
    }
}
