/*
 * Manages investment plan rows in PRO_COST_PLAN, keyed by glide_no from the S_PRO_COST_PLAN
 * sequence. Smark.Data expressions handle entity reads and edits, and raw Oracle SQL handles joins
 * and in-place arithmetic. Availability depends on plan_sum, use_sum and active_sum.
 * SplitCOST_PLANByGC raises active_sum and BackCOST_PLANByGC lowers it, UpdateCOST_PLANByYT_ID
 * adds to it along with the change_* columns, and PlanSql reports the remainder as can_use.
 * CreateCost_planByOID seeds one plan for each bas_yt_account entry passed in, and removal only
 * sets delete_flag to '1'.
 */
using CostSys.Business.Entities.BAS;
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 投资计划（PRO_COST_PLAN；可用额 = PLAN_SUM - USE_SUM - ACTIVE_SUM）
    /// </summary>
    public class COST_PLANDAL
    {
        public COST_PLANDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取GLIDE_NO
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_PLAN.NEXTVAL from dual";
            // Uses the same decimal-to-string-to-int conversion as the other sequence readers. One
            // glide_no is used up per call, including one for each row CreateCost_planByOID
            // inserts.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<COST_PLAN> GetAllCOST_PLANList()
        {
            Expression exp = COST_PLAN.delete_flag == "0";
            return exp.List<COST_PLAN>();
        }

        /// <summary>
        /// 按项目取得
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public IList<COST_PLAN> GetCOST_PLANByOID(int obj_id)
        {
            Expression exp = COST_PLAN.obj_id == obj_id & COST_PLAN.delete_flag == "0";
            return exp.List<COST_PLAN>();
        }

        /// <summary>
        /// 按项目取得（审批完成）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public IList<COST_PLAN> GetCOST_PLANByOID2(int obj_id)
        {
            // k2_flag '2' is the value UpdateCOST_PLANByID writes, so this returns only rows that
            // went through that update or were saved with '2'.
            Expression exp = COST_PLAN.obj_id == obj_id & COST_PLAN.k2_flag == "2" & COST_PLAN.delete_flag == "0";
            return exp.List<COST_PLAN>();
        }

        /// <summary>
        /// 按ID取得
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public COST_PLAN GetCOST_PLANByID(int glide_no)
        {
            Expression exp = COST_PLAN.glide_no == glide_no & COST_PLAN.delete_flag == "0";
            return exp.ListFirst<COST_PLAN>();
        }

        /// <summary>
        /// 按计划ID取得
        /// </summary>
        /// <param name="plan_id"></param>
        /// <returns></returns>
        public COST_PLAN GetCOST_PLANByPID(int plan_id)
        {
            // Matches plan_id, the link to bas_plan, not glide_no. If several live rows share a
            // plan_id, only the first one is returned.
            Expression exp = COST_PLAN.plan_id == plan_id & COST_PLAN.delete_flag == "0";
            return exp.ListFirst<COST_PLAN>();
        }

        /// <summary>
        /// 按项目、计划ID取得
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_id"></param>
        /// <returns></returns>
        public COST_PLAN GetCOST_PLANByOPID(int obj_id, int plan_id)
        {
            Expression exp = COST_PLAN.obj_id == obj_id & COST_PLAN.glide_no == plan_id & COST_PLAN.delete_flag == "0";   // the caller passes CONTRACT_PLAN.PRO_PLAN_ID = PRO_COST_PLAN.GLIDE_NO
            return exp.ListFirst<COST_PLAN>();
        }

        /// <summary>
        /// 按业态科目取得
        /// </summary>
        /// <param name="yt_id"></param>
        /// <returns></returns>
        public COST_PLAN GetCOST_PLANByYTID(int yt_id)
        {
            // CreateCost_planByOID treats a non-null result here as meaning the yt_id already has
            // a plan. Removed plans do not count, so a yt_id whose plan was removed gets a new
            // one.
            Expression exp = COST_PLAN.yt_id == yt_id & COST_PLAN.delete_flag == "0";
            return exp.ListFirst<COST_PLAN>();
        }

        /// <summary>
        /// 按项目、科目、目标成本取得（含计划、可用额）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="target_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_PLANByTID(int obj_id, int account_id, int target_id)
        {
            // PlanSql ends inside its where clause, so the order by can be appended directly. The
            // other overload adds a yt_id term before it.
            return new CommonDAL().GetDataSet(PlanSql(obj_id, account_id, target_id) + " order by a.glide_no").Tables[0];
        }

        /// <summary>
        /// 按项目、科目、目标成本、业态科目取得（含计划、可用额）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="target_id"></param>
        /// <param name="yt_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_PLANByTID(int obj_id, int account_id, int target_id, int yt_id)
        {
            string sql = PlanSql(obj_id, account_id, target_id) + string.Format(" and a.yt_id = {0} order by a.glide_no", yt_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按项目、科目取得
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_PLANByOAID(int obj_id, int account_id)
        {
            // The outer join to bas_plan keeps plans with no matching plan_id, leaving
            // plan_display_id and plan_name null. plan_sum is returned a second time under the
            // alias old_plan_sum.
            string sql = string.Format(@"select a.*,a.plan_sum old_plan_sum,b.plan_display_id,b.plan_name
                                         from pro_cost_plan a,bas_plan b
                                         where a.plan_id = b.plan_id(+) and a.delete_flag = '0'
                                           and a.obj_id = {0} and a.account_id = {1}
                                         order by a.glide_no", obj_id, account_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按合同取得（CONTRACT_PLAN.PRO_PLAN_ID = GLIDE_NO）
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_PLANByCID(int contract_id)
        {
            // This is an inner join through contract_plan on pro_plan_id = glide_no, so a plan
            // referenced by several live contract_plan rows of the contract appears once per row.
            // A missing bas_plan or account row gives nulls rather than dropping the plan.
            string sql = string.Format(@"select a.glide_no,a.obj_id,a.target_id,a.account_id,a.plan_id,a.plan_sum,a.expect_sum,a.use_sum,a.active_sum,
                                                b.plan_display_id,b.plan_name,c.account_name
                                         from pro_cost_plan a,bas_plan b,contract_plan g,bas_cost_account c
                                         where a.plan_id = b.plan_id(+) and a.account_id = c.account_id(+) and g.pro_plan_id = a.glide_no
                                           and a.delete_flag = '0' and g.delete_flag = '0' and g.contract_id = {0}
                                         order by a.glide_no", contract_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 拆分：占用投资计划
        /// </summary>
        /// <param name="glide_no"></param>
        /// <param name="curr_plan_sum"></param>
        /// <returns></returns>
        public int SplitCOST_PLANByGC(int glide_no, double curr_plan_sum)
        {
            // Adds the amount to active_sum, reading null as 0, which lowers can_use by the same
            // amount. For example, plan_sum 1000, use_sum 300 and active_sum 200 with
            // curr_plan_sum 50 gives active_sum 250 and can_use 450.
            string sql = string.Format("update pro_cost_plan set active_sum = nvl(active_sum,0) + {1} where glide_no = {0}", glide_no, curr_plan_sum);
            return new CommonDAL().ExeSQLOperate(sql);
        }

        /// <summary>
        /// 回退：释放占用
        /// </summary>
        /// <param name="glide_no"></param>
        /// <param name="curr_plan_sum"></param>
        /// <returns></returns>
        public int BackCOST_PLANByGC(int glide_no, double curr_plan_sum)
        {
            // Reverses SplitCOST_PLANByGC when given the same amount: active_sum 250 minus 50
            // returns to 200. Like the split, it filters only on glide_no.
            string sql = string.Format("update pro_cost_plan set active_sum = nvl(active_sum,0) - {1} where glide_no = {0}", glide_no, curr_plan_sum);
            return new CommonDAL().ExeSQLOperate(sql);
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="cost_plan"></param>
        /// <returns></returns>
        public int CreateCOST_PLAN(COST_PLAN cost_plan)
        {
            // Forces the row live before DBContext.Save, so it appears in the delete_flag '0'
            // reads.
            cost_plan.DELETE_FLAG = "0";
            return DBContext.Save(cost_plan);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="cost_plan"></param>
        /// <returns></returns>
        public int UpdateCOST_PLAN(COST_PLAN cost_plan)
        {
            // Matches by glide_no only, removed rows included, and overwrites every listed field,
            // USE_SUM and ACTIVE_SUM among them. Any amount the SQL updates added after cost_plan
            // was read is replaced by the entity's value. YT_ID, DELETE_FLAG and the change_*
            // columns keep their stored values.
            Expression exp = COST_PLAN.glide_no == cost_plan.GLIDE_NO;
            return exp.Edit<COST_PLAN>(o =>
            {
                o.OBJ_ID = cost_plan.OBJ_ID;
                o.TARGET_ID = cost_plan.TARGET_ID;
                o.ACCOUNT_ID = cost_plan.ACCOUNT_ID;
                o.PLAN_ID = cost_plan.PLAN_ID;
                o.PLAN_SUM = cost_plan.PLAN_SUM;
                o.EXPECT_SUM = cost_plan.EXPECT_SUM;
                o.REMARK = cost_plan.REMARK;
                o.K2_FLAG = cost_plan.K2_FLAG;
                o.K2_TIME = cost_plan.K2_TIME;
                o.OPER_ID = cost_plan.OPER_ID;
                o.OPER_TIME = cost_plan.OPER_TIME;
                o.USE_SUM = cost_plan.USE_SUM;
                o.ACTIVE_SUM = cost_plan.ACTIVE_SUM;
            });
        }

        /// <summary>
        /// 修改金额（计划额、预计支出）
        /// </summary>
        /// <param name="cost_plan"></param>
        /// <returns></returns>
        public int UpdateCOST_PLAN2(COST_PLAN cost_plan)
        {
            // Changes only PLAN_SUM and EXPECT_SUM, so use_sum and active_sum keep whatever the
            // SQL updates have added.
            Expression exp = COST_PLAN.glide_no == cost_plan.GLIDE_NO;
            return exp.Edit<COST_PLAN>(o =>
            {
                o.PLAN_SUM = cost_plan.PLAN_SUM;
                o.EXPECT_SUM = cost_plan.EXPECT_SUM;
            });
        }

        /// <summary>
        /// 审批时更新状态
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public int UpdateCOST_PLANByID(int obj_id)
        {
            // The argument is a project id. Every live plan of that project gets k2_flag '2' and a
            // local-time stamp in the form yyyyMMddHHmmss, in one edit.
            Expression exp = COST_PLAN.obj_id == obj_id & COST_PLAN.delete_flag == "0";
            return exp.Edit<COST_PLAN>(o =>
            {
                o.K2_FLAG = "2";
                o.K2_TIME = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            });
        }

        /// <summary>
        /// 别的模块审批时累加业态科目的投资完成额度
        /// </summary>
        /// <param name="yt_id"></param>
        /// <param name="change_active"></param>
        /// <param name="change_use"></param>
        /// <param name="change_yg_sum"></param>
        /// <param name="active_sum"></param>
        /// <returns></returns>
        public int UpdateCOST_PLANByYT_ID(int yt_id, double change_active, double change_use, double change_yg_sum, double active_sum)
        {
            // Adds each delta to its column, reading null as 0, on every live row with the yt_id;
            // a negative delta subtracts. active_sum changes with the same arithmetic as
            // SplitCOST_PLANByGC, so can_use moves with it.
            string sql = string.Format(@"update pro_cost_plan set change_active = nvl(change_active,0) + {1},
                                                change_use = nvl(change_use,0) + {2},
                                                change_yg_sum = nvl(change_yg_sum,0) + {3},
                                                active_sum = nvl(active_sum,0) + {4}
                                         where delete_flag = '0' and yt_id = {0}", yt_id, change_active, change_use, change_yg_sum, active_sum);
            return new CommonDAL().ExeSQLOperate(sql);
        }

        /// <summary>
        /// 按项目的业态科目生成投资计划（已有的不重复生成）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="list"></param>
        /// <param name="oper_id"></param>
        /// <param name="ErrMsg"></param>
        public void CreateCost_planByOID(int obj_id, List<YT_ACCOUNTEntity> list, int oper_id, ref string ErrMsg)
        {
            DALTransaction.Run(t =>
            {
                // A null list is treated as empty, so nothing is inserted.
                foreach (YT_ACCOUNTEntity yt in list ?? new List<YT_ACCOUNTEntity>())
                {
                    // Skips any yt_id that already has a live plan. This lookup runs as its own
                    // query, not through t.
                    if (GetCOST_PLANByYTID(yt.YT_ID) != null) continue;
                    // target_id is the project's highest live target with k2_flag '2', or 0 when
                    // there is none. plan_sum is COST_SUM + CHANGE_SUM, so 800 and 200 give 1000.
                    // use_sum and active_sum start at 0, and k2_flag starts at '0'.
                    string sql = string.Format(@"insert into pro_cost_plan(glide_no, delete_flag, obj_id, target_id, account_id, plan_id, plan_sum, expect_sum,
                                                        remark, k2_flag, k2_time, oper_id, oper_time, use_sum, active_sum, yt_id)
                                                 values({0}, '0', {1}, nvl((select max(target_id) from pro_cost_target where obj_id = {1} and delete_flag = '0' and k2_flag = '2'), 0), {2}, 0, {3}, 0, '', '0', '', {4}, '{5}', 0, 0, {6})",
                                                 GetSequence(), obj_id, yt.ACCOUNT_ID, yt.COST_SUM + yt.CHANGE_SUM, oper_id,
                                                 System.DateTime.Now.ToString("yyyyMMddHHmmss"), yt.YT_ID);
                    // A failed insert stops the loop, yet the lambda still returns 0. The caller
                    // learns of the failure only through ErrMsg, which DALTransaction.Run fills as
                    // its out parameter.
                    if (!t.Exec(sql)) break;
                }
                return 0;
            }, out ErrMsg);
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemoveCOST_PLAN(List<string> glide_noList)
        {
            // Soft delete of the glide_no values named in the list. The rows stay in the table but
            // drop out of every delete_flag '0' read.
            Expression exp = COST_PLAN.glide_no == glide_noList.ToArray();
            return exp.Edit<COST_PLAN>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 按项目、科目移除
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <returns></returns>
        public int RemoveCOST_PLANByOID(int obj_id, int account_id)
        {
            // There is no delete_flag term, so rows already removed for the pair are matched again
            // and keep '1'.
            Expression exp = COST_PLAN.obj_id == obj_id & COST_PLAN.account_id == account_id;
            return exp.Edit<COST_PLAN>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// Base query shared by both GetCOST_PLANByTID overloads. can_use is plan_sum minus use_sum
        /// minus active_sum, with each null read as 0: 1000, 300 and 200 give 500, and 1000 with
        /// the other two null gives 1000. The outer joins keep plans that have no bas_plan or user
        /// match. The text ends inside the where clause, so callers append 'and' terms and the
        /// order by.
        /// </summary>
        private static string PlanSql(int obj_id, int account_id, int target_id)
        {
            return string.Format(@"select a.*,b.plan_display_id,b.plan_name,c.login_name oper_name,
                                          nvl(a.plan_sum,0) - nvl(a.use_sum,0) - nvl(a.active_sum,0) can_use
                                   from pro_cost_plan a,bas_plan b,bas_user c
                                   where a.plan_id = b.plan_id(+) and a.oper_id = c.user_id(+) and a.delete_flag = '0'
                                     and a.obj_id = {0} and a.account_id = {1} and a.target_id = {2}", obj_id, account_id, target_id);
        }
    }
}
