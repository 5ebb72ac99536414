/*
 * Reads and writes PRO_COST_TARGET_DETAIL, the per-account amounts of a cost target. It also
 * builds report tables that join these amounts to accounts, target headers, cost objects and cost
 * plans. Unlike the change tables, the basic methods here apply no DELETE_FLAG condition and
 * creation sets no flag, so list and id lookups return every stored row. The report queries
 * compute per-area figures in SQL and outer-join summed plan amounts, so accounts without plan
 * rows still appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;
using System.Data;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 数据访问层：COST_TARGET_DETAIL
    /// </summary>
    public class COST_TARGET_DETAILDAL
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public COST_TARGET_DETAILDAL()
        {
            CommonDAL.InitConnection();
        }

        #region 基本方法

        /// <summary>
        /// 取得流水号
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_TARGET_DETAIL.NEXTVAL from dual";
            CommonDAL _CommonDAL = new CommonDAL();
            return int.Parse(_CommonDAL.QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 列表查看COST_TARGET_DETAIL表的所有行
        /// </summary>
        public IList<COST_TARGET_DETAIL> GetAllCOST_TARGET_DETAILList()
        {

            // No condition is added to the Expression, so the whole table is listed.
            Expression exp = new Expression();
            return exp.List<COST_TARGET_DETAIL>();
        }

        /// <summary>
        /// 根据主键查看COST_TARGET_DETAIL表的一行
        /// </summary>
        public COST_TARGET_DETAIL GetCOST_TARGET_DETAILByID(int id)
        {

            Expression exp = COST_TARGET_DETAIL.id == id;
            return exp.ListFirst<COST_TARGET_DETAIL>();
        }

        /// <summary>
        /// Returns a list because nothing here makes the object-and-account pair unique.
        /// </summary>
        public IList<COST_TARGET_DETAIL> GetAllCOST_TARGET_DETAILListByOAID(int obj_id,int account_id)
        {

            Expression exp = COST_TARGET_DETAIL.obj_id == obj_id & COST_TARGET_DETAIL.account_id==account_id;
            return exp.List<COST_TARGET_DETAIL>();
        }

        public int UpdateCOST_TARGET_DETAIL(COST_TARGET_DETAIL cost_target_detail)
        {
            Expression exp = COST_TARGET_DETAIL.id == cost_target_detail.ID;
            // Matches on ID and copies six fields; every other column keeps its stored value.
            return exp.Edit<COST_TARGET_DETAIL>(m =>
            {
                m.TARGET_ID = cost_target_detail.TARGET_ID;
                m.OBJ_ID = cost_target_detail.OBJ_ID;
                m.ACCOUNT_ID = cost_target_detail.ACCOUNT_ID;
                m.COST_SUM = cost_target_detail.COST_SUM;
                m.CHANGE_SUM = cost_target_detail.CHANGE_SUM;
                m.REMARK = cost_target_detail.REMARK;

            });
        }

        public int CreateCOST_TARGET_DETAIL(COST_TARGET_DETAIL cost_target_detail)
        {
            // Saves the entity as given; no key or flag is set here.
            return DBContext.Save(cost_target_detail);
        }

        #endregion

        #region 扩展方法
        /// <summary>
        /// 根据成本对象和版本类型查看COST_TARGET_DETAIL表的行
        /// </summary>
        public DataTable GetCOST_TARGET_DETAILByOID(int obj_id,string version_type)
        {
            // Plan amounts for the object are summed per account in subquery e and outer-joined
            // with (+). An account with no plan rows therefore still gets use_sum, active_sum and
            // expect_sum of 0 through nvl. Per-area figures divide cost_sum by the object's area
            // and round to two places: for example, 1000000 over 2500 gives 400, and a zero area
            // gives 0 instead of an Oracle divide-by-zero error.
            string sql = string.Format(@"select a.account_id, a.account_display_id, account_name, account_par_id, 
b.id, b.obj_id, b.cost_sum,b.change_sum, b.remark, b.target_id, 
case d.building_area when 0 then 0 else round(b.cost_sum/d.building_area,2) end as buliding_area, 
case d.sale_area when 0 then 0 else round(b.cost_sum/d.sale_area,2) end as sale_area, 
c.k2_flag,nvl(e.use_sum,0) use_sum,nvl(e.active_sum,0) active_sum,nvl(e.expect_sum,0) expect_sum
from bas_cost_account a, pro_cost_target_detail b, pro_cost_target c, cost_obj d,
(select sum(nvl(use_sum,0)) use_sum, sum(nvl(active_sum,0)) active_sum,sum(nvl(expect_sum,0)) expect_sum, account_id 
from pro_cost_plan where obj_id = {0} and delete_flag='0' group by account_id) e
where a.account_id = b.account_id
and b.target_id = c.target_id
and b.obj_id = d.obj_id
and a.account_id = e.account_id(+)
and a.delete_flag = '0' 
and c.delete_flag = '0'
and b.obj_id ={0}
and c.version_type='{1}'", obj_id, (version_type ?? string.Empty).Replace("'", "''"));
            // Before version_type was placed in the SQL above, a null became an empty string and
            // each single quote was doubled, so a'b is written as 'a''b' inside the literal.
            CommonDAL cdao = new CommonDAL();
            return cdao.GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据成本对象查看已审批的COST_TARGET_DETAIL表的行
        /// </summary>
        public DataTable GetCOST_TARGET_DETAILByKOID(int obj_id)
        {
            // Builds the same report as GetCOST_TARGET_DETAILByOID, but limited to targets with
            // k2_flag '2' and version_type '3', and uses decode for the zero-area case.
            string sql = string.Format(@"
       select a.account_id, a.account_display_id, account_name, account_par_id, 
b.id, b.obj_id, b.cost_sum,b.change_sum, b.remark, b.target_id, 
decode(d.building_area,0,0, round(b.cost_sum/d.building_area,2)) as buliding_area, decode(d.sale_area,0,0, round(b.cost_sum/d.sale_area,2)) as sale_area, c.k2_flag,nvl(e.use_sum,0) use_sum,nvl(e.active_sum,0) active_sum,nvl(e.expect_sum,0) expect_sum
from bas_cost_account a, pro_cost_target_detail b, pro_cost_target c, cost_obj d,
(select sum(nvl(use_sum,0)) use_sum, sum(nvl(active_sum,0)) active_sum,sum(nvl(expect_sum,0)) expect_sum, account_id 
from pro_cost_plan where obj_id = {0} and delete_flag='0' group by account_id) e
where a.account_id = b.account_id
and b.target_id = c.target_id
and b.obj_id = d.obj_id
and a.account_id = e.account_id(+)
and a.delete_flag = '0' 
and c.delete_flag = '0'
and c.k2_flag = '2'
and b.obj_id ={0}
and c.version_type='3'", obj_id);
            CommonDAL cdao = new CommonDAL();
            return cdao.GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据成本对象查看业态指标
        /// </summary>
        public DataTable GetCOST_TARGET_DETAILByOBID(int obj_id)
        {
            // Starts from the pro_cost_account rows of the object and outer-joins the detail of
            // its version_type '3' targets. An account with no detail still appears, with cost_sum
            // and change_sum 0 and a null target_id. If the object has several such targets, each
            // account appears once per target. Rows are ordered by account_display_id.
            string sql = string.Format(@"select a.account_id,
                                                e.account_display_id,
                                                e.account_name,
                                                e.account_par_id,
                                                b.target_id,
                                                nvl(b.cost_sum, 0) cost_sum,
                                                nvl(b.change_sum, 0) change_sum
                                            from pro_cost_account a,
                                                bas_cost_account e,
                                                (select a3.obj_id, account_id, a3.target_id, cost_sum, change_sum
                                                    from pro_cost_target a3, pro_cost_target_detail b3
                                                    where a3.target_id = b3.target_id
                                                    and a3.delete_flag = '0'
                                                    and a3.version_type = '3'
                                                    and a3.obj_id = {0}) b
                                            where a.obj_id = b.obj_id(+)
                                            and a.account_id = b.account_id(+)
                                            and a.account_id = e.account_id
                                            and a.delete_flag = '0'
                                            and a.obj_id = {0}
                                            order by e.account_display_id
                                            ", obj_id);
            CommonDAL cdao = new CommonDAL();
            return cdao.GetDataSet(sql).Tables[0];
        }
        #endregion
    }
}
