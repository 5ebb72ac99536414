/*
 * Reads and writes labour contracts in CONTRACT_INFO_HR and their subcontractor detail rows in
 * CONTRACT_DETAIL_HR. Reads are raw SQL strings: the InfoSql or DetailSql base, which already ends
 * in a where clause keeping only delete_flag '0' rows, plus appended "and" filters, run through
 * CommonDAL.GetDataSet. Writes go through Smark.Data, with DBContext.Save for inserts and
 * Expression.Edit for updates. Removal only sets DELETE_FLAG to "1", which drops the row from
 * every InfoSql and DetailSql read. CopyInfo_HR combines reading, sequence numbers and inserts
 * inside one DALTransaction.Run call.
 */
using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 人力合同（CONTRACT_INFO_HR）及分包单位明细（CONTRACT_DETAIL_HR）
    /// </summary>
    public class INFO_HRDAL
    {
        /// <summary>
        /// Every public method relies on CommonDAL or DBContext, so the connection is set up as
        /// soon as an instance exists rather than inside each method.
        /// </summary>
        public INFO_HRDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取CONTRACT_ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_CONTRACT_INFO_HR.NEXTVAL from dual";
            // NEXTVAL comes back as a decimal; its text form for a whole number has no decimal
            // part (for example "1042"), so int.Parse accepts it, but a value above int.MaxValue
            // would throw OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获取CONTRACT_DETAIL_ID
        /// </summary>
        /// <returns></returns>
        public int GetDETAILSequence()
        {
            string sql = "select S_REQUESTPAY_DETAIL_HR.NEXTVAL from dual"; // REQUESTPAY_HRBLL.CreateREQUESTPAY_DETAIL_HR also takes its ids here
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 按条件查询人力合同
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="contract_name"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_type"></param>
        /// <param name="contract_sub_type"></param>
        /// <returns></returns>
        public DataTable GetINFO_HRListByParams(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type)
        {
            // Every filter below is appended as an extra "and" clause after the base where clause,
            // and empty or null arguments add nothing. For example, obj_id 5, name "A" and type
            // "01" give "... and a.obj_id = 5 and a.contract_name like '%A%' and a.contract_type =
            // '01' order by a.contract_id desc".
            string sql = InfoSql() + string.Format(" and a.obj_id = {0}", obj_id);
            if (!string.IsNullOrEmpty(contract_name))
            {
                sql += string.Format(" and a.contract_name like '%{0}%'", EscapeSqlText(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" and a.contract_display_id like '%{0}%'", EscapeSqlText(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                sql += string.Format(" and a.contract_type = '{0}'", EscapeSqlText(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sql += string.Format(" and a.contract_sub_type = '{0}'", EscapeSqlText(contract_sub_type));
            }
            // The order by must come after all filters because it closes the statement; descending
            // contract_id lists the newest sequence numbers first.
            sql += " order by a.contract_id desc";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按ID取得人力合同
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetINFO_HRByID(int contract_id)
        {
            // The base query uses Oracle (+) outer joins, so a contract whose project or operator
            // has no match is still returned, with a null obj_name or oper_name; a deleted or
            // unknown id yields an empty table rather than an error.
            return new CommonDAL().GetDataSet(InfoSql() + string.Format(" and a.contract_id = {0}", contract_id)).Tables[0];
        }

        /// <summary>
        /// 按项目取得人力合同
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetINFO_HRByOBJ(int obj_id)
        {
            return new CommonDAL().GetDataSet(InfoSql() + string.Format(" and a.obj_id = {0} order by a.contract_id desc", obj_id)).Tables[0];
        }

        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalINFO_HRByID(int id, string k2_flag, string k2_time)
        {
            // Only K2_FLAG and K2_TIME are written here, so the approval state can change without
            // touching the contract's other fields.
            Expression condition = INFO_HR.contract_id == id;
            return condition.Edit<INFO_HR>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }

        /// <summary>
        /// 创建人力合同
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int CreateINFO_HR(INFO_HR info)
        {
            // The flag is forced to "0" so that the new row is visible to InfoSql; CONTRACT_ID is
            // saved exactly as the caller set it on info.
            info.DELETE_FLAG = "0";
            return DBContext.Save(info);
        }

        /// <summary>
        /// 修改人力合同
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int UpdateINFO_HR(INFO_HR info)
        {
            // UpdateINFO_HR copies the listed fields but leaves K2_FLAG, K2_TIME and DELETE_FLAG
            // alone. As a result, an edit keeps the approval state and cannot bring back a removed
            // contract.
            Expression condition = INFO_HR.contract_id == info.CONTRACT_ID;
            return condition.Edit<INFO_HR>(o =>
            {
                o.CONTRACT_DISPLAY_ID = info.CONTRACT_DISPLAY_ID;
                o.OBJ_ID = info.OBJ_ID;
                o.COMPANY_ID = info.COMPANY_ID;
                o.NO_CONTRACT_FLAG = info.NO_CONTRACT_FLAG;
                o.CONTRACT_NAME = info.CONTRACT_NAME;
                o.CONTRACT_TYPE = info.CONTRACT_TYPE;
                o.CONTRACT_SUB_TYPE = info.CONTRACT_SUB_TYPE;
                o.PARTNER_UNIT = info.PARTNER_UNIT;
                o.CONTRACT_DATE = info.CONTRACT_DATE;
                o.USABLE_SUM = info.USABLE_SUM;
                o.OPER_ID = info.OPER_ID;
                o.OPER_TIME = info.OPER_TIME;
                o.EX1 = info.EX1;
                o.EX2 = info.EX2;
            });
        }

        /// <summary>
        /// 批量删除人力合同
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveINFO_HR(List<int> idList)
        {
            // The condition is built from the whole id array, so one Edit call flags the batch;
            // the contracts' detail rows are not touched.
            Expression condition = INFO_HR.contract_id == idList.ToArray();
            return condition.Edit<INFO_HR>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 删除人力合同
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public int RemoveINFO_HR(int contract_id)
        {
            Expression condition = INFO_HR.contract_id == contract_id;
            return condition.Edit<INFO_HR>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 人力合同的分包单位明细
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetDETAIL_HRListByID(int contract_id)
        {
            // Lists the details that belong to one contract through contract_id, in ascending
            // detail id order. CopyInfo_HR uses this list to choose which rows to copy.
            return new CommonDAL().GetDataSet(DetailSql() + string.Format(" and a.contract_id = {0} order by a.contract_detail_id", contract_id)).Tables[0];
        }

        /// <summary>
        /// 按明细ID取得
        /// </summary>
        /// <param name="contract_detail_id"></param>
        /// <returns></returns>
        public DataTable GetDETAIL_HRByID(int contract_detail_id)
        {
            return new CommonDAL().GetDataSet(DetailSql() + string.Format(" and a.contract_detail_id = {0}", contract_detail_id)).Tables[0];
        }

        /// <summary>
        /// 绑定到合同（CONTRACT_INFO_ID）的明细
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetDETAIL_HRListByHTID(int contract_id)
        {
            // Filters on contract_info_id, the link set by UpdateBindCONTRACT, not on the
            // contract_id owner column.
            return new CommonDAL().GetDataSet(DetailSql() + string.Format(" and a.contract_info_id = {0} order by a.contract_detail_id", contract_id)).Tables[0];
        }

        /// <summary>
        /// 创建明细
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public int CreateDETAIL_HR(DETAIL_HR detail)
        {
            detail.DELETE_FLAG = "0";
            return DBContext.Save(detail);
        }

        /// <summary>
        /// 修改明细
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public int UpdateDETAIL_HR(DETAIL_HR detail)
        {
            // CONTRACT_INFO_ID and DELETE_FLAG are not in the copied set, so changing the binding
            // is left to UpdateBindCONTRACT and removal is left to RemoveDETAIL_HR.
            Expression condition = DETAIL_HR.contract_detail_id == detail.CONTRACT_DETAIL_ID;
            return condition.Edit<DETAIL_HR>(o =>
            {
                o.CONTRACT_ID = detail.CONTRACT_ID;
                o.OBJ_ID = detail.OBJ_ID;
                o.COMPANY_ID = detail.COMPANY_ID;
                o.PARTNER_UNIT = detail.PARTNER_UNIT;
                o.PARTNER_PERSON = detail.PARTNER_PERSON;
                o.PARTNER_CARD_NO = detail.PARTNER_CARD_NO;
                o.BANK_ACCOUNT = detail.BANK_ACCOUNT;
                o.PAY_TYPE = detail.PAY_TYPE;
                o.USABLE_SUM = detail.USABLE_SUM;
                o.CONTRACT_DATE = detail.CONTRACT_DATE;
                o.OPER_ID = detail.OPER_ID;
                o.OPER_TIME = detail.OPER_TIME;
                o.PARTNERB_UNIT = detail.PARTNERB_UNIT;
                o.PAY_DATE = detail.PAY_DATE;
                o.REMARK = detail.REMARK;
            });
        }

        /// <summary>
        /// 明细绑定实体合同
        /// </summary>
        /// <param name="contract_detail_id"></param>
        /// <param name="contract_int_id"></param>
        /// <returns></returns>
        public int UpdateBindCONTRACT(int contract_detail_id, int contract_int_id)
        {
            Expression condition = DETAIL_HR.contract_detail_id == contract_detail_id;
            // Changes only the binding column, so the detail's amounts and partner data stay as
            // they were.
            return condition.Edit<DETAIL_HR>(o => o.CONTRACT_INFO_ID = contract_int_id);
        }

        /// <summary>
        /// 批量删除明细
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveDETAIL_HR(List<string> idList)
        {
            // This batch overload takes the ids as strings, unlike the int overload below, and the
            // whole array goes into one condition.
            Expression condition = DETAIL_HR.contract_detail_id == idList.ToArray();
            return condition.Edit<DETAIL_HR>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 删除明细
        /// </summary>
        /// <param name="contract_detail_id"></param>
        /// <returns></returns>
        public int RemoveDETAIL_HR(int contract_detail_id)
        {
            Expression condition = DETAIL_HR.contract_detail_id == contract_detail_id;
            return condition.Edit<DETAIL_HR>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 项目H&amp;R比（V_HR_XZHJ），按年、期间、管理体系
        /// </summary>
        /// <param name="cyear"></param>
        /// <param name="cperiod"></param>
        /// <param name="_company"></param>
        /// <returns></returns>
        public DataTable GetV_HR_XZHJ(string cyear, string cperiod, string _company)
        {
            // Year and period are compared as quoted text values, and the query returns the
            // matching rows with no order by clause.
            string sql = string.Format(@"select corpcode,corpname,cyear,cperiod,f_3,obj_id,company_id from v_hr_xzhj
                                         where cyear = '{0}' and cperiod = '{1}'", EscapeSqlText(cyear), EscapeSqlText(cperiod));
            if (!string.IsNullOrEmpty(_company)) // the web method asks for every segment ("")
            {
                sql += string.Format(" and managementsystem = '{0}'", EscapeSqlText(_company));
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 复制人力合同及明细
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="oper_id"></param>
        /// <returns>新合同ID，失败 -1</returns>
        public int CopyInfo_HR(int contract_id, int oper_id)
        {
            // The timestamp is taken once, so the new contract and every copied detail share the
            // same oper_time value.
            string now = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            return DALTransaction.Run(t =>
            {
                // The details are read before any insert. Because DetailSql filters on delete_flag
                // '0', only details that have not been removed are copied.
                DataTable details = GetDETAIL_HRListByID(contract_id);
                int new_id = GetSequence();
                // The header is copied through insert-select from the source row. It gets the new
                // id, k2_flag '0', an empty k2_time, delete_flag '0', and the caller as operator
                // and time, while every other column keeps its source value.
                string sql = string.Format(@"insert into contract_info_hr(contract_id, contract_display_id, obj_id, company_id, no_contract_flag, contract_name, contract_type,
                                                    contract_sub_type, partner_unit, contract_date, usable_sum, k2_flag, k2_time, oper_id, oper_time, delete_flag, ex1, ex2)
                                             select {0}, contract_display_id, obj_id, company_id, no_contract_flag, contract_name, contract_type,
                                                    contract_sub_type, partner_unit, contract_date, usable_sum, '0', '', {2}, '{3}', '0', ex1, ex2
                                             from contract_info_hr where contract_id = {1}", new_id, contract_id, oper_id, now);
                // A false result from Exec stops the copy at once and returns -1 out of the Run
                // delegate, so no detail inserts are tried after a failed header insert.
                if (!t.Exec(sql)) return -1;
                foreach (DataRow row in details.Rows)
                {
                    // Each copied detail takes a new id from GetDETAILSequence and points at
                    // new_id. contract_info_id is not in the column list, so the copy starts
                    // unbound.
                    sql = string.Format(@"insert into contract_detail_hr(contract_detail_id, contract_id, obj_id, company_id, partner_unit, partner_person, partner_card_no,
                                                 bank_account, pay_type, usable_sum, contract_date, oper_id, oper_time, delete_flag, partnerb_unit, pay_date, remark)
                                          select {0}, {1}, obj_id, company_id, partner_unit, partner_person, partner_card_no,
                                                 bank_account, pay_type, usable_sum, contract_date, {2}, '{3}', '0', partnerb_unit, pay_date, remark
                                          from contract_detail_hr where contract_detail_id = {4}",
                                          GetDETAILSequence(), new_id, oper_id, now, row["CONTRACT_DETAIL_ID"]);
                    // One failed detail insert makes the whole Run call return -1, even if earlier
                    // details were inserted successfully.
                    if (!t.Exec(sql)) return -1;
                }
                return new_id;
            });
        }

        /// <summary>
        /// Both base queries end in an open where clause, so callers can only append further "and"
        /// conditions and a final order by.
        /// </summary>
        private static string InfoSql()
        {
            return @"select a.*,b.obj_name,c.login_name oper_name from contract_info_hr a,cost_obj b,bas_user c
                     where a.obj_id = b.obj_id(+) and a.oper_id = c.user_id(+) and a.delete_flag = '0'";
        }

        private static string DetailSql()
        {
            return @"select a.*,b.obj_name,c.login_name oper_name from contract_detail_hr a,cost_obj b,bas_user c
                     where a.obj_id = b.obj_id(+) and a.oper_id = c.user_id(+) and a.delete_flag = '0'";
        }
    }
}
