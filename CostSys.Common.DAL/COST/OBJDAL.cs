/*
 * Reads and maintains project and company rows in cost_obj, treating delete_flag "0" as live and
 * "1" as removed. Entity lookups go through Smark.Data expressions, while the DataTable methods
 * build Oracle SQL that outer-joins bas_user for login names and mostly orders by company_id,
 * obj_sort and obj_id. The per-user project lists all start from UserObjSql, which takes a user
 * condition and returns a query ending in it, so each caller appends its own " and ..." filters
 * and then the order by clause.
 */
using CostSys.DataAccess.Entities.COST;
using Smark.Data;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.COST
{
    /// <summary>
    /// 项目、公司信息（COST_OBJ）
    /// </summary>
    public class OBJDAL
    {
        public OBJDAL()
        {
            // Each instance calls CommonDAL.InitConnection before any of its queries can run.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取OBJ_ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call advances the sequence; CreateOBJ saves whatever OBJ_ID the entity already
            // holds.
            string sql = "select S_COST_OBJ.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 得到所有项目、公司信息
        /// </summary>
        /// <returns></returns>
        public IList<OBJ> GetAllOBJList()
        {
            Expression exp = OBJ.delete_flag == "0";
            return exp.List<OBJ>();
        }

        /// <summary>
        /// 得到所有项目、公司信息（含操作人）
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllOBJList2()
        {
            // The outer join keeps projects whose oper_id matches no user, with oper_name null.
            string sql = @"select a.*,b.login_name oper_name from cost_obj a,bas_user b
                           where a.oper_id = b.user_id(+) and a.delete_flag = '0'
                           order by a.company_id,a.obj_sort,a.obj_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据Obj_ID得到单个项目
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public OBJ GetOBJByID(int obj_id)
        {
            Expression exp = OBJ.obj_id == obj_id & OBJ.delete_flag == "0";
            return exp.ListFirst<OBJ>();
        }

        /// <summary>
        /// 根据Display_ID得到单个项目
        /// </summary>
        /// <param name="display_id"></param>
        /// <returns></returns>
        public OBJ GetObjByDisplayID(string display_id)
        {
            // If several live rows share a display id, only the first match is returned.
            Expression exp = OBJ.obj_display_id == display_id & OBJ.delete_flag == "0";
            return exp.ListFirst<OBJ>();
        }

        /// <summary>
        /// 根据公司ID得到项目列表
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public IList<OBJ> GetOBJByCID(int company_id)
        {
            Expression exp = OBJ.company_id == company_id & OBJ.delete_flag == "0";
            return exp.List<OBJ>();
        }

        /// <summary>
        /// 取得项目信息（含操作人、成本负责人）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetOBJByOID(int obj_id)
        {
            // bas_user is joined twice under two aliases: b resolves oper_id and c resolves
            // cost_manage, each as an outer join, so an unmatched user leaves only that name null.
            string sql = string.Format(@"select a.*,b.login_name oper_name,c.login_name cost_manage_name
                                         from cost_obj a,bas_user b,bas_user c
                                         where a.oper_id = b.user_id(+) and a.cost_manage = c.user_id(+)
                                           and a.delete_flag = '0' and a.obj_id = {0}", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据公司ID取得项目信息（含操作人、成本负责人）
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public DataTable GetOBJByCID2(int company_id)
        {
            // Same columns as GetOBJByOID, for all live projects of one company, ordered by
            // obj_sort then obj_id.
            string sql = string.Format(@"select a.*,b.login_name oper_name,c.login_name cost_manage_name
                                         from cost_obj a,bas_user b,bas_user c
                                         where a.oper_id = b.user_id(+) and a.cost_manage = c.user_id(+)
                                           and a.delete_flag = '0' and a.company_id = {0}
                                         order by a.obj_sort,a.obj_id", company_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据公司ID和项目ID得到项目信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetObjByID(int company_id, int obj_id)
        {
            // The company join has no (+), so a project whose company_id has no bas_company row is
            // left out. Each id filter is added only when nonzero: (0, 0) returns all live
            // projects, (3, 0) those of company 3, (0, 12) project 12 alone.
            string sql = string.Format(@"select a.*,c.company_name,b.login_name oper_name
                                         from cost_obj a,bas_user b,bas_company c
                                         where a.oper_id = b.user_id(+) and a.company_id = c.company_id
                                           and a.delete_flag = '0'");
            if (company_id != 0)   // callers pass 0 to look a project up by its id alone (PROService.GetOverMessage, K2Service)
            {
                sql += string.Format(" and a.company_id = {0}", company_id);
            }
            if (obj_id != 0)
            {
                sql += string.Format(" and a.obj_id = {0}", obj_id);
            }
            sql += " order by a.obj_sort,a.obj_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据上级ID得到项目信息
        /// </summary>
        /// <param name="par_id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetObjByPID(int par_id, int obj_id)
        {
            string sql = string.Format(@"select a.*,b.login_name oper_name from cost_obj a,bas_user b
                                         where a.oper_id = b.user_id(+) and a.delete_flag = '0' and a.par_id = {0}", par_id);
            // A nonzero obj_id is excluded from the result: with par_id 5 and obj_id 12 the rows
            // are the live children of 5 other than 12.
            if (obj_id != 0)
            {
                sql += string.Format(" and a.obj_id <> {0}", obj_id);
            }
            sql += " order by a.obj_sort,a.obj_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据登录名得到该用户有权限查看的项目
        /// </summary>
        /// <param name="username"></param>
        /// <param name="obj_type"></param>
        /// <returns></returns>
        public DataTable GetUserLoginObj(string username, string obj_type)
        {
            // Passing null for enable_plan adds no plan filter, so this overload filters only by
            // obj_type, and only when it is given.
            return GetUserLoginObj(username, null, obj_type);
        }

        /// <summary>
        /// 根据登录名得到该用户有权限查看的项目（是否启用计划、项目类型）
        /// </summary>
        /// <param name="username"></param>
        /// <param name="enable_plan"></param>
        /// <param name="obj_type"></param>
        /// <returns></returns>
        public DataTable GetUserLoginObj(string username, string enable_plan, string obj_type)
        {
            // The user is matched on user_name here; GetUserObjLst and GetUserObjLst_WEB match on
            // user_id instead.
            string sql = UserObjSql(string.Format("u.user_name = '{0}'", EscapeSqlText(username)));
            // Each optional filter is appended only when non-empty, ahead of the order by clause.
            if (!string.IsNullOrEmpty(enable_plan))
            {
                sql += string.Format(" and c.enable_plan = '{0}'", EscapeSqlText(enable_plan));
            }
            if (!string.IsNullOrEmpty(obj_type))
            {
                sql += string.Format(" and c.obj_type = '{0}'", EscapeSqlText(obj_type));
            }
            sql += " order by c.company_id,c.obj_sort,c.obj_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据userID得到该用户所有项目
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public DataTable GetUserObjLst(string userID)
        {
            // Same base query keyed on user_id, with no further filter.
            string sql = UserObjSql(string.Format("u.user_id = '{0}'", EscapeSqlText(userID)));
            sql += " order by c.company_id,c.obj_sort,c.obj_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据userID得到该用户所有项目（WEB：仅启用项目）
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public DataTable GetUserObjLst_WEB(string userID)
        {
            string sql = UserObjSql(string.Format("u.user_id = '{0}'", EscapeSqlText(userID)));
            // nvl maps a null obj_status to '0', so projects with no status are kept along with
            // those at '0'.
            sql += " and nvl(c.obj_status,'0') = '0' order by c.company_id,c.obj_sort,c.obj_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据登录名得到该用户所有项目（建管家）
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataTable GetUserLoginObj_JGJ(string username)
        {
            string sql = UserObjSql(string.Format("u.user_name = '{0}'", EscapeSqlText(username)));
            // par_id <> 0 drops rows with par_id 0 and, under SQL comparison rules, also rows
            // whose par_id is null.
            sql += " and c.par_id <> 0 order by c.company_id,c.obj_sort,c.obj_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CreateOBJ(OBJ obj)
        {
            // Forcing "0" keeps the new row visible to every delete_flag filter in this class.
            obj.DELETE_FLAG = "0";
            return DBContext.Save(obj);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int UpdateOBJ(OBJ obj)
        {
            // Matched on key alone; OBJ_ID and DELETE_FLAG are not among the copied fields, so
            // neither changes.
            Expression exp = OBJ.obj_id == obj.OBJ_ID;
            return exp.Edit<OBJ>(o =>
            {
                o.OBJ_NAME = obj.OBJ_NAME;
                o.PAR_ID = obj.PAR_ID;
                o.COMPANY_ID = obj.COMPANY_ID;
                o.BUILDING_AREA = obj.BUILDING_AREA;
                o.FLOOR_AREA = obj.FLOOR_AREA;
                o.SALE_AREA = obj.SALE_AREA;
                o.COMPRISING_AREA = obj.COMPRISING_AREA;
                o.OPER_ID = obj.OPER_ID;
                o.OPER_TIME = obj.OPER_TIME;
                o.OBJ_DISPLAY_ID = obj.OBJ_DISPLAY_ID;
                o.COST_MANAGE = obj.COST_MANAGE;
                o.ENABLE_PLAN = obj.ENABLE_PLAN;
                o.PRJ_COMPANY_ID = obj.PRJ_COMPANY_ID;
                o.PRJ_COMPANY_NAME = obj.PRJ_COMPANY_NAME;
                o.PAY_COMPANY_ID = obj.PAY_COMPANY_ID;
                o.PAY_COMPANY_NAME = obj.PAY_COMPANY_NAME;
                o.PRJ_SOB = obj.PRJ_SOB;
                o.OBJ_TYPE = obj.OBJ_TYPE;
                o.OBJ_SORT = obj.OBJ_SORT;
                o.OBJ_STATUS = obj.OBJ_STATUS;
                o.OBJ_ISNEW = obj.OBJ_ISNEW;
                o.CALCULATION = obj.CALCULATION;
                o.JL_UNIT = obj.JL_UNIT;
                o.NCC_PAY = obj.NCC_PAY;
            });
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="obj_idList"></param>
        /// <returns></returns>
        public int RemoveOBJ(List<string> obj_idList)
        {
            // The key is compared with the whole array, so one Edit flags every listed project;
            // the rows stay in cost_obj.
            Expression exp = OBJ.obj_id == obj_idList.ToArray();
            return exp.Edit<OBJ>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 用户有权限的项目（BAS_OBJ_USER_ROLE）
        /// </summary>
        private static string UserObjSql(string userCondition)
        {
            // The role, user and project joins are inner, so a project is listed only when a live
            // bas_obj_user_role row ties it to the user and the project itself is live, and it
            // appears once per such role row. bas_supply is reached through pay_company_id and
            // bas_company through company_id, both as outer joins. userCondition comes last with
            // nothing after it, so callers can append " and ..." or " order by ...".
            return string.Format(@"select c.obj_id,c.obj_name,c.par_id,c.company_id,u.login_name oper_name,a.is_key,c.obj_display_id,
                                          d.supply_sap_id,c.obj_type,e.managementsystem managermentsystem
                                   from bas_obj_user_role a,bas_user u,cost_obj c,bas_supply d,bas_company e
                                   where a.user_id = u.user_id and a.obj_id = c.obj_id
                                     and c.pay_company_id = d.supply_id(+) and c.company_id = e.company_id(+)
                                     and a.delete_flag = '0' and c.delete_flag = '0' and {0}", userCondition);
        }
    }
}
