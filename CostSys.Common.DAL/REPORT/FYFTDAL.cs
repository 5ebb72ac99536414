/*
 * Builds a nine-row cost breakdown report for one cost object from the t_dtcb cost lines.
 * GetFYFTInfo first reduces the id to digits and commas. It then checks bas_yt_account for
 * undeleted rows for that object, and that result picks one of two account-prefix layouts. Both
 * layouts are a single UNION query run through CommonDAL.GetDataSet, and the first table of the
 * returned DataSet is handed back. Each row gives a category's total cost in units of 10,000, its
 * cost per building area and its cost per sale area, all rounded to two decimals.
 */
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.REPORT
{
    /// <summary>
    /// Stateless. Each call opens its own CommonDAL instances, so no data is shared between calls.
    /// </summary>
    public class FYFTDAL
    {
        /// <summary>
        /// Returns columns obj_id, JZMJ, KSMJ, ACCOUNT_NO, CBZE, JZMJ_DFCB, KSMJ_DFCB and
        /// ACCOUNT_NAME, ordered by ACCOUNT_NO from 1 to 9. Rows 3 to 5 are indented sub-lines
        /// whose accounts are subsets of row 2, so adding all nine rows counts those costs twice.
        /// </summary>
        public DataTable GetFYFTInfo(string obj_id)
        {
            // Only digits and commas reach the SQL text built below, because obj_id is pasted
            // straight into it with string.Format.
            obj_id = SafeIdList(obj_id);
            // This probe only asks whether rows exist. Its columns are never read.
            string strYtWhere = string .Format ("select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            DataTable dtYt = new CommonDAL().GetDataSet(strYtWhere).Tables[0];
            // Receives one of the two UNION texts. Both share the same columns and row numbers and
            // differ only in which account_display_id prefixes feed each row.
            string strWhere =string.Empty;
            // If undeleted bas_yt_account rows exist, the object's accounts are taken to be coded
            // by top-level prefix: 01 land, 02 preliminary, 03 construction, and so on. Otherwise
            // the else branch reads the same nine categories from sub-codes under '01'. A null
            // table is treated the same as an empty one.
            if (dtYt!=null&& dtYt .Rows .Count >0)
            {
                // Each UNION part groups one object's t_dtcb lines whose prefix matches, joined to
                // cost_obj for the two areas. The join to bas_cost_account only drops lines whose
                // account_id has no entry there. The areas appear in GROUP BY so they can be
                // selected beside the sums. Example: sums of 1,234,567 and building_area 1000 give
                // CBZE 123.46 and JZMJ_DFCB 1234.57. A category with no matching lines forms no
                // group, so its row is missing rather than zero. The distinct ACCOUNT_NO literals
                // keep UNION from merging rows.
                strWhere = string.Format(@"select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,1 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '1 土地费用' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '01%'
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,2 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '2 前期费用' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '02%'
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,3 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, ' 其中：勘察设计' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and (a.account_display_id like '02-01%' or a.account_display_id like '02-02%')
 group by a.obj_id,c.building_area,c.sale_area
  union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,4 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '     报批报建' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and (a.account_display_id like '02-03%')
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,5 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '     临时工程' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and (a.account_display_id like '02-05%' or a.account_display_id like '02-06%')
 group by a.obj_id,c.building_area,c.sale_area
   union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,6 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '3 建安工程费' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '03%'
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,7 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '4 基础设施费' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '04%'
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,8 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '5 公共配套设施费' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '05%'
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,9 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '6 开发间接费' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '06%'
 group by a.obj_id,c.building_area,c.sale_area
order by ACCOUNT_NO", obj_id);
            }
            else
            {
                // Same nine rows, with categories mapped to sub-codes of '01'. Land is 01-01.
                // Preliminary is 01-02 plus 01-03, with 01-02 shown alone as row 3 and 01-03-01
                // and 01-03-02 as rows 4 and 5. Construction is 01-06 plus 01-07, infrastructure
                // 01-05, public facilities 01-04 and indirect 01-09.
                strWhere = string.Format(@"select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,1 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '1 土地费用' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '01-01%'
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,2 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '2 前期费用' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and ( a.account_display_id like '01-02%' or a.account_display_id like '01-03%')
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,3 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, ' 其中：勘察设计' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and (a.account_display_id like '01-02%' )
 group by a.obj_id,c.building_area,c.sale_area
  union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,4 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '       报批报建' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and (a.account_display_id like '01-03-01%')
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,5 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '       临时工程' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and (a.account_display_id like '01-03-02%')
 group by a.obj_id,c.building_area,c.sale_area
   union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,6 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '3 建安工程费' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and  ( a.account_display_id like '01-06%' or a.account_display_id like '01-07%')
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,7 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '4 基础设施费' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '01-05%'
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,8 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '5 公共配套设施费' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '01-04%'
 group by a.obj_id,c.building_area,c.sale_area
 union
select distinct a.obj_id,c.building_area as JZMJ,c.sale_area as KSMJ,9 ACCOUNT_NO, round( sum(cost_sum)/10000,2)  as CBZE, 
round(sum(cost_sum)/c.building_area,2) as JZMJ_DFCB,round(sum(cost_sum)/c.sale_area,2) as KSMJ_DFCB, '6 开发间接费' as ACCOUNT_NAME
from t_dtcb a, bas_cost_account b, cost_obj c
 where   a.obj_id = {0} and a.account_id=b.account_id and a.obj_id = c.obj_id
 and a.account_display_id like '01-09%'
 group by a.obj_id,c.building_area,c.sale_area
order by ACCOUNT_NO", obj_id);
            }
            // Only the first result table is used. A fresh CommonDAL runs this second query.
            return new CommonDAL().GetDataSet(strWhere).Tables[0];
        }

        /// <summary>
        /// Keeps only the characters 0-9 and ',' and drops everything else. For example, "12, 34a"
        /// becomes "12,34".
        /// </summary>
        private static string SafeIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                // A null or empty input is returned as it came. No filtering is done, and the
                // caller's query gets nothing in that place.
                return ids;
            }
            // Filters character by character with LINQ and rebuilds a new string. Order and
            // repeated commas are kept.
            return new string(ids.Where(ch => (ch >= '0' && ch <= '9') || ch == ',').ToArray());
        }
    }
}
