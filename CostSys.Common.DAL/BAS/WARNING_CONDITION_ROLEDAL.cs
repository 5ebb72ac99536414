/*
 * Manages the links between warning conditions and warning roles in WARNING_CONDITION_ROLE, and
 * provides read-only role summaries. Single-row changes use Smark.Data expressions on the id
 * column, and deletes are soft. The two DataTable queries build raw SQL that joins WARNING_ROLE
 * and summarises each role's companies and users.
 */
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.Querying;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;

namespace CostSys.Common.DAL.BAS
{
    public class WARNING_CONDITION_ROLEDAL
    {
        public WARNING_CONDITION_ROLEDAL()
        {
            CommonDAL.InitConnection();
        }

        #region 序列

        /// <summary>
        /// Supplies ids for new link rows; WARNING_CONDITIONDAL.SaveWARNING_CONDITION calls it once
        /// for each role it links.
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_WARNING_CONDITION_ROLE.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        #endregion

        #region Update
        /// <summary>
        /// 更新WARNING_CONDITION_ROLE
        /// </summary>
        /// <param name="entity">WARNING_CONDITION_ROLEEntity</param>
        /// <returns>影响行数</returns>
        public int UpdateWARNING_CONDITION_ROLE(WARNING_CONDITION_ROLE entity)
        {
           // Matches on ID and copies the other five columns, so an update can point a link at
           // another condition or role.
           Expression exp = WARNING_CONDITION_ROLE.id == entity.ID;
           return exp.Edit<WARNING_CONDITION_ROLE>(o => { 
                                                 o.CONDITION_ID = entity.CONDITION_ID; 
                                                 o.ROLE_ID = entity.ROLE_ID; 
                                                 o.DELETE_FLAG = entity.DELETE_FLAG; 
                                                 o.OPER_ID = entity.OPER_ID; 
                                                 o.OPER_TIME = entity.OPER_TIME; 
                                              });
        }
        #endregion

        #region Insert
        /// <summary>
        /// 插入WARNING_CONDITION_ROLE
        /// </summary>
        /// <param name="entity">WARNING_CONDITION_ROLEEntity</param>
        /// <returns>影响行数</returns>
        public int CreateWARNING_CONDITION_ROLE(WARNING_CONDITION_ROLE entity)
        {
            // New links always start with delete_flag "0".
            entity.DELETE_FLAG = "0";
            return DBContext.Save(entity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// 根据ID删除WARNING_CONDITION_ROLE
        /// </summary>
        /// <param name="ids">ID集合</param>
        /// <returns>影响行数</returns>
        public int RemoveWARNING_CONDITION_ROLE(List<string> ids)
        {
            // Soft delete: rows matching any listed id only get DELETE_FLAG "1".
            Expression exp = WARNING_CONDITION_ROLE.id == ids.ToArray();
            return exp.Edit<WARNING_CONDITION_ROLE>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 根据ID删除WARNING_CONDITION_ROLE
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>影响行数</returns>
        public int RemoveWARNING_CONDITION_ROLE(int id)
        {
            Expression exp = WARNING_CONDITION_ROLE.id == id;
            return exp.Edit<WARNING_CONDITION_ROLE>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        #endregion



        /// <summary>
        /// The id is matched against condition_id, so the result holds every active link of that
        /// condition, and is possibly empty.
        /// </summary>
        public IList<WARNING_CONDITION_ROLE> GetWARNING_CONDITION_ROLEByID(int id)
        {
            Expression exp = WARNING_CONDITION_ROLE.condition_id == id & WARNING_CONDITION_ROLE.delete_flag == "0";
            return exp.List<WARNING_CONDITION_ROLE>();
        }

        /// <summary>
        /// Lists the active roles linked to condition id, each with two summary columns. Each
        /// scalar subquery gives a count followed by '|' and the member names joined by wm_concat.
        /// When a role has no active member rows, the group by yields no row and the column is
        /// null.
        /// </summary>
        public DataTable getWARNING_CONDITION_ROLEByCID(int id)
        {
            // Companies match where the stored company_id minus 50000 equals
            // bas_company.company_id; the (+) keeps member rows with no matching company, which
            // are counted but add no name.
            string sql = string.Format(@"select b.condition_id, a.role_id, a.role_name, 
                                                (select '共'||count(1)||'家|'||wm_concat(t1.company_name) from WARNING_ROLE_COMPANY t,bas_company t1 where (t.company_id-50000) = t1.company_id(+) and t.delete_flag = 0 and t.role_id = a.role_id group by t.role_id) company_name,
                                                (select '共'||count(1)||'人|'||wm_concat(tt1.login_name) from WARNING_ROLE_USER tt,bas_user tt1 where tt.user_id = tt1.user_id(+) and tt.delete_flag = 0 and tt.role_id = a.role_id group by tt.role_id) login_name
                                                from WARNING_ROLE a ,warning_condition_role b
                                                where a.role_id = b.role_id and b.delete_flag = 0 and a.delete_flag = 0 and b.condition_id = {0}",id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        /// <summary>
        /// Same summaries as getWARNING_CONDITION_ROLEByCID, but for every active role, whether or
        /// not it is linked to a condition.
        /// </summary>
        public DataTable getWARNING_CONDITION_ROLE()
        {
            string sql =  @"select a.role_id, a.role_name, 
                                (select '共'||count(1)||'家|'||wm_concat(t1.company_name) from WARNING_ROLE_COMPANY t,bas_company t1 where (t.company_id-50000) = t1.company_id(+) and t.delete_flag = 0 and t.role_id = a.role_id group by t.role_id) company_name,
                                (select '共'||count(1)||'人|'||wm_concat(tt1.login_name) from WARNING_ROLE_USER tt,bas_user tt1 where tt.user_id = tt1.user_id(+) and tt.delete_flag = 0 and tt.role_id = a.role_id group by tt.role_id) login_name
                                from WARNING_ROLE a where a.delete_flag = 0 ";

            return new CommonDAL().GetDataSet(sql).Tables[0];

        }
    }
}
