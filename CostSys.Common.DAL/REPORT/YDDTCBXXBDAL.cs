/*
 * Produces per-object dynamic cost figures for land, preliminary, construction and indirect
 * development cost, summed from t_dtcb by account_display_id prefix. Objects in the first id list
 * are split into one row per cost_obj_yt entry, with costs shared out by that type's share of the
 * object's sale area. Objects in the second list take their totals from sub-codes under '01'.
 * GetYTInfo runs the same bas_yt_account existence check that FYFTDAL uses to choose between these
 * two code layouts.
 */
using System;
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.REPORT
{
    public class YDDTCBXXBDAL
    {
        /// <summary>
        /// obj_id_yt feeds {0}, the per-type half, and obj_id_wyt feeds {1}, the whole-object half.
        /// An empty list is replaced by "0". A non-empty one gets "0" appended, so it is expected
        /// to end with a comma, as in "5,9," becoming "5,9,0".
        /// </summary>
        public DataTable GetYDDTCBXXBInfo(string obj_id_yt, string obj_id_wyt)
        {
            obj_id_yt = SafeIdList(obj_id_yt);
            obj_id_wyt = SafeIdList(obj_id_wyt);
            // Each cost is scaled by g.sale_area / b.sale_area. For example, a land total of
            // 5,000,000 with a type area of 3000 and an object area of 10000 gives TDCB
            // 1500000.00. KFZT maps obj_status 1 and 2 to labels and anything else to ''. The
            // second half reports full totals with sale_area 0 and blank KFZT and WYZT. In LIKE,
            // '_' matches any one character, so '01_01%' also matches '01-01'.
            string strWhere = string.Format(@"select distinct a.obj_id as OBJ_ID,b.obj_name as OBJ_DISPLAY_NAME,g.sale_area as KSMJ, b.sale_area,
round(tdcb* g.sale_area/b.sale_area,2) TDCB,
round(qqcb* g.sale_area/b.sale_area,2) QQCB,
round(jacb* g.sale_area/b.sale_area,2) JACB,
(case when b.obj_status=1 then '在建' when b.obj_status=2 then '已竣工未结算' else '' end)  as KFZT,
round(kfjjcb* g.sale_area/b.sale_area,2) KFJJCB, h.yt_name as WYZT
from t_dtcb a
left join cost_obj b on a.obj_id = b.obj_id 
left join (select obj_id, sum(cost_sum) tdcb from t_dtcb a, bas_cost_account b
 where   a.obj_id in  ({0}) and a.account_display_id like '01%'
 and a.account_id=b.account_id group by obj_id) c on a.obj_id= c.obj_id
left join (select obj_id, sum(cost_sum) qqcb from t_dtcb a, bas_cost_account b
 where   a.obj_id in  ({0}) and a.account_display_id like '02%'
 and a.account_id=b.account_id group by obj_id) d on a.obj_id= d.obj_id
left join (select obj_id, sum(cost_sum) jacb from t_dtcb a, bas_cost_account b
 where   a.obj_id in  ({0}) and a.account_display_id like '03%'
 and a.account_id=b.account_id group by obj_id) e on a.obj_id= e.obj_id
left join (select obj_id, sum(cost_sum) kfjjcb from t_dtcb a, bas_cost_account b
 where   a.obj_id in  ({0}) and a.account_display_id like '06%'
 and a.account_id=b.account_id group by obj_id) f on a.obj_id= f.obj_id
 left join cost_obj_yt g on a.obj_id =g.obj_id 
left join bas_yt h on g.yt_id=h.yt_id
where a.obj_id in ({0})
union
select distinct a.obj_id as OBJ_ID,b.obj_name as OBJ_DISPLAY_NAME,b.sale_area as KSMJ, 0 sale_area , TDCB,QQCB,JACB, '' KFZT,KFJJCB,'' WYZT
from t_dtcb a
left join cost_obj b on a.obj_id = b.obj_id 
left join (select obj_id, sum(cost_sum) tdcb from t_dtcb a, bas_cost_account b
 where   a.obj_id in  ({1}) and a.account_display_id like '01_01%'
 and a.account_id=b.account_id group by obj_id) c on a.obj_id= c.obj_id
left join (select obj_id, sum(cost_sum) qqcb from t_dtcb a, bas_cost_account b
 where   a.obj_id in  ({1}) and (a.account_display_id like '01-02%' or a.account_display_id like '01-03%') 
 and a.account_id=b.account_id group by obj_id) d on a.obj_id= d.obj_id
left join (select obj_id, sum(cost_sum) jacb from t_dtcb a, bas_cost_account b
 where   a.obj_id in  ({1}) and (a.account_display_id like '01-06%' or a.account_display_id like '01-07%')
 and a.account_id=b.account_id group by obj_id) e on a.obj_id= e.obj_id
left join (select obj_id, sum(cost_sum) kfjjcb from t_dtcb a, bas_cost_account b
 where   a.obj_id in  ({1}) and a.account_display_id like '01-09%'
 and a.account_id=b.account_id group by obj_id) f on a.obj_id= f.obj_id
where a.obj_id in ({1})", string.IsNullOrEmpty(obj_id_yt) == true ? "0" : obj_id_yt + "0", string.IsNullOrEmpty(obj_id_wyt) == true ? "0" : obj_id_wyt + "0");

            // Only the first table of the DataSet is returned.
            return new CommonDAL().GetDataSet(strWhere).Tables[0];
        }

        /// <summary>
        /// Returns true only when the query yields a non-null table with at least one row. Every
        /// other case returns false.
        /// </summary>
        public Boolean GetYTInfo(string obj_id)
        {
            // The id is cut down to digits and commas before being formatted into the SQL.
            obj_id = SafeIdList(obj_id);
            string strYtWhere = string.Format("select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            DataTable dtYt = new CommonDAL().GetDataSet(strYtWhere).Tables[0];
            if (dtYt!=null)
            {
                if (dtYt .Rows .Count >0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps only digits and commas, so "3;4," becomes "34,". Null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string SafeIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            return new string(ids.Where(ch => (ch >= '0' && ch <= '9') || ch == ',').ToArray());
        }
    }
}
