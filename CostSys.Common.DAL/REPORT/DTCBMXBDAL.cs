/*
 * Lists, for one object, each target-cost account with its target amount and its contract and
 * change figures from t_dtcb, ordered by account code.
 */
using System.Linq;
using System.Data;

namespace CostSys.Common.DAL.REPORT
{
    public class DTCBMXBDAL
    {
        public DataTable GetDTCBMXBInfo(string obj_id)
        {
            // MBCB is cost_sum + change_sum - active_sum. The Oracle (+) outer join keeps target
            // accounts that have no t_dtcb row, and NVL then reports their amounts as 0. A null
            // obj_id throws at Replace.
            string sqlstr = string.Format(@"select d.account_display_id,d.account_name,  c.building_area, c.floor_area,c.sale_area,
(b.cost_sum + b.change_sum - b.active_sum) as MBCB, 
 NVL(e.contract_use,0) AS QQHTE, NVL( e.contract_active,0) AS DQHTE, NVL(e.change_use,0) AS YPBGE, NVL(e.change_active,0) AS DPBGE
from pro_cost_target a ,pro_cost_target_detail b, cost_obj c, bas_cost_account d, t_dtcb e
where a.obj_id=b.obj_id and a.target_id=b.target_id and a.delete_flag='0'
and a.obj_id = c.obj_id and b.account_id = d.account_id
and b.obj_id = e.obj_id(+) and b.account_id=e.account_id(+)
and a.obj_id = '{0}'
order by d.account_display_id", obj_id.Replace("'", "''"));

            CommonDAL dao = new CommonDAL();
            DataSet ds = dao.GetDataSet(sqlstr);
            return ds.Tables[0];
        }
    }
}
