/*
 * Data access for roles, which are soft-deleted: reads return only rows whose DELETE_FLAG is "0",
 * creation forces the flag to "0", and removal sets it to "1" instead of deleting rows. Queries
 * are built as Smark.Data expressions and run through List, ListFirst, Edit or DBContext.Save,
 * after the constructor has called CommonDAL.InitConnection. The batch RemoveROLE also flags the
 * role's detail rows and role-user links through ROLE_DETAILDAL and ROLE_USERDAL.
 */
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
namespace CostSys.Common.DAL.BAS
{
    public class ROLEDAL
    {
        public ROLEDAL()
        {
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            // Pulls the next value of the Oracle sequence; the number comes back as decimal and is
            // converted through its string, so 1001m becomes "1001" and then 1001, while a value
            // above int.MaxValue makes int.Parse throw.
            string strSql = "select S_BAS_ROLE.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 获取所有的role
        /// </summary>
        /// <returns></returns>
        public IList<ROLE> GetAllROLEList()
        {
            Expression expression = ROLE.delete_flag == "0";
            return expression.List<ROLE>();
        }

        /// <summary>
        /// 根据ID获取指定角色
        /// </summary>
        /// <param name="role_id">指定的role_id</param>
        /// <returns>ROLE对象</returns>
        public ROLE GetROLEByID(int role_id)
        {
            Expression expression = ROLE.role_id == role_id & ROLE.delete_flag == "0";
            return  expression.ListFirst<ROLE>();
        }

        /// <summary>
        /// 根据Name获取指定角色
        /// </summary>
        /// <param name="role_name">指定的role_name</param>
        /// <returns>ROLE对象</returns>
        public ROLE GetROLEByRName(string role_name)
        {
            Expression expression = ROLE.role_name == role_name & ROLE.delete_flag == "0";
            return expression.ListFirst<ROLE>();
        }

        /// <summary>
        /// 根据传入的role对象更新角色
        /// </summary>
        /// <returns></returns>
        public int UpdateROLE(ROLE role)
        {
            // Matches by role_id alone, without the delete flag, so a role already flagged deleted
            // is updated too; only the three assigned columns change.
            Expression expression = ROLE.role_id == role.ROLE_ID;
            return expression.Edit<ROLE>(
                    (o) =>
                    {
                        o.ROLE_NAME = role.ROLE_NAME;
                        o.OPER_ID = role.OPER_ID;
                        o.OPER_TIME = role.OPER_TIME;
                    }
                    );
        }

        /// <summary>
        /// 根据传入的role对象创建角色
        /// </summary>
        /// <param name="role">ROLE对象</param>
        /// <returns></returns>
        public int CreateROLE(ROLE role)
        {
            role.DELETE_FLAG = "0";
            return DBContext.Save(role);
        }


        /// <summary>
        /// 根据传入的roleid批量删除角色
        /// </summary>
        /// <returns></returns>
        public int RemoveROLE(List<string> role_idList)
        {
            // Comparing with the array matches every role whose id is in the list. The result adds
            // up the rows flagged in three tables, so two roles with three details and one user
            // each give 2 + 6 + 2 = 10.
            Expression expression = ROLE.role_id == role_idList.ToArray();
            int limit = 0;
            limit = expression.Edit<ROLE>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
            limit += new ROLE_DETAILDAL().RemoveROLE_DETAILByRID(role_idList);
            limit += new ROLE_USERDAL().RemoveROLE_USERByRID(role_idList);
            return limit;
        }

        /// <summary>
        /// 根据传入的roleid删除该角色
        /// </summary>
        /// <returns></returns>
        public int RemoveROLE(int role_id)
        {
            // Unlike the list overload, this flags only the role row and leaves its details and
            // user links as they are.
            Expression expression = ROLE.role_id == role_id;
            return expression.Edit<ROLE>(
                    (o) =>
                    {
                        o.DELETE_FLAG = "1";
                    }
                    );
        }
    }
}
