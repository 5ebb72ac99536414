/*
 * Reads and writes the contract payment records held in CONTRACT_PAY, using two paths.
 * Single-table lookups, updates and soft deletes go through PAY entity Expressions from
 * Smark.Data. Joined browse, paging, count and export queries are built as Oracle SQL text and run
 * through CommonDAL.GetDataSet, which returns the first table. Deletion is soft: DELETE_FLAG "0"
 * marks a live row and "1" a removed one, and every read of CONTRACT_PAY keeps only "0". Each
 * paged method and its count method take the same filter arguments and must get the same values,
 * or the total will not match the pages. Free text passes through Escape and id lists through
 * ToIdList before it is spliced into SQL.
 */
using System;
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Common.Utility;
using Smark.Data.Mappings;
using System.Data;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// Holds no state of its own. Each method builds its query from its arguments alone, so one
    /// instance can serve any number of calls.
    /// </summary>
    public class PAYDAL
    {
        /// <summary>
        /// Calls CommonDAL.InitConnection on every construction, so the Expression, DBContext and
        /// CommonDAL calls in the methods below run only after it.
        /// </summary>
        public PAYDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal without ending
        /// it early, e.g. a'b becomes a''b. A null input comes back as null, and string.Format
        /// turns a null argument into empty text, so a null filter becomes '%%' in a LIKE pattern.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated id string into a clean numeric list for an IN clause. For
        /// example, "'3', 5" yields "3,5". A null input fails at Split, and any empty or
        /// non-numeric part makes long.Parse throw, so the whole query is abandoned before any SQL
        /// runs.
        /// </summary>
        private static string ToIdList(string ids)
        {
            List<string> parts = new List<string>();
            foreach (string part in ids.Split(','))
            {
                // Trim strips spaces and single quotes from both ends, so quoted ids are accepted.
                // Reformatting the parsed long means only digits, with an optional minus sign,
                // reach the SQL.
                parts.Add(long.Parse(part.Trim(' ', '\'')).ToString());
            }
            return string.Join(",", parts);
        }

        /// <summary>
        /// Takes the next value of the S_CONTRACT_PAY Oracle sequence, selected from dual so that
        /// exactly one row comes back. Each call uses up a value even if the caller never saves a
        /// record with it.
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_CONTRACT_PAY.NEXTVAL from dual";

            // The sequence value arrives as a decimal and is converted back through its text form.
            // A value outside the int range makes int.Parse throw an OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获得所有的到款记录
        /// </summary>
        /// <returns></returns>
        public IList<PAY> GetAllPAYList()
        {
            // Returns every live record with no other condition, so the result grows with the
            // whole table.
            Expression where = PAY.delete_flag == "0";

            return where.List<PAY>();
        }

        /// <summary>
        /// 通过PAY_ID获得到款记录对象
        /// </summary>
        /// <param name="pay_id"></param>
        /// <returns></returns>
        public PAY GetPAYByID(int pay_id)
        {
            // Both the id and DELETE_FLAG "0" must match. A soft-deleted id therefore behaves like
            // one that never existed, and ListFirst yields the first match.
            Expression where = PAY.pay_id == pay_id & PAY.delete_flag == "0";

            return where.ListFirst<PAY>();        
        }

        /// <summary>
        /// 通过PAY_DISPLAY_ID获得到款记录对象
        /// </summary>
        public PAY GetPAYByDisPlayID(String pay_display_id)
        {
            // Matches the display id exactly, not with LIKE. If the same display id appears on
            // more than one live row, ListFirst returns just the first.
            Expression where = PAY.pay_display_id == pay_display_id & PAY.delete_flag == "0";

            return where.ListFirst<PAY>();
        }
        /// <summary>
        /// 通过公司ID和加急标识获取到款列表
        /// </summary>
        /// <returns></returns>
        public IList<PAY> GETPAYByCID(int cid)
        {
            // Keeps only live rows of one company whose URGENT_FLAG is "1". Other urgent values
            // and non-urgent rows are left out.
            Expression where = PAY.delete_flag == "0" & PAY.urgent_flag == "1" & PAY.company_id == cid;
            return where.List<PAY>();
        }
        /// <summary>
        /// 通过是否是特殊类型得到到款List
        /// k2_flag  1审核中2审核通过 3审核退回 4重新审核 5审核退回重审 6删除
        /// </summary>
        public IList<PAY> GetPayListByTypeId(int typeid)
        {
            // Filters on payment type, and K2_FLAG must also be "2", which the summary above lists
            // as approved. Records still in review or sent back are left out.
            Expression where = PAY.delete_flag == "0" & PAY.k2_flag == "2" & PAY.payment_type_id == typeid;
            return where.List<PAY>();
        }

        /// <summary>
        /// 通过RID查询该请款单下的所有已到款的总额
        /// </summary>
        /// <param name="pay_id">到款的ID（编辑时调用必须传入目的是排除编辑主键与数据库得到款ID重复的bug）</param>
        public double GetPAYSUMByRID(int rid, int pay_id)
        {
            // Sums PAY_SUM over the live records of one payment request, leaving out the record
            // given as pay_id. When editing, pass the edited record's id so its old amount is not
            // counted twice. A pay_id that matches no row excludes nothing.
            Expression where = PAY.requestpay_id == rid & PAY.delete_flag == "0" & PAY.pay_id != pay_id;

            // Example: a request has live records 10 for 100 and 20 for 50. Calling with rid of
            // that request and pay_id 20 returns 100, and the caller can add the new amount for
            // record 20.
            return where.Sum<double, PAY>("pay_sum");
        }

        /// <summary>
        /// 更新到款记录
        /// </summary>
        /// <param name="pay"></param>
        /// <returns></returns>
        public int UpdatePAY(PAY pay)
        {
            // The WHERE clause has only pay_id, not DELETE_FLAG, so a soft-deleted record can
            // still be updated, though it stays hidden from reads.
            Expression where = PAY.pay_id == pay.PAY_ID;

            // Copies the listed fields from the given object onto the stored row and returns what
            // Edit returns. DELETE_FLAG and PROCESSID are not in the list, so this method never
            // restores a removed record and never changes the process id. A new column must be
            // added here to be saved on update.
            return where.Edit<PAY>
                (
                    o =>
                    {
                        o.PAY_DISPLAY_ID = pay.PAY_DISPLAY_ID;
                        o.OBJ_ID = pay.OBJ_ID;
                        o.COMPANY_ID = pay.COMPANY_ID;
                        o.URGENT_FLAG = pay.URGENT_FLAG;
                        o.CONTRACT_REQUEST_FLAG = pay.CONTRACT_REQUEST_FLAG;
                        o.REQUESTPAY_ID = pay.REQUESTPAY_ID;
                        o.ERP_FLAG = pay.ERP_FLAG;
                        o.PARTNER_UNIT = pay.PARTNER_UNIT;               
                        o.BANK_ACCOUNT = pay.BANK_ACCOUNT;
                        o.PARTNER_CARD_NO = pay.PARTNER_CARD_NO;                        
                        o.FUND_TYPE = pay.FUND_TYPE;
                        o.INOUT_ACCOUNT = pay.INOUT_ACCOUNT;
                        o.REMARK = pay.REMARK;
                        o.OPER_ID = pay.OPER_ID; 
                        o.OPER_TIME = pay.OPER_TIME;
                        o.PAY_SUM = pay.PAY_SUM;
                        o.K2_FLAG = pay.K2_FLAG;
                        o.K2_TIME = pay.K2_TIME;
                        o.HS_TYPE = pay.HS_TYPE;     
                        o.HS_NAME = pay.HS_NAME;     
                        o.JS_TYPE = pay.JS_TYPE;     
                        o.INOUT_NAME = pay.INOUT_NAME;
                        o.PARTNER_UNIT_CODE = pay.PARTNER_UNIT_CODE;
                        o.DEPTCODE = pay.DEPTCODE;
                        o.CONTRACTCODE = pay.CONTRACTCODE;
                        o.DK_PARTNER_UNIT = pay.DK_PARTNER_UNIT;
                        o.DK_BANK_ACCOUNT = pay.DK_BANK_ACCOUNT;
                        o.DK_PARTNER_CARD_NO = pay.DK_PARTNER_CARD_NO;
                        o.TAXRATE = pay.TAXRATE;
                        o.TAXAMOUNT = pay.TAXAMOUNT;
                        o.PAYMENT_TYPE_ID = pay.PAYMENT_TYPE_ID;
                    }
                );
        }

        /// <summary>
        /// 新增到款记录
        /// </summary>
        /// <param name="pay"></param>
        /// <returns></returns>
        public int CreatePAY(PAY pay)
        {
            // Forces the record live, whatever the caller set, so it shows up in every read of
            // this class after Save.
            pay.DELETE_FLAG = "0";

            // PAY_ID is taken from the object as given. Callers that need a fresh key can get one
            // from GetSequence before calling this.
            return DBContext.Save(pay);
        }

        /// <summary>
        /// 批量删除到款记录
        /// </summary>
        ///  <param name="pay_idList"></param>
        /// <returns></returns>
        public int RemovePAY(List<string> pay_idList)
        {
            // Matches every id in the list in one statement. The ids stay strings and are handed
            // to the Expression without parsing.
            Expression where = PAY.pay_id == pay_idList.ToArray();

            // Soft delete: the rows stay in the table with DELETE_FLAG "1". Calling this again on
            // the same ids only sets the flag again.
            return where.Edit<PAY>(o => { o.DELETE_FLAG = "1"; });
        }

        /// <summary>
        /// 删除到款记录
        /// </summary>
        ///  <param name="pay_id"></param>
        /// <returns></returns>
        public int RemovePAY(int pay_id)
        {
            // Single-id form of the soft delete above. It does not check whether the record is
            // already removed.
            Expression where = PAY.pay_id == pay_id;

            return where.Edit<PAY>(o => { o.DELETE_FLAG = "1"; });
        }

        /// <summary>
        /// 通过项目ID取到款信息
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetPAYByOID(string obj_id, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit)
        {
            // Joins each payment to its project (B), operator (C), company (D), payment request
            // (E) and contract (F). An inner join drops any payment that lacks a matching row in
            // one of these. The payment-type table G is outer joined with (+), so a payment with
            // no type still appears. decode falls back to the request's own sums whenever
            // G.apply_sum is null, including when no type row matched.
            string sql = string.Format(@"SELECT A.*,
                                                   B.obj_display_id,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   D.COMPANY_NAME,
                                                   F.CONTRACT_DISPLAY_ID,
                                                   E.REQUESTPAY_DISPLAY_ID,
                                                   E.Partnerb_Unit,
                                                   E.Bank_Accountb,
                                                   E.PARTNERB_CARD_NO,
                                                   decode(g.apply_sum,null,E.Requestpay_Sum,g.apply_sum) Requestpay_Sum,
                                                   decode(g.apply_sum,null,E.Real_Sum,g.apply_sum) Real_Sum,
                                                   g.pay_status,
                                                   g.payment_type_name
                                              FROM CONTRACT_PAY        A,
                                                   COST_OBJ            B,
                                                   BAS_USER            C,
                                                   BAS_COMPANY         D,
                                                   CONTRACT_REQUESTPAY E,
                                                   CONTRACT_INFO       F,
                                                   CONTRACT_REQUESTPAY_PAYTYPE G
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.COMPANY_ID = D.COMPANY_ID
                                               AND A.REQUESTPAY_ID = E.REQUESTPAY_ID
                                               AND E.CONTRACT_ID = F.CONTRACT_ID
                                               AND A.Payment_Type_Id = G.Payment_Type_Id(+)
                                               AND A.DELETE_FLAG = '0'
                                               AND A.OBJ_ID in ({0})", ToIdList(obj_id));
            // Each optional filter is added only for a non-empty value, so passing null or "" for
            // every filter returns all live payments of the listed projects.
            if (!string.IsNullOrEmpty(pay_display_id))
            {
                sql += string.Format(" AND A.PAY_DISPLAY_ID LIKE '%{0}%'", Escape(pay_display_id));
            }
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND E.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Escape(requestpay_display_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                // k2_flag is compared exactly. Combining it with either date filter below only
                // returns rows when it is "2", since those filters also require k2_flag = '2'.
                sql += string.Format(" and A.k2_flag = '{0}'", Escape(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                // The begin date is compared as text with '000000' appended, and the end date with
                // '235959'. Any k2_time whose text starts with a day in the range, followed by an
                // hour, minute and second, falls inside both bounds.
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time >='{0}'||'000000') ", Escape(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time <='{0}'||'235959') ", Escape(k2_date_e));
            }
            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and E.Partnerb_Unit like '%{0}%' ", Escape(unit));
            }
            // Returns the first result table directly. A query with no matches gives an empty
            // table, not null.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        //到款浏览（分页）
        public DataTable GetPAYByOID_FY(int obj_id, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, int pageindex, int pagesize)
        {
            // Oracle paging in three layers. The innermost query filters and sorts, the middle one
            // numbers the sorted rows with ROWNUM and stops at the page end, and the outer one
            // drops rows up to the page start. ROWNUM has to be taken after the ORDER BY, which is
            // why the numbering sits in its own layer.
            string sql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(SELECT A.*,
                                                   B.obj_display_id,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   D.COMPANY_NAME,
                                                   E.REQUESTPAY_DISPLAY_ID,
                                                   E.Partnerb_Unit,
                                                   E.Bank_Accountb,
                                                   E.PARTNERB_CARD_NO,
                                                   decode(f.apply_sum,null,E.Requestpay_Sum,f.apply_sum) Requestpay_Sum,
                                                   decode(f.apply_sum,null,E.Real_Sum,f.apply_sum) Real_Sum,
                                                   e.ISPURCHASE,
                                                   e.PURCHASE_ID,
                                                   f.pay_status,
                                                   f.payment_type_name
                                              FROM CONTRACT_PAY        A,
                                                   COST_OBJ            B,
                                                   BAS_USER            C,
                                                   BAS_COMPANY         D,
                                                   CONTRACT_REQUESTPAY E,
                                                   CONTRACT_REQUESTPAY_PAYTYPE F
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.COMPANY_ID = D.COMPANY_ID
                                               AND A.REQUESTPAY_ID = E.REQUESTPAY_ID
                                               AND A.Payment_Type_Id = F.Payment_Type_Id(+)
                                               AND A.DELETE_FLAG = '0'
                                               AND A.OBJ_ID = {0}", obj_id);
            if (!string.IsNullOrEmpty(pay_display_id))
            {
                sql += string.Format(" AND A.PAY_DISPLAY_ID LIKE '%{0}%'", Escape(pay_display_id));
            }
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND E.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Escape(requestpay_display_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and A.k2_flag = '{0}'", Escape(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time >='{0}'||'000000') ", Escape(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time <='{0}'||'235959') ", Escape(k2_date_e));
            }
            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and E.Partnerb_Unit like '%{0}%' ", Escape(unit));
            }
            // Sorting by operation time and then by display id, both descending, gives rows with
            // the same time a fixed order, so a row does not move between pages from one call to
            // the next.
            sql += @"  order by a.oper_time desc,PAY_DISPLAY_ID desc ";
            // Argument {0} is the start offset and {1} the end. For example, pageindex 2 with
            // pagesize 20 keeps rn 21 to 40. A pageindex of 0 or less gives a negative or zero
            // bound and returns no rows.
            sql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageindex - 1) * pagesize, pageindex * pagesize);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        //到款浏览总数
        public int GetPAYByOID_COUNT(int obj_id, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit)
        {
            // Counts with the same inner joins and filters as GetPAYByOID_FY, without the
            // outer-joined payment-type table and the paging, so it reports the total the pager
            // divides into pages.
            string sql = string.Format(@"SELECT count(*)
                                              FROM CONTRACT_PAY        A,
                                                   COST_OBJ            B,
                                                   BAS_USER            C,
                                                   BAS_COMPANY         D,
                                                   CONTRACT_REQUESTPAY E
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.COMPANY_ID = D.COMPANY_ID
                                               AND A.REQUESTPAY_ID = E.REQUESTPAY_ID
                                               AND A.DELETE_FLAG = '0'
                                               AND A.OBJ_ID = {0}", obj_id);
            if (!string.IsNullOrEmpty(pay_display_id))
            {
                sql += string.Format(" AND A.PAY_DISPLAY_ID LIKE '%{0}%'", Escape(pay_display_id));
            }
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND E.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Escape(requestpay_display_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and A.k2_flag = '{0}'", Escape(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time >='{0}'||'000000') ", Escape(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time <='{0}'||'235959') ", Escape(k2_date_e));
            }
            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and E.Partnerb_Unit like '%{0}%' ", Escape(unit));
            }
            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];
            // COUNT(*) always returns one row, so the fallback of 0 only applies if GetDataSet
            // returns a table that is empty or null.
            if (dt != null && dt.Rows.Count> 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else return 0;
        }

        //现有到款浏览（按甲方单位）
        public DataTable GetPAYByPARTNERA_UNIT_FY(string partnera_unit, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, int pageindex, int pagesize)
        {
            // Paged browse by the party-A unit of the contract, with the same three-layer ROWNUM
            // paging as GetPAYByOID_FY. The unit is matched by substring, and an empty or null
            // value becomes '%%', which keeps every row whose PARTNERA_UNIT is not null. The sums
            // here are the request's own, with no payment-type fallback.
            string sql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(SELECT A.*,
                                                   B.obj_display_id,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   D.COMPANY_NAME,
                                                   E.REQUESTPAY_DISPLAY_ID,
                                                   E.Partnerb_Unit,
                                                   E.Bank_Accountb,
                                                   E.PARTNERB_CARD_NO,
                                                   E.Requestpay_Sum,
                                                   E.Real_Sum,
                                                   e.ISPURCHASE,
                                                   e.PURCHASE_ID
                                              FROM CONTRACT_PAY        A,
                                                   COST_OBJ            B,
                                                   BAS_USER            C,
                                                   BAS_COMPANY         D,
                                                   CONTRACT_REQUESTPAY E,
                                                   CONTRACT_INFO F
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.COMPANY_ID = D.COMPANY_ID
                                               AND A.REQUESTPAY_ID = E.REQUESTPAY_ID
                                               AND E.CONTRACT_ID = F.CONTRACT_ID
                                               AND A.DELETE_FLAG = '0'
                                               and F.PARTNERA_UNIT like '%{0}%'", Escape(partnera_unit));
            if (!string.IsNullOrEmpty(pay_display_id))
            {
                sql += string.Format(" AND A.PAY_DISPLAY_ID LIKE '%{0}%'", Escape(pay_display_id));
            }
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND E.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Escape(requestpay_display_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and A.k2_flag = '{0}'", Escape(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time >='{0}'||'000000') ", Escape(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time <='{0}'||'235959') ", Escape(k2_date_e));
            }
            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and E.Partnerb_Unit like '%{0}%' ", Escape(unit));
            }
            // Sorts only by operation time. Rows with the same time have no fixed order and may
            // shift between pages. The offsets follow the same pageindex and pagesize example as
            // GetPAYByOID_FY.
            sql += string.Format(@"order by a.oper_time desc ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageindex - 1) * pagesize, pageindex * pagesize);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        //现有到款浏览总数（按甲方单位）
        public int GetPAYByPARTNERA_UNIT_COUNT(string partnera_unit, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit)
        {
            // Total for GetPAYByPARTNERA_UNIT_FY. It uses the same joins and filters so that the
            // page count matches, and it returns 0 only when the result table is null or empty.
            string sql = string.Format(@"SELECT count(1)
                                              FROM CONTRACT_PAY        A,
                                                   COST_OBJ            B,
                                                   BAS_USER            C,
                                                   BAS_COMPANY         D,
                                                   CONTRACT_REQUESTPAY E,
                                                   CONTRACT_INFO F
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.COMPANY_ID = D.COMPANY_ID
                                               AND A.REQUESTPAY_ID = E.REQUESTPAY_ID
                                               AND E.CONTRACT_ID = F.CONTRACT_ID
                                               AND A.DELETE_FLAG = '0'
                                               and F.PARTNERA_UNIT like '%{0}%'", Escape(partnera_unit));
            if (!string.IsNullOrEmpty(pay_display_id))
            {
                sql += string.Format(" AND A.PAY_DISPLAY_ID LIKE '%{0}%'", Escape(pay_display_id));
            }
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND E.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Escape(requestpay_display_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and A.k2_flag = '{0}'", Escape(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time >='{0}'||'000000') ", Escape(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time <='{0}'||'235959') ", Escape(k2_date_e));
            }
            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and E.Partnerb_Unit like '%{0}%' ", Escape(unit));
            }
            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];
            // count(1) always yields one row, so the first cell is parsed as the total.
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else return 0;
        }

        //现有到款浏览（按甲方单位）
        public DataTable GetPAYByPARTNERA_UNIT(string partnera_unit, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit)
        {
            // Unpaged form of GetPAYByPARTNERA_UNIT_FY with the same joins and filters. It returns
            // every match at once, without ISPURCHASE and PURCHASE_ID.
            string sql = string.Format(@"SELECT A.*,
                                                   B.obj_display_id,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   D.COMPANY_NAME,
                                                   E.REQUESTPAY_DISPLAY_ID,
                                                   E.Partnerb_Unit,
                                                   E.Bank_Accountb,
                                                   E.PARTNERB_CARD_NO,
                                                   E.Requestpay_Sum,
                                                   E.Real_Sum
                                              FROM CONTRACT_PAY        A,
                                                   COST_OBJ            B,
                                                   BAS_USER            C,
                                                   BAS_COMPANY         D,
                                                   CONTRACT_REQUESTPAY E,
                                                   CONTRACT_INFO F
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.COMPANY_ID = D.COMPANY_ID
                                               AND A.REQUESTPAY_ID = E.REQUESTPAY_ID
                                               AND E.CONTRACT_ID = F.CONTRACT_ID
                                               AND A.DELETE_FLAG = '0'
                                               and F.PARTNERA_UNIT like '%{0}%'", Escape(partnera_unit));
            if (!string.IsNullOrEmpty(pay_display_id))
            {
                sql += string.Format(" AND A.PAY_DISPLAY_ID LIKE '%{0}%'", Escape(pay_display_id));
            }
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND E.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Escape(requestpay_display_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and A.k2_flag = '{0}'", Escape(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time >='{0}'||'000000') ", Escape(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                sql += string.Format(" and (A.k2_flag = '2' and A.k2_time <='{0}'||'235959') ", Escape(k2_date_e));
            }
            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and E.Partnerb_Unit like '%{0}%' ", Escape(unit));
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Lists the live payments of one project, optionally narrowed by the contract's party-B
        /// unit.
        /// </summary>
        public DataTable GetPAYByOID_TZ(int obj_id, string unit)
        {
            // The int goes into an IN list, so it matches exactly one project.
            // partnerb_unit_contract holds the contract's party-B unit next to the request's own
            // Partnerb_Unit column, so the two can be compared.
            string sql = string.Format(@"SELECT A.*,
                                                    B.obj_display_id,
                                                    B.OBJ_NAME,
                                                    C.LOGIN_NAME,
                                                    D.COMPANY_NAME,
                                                    E.REQUESTPAY_DISPLAY_ID,
                                                    E.Partnerb_Unit,
                                                    E.Bank_Accountb,
                                                    E.PARTNERB_CARD_NO,
                                                    E.Requestpay_Sum,
                                                    E.Real_Sum,
                                                    f.partnerb_unit partnerb_unit_contract
                                                FROM CONTRACT_PAY        A,
                                                    COST_OBJ            B,
                                                    BAS_USER            C,
                                                    BAS_COMPANY         D,
                                                    CONTRACT_REQUESTPAY E,
                                                    CONTRACT_INFO F
                                                WHERE A.OBJ_ID = B.OBJ_ID
                                                AND A.OPER_ID = C.USER_ID
                                                AND A.COMPANY_ID = D.COMPANY_ID
                                                AND A.REQUESTPAY_ID = E.REQUESTPAY_ID
                                                AND A.DELETE_FLAG = '0'
                                                AND E.CONTRACT_ID = F.CONTRACT_ID
                                                AND A.OBJ_ID in ({0})", obj_id);
            // This filter is on the contract's party-B unit (f), unlike the browse methods, where
            // unit filters the request's E.Partnerb_Unit.
            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and f.partnerb_unit like '%{0}%' ", Escape(unit));
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Live payments of one project whose request belongs to the given contract. The
        /// payment-type table is outer joined, and the sums fall back to the request's own figures
        /// in the same way as GetPAYByOID.
        /// </summary>
        public DataTable GetPAYByOCID(int obj_id, int contract_id)
        {
            string sql = string.Format(@"SELECT A.*,
                                                   B.obj_display_id,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   D.COMPANY_NAME,
                                                   E.REQUESTPAY_DISPLAY_ID,
                                                   E.Partnerb_Unit,
                                                   E.Bank_Accountb,
                                                   E.PARTNERB_CARD_NO,
                                                   decode(F.apply_sum,null,E.Requestpay_Sum,F.apply_sum) Requestpay_Sum,
                                                   decode(F.apply_sum,null,E.Real_Sum,F.apply_sum) Real_Sum,
                                                   f.pay_status,
                                                   F.payment_type_name
                                              FROM CONTRACT_PAY        A,
                                                   COST_OBJ            B,
                                                   BAS_USER            C,
                                                   BAS_COMPANY         D,
                                                   CONTRACT_REQUESTPAY E,
                                                   CONTRACT_REQUESTPAY_PAYTYPE F
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.COMPANY_ID = D.COMPANY_ID
                                               AND A.REQUESTPAY_ID = E.REQUESTPAY_ID
                                               AND A.Payment_Type_Id = F.Payment_Type_Id(+)
                                               and e.contract_id = {1}
                                               AND A.DELETE_FLAG = '0'
                                               AND A.OBJ_ID = {0}", obj_id, contract_id);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        //到款注册 得到银行账户库信息
        public DataTable GetDKHTList(string code, string name)
        {
            // The always-true 1=1 lets each optional filter start with " and". With both arguments
            // empty, the query returns every row of bas_debit_info.
            string sql = "select * from bas_debit_info where 1=1 ";
            if (!string.IsNullOrEmpty(name))
            {
                sql += string.Format(" and contractname like '%{0}%'", Escape(name));
            }
            if (!string.IsNullOrEmpty(code))
            {
                sql += string.Format(" and contractcode like '%{0}%'", Escape(code));
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable getFKByOID(int obj_id)
        {
            // Groups one project's live payments by the type name of their payment request, giving
            // the number of payments and the sum of real_sum for each type. Request types with no
            // matching bas_qk_type row are left out by the inner join.
            string sql = string.Format(@"select b.type_name, count(1) amount, sum(real_sum) sum 
                                              from contract_pay a,bas_qk_type b,contract_requestpay c
                                              where a.requestpay_id = c.requestpay_id
                                                and c.requestpay_type = b.type_no
                                                and a.obj_id = '{0}'
                                                and a.delete_flag = 0
                                              group by b.type_name", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        //通过创建到款关联请款 得到该请款下的所有到款记录
        public DataTable GetPAYByRequestID(int request_id)
        {
            // Returns every column of both tables for the live payments of one payment request.
            // Shared column names such as REQUESTPAY_ID and DELETE_FLAG appear once for each
            // table. A removed request returns nothing, even if its payments are live.
            string sql = string.Format(@"SELECT *
                                              FROM CONTRACT_PAY        A,
                                                   CONTRACT_REQUESTPAY B
                                             WHERE A.REQUESTPAY_ID = B.REQUESTPAY_ID
                                               AND B.REQUESTPAY_ID = {0}
                                               and a.delete_flag = 0 and b.delete_flag = 0", request_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        //到款提交后审核状态回填
        public int ApprovalPAYByID(int id, string k2_flag, string k2_time)
        {
            // Writes the review flag and time returned after submission, matching on id alone. A
            // soft-deleted record is updated too, and every other field is left as it is.
            Expression where = PAY.pay_id == id;

            return where.Edit<PAY>
                (
                    o =>
                    {
                        o.K2_FLAG = k2_flag;
                        o.K2_TIME = k2_time;
                    }

                );
        }

        /// <summary>
        /// Same as the three-argument form, and also stores the given flowId in PROCESSID, the only
        /// method here that writes that column.
        /// </summary>
        public int ApprovalPAYByID(int id, string k2_flag, string k2_time,string flowId)
        {
            Expression where = PAY.pay_id == id;

            return where.Edit<PAY>
                (
                    o =>
                    {
                        o.K2_FLAG = k2_flag;
                        o.K2_TIME = k2_time;
                        o.PROCESSID = flowId;
                    }

                );
        }

        /// <summary>
        /// 根据到款登记ID 得到该到款的推送EC信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetPAY_ECByID(int id)
        {
            // Builds one export row for a live payment and its live request. oper_time must be
            // text in yyyy-mm-dd hh24:mi:ss form, or to_date raises an error and the query fails.
            // decode turns the numeric js_type code into its label, and any other value into '-'.
            // pk_org and company_code come from the project row.
            string sql = string.Format(@"select a.pay_id,a.pay_display_id,d.prj_sob pk_org,
                                                   to_char(to_date(a.oper_time,'yyyy-mm-dd hh24:mi:ss'),'yyyy-mm-dd hh24:mi:ss') pay_date,
                                                   a.remark,
                                                   decode(a.js_type,0,'现金',1,'现金支票',2,'转账支票',3,'网银',4,'电汇',5,'信汇',6,'银行承兑汇票',7,'商业承兑汇票',8,'银行汇票',9,'委托收付款',10,'银企直联',11,'银行本票','-') js_type,
                                                   c.PARTNERB_UNIT,
                                                   c.BANK_ACCOUNTB,
                                                   c.PARTNERB_CARD_NO,
                                                   a.PARTNER_UNIT,
                                                   a.BANK_ACCOUNT,
                                                   a.PARTNER_CARD_NO,       
                                                   d.ec_prj_sob company_code
                                            From contract_pay a,bas_company b,contract_requestpay c,cost_obj d
                                            where a.company_id = b.company_id and a.requestpay_id = c.requestpay_id and a.obj_id = d.obj_id
                                            and a.delete_flag = 0 and c.delete_flag = 0
                                            and a.pay_id = {0}", id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetPAYBILL_ECByID(int id)
        {
            // Returns one row for each live bill attached to a live payment, so a payment with no
            // bills gives an empty table. The receiving unit is looked up by the text after the
            // first '|' in partnerb_unit, or the whole text when there is none, e.g. 'X|Y' gives
            // 'Y'. A lookup that finds no row yields null, and one that finds more than one row
            // makes the query fail. Rates are multiplied by 100, and unknown codes become '-'.
            string sql = string.Format(@"select a.pay_display_id srcid,
                                                   to_char(to_date(b.bill_date,'yyyy-mm-dd hh24:mi:ss'),'yyyy-mm-dd hh24:mi:ss') ibill_date,
                                                   decode(b.bill_type,1,'bank',2,'busi','-') fbmbilltypeCode,
                                                   decode(b.bill_type,1,'银行',2,'商业','-') fbmbilltype,
                                                   b.bill_fee money,
                                                   (select supply_code from BAS_SUPPLYBANKINFO where banknum = c.PARTNERB_CARD_NO and supply_name =nvl(decode(INSTR(c.partnerb_unit,'|',1),0,c.partnerb_unit,SUBSTR(c.partnerb_unit,INSTR(c.partnerb_unit,'|',1)+1)),'-')) hidereceiveunit,
                                                   c.BANK_ACCOUNTB hidereceivebank,
                                                   c.PARTNERB_CARD_NO hidereceivebankacc,
                                                   (select banktype from BAS_SUPPLYBANKINFO where banknum = c.PARTNERB_CARD_NO and supply_name =nvl(decode(INSTR(c.partnerb_unit,'|',1),0,c.partnerb_unit,SUBSTR(c.partnerb_unit,INSTR(c.partnerb_unit,'|',1)+1)),'-')) hidereceivebanktype,
                                                   a.PARTNER_UNIT hidepayunit,
                                                   a.BANK_ACCOUNT hidepaybank,
                                                   a.PARTNER_CARD_NO hidepaybankacc,
                                                   (select banktype from BAS_BANK_INFO where account = a.PARTNER_CARD_NO) hidepaybanktype,
                                                   b.Acceptor acceptorname,
                                                   b.acceptor_account acceptoraccount,
                                                   b.acceptor_bankname signagrbankname,
                                                   b.acceptor_card signagrbanknum,
                                                   b.bill_name billterm,
                                                   b.security_rate*100 securityrate,
                                                   b.security_money securitymoney,
                                                   b.exposure_money exposuremoney,
                                                   b.poundage_rate*100 poundagerate,
                                                   b.poundage_money poundagemoney,
                                                   decode(b.businesstype,1,'01',2,'02',3,'03',4,'04',5,'05',6,'06','-') subdivisionsdef3Code,
                                                   decode(b.businesstype,1,'房产',2,'酒店',3,'物业',4,'汽车',5,'百货',6,'健康','-') subdivisionsdef3,
                                                   decode(b.typeno,1,'01',2,'02',3,'03',4,'04',5,'05',6,'06','-') subentrydef4Code,
                                                   decode(b.typeno,1,'项目经办',2,'集团经办',3,'甲公司经办',4,'乙公司经办',5,'公司经办',6,'文化艺术公司经办','-') subentrydef4,
                                                   b.remark
                                                   From contract_pay a,CONTRACT_PAY_BILL b,contract_requestpay c
                                            where a.pay_id = b.pay_id and a.requestpay_id = c.requestpay_id
                                            and a.delete_flag = 0 and b.delete_flag = 0
                                            and a.pay_id = {0}", id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
    }
}
