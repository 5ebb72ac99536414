/*
 * Stores fee transfers as a header in t_fee_transfer with detail lines in t_fee_transfer_detail,
 * both soft-deleted through delete_flag. Reads are raw Oracle SQL returning DataTables or
 * Smark.Data entity queries; writes run as hand-built SQL inside DALTransaction.Run, which reports
 * failure through ErrMsg. CreateFEE_TRANSFER takes a header key from the header sequence and
 * UpdateFEE_TRANSFER keeps the caller's key; both go through SaveFEE_TRANSFER, which writes the
 * header, flags every existing detail as removed and inserts the given details afresh with new
 * keys from the detail sequence. Text values pass through EscapeSqlText and are quoted; numbers
 * are formatted in unquoted.
 */
using CostSys.Business.Entities.COST;
using CostSys.DataAccess.Entities.COST;
using Smark.Data;
using System.Collections.Generic;
using System.Data;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.COST
{
    /// <summary>
    /// 费用转移（T_FEE_TRANSFER / T_FEE_TRANSFER_DETAIL；明细 YT_ID 为合约规划科目 PRO_CONTRACT_PLAN_ACCOUNT.ID）
    /// </summary>
    public class FEE_TRANSFERDAL
    {
        public FEE_TRANSFERDAL()
        {
            // Each instance calls CommonDAL.InitConnection before any of its queries can run.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取TRANSFER_ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Advances the header sequence on each call; CreateFEE_TRANSFER calls it once per new
            // transfer.
            string sql = "select S_T_FEE_TRANSFER.NEXTVAL from dual";
            // The decimal scalar is converted through its text, e.g. 7m -> "7" -> 7.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获取TRANSFER_DETAIL_ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence_DETAIL()
        {
            // Advances the detail sequence; SaveFEE_TRANSFER calls it once for each detail it
            // inserts, so an update takes new numbers for every line it rewrites.
            string sql = "select S_T_FEE_TRANSFER_DETAIL.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<FEE_TRANSFER> GetAllFEE_TRANSFERList()
        {
            Expression exp = FEE_TRANSFER.delete_flag == "0";
            return exp.List<FEE_TRANSFER>();
        }

        /// <summary>
        /// 按ID取得
        /// </summary>
        /// <param name="transfer_id"></param>
        /// <returns></returns>
        public FEE_TRANSFER GetFEE_TRANSFERByID(int transfer_id)
        {
            // Returns the header only; detail rows come from the DataTable queries below.
            Expression exp = FEE_TRANSFER.transfer_id == transfer_id & FEE_TRANSFER.delete_flag == "0";
            return exp.ListFirst<FEE_TRANSFER>();
        }

        /// <summary>
        /// 转移明细（科目、中间科目）
        /// </summary>
        /// <param name="transfer_id"></param>
        /// <returns></returns>
        public DataTable GetFEE_TRANSFER_DETAILListBYFID(int transfer_id)
        {
            // Oracle (+) outer joins keep every live detail even when its middle account or plan
            // account row is absent, leaving the looked-up names null. The chain runs detail yt_id
            // to pro_contract_plan_account.id, its account_id to bas_yt_account.yt_id, and that
            // row's account_id to bas_cost_account. zjkm_all joins display id and name with a
            // space, e.g. "01" and "Land" give "01 Land"; Oracle treats null as empty in ||, so
            // with no middle account it is a single space. Only the detail's delete_flag is
            // checked.
            string sql = string.Format(@"select a.transfer_detail_id,a.transfer_id,
                                                m.mid_account_name zjkm,a.mid_account_id zjkm_id,m.mid_account_display_id||' '||m.mid_account_name zjkm_all,
                                                p.account_id account_p_id,p.account_name account_p_name,
                                                a.yt_id account_id,y.yt_name account_name,y.yt_display_id account_display_id,
                                                a.transfer_fee jzje
                                         from t_fee_transfer_detail a,bas_mid_account m,pro_contract_plan_account b,bas_yt_account y,bas_cost_account p
                                         where a.mid_account_id = m.mid_account_id(+)
                                           and a.yt_id = b.id(+)
                                           and b.account_id = y.yt_id(+)
                                           and y.account_id = p.account_id(+)
                                           and a.delete_flag = '0' and a.transfer_id = {0}
                                         order by a.transfer_detail_id", transfer_id);
            // Rows come in detail-key order from the first table of the DataSet.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 转移明细（含转入项目各合同在该合约规划科目上的当期计划金额）
        /// </summary>
        /// <param name="transfer_id"></param>
        /// <returns></returns>
        public DataTable GetFEE_TRANSFER_DETAILListBYFID1(int transfer_id)
        {
            // 合同拆分（contract_plan，source_flag 0：contract_id 为合同）的 pro_plan_id 只在转入项目内指合约规划科目 ID
            string sql = string.Format(@"select a.transfer_detail_id,a.transfer_id,
                                                a.yt_id account_id,y.yt_name account_name,y.yt_display_id account_display_id,
                                                a.transfer_fee jzje,g.no_contract_flag,g.contract_display_id,g.contract_name,
                                                nvl(g.curr_plan_sum,0) curr_plan_sum
                                         from t_fee_transfer_detail a,t_fee_transfer t,pro_contract_plan_account b,bas_yt_account y,
                                              (select p.pro_plan_id,p.curr_plan_sum,c.obj_id,c.no_contract_flag,c.contract_display_id,c.contract_name
                                                 from contract_plan p,contract_info c
                                                where p.contract_id = c.contract_id and p.source_flag = '0' and p.delete_flag = '0' and c.delete_flag = '0') g
                                         where a.transfer_id = t.transfer_id
                                           and a.yt_id = b.id(+)
                                           and b.account_id = y.yt_id(+)
                                           and a.yt_id = g.pro_plan_id(+)
                                           and t.in_obj_id = g.obj_id(+)
                                           and a.delete_flag = '0' and a.transfer_id = {0}
                                         order by a.transfer_detail_id", transfer_id);
            // A detail matched by several contracts of the transfer's in_obj_id yields one row per
            // contract, each repeating jzje; with no match it yields one row with null contract
            // fields and curr_plan_sum 0 from nvl. The header join is inner, so only details with
            // a header row appear.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按参数查询
        /// </summary>
        /// <param name="display_id"></param>
        /// <param name="in_obj_id"></param>
        /// <param name="out_obj_id"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public DataTable GetFEE_TRANSFERListByParams(string display_id, string in_obj_id, string out_obj_id, string des)
        {
            // The user join is outer so a transfer stays listed when oper_id matches no user; each
            // filter below is appended only when its argument is given.
            string sql = @"select a.*,b.login_name oper_name,b.login_name from t_fee_transfer a,bas_user b
                           where a.oper_id = b.user_id(+) and a.delete_flag = '0'";
            if (!string.IsNullOrEmpty(display_id))
            {
                // Contains match: "FT" finds any display id with FT anywhere in it.
                sql += string.Format(" and a.transfer_display_id like '%{0}%'", EscapeSqlText(display_id));
            }
            // "0" is treated like an empty argument, so it adds no project filter; any other value
            // is compared as quoted text.
            if (!string.IsNullOrEmpty(in_obj_id) && in_obj_id != "0")
            {
                sql += string.Format(" and a.in_obj_id = '{0}'", EscapeSqlText(in_obj_id));
            }
            if (!string.IsNullOrEmpty(out_obj_id) && out_obj_id != "0")
            {
                sql += string.Format(" and a.out_obj_id = '{0}'", EscapeSqlText(out_obj_id));
            }
            if (!string.IsNullOrEmpty(des))
            {
                // The description is also a contains match.
                sql += string.Format(" and a.description like '%{0}%'", EscapeSqlText(des));
            }
            // Highest transfer key first.
            sql += " order by a.transfer_id desc";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按项目、科目查询转入的费用（审批完成）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="isYT">account_id 是否为业态科目ID</param>
        /// <returns></returns>
        public DataTable GetAllINFOListByOAID5(int obj_id, int account_id, bool isYT)
        {
            // Only headers with k2_flag '2' count, and header, detail and plan-account rows must
            // all be live; the detail and plan-account joins are inner, so a detail whose yt_id
            // has no plan-account row is left out.
            string sql = string.Format(@"select a.transfer_id,a.transfer_display_id,a.in_obj_id,a.out_obj_id,a.description,a.oper_id,a.oper_time,
                                                a.k2_flag,a.k2_time,a.in_obj_display_id,a.in_obj_display_name,a.out_obj_display_id,a.out_obj_display_name,
                                                c.login_name oper_name,sum(t1.transfer_fee) transfer_fee
                                         from t_fee_transfer a,t_fee_transfer_detail t1,pro_contract_plan_account t2,bas_user c
                                         where t1.transfer_id = a.transfer_id and t1.yt_id = t2.id and a.oper_id = c.user_id(+)
                                           and a.k2_flag = '2' and a.delete_flag = '0' and t1.delete_flag = '0' and t2.delete_flag = '0'
                                           and a.in_obj_id = {0}", obj_id);
            // When isYT is true, account_id is compared with the plan account's account_id
            // directly.
            if (isYT)
            {
                sql += string.Format(" and t2.account_id = {0}", account_id);
            }
            else
            {
                // Otherwise account_id is mapped first: the plan account must point to a live
                // bas_yt_account row of this same project whose own account_id equals the
                // argument.
                sql += string.Format(" and t2.account_id in (select yt_id from bas_yt_account where delete_flag = '0' and obj_id = {0} and account_id = {1})", obj_id, account_id);
            }
            // Grouping by every header column gives one row per transfer, with transfer_fee
            // summing only the details that passed the account filter: details of 100 and 50 on
            // matching accounts and 30 on another give 150.
            sql += @" group by a.transfer_id,a.transfer_display_id,a.in_obj_id,a.out_obj_id,a.description,a.oper_id,a.oper_time,
                               a.k2_flag,a.k2_time,a.in_obj_display_id,a.in_obj_display_name,a.out_obj_display_id,a.out_obj_display_name,c.login_name
                      order by a.transfer_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 新增费用转移及明细
        /// </summary>
        /// <param name="transfer"></param>
        /// <param name="detail_list"></param>
        /// <param name="ErrMsg"></param>
        public void CreateFEE_TRANSFER(FEE_TRANSFEREntity transfer, List<FEE_TRANSFER_DETAILEntity> detail_list, ref string ErrMsg)
        {
            // The key is written onto the caller's entity before the save runs, so
            // transfer.TRANSFER_ID holds the new number after the call whatever the outcome.
            transfer.TRANSFER_ID = GetSequence();
            SaveFEE_TRANSFER(transfer, detail_list, true, ref ErrMsg);
        }

        /// <summary>
        /// 修改费用转移，明细重写
        /// </summary>
        /// <param name="transfer"></param>
        /// <param name="detail_list"></param>
        /// <param name="ErrMsg"></param>
        public void UpdateFEE_TRANSFER(FEE_TRANSFEREntity transfer, List<FEE_TRANSFER_DETAILEntity> detail_list, ref string ErrMsg)
        {
            // Keeps transfer.TRANSFER_ID as given; it selects both the header row to update and
            // the details to replace.
            SaveFEE_TRANSFER(transfer, detail_list, false, ref ErrMsg);
        }

        /// <summary>
        /// 删除费用转移及明细
        /// </summary>
        /// <param name="transfer_id"></param>
        /// <param name="ErrMsg"></param>
        public void DeleteFEE_TRANSFER(int transfer_id, ref string ErrMsg)
        {
            // Both soft deletes run inside one DALTransaction.Run call, whose error text goes to
            // ErrMsg.
            DALTransaction.Run(t =>
            {
                // Details are flagged only when the header update's Exec returns true.
                if (t.Exec(string.Format("update t_fee_transfer set delete_flag = '1' where transfer_id = {0}", transfer_id)))
                    t.Exec(string.Format("update t_fee_transfer_detail set delete_flag = '1' where transfer_id = {0}", transfer_id));
                return 0;
            }, out ErrMsg);
        }

        /// <summary>
        /// Shared write path for create and update: isNew picks insert or update of the header,
        /// then the detail lines are replaced. All statements run in one DALTransaction.Run call,
        /// which writes any error to ErrMsg.
        /// </summary>
        private void SaveFEE_TRANSFER(FEE_TRANSFEREntity transfer, List<FEE_TRANSFER_DETAILEntity> detail_list, bool isNew, ref string ErrMsg)
        {
            DALTransaction.Run(t =>
            {
                string sql;
                if (isNew)
                {
                    // A new header starts with delete_flag '0', k2_flag '0' and an empty k2_time;
                    // oper_time is written as quoted text.
                    sql = string.Format(@"insert into t_fee_transfer(transfer_id, transfer_display_id, delete_flag, in_obj_id, out_obj_id, description, oper_id, oper_time,
                                                 k2_flag, k2_time, in_obj_display_id, in_obj_display_name, out_obj_display_id, out_obj_display_name)
                                          values({0}, '{1}', '0', {2}, {3}, '{4}', {5}, '{6}', '0', '', '{7}', '{8}', '{9}', '{10}')",
                                          transfer.TRANSFER_ID, EscapeSqlText(transfer.TRANSFER_DISPLAY_ID), transfer.IN_OBJ_ID, transfer.OUT_OBJ_ID,
                                          EscapeSqlText(transfer.DESCRIPTION), transfer.OPER_ID, EscapeSqlText(transfer.OPER_TIME),
                                          EscapeSqlText(transfer.IN_OBJ_DISPLAY_ID), EscapeSqlText(transfer.IN_OBJ_DISPLAY_NAME),
                                          EscapeSqlText(transfer.OUT_OBJ_DISPLAY_ID), EscapeSqlText(transfer.OUT_OBJ_DISPLAY_NAME));
                }
                else
                {
                    // The update sets neither delete_flag nor k2_flag nor k2_time, so editing a
                    // transfer leaves those values as stored.
                    sql = string.Format(@"update t_fee_transfer set transfer_display_id = '{1}', in_obj_id = {2}, out_obj_id = {3}, description = '{4}',
                                                 oper_id = {5}, oper_time = '{6}', in_obj_display_id = '{7}', in_obj_display_name = '{8}',
                                                 out_obj_display_id = '{9}', out_obj_display_name = '{10}'
                                          where transfer_id = {0}",
                                          transfer.TRANSFER_ID, EscapeSqlText(transfer.TRANSFER_DISPLAY_ID), transfer.IN_OBJ_ID, transfer.OUT_OBJ_ID,
                                          EscapeSqlText(transfer.DESCRIPTION), transfer.OPER_ID, EscapeSqlText(transfer.OPER_TIME),
                                          EscapeSqlText(transfer.IN_OBJ_DISPLAY_ID), EscapeSqlText(transfer.IN_OBJ_DISPLAY_NAME),
                                          EscapeSqlText(transfer.OUT_OBJ_DISPLAY_ID), EscapeSqlText(transfer.OUT_OBJ_DISPLAY_NAME));
                }
                t.Exec(sql);
                // Every existing detail of the transfer is flagged removed before the new list
                // goes in, so afterwards the live details are exactly the given list; for a new
                // transfer this matches no rows.
                t.Exec(string.Format("update t_fee_transfer_detail set delete_flag = '1' where transfer_id = {0}", transfer.TRANSFER_ID));
                // A null list is read as empty: the header is saved and all old details stay
                // flagged removed, with none inserted.
                foreach (FEE_TRANSFER_DETAILEntity detail in detail_list ?? new List<FEE_TRANSFER_DETAILEntity>())
                {
                    // Checked before each insert, including the first, so an error from the header
                    // write or the detail flagging stops all further inserts.
                    if (!string.IsNullOrEmpty(t.Error)) break;
                    // Each line gets a fresh key from the detail sequence; mid_account_id, yt_id
                    // and transfer_fee are formatted in unquoted.
                    sql = string.Format(@"insert into t_fee_transfer_detail(transfer_detail_id, transfer_id, delete_flag, mid_account_id, yt_id, transfer_fee)
                                          values({0}, {1}, '0', {2}, {3}, {4})",
                                          GetSequence_DETAIL(), transfer.TRANSFER_ID, detail.MID_ACCOUNT_ID, detail.YT_ID, detail.TRANSFER_FEE);
                    t.Exec(sql);
                }
                return 0;
            }, out ErrMsg);
        }
    }
}
