/*
 * Reads and writes adjustment lines in PRO_COST_PLAN_CHANGE_FLOW. Each line ties an adjustment
 * document (HORT_GLIDE_NO) to one investment-plan row (PRJ_PLAN_ID) and holds its old amount and
 * change amount. Typed lookups and edits use Smark.Data expressions on the entity. The grid and
 * export queries build Oracle SQL text and return the first table from CommonDAL.GetDataSet. Lines
 * are soft-deleted: creating a line sets DELETE_FLAG to "0", removing one sets it to "1", and each
 * read of change lines keeps only "0".
 */
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 投资计划调整明细（PRO_COST_PLAN_CHANGE_FLOW；HORT_GLIDE_NO 为调整单，PRJ_PLAN_ID 为投资计划 PRO_COST_PLAN.GLIDE_NO）
    /// </summary>
    public class COST_PLAN_CHANGE_FLOWDAL
    {
        public COST_PLAN_CHANGE_FLOWDAL()
        {
            // Registers the read-write string for Database1 with DBContext, so the static
            // expressions and DBContext.Save below have a connection even if no CommonDAL was
            // created before.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取GLIDE_NO
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_PLAN_CHANGE_FLOW.NEXTVAL from dual";
            // The sequence NUMBER comes back as decimal and is parsed through its string form, so
            // a value outside int range makes int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<COST_PLAN_CHANGE_FLOW> GetAllCOST_PLAN_CHANGE_FLOWList()
        {
            // No ordering is requested, so rows come back in whatever order the database returns
            // them.
            Expression exp = COST_PLAN_CHANGE_FLOW.delete_flag == "0";
            return exp.List<COST_PLAN_CHANGE_FLOW>();
        }

        /// <summary>
        /// 按ID取得
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public COST_PLAN_CHANGE_FLOW GetCOST_PLAN_CHANGE_FLOWByID(int glide_no)
        {
            // Both conditions must hold, so a soft-deleted glide_no is treated the same as one
            // that does not exist.
            Expression exp = COST_PLAN_CHANGE_FLOW.glide_no == glide_no & COST_PLAN_CHANGE_FLOW.delete_flag == "0";
            return exp.ListFirst<COST_PLAN_CHANGE_FLOW>();
        }

        /// <summary>
        /// 按调整单取得（含计划名称、已用额）
        /// </summary>
        /// <param name="hort_glide_no"></param>
        /// <returns></returns>
        public DataTable GetCOST_PLAN_CHANGE_FLOWByOID(int hort_glide_no)
        {
            // The (+) marks are Oracle outer joins: a line whose plan row or BAS_PLAN row is
            // missing still appears, with plan_name and use_sum null.
            string sql = string.Format(@"select a.*,c.plan_name,b.use_sum
                                         from pro_cost_plan_change_flow a,pro_cost_plan b,bas_plan c
                                         where a.prj_plan_id = b.glide_no(+) and b.plan_id = c.plan_id(+)
                                           and a.delete_flag = '0' and a.hort_glide_no = {0}
                                         order by a.glide_no", hort_glide_no);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按调整单取得（科目、业态）
        /// </summary>
        /// <param name="hort_glide_no"></param>
        /// <returns></returns>
        public DataTable GetCOST_PLAN_CHANGE_FLOW_NEWByID(int hort_glide_no)
        {
            // Here a joins b without (+), so lines whose plan row is missing are dropped.
            // can_change_sum is the plan's headroom with nulls counted as 0: plan 1000, used 300,
            // active 200 gives 500. new_plan_sum adds change_sum to old_plan_sum (1000 + -200 =
            // 800) without nvl, so a null in either gives null. The columns match
            // GetCOST_PLAN_CHANGE_FLOW_NEWByPID, so both results have one shape.
            string sql = string.Format(@"select a.prj_plan_id id,b.account_id,c.account_display_id,c.account_name,b.yt_id,y.yt_name,
                                                a.old_plan_sum,
                                                nvl(b.plan_sum,0) - nvl(b.use_sum,0) - nvl(b.active_sum,0) can_change_sum,
                                                a.change_sum,
                                                a.old_plan_sum + a.change_sum new_plan_sum,
                                                nvl(b.plan_sum,0) - nvl(b.use_sum,0) - nvl(b.active_sum,0) cost_active
                                         from pro_cost_plan_change_flow a,pro_cost_plan b,bas_cost_account c,bas_yt_account y
                                         where a.prj_plan_id = b.glide_no and b.account_id = c.account_id(+) and b.yt_id = y.yt_id(+)
                                           and a.delete_flag = '0' and a.hort_glide_no = {0}
                                         order by c.account_display_id", hort_glide_no);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按调整单取得导出EC明细
        /// </summary>
        /// <param name="hort_glide_no"></param>
        /// <returns></returns>
        public DataTable GetCOST_PLAN_CHANGE_FLOW_NEWECByID(int hort_glide_no)
        {
            // Uses the same joins, filter and order as the previous query but keeps only the
            // display columns.
            string sql = string.Format(@"select c.account_display_id,c.account_name,y.yt_name,
                                                a.old_plan_sum,a.change_sum,a.old_plan_sum + a.change_sum new_plan_sum
                                         from pro_cost_plan_change_flow a,pro_cost_plan b,bas_cost_account c,bas_yt_account y
                                         where a.prj_plan_id = b.glide_no and b.account_id = c.account_id(+) and b.yt_id = y.yt_id(+)
                                           and a.delete_flag = '0' and a.hort_glide_no = {0}
                                         order by c.account_display_id", hort_glide_no);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按计划、项目取得可调整的投资计划（新调整单）
        /// </summary>
        /// <param name="plan_id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_PLAN_CHANGE_FLOW_NEWByPID(int plan_id, int obj_id)
        {
            // Builds rows from plan rows instead of change lines: change_sum is 0 and new_plan_sum
            // equals plan_sum, so every row starts unchanged. The id column is
            // PRO_COST_PLAN.GLIDE_NO, the value a saved line keeps in PRJ_PLAN_ID.
            string sql = string.Format(@"select b.glide_no id,b.account_id,c.account_display_id,c.account_name,b.yt_id,y.yt_name,
                                                nvl(b.plan_sum,0) old_plan_sum,
                                                nvl(b.plan_sum,0) - nvl(b.use_sum,0) - nvl(b.active_sum,0) can_change_sum,
                                                0 change_sum,
                                                nvl(b.plan_sum,0) new_plan_sum,
                                                nvl(b.plan_sum,0) - nvl(b.use_sum,0) - nvl(b.active_sum,0) cost_active
                                         from pro_cost_plan b,bas_cost_account c,bas_yt_account y
                                         where b.account_id = c.account_id(+) and b.yt_id = y.yt_id(+)
                                           and b.delete_flag = '0' and b.obj_id = {0}", obj_id);
            // A plan_id of 0 means no plan filter, so every plan row of the project is listed.
            if (plan_id != 0)
            {
                sql += string.Format(" and b.plan_id = {0}", plan_id);
            }
            // ORDER BY is appended last so it comes after the optional plan condition.
            sql += " order by c.account_display_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="cost_plan_change_flow"></param>
        /// <returns></returns>
        public int CreateCOST_PLAN_CHANGE_FLOW(COST_PLAN_CHANGE_FLOW cost_plan_change_flow)
        {
            // The flag is forced to "0" whatever the caller passed, so the new line shows up in
            // the reads above.
            cost_plan_change_flow.DELETE_FLAG = "0";
            return DBContext.Save(cost_plan_change_flow);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="cost_plan_change_flow"></param>
        /// <returns></returns>
        public int UpdateCOST_PLAN_CHANGE_FLOW(COST_PLAN_CHANGE_FLOW cost_plan_change_flow)
        {
            // The match uses GLIDE_NO only, with no delete-flag test, so soft-deleted lines can
            // also be edited. Only these four columns are assigned.
            Expression exp = COST_PLAN_CHANGE_FLOW.glide_no == cost_plan_change_flow.GLIDE_NO;
            return exp.Edit<COST_PLAN_CHANGE_FLOW>(o =>
            {
                o.HORT_GLIDE_NO = cost_plan_change_flow.HORT_GLIDE_NO;
                o.PRJ_PLAN_ID = cost_plan_change_flow.PRJ_PLAN_ID;
                o.OLD_PLAN_SUM = cost_plan_change_flow.OLD_PLAN_SUM;
                o.CHANGE_SUM = cost_plan_change_flow.CHANGE_SUM;
            });
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemoveCOST_PLAN_CHANGE_FLOW(List<string> glide_noList)
        {
            // The row is matched against the whole list of numbers, and matching rows are flagged
            // rather than removed from the table.
            Expression exp = COST_PLAN_CHANGE_FLOW.glide_no == glide_noList.ToArray();
            return exp.Edit<COST_PLAN_CHANGE_FLOW>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 按调整单移除
        /// </summary>
        /// <param name="hort_glide_no"></param>
        /// <returns></returns>
        public int RemoveCOST_PLAN_CHANGE_FLOWByHID(int hort_glide_no)
        {
            // Flags every line of the document, including lines already flagged.
            Expression exp = COST_PLAN_CHANGE_FLOW.hort_glide_no == hort_glide_no;
            return exp.Edit<COST_PLAN_CHANGE_FLOW>(o => o.DELETE_FLAG = "1");
        }
    }
}
