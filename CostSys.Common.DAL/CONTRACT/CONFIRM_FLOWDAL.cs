/*
 * Data access for contract confirmation flow records (the contract_confirm_flow table), built on
 * two paths: Smark.Data query expressions for single-table reads and writes, and hand-built Oracle
 * SQL run through CommonDAL for joined views and picker lists. Live rows carry delete_flag '0' and
 * removal sets it to '1', so nearly every query filters on '0' for each table it joins. New ids
 * come from GetSequence, and CreateCONFIRM_FLOW saves the entity with the live flag set. Search,
 * count and paged search share one join shape and the same filter appends, so changing a filter in
 * one means checking the other two.
 */
using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// Each method either builds a Smark.Data condition on CONFIRM_FLOW fields or formats an Oracle
    /// SQL string and takes the first table of the DataSet that CommonDAL returns; no state is kept
    /// between calls.
    /// </summary>
    public class CONFIRM_FLOWDAL
    {
        /// <summary>
        /// Every construction calls the static CommonDAL.InitConnection first, so callers get a
        /// connection set up simply by creating this class before any query runs.
        /// </summary>
        public CONFIRM_FLOWDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// Doubles each single quote so a value can be placed inside a quoted SQL literal, for
        /// example O'Neil becomes O''Neil; null passes through as null, and string.Format then
        /// writes it as nothing between the quotes.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 序列

        /// <summary>
        /// Each call consumes one value from the Oracle sequence, even if the caller never saves a
        /// record with it, so gaps in ids are normal.
        /// </summary>
        public int GetSequence()
        {
            string sql = string.Format("select S_CONTRACT_CONFIRM_FLOW.NEXTVAL from dual");

            // The sequence value is read as decimal, then turned to a string and parsed as int; a
            // value above int.MaxValue (2147483647) makes int.Parse throw an OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        #endregion

        // <summary>
        /// 获取全部数据
        /// </summary>
        public IList<CONFIRM_FLOW> GetAllCONFIRM_FLOWList()
        {
            // Returns only live rows (delete_flag '0'); the query has no ordering, so callers must
            // not rely on row order.
            return
            (
                CONFIRM_FLOW.delete_flag == "0"
            ).List<CONFIRM_FLOW>();
        }

        // <summary>
        /// 根据自增id获取对象，逻辑删除的不返回
        /// </summary>
        public CONFIRM_FLOW GetCONFIRM_FLOWByID(int contract_confirm_id)
        {
            // Both conditions must hold, so a soft-deleted id gives whatever ListFirst yields when
            // nothing matches, not the deleted row.
            return
            (
                CONFIRM_FLOW.contract_confirm_id == contract_confirm_id
                &
                CONFIRM_FLOW.delete_flag == "0"
            ).ListFirst<CONFIRM_FLOW>();
        }

        // <summary>
        /// 修改
        /// </summary>
        public int UpdateCONFIRM_FLOW(CONFIRM_FLOW confirm_flow)
        {
            // Matches on the id alone, without the delete_flag check, so a soft-deleted row is
            // still updated; the int returned is what Edit reports.
            return
            (
                CONFIRM_FLOW.contract_confirm_id == confirm_flow.CONTRACT_CONFIRM_ID
            ).Edit<CONFIRM_FLOW>(o =>
            {
                // Only the fields assigned in this lambda are written; DELETE_FLAG and PROCESSID
                // are left as they are in the database whatever the passed object holds.
                o.CONTRACT_CHANGE_ID = confirm_flow.CONTRACT_CHANGE_ID;
                o.K2_FLAG = confirm_flow.K2_FLAG;
                o.K2_TIME = confirm_flow.K2_TIME;
                o.K2_SUM = confirm_flow.K2_SUM;
                o.OPER_ID = confirm_flow.OPER_ID;
                o.OPER_TIME = confirm_flow.OPER_TIME;

                //2015.1.19添加老版本本合同确认单编号
                o.CONTRACT_CONFIRM_DISPLAY_ID = confirm_flow.CONTRACT_CONFIRM_DISPLAY_ID;
                // These three are copied like the others, so a caller passing a partly filled
                // object overwrites the stored contact id, finish date and object id with its
                // values, including nulls.
                o.CONTRACT_CONTACT_ID = confirm_flow.CONTRACT_CONTACT_ID;
                o.FINISH_DATE = confirm_flow.FINISH_DATE;
                o.OBJ_ID = confirm_flow.OBJ_ID;
            });
        }

        /// <summary>
        /// 更新合同确认单状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalCONFIRM_FLOWByID(int id, string k2_flag, string k2_time)
        {
            // Writes only the two status fields for the given id; like UpdateCONFIRM_FLOW it does
            // not check delete_flag.
            return (CONFIRM_FLOW.contract_confirm_id == id).Edit<CONFIRM_FLOW>(o =>
            {

                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }

        /// <summary>
        /// Same as the three-argument overload, but it also stores the passed flowId in PROCESSID,
        /// which GetCONFIRM_FLOWByCID_FY later returns as the processid column.
        /// </summary>
        public int ApprovalCONFIRM_FLOWByID(int id, string k2_flag, string k2_time,string flowId)
        {
            return (CONFIRM_FLOW.contract_confirm_id == id).Edit<CONFIRM_FLOW>(o =>
            {

                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
                o.PROCESSID = flowId;
            });
        }

        public DataTable GetCONFIRM_FLOW_K2ByID(int id)
        {
            // One confirmation joined to its cost object, contract change, contact flow and
            // contract. The (+) on t3 makes the change optional: a confirmation with no change, or
            // with a deleted one, still returns one row with a null change display id, because the
            // delete_flag test on t3 is also marked (+) and so does not filter the outer row.
            string sql = string.Format(@"select t1.contract_confirm_id,
                                                   t2.obj_display_id,
                                                   t2.obj_name,
                                                   t1.contract_confirm_display_id,
                                                   t3.contract_change_display_id,
                                                   t4.contact_display_id,
                                                   t4.remark,
                                                   t5.contract_display_id,
                                                   t5.contract_name,
                                                   t4.change_unit cc_unit,
                                                   t4.professional
                                              from contract_confirm_flow t1,
                                                   cost_obj              t2,
                                                   contract_change       t3,
                                                   contract_contact_flow t4,
                                                   contract_info         t5
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_change_id = t3.contract_change_id(+)
                                               and t1.contract_contact_id = t4.contact_id
                                               and t4.contract_id = t5.contract_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag(+) = '0'
                                               and t4.delete_flag = '0'
                                               and t5.delete_flag = '0'
                                               and t1.contract_confirm_id = {0}
                                            ", id);
            // Gives an empty table when the id does not exist, is deleted, or any inner-joined
            // parent (cost object, contact flow, contract) is missing or deleted.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetCONFIRM_FLOW_ECByID(int id)
        {
            // The joins match GetCONFIRM_FLOW_K2ByID, plus bas_company as an inner join. A cost
            // object whose company_id has no bas_company row therefore drops the whole result,
            // even though no t6 column is selected.
            string sql = string.Format(@"select t1.contract_confirm_id,
                                                   t2.obj_display_id,
                                                   t2.obj_name,
                                                   t1.contract_confirm_display_id,
                                                   t3.contract_change_display_id,
                                                   t4.contact_display_id,
                                                   t4.remark,
                                                   t5.contract_display_id,
                                                   t5.contract_name,
                                                   nvl(decode(INSTR(t4.change_unit,'|',1),0,t4.change_unit,SUBSTR(t4.change_unit,INSTR(t4.change_unit,'|',1)+1)),'-') cc_unit,
                                                   t4.professional,
                                                   to_char(to_date(t1.finish_date,'yyyy-mm-dd'),'yyyy-mm-dd') finish_date,
                                                   t2.ec_prj_sob company_code
                                              from contract_confirm_flow t1,
                                                   cost_obj              t2,
                                                   contract_change       t3,
                                                   contract_contact_flow t4,
                                                   contract_info         t5,
                                                   bas_company           t6
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_change_id = t3.contract_change_id(+)
                                               and t1.contract_contact_id = t4.contact_id
                                               and t4.contract_id = t5.contract_id
                                               and t2.company_id = t6.company_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag(+) = '0'
                                               and t4.delete_flag = '0'
                                               and t5.delete_flag = '0'
                                               and t1.contract_confirm_id= {0}
                                            ", id);
            // Returns the first table of the result; if nothing matches it is an empty table
            // rather than null.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        // <summary>
        /// 创建
        /// </summary>
        public int CreateCONFIRM_FLOW(CONFIRM_FLOW confirm_flow)
        {
            // Sets the live flag on the caller's own object before saving, so the record shows up
            // in the delete_flag '0' queries above; the id is not assigned here and must already
            // be set, for example from GetSequence.
            confirm_flow.DELETE_FLAG = "0";
            return DBContext.Save(confirm_flow);
        }

        // <summary>
        /// 删除
        /// </summary>
        public int RemoveCONFIRM_FLOW(List<string> contract_confirm_idList)
        {
            // Soft-deletes by setting DELETE_FLAG to '1' on every row whose id is compared against
            // the whole array of string ids; rows are kept, so the other tables' links to them
            // stay valid.
            return
            (
                CONFIRM_FLOW.contract_confirm_id == contract_confirm_idList.ToArray()
            ).Edit<CONFIRM_FLOW>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// Single-id form of the soft delete; it does not check whether the row was already
        /// deleted, so removing it twice just writes '1' again.
        /// </summary>
        public int RemoveCONFIRM_FLOW(int contract_confirm_id)
        {
            return
            (
                CONFIRM_FLOW.contract_confirm_id == contract_confirm_id
            ).Edit<CONFIRM_FLOW>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        public DataTable GetCONFIRM_FLOWByCID(int obj_id, string contract_change_display_id, string contact_display_id, string partnerb_unit, string contract_display_id, string confrim_display_id,
            string wf_state, string user_id)
        {
            // Base search for one cost object. The change is outer-joined, but contract, contact
            // flow, cost object and bas_user are inner joins, so a confirmation whose oper_id has
            // no bas_user row is left out. obj_id is an int, so formatting it into the string
            // cannot break the quoting.
            string sql = string.Format(@"select a.contract_confirm_id,
                                                   a.k2_flag,
                                                   a.contract_change_id,
                                                   a.contract_contact_id,
                                                   a.contract_confirm_display_id,
                                                   a.finish_date,
                                                   b.contract_change_display_id,
                                                   c.contract_display_id,
                                                   c.contract_name,
                                                   d.remark,
                                                   d.change_unit,
                                                   d.professional,
                                                   d.contact_display_id,
                                                   a.oper_id,
                                                   a.oper_time,
                                                   a.obj_id,
                                                   e.obj_name,
                                                   e.obj_display_id,
                                                   f.login_name
                                              from contract_confirm_flow a,
                                                   contract_change       b,
                                                   contract_info         c,
                                                   contract_contact_flow d,
                                                   cost_obj              e,
                                                   bas_user              f
                                             where a.contract_change_id = b.contract_change_id(+)
                                               and a.contract_contact_id = d.contact_id
                                               and d.contract_id = c.contract_id
                                               and a.obj_id = e.obj_id
                                               and a.oper_id = f.user_id
                                               and a.obj_id = {0}
                                               and a.delete_flag = '0'
                                               and b.delete_flag(+) = '0'
                                               and c.delete_flag = '0'
                                               and d.delete_flag = '0'
                                               and e.delete_flag = '0'
                                            ", obj_id);
            // Each non-empty text filter adds a LIKE '%value%' substring match after its quotes
            // are doubled. Null and empty both mean no filter, and all filters are combined with
            // AND.
            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                // This filter is on b, the outer-joined change. A confirmation without a change
                // has null here and never matches, so setting it effectively drops those rows.
                sql += string.Format(@"  and b.contract_change_display_id like '%{0}%'", EscapeSqlValue(contract_change_display_id));
            }
            if (!string.IsNullOrEmpty(contact_display_id))
            {
                sql += string.Format(@" and d.contact_display_id like '%{0}%'", EscapeSqlValue(contact_display_id));
            }
            if (!string.IsNullOrEmpty(partnerb_unit))
            {
                sql += string.Format(@" and c.partnerb_unit like '%{0}%'", EscapeSqlValue(partnerb_unit));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(@" and c.contract_display_id like '%{0}%'", EscapeSqlValue(contract_display_id));
            }
            if (!string.IsNullOrEmpty(confrim_display_id))
            {
                sql += string.Format(@" and a.contract_confirm_display_id like '%{0}%'", EscapeSqlValue(confrim_display_id));
            }
            // wf_state '0' keeps the given user's rows whose k2_flag is '0'; '1' keeps that user's
            // rows with any other k2_flag; any other value, including null, adds no state or user
            // filter. The result has no ORDER BY.
            if (wf_state == "0")
            {
                sql += string.Format(@" and a.k2_flag='0' and a.oper_id='{0}'", EscapeSqlValue(user_id));
            }
            if (wf_state == "1")
            {
                sql += string.Format(@" and a.k2_flag<>'0' and a.oper_id='{0}'", EscapeSqlValue(user_id));
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Count query with the same joins and text filters as GetCONFIRM_FLOWByCID, intended to
        /// pair with the paged GetCONFIRM_FLOWByCID_FY, whose wf_state handling it copies.
        /// </summary>
        public int GetCONFIRM_FLOWByCID_COUNT(int obj_id, string contract_change_display_id, string contact_display_id, string partnerb_unit, string contract_display_id, string confrim_display_id,
            string wf_state, string user_id)
        {
            string sql = string.Format(@"select count(*)
                                              from contract_confirm_flow a,
                                                   contract_change       b,
                                                   contract_info         c,
                                                   contract_contact_flow d,
                                                   cost_obj              e,
                                                   bas_user              f
                                             where a.contract_change_id = b.contract_change_id(+)
                                               and a.contract_contact_id = d.contact_id
                                               and d.contract_id = c.contract_id
                                               and a.obj_id = e.obj_id
                                               and a.oper_id = f.user_id
                                               and a.obj_id = {0}
                                               and a.delete_flag = '0'
                                               and b.delete_flag(+) = '0'
                                               and c.delete_flag = '0'
                                               and d.delete_flag = '0'
                                               and e.delete_flag = '0'
                                            ", obj_id);
            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                sql += string.Format(@"  and b.contract_change_display_id like '%{0}%'", EscapeSqlValue(contract_change_display_id));
            }
            if (!string.IsNullOrEmpty(contact_display_id))
            {
                sql += string.Format(@" and d.contact_display_id like '%{0}%'", EscapeSqlValue(contact_display_id));
            }
            if (!string.IsNullOrEmpty(partnerb_unit))
            {
                sql += string.Format(@" and c.partnerb_unit like '%{0}%'", EscapeSqlValue(partnerb_unit));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(@" and c.contract_display_id like '%{0}%'", EscapeSqlValue(contract_display_id));
            }
            if (!string.IsNullOrEmpty(confrim_display_id))
            {
                sql += string.Format(@" and a.contract_confirm_display_id like '%{0}%'", EscapeSqlValue(confrim_display_id));
            }
            // Here any non-empty wf_state is matched exactly against k2_flag, with no oper_id
            // condition, unlike the '0'/'1' branches of GetCONFIRM_FLOWByCID.
            if (!string.IsNullOrEmpty(wf_state))
            {
                sql += string.Format(@" and a.k2_flag='{0}' ", EscapeSqlValue(wf_state));
            }
            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];

            // count(*) without GROUP BY always yields one row, so the 0 fallback only covers an
            // unexpected empty or null table; the value is parsed as int from its string form.
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            return 0;
        }

        /// <summary>
        /// Paged form of the search: the same filters as GetCONFIRM_FLOWByCID_COUNT, plus the
        /// processid column, wrapped in Oracle's nested ROWNUM pattern so that numbering happens
        /// after sorting.
        /// </summary>
        public DataTable GetCONFIRM_FLOWByCID_FY(int obj_id, string contract_change_display_id, string contact_display_id, string partnerb_unit, string contract_display_id, string confrim_display_id,
            string wf_state, string user_id, int pageindex, int pagesize)
        {
            string sql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(select a.contract_confirm_id,
                                                   a.k2_flag,
                                                   a.contract_change_id,
                                                   a.contract_contact_id,
                                                   a.contract_confirm_display_id,
                                                   a.finish_date,
                                                   b.contract_change_display_id,
                                                   c.contract_display_id,
                                                   c.contract_name,
                                                   d.remark,
                                                   d.change_unit,
                                                   d.professional,
                                                   d.contact_display_id,
                                                   a.oper_id,
                                                   a.oper_time,
                                                   a.obj_id,
                                                   e.obj_name,
                                                   e.obj_display_id,
                                                   f.login_name,
                                                   a.processid
                                              from contract_confirm_flow a,
                                                   contract_change       b,
                                                   contract_info         c,
                                                   contract_contact_flow d,
                                                   cost_obj              e,
                                                   bas_user              f
                                             where a.contract_change_id = b.contract_change_id(+)
                                               and a.contract_contact_id = d.contact_id
                                               and d.contract_id = c.contract_id
                                               and a.obj_id = e.obj_id
                                               and a.oper_id = f.user_id
                                               and a.obj_id = {0}
                                               and a.delete_flag = '0'
                                               and b.delete_flag(+) = '0'
                                               and c.delete_flag = '0'
                                               and d.delete_flag = '0'
                                               and e.delete_flag = '0'
                                            ", obj_id);
            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                sql += string.Format(@"  and b.contract_change_display_id like '%{0}%'", EscapeSqlValue(contract_change_display_id));
            }
            if (!string.IsNullOrEmpty(contact_display_id))
            {
                sql += string.Format(@" and d.contact_display_id like '%{0}%'", EscapeSqlValue(contact_display_id));
            }
            if (!string.IsNullOrEmpty(partnerb_unit))
            {
                sql += string.Format(@" and c.partnerb_unit like '%{0}%'", EscapeSqlValue(partnerb_unit));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(@" and c.contract_display_id like '%{0}%'", EscapeSqlValue(contract_display_id));
            }
            if (!string.IsNullOrEmpty(confrim_display_id))
            {
                sql += string.Format(@" and a.contract_confirm_display_id like '%{0}%'", EscapeSqlValue(confrim_display_id));
            }
            // As in the count, wf_state is compared directly with k2_flag; keeping the two methods
            // identical here keeps the total count consistent with the pages.
            if (!string.IsNullOrEmpty(wf_state))
            {
                sql += string.Format(@" and a.k2_flag='{0}' ", EscapeSqlValue(wf_state));
            }
            // The sort must sit inside the innermost query: ROWNUM is assigned to rows as they
            // leave that subquery, so numbering follows newest oper_time first. Rows with equal
            // oper_time have no fixed order and can move between pages.
            sql += " order by a.oper_time desc ";
            // For pageindex 3 and pagesize 10 this keeps rows with ROWNUM <= 30 and then rn > 20,
            // which is rows 21 to 30. pageindex is 1-based, so pageindex 1 gives rows 1 to
            // pagesize; the outer alias a here is a new alias and does not refer to the table a
            // inside.
            sql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageindex - 1) * pagesize, (pageindex) * pagesize);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetCONFIRM_FLOWBy_ID(int obj_id, int contract_confirm_id)
        {
            // Same columns and joins as GetCONFIRM_FLOWByCID, restricted to one confirmation
            // within one cost object. The result is empty if the id belongs to another obj_id, is
            // deleted, or fails any inner join.
            string sql = string.Format(@"select a.contract_confirm_id,
                                                   a.k2_flag,
                                                   a.contract_change_id,
                                                   a.contract_contact_id,
                                                   a.contract_confirm_display_id,
                                                   a.finish_date,
                                                   b.contract_change_display_id,
                                                   c.contract_display_id,
                                                   c.contract_name,
                                                   d.remark,
                                                   d.change_unit,
                                                   d.professional,
                                                   d.contact_display_id,
                                                   a.oper_id,
                                                   a.oper_time,
                                                   a.obj_id,
                                                   e.obj_name,
                                                   e.obj_display_id,
                                                   f.login_name
                                              from contract_confirm_flow a,
                                                   contract_change       b,
                                                   contract_info         c,
                                                   contract_contact_flow d,
                                                   cost_obj              e,
                                                   bas_user              f
                                             where a.contract_change_id = b.contract_change_id(+)
                                               and a.contract_contact_id = d.contact_id
                                               and d.contract_id = c.contract_id
                                               and a.obj_id = e.obj_id
                                               and a.oper_id = f.user_id
                                               and a.obj_id = {0}
                                               and a.delete_flag = '0'
                                               and b.delete_flag(+) = '0'
                                               and c.delete_flag = '0'
                                               and d.delete_flag = '0'
                                               and e.delete_flag = '0'
                                               and contract_confirm_id = {1}
                                            ", obj_id, contract_confirm_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Returns the rows for a selection list within one cost object; type chooses the query.
        /// </summary>
        public DataTable GetCONFIRM_FLOWByOTID(int obj_id, int type)
        {
            string sql = string.Empty;
            // Type 0 lists the object's live contract changes whose k2_flag is '2', ordered by
            // display id.
            if (type == 0)
            {
                sql = string.Format(@"select a.contract_change_id change_id,
                                               a.contract_change_display_id change_DISPLAY_ID,
                                               a.remark,k2_flag
                                          from contract_change a
                                         where obj_id = {0}
                                           and k2_flag = '2'
                                           and a.delete_flag = '0'
                                         order by contract_change_display_id
                                            ", obj_id);
            }
            // Type 1 lists live contact flows with k2_flag '2' that are not tied to a change
            // contract (null or 0) and have no CHANGE_GLIDENO.
            if (type == 1)
            {
                sql = string.Format(@"select a.contract_change_id change_id,
                                               b.contract_change_display_id change_display_id,
                                               a.remark,
                                               a.contact_id,
                                               a.contact_display_id,
                                               a.contract_id,
                                               c.contract_display_id,
                                               c.contract_name,
                                               a.professional,
                                               a.change_unit unit,
                                               a.k2_flag
                                          from contract_contact_flow a, contract_change b, contract_info c
                                         where a.contract_change_id = b.contract_change_id(+)
                                           and a.contract_id = c.contract_id
                                           and a.obj_id = {0}
                                           and a.k2_flag = '2'
                                           and a.delete_flag = '0'
                                           and b.delete_flag(+) = '0'
                                           and c.delete_flag = '0'
                                           and (a.change_contract_id is null or a.change_contract_id = 0)
                                           and a.CHANGE_GLIDENO is NULL
                                           and not exists(select 1 from contract_confirm_flow d where d.contract_contact_id=a.contact_id and d.delete_flag='0' and k2_flag<>'3')
                                         order by contact_display_id
                                            ", obj_id);
            }

            // Types 2 and 3 run the same query. It lists confirmations with k2_flag '2' that have
            // no live fee confirmation other than ones with k2_flag '3'. contract_change is an
            // inner join here, so confirmations without a change are left out.
            if (type == 2 || type == 3)
            {
                sql = string.Format(@"select a.contract_change_id change_id,
                                               b.contract_change_display_id change_display_id,
                                               c.remark,
                                               a.contract_contact_id contact_id,
                                               c.contact_display_id,
                                               a.contract_confirm_id confirm_id,
                                               a.contract_confirm_display_id confirm_display_id,
                                               c.contract_id,
                                               d.contract_display_id,
                                               d.contract_name,
                                               c.change_unit unit,
                                               c.professional,
                                               d.usable_sum contract_sum,
                                               c.accept_sum contact_sum 
                                          from contract_confirm_flow a,
                                               contract_change       b,
                                               contract_contact_flow c,
                                               contract_info         d
                                         where a.contract_change_id = b.contract_change_id
                                           and a.contract_contact_id = c.contact_id
                                           and c.contract_id = d.contract_id
                                           and a.obj_id = {0}
                                           and a.k2_flag = '2'
                                           and not exists(select 1 from contract_fee_confirm_flow d where d.contract_confirm_id=a.contract_confirm_id and d.delete_flag='0' and k2_flag<>'3')
                                           and a.delete_flag = '0'
                                           and b.delete_flag = '0'
                                           and c.delete_flag = '0'
                                           and d.delete_flag = '0'
                                         order by contract_confirm_display_id
                                            ", obj_id);
            }

            // Type 4 lists contact flows that do have a CHANGE_GLIDENO and have no live
            // CONTRACT_SXFYQR row for the contact, newest first.
            if (type == 4)
            {
                sql = string.Format(@"select a.contract_change_id change_id,
                                               b.contract_change_display_id change_display_id,
                                               a.remark,
                                               a.contact_id,
                                               a.contact_display_id,
                                               a.contract_id,
                                               c.contract_display_id,
                                               c.contract_name,
                                               a.professional,
                                               a.change_unit unit,
                                               a.k2_flag,
                                               a.CHANGE_RANGE
                                          from contract_contact_flow a, contract_change b, contract_info c,CONTRACT_CONTACT_RETURN d
                                         where a.contract_change_id = b.contract_change_id(+)
                                           and a.contract_id = c.contract_id
										   and a.CONTACT_ID = d.CONTACT_ID(+)
                                           and a.obj_id ={0}
                                           and a.k2_flag = '2'
                                           and a.delete_flag = '0'
                                           and b.delete_flag(+) = '0'
                                           and c.delete_flag = '0'
                                           and a.CHANGE_GLIDENO is not NULL
										   and d.RETURN_STATUS = '已回复'
                                           and not exists(select 1 from CONTRACT_SXFYQR e where e.CONTRACT_CONTACT_ID=a.CONTACT_ID and e.delete_flag='0')
                                         order by a.OPER_TIME DESC", obj_id);
            }

            // A type outside 0 to 4 matches no branch, and the string.Empty initial value is what
            // gets passed to GetDataSet.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Parallel to GetCONFIRM_FLOWByOTID for the fee side. Types 0 and 1 are the same queries
        /// with fewer columns, and type 1 omits the change-contract and CHANGE_GLIDENO conditions;
        /// there is no type 4.
        /// </summary>
        public DataTable GetCONFIRM_FLOWByOTID_isFEE(int obj_id, int type)
        {
            string sql = string.Empty;
            if (type == 0)
            {
                sql = string.Format(@"select a.contract_change_id change_id,
                                               a.contract_change_display_id change_DISPLAY_ID,
                                               a.remark
                                          from contract_change a
                                         where obj_id = {0}
                                           and k2_flag = '2'
                                           and a.delete_flag = '0'
                                         order by contract_change_display_id
                                            ", obj_id);
            }
            // Without the change_contract_id and CHANGE_GLIDENO tests used in
            // GetCONFIRM_FLOWByOTID type 1, this list can include contact flows that carry a
            // change glide number or a change contract.
            if (type == 1)
            {
                sql = string.Format(@"select a.contract_change_id change_id,
                                               b.contract_change_display_id change_display_id,
                                               a.remark,
                                               a.contact_id,
                                               a.contact_display_id,
                                               a.contract_id,
                                               c.contract_display_id,
                                               c.contract_name,
                                               a.professional,
                                               a.change_unit unit
                                          from contract_contact_flow a, contract_change b, contract_info c
                                         where a.contract_change_id = b.contract_change_id(+)
                                           and a.contract_id = c.contract_id
                                           and a.obj_id = {0}
                                           and a.k2_flag = '2'
                                           and a.delete_flag = '0'
                                           and b.delete_flag(+) = '0'
                                           and c.delete_flag = '0'
                                           and not exists(select 1 from contract_confirm_flow d where d.contract_contact_id=a.contact_id and d.delete_flag='0' and k2_flag<>'3')
                                         order by contact_display_id
                                            ", obj_id);
            }

            // Unlike the type 2/3 query in GetCONFIRM_FLOWByOTID, this one does not join
            // contract_change at all. Confirmations without a change are therefore included, and
            // no change display id is returned.
            if (type == 2 || type == 3)
            {
                sql = string.Format(@"select a.contract_change_id change_id,
                                                c.remark,
                                                a.contract_contact_id contact_id,
                                                c.contact_display_id,
                                                a.contract_confirm_id confirm_id,
                                                a.contract_confirm_display_id confirm_display_id,
                                                c.contract_id,
                                                d.contract_display_id,
                                                d.contract_name,
                                                c.change_unit unit,
                                                c.professional,
                                                d.usable_sum contract_sum,
                                                c.accept_sum contact_sum 
                                           From contract_confirm_flow a,
                                                contract_contact_flow c,
                                                contract_info d
                                          where a.contract_contact_id = c.contact_id
                                                and c.contract_id = d.contract_id
                                                and a.obj_id = {0}
                                                and a.k2_flag = 2
                                                and not exists(select 1 from contract_fee_confirm_flow d where d.contract_confirm_id=a.contract_confirm_id and d.delete_flag='0' and d.k2_flag<>'3')
                                                and a.delete_flag = '0'
                                                and c.delete_flag = '0'
                                                and d.delete_flag = '0'
                                                order by contract_confirm_display_id
                                            ", obj_id);
            }
            // Any type other than 0 to 3 leaves sql as string.Empty when GetDataSet is called.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
    }
}
