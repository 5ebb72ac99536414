/*
 * Builds a cost breakdown for one object in six categories (TDFF, QQFF, JAFF, JCSS, GGPT, KSJJ).
 * It first checks bas_yt_account for active rows of the object, and the result picks one of two
 * query shapes. With rows, categories come from the top-level account codes 01 to 06 and are split
 * across the object's cost_obj_yt rows in proportion to sale area. Without rows, categories come
 * from sub-codes under 01 and are reported unsplit, using the object's own areas.
 */
using System.Linq;
using System.Data;

namespace CostSys.Common.DAL.REPORT
{
    public class CBJSMXDAL
    {
        /// <summary>
        /// Wraps a value in single quotes and doubles any quote inside it, so O'Brien becomes
        /// 'O''Brien'. A null value becomes the empty literal ''.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
        public DataTable GetCBJSMXInfo(string obj_id)
        {
            // Looks only at rows with delete_flag = 0, and only to decide which query runs.
            string strSql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", SqlLiteral(obj_id));
            DataTable dt = new CommonDAL().GetDataSet(strSql).Tables[0];
            string sqlstr = string.Empty;

            // A null or empty table sends the object to the unsplit query.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Each category sums cost_sum over the accounts whose account_display_id starts
                // with its code, then scales by the yt's share of the object's sale area, rounded
                // to 2 places. Example: TDFF 1000, g.sale_area 30 and b.sale_area 120 give 250.
                // The left joins leave a category with no accounts as null. distinct folds the
                // repeated rows from the object's many t_dtcb records into one row per yt.
                sqlstr = string.Format(@"select distinct a.obj_id as OBJ_ID,b.obj_name as OBJ_DISPLAY_NAME,g.sale_area KSMJ,g.Building_Area ZJMJ,
round(TDFF* g.sale_area/b.sale_area,2) TDFF,
round(QQFF* g.sale_area/b.sale_area,2) QQFF,
round(JAFF* g.sale_area/b.sale_area,2) JAFF,
round(JCSS* g.sale_area/b.sale_area,2) JCSS,
round(GGPT* g.sale_area/b.sale_area,2) GGPT,
round(KSJJ* g.sale_area/b.sale_area,2) KSJJ,
 h.yt_name as YT_NAME
from t_dtcb a
left join cost_obj b on a.obj_id = b.obj_id 
left join (select obj_id, sum(cost_sum) TDFF from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '01%'
 and a.account_id=b.account_id group by obj_id) c on a.obj_id= c.obj_id
left join (select obj_id, sum(cost_sum) QQFF from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '02%'
 and a.account_id=b.account_id group by obj_id) d on a.obj_id= d.obj_id 
 left join (select obj_id, sum(cost_sum) JAFF from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '03%'
 and a.account_id=b.account_id group by obj_id) e on a.obj_id= e.obj_id
 left join (select obj_id, sum(cost_sum) JCSS from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '04%'
 and a.account_id=b.account_id group by obj_id) f on a.obj_id= f.obj_id
 left join (select obj_id, sum(cost_sum) GGPT from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '05%'
 and a.account_id=b.account_id group by obj_id) k on a.obj_id= k.obj_id
  left join (select obj_id, sum(cost_sum) KSJJ from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '06%'
 and a.account_id=b.account_id group by obj_id) p on a.obj_id= p.obj_id
 left join cost_obj_yt g on a.obj_id =g.obj_id 
left join bas_yt h on g.yt_id=h.yt_id
where a.obj_id ={0}", SqlLiteral(obj_id));
            }
            else
            {
                // Category mapping here: TDFF 01-01, QQFF 01-02 or 01-03, JAFF 01-06 or 01-07,
                // JCSS 01-05, GGPT 01-04, KSJJ 01-09. Sums are not scaled, and YT_NAME is always
                // empty.
                sqlstr = string.Format(@"select distinct a.obj_id as OBJ_ID,b.obj_name as OBJ_DISPLAY_NAME,b.sale_area KSMJ,b.Building_Area ZJMJ,
TDFF,QQFF,JAFF,JCSS,GGPT, KSJJ,'' as  YT_NAME
from t_dtcb a
left join cost_obj b on a.obj_id = b.obj_id 
left join (select obj_id, sum(cost_sum) TDFF from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '01-01%'
 and a.account_id=b.account_id group by obj_id) c on a.obj_id= c.obj_id
left join (select obj_id, sum(cost_sum) QQFF from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and ( a.account_display_id like '01-02%'
 or  a.account_display_id like '01-03%')
 and a.account_id=b.account_id group by obj_id) d on a.obj_id= d.obj_id 
 left join (select obj_id, sum(cost_sum) JAFF from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and  ( a.account_display_id like '01-06%' or  a.account_display_id like '01-07%')
 and a.account_id=b.account_id group by obj_id) e on a.obj_id= e.obj_id
 left join (select obj_id, sum(cost_sum) JCSS from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '01-05%'
 and a.account_id=b.account_id group by obj_id) f on a.obj_id= f.obj_id
 left join (select obj_id, sum(cost_sum) GGPT from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '01-04%'
 and a.account_id=b.account_id group by obj_id) k on a.obj_id= k.obj_id
  left join (select obj_id, sum(cost_sum) KSJJ from t_dtcb a, bas_cost_account b
 where   a.obj_id ={0} and a.account_display_id like '01-09%'
 and a.account_id=b.account_id group by obj_id) p on a.obj_id= p.obj_id
 left join cost_obj_yt g on a.obj_id =g.obj_id 
    where a.obj_id ={0}", SqlLiteral(obj_id));
            }

            CostSys.Common.DAL.CommonDAL cost = new CommonDAL();
            DataSet ds = cost.GetDataSet(sqlstr);

            // Both branches return the same column names, so callers can read either result the
            // same way.
            return ds.Tables[0];
        
        }
    }
}
