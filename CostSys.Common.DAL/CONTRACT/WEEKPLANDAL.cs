/*
 * Handles data for weekly plans (contract_weekplan). Smark.Data entity calls cover create, update,
 * soft delete, the approval fields and simple lookups. Raw SQL covers joined reports, a filtered
 * company list with a matching count and page query, and a month-range summary over plan outcome
 * lines and payments. Each instance calls CommonDAL.InitConnection in its constructor. Free-text
 * filters pass through SqlText and are appended as quoted literals, and only non-empty filters add
 * a condition; rows are soft-deleted with DELETE_FLAG "1", and the reads of plan rows take only
 * "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Smark.Data;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Data;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 合同周计划的数据操作类
    /// </summary>
    public class WEEKPLANDAL
    {
        public WEEKPLANDAL()
        {
            // This runs for each instance, so the Expression and DBContext calls find a
            // connection.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so that a value can sit inside a '...' SQL literal without
            // ending it; for example, ab'c becomes ab''c. Null stays null, which string.Format
            // writes as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        #region<获取下一个ID>
        /// <summary>
        /// 获取下一个ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {

            // Each call consumes a sequence value, and the decimal result is parsed to int.
            string sql = "select S_CONTRACT_WEEKPLAN.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }
        #endregion
        #region<查询全部合同周计划记录>
        /// <summary>
        /// 查询全部合同周计划记录
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IList<WEEKPLAN> GetAllWEEKPLANList()
        {
            // Returns every non-deleted plan across all companies, with no paging.
            Expression exp = WEEKPLAN.delete_flag == "0";
            return exp.List<WEEKPLAN>();
        }
        #endregion
        #region<指定ID合同周计划信息记录>
        /// <summary>
        /// 指定ID合同周计划信息记录
        /// </summary>
        /// <returns></returns>
        public WEEKPLAN GetWEEKPLANByID(int weekplan_id)
        {
            // Returns the first match only; soft-deleted plans are not found.
            Expression exp = WEEKPLAN.weekplan_id == weekplan_id
                & WEEKPLAN.delete_flag == "0";
            return exp.ListFirst<WEEKPLAN>();
        }
        #endregion

        #region <获取合同周计划K2数据>
        /// <summary>
        /// 获取合同周计划K2数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public System.Data.DataTable GetWEEKPLAN_K2ByID(int id)
        {
            // The inner joins to bas_company and bas_user (by oper_id) mean a plan whose company
            // or operator row is missing returns an empty table.
            string sqlStr = string.Format(
                @"select a.WEEKPLAN_id,
                                                   a.WEEKPLAN_display_id,
                                                   b.company_display_id,
                                                   b.company_name,
                                                   a.begin_date,
                                                   a.end_date,
                                                   a.BANK_SAVE,
                                                   a.PLAN_IN,
                                                   a.PLAN_OUT,
                                                   a.LASTWEEK_PAID,
                                                   a.PLAN_BALANCE,
                                                   c.user_no,
                                                   a.remark,
                                                   a.weekplan_type
                                            from contract_weekplan a, bas_company b, bas_user c
                                            where a.company_id = b.company_id
                                              and a.oper_id = c.user_id
                                              and a.delete_flag = '0'
                                              and a.weekplan_id = {0}
                                            ",id);
            // Uses the first table of the DataSet; a missing ID gives zero rows rather than an
            // exception.
            return new CommonDAL().GetDataSet(sqlStr).Tables[0];
        }

        /// <summary>
        /// 获取合同周计划EC数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public System.Data.DataTable GetWEEKPLAN_ECByID(int id)
        {
            // begin_date and end_date must be stored as yyyy-mm-dd text, since to_date with that
            // mask fails on other forms. plan_month joins the four-digit year, 年第, the two-digit
            // month and 月. count_paid adds PLAN_OUT and LASTWEEK_PAID (e.g. 500 + 200 = 700) and
            // is null if either is null. A plan is omitted unless a BAS_HANDLING_TYPE row matches
            // its type_no, its company's management system and item_flag '01', and a COST_OBJ row
            // matches its OBJ_ID.
            string sqlStr = string.Format(
                @"select a.WEEKPLAN_id,
                                                   a.WEEKPLAN_display_id,
                                                   b.ec_display_id company_display_id,
                                                   b.company_name,
                                                   to_char(to_date(a.begin_date,'yyyy-mm-dd'),'yyyy')||'年第'||to_char(to_date(a.begin_date,'yyyy-mm-dd'),'mm')||'月' plan_month,
                                                   to_char(to_date(a.begin_date,'yyyy-mm-dd'),'yyyy-mm-dd') begin_date,
                                                   to_char(to_date(a.end_date,'yyyy-mm-dd'),'yyyy-mm-dd') end_date,
                                                   a.BANK_SAVE,
                                                   a.PLAN_IN,
                                                   a.PLAN_OUT,
                                                   a.LASTWEEK_PAID,
                                                   (a.PLAN_OUT+a.LASTWEEK_PAID) count_paid,
                                                   a.PLAN_BALANCE,
                                                   a.remark,
                                                   c.type_name weekplan_type,
                                                   --decode(a.weekplan_type, '01', '项目经办','02','集团经办','03','展泰经办','04','金工建经办','-') weekplan_type,
                                                   d.ec_prj_sob company_code
                                            from contract_weekplan a, bas_company b,BAS_HANDLING_TYPE c,COST_OBJ d
                                            where a.company_id = b.company_id and a.weekplan_type = c.type_no
                                              and c.managementsystemid = b.managementsystem 
											  and a.OBJ_ID = d.OBJ_ID
                                              and c.item_flag = '01'
                                              and a.delete_flag = '0'
                                              and a.weekplan_id = {0}",
                                              id);
            // Uses the first table only; zero rows means the ID is missing or deleted, or it lacks
            // a joined row.
            return new CommonDAL().GetDataSet(sqlStr).Tables[0];
        }
        #endregion

        #region<合同周计划修改操作>
        /// <summary>
        /// 合同周计划修改操作
        /// </summary>
        /// <returns></returns>
        public int UpdateWEEKPLAN(WEEKPLAN weekplan)
        {
            // Matches by key without checking delete_flag. Every listed field is replaced from the
            // argument, including K2_FLAG and K2_TIME, while PROCESSID and DELETE_FLAG are not
            // written.
            Expression exp = WEEKPLAN.weekplan_id == weekplan.WEEKPLAN_ID;
            return exp.Edit<WEEKPLAN>(o =>
            {
                o.WEEKPLAN_DISPLAY_ID = weekplan.WEEKPLAN_DISPLAY_ID;
                o.OBJ_ID = weekplan.OBJ_ID;
                o.COMPANY_ID = weekplan.COMPANY_ID;
                o.BEGIN_DATE = weekplan.BEGIN_DATE;
                o.END_DATE = weekplan.END_DATE;
                o.BANK_SAVE = weekplan.BANK_SAVE;
                o.PLAN_IN = weekplan.PLAN_IN;
                o.PLAN_OUT = weekplan.PLAN_OUT;
                o.LASTWEEK_PAID = weekplan.LASTWEEK_PAID;
                o.PLAN_BALANCE = weekplan.PLAN_BALANCE;
                o.OPER_ID = weekplan.OPER_ID;
                o.OPER_TIME = weekplan.OPER_TIME;
                o.K2_FLAG = weekplan.K2_FLAG;
                o.K2_TIME = weekplan.K2_TIME;
                o.REMARK = weekplan.REMARK;
                o.WEEKPLAN_TYPE = weekplan.WEEKPLAN_TYPE;
            });
        }
        #endregion

        #region<合同周计划创建操作>
        /// <summary>
        /// 合同周计划创建操作
        /// </summary>
        /// <returns></returns>
        public int CreateWEEKPLAN(WEEKPLAN weekplan)
        {
            // Forced to "0" so that the lookups and reports see the new plan.
            weekplan.DELETE_FLAG = "0";
            return DBContext.Save(weekplan);
        }
        #endregion

        #region<合同周计划删除操作>
        /// <summary>
        /// 合同周计划删除操作
        /// </summary>
        /// <returns></returns>
        public int RemoveWEEKPLAN(List<String> weekplan_idList)
        {
            // Any ID in the list matches; each one is soft-deleted and the edit count is returned.
            Expression exp = WEEKPLAN.weekplan_id == weekplan_idList.ToArray();
            return exp.Edit<WEEKPLAN>(
                    o => { o.DELETE_FLAG = "1"; }
                    );
        }
        public int RemoveWEEKPLAN(int weekplan_id)
        {
            Expression exp = WEEKPLAN.weekplan_id == weekplan_id;
            return exp.Edit<WEEKPLAN>(
                    o => { o.DELETE_FLAG = "1"; }
                    );
        }
        #endregion

        #region <合同周计划更新K2信息>
        /// <summary>
        /// 合同周计划审核
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalWEEKPLANByID(int id, string k2_flag, string k2_time)
        {
            // Writes only the two K2 fields and leaves other columns as stored; it matches by ID
            // whatever the delete flag.
            Expression exp = WEEKPLAN.weekplan_id == id;
            return exp.Edit<WEEKPLAN>(
                    o =>
                    {
                        o.K2_FLAG = k2_flag;
                        o.K2_TIME = k2_time;
                    });
        }

        /// <summary>
        /// 合同周计划审核
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalWEEKPLANByID(int id, string k2_flag, string k2_time,string flowId)
        {
            // Works like the three-argument overload but also stores flowId in PROCESSID.
            Expression exp = WEEKPLAN.weekplan_id == id;
            return exp.Edit<WEEKPLAN>(
                    o =>
                    {
                        o.K2_FLAG = k2_flag;
                        o.K2_TIME = k2_time;
                        o.PROCESSID = flowId; 
                    });
        }
        #endregion


        #region  构思 集团月度 -- 主要用于显示主表数据
        /// <summary>
        /// 查询指定公司的合同周计划
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public DataTable GetWEEKPLANByCID(int company_id, string weekplan_display_id, string begin_date, string end_date)
        {
            // company_id is an int, so it is formatted straight into the SQL; the optional filters
            // below are appended as further AND clauses.
            string sql = string.Format(
                        @"SELECT A.*, C.LOGIN_NAME, D.COMPANY_NAME, D.COMPANY_DISPLAY_ID
                                                  FROM CONTRACT_WEEKPLAN A, BAS_USER C, BAS_COMPANY D
                                                 WHERE A.OPER_ID = C.USER_ID
                                                   AND A.COMPANY_ID = D.COMPANY_ID
                                                   AND A.DELETE_FLAG = '0'
                                                   AND A.Company_Id = {0}", company_id);
            // Null or empty filters add no clause, so passing all three empty returns every
            // non-deleted plan of the company.
            if (!string.IsNullOrEmpty(weekplan_display_id))
            {
                // This is a substring match: the escaped text sits between % wildcards, so "07"
                // matches any display ID that contains 07.
                sql += string.Format(" AND A.WEEKPLAN_DISPLAY_ID LIKE '%{0}%'", SqlText(weekplan_display_id));
            }
            if (!string.IsNullOrEmpty(begin_date))
            {
                // BEGIN_DATE and END_DATE are compared as text, so the filter value must use the
                // stored format to order correctly; both bounds are inclusive.
                sql += string.Format(" AND A.BEGIN_DATE >= '{0}'", SqlText(begin_date));
            }
            if (!string.IsNullOrEmpty(end_date))
            {
                sql += string.Format(" AND A.END_DATE <= '{0}'", SqlText(end_date));
            }
            // There is no ORDER BY here, unlike the paged query, so the row order is whatever
            // Oracle returns.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        public int GetWEEKPLANByCID_COUNT(int company_id, string weekplan_display_id, string begin_date, string end_date)
        {
            // Uses the same FROM and WHERE as the list and page queries so that the count agrees
            // with the rows they return; keep all three in step when changing a filter.
            string sql = string.Format(
 @"SELECT count(*)
                                                  FROM CONTRACT_WEEKPLAN A, BAS_USER C, BAS_COMPANY D
                                                 WHERE A.OPER_ID = C.USER_ID
                                                   AND A.COMPANY_ID = D.COMPANY_ID
                                                   AND A.DELETE_FLAG = '0'
                                                   AND A.Company_Id = {0}", company_id);
            if (!string.IsNullOrEmpty(weekplan_display_id))
            {
                sql += string.Format(" AND A.WEEKPLAN_DISPLAY_ID LIKE '%{0}%'", SqlText(weekplan_display_id));
            }
            if (!string.IsNullOrEmpty(begin_date))
            {
                sql += string.Format(" AND A.BEGIN_DATE >= '{0}'", SqlText(begin_date));
            }
            if (!string.IsNullOrEmpty(end_date))
            {
                sql += string.Format(" AND A.END_DATE <= '{0}'", SqlText(end_date));
            }
            DataTable data = new CommonDAL().GetDataSet(sql).Tables[0];
            // count(*) without GROUP BY yields one row, so the zero fallback covers only an empty
            // result table.
            if (data != null && data.Rows.Count > 0)
                return int.Parse(data.Rows[0][0].ToString());
            else
                return 0;

        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public DataTable GetWEEKPLANByCID_FY(int company_id, string weekplan_display_id, string begin_date, string end_date, int pageindex, int pagesize)
        {
            // Oracle paging works in three layers: the innermost query filters and orders, the
            // middle one numbers the ordered rows with ROWNUM and stops at the page end, and the
            // outer one drops rows at or before the page start. ROWNUM is assigned before ORDER BY
            // within a single query, which is why the numbering sits outside the ordered subquery.
            string sql = string.Format(
            @"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(SELECT A.*, C.LOGIN_NAME, D.COMPANY_NAME, D.COMPANY_DISPLAY_ID
                                                  FROM CONTRACT_WEEKPLAN A, BAS_USER C, BAS_COMPANY D
                                                 WHERE A.OPER_ID = C.USER_ID
                                                   AND A.COMPANY_ID = D.COMPANY_ID
                                                   AND A.DELETE_FLAG = '0'
                                                   AND A.Company_Id = {0}", company_id);
            if (!string.IsNullOrEmpty(weekplan_display_id))
            {
                sql += string.Format(" AND A.WEEKPLAN_DISPLAY_ID LIKE '%{0}%'", SqlText(weekplan_display_id));
            }
            if (!string.IsNullOrEmpty(begin_date))
            {
                sql += string.Format(" AND A.BEGIN_DATE >= '{0}'", SqlText(begin_date));
            }
            if (!string.IsNullOrEmpty(end_date))
            {
                sql += string.Format(" AND A.END_DATE <= '{0}'", SqlText(end_date));
            }
            // Puts the newest oper_time first; this order decides which rows fall on each page.
            sql += "  order by a.oper_time desc ";
            // {0} is the page start offset and {1} the page end. pageindex 3 with pagesize 10
            // gives rn > 20 and ROWNUM <= 30, which is rows 21 to 30. pageindex is one-based, so 1
            // gives rows 1 to pagesize.
            sql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageindex - 1) * pagesize, pageindex * pagesize);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Summarises approved plans (k2_flag 2) by company, month key and outcome-line attributes
        /// over a range of month keys, pairing each requested amount with the amount paid.
        /// </summary>
        public DataTable GetWEEKPLANTZByDate(string begin_Date, string end_Date)
        {
            // Both branches join plans to outcome lines and left-join payments with k2_flag 2,
            // delete_flag 0 and urgent_flag 0, and nvl turns a missing payment into 0. The month
            // key is the first six characters of begin_date (Oracle reads position 0 as 1),
            // compared as text with inclusive bounds. Lines with requestpay_id 0 are summed. Lines
            // with another requestpay_id use avg, because a line joined to several payment rows
            // repeats within its group and a sum would multiply its amount. Codes missing from the
            // decode list give a null label, and UNION removes duplicate rows.
            string sql = string.Format(@"select decode(t3.managementsystem,'01','房产','02','物业','03','酒店','04','ralvazo','05','健康','06','商贸','07','科技') managementsystem,
                                                t3.company_name ,sum(t1.pay_sum) request_sum ,nvl(sum(t2.pay_sum),0) pay_sum,t1.plan_type ,t1.supply_type, t.remark,substr(t.begin_date,0,6) begin_date,t1.requestpay_id
                                            From contract_weekplan t,contract_weekplan_outcome t1,(select * From contract_pay where k2_flag = 2 and delete_flag = 0 and urgent_flag = 0) t2, bas_company t3
                                            where t.weekplan_id = t1.weekplan_id and t1.requestpay_id = t2.requestpay_id(+)
                                                and t.company_id = t3.company_id
                                                and t.delete_flag = 0 and t1.delete_flag = 0
                                                and t.k2_flag = 2
                                                and substr(t.begin_date,0,6) >= '{0}'and substr(t.begin_date,0,6) <= '{1}'
                                                and t1.requestpay_id = 0
                                                group by t3.managementsystem,t3.company_name,t1.plan_type ,t1.supply_type, t.remark,substr(t.begin_date,0,6),t1.requestpay_id
                                            union
                                            select decode(t3.managementsystem,'01','房产','02','物业','03','酒店','04','ralvazo','05','健康','06','商贸','07','科技') managementsystem,
                                                t3.company_name ,avg(t1.pay_sum) request_sum ,nvl(sum(t2.pay_sum),0) pay_sum,t1.plan_type ,t1.supply_type, t.remark,substr(t.begin_date,0,6) begin_date,t1.requestpay_id
                                            From contract_weekplan t,contract_weekplan_outcome t1,(select * From contract_pay where k2_flag = 2 and delete_flag = 0 and urgent_flag = 0) t2, bas_company t3
                                            where t.weekplan_id = t1.weekplan_id and t1.requestpay_id = t2.requestpay_id(+)
                                                and t.company_id = t3.company_id
                                                and t.delete_flag = 0 and t1.delete_flag = 0
                                                and t.k2_flag = 2
                                                and substr(t.begin_date,0,6) >= '{0}'and substr(t.begin_date,0,6) <= '{1}'
                                                and t1.requestpay_id <> 0
                                                group by t3.managementsystem,t3.company_name,t1.plan_type ,t1.supply_type, t.remark,substr(t.begin_date,0,6),t1.requestpay_id", SqlText(begin_Date), SqlText(end_Date));
            // Uses the first table only; a range with no approved plans gives zero rows.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        #endregion
    }
}
