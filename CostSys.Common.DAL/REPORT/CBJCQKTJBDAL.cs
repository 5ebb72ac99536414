/*
 * Builds per-cost-object comparisons of actual dynamic cost against target cost for a list of
 * companies. Each method formats one SQL statement, runs it through CommonDAL.GetDataSet and
 * returns the first result table. Both queries first total actual cost from t_dtcb and target cost
 * from pro_cost_target with its detail rows per obj_id, then join those totals to cost_obj.
 * GetJAInfo narrows both totals to two named cost accounts.
 */
using System.Linq;

using System.Data;

namespace CostSys.Common.DAL.REPORT
{
    public class CBJCQKTJBDAL
    {

        /// <summary>
        /// 开发成本信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public DataTable GetKFInfo(string company_id)
        {
            #region sql

            // Inner joins to both subqueries drop any object that lacks either actual cost rows or
            // target rows. KF_JC is target minus actual, and KF_JCBL divides it by actual: a
            // target of 120 and an actual of 100 give 20 and 0.2. When actual is zero, nullif
            // turns it into NULL, so the ratio comes back NULL instead of raising a division
            // error.
            string sqlstr = string.Format(@"select  a.company_id,a.obj_id as OBJ_ID, a.obj_name as OBJ_DISPLAY_NAME,
round(sum(b.month_sum),2) as KF_MONTH,round(sum(e.target_sum),2) as KF_TARGET,
round(sum(e.target_sum)-sum(b.month_sum),2) as KF_JC,
round((sum(e.target_sum)-sum(b.month_sum))/nullif(sum(b.month_sum),0),2) as KF_JCBL
from cost_obj a,
     (select obj_id, sum(cost_sum+cost_change_sum) as month_sum from t_dtcb group by obj_id) b,
     (select d.obj_id, sum(e.cost_sum+e.change_sum) as target_sum from pro_cost_target d, pro_cost_target_detail e
       where d.obj_id=e.obj_id and d.target_id=e.target_id group by d.obj_id) e
where  a.company_id in ({0})
      and a.obj_id=b.obj_id
      and a.obj_id=e.obj_id
group by a.company_id,a.obj_id, a.obj_name
order by a.company_id,a.obj_id", DALHelper.ToNumberList(company_id));

            CostSys.Common.DAL.CommonDAL dal = new CommonDAL();
            DataSet ds = dal.GetDataSet(sqlstr);

            #endregion

            return ds.Tables[0];
        }

        /// <summary>
        /// 安装成本信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public DataTable GetJAInfo(string company_id)
        {
            #region sql

            // Has the same shape as GetKFInfo, but both the actual and target subqueries keep only
            // rows whose account_id belongs to an account named 建筑工程 or 安装工程. The totals,
            // difference and ratio therefore cover just those two accounts.
            string sqlstr = string.Format(@"select  a.company_id,a.obj_id as OBJ_ID, a.obj_name as OBJ_DISPLAY_NAME,
round(sum(b.month_sum),2) as JA_MONTH,round(sum(e.target_sum),2) as JA_TARGET,
round(sum(e.target_sum)-sum(b.month_sum),2) as JA_JC,
round((sum(e.target_sum)-sum(b.month_sum))/nullif(sum(b.month_sum),0),2) as JA_JCBL
from cost_obj a,
     (select obj_id, sum(cost_sum+cost_change_sum) as month_sum from t_dtcb
       where account_id in (select ACCOUNT_ID from bas_cost_account where (ACCOUNT_NAME = '建筑工程' or ACCOUNT_NAME= '安装工程'))
       group by obj_id) b,
     (select d.obj_id, sum(e.cost_sum+e.change_sum) as target_sum from pro_cost_target d, pro_cost_target_detail e
       where d.obj_id=e.obj_id and d.target_id=e.target_id
       and e.account_id in (select ACCOUNT_ID from bas_cost_account where (ACCOUNT_NAME = '建筑工程' or ACCOUNT_NAME= '安装工程'))
       group by d.obj_id) e
where  a.company_id in ({0})
      and a.obj_id=b.obj_id
      and a.obj_id=e.obj_id
group by a.company_id,a.obj_id, a.obj_name
order by a.company_id,a.obj_id", DALHelper.ToNumberList(company_id));
            #endregion

            CostSys.Common.DAL.CommonDAL dal = new CommonDAL();

            DataSet ds = dal.GetDataSet(sqlstr);
            return ds.Tables[0];

        } 
        
    }
}
