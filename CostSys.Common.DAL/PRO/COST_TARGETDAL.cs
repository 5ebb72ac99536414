/*
 * Stores and reads target-cost versions (pro_cost_target) and their detail lines for a cost
 * project. Simple lookups and edits go through Smark.Data expressions, while imports and reports
 * build Oracle SQL text by hand. Rows are retired by setting delete_flag to 1, and reads filter on
 * delete_flag 0. Imports take ids from sequences first and then write the header, the detail lines
 * and, for version type 3, the pro_cost_plan links, using one PL/SQL block or one OracleOperator
 * transaction. GetCOST_TARGETByOID3 rebuilds a project's t_dtcb rows before reading them, and
 * GetCOST_TARGETByACCOUNT_ID reads whatever that rebuild last stored.
 */
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.BAS;
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 目标成本版本Data Access Logic Component
    /// </summary>
    public partial class COST_TARGETDAL
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public COST_TARGETDAL()
        {
            // Runs on every construction, so CommonDAL.InitConnection has been called before any
            // expression or DBContext call made through this instance.
            CommonDAL.InitConnection();
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// 根据序列获取一个ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call takes the next value of the Oracle sequence, so a value is used up even
            // when the caller never inserts the row, and ids can have gaps. string.Format has no
            // arguments here and returns the text unchanged.
            string strSQL = string.Format("select S_PRO_COST_TARGET.NEXTVAL from dual");
            CommonDAL commDAL = new CommonDAL();
            // The value comes back as a decimal and is turned into int through its string form. A
            // sequence value above 2147483647 makes Int32.Parse throw an OverflowException.
            var result=commDAL.QueryResult<decimal>(strSQL);
            return  Int32.Parse(result.ToString());
        }

        
        /// <summary>
        /// 获取目标成本版本信息
        /// </summary>
        /// <returns></returns>
        public IList<COST_TARGET> GetAllCOST_TARGETList()
        {
            // Returns only rows not retired by the Remove methods, where delete_flag is still "0".
            // No ordering is applied.
            Expression exp = COST_TARGET.delete_flag == "0";
            return exp.List<COST_TARGET>();
        }

        /// <summary>
        /// 根据ID来获取目标成本版本信息
        /// </summary>
        /// <returns></returns>
        public COST_TARGET GetCOST_TARGETByID(int target_id)
        {
            // A retired row is not returned even when its id matches, because of the delete_flag
            // condition.
            Expression exp = COST_TARGET.target_id == target_id & COST_TARGET.delete_flag == "0";
            return exp.ListFirst<COST_TARGET>();
        }

        /// <summary>
        /// 根据版本类型和OID来获取目标成本版本信息
        /// </summary>
        /// <param name="version_type">版本类型 1土地版 2 启动版 3 基准版</param>
        /// <param name="obj_id">项目ID</param>
        /// <returns></returns>
        public COST_TARGET GetCOST_TARGETByT(string version_type, int obj_id)
        {
            // version_type is compared as a string ("1", "2" or "3"). CreateCOST_TARGET can add a
            // row without retiring an earlier live row of the same type and project. In that case
            // several rows match and ListFirst returns just one of them.
            Expression exp = COST_TARGET.version_type == version_type & COST_TARGET.obj_id == obj_id & COST_TARGET.delete_flag == "0";
            return exp.ListFirst<COST_TARGET>();
        }

        /// <summary>
        /// 根据OID来获取目标成本版本信息
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <returns></returns>
        public IList<COST_TARGET> GetCOST_TARGETListByOID(int obj_id)
        {
            // Returns every live version of the project, of any type.
            Expression exp = COST_TARGET.obj_id == obj_id & COST_TARGET.delete_flag == "0";
            return exp.List<COST_TARGET>();
        }

        /// <summary>
        /// 根据ID审批目标成本
        /// </summary>
        /// <returns></returns>
        public int ApprovalCOST_TARGETByID(int id, string k2_flag, string k2_time)
        {
            // The filter has no delete_flag condition, so a retired row with this id is still
            // updated. The int from Edit is passed back unchanged.
            Expression exp = COST_TARGET.target_id == id;
            return exp.Edit<COST_TARGET>(o =>
            {
                // Only the two K2 columns are assigned. All other columns of the row keep their
                // stored values.
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }

        /// <summary>
        /// 修改目标成本版本信息
        /// </summary>
        /// <returns></returns>
        public int UpdateCOST_TARGET(COST_TARGET cost_target)
        {
            // Matches on TARGET_ID alone, so retired rows can also be edited. DELETE_FLAG is not
            // assigned below, which means this method can neither retire nor restore a row.
            Expression exp = COST_TARGET.target_id == cost_target.TARGET_ID;            
            return exp.Edit<COST_TARGET>(o =>
            {
                o.OBJ_ID = cost_target.OBJ_ID;
                o.VERSION_TYPE = cost_target.VERSION_TYPE;
                o.K2_FLAG = cost_target.K2_FLAG;
                o.K2_TIME = cost_target.K2_TIME;
                o.OPER_ID = cost_target.OPER_ID;
                o.OPER_TIME = cost_target.OPER_TIME;
            });
        }

        /// <summary>
        /// 新建目标成本版本信息
        /// </summary>
        /// <returns></returns>
        public int CreateCOST_TARGET(COST_TARGET cost_target)
        {
            // Whatever the caller set is overwritten: every new row starts live with K2_FLAG "0".
            // ImportCOST_TARGET instead takes K2_FLAG from the entity.
            cost_target.DELETE_FLAG = "0";
            cost_target.K2_FLAG = "0";
            return DBContext.Save<COST_TARGET>(cost_target);
        }

        /// <summary>
        /// 删除指定目标成本版本信息
        /// </summary>
        /// <param name="target_idList">需要删除的ID集合</param>
        /// <returns></returns>
        public int RemoveCOST_TARGET(List<string> target_idList)
        {
            // Matches every row whose target_id is in the given list. Only the header rows are
            // retired; their pro_cost_target_detail rows are left as they are.
            Expression exp = COST_TARGET.target_id == target_idList.ToArray();
            return exp.Edit<COST_TARGET>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 删除指定目标成本版本信息
        /// </summary>
        /// <param name="target_id">需要删除的ID</param>
        /// <returns></returns>
        public int RemoveCOST_TARGET(int target_id)
        {
            // The single-id form of the soft delete. The row stays in the table with DELETE_FLAG
            // "1".
            Expression exp = COST_TARGET.target_id == target_id;
            return exp.Edit<COST_TARGET>(o => { o.DELETE_FLAG = "1"; });
        }

        /// <summary>
        /// 导入目标成本
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int ImportCOST_TARGET(CostSys.Business.Entities.PRO.TARGETEntity entity)
        {
            // All statements are collected into one anonymous PL/SQL block and sent in a single
            // call, so they succeed or fail together.
            StringBuilder sSQLupdate = new StringBuilder();
            sSQLupdate.Append("declare v_root_sum number; v_sub_sum number;");
          
            sSQLupdate.Append("BEGIN ");
            //清除原来的
            sSQLupdate.AppendFormat("update pro_cost_target set delete_flag=1 where version_type='{0}' and obj_id='{1}';", EscapeSql(entity.VERSION_TYPE), entity.OBJ_ID);

            // The header id is taken in a separate query before the block runs, so it is used up
            // even if the block later fails. The same newId links the header, each detail line
            // and, for version 3, the pro_cost_plan rows.
            int newId = GetSequence();
            // Numeric fields (OBJ_ID, OPER_ID) are written without quotes, and text fields go
            // through EscapeSql inside quotes. The UPDATE just before retires every earlier live
            // version of the same type and project, which leaves this insert as the only live one.
            sSQLupdate.AppendFormat("insert into pro_cost_target (TARGET_ID,DELETE_FLAG,OBJ_ID,VERSION_TYPE,K2_FLAG,K2_TIME,OPER_ID,OPER_TIME) values ({0},'{1}',{2},'{3}','{4}','{5}',{6},'{7}');", newId, 0, entity.OBJ_ID, EscapeSql(entity.VERSION_TYPE), EscapeSql(entity.K2_FLAG), EscapeSql(entity.K2_TIME), entity.OPER_ID, EscapeSql(entity.OPER_TIME));

            //循环明细数据
            foreach (var item in entity.list)
            {
                // Items without PLAN_FLAG are account lines and become detail rows. Items with
                // PLAN_FLAG only update pro_cost_plan when the version type is "3" and are ignored
                // otherwise.
                if (string.IsNullOrEmpty(item.PLAN_FLAG))
                {
                    // Opens a nested block for each item so that v_account_id is local to that
                    // item. The SUM gives the matching account_id when the display id has exactly
                    // one live match in the project. When nothing matches, SUM over no rows gives
                    // null.
                    sSQLupdate.AppendFormat("declare v_account_id integer; begin select sum(nvl(t1.account_id,0)) into v_account_id from bas_cost_account t1, pro_cost_account t2 where t1.account_id = t2.account_id and t2.obj_id='{0}' and t1.account_display_id='{1}'  and t1.delete_flag=0 and t2.delete_flag=0;", entity.OBJ_ID, EscapeSql(item.ACCOUNT_DISPLAY_ID));
                    // A detail id is taken from the sequence for every account line, even when the
                    // insert below is then skipped.
                    int detailId = new COST_TARGET_DETAILDAL().GetSequence();
                    // With a null or zero v_account_id the condition is false and no detail row is
                    // written. For example, a display id that does not exist in the project
                    // produces no line. The "end if;end;" closes the nested block opened above.
                    sSQLupdate.AppendFormat("if v_account_id>0 then insert into pro_cost_target_detail (ID,TARGET_ID,OBJ_ID,ACCOUNT_ID,COST_SUM,CHANGE_SUM,REMARK) values ({0},{1},{2},v_account_id,{3},{4},'{5}');end if;end;", detailId, newId, entity.OBJ_ID, item.COST_SUM, item.CHANGE_SUM, EscapeSql(item.REMARK), item.ACCOUNT_DISPLAY_ID);
                } 
                else
                {
                    //基准版要额外更新动态表
                    if (entity.VERSION_TYPE == "3")
                    {
                        //动态规划金额需要分配到预算科目
                        var plan = new CostSys.Common.DAL.BAS.PLANDAL().GetPLANByDID(item.ACCOUNT_DISPLAY_ID);
                        // The plan is looked up by display id before the block runs. An item with
                        // no matching plan writes nothing.
                        if (plan!=null)
                        {
                            // Overwrites plan_sum and remark on the project's live pro_cost_plan
                            // rows for that plan with the imported amount.
                            sSQLupdate.AppendFormat("update pro_cost_plan set plan_sum={0},remark='{1}' where delete_flag=0 and plan_id={2} and obj_id={3};", item.COST_SUM, EscapeSql(item.REMARK), plan.PLAN_ID, entity.OBJ_ID);
                        }
                    }
                }
            }

            // Only the base version (type "3") re-points the project's plans. This runs after all
            // items, so every live pro_cost_plan row of the project ends up with target_id set to
            // the new header.
            if (entity.VERSION_TYPE == "3")
            {
                // Applies to all live plans of the project, not only the ones updated in the loop.
                sSQLupdate.AppendFormat("update pro_cost_plan set target_id={0} where delete_flag=0 and obj_id={1};", newId, entity.OBJ_ID);
            }

            // The commit runs inside the block, after every statement has succeeded.
            sSQLupdate.Append("commit;");
            // If any statement fails, the handler undoes the block's work and re-raises the error,
            // so the caller gets the exception and no partial import is left.
            sSQLupdate.Append("EXCEPTION  WHEN OTHERS THEN ROLLBACK; RAISE;END;");
            // The block is run through QueryResult<decimal>, and whatever that returns is
            // converted to int through its string form.
            var result = new CommonDAL().QueryResult<decimal>(sSQLupdate.ToString());
            return Int32.Parse(result.ToString());
        }

        /// <summary>
        /// 导入目标成本 (拓扑）
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int ImportCOST_TARGET_YT(CostSys.Business.Entities.PRO.TARGETEntity entity)
        {
            // Every statement shares this one OracleOperator transaction. ExecuteNonQuery writes
            // any error text into errMsg, and counts grows by one for each statement that leaves
            // errMsg empty.
            OracleOperator oracleOperator = new OracleOperator();
            string errMsg = "";
            int counts = 0;
            try
            {
                oracleOperator.BeginTransaction();
                string strUpd = string.Format(@"update pro_cost_target set delete_flag=1 where version_type='{0}' and obj_id='{1}'", EscapeSql(entity.VERSION_TYPE), entity.OBJ_ID);
                OracleOperator.ExecuteNonQuery(oracleOperator, strUpd, ref errMsg);
                // errMsg is never cleared after a failure. Once it is set, every later check
                // fails, counts stops growing, and the finally block rolls everything back.
                if (string.IsNullOrEmpty(errMsg)) counts++;

                // The id comes from GetSequence through CommonDAL, outside this transaction, so a
                // rollback does not return the sequence value.
                int newId = GetSequence();
                string strIns = string.Format(@"insert into pro_cost_target (TARGET_ID,DELETE_FLAG,OBJ_ID,VERSION_TYPE,K2_FLAG,K2_TIME,OPER_ID,OPER_TIME) values ({0},'{1}',{2},'{3}','{4}','{5}',{6},'{7}')", newId, 0, entity.OBJ_ID, EscapeSql(entity.VERSION_TYPE), EscapeSql(entity.K2_FLAG), EscapeSql(entity.K2_TIME), entity.OPER_ID, EscapeSql(entity.OPER_TIME));
                OracleOperator.ExecuteNonQuery(oracleOperator, strIns, ref errMsg);
                if (string.IsNullOrEmpty(errMsg)) counts++;

                //循环明细数据
                foreach (var item in entity.list)
                {
                    // A new builder is made for each item and is used only for that item's plan
                    // update.
                    StringBuilder sSQLupdate = new StringBuilder();
                    if (string.IsNullOrEmpty(item.PLAN_FLAG))
                    {
                        int detailId = new COST_TARGET_DETAILDAL().GetSequence();
                        // Unlike ImportCOST_TARGET, the account id is resolved inside the insert
                        // through a scalar subquery. If no live account matches, the subquery
                        // gives null and the row is still inserted with a null ACCOUNT_ID.
                        // Placeholder {2} is used for both the OBJ_ID column and the subquery's
                        // project filter; {6} is the escaped display id.
                        string strIns1 = string.Format(@"insert into pro_cost_target_detail (ID,TARGET_ID,OBJ_ID,ACCOUNT_ID,COST_SUM,CHANGE_SUM,REMARK) 
                                                    values ({0},{1},{2},
                                                    (select sum(nvl(t1.account_id,0)) from bas_cost_account t1, pro_cost_account t2 
                                                    where t1.account_id = t2.account_id and t2.obj_id='{2}' and t1.account_display_id='{6}'  
                                                    and t1.delete_flag=0 and t2.delete_flag=0)
                                                    ,{3},{4},'{5}')", detailId, newId, entity.OBJ_ID, item.COST_SUM, item.CHANGE_SUM, EscapeSql(item.REMARK), EscapeSql(item.ACCOUNT_DISPLAY_ID));
                        // Each detail line is a separate statement in the shared transaction and
                        // adds one to counts when it succeeds.
                        OracleOperator.ExecuteNonQuery(oracleOperator, strIns1, ref errMsg);
                        if (string.IsNullOrEmpty(errMsg)) counts++;
                    }
                    else
                    {
                        //基准版要额外更新动态表
                        if (entity.VERSION_TYPE == "3")
                        {
                            //动态规划金额需要分配到预算科目
                            var plan = new BAS.PLANDAL().GetPLANByDID(item.ACCOUNT_DISPLAY_ID);
                            // As in ImportCOST_TARGET, PLAN_FLAG items only update an existing
                            // plan, and only for version type "3".
                            if (plan != null)
                            {
                                sSQLupdate.AppendFormat("update pro_cost_plan set plan_sum={0},remark='{1}' where delete_flag=0 and plan_id={2} and obj_id={3}", item.COST_SUM, EscapeSql(item.REMARK), plan.PLAN_ID, entity.OBJ_ID);

                                OracleOperator.ExecuteNonQuery(oracleOperator, sSQLupdate.ToString(), ref errMsg);
                                if (string.IsNullOrEmpty(errMsg)) counts++;
                            }
                        }
                    }
                }

                // After all items are handled, re-points every live plan of the project to the new
                // header. This only happens for the base version.
                if (entity.VERSION_TYPE == "3")
                {
                    string strUP = string.Format(@"update pro_cost_plan set target_id={0} where delete_flag=0 and obj_id={1}", newId, entity.OBJ_ID);
                    OracleOperator.ExecuteNonQuery(oracleOperator, strUP, ref errMsg);
                    if (string.IsNullOrEmpty(errMsg)) counts++;
                }

                //导入目标成本时，同时清除之前节点的数据
                string strDel = string.Format(@"update BAS_YT_ACCOUNT set delete_flag = 1 where obj_id = {0}", entity.OBJ_ID);
                // Retires all of the project's yt accounts whatever the version type, so the
                // entries inserted next replace them completely.
                OracleOperator.ExecuteNonQuery(oracleOperator, strDel, ref errMsg);
                if (string.IsNullOrEmpty(errMsg)) counts++;
                // A second pass over the items inserts their YT_ACCOUNTLst entries. It runs after
                // the account lines for every item, including PLAN_FLAG items.
                foreach (var item in entity.list)
                {
                    foreach (var itemyt in item.YT_ACCOUNTLst)
                    {
                        // Each yt row gets its own sequence value, taken outside the transaction.
                        int yt_id = new BAS.YT_ACCOUNTDAL().GetSequence();
                        string strIns3 = string.Format(@"insert into bas_yt_account
                                                              (yt_id, delete_flag, yt_display_id, yt_name, account_id, oper_id, oper_time, obj_id, cost_sum, change_sum, remark)
                                                            values
                                                              ({0}, '{1}', '{2}', '{3}', {4}, {5}, '{6}', {7}, {8}, {9}, '{10}')", yt_id, EscapeSql(itemyt.DELETE_FLAG), EscapeSql(itemyt.YT_DISPLAY_ID), EscapeSql(itemyt.YT_NAME), itemyt.ACCOUNT_ID, itemyt.OPER_ID, EscapeSql(itemyt.OPER_TIME), itemyt.OBJ_ID, itemyt.COST_SUM, itemyt.CHANGE_SUM, EscapeSql(itemyt.REMARK));
                        // DELETE_FLAG, OBJ_ID and ACCOUNT_ID are taken from each yt entry, not
                        // from the header entity, so entries are written with whatever those
                        // fields hold.
                        OracleOperator.ExecuteNonQuery(oracleOperator, strIns3, ref errMsg);
                        if (string.IsNullOrEmpty(errMsg)) counts++;
                    }
                }

                // Counts successful statements. For example, version "1" with two account lines
                // and three yt entries and no errors gives 1 retire + 1 header + 2 details + 1 yt
                // retire + 3 yt inserts = 8. If ExecuteNonQuery reports an error without throwing,
                // the counts gathered so far are still returned while the finally block rolls
                // back.
                return counts;
            }
            catch (Exception ex)
            {
                // Setting errMsg here makes the finally block roll back. The exception is not
                // rethrown, so the caller only sees 0.
                errMsg = ex.Message;
                return 0;
            }
            finally
            {
                // Commits only when no statement reported an error and nothing threw. Otherwise
                // every statement in the transaction is undone.
                if (string.IsNullOrEmpty(errMsg))
                {
                    oracleOperator.CommitTransaction();
                }
                else
                {
                    oracleOperator.RollbackTransaction();
                }
                // The connection is closed on every path, after the commit or rollback.
                oracleOperator.CloseConn();
            }
        }

        /// <summary>
        /// 导出目标成本
        /// </summary>
        /// <param name="version_type">版本类型</param>
        /// <param name="obj_id">项目ID</param>
        /// <returns></returns>
        public DataTable ExportCOST_TARGET(string version_type, int obj_id)
        {
            // Lists the detail lines of the live version of the given type for the project. Only
            // the header's delete_flag is checked, and there is no ORDER BY, so row order is not
            // fixed. If several live headers exist, lines from each one appear.
            string strSQL = string.Format(@"select t3.account_display_id, t3.account_name, t2.cost_sum, t2.remark
                  from pro_cost_target t1, pro_cost_target_detail t2, bas_cost_account t3
                 where t1.target_id = t2.target_id
                   and t2.account_id = t3.account_id
                   and t1.version_type = '{0}'
                   and t1.delete_flag = '0'
                   and t1.obj_id ={1}", EscapeSql(version_type), obj_id);
            CommonDAL commDAL = new CommonDAL();
            // Only the first table of the returned DataSet is used, which is the result of the
            // single SELECT.
            return commDAL.GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据OIDA获取指定目标成本科目信息
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <returns></returns>
        public DataTable GetTargetAccountByOID(int obj_id)
        {
            // Only base-version headers (type '3') with k2_flag '2' are used. cost_sum adds each
            // line's cost_sum and change_sum, and a null change_sum makes that total null.
            // Subquery d sums plan_sum + expect_sum per account, and the (+) outer join keeps
            // accounts with no plan, which then show 0. Example: cost 100 and change 20 give 120;
            // plans (50, 10) and (30, 0) give plan_sum 90.
            string strSQL = string.Format(@"select a.target_id,
                                                   a.obj_id,
                                                   b.account_id,
                                                   c.account_display_id,
                                                   c.account_name,
                                                   c.account_par_id,
                                                   (b.cost_sum + b.change_sum) cost_sum,
                                                   nvl(plan_sum, 0) plan_sum
                                              from pro_cost_target a,
                                                   pro_cost_target_detail b,
                                                   bas_cost_account c,
                                                   (select sum(nvl(plan_sum, 0) + nvl(expect_sum, 0)) plan_sum,
                                                           account_id
                                                      from pro_cost_plan
                                                     where obj_id = {0}
                                                       and delete_flag = '0'
                                                     group by account_id) d
                                             where a.target_id = b.target_id
                                               and b.account_id = c.account_id
                                               and a.obj_id = b.obj_id
                                               and b.account_id = d.account_id(+)
                                               and a.version_type = '3'
                                               and a.k2_flag = '2'
                                               and c.delete_flag = '0'
                                               and a.delete_flag = '0'
                                               and a.obj_id = {0}
                                             order by account_display_id
                                                ", obj_id);
            // Returns the first table of the DataSet, ordered by account display id.
            CommonDAL commDAL = new CommonDAL();
            return commDAL.GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// Gives one row per live account of the project, with the cost_sum of versions 1, 2 and 3
        /// side by side as cost_sum1, cost_sum2 and cost_sum3. The three subqueries are
        /// outer-joined, so a version the project lacks shows 0 through nvl. Example: an account
        /// with land version 500 and no start version gives cost_sum1 500 and cost_sum2 0.
        /// </summary>
        public DataTable GetAllCostSumByOID(int obj_id)
        {
            string strSQL = string.Format(@"select a.account_id, e.account_display_id, e.account_name, e.account_par_id, nvl(b.cost_sum,0) cost_sum1, nvl(c.cost_sum,0) cost_sum2, nvl(d.cost_sum,0) cost_sum3 from pro_cost_account a, bas_cost_account e,
                                (select a1.obj_id, account_id, cost_sum from pro_cost_target a1, pro_cost_target_detail b1 where a1.target_id = b1.target_id and a1.delete_flag = '0' and a1.version_type='1' and a1.obj_id={0}) b,
                                (select a2.obj_id, account_id, cost_sum from pro_cost_target a2, pro_cost_target_detail b2 where a2.target_id = b2.target_id and a2.delete_flag = '0'and a2.version_type='2' and a2.obj_id={0}) c,
                                (select a3.obj_id, account_id, cost_sum from pro_cost_target a3, pro_cost_target_detail b3 where a3.target_id = b3.target_id and a3.delete_flag = '0'and a3.version_type='3' and a3.obj_id={0}) d
                                where a.obj_id = b.obj_id(+)
                                  and a.account_id = b.account_id(+)
                                  and a.obj_id = c.obj_id(+)
                                  and a.account_id = c.account_id(+)
                                  and a.obj_id = d.obj_id(+)
                                  and a.account_id = d.account_id(+)
                                  and a.account_id = e.account_id
                                  and a.delete_flag = '0'
                                  and e.delete_flag = 0
                                  and a.obj_id={0}
                                order by e.account_display_id
                                    ", obj_id);
            CommonDAL commDAL = new CommonDAL();
            return commDAL.GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据OIDA获取指定目标成本详情信息
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <returns></returns>
        public DataTable GetCOST_TARGETByOID(int obj_id)
        {
            // Returns the k2_flag and version type of each live version of the project. A null
            // k2_flag is reported as '0'.
            string strSQL = string.Format(@"select nvl(k2_flag, '0') k2_flag, version_type
                                          from pro_cost_target
                                         where obj_id = {0}
                                           and delete_flag = '0'
                                            ", obj_id);
            CommonDAL commDAL = new CommonDAL();
            return commDAL.GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据ID获取指定目标成本信息（用于K2流程）
        /// </summary>
        /// <param name="id">目标成本ID</param>
        /// <returns></returns>
        public DataTable GetCOST_TARGET_K2ByID(int id)
        {
            // Header data for one target: its project, areas and company name. All three joined
            // rows must be live, so the table is empty when the target, the project or the company
            // has been retired.
            string strSQL = string.Format(@"select t1.target_id,
                                                   t3.company_name,
                                                   t1.obj_id,
                                                   t2.obj_display_id,
                                                   t2.obj_name,
                                                   t2.building_area,
                                                   t2.floor_area,
                                                   t2.sale_area,
                                                   t2.comprising_area,
                                                   t1.version_type
                                              from pro_cost_target t1, cost_obj t2, bas_company t3
                                             where t1.obj_id = t2.obj_id
                                               and t2.company_id = t3.company_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t1.target_id = {0}
                                            ", id);
            CommonDAL commDAL = new CommonDAL();
            return commDAL.GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据ID获取指定目标成本信息（用于K2流程）
        /// </summary>
        /// <param name="id">目标成本ID</param>
        /// <returns></returns>
        public DataTable GetCOST_TARGET_ECByID(int id)
        {
            // Returns the same header as GetCOST_TARGET_K2ByID but without ids. decode turns
            // version types 1, 2 and 3 into their display names and gives null for any other
            // value. ec_prj_sob is exposed as company_code.
            string strSQL = string.Format(@"select t3.company_name,
                                                   t2.obj_display_id,
                                                   t2.obj_name,
                                                   t2.building_area,
                                                   t2.floor_area,
                                                   t2.sale_area,
                                                   t2.comprising_area,
                                                   decode(t1.version_type,1,'土地版',2,'启动版',3,'基准版') version_type,
                                                   t2.ec_prj_sob company_code
                                              from pro_cost_target t1, cost_obj t2, bas_company t3
                                             where t1.obj_id = t2.obj_id
                                               and t2.company_id = t3.company_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t1.target_id = {0}
                                            ", id);
            CommonDAL commDAL = new CommonDAL();
            return commDAL.GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据ID获取指定目标成本详情信息（用于K2流程）
        /// </summary>
        /// <param name="id">目标成本ID</param>
        /// <returns></returns>
        public DataTable GetCOST_TARGET_DETAIL_K2ByID(int id)
        {
            // Detail lines of one target, with ids and parent account. No ORDER BY is given here,
            // unlike GetCOST_TARGET_DETAIL_ECByID.
            string strSQL = string.Format(@"select t2.id,
                                              t1.target_id,
                                              t2.account_id,
                                              t3.account_display_id,
                                              t3.account_name,
                                              t3.account_par_id,
                                              t2.cost_sum,
                                              t2.remark
                                         from pro_cost_target        t1,
                                              pro_cost_target_detail t2,
                                              bas_cost_account       t3
                                        where t1.target_id = t2.target_id
                                          and t2.account_id = t3.account_id
                                          and t1.delete_flag = '0'
                                          and t3.delete_flag = '0'
                                          and t1.target_id = {0}
                                            ", id);
            CommonDAL commDAL = new CommonDAL();
            return commDAL.GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据ID获取指定目标成本详情信息（用于K2流程）
        /// </summary>
        /// <param name="id">目标成本ID</param>
        /// <returns></returns>
        public DataTable GetCOST_TARGET_DETAIL_ECByID(int id)
        {
            // Returns the same lines without ids, sorted by account display id.
            string strSQL = string.Format(@"select t3.account_display_id,
                                              t3.account_name,
                                              t2.cost_sum,
                                              t2.remark
                                         from pro_cost_target        t1,
                                              pro_cost_target_detail t2,
                                              bas_cost_account       t3
                                        where t1.target_id = t2.target_id
                                          and t2.account_id = t3.account_id
                                          and t1.delete_flag = '0'
                                          and t3.delete_flag = '0'
                                          and t1.target_id = {0}
                                          order by account_display_id
                                            ", id);
            CommonDAL commDAL = new CommonDAL();
            return commDAL.GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据OID获取指定预算科目信息
        /// </summary>
        /// <param name="obj_id">项目OID</param>
        /// <returns></returns>
        public DataTable GetCOST_TARGETByOID2(int obj_id)
        {
            // Checks whether the project has live yt accounts. The answer decides which plan query
            // is joined onto the account rows below.
            string strSQL = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            DataTable dt = new CommonDAL().GetDataSet(strSQL).Tables[0];
            string strOther = "";
            // With yt accounts, plan rows are tied to their yt account, which supplies the display
            // id. The name is the plan name, '-' and the yt name.
            if (dt != null && dt.Rows.Count > 0)
            {
                // usable_sum is the plan amount left after use and active amounts; for example,
                // plan 100, use 30 and active 20 give 50. account_id is glide_no followed by a
                // fixed text suffix, so it is a string and cannot collide with numeric account
                // ids.
                strOther = string.Format(@"select a.glide_no || 'GH' account_id,
                                            t3.yt_display_id account_display_id,
                                            b.plan_name || '-' || t3.yt_name as account_name,
                                            b.account_id account_par_id,
                                            (a.plan_sum - a.use_sum - a.active_sum) usable_sum
                                        from pro_cost_plan a, bas_plan b,bas_yt_account t3
                                        where a.plan_id = b.plan_id
                                        and a.yt_id = t3.yt_id
                                        and a.k2_flag = '2'
                                        and a.delete_flag = '0'
                                        and b.delete_flag = '0'
                                        and t3.delete_flag = '0'
                                        and a.obj_id = {0}
                                        order by account_display_id", obj_id);
            }
            else
            {
                // Without yt accounts, each approved plan row is listed under the plan's own
                // display id and name.
                strOther = string.Format(@"select a.glide_no || 'GH' account_id,
                                            b.plan_display_id account_display_id,
                                            b.plan_name account_name,
                                            b.account_id account_par_id,
                                            (a.plan_sum - a.use_sum - a.active_sum) usable_sum
                                        from pro_cost_plan a, bas_plan b
                                        where a.plan_id = b.plan_id
                                        and a.k2_flag = '2'
                                        and a.delete_flag = '0'
                                        and a.obj_id = {0}
                                        order by account_display_id", obj_id);
            }
            // to_char makes the account branch's id a string so its column type matches the plan
            // branch in the UNION. Account rows carry usable_sum 0, and UNION removes duplicate
            // rows. Because the plan query comes last, its ORDER BY sorts the whole combined
            // result by account_display_id.
            string strSQL2 = string.Format(@"select to_char(b.account_id) account_id,
                                            c.account_display_id,
                                            c.account_name,
                                            c.account_par_id,
                                            0 usable_sum
                                        from pro_cost_target a, pro_cost_target_detail b, bas_cost_account c
                                        where a.target_id = b.target_id
                                        and b.account_id = c.account_id
                                        and a.obj_id = {0}
                                        and a.k2_flag = '2'
                                        and a.delete_flag = '0'
                                        and c.delete_flag = '0'
                                    union
                                    {1}
                                            ", obj_id, strOther);
            CommonDAL commDAL = new CommonDAL();
            return commDAL.GetDataSet(strSQL2).Tables[0];
        }

        public DataTable GetCOST_TARGETByOID3(int obj_id)
        {
            // Clears the project's t_dtcb rows first. The insert below then rebuilds them, and the
            // final SELECT reads only what this call wrote.
            string strSQL0 = string.Format(@"delete from t_dtcb where obj_id={0}", obj_id);
            int count = new CommonDAL().ExeSQLOperate(strSQL0);

            // Used when the project has no yt accounts. It gives one row per account of the
            // approved base version, with plan figures summed over the outer-joined pro_cost_plan
            // rows and 0 where there are none. The INSERT has no column list, so the SELECT order
            // must match t_dtcb's column order, with obj_id first and transfer_fee last.
            string strInsert = string.Format(@"
insert into t_dtcb select {0}, a.account_id, b.account_display_id, b.account_name, b.account_par_id,                    
                   sum(cost_sum) cost_sum,
                   avg(d.change_sum) cost_change_sum, 
                   nvl(sum(e.contract_active),0) contract_active, nvl(sum(e.contract_use),0) contract_use,
                   nvl(sum(e.no_contract_active),0) no_contract_active, nvl(sum(e.no_contract_use),0) no_contract_use,
                   nvl(sum(e.change_active),0) change_active, nvl(sum(e.change_yg_sum),0) change_yg_sum, nvl(sum(e.change_use),0) change_use,
                   nvl(sum(e.plan_sum - e.use_sum - e.active_sum), 0) cost_active,
                   nvl(sum(e.expect_sum), 0) expect_sum, nvl(sum(e.approval_use),0) approval_use,
                   nvl(sum(e.approval_active),0) approval_active,0 transfer_fee
            from pro_cost_account a, bas_cost_account b, pro_cost_target c, pro_cost_target_detail d, 
                 pro_cost_plan e
            where a.account_id = b.account_id 
              and a.obj_id = c.obj_id
              and c.target_id = d.target_id
              and a.account_id = d.account_id
              and a.obj_id = e.obj_id(+)
              and a.account_id = e.account_id(+)
              and a.obj_id = {0}
              and c.version_type = '3'
              and c.k2_flag = '2'
              and a.delete_flag = '0'
              and b.delete_flag = '0'
              and c.delete_flag = '0'
              and e.delete_flag(+) = '0'
            group by a.account_id, b.account_display_id, b.account_name, b.account_par_id", obj_id);

            // Used when yt accounts exist. Account rows take cost_sum from the live bas_yt_account
            // costs under that account plus the line's change_sum; for example, yt costs 60 and 40
            // with change 10 give 110. An account with no yt rows gets a null cost_sum. The second
            // branch adds one row per yt account, with the yt id as account_id and the plan's
            // account as parent. Only plans linked to a live yt account appear there.
            string strInsert02 = string.Format(@"
insert into t_dtcb select * From (select {0}, a.account_id, b.account_display_id, b.account_name, b.account_par_id, 
                   (select sum(cost_sum) From bas_yt_account where delete_flag = 0 and obj_id = {0} and account_id = a.account_id) + avg(d.change_sum) cost_sum,
                   avg(d.change_sum) COST_CHANGE_SUM, 
                   nvl(sum(e.contract_active),0) contract_active, 
                   nvl(sum(e.contract_use),0) contract_use,
                   nvl(sum(e.no_contract_active),0) no_contract_active,
                   nvl(sum(e.no_contract_use),0) no_contract_use,
                   nvl(sum(e.change_active),0) change_active, 
                   nvl(sum(e.change_yg_sum),0) change_yg_sum, 
                   nvl(sum(e.change_use),0) change_use,
                   nvl(sum(e.plan_sum - e.use_sum - e.active_sum), 0) cost_active,
                   nvl(sum(e.expect_sum), 0) expect_sum, 
                   nvl(sum(e.approval_use),0) approval_use,
                   nvl(sum(e.approval_active),0) approval_active,
                   0 transfer_fee
            from pro_cost_account a, bas_cost_account b, pro_cost_target c, pro_cost_target_detail d, 
                 pro_cost_plan e
            where a.account_id = b.account_id 
              and a.obj_id = c.obj_id
              and c.target_id = d.target_id
              and a.account_id = d.account_id
              and a.obj_id = e.obj_id(+)
              and a.account_id = e.account_id(+)
              and a.obj_id = {0}
              and c.version_type = '3'
              and c.k2_flag = '2'
              and a.delete_flag = '0'
              and b.delete_flag = '0'
              and c.delete_flag = '0'
              and e.delete_flag(+) = '0'
            group by a.account_id, b.account_display_id, b.account_name, b.account_par_id
            union 
            select {0}, t3.yt_id account_id, t3.yt_display_id account_display_id, t3.yt_name account_name, e.account_id account_par_id, 
                   avg(t3.cost_sum)+avg(t3.change_sum) cost_sum,
                   avg(t3.change_sum) COST_CHANGE_SUM, 
                   nvl(sum(e.contract_active),0) contract_active, 
                   nvl(sum(e.contract_use),0) contract_use,
                   nvl(sum(e.no_contract_active),0) no_contract_active,
                   nvl(sum(e.no_contract_use),0) no_contract_use,
                   nvl(sum(e.change_active),0) change_active, 
                   nvl(sum(e.change_yg_sum),0) change_yg_sum, 
                   nvl(sum(e.change_use),0) change_use,
                   nvl(sum(e.plan_sum - e.use_sum - e.active_sum), 0) cost_active,
                   nvl(sum(e.expect_sum), 0) expect_sum, 
                   nvl(sum(e.approval_use),0) approval_use,
                   nvl(sum(e.approval_active),0) approval_active,
                   nvl((select sum(t1.transfer_fee) from t_fee_transfer t,t_fee_transfer_detail t1,pro_contract_plan_account t2 
                              where t1.transfer_id = t.transfer_id and t1.yt_id = t2.id and t2.k2_flag = 2 and t.in_obj_id = {0} and account_id = t3.yt_id
                              and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0) ,0) transfer_fee
            from pro_cost_account a, bas_cost_account b, pro_cost_target c, pro_cost_target_detail d, 
                 pro_cost_plan e,bas_yt_account t3
            where a.account_id = b.account_id 
              and a.obj_id = c.obj_id
              and e.yt_id = t3.yt_id
              and c.target_id = d.target_id
              and a.account_id = d.account_id
              and a.obj_id = e.obj_id(+)
              and a.account_id = e.account_id(+)
              and a.obj_id = {0}
              and c.version_type = '3'
              and c.k2_flag = '2'
              and a.delete_flag = '0'
              and t3.delete_flag = 0
              and b.delete_flag = '0'
              and c.delete_flag = '0'
              and e.delete_flag(+) = '0'
            group by  t3.yt_id, t3.yt_display_id, t3.yt_name, e.account_id)", obj_id);

            int counts = 0;
            string strSS = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            // Repeats the check from GetCOST_TARGETByOID2. Live yt accounts select the two-level
            // insert, and their absence selects the account-only insert.
            DataTable dt = new CommonDAL().GetDataSet(strSS).Tables[0];
            string strOther = "";
            if (dt != null && dt.Rows.Count > 0)
            {
                counts = new CommonDAL().ExeSQLOperate(strInsert02);
            }else
            {
                counts = new CommonDAL().ExeSQLOperate(strInsert);
            }

            // Reads back the rows just rebuilt, sorted by display id, including transfer_fee.
            string strSQL3 = string.Format(@"
      select t.account_id, t.account_display_id, t.account_name, t.account_par_id, t.cost_sum, t.cost_change_sum,
               t.contract_active,t.contract_use,
               t.no_contract_active, t.no_contract_use,t.change_active,t.change_yg_sum,t.change_use,t.cost_active,t.expect_sum,t.approval_active,t.approval_use,t.transfer_fee
            from t_DTCB t where obj_id={0} 
            order by t.account_display_id
                                            ", obj_id);

            CommonDAL commDAL = new CommonDAL();
            return commDAL.GetDataSet(strSQL3).Tables[0];
        }

        public DataTable GetCOST_TARGETByOID3_summary(int obj_id)
        {
            // Returns the project's t_dtcb_summary rows as stored. No method in this class writes
            // that table.
            string strSQL = string.Format(@"select * From t_dtcb_summary where obj_id = {0}", obj_id);
            return new CommonDAL().GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据UID获取指定预算信息）
        /// </summary>
        /// <param name="user_id">用户UID</param>
        /// <returns></returns>
        public DataTable GetCOST_TARGETByUID(int user_id)
        {
            // Gives one row per project the user is linked to in bas_obj_user_role. It sums line
            // cost and change of approved base versions over accounts whose account_par_id is -1.
            // Subqueries f, g, h and j hold one value per project and are repeated on every joined
            // detail row, so avg returns that single value. In j, negative remaining plan amounts
            // count as 0; for example, -5 and 30 add up to 30. Only yt accounts that appear in a
            // contract plan account with k2_flag '2' are included.
            string strSQL = string.Format(@"select b.obj_id, b.obj_name, avg(b.building_area) building_area, avg(b.sale_area) sale_area, sum(nvl(d.cost_sum,0)) cost_sum, sum(nvl(d.change_sum,0)) change_sum,
                                                   --avg(nvl(f.use_sum,0)+nvl(f.active_sum,0)) use_sum, 
                                                   avg(nvl(f.use_sum,0)) use_sum,
                                                   avg(nvl(j.cost_active,0)) cost_active,
                                                   avg(nvl(f.expect_sum,0)) expect_sum,
                                                   avg(nvl(f.ht_sum,0)) ht_sum,
                                                   avg(nvl(g.qk_sum,0)) qk_sum,
                                                   avg(nvl(h.pay_sum,0)) pay_sum
                                            from bas_obj_user_role a, cost_obj b, 
                                                 pro_cost_target c, pro_cost_target_detail d, bas_cost_account e,
                                                 (select obj_id, sum(expect_sum) expect_sum, sum(CONTRACT_USE + NO_CONTRACT_USE + CHANGE_USE + APPROVAL_USE) use_sum, sum(active_sum) active_sum, sum(contract_use+NO_CONTRACT_USE) ht_sum 
                                                  from pro_cost_plan where delete_flag = '0' group by obj_id)f,
                                                 (select obj_id, sum(real_sum) qk_sum from contract_requestpay where delete_flag='0' and k2_flag='2' group by obj_id)g,
                                                 (select obj_id, sum(pay_sum) pay_sum from contract_pay where delete_flag='0' and k2_flag='2' group by obj_id)h,
                                                 (select obj_id,sum(cost_active) cost_active from (
                                                    select t1.obj_id, t3.yt_id account_id,
                                                               case when nvl(sum(t1.plan_sum - t1.use_sum - t1.active_sum), 0) < 0 then 0 else nvl(sum(t1.plan_sum - t1.use_sum - t1.active_sum), 0) end cost_active
                                                                from pro_cost_plan t1,bas_yt_account t3
                                                                where t1.yt_id = t3.yt_id
                                                                  and t3.delete_flag = 0
                                                                  and t1.delete_flag(+) = '0'
                                                                  and t3.yt_id in (select t.account_id From pro_contract_plan_account t,pro_cost_plan t2 
                                                                                                   where (t.account_id = t2.yt_id or t.account_id = t2.account_id)
                                                                                                     and t2.obj_id = t1.obj_id  and t.delete_flag = 0 and t2.delete_flag = 0 and t.k2_flag = '2')
                                                                group by t1.obj_id, t3.yt_id
                                                     )
                                                     group by obj_id) j
                                            where a.obj_id = b.obj_id
                                              and a.obj_id = c.obj_id
                                              and c.target_id = d.target_id
                                              and c.obj_id = d.obj_id
                                              and d.account_id = e.account_id
                                              and a.obj_id = f.obj_id(+)
                                              and a.obj_id = g.obj_id(+)
                                              and a.obj_id = h.obj_id(+)
                                              and a.obj_id = j.obj_id(+)
                                              and c.version_type = '3'
                                              and e.account_par_id = -1
                                              and c.k2_flag = '2'
                                              --and a.is_key = '1'
                                              and a.user_id = {0}
                                              and c.delete_flag = '0'
                                              and e.delete_flag = 0
                                            group by b.obj_id,b.obj_name
                                            ", user_id);
            // Returns the first table, grouped by project with no ORDER BY.
            return new CommonDAL().GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据OID和科目ID获取指定预算科目信息
        /// </summary>
        /// <param name="obj_id">成本项目OID</param>
        /// <param name="account_id">科目ID</param>
        /// <returns></returns>
        public DataTable GetCOST_TARGETByACCOUNT_ID(int obj_id, int account_id)
        {
            // Reads one account's row from t_dtcb as GetCOST_TARGETByOID3 last stored it. The
            // result is empty if that method has not run for the project. Unlike that method,
            // transfer_fee is not selected here.
            string strSQL3 = string.Format(@"select t.account_id, t.account_display_id, t.account_name, t.account_par_id, t.cost_sum, t.cost_change_sum,
               t.contract_active,t.contract_use,
               t.no_contract_active, t.no_contract_use,t.change_active,t.change_yg_sum,t.change_use,t.cost_active,t.expect_sum,t.approval_active,t.approval_use
            from t_DTCB t where obj_id={0} and account_id = {1}
            order by t.account_display_id", obj_id, account_id);
            return new CommonDAL().GetDataSet(strSQL3).Tables[0];
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside one quoted SQL literal; for
            // example, a'b becomes a''b. Null is returned as null, and string.Format renders it as
            // empty text, so the literal becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}
