/*
 * Data access for role-user rows, each tying one user to one role, with the same soft-delete
 * convention as the other BAS tables: reads keep DELETE_FLAG "0", creation sets it and removals
 * set "1". Lookups go by row id or by the user and role pair. RemoveROLE_USERByRID is the step
 * ROLEDAL.RemoveROLE uses to flag every link of the removed roles. GetAllUserRoleList bypasses the
 * entity layer and reads a joined DataTable through CommonDAL.
 */
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
namespace CostSys.Common.DAL.BAS
{
    public class ROLE_USERDAL
    {
        public ROLE_USERDAL()
        {
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            string strSql = "select S_BAS_ROLE_USER.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 获取所有的role_user
        /// </summary>
        /// <returns></returns>
        public IList<ROLE_USER> GetAllROLE_USERList()
        {
            Expression expression = ROLE_USER.delete_flag == "0";
            return expression.List<ROLE_USER>();
        }

        /// <summary>
        /// 根据ID获取指定角色的用户
        /// </summary>
        /// <param name="id">指定的id</param>
        /// <returns>ROLE_USER对象</returns>
        public ROLE_USER GetROLE_USERByID(int id)
        {
            Expression expression = ROLE_USER.id == id & ROLE_USER.delete_flag == "0";
            return expression.ListFirst<ROLE_USER>();
        }

     
        /// <summary>
        /// 根据传入的user_id和role_id获取角色的用户
        /// </summary>
        /// <param name="user_id">指定的user_id</param>
        /// <param name="role_id">指定的role_id</param>
        /// <returns>ROLE_USER对象</returns>
        public ROLE_USER GetROLE_USERByURID(int user_id,int role_id)
        {
            // All three conditions must hold, so a pair whose only row is flagged deleted yields
            // no match; if several live rows share the pair, ListFirst takes the first.
            Expression expression = ROLE_USER.user_id == user_id & ROLE_USER.role_id == role_id & ROLE_USER.delete_flag == "0";
            return expression.ListFirst<ROLE_USER>();
        }
        /// <summary>
        /// 根据传入的role_user对象更新角色的用户
        /// </summary>
        /// <returns></returns>
        public int UpdateROLE_USER(ROLE_USER role_user)
        {
            // Rewrites role and user on the row with this id whatever its delete flag; DELETE_FLAG
            // itself is not touched.
            Expression expression = ROLE_USER.id == role_user.ID;
            return expression.Edit<ROLE_USER>(
                    (o) =>
                    {
                        o.ROLE_ID = role_user.ROLE_ID;
                        o.USER_ID = role_user.USER_ID;
                    }
                    );
        }

        /// <summary>
        /// 根据传入的role_user对象创建角色的用户
        /// </summary>
        /// <param name="role_user">ROLE_USER对象</param>
        /// <returns></returns>
        public int CreateROLE_USER(ROLE_USER role_user)
        {
            role_user.DELETE_FLAG = "0";
            return DBContext.Save(role_user);
        }


        /// <summary>
        /// 根据传入的id数组批量删除角色的用户
        /// </summary>
        /// <returns></returns>
        public int RemoveROLE_USER(List<string> idList)
        {
            Expression expression = ROLE_USER.id == idList.ToArray();
            return expression.Edit<ROLE_USER>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }

        /// <summary>
        /// 根据传入的id删除该角色的用户
        /// </summary>
        /// <returns></returns>
        public int RemoveROLE_USER(int id)
        {
            Expression expression = ROLE_USER.id == id;
            return expression.Edit<ROLE_USER>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }

        /// <summary>
        /// 根据传入的roleid数组批量删除角色的用户
        /// </summary>
        /// <returns></returns>
        public int RemoveROLE_USERByRID(List<string> role_idList)
        {
            // The array comparison matches the links of every listed role, so removing roles 4 and
            // 7 flags all of their users' links in one Edit.
            Expression expression = ROLE_USER.role_id == role_idList.ToArray();
            return expression.Edit<ROLE_USER>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }

        /// <summary>
        /// 获取所有的角色用户列表
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetAllUserRoleList()
        {
            // Inner joins, so a link appears only when the role, the link and the user are all
            // live; if any one of them is flagged deleted the row drops out. Rows are grouped by
            // role_id, and the order within one role is not set by the query. The text has no
            // placeholders, so string.Format leaves it unchanged.
            string strSql = string.Format(@"
       select a.role_id, a.role_name,b.id, b.user_id, c.login_name,c.user_name
from bas_role a, bas_role_user b, bas_user c
where a.role_id = b.role_id
  and b.user_id = c.user_id
  and a.delete_flag = '0'
  and b.delete_flag = '0'
  and c.delete_flag = '0'
order by a.role_id");
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }
    }
}
