/*
 * Handles plan change orders, each made of a header row in pro_cost_c_plan_change and detail rows
 * in pro_cost_c_plan_change_detail. All of it is written and read with hand-built Oracle SQL. Text
 * values pass through EscapeSqlText, and numbers are placed into the statements by string.Format.
 * Headers and details draw ids from two separate sequences. InsertCOST_C_PLAN_CHANGE draws the
 * header id, writes the header, then writes each detail with a fresh detail id, all inside one
 * DALTransaction.Run call.
 */
using CostSys.Business.Entities.PRO;
using System.Collections.Generic;
using System.Data;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 合约规划变更（PRO_COST_C_PLAN_CHANGE / PRO_COST_C_PLAN_CHANGE_DETAIL）
    /// </summary>
    public class COST_C_PLAN_CHANGEDAL
    {
        public COST_C_PLAN_CHANGEDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取CHANGE_ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_C_PLAN_CHANGE.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获取CHANGE_DETAIL_ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence_DETAIL()
        {
            string sql = "select S_PRO_COST_C_PLAN_CHANGE_DETAIL.NEXTVAL from dual";
            // Detail ids come from their own sequence, separate from the header's, and each call
            // uses up one number.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 按条件查询变更单
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="oper_name"></param>
        /// <param name="k2_flag"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetPLAN_CHANGELstByParam(int obj_id, string oper_name, string k2_flag, string beginDate, string endDate)
        {
            // The (+) outer join to bas_user keeps changes whose oper_id has no user row; their
            // oper_name is null. Each filter below is appended only when its argument is
            // non-empty.
            string sql = string.Format(@"select a.*,b.login_name oper_name from pro_cost_c_plan_change a,bas_user b
                                         where a.oper_id = b.user_id(+) and a.delete_flag = '0' and a.obj_id = {0}", obj_id);
            if (!string.IsNullOrEmpty(oper_name))
            {
                // Matches any login name that contains the given text anywhere.
                sql += string.Format(" and b.login_name like '%{0}%'", EscapeSqlText(oper_name));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and a.k2_flag = '{0}'", EscapeSqlText(k2_flag));
            }
            if (!string.IsNullOrEmpty(beginDate))
            {
                // Hyphens are stripped, so a date typed as yyyy-MM-dd becomes an eight-character
                // yyyyMMdd string. It is compared as text against the first eight characters of
                // oper_time. Because only the date part is compared, the end date includes its
                // whole day.
                sql += string.Format(" and substr(a.oper_time,1,8) >= '{0}'", EscapeSqlText(beginDate.Replace("-", "")));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sql += string.Format(" and substr(a.oper_time,1,8) <= '{0}'", EscapeSqlText(endDate.Replace("-", "")));
            }
            // Puts the highest change_id, the latest number drawn from the sequence, first.
            sql += " order by a.change_id desc";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按ID取得变更单
        /// </summary>
        /// <param name="change_id"></param>
        /// <returns></returns>
        public DataTable GetPLAN_CHANGEByID(int change_id)
        {
            string sql = string.Format(@"select a.*,b.login_name oper_name from pro_cost_c_plan_change a,bas_user b
                                         where a.oper_id = b.user_id(+) and a.delete_flag = '0' and a.change_id = {0}", change_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 新增变更单及明细
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="lst"></param>
        /// <returns>变更单ID，失败 -1</returns>
        public int InsertCOST_C_PLAN_CHANGE(COST_C_PLAN_CHANGEEntity entity, List<COST_C_PLAN_CHANGE_DETAILEntity> lst)
        {
            return DALTransaction.Run(t =>
            {
                // The header id is drawn first because every detail insert below needs it as
                // change_id. It is also the value returned on success.
                int change_id = GetSequence();
                // A new header starts with k2_flag '0', an empty k2_time and delete_flag '0'.
                // P_PLAN_ID goes through ToNumber, while the other numeric fields are formatted
                // directly.
                string sql = string.Format(@"insert into pro_cost_c_plan_change(change_id, change_display_id, obj_id, p_plan_id, plan_version, old_plan_fee, new_plan_fee,
                                                    oper_id, oper_time, k2_flag, k2_time, change_reason, delete_flag)
                                             values({0}, '{1}', {2}, {3}, '{4}', {5}, {6}, {7}, '{8}', '0', '', '{9}', '0')",
                                             change_id, EscapeSqlText(entity.CHANGE_DISPLAY_ID), entity.OBJ_ID, ToNumber(entity.P_PLAN_ID), EscapeSqlText(entity.PLAN_VERSION),
                                             entity.OLD_PLAN_FEE, entity.NEW_PLAN_FEE, entity.OPER_ID, EscapeSqlText(entity.OPER_TIME), EscapeSqlText(entity.CHANGE_REASON));
                // A failed statement ends the lambda at once with -1, so no detail insert runs
                // after it.
                if (!t.Exec(sql)) return -1;
                // lst must not be null, because foreach over null throws NullReferenceException.
                // An empty list writes only the header.
                foreach (COST_C_PLAN_CHANGE_DETAILEntity d in lst)
                {
                    // Every detail takes oper_id and oper_time from the header entity, not from d,
                    // so all rows of one change share them. Each detail gets its own sequence id.
                    sql = string.Format(@"insert into pro_cost_c_plan_change_detail(change_detail_id, change_id, plan_detail_id, plan_detail_display_id, plan_detail_name,
                                                 cost_sum, except_sum, old_plan_fee, new_plan_fee, cost_active, cost_change_fee, plan_type, oper_id, oper_time, delete_flag, par_id)
                                          values({0}, {1}, {2}, '{3}', '{4}', {5}, {6}, {7}, {8}, {9}, {10}, '{11}', {12}, '{13}', '0', {14})",
                                          GetSequence_DETAIL(), change_id, d.PLAN_DETAIL_ID, EscapeSqlText(d.PLAN_DETAIL_DISPLAY_ID), EscapeSqlText(d.PLAN_DETAIL_NAME),
                                          d.COST_SUM, d.EXCEPT_SUM, d.OLD_PLAN_FEE, d.NEW_PLAN_FEE, d.COST_ACTIVE, d.COST_CHANGE_FEE, EscapeSqlText(d.PLAN_TYPE),
                                          entity.OPER_ID, EscapeSqlText(entity.OPER_TIME), d.PAR_ID);
                    if (!t.Exec(sql)) return -1;
                }
                return change_id;
            });
        }
    }
}
