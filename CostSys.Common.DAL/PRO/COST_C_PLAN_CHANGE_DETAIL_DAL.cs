/*
 * Read-only queries that supply rows for plan change details, each returned as the first table of
 * a CommonDAL data set. One query reads the saved details of an existing change. Two build
 * candidate rows for a new change, aliased to the column names the change detail insert writes
 * (par_id, plan_detail_id, cost_sum, old_plan_fee, new_plan_fee, cost_active, plan_type and
 * others). The last lists how much of a contract's plan item is apportioned to each bas_yt_account
 * row.
 */
using System.Data;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 合约规划变更明细（PRO_COST_C_PLAN_CHANGE_DETAIL）
    /// </summary>
    public class COST_C_PLAN_CHANGE_DETAIL_DAL
    {
        public COST_C_PLAN_CHANGE_DETAIL_DAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 按变更单取得明细
        /// </summary>
        /// <param name="change_id"></param>
        /// <returns></returns>
        public DataTable GetPLAN_CHANGEDETAILByID(int change_id)
        {
            // The inner join to the header adds the header's obj_id to each detail. The outer join
            // to bas_user keeps details that have no matching user.
            string sql = string.Format(@"select a.*,b.login_name oper_name,c.obj_id from pro_cost_c_plan_change_detail a,bas_user b,pro_cost_c_plan_change c
                                         where a.oper_id = b.user_id(+) and a.change_id = c.change_id
                                           and a.delete_flag = '0' and a.change_id = {0}
                                         order by a.plan_detail_display_id", change_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 项目当前规划（科目 km、规划项 hy），供新建变更单
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetPLAN_CHANGEDETAILLst(int obj_id)
        {
            // Two row sets are joined by union all into one shape. The 'km' rows come from the
            // project's target details whose target has k2_flag '2', and carry zero fees. The 'hy'
            // rows come from the project's contract plan: old and new fee both start at plan_fee.
            // cost_active is plan_fee minus the summed curr_plan_sum of live contract plans under
            // the project's live contracts. For plan_fee 1000 with contract plans of 300 and 200
            // it is 500; with none, the outer join and nvl leave it at 1000. Both kinds are sorted
            // together by display id.
            string sql = string.Format(@"select t2.account_par_id par_id,t.account_id plan_detail_id,t2.account_display_id plan_detail_display_id,t2.account_name plan_detail_name,
                                                t.cost_sum,t.except_sum,0 old_plan_fee,0 new_plan_fee,0 cost_active,0 cost_change_fee,'km' plan_type,'{0}' obj_id
                                         from pro_cost_target_detail t,pro_cost_target t1,bas_cost_account t2
                                         where t.target_id = t1.target_id and t.account_id = t2.account_id and t1.delete_flag = 0 and t1.version_type = '3' and t1.k2_flag = '2' and t.obj_id = {0}
                                         union all
                                         select t1.par_id,t.plan_detail_id,t1.plan_detail_display_id,t1.plan_detail_name,
                                                t.plan_fee cost_sum,0 except_sum,t.plan_fee old_plan_fee,t.plan_fee new_plan_fee,
                                                t.plan_fee - nvl(c.yfs,0) cost_active,0 cost_change_fee,'hy' plan_type,'{0}' obj_id
                                         from pro_cost_contract_plan t,bas_cost_contract_plan t1,
                                              (select p.pro_plan_id,sum(p.curr_plan_sum) yfs from contract_plan p,contract_info i
                                               where p.contract_id = i.contract_id and p.delete_flag = 0 and i.delete_flag = 0 and i.obj_id = {0}
                                               group by p.pro_plan_id) c
                                         where t.plan_detail_id = t1.plan_detail_id and t.plan_detail_id = c.pro_plan_id(+)
                                           and t.delete_flag = 0 and t.obj_id = {0}
                                         order by plan_detail_display_id", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 合同选用的规划项
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetPLAN_DETAILLstByCID(int contract_id, int obj_id)
        {
            // Here cost_active subtracts only this contract's curr_plan_sum, and new_plan_fee
            // starts at that amount. For example, plan_fee 1000 with curr_plan_sum 300 gives
            // new_plan_fee 300 and cost_active 700. All three joined rows must be live, and obj_id
            // selects the project's pro_cost_contract_plan row.
            string sql = string.Format(@"select t1.par_id,t.pro_plan_id plan_detail_id,t1.plan_detail_display_id,t1.plan_detail_name,
                                                t2.plan_fee cost_sum,t.except_sum,t2.plan_fee old_plan_fee,t.curr_plan_sum new_plan_fee,
                                                t2.plan_fee - t.curr_plan_sum cost_active,0 cost_change_fee,'hy' plan_type,'{1}' obj_id
                                         from contract_plan t,bas_cost_contract_plan t1,pro_cost_contract_plan t2
                                         where t.pro_plan_id = t1.plan_detail_id and t.pro_plan_id = t2.plan_detail_id
                                           and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0
                                           and t.contract_id = {0} and t2.obj_id = {1}
                                         order by t1.plan_detail_display_id", contract_id, obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 合同规划项的业态分摊
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="plan_detail_id"></param>
        /// <returns></returns>
        public DataTable GetFTLstByHYGH(int contract_id, int plan_detail_id)
        {
            // Sums apportion_sum over every live contract plan row of the contract for this plan
            // item, grouped by the selected bas_yt_account columns. For example, two rows giving
            // 100 and 50 to the same account return 150. Apportionments on deleted plan rows or
            // deleted apportion rows are not counted.
            string sql = string.Format(@"select y.yt_id,y.yt_display_id,y.yt_name,y.account_id,y.obj_id,y.cost_sum,y.change_sum,y.par_id,
                                                sum(a.apportion_sum) apportion_sum
                                         from contract_plan p,contract_plan_apportion a,bas_yt_account y
                                         where a.glide_no = p.glide_no and a.yt_id = y.yt_id
                                           and p.delete_flag = 0 and a.delete_flag = 0
                                           and p.contract_id = {0} and p.pro_plan_id = {1}
                                         group by y.yt_id,y.yt_display_id,y.yt_name,y.account_id,y.obj_id,y.cost_sum,y.change_sum,y.par_id
                                         order by y.yt_id", contract_id, plan_detail_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
    }
}
