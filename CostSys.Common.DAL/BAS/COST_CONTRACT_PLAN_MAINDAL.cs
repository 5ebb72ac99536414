/*
 * Manages cost contracting plan header rows in BAS_COST_CONTRACT_PLAN_MAIN. It draws new ids from
 * an Oracle sequence, lists plans as a DataTable or an entity list, looks plans up by plan id or
 * by cost object, and edits, re-statuses or soft-deletes them. Search text passes through
 * EscapeSql before being spliced into SQL. As in CONTROL_ACCOUNTDAL, the constructor calls
 * CommonDAL.InitConnection, new rows start with delete_flag "0", removal sets it to "1", and the
 * read methods keep only "0" rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.BAS
{
    public class COST_CONTRACT_PLAN_MAINDAL
    {
        public COST_CONTRACT_PLAN_MAINDAL()
        {
            CommonDAL.InitConnection();
        }
        #region 获取最大Sequence
        /// <summary>
        ///  获取最大Sequence
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call advances the sequence whether or not the number ends up on a saved plan;
            // the decimal result is then parsed to int.
            string sqlstr = "select S_BAS_COST_CONTRACT_PLAN_MAIN.NEXTVAL from dual";
            return int.Parse((new CommonDAL()).QueryResult<decimal>(sqlstr).ToString());
        }
        #endregion



        #region 获取 成本承包方案主表Table
        /// <summary>
        /// 获取 成本承包方案主表Table
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllCOST_CONTRACT_PLAN_MAINList(string name, string status, string type)
        {
            // decode turns codes into labels: plan_type '0' → 开发类, '1' → 运营类, anything else → 其他;
            // statue '0' → 启用, anything else → 禁用. The inner join on bas_user keeps only plans
            // whose oper_id matches a user, and adds that user's login_name as oper_name.
            string sql = @"select t.plan_id, decode(t.plan_type,'0','开发类','1','运营类','其他') plan_type,t.plan_name, decode(t.statue,'0','启用','禁用') statue ,
t.version_no, t.delete_flag, t.oper_id, t.oper_time ,t1.login_name oper_name from BAS_COST_CONTRACT_PLAN_MAIN t,bas_user t1
                                        where t.oper_id = t1.user_id and t.delete_flag = 0";
            if (!string.IsNullOrEmpty(name))
            {
                // Partial match: the escaped name is wrapped in % on both sides, so 'road' matches
                // any plan_name containing road.
                sql += string.Format(@"and t.plan_name like '%{0}%'", EscapeSql(name));
            }
            // An empty value or "-1" leaves status unfiltered; any other value must equal statue
            // exactly.
            if (!string.IsNullOrEmpty(status) && status != "-1")
            {
                sql +=string.Format( "and t.statue = '{0}'",EscapeSql(status));
            }
            // Same rule for plan type: "-1" or empty means every type.
            if (!string.IsNullOrEmpty(type) && type != "-1")
            {
                sql +=string.Format( @"and t.plan_type = '{0}'",EscapeSql(type));
            }
            return (new CommonDAL()).GetDataSet(sql).Tables[0];
        }
        #endregion

        #region 获取成本承包方案主表List
        /// <summary>
        ///  获取成本承包方案主表List
        /// </summary>
        /// <param name="entity"> (状态，方案名称，方案类型)</param>
        /// <returns></returns>
        public IList<COST_CONTRACT_PLAN_MAIN> GetCOST_CONTRACT_PLAN_MAINListByParam(CostSys.Business.Entities.BAS.COST_CONTRACT_PLAN_MAINEntity entity)
        {
            Expression exp = null;
            exp = COST_CONTRACT_PLAN_MAIN.delete_flag == "0";
            if (!string.IsNullOrEmpty(entity.STATUE))
            {
                // AddSql appends raw text to the expression, which is why each value is escaped
                // before formatting.
                exp.AddSql(string.Format(" and statue = '{0}'", EscapeSql(entity.STATUE)));
            }
            if (!string.IsNullOrEmpty(entity.PLAN_NAME))
            {
                // No wildcards are added here, so the name matches exactly unless the caller's
                // text already holds % or _.
                exp.AddSql(string.Format(" and plan_name like '{0}'", EscapeSql(entity.PLAN_NAME)));
            }
            if (!string.IsNullOrEmpty(entity.PLAN_TYPE))
            {
                exp.AddSql(string.Format(" and plan_type = '{0}'", EscapeSql(entity.PLAN_TYPE)));
            }
            // Results come back in ascending plan id order.
            exp.AddSql("ORDER BY PLAN_ID ASC");
            return exp.List<COST_CONTRACT_PLAN_MAIN>();
        }
        #endregion

        #region 获取成本承包方案主表对象
        /// <summary>
        ///  获取成本承包方案主表对象
        /// </summary>
        /// <param name="plan_id"></param>
        /// <returns></returns>
        public COST_CONTRACT_PLAN_MAIN GetCOST_CONTRACT_PLAN_MAINByID(int plan_id)
        {
            Expression exp = null;
            // A soft-deleted plan is not returned even when the id exists.
            exp = COST_CONTRACT_PLAN_MAIN.plan_id == plan_id
                     & COST_CONTRACT_PLAN_MAIN.delete_flag == "0";
            return exp.ListFirst<COST_CONTRACT_PLAN_MAIN>();
        }
        /// <summary>
        /// 通过OBJ_ID 获取成本承包方案主表对象
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLAN_MAINByOID(int obj_id)
        {
            // Follows obj_id through pro_cost_contract_plan to its plan detail and then to the
            // plan header, keeping only live, enabled (statue 0) headers. A header reached through
            // several detail rows appears once per such row.
            string sql = string.Format(@"select t2.* From pro_cost_contract_plan t,bas_cost_contract_plan t1,bas_cost_contract_plan_main t2
                                                   where t.plan_detail_id = t1.plan_detail_id and t1.plan_id = t2.plan_id
                                                   and t2.statue = 0 and t2.delete_flag = 0 and t.obj_id = {0}
                                                   and t.delete_flag = 0 ", obj_id);
            return (new CommonDAL()).GetDataSet(sql).Tables[0];
        }
        #endregion



        #region 修改 成本承包方案主表对象
        /// <summary>
        /// 修改 成本承包方案主表对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateCOST_CONTRACT_PLAN_MAIN(COST_CONTRACT_PLAN_MAIN entity)
        {
            Expression exp = null;
            // Matches by plan_id only, so soft-deleted plans are edited too; VERSION_NO and
            // DELETE_FLAG are not among the copied fields.
            exp = COST_CONTRACT_PLAN_MAIN.plan_id == entity.PLAN_ID;
            return exp.Edit<COST_CONTRACT_PLAN_MAIN>(o =>
            {
                o.PLAN_TYPE = entity.PLAN_TYPE;
                o.PLAN_NAME = entity.PLAN_NAME;
                o.STATUE = entity.STATUE;
                o.OPER_ID = entity.OPER_ID;
                o.OPER_TIME = entity.OPER_TIME;
            });
        }
        #endregion

        #region 创建 成本承包方案主表对象
        /// <summary>
        ///  创建 成本承包方案主表对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int CreateCOST_CONTRACT_PLAN_MAIN(COST_CONTRACT_PLAN_MAIN entity)
        {
            // Forces new plans live. PLAN_ID is not set here, so the caller supplies it, for
            // example from GetSequence.
            entity.DELETE_FLAG = "0";
            return Smark.Data.DBContext.Save(new Smark.Data.Mappings.DataObject[] { entity });
        }
        #endregion

        #region 删除 成本承包方案主表对象(设置为删除)
        /// <summary>
        /// 删除 成本承包方案主表对象(设置为删除)
        /// </summary>
        /// <param name="plan_idList"></param>
        /// <returns></returns>
        public int RemoveCOST_CONTRACT_PLAN_MAIN(List<string> plan_idList)
        {
            Expression exp = null;
            // Flags each plan whose id is in the list with delete_flag "1"; the rows stay in the
            // table.
            exp = COST_CONTRACT_PLAN_MAIN.plan_id == plan_idList.ToArray();
            return exp.Edit<COST_CONTRACT_PLAN_MAIN>(o => { o.DELETE_FLAG = "1"; });
        }
        /// <summary>
        /// 删除 成本承包方案主表对象(设置为删除)
        /// </summary>
        /// <param name="plan_id"></param>
        /// <returns></returns>
        public int RemoveCOST_CONTRACT_PLAN_MAIN(int plan_id)
        {
            Expression exp = null;
            exp = COST_CONTRACT_PLAN_MAIN.plan_id == plan_id;
            return exp.Edit<COST_CONTRACT_PLAN_MAIN>(o => { o.DELETE_FLAG = "1"; });
        }
        #endregion
        #region 更新 状态 
        /// <summary>
        /// 更新 状态 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public int UpdateStatusByID(int id, string status)
        {
            Expression exp = null;
            // Writes only STATUE and leaves the rest of the plan untouched; there is no
            // delete_flag condition, so deleted plans can be re-statused as well.
            exp = COST_CONTRACT_PLAN_MAIN.plan_id == id ;
            return exp.Edit<COST_CONTRACT_PLAN_MAIN>(o =>
            {
                o.STATUE = status;
            });
        }
   
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes for literal embedding; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
