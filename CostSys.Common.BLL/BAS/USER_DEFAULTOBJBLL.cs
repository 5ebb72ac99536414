/*
 * Reads and updates a user's default object and company by moving data between the data layer and
 * the business layer. For reading, the DAL returns a DataTable, and the first row is copied field
 * by field into a USER_DEFAULTOBJEntity. For updating, the entity is cut down to its user, object
 * and company IDs before the DAL writes it. Each method creates its own DAL instance, so calls
 * share no state.
 */
using CostSys.DataAccess.Entities.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;
using System.Data;
using CostSys.Common.DAL.COST;

namespace CostSys.Common.BLL.BAS
{
    public class USER_DEFAULTOBJBLL
    {
        /// <summary>
        /// 根据用户ID取用户
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public USER_DEFAULTOBJEntity GetUSER_DEFAULTOBJByID(int user_id)
        {
            var user_defaultobjDAL = new USER_DEFAULTOBJDAL();
            DataTable dt = user_defaultobjDAL.GetUSER_DEFAULTOBJByID(user_id);
            // Returns null when the DAL gives no table or an empty one. When several rows come
            // back, only the first is used.
            if (dt != null && dt.Rows.Count>0)
            {
                var userdefaultEntity = new USER_DEFAULTOBJEntity();
                DataRow row = dt.Rows[0];
                // DBNull.ToString() gives an empty string, so a null ID column makes int.Parse
                // throw a FormatException instead of yielding zero.
                userdefaultEntity.COMPANY_ID = int.Parse(row["company_id"].ToString());
                // Text columns that hold DBNull become empty strings, not null.
                userdefaultEntity.COMPANY_NAME = (row["company_name"].ToString());
                userdefaultEntity.OBJ_ID = int.Parse(row["obj_id"].ToString());
                userdefaultEntity.OBJ_NAME= row["obj_name"].ToString();
                userdefaultEntity.OBJ_TYPE= row["obj_type"].ToString();
                userdefaultEntity.OBJ_DISPLAY_ID = row["obj_display_id"].ToString();
                userdefaultEntity.OBJ_SUPPLY_SAPID = row["supply_sap_id"].ToString();
                userdefaultEntity.MANAGERMENTSYSTEM = row["managementsystem"].ToString();
                return userdefaultEntity;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        /// <param name="user_defaultobjEntity"></param>
        /// <returns></returns>
        public int UpdateUSER_DEFAULTOBJ(USER_DEFAULTOBJEntity user_defaultobjEntity, out int id)
        {
            var user_defaultobjDAL = new USER_DEFAULTOBJDAL();
                // The out id is set from the entity's USER_ID before the write. The method's
                // return value is whatever the DAL update returns.
                id = user_defaultobjEntity.USER_ID;
                // Only USER_ID, OBJ_ID and COMPANY_ID reach the DAL. Names and other display
                // fields on the entity are dropped by the mapping.
                return user_defaultobjDAL.UpdateUSER_DEFAULTOBJ(BussinessToDataAccess(user_defaultobjEntity));
        }


        /// <summary>
        /// 数据映射
        /// </summary>
        /// <param name="user_defaultobj"></param>
        /// <returns></returns>
        private USER_DEFAULTOBJEntity DataAccessToBussiness(USER_DEFAULTOBJ user_defaultobj)
        {
            // The data-access record holds only IDs, so each name is fetched by ID through its own
            // OBJDAL or COMPANYDAL call.
            var entity = new USER_DEFAULTOBJEntity
            {
                USER_ID = user_defaultobj.USER_ID,
                OBJ_ID = user_defaultobj.OBJ_ID,
                COMPANY_ID = user_defaultobj.COMPANY_ID,
                OBJ_NAME = new OBJDAL().GetOBJByID(user_defaultobj.OBJ_ID).OBJ_NAME,
                COMPANY_NAME = new COMPANYDAL().GetCOMPANYByID(user_defaultobj.COMPANY_ID).COMPANY_NAME
            };
            return entity;
        }
        private USER_DEFAULTOBJ BussinessToDataAccess(USER_DEFAULTOBJEntity entity)
        {
            var user_defaultobj = new USER_DEFAULTOBJ
            {
                USER_ID = entity.USER_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID
            };
            return user_defaultobj;
        }


    }
}
