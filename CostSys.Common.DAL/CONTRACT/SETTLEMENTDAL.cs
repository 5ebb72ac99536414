/*
 * Reads and writes contract settlement headers in CONTRACT_SETTLEMENT, together with their
 * per-contract detail lines and their cost-plan lines. Each list query joins the settlement to its
 * contract, to its cost object, to its operator and to per-settlement totals from the detail
 * table. Optional filters are added to the SQL text only when a filter value is given, and string
 * values go through EscapeSql first. Each paged query has a count twin with the same joins and
 * filters, so page contents and totals agree. UpdateSETTLEMENT_new saves a whole settlement in one
 * OracleOperator transaction, adjusting plan balances as it goes. Deletes only set delete_flag to
 * "1", and every list query hides those rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Smark.Data;
using Smark.Data.Mappings;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Business.Entities.CONTRACT;
using System.Collections;



namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// Data access for settlement records. Query methods return either mapped SETTLEMENT entities
    /// through Smark.Data expressions or raw DataTables from CommonDAL. Write methods return
    /// affected-row counts, or -1 on failure in UpdateSETTLEMENT_new.
    /// </summary>
    public class SETTLEMENTDAL
    {

        /// <summary>
        /// Every instance prepares the shared connection before any query, so callers can create a
        /// fresh SETTLEMENTDAL per call.
        /// </summary>
        public SETTLEMENTDAL()
        {
            CommonDAL.InitConnection();
        }


        /// <summary>
        /// Draws the next settlement key from the Oracle sequence S_CONTRACT_SETTLEMENT.
        /// UpdateSETTLEMENT_new calls this only for new settlements, whose SETTLEMENT_ID arrives as
        /// 0.
        /// </summary>
        public int GetSequence()
        {
            string sSql = "select S_CONTRACT_SETTLEMENT.NEXTVAL from dual";
            // The sequence value comes back as a decimal. It is turned into text and parsed, so a
            // value above int.MaxValue throws instead of wrapping.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sSql).ToString());
        }

        /// <summary>
        /// Doubles every single quote so a value stays inside the quoted SQL literal it is placed
        /// in. For example, O'Neil becomes O''Neil. Null passes through as null, and string.Format
        /// then writes it as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region Query



        /// <summary>
        /// 查询所有的SETTLEMENT实体
        /// </summary>
        /// <returns></returns>
        public IList<SETTLEMENT> GetAllSETTLEMENTList()
        {
            // delete_flag "0" marks live rows, and "1" marks rows removed by RemoveSETTLEMENT.
            Expression e = SETTLEMENT.delete_flag == "0";
            return e.List<SETTLEMENT>();
        }

        /// <summary>
        /// 查询SETTLEMENT实体
        /// </summary>
        /// <param name="settlement_id"></param>
        /// <returns></returns>
        public SETTLEMENT GetSETTLEMENTByID(int settlement_id)
        {
            // Both conditions must hold, so a soft-deleted settlement yields no result even when
            // the id exists.
            Expression e = SETTLEMENT.settlement_id == settlement_id & SETTLEMENT.delete_flag == "0";
            // Returns the first match. With settlement_id as the key this is the single row, or
            // nothing when there is none.
            return e.ListFirst<SETTLEMENT>();
        }

        /// <summary>
        /// 根据结算单编号、合同编ID号查询结算单
        /// </summary>
        /// <param name="settlement_display_id"></param>
        /// <param name="contract_display_id"></param>
        /// <returns></returns>
        public DataTable GetSETTLEMENTBySCID(string settlement_display_id, string contract_display_id, string obj_id)
        {
            // Inner joins throughout, so a settlement appears only if it has at least one live
            // detail row in contract_settlement_cdetail (subquery c), a live contract, an operator
            // in bas_user and a cost object. send_sum and authorize_sum from c are totals over the
            // detail lines and share names with the header columns in a.*. The base text ends with
            // a space so the appended filters stay separate words.
            string sSql = string.Format(@"select a.*,e.obj_name, b.CONTRACT_DISPLAY_ID,b.CONTRACT_NAME,b.CONTRACT_TYPE,
                                                   b.CONTRACT_NATURE, b.partnera_unit, b.partnerb_unit, b.partnerc_unit, c.send_sum, c.authorize_sum, d.login_name oper_name
                                            from CONTRACT_SETTLEMENT a, contract_info b,
                                                 (select settlement_id, sum(send_sum) send_sum, sum(authorize_sum) authorize_sum  
                                                  from contract_settlement_cdetail
                                                  where delete_flag='0'
                                                  group by settlement_id) c, bas_user d,cost_obj e
                                            where a.contract_id = b.contract_id
                                              and a.obj_id = e.obj_id
                                              and a.settlement_id = c.settlement_id
                                              and a.oper_id = d.user_id
                                              and a.delete_flag = '0' and b.delete_flag = '0' ");
            // Empty or null filters are left out entirely, so passing all three empty returns
            // every live settlement.
            if (!string.IsNullOrEmpty(settlement_display_id))
            {
                // Exact match on the settlement number as shown to users, not on the numeric key.
                sSql += string.Format("  and a.settlement_display_id = '{0}' ", EscapeSql(settlement_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sSql += string.Format("  and b.contract_display_id = '{0}' ", EscapeSql(contract_display_id));
            }
            // obj_id is compared as a quoted string literal, and Oracle converts it to match the
            // column type.
            if (!string.IsNullOrEmpty(obj_id))
            {
                sSql += string.Format("  and a.obj_id = '{0}' ", EscapeSql(obj_id));
            }
            // Newest first by operation time. This clause must stay after every filter, because
            // filters are appended as AND terms.
            sSql += "order by a.oper_time desc";
            // Only the first table of the returned DataSet is used.
            return new CommonDAL().GetDataSet(sSql).Tables[0];
        }

        //分页
        public int GetSETTLEMENTBySCID_Count(string settlement_display_id, string contract_display_id, string obj_id)
        {
            // Counts the rows GetSETTLEMENTBySCID_FY pages through. Its FROM and WHERE text must
            // stay identical to that method, or page counts and page contents will diverge.
            string sSql = string.Format(@"select count(*)
                                            from CONTRACT_SETTLEMENT a, contract_info b,
                                                 (select settlement_id, sum(send_sum) send_sum, sum(authorize_sum) authorize_sum  
                                                  from contract_settlement_cdetail
                                                  where delete_flag='0'
                                                  group by settlement_id) c, bas_user d,cost_obj e
                                            where a.contract_id = b.contract_id
                                              and a.obj_id = e.obj_id
                                              and a.settlement_id = c.settlement_id
                                              and a.oper_id = d.user_id
                                              and a.delete_flag = '0' and b.delete_flag = '0' ");
            if (!string.IsNullOrEmpty(settlement_display_id))
            {
                sSql += string.Format("  and a.settlement_display_id = '{0}' ", EscapeSql(settlement_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sSql += string.Format("  and b.contract_display_id = '{0}' ", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(obj_id))
            {
                sSql += string.Format("  and a.obj_id = '{0}' ", EscapeSql(obj_id));
            }
            sSql += "order by 1";
            // count(*) with no GROUP BY gives exactly one row, so the first cell holds the total.
            DataTable dt = new CommonDAL().GetDataSet(sSql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            // Reached only if no table rows come back. The count query itself always returns one
            // row.
            return 0;
        }

        //分页
        public DataTable GetSETTLEMENTBySCID_FY(string settlement_display_id, string contract_display_id, string obj_id, int pageIndex, int pageSize)
        {
            // Oracle ROWNUM paging: the innermost select is filtered and ordered, the middle level
            // numbers its rows as rn and stops at the page end, and the outer level drops rows
            // before the page start. Detail totals are renamed c_send_sum and c_authorize_sum so
            // they stay distinct from a.send_sum and a.authorize_sum. isplan counts plan lines for
            // the same contract and settlement without checking delete_flag, so a non-zero value
            // means plan lines were ever saved.
            string sSql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM  (select a.*,e.obj_name, b.CONTRACT_DISPLAY_ID,b.CONTRACT_NAME,b.CONTRACT_TYPE,
                                                   b.CONTRACT_NATURE, b.partnera_unit, b.partnerb_unit, b.partnerc_unit, c.send_sum c_send_sum,c.authorize_sum c_authorize_sum, d.login_name oper_name,b.gh_flag,(select count(*) from contract_settlement_plandetail where contract_id = a.contract_id and settlement_id = a.settlement_id) isplan
                                            from CONTRACT_SETTLEMENT a, contract_info b,
                                                 (select settlement_id, sum(send_sum) send_sum, sum(authorize_sum) authorize_sum  
                                                  from contract_settlement_cdetail
                                                  where delete_flag='0'
                                                  group by settlement_id) c, bas_user d,cost_obj e
                                            where a.contract_id = b.contract_id
                                              and a.obj_id = e.obj_id
                                              and a.settlement_id = c.settlement_id
                                              and a.oper_id = d.user_id
                                              and a.delete_flag = '0' and b.delete_flag = '0' ");
            if (!string.IsNullOrEmpty(settlement_display_id))
            {
                sSql += string.Format("  and a.settlement_display_id = '{0}' ", EscapeSql(settlement_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sSql += string.Format("  and b.contract_display_id = '{0}' ", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(obj_id))
            {
                sSql += string.Format("  and a.obj_id = '{0}' ", EscapeSql(obj_id));
            }
            // The ordering must sit inside the numbered subquery. ROWNUM is assigned after this
            // ORDER BY, so rn follows the newest-first order.
            sSql += "order by a.oper_time desc";
            // Page bounds are computed from a 1-based page index. For pageIndex 3 and pageSize 20,
            // ROWNUM <= 60 keeps rows 1 to 60, and rn > 40 then keeps rows 41 to 60. For pageIndex
            // 1, rn > 0 keeps the first pageSize rows.
            sSql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageIndex - 1) * pageSize, pageIndex * pageSize);
            return new CommonDAL().GetDataSet(sSql).Tables[0];
        }


        /// <summary>
        /// 根据结算单编号、合同编ID号查询结算单
        /// </summary>
        /// <param name="settlement_display_id"></param>
        /// <param name="contract_display_id"></param>
        /// <returns></returns>
        public DataTable GetSETTLEMENTByPARTNERA_UNIT(string settlement_display_id, string contract_display_id, string partnera_unit)
        {
            // Same joins as GetSETTLEMENTBySCID. The third filter is a partial match on the
            // contract's party A unit rather than the cost object. OBJ_NAME is selected last
            // instead of first.
            string sSql = string.Format(@"select a.*, b.CONTRACT_DISPLAY_ID,b.CONTRACT_NAME,b.CONTRACT_TYPE,
                                                   b.CONTRACT_NATURE, b.partnera_unit, b.partnerb_unit, b.partnerc_unit, c.send_sum, c.authorize_sum, d.login_name oper_name,e.OBJ_NAME
                                            from CONTRACT_SETTLEMENT a, contract_info b,
                                                 (select settlement_id, sum(send_sum) send_sum, sum(authorize_sum) authorize_sum  
                                                  from contract_settlement_cdetail
                                                  where delete_flag='0'
                                                  group by settlement_id) c, bas_user d,cost_obj e
                                            where a.contract_id = b.contract_id
                                              and a.settlement_id = c.settlement_id
                                              and a.obj_id = e.obj_id
                                              and a.oper_id = d.user_id
                                              and a.delete_flag = '0' and b.delete_flag = '0' ");
            if (!string.IsNullOrEmpty(settlement_display_id))
            {
                sSql += string.Format("  and a.settlement_display_id = '{0}' ", EscapeSql(settlement_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sSql += string.Format("  and b.contract_display_id = '{0}' ", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(partnera_unit))
            {
                // Substring match. The value is wrapped in % on both sides, and a % or _ inside
                // the value still acts as a LIKE wildcard.
                sSql += string.Format("  and b.partnera_unit like '%{0}%' ", EscapeSql(partnera_unit));
            }
            sSql += "order by a.oper_time desc";
            // Unpaged form. The _FY method below gives the same rows a page at a time.
            return new CommonDAL().GetDataSet(sSql).Tables[0];
        }

        //分页
        public DataTable GetSETTLEMENTByPARTNERA_UNIT_FY(string settlement_display_id, string contract_display_id, string partnera_unit, int pageindex, int pagesize)
        {
            // Paged version of GetSETTLEMENTByPARTNERA_UNIT with the same ROWNUM pattern as
            // GetSETTLEMENTBySCID_FY. Detail totals are again renamed with a c_ prefix to keep
            // them apart from the header columns.
            string sSql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(select a.*, b.CONTRACT_DISPLAY_ID,b.CONTRACT_NAME,b.CONTRACT_TYPE,
                                                   b.CONTRACT_NATURE, b.partnera_unit, b.partnerb_unit, b.partnerc_unit, c.send_sum c_send_sum, c.authorize_sum c_authorize_sum, d.login_name oper_name,e.OBJ_NAME
                                            from CONTRACT_SETTLEMENT a, contract_info b,
                                                 (select settlement_id, sum(send_sum) send_sum, sum(authorize_sum) authorize_sum  
                                                  from contract_settlement_cdetail
                                                  where delete_flag='0'
                                                  group by settlement_id) c, bas_user d,cost_obj e
                                            where a.contract_id = b.contract_id
                                              and a.settlement_id = c.settlement_id
                                              and a.obj_id = e.obj_id
                                              and a.oper_id = d.user_id
                                              and a.delete_flag = '0' and b.delete_flag = '0' ");
            if (!string.IsNullOrEmpty(settlement_display_id))
            {
                sSql += string.Format("  and a.settlement_display_id = '{0}' ", EscapeSql(settlement_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sSql += string.Format("  and b.contract_display_id = '{0}' ", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(partnera_unit))
            {
                sSql += string.Format("  and b.partnera_unit like '%{0}%' ", EscapeSql(partnera_unit));
            }
            sSql += "order by a.oper_time desc";
            // pageindex is 1-based. For example, pageindex 2 with pagesize 10 returns rows 11 to
            // 20 of the newest-first list.
            sSql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageindex - 1) * pagesize, pageindex * pagesize);
            return new CommonDAL().GetDataSet(sSql).Tables[0];
        }

        /// <summary>
        /// Total for the paged party A search. Its joins and filters mirror
        /// GetSETTLEMENTByPARTNERA_UNIT_FY, so keep both in step.
        /// </summary>
        public int GetSETTLEMENTByPARTNERA_UNIT_COUNT(string settlement_display_id, string contract_display_id, string partnera_unit)
        {
            string sSql = string.Format(@"select count(*)
                                            from CONTRACT_SETTLEMENT a, contract_info b,
                                                 (select settlement_id, sum(send_sum) send_sum, sum(authorize_sum) authorize_sum  
                                                  from contract_settlement_cdetail
                                                  where delete_flag='0'
                                                  group by settlement_id) c, bas_user d,cost_obj e
                                            where a.contract_id = b.contract_id
                                              and a.settlement_id = c.settlement_id
                                              and a.obj_id = e.obj_id
                                              and a.oper_id = d.user_id
                                              and a.delete_flag = '0' and b.delete_flag = '0' ");
            if (!string.IsNullOrEmpty(settlement_display_id))
            {
                sSql += string.Format("  and a.settlement_display_id = '{0}' ", EscapeSql(settlement_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sSql += string.Format("  and b.contract_display_id = '{0}' ", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(partnera_unit))
            {
                sSql += string.Format("  and b.partnera_unit like '%{0}%' ", EscapeSql(partnera_unit));
            }
            sSql += "order by 1";
            DataTable dt = new CommonDAL().GetDataSet(sSql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                // The single count row is parsed from its text form into an int.
                return int.Parse(dt.Rows[0][0].ToString());
            }
            return 0;
        }


        /// <summary>
        /// 显示合同已用金额等信息
        /// </summary>
        /// <param name="contract_display_id"></param>
        /// <returns></returns>
        public DataTable GetTotalSumByCID(string contract_display_id)
        {
            // Gives one row per contract that is live and either has the given display id or is a
            // child contract. A child's main_contract_display_id starts with that id followed by
            // "|", and its EXECUTE_FLAG is null or "0". Subqueries b, c and d add up confirmed
            // fees, pay requests and payments per contract and are outer-joined with (+). A
            // contract with none of these still appears, with null in those sums. nopay_sum is
            // real_sum minus pay_sum and is null when either side is null. The id is escaped once
            // but used twice through {0}.
            string sSql = string.Format(@"select a.contract_id, a.contract_display_id, a.contract_name, sum(a.contract_sum) contract_sum, sum(a.noCost_sum) nocost_sum,sum(a.usable_sum) usable_sum,
                                                   sum(b.CONFIRM_FEE) confirm_fee, sum(c.apply_sum) apply_sum, sum(c.withhold_sum) withhold_sum,
                                                   sum(c.real_sum) real_sum, sum(d.pay_sum) pay_sum,(sum(c.real_sum)-sum(d.pay_sum)) nopay_sum
                                            from contract_info a, 
                                                 (select e.contract_id, sum(nvl(b.confirm_fee,0)) confirm_fee from contract_contact_flow e, contract_fee_confirm_flow b
                                                  where e.contact_id = b.contact_id
                                                    and e.delete_flag = '0'
                                                    and b.delete_flag = '0'
                                                  group by e.contract_id) b, 
                                                  (select c.contract_id, sum(c.apply_sum) apply_sum, sum(c.withhold_sum) withhold_sum,
                                                   sum(c.real_sum) real_sum from contract_requestpay c
                                                   where c.delete_flag = '0'
                                                   group by c.contract_id) c,
                                                 (select c.contract_id, sum(nvl(d.pay_sum,0)) pay_sum from contract_requestpay c, contract_pay d
                                                  where c.requestpay_id = d.requestpay_id
                                                    and c.delete_flag = '0'
                                                    and d.delete_flag = '0'
                                                  group by c.contract_id) d
                                            where a.contract_id = b.contract_id(+)
                                              and a.contract_id = c.contract_id(+)
                                              and a.contract_id = d.contract_id(+)
                                              and a.delete_flag = '0'
                                              and ((a.contract_display_id='{0}') or (a.main_contract_display_id like '{0}|%' and nvl(EXECUTE_FLAG,'0')='0')) group by a.contract_id,a.contract_display_id, a.contract_name", EscapeSql(contract_display_id));
            // Callers get the per-contract rows as is. Adding them across contracts is left to the
            // caller.
            return new CommonDAL().GetDataSet(sSql).Tables[0];
        }


        /// <summary>
        /// 显示结算单中合同分解信息
        /// </summary>
        /// <param name="settlement_id"></param>
        /// <returns></returns>
        public DataTable GetSettlementCdetailBySettlementId(string settlement_id)
        {
            // Lists the live detail lines of one settlement with each line's contract number and
            // name. The settlement id arrives as a string and is compared as a quoted literal.
            string sSql = string.Format(@"select a.contractdetail_id, a.settlement_id, a.noapply_sum_adjust, a.noapply_sum, 
                                                   a.send_sum, a.authorize_sum, a.oper_id, a.oper_time, a.contract_id, a.is_main, 
                                                   a.contract_sum, a.nocost_sum, a.usable_sum, a.change_declear_sum, a.apply_sum, 
                                                   a.withhold_sum, a.real_sum, a.requestpay_sum, a.nopay_sum, b.contract_display_id, b.contract_name
                                            from contract_settlement_cdetail a, contract_info b
                                            where a.contract_id = b.contract_id
                                              and a.settlement_id = '{0}'
                                              and a.delete_flag = '0'
                                              and b.delete_flag = '0'", EscapeSql(settlement_id));

            // Returns an empty table when the settlement has no live detail lines.
            return new CommonDAL().GetDataSet(sSql).Tables[0];
        }


        /// <summary>
        /// 显示结算单中合同分解信息
        /// </summary>
        /// <param name="settlement_id"></param>
        /// <returns></returns>
        public DataTable GetSettlementPlanBySettlementId(string settlement_id)
        {
            // Lists the plan lines of one settlement. Each line is linked through
            // pro_contract_plan_account to its budget item and cost account. plan_name is built as
            // account name, then "-", then item name. All four tables must have live rows, so a
            // line whose plan account or item was soft-deleted drops out.
            string sSql = string.Format(@"select a.*, d.account_name||'-'||c.yt_name plan_name ,c.yt_display_id PLAN_DISPLAY_ID
                                                from contract_settlement_plandetail a, pro_contract_plan_account b, bas_yt_account c,bas_cost_account d
                                                where a.plan_id = b.id
                                                and b.account_id = c.yt_id
                                                and c.account_id = d.account_id
                                                and a.settlement_id ='{0}'
                                                and a.delete_flag = '0'
                                                and b.delete_flag = '0'
                                                and c.delete_flag = '0'
                                                and d.delete_flag = '0'", EscapeSql(settlement_id));

            // Only the first table of the result is returned.
            return new CommonDAL().GetDataSet(sSql).Tables[0];
        }


        #endregion

        #region Create & Edit & Remove

        /// <summary>
        /// 修改K2状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalSETTLEMENTByID(int id, string k2_flag, string k2_time)
        {
            // Matches by key alone with no delete_flag check, so the K2 flag and time are set even
            // on a soft-deleted settlement. Returns the number of rows edited.
            Expression e = SETTLEMENT.settlement_id == id;
            return e.Edit<SETTLEMENT>(delegate(SETTLEMENT o)
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }

        //bpm表单
        public int ApprovalSETTLEMENTByID(int id, string k2_flag, string k2_time, string flowId)
        {
            // Overload that also records the process id, matched by key alone with no delete_flag
            // check.
            Expression e = SETTLEMENT.settlement_id == id;
            return e.Edit<SETTLEMENT>(delegate(SETTLEMENT o)
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
                // PROCESSID is written in the same edit as the flag and time, so all three change
                // together.
                o.PROCESSID = flowId;
            });
        }

        /// <summary>
        /// 查询完全退回节点
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetSETTLEMENT_K2ByID(int id)
        {
            // Loads one live settlement with its contract, contract type name, operator and cost
            // object for display. bas_control_type is inner-joined on contract_type, so a contract
            // whose type has no entry there returns no row. The id is an int, so it goes into the
            // SQL unquoted and without escaping.
            string sSql = string.Format(@"select a.settlement_id, a.settlement_display_id, a.obj_id, a.company_id, a.contract_id, a.remark, a.k2_flag, a.k2_time, a.oper_id, a.oper_time,
                                                   a.contract_sum, a.nocost_sum, a.usable_sum, a.change_declear_sum, a.apply_sum, a.withhold_sum, a.real_sum, 
                                                   a.requestpay_sum, a.nopay_sum, a.noapply_sum_adjust,a.htjs_type,
                                                   a.send_sum, a.authorize_sum,e.obj_display_id, e.obj_name, b.contract_display_id,b.contract_name,b.contract_type,f.type_name contract_type_name,
                                                   b.contract_nature, b.partnera_unit, b.partnerb_unit, b.partnerc_unit, a.send_sum, a.authorize_sum, d.login_name oper_name
                                            from CONTRACT_SETTLEMENT a, contract_info b, bas_user d, cost_obj e, bas_control_type f
                                            where a.contract_id = b.contract_id
                                              and b.contract_type = f.type_no
                                              and a.oper_id = d.user_id
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0' and b.delete_flag = '0'
                                              and a.settlement_id = {0}
                                            ", id);
            // Empty table when the id is unknown, deleted, or missing any joined row.
            return new CommonDAL().GetDataSet(sSql).Tables[0];
        }

        //EC
        public DataTable GetSETTLEMENT_ECByID(int id)
        {
            // Builds the flat field set for one settlement sent to the EC side. The
            // contract_nature alias appears twice: once with the raw code, and once with the code
            // mapped through decode so 0 to 3 give fixed labels and any other value gives "-". For
            // each party unit the text after the first "|" is kept, or the whole value if there is
            // no "|", and null becomes "-". For example, "12|Unit" gives "Unit". company_code
            // comes from the cost object. bas_company is joined only to require that company to
            // exist.
            string sSql = string.Format(@"select a.settlement_display_id,
                                                   e.obj_display_id,
                                                   e.obj_name,
                                                   b.contract_display_id,
                                                   b.contract_name,
                                                   f.type_name,
                                                   b.contract_nature,
                                                   decode(b.contract_nature,0,'直接合同',1,'三方合同',2,'补充合同',3,'备案合同','-') contract_nature,  
                                                   a.htjs_type htjs_type_name,
                                                   nvl(decode(INSTR(b.partnera_unit,'|',1),0,b.partnera_unit,SUBSTR(b.partnera_unit,INSTR(b.partnera_unit,'|',1)+1)),'-') partnera_unit,
                                                   nvl(decode(INSTR(b.partnerb_unit,'|',1),0,b.partnerb_unit,SUBSTR(b.partnerb_unit,INSTR(b.partnerb_unit,'|',1)+1)),'-') partnerb_unit,
                                                   nvl(decode(INSTR(b.partnerc_unit,'|',1),0,b.partnerc_unit,SUBSTR(b.partnerc_unit,INSTR(b.partnerc_unit,'|',1)+1)),'-') partnerc_unit,
                                                   a.contract_sum,
                                                   a.nocost_sum,
                                                   a.usable_sum,
                                                   a.change_declear_sum,
                                                   a.apply_sum,
                                                   a.withhold_sum,
                                                   a.real_sum,
                                                   a.requestpay_sum,
                                                   a.nopay_sum,
                                                   a.noapply_sum_adjust,
                                                   a.send_sum,
                                                   a.authorize_sum,
                                                   a.remark,
                                                   e.ec_prj_sob company_code
                                            from CONTRACT_SETTLEMENT a, contract_info b, bas_user d, cost_obj e, bas_control_type f,bas_company g
                                            where a.contract_id = b.contract_id
                                              and b.contract_type = f.type_no
                                              and a.oper_id = d.user_id
                                              and a.obj_id = e.obj_id
                                              and e.company_id = g.company_id
                                              and a.delete_flag = '0' and b.delete_flag = '0'
                                              and a.settlement_id = {0}
                                            ", id);
            // At most one row, since settlement_id is matched exactly.
            return new CommonDAL().GetDataSet(sSql).Tables[0];
        }


        /// <summary>
        /// Saves a settlement with its detail and plan lines. SETTLEMENT_ID 0 means a new
        /// settlement; any other value means an existing one. Plan lines also move amounts in
        /// pro_cost_plan and pro_contract_plan_account. Returns the sum of the row counts from each
        /// step, or -1 once any step reports an error. The finally block commits only when Errmsg
        /// is still empty, and always closes the connection.
        /// </summary>
        public int UpdateSETTLEMENT_new(SETTLEMENTEntity settlementEntity, List<SETTLEMENT_CDETAILEntity> cdetailEntity, List<SETTLEMENT_PLANDETAILEntity> planEntity)
        {
            // Plan balances and plan lines are written through this transaction. The header and
            // detail lines are written through CreateSETTLEMENT, UpdateSETTLEMENT and
            // SETTLEMENT_CDETAILDAL, which use their own data access calls.
            OracleOperator oper = new OracleOperator();
            // Errmsg doubles as the commit signal read in finally. Any non-empty value, set by a
            // failed statement or by the catch block, causes a rollback.
            string Errmsg = "";
            string sqlCmd = "";
            int nResult = 0;
            try
            {
                // The transaction must begin before the first plan statement runs on oper.
                oper.BeginTransaction();
                if (settlementEntity.SETTLEMENT_ID == 0)
                {
                    // The new key is assigned back onto the caller's entity, so after a successful
                    // save the caller sees the generated id.
                    settlementEntity.SETTLEMENT_ID = GetSequence();
                    //插入主表
                    nResult += CreateSETTLEMENT(BussinessToDataAccess(settlementEntity));
                    //插入保存表
                    foreach (SETTLEMENT_CDETAILEntity obj in cdetailEntity)
                    {
                        // Each detail line gets its own sequence value and the new settlement id
                        // before it is inserted.
                        obj.CONTRACTDETAIL_ID = new SETTLEMENT_CDETAILDAL().GetSequence();
                        obj.SETTLEMENT_ID = settlementEntity.SETTLEMENT_ID;
                        nResult += new SETTLEMENT_CDETAILDAL().CreateSETTLEMENT_CDETAIL(BussinessToDataAccess_CD(obj));
                    }
                    foreach (SETTLEMENT_PLANDETAILEntity entity in planEntity)
                    {
                        entity.PLANDETAIL_ID = new SETTLEMENT_PLANDETAILDAL().GetSequence();   // a new line gets its id as the contract lines above do
                        //更新成本二级科目
                        sqlCmd = string.Format(@"update pro_cost_plan
                                                            set plan_sum = plan_sum - {1},
                                                            use_sum = use_sum - {1},
                                                            contract_use = contract_use - {2},
                                                            contract_active = contract_active + {3}
                                                        where  yt_id = (select account_id From pro_contract_plan_account where id = {0})", entity.PLAN_ID, entity.BACK_SUM + entity.BEFORE_SUM, entity.BEFORE_SUM, entity.BACK_SUM);
                        // The statement reports failure through Errmsg rather than an exception.
                        OracleOperator.ExecuteNonQuery(oper, sqlCmd, ref Errmsg);
                        if (!string.IsNullOrEmpty(Errmsg))
                        {
                            // The early return still passes through finally, which sees the error
                            // text and rolls back.
                            return -1;
                        }
                        // Each successful raw statement adds 1 to the result, whatever its real
                        // row count.
                        nResult += 1;
                        //更新计划科目
                        sqlCmd = string.Format(@"update pro_contract_plan_account
                                                           set plan_sum = plan_sum - {1}
                                                         where id = {0}", entity.PLAN_ID, entity.BACK_SUM + entity.BEFORE_SUM);
                        OracleOperator.ExecuteNonQuery(oper, sqlCmd, ref Errmsg);
                        if (!string.IsNullOrEmpty(Errmsg))
                        {
                            return -1;
                        }
                        nResult += 1;
                        // The plan line is stored after both balance changes, with delete_flag "0"
                        // so list queries see it. OPER_TIME is written as quoted, escaped text.
                        sqlCmd = string.Format(@"insert into contract_settlement_plandetail
                                                              (plandetail_id, settlement_id, contract_id, plan_id, before_sum, back_sum, oper_id, oper_time, delete_flag)
                                                            values  ({0}, {1}, {2}, {3}, {4}, {5}, {6}, '{7}', '0')", entity.PLANDETAIL_ID, settlementEntity.SETTLEMENT_ID, entity.CONTRACT_ID, entity.PLAN_ID, entity.BEFORE_SUM, entity.BACK_SUM, entity.OPER_ID, EscapeSql(entity.OPER_TIME));
                        OracleOperator.ExecuteNonQuery(oper, sqlCmd, ref Errmsg);
                        if (!string.IsNullOrEmpty(Errmsg))
                        {
                            return -1;
                        }
                        nResult += 1;
                    }
                }
                else
                {
                    // Existing settlement: the header and each detail line are overwritten in
                    // place. Detail lines keep their CONTRACTDETAIL_ID from the caller, so no new
                    // keys are drawn.
                    nResult += UpdateSETTLEMENT(BussinessToDataAccess(settlementEntity));
                    foreach (SETTLEMENT_CDETAILEntity obj in cdetailEntity)
                    {
                        obj.SETTLEMENT_ID = settlementEntity.SETTLEMENT_ID;
                        nResult += new SETTLEMENT_CDETAILDAL().UpdateSETTLEMENT_CDETAIL(BussinessToDataAccess_CD(obj));
                    }
                    foreach (SETTLEMENT_PLANDETAILEntity entity in planEntity)
                    {
                        // Reads the stored plan line before changing it. Its saved BACK_SUM is
                        // needed to work out how far the balances move.
                        SETTLEMENT_PLANDETAIL plan = new SETTLEMENT_PLANDETAILDAL().GetSETTLEMENT_PLANDETAILByID(entity.PLANDETAIL_ID);
                        // Uses the new BACK_SUM plus the stored one. For example, stored 30 and
                        // new 50 give plan_sum and use_sum -80, contract_use -30 and
                        // contract_active +50. BEFORE_SUM is not used on this path.
                        sqlCmd = string.Format(@"update pro_cost_plan
                                                            set plan_sum = plan_sum - {1},
                                                            use_sum = use_sum - {1},
                                                            contract_use = contract_use - {2},
                                                            contract_active = contract_active + {3}
                                                        where  yt_id = (select account_id From pro_contract_plan_account where id = {0})", entity.PLAN_ID, entity.BACK_SUM + plan.BACK_SUM, plan.BACK_SUM, entity.BACK_SUM);
                        OracleOperator.ExecuteNonQuery(oper, sqlCmd, ref Errmsg);
                        if (!string.IsNullOrEmpty(Errmsg))
                        {
                            return -1;
                        }
                        nResult += 1;

                        // The plan account drops by the same new-plus-stored total as the cost
                        // plan row.
                        sqlCmd = string.Format(@"update pro_contract_plan_account
                                                           set plan_sum = plan_sum - {1}
                                                         where id = {0}", entity.PLAN_ID, entity.BACK_SUM + plan.BACK_SUM);
                        OracleOperator.ExecuteNonQuery(oper, sqlCmd, ref Errmsg);
                        if (!string.IsNullOrEmpty(Errmsg))
                        {
                            return -1;
                        }
                        nResult += 1;

                        // Only back_sum of the existing plan line is replaced. Its plan, contract
                        // and before_sum stay as stored.
                        sqlCmd = string.Format(@"update contract_settlement_plandetail
                                                               set back_sum = {0}
                                                             where plandetail_id = {1}", entity.BACK_SUM, entity.PLANDETAIL_ID);
                        OracleOperator.ExecuteNonQuery(oper, sqlCmd, ref Errmsg);
                        if (!string.IsNullOrEmpty(Errmsg))
                        {
                            return -1;
                        }
                        nResult += 1;
                    }
                }
                // The return value runs through finally, so the commit happens before the caller
                // receives it.
                return nResult;
            }
            catch (Exception ex)
            {
                // Setting Errmsg here makes finally roll back the work done before the exception.
                Errmsg = ex.Message;
                return -1;
            }
            finally
            {
                // Commits when every step succeeded. A failed statement or an exception leaves
                // Errmsg set and leads to a rollback.
                if (string.IsNullOrEmpty(Errmsg))
                {
                    oper.CommitTransaction();
                }
                else
                {
                    oper.RollbackTransaction();
                }
                // Closing runs after commit or rollback on every path, including early returns.
                oper.CloseConn();
            }
        }


        /// <summary>
        /// 修改SETTLEMENT
        /// </summary>
        /// <param name="SETTLEMENT"></param>
        /// <returns></returns>
        public int UpdateSETTLEMENT(SETTLEMENT settlement)
        {
            // Matches by key only, so a soft-deleted settlement can also be overwritten.
            Expression e = SETTLEMENT.settlement_id == settlement.SETTLEMENT_ID;
            // Logs the call with the id and contract sum before editing, so each header update
            // leaves a trace in the log.
            LogHelper.WriteLog(typeof(SETTLEMENTDAL), "调用UpdateSETTLEMENT:传入参数entity=" + settlement + "&settlement_id=" 
                + settlement.SETTLEMENT_ID + "&contract_sum=" + settlement.CONTRACT_SUM);
            // Copies every business field from the given object onto the stored row. SETTLEMENT_ID
            // and DELETE_FLAG are left as they were.
            return e.Edit<SETTLEMENT>(delegate(SETTLEMENT o)
            {
                o.SETTLEMENT_DISPLAY_ID = settlement.SETTLEMENT_DISPLAY_ID;
                o.OBJ_ID = settlement.OBJ_ID;
                o.COMPANY_ID = settlement.COMPANY_ID;
                o.CONTRACT_ID = settlement.CONTRACT_ID;
                o.REMARK = settlement.REMARK;
                o.K2_FLAG = settlement.K2_FLAG;
                o.K2_TIME = settlement.K2_TIME;
                o.OPER_ID = settlement.OPER_ID;
                o.OPER_TIME = settlement.OPER_TIME;
                o.CONTRACT_SUM = settlement.CONTRACT_SUM;
                o.NOCOST_SUM = settlement.NOCOST_SUM;
                o.USABLE_SUM = settlement.USABLE_SUM;
                o.CHANGE_DECLEAR_SUM = settlement.CHANGE_DECLEAR_SUM;
                o.APPLY_SUM = settlement.APPLY_SUM;
                o.WITHHOLD_SUM = settlement.WITHHOLD_SUM;
                o.REAL_SUM = settlement.REAL_SUM;
                o.REQUESTPAY_SUM = settlement.REQUESTPAY_SUM;
                o.NOPAY_SUM = settlement.NOPAY_SUM;
                o.NOAPPLY_SUM_ADJUST = settlement.NOAPPLY_SUM_ADJUST;
                o.SEND_SUM = settlement.SEND_SUM;
                o.AUTHORIZE_SUM = settlement.AUTHORIZE_SUM;
                o.HTJS_TYPE = settlement.HTJS_TYPE;
            });
        }

        /// <summary>
        /// 新建SETTLEMENT
        /// </summary>
        /// <param name="SETTLEMENT"></param>
        /// <returns></returns>
        public int CreateSETTLEMENT(SETTLEMENT settlement)
        {
            // New rows are always stored as live, so list queries see them at once.
            settlement.DELETE_FLAG = "0";
            // Returns what DBContext.Save reports for the insert. UpdateSETTLEMENT_new adds this
            // to its result total.
            return DBContext.Save(settlement);
        }



        /// <summary>
        /// 删除SETTLEMENT
        /// </summary>
        /// <param name="settlement_id"></param>
        /// <returns></returns>
        public int RemoveSETTLEMENT(List<string> settlement_idList)
        {
            // Builds one expression from the whole id list, so a single edit marks every listed
            // settlement.
            Expression e = SETTLEMENT.settlement_id == settlement_idList.ToArray();
            return e.Edit<SETTLEMENT>(delegate(SETTLEMENT o)
            {
                // Soft delete: the row stays in the table and is hidden by every delete_flag = '0'
                // filter.
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 根据主键删除SETTLEMENT
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int RemoveSETTLEMENT(int settlement_id)
        {
            // Single-id form of the soft delete. It returns the number of rows marked.
            Expression e = SETTLEMENT.settlement_id == settlement_id;
            return e.Edit<SETTLEMENT>(delegate(SETTLEMENT o)
            {
                o.DELETE_FLAG = "1";
            });
        }




        /// <summary>
        /// 将业务实体转换成数据库实体
        /// </summary>
        /// <param name="SETTLEMENT"></param>
        /// <returns></returns>
        private SETTLEMENT BussinessToDataAccess(SETTLEMENTEntity entity)
        {
            // Field-by-field copy from the business entity. DELETE_FLAG is not copied;
            // CreateSETTLEMENT sets it, and UpdateSETTLEMENT leaves it alone.
            SETTLEMENT settlement = new SETTLEMENT
            {
                SETTLEMENT_ID = entity.SETTLEMENT_ID,
                SETTLEMENT_DISPLAY_ID = entity.SETTLEMENT_DISPLAY_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
                REMARK = entity.REMARK,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                CONTRACT_SUM = entity.CONTRACT_SUM,
                NOCOST_SUM = entity.NOCOST_SUM,
                USABLE_SUM = entity.USABLE_SUM,
                CHANGE_DECLEAR_SUM = entity.CHANGE_DECLEAR_SUM,
                APPLY_SUM = entity.APPLY_SUM,
                WITHHOLD_SUM = entity.WITHHOLD_SUM,
                REAL_SUM = entity.REAL_SUM,
                REQUESTPAY_SUM = entity.REQUESTPAY_SUM,
                NOPAY_SUM = entity.NOPAY_SUM,
                NOAPPLY_SUM_ADJUST = entity.NOAPPLY_SUM_ADJUST,
                SEND_SUM = entity.SEND_SUM,
                AUTHORIZE_SUM = entity.AUTHORIZE_SUM,
                HTJS_TYPE = entity.HTJS_TYPE
            };
            return settlement;
        }

        /// <summary>
        /// Copies a detail line from the business entity. The caller must set CONTRACTDETAIL_ID and
        /// SETTLEMENT_ID first, as UpdateSETTLEMENT_new does, because they are taken as given.
        /// </summary>
        private SETTLEMENT_CDETAIL BussinessToDataAccess_CD(SETTLEMENT_CDETAILEntity entity)
        {
            SETTLEMENT_CDETAIL cdetail = new SETTLEMENT_CDETAIL
            {
                CONTRACTDETAIL_ID = entity.CONTRACTDETAIL_ID,
                SETTLEMENT_ID = entity.SETTLEMENT_ID,
                NOAPPLY_SUM_ADJUST = entity.NOAPPLY_SUM_ADJUST,
                NOAPPLY_SUM = entity.NOAPPLY_SUM,
                SEND_SUM = entity.SEND_SUM,
                AUTHORIZE_SUM = entity.AUTHORIZE_SUM,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                CONTRACT_ID = entity.CONTRACT_ID,
                IS_MAIN = entity.IS_MAIN,
                CONTRACT_SUM = entity.CONTRACT_SUM,
                NOCOST_SUM = entity.NOCOST_SUM,
                USABLE_SUM = entity.USABLE_SUM,
                CHANGE_DECLEAR_SUM = entity.CHANGE_DECLEAR_SUM,
                APPLY_SUM = entity.APPLY_SUM,
                WITHHOLD_SUM = entity.WITHHOLD_SUM,
                REAL_SUM = entity.REAL_SUM,
                REQUESTPAY_SUM = entity.REQUESTPAY_SUM,
                NOPAY_SUM = entity.NOPAY_SUM
            };
            return cdetail;
        }

        /// <summary>
        /// Changes only the header's authorize sum, matched by key alone with no delete_flag check.
        /// </summary>
        public int UpdateSETTLEMENTById(int id, double AUTHORIZE_SUM)
        {
            Expression e = SETTLEMENT.settlement_id == id;
            return e.Edit<SETTLEMENT>(delegate(SETTLEMENT o)
            {
                o.AUTHORIZE_SUM = AUTHORIZE_SUM;
            });
        }

        /// <summary>
        /// Changes only one detail line's authorize sum, found by its CONTRACTDETAIL_ID. The header
        /// total is not recalculated here.
        /// </summary>
        public int UpdateSETTLEMENTDETAILById(SETTLEMENT_CDETAILEntity detail)
        {
            // The key comes from the passed entity. Every other field on it is ignored.
            Expression e = SETTLEMENT_CDETAIL.contractdetail_id == detail.CONTRACTDETAIL_ID;
            return e.Edit<SETTLEMENT_CDETAIL>(delegate(SETTLEMENT_CDETAIL o)
            {
                o.AUTHORIZE_SUM = detail.AUTHORIZE_SUM;
            });
        }

        #endregion
    }
}
