/*
 * Supplies two per-cost-object cost tables for a list of companies, each carrying building_area as
 * JZMJ. Each method formats one SQL statement over cost_obj, runs it through CommonDAL.GetDataSet
 * and returns the first result table.
 */
using System.Linq;
using System.Data;

namespace CostSys.Common.DAL.REPORT
{
    public class DTCBDBDAL
    {
        /// <summary>
        ///  动态成本信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public DataTable GetDTCBInfo(string company_id)
        {
            #region sql


            // Totals cost_sum plus cost_change_sum per object, from t_dtcb_temp as SYDTCB_SUM and
            // from t_dtcb as BYDTCB_SUM. The inner joins drop any object missing from either
            // table. Each subquery already yields one row per obj_id, so the outer sum does not
            // double count.
            string sqlstr = string.Format(@"select  a.company_id,a.obj_id as OBJ_ID, a.obj_name as OBJ_DISPLAY_NAME,a.building_area  as JZMJ,
sum(c.SYDTCB_SUM)  as SYDTCB_SUM,sum(b.BYDTCB_SUM) as BYDTCB_SUM
from cost_obj a, (select obj_id, sum(cost_sum+cost_change_sum) as SYDTCB_SUM from t_dtcb_temp group by obj_id) c, (select obj_id, sum(cost_sum+cost_change_sum) as BYDTCB_SUM from t_dtcb group by obj_id) b
where  a.company_id in ({0})
      and a.obj_id=c.obj_id and a.obj_id=b.obj_id
group by a.company_id,a.obj_id, a.obj_name,a.building_area
order by a.company_id,a.obj_id", DALHelper.ToNumberList(company_id));
            #endregion

            CommonDAL dao = new CommonDAL();
            DataSet ds = dao.GetDataSet(sqlstr);
            return ds.Tables[0];
        }

        /// <summary>
        /// 目标成本信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public DataTable GetMBCBInfo(string company_id)
        {
            #region sql


            // Joins the detail rows directly, so the target total adds every detail line matched
            // on both obj_id and target_id. Objects that have no target are left out.
            string sqlstr = string.Format(@"select a.company_id, a.obj_id , a.obj_name as OBJ_DISPLAY_NAME,a.building_area as JZMJ,sum(e.cost_sum+e.change_sum) as TARGET_SUM
from cost_obj a,  pro_cost_target d, pro_cost_target_detail e
where   a.company_id in ({0})
      and a.obj_id=d.obj_id and d.obj_id=e.obj_id and d.target_id=e.target_id
group by a.company_id,a.obj_id, a.obj_name,a.building_area
order by a.company_id,a.obj_id", DALHelper.ToNumberList(company_id));
            #endregion

            CommonDAL dao = new CommonDAL();
            DataSet ds = dao.GetDataSet(sqlstr);
            return ds.Tables[0];
        }
    }
}
