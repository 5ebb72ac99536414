/*
 * Reads and writes cost accounts through Smark.Data expressions. A delete_flag of "0" marks a live
 * row, so every query filters on it and removals set "1" instead of deleting. New IDs come one at
 * a time from Oracle sequences before each insert. ImportAccount builds one PL/SQL block that does
 * four things: it parks every live cost account, control account and plan at flag 3; it revives
 * referenced accounts and inserts the rest; it links parents by display ID; and it finally marks
 * whatever is still at 3 as removed, in one commit or rollback. ExportAccount returns rows in the
 * column shape that the import reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;
using CostSys.Business.Entities.BAS;
using System.Data.OracleClient;
using Smark.Data.Mappings;

namespace CostSys.Common.DAL.BAS
{
    /// <summary>
    /// 成本科目
    /// </summary>
    public class COST_ACCOUNTDAL
    {
        public COST_ACCOUNTDAL()
        {
            // Each instance calls CommonDAL.InitConnection before any of its queries run.
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Doubles single quotes so the value can sit inside a quoted literal built by
            // string.Format, e.g. A'B becomes A''B. Null stays null, which string.Format writes as
            // empty text.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// 获得成本科目的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Every call advances the sequence, even if the ID is never used.
            string sql = "select S_BAS_COST_ACCOUNT.NEXTVAL from dual";
            CommonDAL dal = new CommonDAL();
            // NEXTVAL comes back as decimal and goes through its string form to int, so a value
            // beyond int range makes int.Parse throw.
            return int.Parse(dal.QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// 获取成本科目
        /// </summary>
        /// <returns></returns>
        public IList<COST_ACCOUNT> GetAllCOST_ACCOUNTList(int main_id)
        {
            Expression exp;
            // A main_id of 0 means no main filter, so live accounts of every main are returned.
            if (main_id == 0)
                exp = COST_ACCOUNT.delete_flag == "0";
            else
                exp = COST_ACCOUNT.delete_flag == "0" & COST_ACCOUNT.main_id == main_id;
            // The order is by the display ID column, not by numeric ID.
            exp.AddSql("ORDER BY ACCOUNT_DISPLAY_ID ASC");
            return exp.List<COST_ACCOUNT>();
        }
        /// <summary>
        /// 获取成本科目(所有模式用的成本科目)
        /// </summary>
        /// <returns></returns>
        public IList<COST_ACCOUNT> GetAllCOST_ACCOUNTList()
        {
            Expression exp = COST_ACCOUNT.delete_flag == "0";
            exp.AddSql("ORDER BY ACCOUNT_DISPLAY_ID ASC");
            return exp.List<COST_ACCOUNT>();
        }
        /// <summary>
        /// 根据ID获取成本科目
        /// </summary>
        /// <param name="account_id"></param>
        /// <returns></returns>
        public COST_ACCOUNT GetCOST_ACCOUNTByID(int account_id)
        {
            // The delete_flag filter means a removed account's ID finds no row.
            Expression exp = COST_ACCOUNT.account_id == account_id & COST_ACCOUNT.delete_flag == "0";
            return exp.ListFirst<COST_ACCOUNT>();
        }
        /// <summary>
        /// 根据displayID获取成本科目
        /// </summary>
        /// <param name="account_display_id"></param>
        /// <returns></returns>
        public COST_ACCOUNT GetCOST_ACCOUNTByDID(string account_display_id)
        {
            Expression exp = COST_ACCOUNT.account_display_id == account_display_id & COST_ACCOUNT.delete_flag == "0";
            return exp.ListFirst<COST_ACCOUNT>();
        }
        /// <summary>
        ///修改成本科目
        /// </summary>
        /// <param name="cost_account"></param>
        /// <returns></returns>
        public int UpdateCOST_ACCOUNT(COST_ACCOUNT cost_account)
        {
            // The match is on account_id alone, so a removed row can still be edited. DELETE_FLAG
            // and ACCOUNT_ID are not copied, so an update never revives a row or changes its key.
            Expression exp = COST_ACCOUNT.account_id == cost_account.ACCOUNT_ID;
            return exp.Edit<COST_ACCOUNT>(o =>
            {
                o.ACCOUNT_DISPLAY_ID = cost_account.ACCOUNT_DISPLAY_ID;
                o.ACCOUNT_NAME = cost_account.ACCOUNT_NAME;
                o.ACCOUNT_PAR_ID = cost_account.ACCOUNT_PAR_ID;
                o.OPER_ID = cost_account.OPER_ID;
                o.OPER_TIME = cost_account.OPER_TIME;
                o.MAIN_ID = cost_account.MAIN_ID;
            });
        }
        /// <summary>
        /// 新增成本科目
        /// </summary>
        /// <param name="cost_account"></param>
        /// <returns></returns>
        public int CreateCOST_ACCOUNT(COST_ACCOUNT cost_account)
        {
            // The new row is forced live whatever flag the caller set. The ID is not assigned
            // here.
            cost_account.DELETE_FLAG = "0";
            return DBContext.Save(cost_account);
        }
        /// <summary>
        /// 删除成本科目
        /// </summary>
        /// <param name="account_idList"></param>
        /// <returns></returns>
        public int RemoveCOST_ACCOUNT(List<string> account_idList)
        {
            // Every ID in the list is matched in one edit, and the rows are soft-deleted with flag
            // "1", not removed.
            Expression exp = COST_ACCOUNT.account_id == account_idList.ToArray();
            return exp.Edit<COST_ACCOUNT>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 删除成本科目
        /// </summary>
        /// <param name="account_id"></param>
        /// <returns></returns>
        public int RemoveCOST_ACCOUNT(int account_id)
        {
            Expression exp = COST_ACCOUNT.account_id == account_id;
            return exp.Edit<COST_ACCOUNT>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        public int ImportAccount(List<IMPORTACCOUNTEntity> list)
        {
            StringBuilder sb = new StringBuilder();
            // Every statement appended below runs as one anonymous block in a single round trip.
            sb.Append("BEGIN ");
            //先更新账号3，准备删除
            sb.Append("update bas_cost_account t set delete_flag=3 where delete_flag=0;");
            sb.Append("update bas_control_account t set delete_flag=3 where delete_flag=0;");
            sb.Append("update bas_plan t set delete_flag=3 where delete_flag=0;");
            // Holds the display IDs of revived accounts so the insert loop does not add a second
            // row for them.
            List<string> revived = new List<string>();
            for (int i = list.Count - 1; i >= 0; i--)
            {
                // An empty PLAN_FLAG marks a cost account row and any other value marks a plan
                // row. A null PLAN_FLAG is not equal to string.Empty, so it is treated as a plan.
                if (list[i].PLAN_FLAG == string.Empty)
                {
                    // This query runs at once, before the block executes, so delete_flag = 0 still
                    // sees the current live rows, not the parked ones.
                    string strSql = string.Format(@"SELECT *
                      FROM bas_cost_account t1, pro_cost_account t2
                     WHERE t1.account_id = t2.account_id
                       and t1.account_display_id = '{0}' and t1.delete_flag = 0", EscapeSql(list[i].ACCOUNT_DISPLAY_ID));
                    CommonDAL dal = new CommonDAL();
                    DataTable dt = dal.GetDataSet(strSql).Tables[0];
                    if (dt.Rows.Count > 0)  //被引用的账号不能删除，只能更新
                    {
                        // Only the flag is restored. The imported name and MAIN_ID are not written
                        // for a revived account, though its parent link is set in the last loop.
                        sb.AppendFormat(@"update bas_cost_account t set delete_flag=0 where ACCOUNT_DISPLAY_ID='{0}' and delete_flag=3;", EscapeSql(list[i].ACCOUNT_DISPLAY_ID));
                        revived.Add(list[i].ACCOUNT_DISPLAY_ID);

                        // A non-empty control flag or type adds a control row. Its account ID is
                        // looked up inside a nested block by display ID among live rows, which at
                        // this point includes the row just revived. If that lookup finds zero or
                        // several rows, the block raises and the whole import rolls back.
                        if (list[i].CONTROL_FLAG != string.Empty || list[i].CONTROL_TYPE != string.Empty)
                        {
                            sb.AppendFormat(@"declare v_account_id integer; begin select t.account_id into v_account_id from bas_cost_account t where t.account_display_id='{0}'  and t.delete_flag=0;", EscapeSql(list[i].ACCOUNT_DISPLAY_ID));
                            // Control IDs are taken from the sequence in C#, so they are consumed
                            // even when the block later rolls back.
                            int control_id = new CONTROL_ACCOUNTDAL().GetSequence();
                            sb.AppendFormat(@"insert into bas_control_account (CONTROL_ID,DELETE_FLAG,ACCOUNT_ID,CONTROL_FLAG,CONTROL_TYPE,OPER_ID,OPER_TIME,CONTROL_DISPLAY_ID) values ({0},'{1}',v_account_id,'{2}','{3}',{4},'{5}','{6}');end;", control_id, 0, EscapeSql(list[i].CONTROL_FLAG), EscapeSql(list[i].CONTROL_TYPE), 1, DateTime.Now.ToString("yyyyMMddHHmmss"), EscapeSql(list[i].ACCOUNT_DISPLAY_ID));
                        }
                    }
                }
            }
            foreach (IMPORTACCOUNTEntity model in list)
            {
                // New accounts get ACCOUNT_PAR_ID -1 and OPER_ID 1. The real parent is written in
                // the last loop.
                if (model.PLAN_FLAG == string.Empty && !revived.Contains(model.ACCOUNT_DISPLAY_ID))
                {
                    // The ID is known in C#, so the control insert below uses it directly instead
                    // of looking it up.
                    int account_id = GetSequence();
                    sb.AppendFormat(@"insert into bas_cost_account (ACCOUNT_ID,DELETE_FLAG,ACCOUNT_DISPLAY_ID,ACCOUNT_NAME,ACCOUNT_PAR_ID,OPER_ID,OPER_TIME,MAIN_ID) values ({0},'{1}','{2}','{3}',{4},{5},'{6}',{7});", account_id, 0, EscapeSql(model.ACCOUNT_DISPLAY_ID), EscapeSql(model.ACCOUNT_NAME), -1, 1, DateTime.Now.ToString("yyyyMMddHHmmss"), model.MAIN_ID);

                    if (model.CONTROL_FLAG != string.Empty || model.CONTROL_TYPE != string.Empty)
                    {
                        int control_id = new CONTROL_ACCOUNTDAL().GetSequence();
                        sb.AppendFormat(@"insert into bas_control_account (CONTROL_ID,DELETE_FLAG,ACCOUNT_ID,CONTROL_FLAG,CONTROL_TYPE,OPER_ID,OPER_TIME,CONTROL_DISPLAY_ID) values ({0},'{1}',{2},'{3}','{4}',{5},'{6}','{7}');", control_id, 0, account_id, EscapeSql(model.CONTROL_FLAG), EscapeSql(model.CONTROL_TYPE), 1, DateTime.Now.ToString("yyyyMMddHHmmss"), EscapeSql(model.ACCOUNT_DISPLAY_ID));
                    }
                }
            }
            // Plans are appended after every account insert, so the lookup by ACCOUNT_PAR_ID,
            // which names the owning account's display ID, can find accounts inserted earlier in
            // the same block.
            foreach (IMPORTACCOUNTEntity model in list)
            {
                if (model.PLAN_FLAG != string.Empty)
                {
                    int plan_id = new PLANDAL().GetSequence();
                    sb.AppendFormat(@"declare v_account_id integer; begin select t.account_id into v_account_id from bas_cost_account t where t.account_display_id='{0}'  and t.delete_flag=0;", EscapeSql(model.ACCOUNT_PAR_ID));
                    sb.AppendFormat(@"insert into bas_plan (PLAN_ID,DELETE_FLAG,PLAN_DISPLAY_ID,PLAN_NAME,ACCOUNT_ID,OPER_ID,OPER_TIME) values ({0},'{1}','{2}','{3}',v_account_id,{4},'{5}');end;", plan_id, 0, EscapeSql(model.ACCOUNT_DISPLAY_ID), EscapeSql(model.ACCOUNT_NAME), 1, DateTime.Now.ToString("yyyyMMddHHmmss"));
                }
            }
            // Parent links come last, so a parent can appear anywhere in the list. An
            // ACCOUNT_PAR_ID of "-1" marks a root and is skipped.
            foreach (IMPORTACCOUNTEntity model in list)
            {
                if (model.PLAN_FLAG == string.Empty && model.ACCOUNT_PAR_ID != "-1")
                {
                    sb.AppendFormat(@"declare v_account_id integer; begin select t.account_id into v_account_id from bas_cost_account t where t.account_display_id='{0}'  and t.delete_flag=0;", EscapeSql(model.ACCOUNT_PAR_ID));
                    sb.AppendFormat(@"update bas_cost_account set ACCOUNT_PAR_ID=v_account_id where ACCOUNT_DISPLAY_ID='{0}';end;", EscapeSql(model.ACCOUNT_DISPLAY_ID));
                }
            }
            // Anything still at 3 was neither revived nor re-inserted, so it is now marked
            // removed. Revived and new rows already carry 0.
            sb.Append("update bas_cost_account t set delete_flag=1 where delete_flag=3;");
            sb.Append("update bas_control_account t set delete_flag=1 where delete_flag=3;");
            sb.Append("update bas_plan t set delete_flag=1 where delete_flag=3;");
            // The commit happens inside the block. On any error the block rolls back and
            // re-raises, so the call below throws and nothing from the import persists.
            sb.Append("COMMIT; EXCEPTION  WHEN OTHERS THEN ROLLBACK; RAISE;END;");
            CommonDAL dal_1 = new CommonDAL();

            // Whatever QueryResult yields for the block is converted through its string form to
            // int.
            decimal result = dal_1.QueryResult<decimal>(sb.ToString());
            return int.Parse(result.ToString());
        }

        /// <summary>
        /// 导出成本科目，把账号的情况也导出
        /// </summary>
        /// <returns></returns>
        public DataTable ExportAccount(string main_id)
        {
            // A root's parent is exported as '-1', and any other parent as its display ID within
            // the same main. PLAN_FLAG is always '', so every exported row re-imports as an
            // account, and plans are not exported. The left join leaves the control columns null
            // for accounts without a live control row.
            string sql = string.Format(@"select t1.account_display_id as ACCOUNT_DISPLAY_ID,
                                                           t1.account_name as ACCOUNT_NAME,
                                                           case
                                                             when t1.account_par_id = -1 then
                                                              '-1'
                                                             else
                                                              (select t2.account_display_id
                                                                 from bas_cost_account t2
                                                                where t2.account_id = t1.account_par_id
                                                                  and t2.delete_flag = 0 and t2.main_id = '{0}')
                                                           end as ACCOUNT_PAR_ID,
                                                           '' as PLAN_FLAG,
                                                           t3.control_flag as CONTROL_FLAG,
                                                           t3.control_type as CONTROL_TYPE
                                                      from bas_cost_account t1
                                                      left join bas_control_account t3 on t1.account_id = t3.account_id
                                                                                      and t3.delete_flag = 0
                                                     where t1.delete_flag = 0 and t1.main_id = '{0}'
                                             order by t1.account_display_id", EscapeSql(main_id));
            CommonDAL dal = new CommonDAL();
            // Only the first table of the result set holds the rows.
            DataTable dt = dal.GetDataSet(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 获取成本科目主表
        /// </summary>
        /// <returns></returns>
        public IList<COST_ACCOUNT_MAIN> GetCOST_ACCOUNT_MAINList()
        {
            // Returns live mains only, with no ordering applied.
            Expression exp = COST_ACCOUNT_MAIN.delete_flag == "0";
            return exp.List<COST_ACCOUNT_MAIN>();
        }
    }
}
