/*
 * Reads and writes account-update records in contract_account_update, each tied to a cost object
 * and a contract request-pay. New records take their AU_ID from the S_CONTRACT_ACCOUNT_UPDATE
 * sequence and start with DELETE_FLAG "0". Removal only sets the flag to "1", and every read here
 * filters on "0", so a removed record stops appearing while its row stays in the table. Paged
 * listing pairs GetACCOUNT_UPDATECount with GetACCOUNT_UPDATEList, both built as Oracle SQL text
 * with the same two optional LIKE filters. Single-record reads, edits and approval updates go
 * through Smark.Data Expression objects keyed on au_id.
 */
using System;
using System.Linq;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.DAL.CONTRACT
{
    public class ACCOUNT_UPDATEDAL
    {
        /// <summary>
        /// 调用基础类数据层方法
        /// </summary>
        public ACCOUNT_UPDATEDAL()
        {
            // Calls the static CommonDAL.InitConnection each time an instance is built, so the
            // connection setup runs before any method of this instance.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 取得序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Draws the next Oracle sequence value; each call uses up one value even if the record
            // is never saved, so ids can have gaps.
            string sql = "select S_CONTRACT_ACCOUNT_UPDATE.NEXTVAL from dual";
            CommonDAL common_dal = new CommonDAL();
            // The sequence value comes back as a decimal and is turned into an int through its
            // text form; a value above int.MaxValue makes int.Parse throw an OverflowException.
            return int.Parse(common_dal.QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 账户更新总数
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="requestpay_display_id"></param>
        /// <param name="au_display_id"></param>
        /// <returns></returns>
        public int GetACCOUNT_UPDATECount(int obj_id, string requestpay_display_id, string au_display_id)
        {
            // Counts over inner joins to the cost object, the operator and the request-pay, so an
            // update is not counted if any of those rows is missing. obj_id is an int and is
            // formatted directly into the text.
            string sql = string.Format(@"SELECT  count(*)
                                            FROM contract_account_update A, COST_OBJ B, BAS_USER C, contract_requestpay D
                                            WHERE A.OBJ_ID = B.OBJ_ID
                                             AND A.OPER_ID = C.USER_ID
                                             AND A.Requestpay_Id = D.Requestpay_Id
                                             AND A.DELETE_FLAG = '0' and d.delete_flag = '0'
                                             AND A.OBJ_ID = {0}", obj_id);
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                // Substring match on the request-pay display number. Single quotes are doubled so
                // a quote in the input stays inside the SQL string literal; for example, AB'1
                // becomes '%AB''1%'.
                sql += (string.Format(" AND d.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", requestpay_display_id.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(au_display_id))
            {
                // Same substring match on the update's own display number, with the same quote
                // doubling.
                sql += (string.Format(" AND a.au_display_id LIKE '%{0}%'", au_display_id.Replace("'", "''")));
            }

            CommonDAL dal = new CommonDAL();
            DataTable table = dal.GetDataSet(sql).Tables[0];
            // count(*) always returns one row, so the 0 branch is reached only if the table comes
            // back empty.
            if (table != null && table.Rows.Count > 0)
            {
                // The count arrives as an Oracle number and is parsed through its text form.
                return int.Parse(table.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 账户更新列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="au_display_id"></param>
        /// <param name="requestpay_display_id"></param>
        /// <param name="pageindex"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public DataTable GetACCOUNT_UPDATEList(int obj_id, string au_display_id, string requestpay_display_id, int pageindex, int pagesize)
        {
            // Builds a three-layer ROWNUM paging query. The inner select joins each update to its
            // request-pay for display number, remark and REAL_SUM, and to the operator's login
            // name. The outer layers number those rows and cut out one page.
            string countsql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM  (
                                             select t.*,t1.requestpay_display_id,t1.remark ,t2.login_name oper_name,t1.REAL_SUM
                                            from contract_account_update t,contract_requestpay t1,bas_user t2
                                            where t.requestpay_id = t1.requestpay_id and t.oper_id = t2.user_id
                                            and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0
                                            and t.obj_id = {0}",obj_id);

            if (!string.IsNullOrEmpty(au_display_id))
            {
                // The optional filters are appended before the inner select's closing parenthesis,
                // which is added below, so they narrow the rows before numbering.
                countsql += string.Format(" and t.au_display_id like '%{0}%'",au_display_id.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                countsql += string.Format(" and t1.requestpay_display_id LIKE '%{0}%'",requestpay_display_id.Replace("'", "''"));
            }

            // Closes the inner select and applies the page window; the upper bound {1} comes first
            // in the text. With pageindex 3 and pagesize 10, ROWNUM <= 30 keeps 30 rows and rn >=
            // 21 leaves rows 21 to 30. ROWNUM is capped in the middle layer and rn is filtered
            // outside, because a ROWNUM >= n test in one layer returns nothing for n > 1.
            // pageindex is 1-based: a pageindex of 0 gives ROWNUM <= 0 and an empty table.
            countsql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>={0} ",(pageindex - 1) * pagesize + 1,pageindex*pagesize);

            CommonDAL dal = new CommonDAL();
            return dal.GetDataSet(countsql).Tables[0];
        }

        /// <summary>
        ///  删除账户更新
        /// </summary>
        /// <param name="au_id"></param>
        /// <returns></returns>
        public int RemoveACCOUNT_UPDATE(int au_id)
        {
            // Soft delete: the row stays and only DELETE_FLAG becomes "1", which hides it from
            // every query in this class.
            Expression exp = ACCOUNT_UPDATE.au_id == au_id;

            return exp.Edit<ACCOUNT_UPDATE>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 新建账户更新
        /// </summary>
        /// <param name="account_update"></param>
        /// <returns></returns>
        public int CreateACCOUNT_UPDATE(ACCOUNT_UPDATE account_update)
        {
            // Any AU_ID already on the argument is replaced with a fresh sequence value. The
            // argument object itself is changed, so the caller can read the new id from it after
            // the call.
            account_update.AU_ID = GetSequence();
            // Flag "0" makes the new record visible to the reads here, which all filter on it.
            account_update.DELETE_FLAG = "0";
            return DBContext.Save(account_update);
        }

        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalACCOUNT_UPDATEByID(int id, string k2_flag, string k2_time)
        {
            // Sets only the approval flag and time; PROCESSID and the other columns are not
            // assigned.
            Expression exp = ACCOUNT_UPDATE.au_id == id;
            return exp.Edit<ACCOUNT_UPDATE>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }

        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalACCOUNT_UPDATEByID(int id, string k2_flag, string k2_time, string flowId)
        {
            // Same as the three-argument overload, but it also stores flowId in PROCESSID.
            Expression exp = ACCOUNT_UPDATE.au_id == id;

            return exp.Edit<ACCOUNT_UPDATE>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
                o.PROCESSID = flowId;
            });
        }

        /// <summary>
        /// 更新账户更新
        /// </summary>
        /// <param name="account_update"></param>
        /// <returns></returns>
        public int UpdateACCOUNT_UPDATE(ACCOUNT_UPDATE account_update)
        {
            // Keyed on the argument's AU_ID. Every field below is copied from the argument,
            // including DELETE_FLAG and both K2 fields. The argument must therefore carry the full
            // current record, for example one read with GetACCOUNT_UPDATEByID, or those columns
            // take whatever values it holds.
            Expression exp = ACCOUNT_UPDATE.au_id == account_update.AU_ID;
            return exp.Edit<ACCOUNT_UPDATE>(o =>
            {
                o.AU_DISPLAY_ID = account_update.AU_DISPLAY_ID;
                o.OBJ_ID = account_update.OBJ_ID;
                o.COMPANY_ID = account_update.COMPANY_ID;
                o.REQUESTPAY_ID = account_update.REQUESTPAY_ID;
                o.OLD_PARTNER_UNIT = account_update.OLD_PARTNER_UNIT;
                o.OLD_BANK_ACCOUNT = account_update.OLD_BANK_ACCOUNT;
                o.OLD_CARDNO = account_update.OLD_CARDNO;
                o.PARTNER_UNIT = account_update.PARTNER_UNIT;
                o.BANK_ACCOUNT = account_update.BANK_ACCOUNT;
                o.PARTNER_CARD_NO = account_update.PARTNER_CARD_NO;
                o.K2_FLAG = account_update.K2_FLAG;
                o.K2_TIME = account_update.K2_TIME;
                o.OPER_ID = account_update.OPER_ID;
                o.OPER_TIME = account_update.OPER_TIME;
                o.DELETE_FLAG = account_update.DELETE_FLAG;
                o.JBLX = account_update.JBLX;
            });
        }

        /// <summary>
        /// 得到账户更新对象
        /// </summary>
        /// <param name="au_id"></param>
        /// <returns></returns>
        public ACCOUNT_UPDATE GetACCOUNT_UPDATEByID(int au_id)
        {
            // Matches only rows with DELETE_FLAG "0", so after RemoveACCOUNT_UPDATE the same id no
            // longer finds a record; ListFirst takes the first match.
            Expression exp = ACCOUNT_UPDATE.au_id == au_id & ACCOUNT_UPDATE.delete_flag == "0";
            return exp.ListFirst<ACCOUNT_UPDATE>();
        }

        /// <summary>
        /// 查看账户更新对象
        /// </summary>
        /// <param name="au_id"></param>
        /// <returns></returns>
        public DataTable GetACCOUNT_UPDATEByAUID(int au_id)
        {
            // Inner joins to the cost object and the request-pay, both required to have
            // delete_flag 0. If either linked row is soft-deleted, the result is an empty table,
            // not a partial row.
            string sql = string.Format(@"select t.*,t1.obj_display_id,t1.obj_name,t2.requestpay_display_id,t2.remark,t2.real_sum
From contract_account_update t,cost_obj t1,contract_requestpay t2
where t.obj_id = t1.obj_id and t.requestpay_id = t2.requestpay_id
and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0
and t.au_id = {0}", au_id);

            CommonDAL dal = new CommonDAL();
            return dal.GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 查看账户更新对象
        /// </summary>
        /// <param name="au_id"></param>
        /// <returns></returns>
        public DataTable GetACCOUNT_UPDATE_ECByAUID(int au_id)
        {
            // Flattens one update into a single export row. The (+) outer join on CONTRACT_PAY
            // keeps request-pays that have no payments, and wm_concat joins the linked pay display
            // ids into one column. GROUP BY lists every other selected column, so the payment rows
            // collapse into that one row. decode turns jblx codes 01 to 04 into display labels and
            // any other value into '-'. bas_company adds no column but requires that the cost
            // object's company exists.
            string sql = string.Format(@"select t.au_display_id,
                                                   t1.obj_display_id,
                                                   t1.obj_name,
                                                   wm_concat(t3.pay_display_id) pay_display_id,
                                                   t2.requestpay_display_id,
                                                   t.old_partner_unit,
                                                   t.old_bank_account,
                                                   t.old_cardno,       
                                                   t2.remark,
                                                   t2.real_sum,
                                                   t.partner_unit,
                                                   t.partner_card_no,
                                                   t.bank_account,
                                                   decode(t.jblx,'01','集团经办','02','项目经办','03','示例建设经办','04','示例置业经办','-') jblx,
                                                   t1.ec_prj_sob company_code
                                            From contract_account_update t,cost_obj t1,contract_requestpay t2,CONTRACT_PAY t3,bas_company t4
                                            where t.obj_id = t1.obj_id and t.requestpay_id = t2.requestpay_id and t2.requestpay_id = t3.requestpay_id(+)
                                            and t1.company_id = t4.company_id
                                            and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0
                                            and t.au_id = {0}
                                            group by t.au_display_id,t1.obj_display_id,t1.obj_name,t2.requestpay_display_id,t.old_partner_unit,
                                            t.old_bank_account,t.old_cardno,t2.remark,t2.real_sum,t.partner_unit,t.partner_card_no,t.bank_account,t.jblx,t1.ec_prj_sob", au_id);

            CommonDAL dal = new CommonDAL();
            return dal.GetDataSet(sql).Tables[0];
        }
    }
}
