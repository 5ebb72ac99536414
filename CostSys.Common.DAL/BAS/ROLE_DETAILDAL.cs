/*
 * Data access for role details, the rows linking a role to a menu with its new, modify, delete and
 * query flags. Reads and writes follow the soft-delete rule of the other BAS tables, filtering on
 * DELETE_FLAG "0" and removing by setting it to "1". GetMenuByRoleID instead runs raw SQL through
 * CommonDAL and returns a DataTable that joins every menu with one role's details.
 * RemoveROLE_DETAILByRID is the step ROLEDAL.RemoveROLE calls when roles are removed.
 */
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
namespace CostSys.Common.DAL.BAS
{
    public class ROLE_DETAILDAL
    {
        public ROLE_DETAILDAL()
        {
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            string strSql = "select S_BAS_ROLE_DETAIL.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 获取所有的role_detail
        /// </summary>
        /// <returns></returns>
        public IList<ROLE_DETAIL> GetAllROLE_DETAILList()
        {
            Expression expression = ROLE_DETAIL.delete_flag == "0";
            return expression.List<ROLE_DETAIL>();
        }

        /// <summary>
        /// 根据ID获取指定角色的明细
        /// </summary>
        /// <param name="id">指定的id</param>
        /// <returns>ROLE_DETAIL对象</returns>
        public ROLE_DETAIL GetROLE_DETAILByID(int id)
        {
            Expression expression = ROLE_DETAIL.id == id & ROLE_DETAIL.delete_flag == "0";
            return expression.ListFirst<ROLE_DETAIL>();
        }

        public System.Data.DataTable GetMenuByRoleID(int role_id)
        {
            // The Oracle (+) marks make b the optional side, so every bas_menu row appears and the
            // b columns are null where the role has no live detail for that menu; keeping
            // delete_flag and role_id inside the join rather than as plain filters stops such
            // menus from dropping out. With menus 1, 2 and 3 and a detail only for menu 2, three
            // rows come back and only menu 2 has an id and flags. role_id is an int, so only
            // digits reach the text, and rows with a null b.menu_id sort last.
            string strSql = string.Format(@"
       select b.id, b.role_id, a.menu_id,a.menu_name, a.menu_par_id, b.menu_new_flag,b.menu_modify_flag, b.menu_delete_flag, b.menu_query_flag  
from bas_menu a, bas_role_detail b
where a.menu_id=b.menu_id(+)
and b.delete_flag(+)='0'
and b.role_id(+)='{0}'
order by b.menu_id", role_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }
     
        /// <summary>
        /// 根据传入的role_detail对象更新角色明细
        /// </summary>
        /// <returns></returns>
        public int UpdateROLE_DETAIL(ROLE_DETAIL role_detail)
        {
            // Selects by the detail's own id regardless of its flag; DELETE_FLAG is not among the
            // assigned columns, so it keeps its stored value.
            Expression expression = ROLE_DETAIL.id == role_detail.ID;
            return expression.Edit<ROLE_DETAIL>(
                    (o) =>
                    {
                        o.ROLE_ID = role_detail.ROLE_ID;
                        o.MENU_ID = role_detail.MENU_ID;
                        o.MENU_NEW_FLAG = role_detail.MENU_NEW_FLAG;
                        o.MENU_MODIFY_FLAG = role_detail.MENU_MODIFY_FLAG;
                        o.MENU_DELETE_FLAG = role_detail.MENU_DELETE_FLAG;
                        o.MENU_QUERY_FLAG = role_detail.MENU_QUERY_FLAG;
                    }
                    );
        }

        /// <summary>
        /// 根据传入的role_detail对象创建角色明细
        /// </summary>
        /// <param name="role_detail">ROLE_DETAIL对象</param>
        /// <returns></returns>
        public int CreateROLE_DETAIL(ROLE_DETAIL role_detail)
        {
            // Sets the flag on the caller's object before saving, so the new row is visible to the
            // reads here.
            role_detail.DELETE_FLAG = "0";
            return DBContext.Save(role_detail);
        }


        public int RemoveROLE_DETAIL(List<string> idList)
        {
            Expression expression = ROLE_DETAIL.id == idList.ToArray();
            return expression.Edit<ROLE_DETAIL>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }

        /// <summary>
        /// 根据传入的id删除该角色明细
        /// </summary>
        /// <returns></returns>
        public int RemoveROLE_DETAIL( int id)
        {
            Expression expression = ROLE_DETAIL.id == id;
            return expression.Edit<ROLE_DETAIL>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }

        /// <summary>
        /// 根据传入的roleid批量删除角色明细
        /// </summary>
        /// <returns></returns>
        public int RemoveROLE_DETAILByRID(List<string> role_idList)
        {
            // Matches details by role_id, not by their own id, across every role in the list,
            // including details whose flag is already "1".
            Expression expression = ROLE_DETAIL.role_id == role_idList.ToArray();
            return expression.Edit<ROLE_DETAIL>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );

        }
    }
}
