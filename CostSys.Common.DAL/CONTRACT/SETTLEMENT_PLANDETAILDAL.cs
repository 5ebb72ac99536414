/*
 * Maintains settlement plan-detail rows (contract_settlement_plandetail) with Smark.Data
 * soft-delete calls, plus one batch method that rewrites return amounts.
 * UpdateSETTLEMENT_PLANDETAIL_new reads each stored detail first. It then shifts the matching
 * pro_cost_plan and pro_contract_plan_account totals by amounts derived from the old and new
 * BACK_SUM, and finally stores the new BACK_SUM, all inside one OracleOperator transaction. The
 * constructor calls CommonDAL.InitConnection before any query, and lookups see only rows with
 * DELETE_FLAG "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Smark.Data;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.Utility.Helper;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 结算预算明细的数据操作类
    /// </summary>
    public class SETTLEMENT_PLANDETAILDAL
    {
        public SETTLEMENT_PLANDETAILDAL()
        {
            CommonDAL.InitConnection();
        }
        #region<获取下一个ID>
        /// <summary>
        /// 获取下一个ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {

            // Each call advances the sequence. The decimal result is parsed to int and throws
            // OverflowException above int.MaxValue.
            string sql = "select S_SETTLEMENT_PLANDETAIL.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }
        #endregion
        #region<查询指定结算内容的结算预算明细记录>
        /// <summary>
        /// 查询指定结算内容的结算预算明细记录
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IList<SETTLEMENT_PLANDETAIL> GetAllSETTLEMENT_PLANDETAILList(String settlement_id)
        {
            // Soft-deleted rows are excluded. settlement_id is a string here but an int in
            // RemoveSETTLEMENT_PLANDETAILBySID.
            Expression exp = SETTLEMENT_PLANDETAIL.settlement_id == settlement_id
                & SETTLEMENT_PLANDETAIL.delete_flag == "0";
            return exp.List<SETTLEMENT_PLANDETAIL>();
        }
        #endregion
        #region<指定ID结算预算明细信息记录>
        /// <summary>
        /// 指定ID结算预算明细信息记录
        /// </summary>
        /// <returns></returns>
        public SETTLEMENT_PLANDETAIL GetSETTLEMENT_PLANDETAILByID(int plandetail_id)
        {
            Expression exp = SETTLEMENT_PLANDETAIL.plandetail_id == plandetail_id
                & SETTLEMENT_PLANDETAIL.delete_flag == "0";
            return exp.ListFirst<SETTLEMENT_PLANDETAIL>();
        }
        #endregion

        #region<结算单明细单修改操作>
        /// <summary>
        /// 结算单明细单修改操作
        /// </summary>
        /// <returns></returns>
        public int UpdateSETTLEMENT_PLANDETAIL(SETTLEMENT_PLANDETAIL settlement_plandetail)
        {
            // Matches by key only, so soft-deleted rows are updated as well, and DELETE_FLAG is
            // not touched.
            Expression exp = SETTLEMENT_PLANDETAIL.plandetail_id == settlement_plandetail.PLANDETAIL_ID;
            return exp.Edit<SETTLEMENT_PLANDETAIL>(o =>
            {
                o.SETTLEMENT_ID = settlement_plandetail.SETTLEMENT_ID;
                o.CONTRACT_ID = settlement_plandetail.CONTRACT_ID;
                o.PLAN_ID = settlement_plandetail.PLAN_ID;
                o.BEFORE_SUM = settlement_plandetail.BEFORE_SUM;
                o.BACK_SUM = settlement_plandetail.BACK_SUM;
                o.OPER_ID = settlement_plandetail.OPER_ID;
                o.OPER_TIME = settlement_plandetail.OPER_TIME;
            });
        }

        /// <summary>
        /// 批量更新预算
        /// </summary>
        /// <param name="plan_lst"></param>
        /// <returns></returns>
        public int UpdateSETTLEMENT_PLANDETAIL_new(List<SETTLEMENT_PLANDETAILEntity> plan_lst)
        {
            // The transaction lives on this operator, and every statement below is given the same
            // instance, so all the updates in the batch commit or roll back together.
            OracleOperator oracle = new OracleOperator();
            // This doubles as the failure signal: a non-empty value after any statement, or a
            // caught exception, makes the finally block roll back instead of commit.
            string errmsg = "";
            // Counts executed statements, three per entry, so a full batch of n entries returns
            // 3n; an empty list returns 0.
            int result = 0;
            try
            {
                oracle.BeginTransaction();
                foreach (SETTLEMENT_PLANDETAILEntity entity in plan_lst)
                {
                    // Reads the stored detail before its BACK_SUM is overwritten, so
                    // detail.BACK_SUM is the old amount. The read goes through the Smark.Data
                    // lookup rather than this transaction. If it yields null, reading BACK_SUM
                    // throws into the catch, and the method returns -1.
                    SETTLEMENT_PLANDETAIL detail = GetSETTLEMENT_PLANDETAILByID(entity.PLANDETAIL_ID);
                    // Argument order is {0} plan ID, {1} new plus old BACK_SUM, {2} old, {3} new.
                    // With old 100 and new 30, plan_sum and use_sum each drop by 130, contract_use
                    // drops by 100 and contract_active rises by 30. The pro_cost_plan row is found
                    // through pro_contract_plan_account.account_id.
                    string sql = string.Format(@"update pro_cost_plan" + "\n"
                                              + @"set plan_sum = plan_sum - {1}," + "\n"
                                              + @"use_sum = use_sum - {1}," + "\n"
                                              + @"contract_use = contract_use - {2}," + "\n"
                                              + @"contract_active = contract_active + {3}" + "\n"
                                              + @"where yt_id = (select account_id From pro_contract_plan_account where id = {0})",
                                              entity.PLAN_ID, entity.BACK_SUM + detail.BACK_SUM, detail.BACK_SUM, entity.BACK_SUM); ;

                    OracleOperator.ExecuteNonQuery(oracle, sql, ref errmsg);
                    // Returning here still runs the finally block, which rolls back because errmsg
                    // is set.
                    if (!string.IsNullOrEmpty(errmsg)) { return -1; }
                    result = result + 1;

                    // The plan account's own plan_sum drops by the same new-plus-old amount as the
                    // cost plan, which is 130 in the example above.
                    sql = string.Format(@"update pro_contract_plan_account" + "\n"
                                              + @"   set plan_sum = plan_sum - {1}" + "\n"
                                              + @"where id = {0}",
                        entity.PLAN_ID, entity.BACK_SUM + detail.BACK_SUM);
                    OracleOperator.ExecuteNonQuery(oracle, sql, ref errmsg);
                    if (!string.IsNullOrEmpty(errmsg)) { return -1; }
                    result = result + 1;

                    // Written last, after the totals, so the two updates above worked from the old
                    // amount read earlier.
                    sql = string.Format(@"update contract_settlement_plandetail" + "\n"
                                        + @"   set back_sum = {0}" + "\n"
                                        + @" where plandetail_id = {1}", entity.BACK_SUM, entity.PLANDETAIL_ID);
                    OracleOperator.ExecuteNonQuery(oracle, sql, ref errmsg);
                    if (!string.IsNullOrEmpty(errmsg)) { return -1; }
                    result = result + 1;
                }
                // The finally block commits before the caller receives the count.
                return result;
            }
            catch (Exception ex)
            {
                // Setting errmsg is what sends the finally block to rollback; the exception itself
                // is not rethrown.
                errmsg = ex.Message;
                return -1;
            }
            finally
            {
                if (string.IsNullOrEmpty(errmsg))
                {
                    oracle.CommitTransaction();
                }
                else
                {
                    oracle.RollbackTransaction();
                }
                // The connection is closed on every path, after the commit or the rollback.
                oracle.CloseConn();
            }
        }
        #endregion

        #region<结算单明细创建操作>
        /// <summary>
        /// 结算单明细单创建操作
        /// </summary>
        /// <returns></returns>
        public int CreateSETTLEMENT_PLANDETAIL(SETTLEMENT_PLANDETAIL settlement_plandetail)
        {
            // Forced to "0" so that the lookups see the new row.
            settlement_plandetail.DELETE_FLAG = "0";
            return DBContext.Save(settlement_plandetail);
        }
        #endregion

        #region<结算预算明细删除操作>
        /// <summary>
        /// 结算预算明细删除操作
        /// </summary>
        /// <returns></returns>
        public int RemoveSETTLEMENT_PLANDETAIL(List<String> plandetail_idList)
        {
            // Any ID in the list matches; each match is soft-deleted and the edit count is
            // returned.
            Expression exp = SETTLEMENT_PLANDETAIL.plandetail_id == plandetail_idList.ToArray();
            return exp.Edit<SETTLEMENT_PLANDETAIL>(
                    o => { o.DELETE_FLAG = "1"; }
                    );
        }
        public int RemoveSETTLEMENT_PLANDETAIL(int plandetail_id)
        {
            Expression exp = SETTLEMENT_PLANDETAIL.plandetail_id == plandetail_id;
            return exp.Edit<SETTLEMENT_PLANDETAIL>(
                    o => { o.DELETE_FLAG = "1"; }
                    );
        }
        #endregion

        #region<按结算单删除结算预算明细>
        /// <summary>
        /// 按结算单删除结算预算明细
        /// </summary>
        /// <returns></returns>
        public int RemoveSETTLEMENT_PLANDETAILBySID(int settlement_id)
        {
            // Soft-deletes every plan detail of the settlement in one edit.
            Expression exp = SETTLEMENT_PLANDETAIL.settlement_id == settlement_id;
            return exp.Edit<SETTLEMENT_PLANDETAIL>(
                    o => { o.DELETE_FLAG = "1"; }
                    );
        }
        #endregion
    }
}
