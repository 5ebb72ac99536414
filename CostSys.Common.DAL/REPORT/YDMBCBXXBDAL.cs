/*
 * Builds and runs one SQL report query over two comma-separated lists of cost object IDs and
 * returns per-object cost sums grouped by account-code prefix. GetYDMBCBXXBInfo first passes both
 * lists through SafeIdList, then formats them into the query's two IN placeholders and hands the
 * text to CommonDAL.GetDataSet. Rows for the first list are scaled by an area ratio, while rows
 * for the second list carry unscaled sums.
 */
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.REPORT
{
    public class YDMBCBXXBDAL
    {
        /// <summary>
        /// Returns one table whose rows are the union of both halves of the query, so identical
        /// rows from the two lists are merged.
        /// </summary>
        public DataTable GetYDMBCBXXBInfo(string obj_id_yt, string obj_id_wyt)
        {
            // Both lists are filtered first because they are spliced into the SQL text by string
            // formatting, not passed as parameters.
            obj_id_yt = SafeIdList(obj_id_yt);
            obj_id_wyt = SafeIdList(obj_id_wyt);
            // The first half sums cost_sum per object for account prefixes 01, 02, 03 and 06 over
            // undeleted targets and accounts. It multiplies each sum by g.sale_area/b.sale_area
            // and rounds to 2 places, so a sum of 1000 with areas 300 and 1200 gives 250. The
            // second half uses narrower prefixes, where the underscore in '01_01%' matches any
            // single character. It leaves those sums unscaled and sets sale_area to 0. An empty
            // list becomes "0", so the IN clause still has a value. Otherwise "0" is appended,
            // turning "12,15," into "12,15,0".
            string strWhere = string.Format(@"select distinct a.obj_id as OBJ_ID,b.obj_name as OBJ_DISPLAY_NAME,g.sale_area as KSMJ, b.sale_area,
round(tdcb* g.sale_area/b.sale_area,2) DFCB_TDCB,
round(qqcb* g.sale_area/b.sale_area,2) DFCB_QQCB,
round(jacb* g.sale_area/b.sale_area,2) DFCB_JACB,
(case when b.obj_status=1 then '在建' when b.obj_status=2 then '已竣工未结算' else '' end)  as KFZT,
round(kfjjcb* g.sale_area/b.sale_area,2) DFCB_JJKFCB, h.yt_name as WYLX
from pro_cost_target_detail a
left join pro_cost_target k on a.obj_id = k.obj_id and a.target_id = k.target_id and k.delete_flag = '0'
left join cost_obj b on a.obj_id = b.obj_id 
left join (select distinct a.obj_id,sum(a.cost_sum) TDCB from pro_cost_target_detail a, pro_cost_target b,bas_cost_account c
where a.obj_id = b.obj_id and a.target_id = b.target_id and b.delete_flag = 0 and b.obj_id in ({0}) 
and a.account_id = c.account_id and c.delete_flag = 0  and  c.account_display_id like '01%' 
group by a.obj_id) c on a.obj_id= c.obj_id
left join (select distinct a.obj_id,sum(a.cost_sum) QQCB from pro_cost_target_detail a, pro_cost_target b,bas_cost_account c
where a.obj_id = b.obj_id and a.target_id = b.target_id and b.delete_flag = 0 and b.obj_id in ({0}) 
and a.account_id = c.account_id and c.delete_flag = 0  and c.account_display_id like '02%'   
group by a.obj_id) d on a.obj_id= d.obj_id
left join (select distinct a.obj_id,sum(a.cost_sum) JACB from pro_cost_target_detail a, pro_cost_target b,bas_cost_account c
where a.obj_id = b.obj_id and a.target_id = b.target_id and b.delete_flag = 0 and b.obj_id in ({0}) 
and a.account_id = c.account_id and c.delete_flag = 0  and c.account_display_id like '03%' 
group by a.obj_id) e on a.obj_id= e.obj_id
left join (select distinct a.obj_id,sum(a.cost_sum) KFJJCB from pro_cost_target_detail a, pro_cost_target b,bas_cost_account c
where a.obj_id = b.obj_id and a.target_id = b.target_id and b.delete_flag = 0 and b.obj_id in ({0}) 
and a.account_id = c.account_id and c.delete_flag = 0  and c.account_display_id like '06%' 
group by a.obj_id) f on a.obj_id= f.obj_id
left join cost_obj_yt g on a.obj_id =g.obj_id 
left join bas_yt h on g.yt_id=h.yt_id
where a.obj_id in ({0})
union
select distinct a.obj_id as OBJ_ID,b.obj_name as OBJ_DISPLAY_NAME,b.sale_area as KSMJ, 0 as sale_area,
 DFCB_TDCB,DFCB_QQCB,DFCB_JACB,'' KFZT,DFCB_JJKFCB,'' WYLX
from pro_cost_target_detail a
left join pro_cost_target k on a.obj_id = k.obj_id and a.target_id = k.target_id and k.delete_flag = '0'
left join cost_obj b on a.obj_id = b.obj_id 
left join (select distinct a.obj_id,sum(a.cost_sum) DFCB_TDCB from pro_cost_target_detail a, pro_cost_target b,bas_cost_account c
where a.obj_id = b.obj_id and a.target_id = b.target_id and b.delete_flag = 0 and b.obj_id in ({1}) 
and a.account_id = c.account_id and c.delete_flag = 0  and c.account_display_id like '01_01%' 
group by a.obj_id) c on a.obj_id= c.obj_id
left join (select distinct a.obj_id,sum(a.cost_sum) DFCB_QQCB from pro_cost_target_detail a, pro_cost_target b,bas_cost_account c
where a.obj_id = b.obj_id and a.target_id = b.target_id and b.delete_flag = 0 and b.obj_id in ({1}) 
and a.account_id = c.account_id and c.delete_flag = 0  and  (c.account_display_id like '01-02%' or c.account_display_id like '01-03%') 
group by a.obj_id) d on a.obj_id= d.obj_id
left join (select distinct a.obj_id,sum(a.cost_sum) DFCB_JACB from pro_cost_target_detail a, pro_cost_target b,bas_cost_account c
where a.obj_id = b.obj_id and a.target_id = b.target_id and b.delete_flag = 0 and b.obj_id in ({1}) 
and a.account_id = c.account_id and c.delete_flag = 0  and (c.account_display_id like '01-06%' or c.account_display_id like '01-07%') 
group by a.obj_id) e on a.obj_id= e.obj_id
left join (select distinct a.obj_id,sum(a.cost_sum) DFCB_JJKFCB from pro_cost_target_detail a, pro_cost_target b,bas_cost_account c
where a.obj_id = b.obj_id and a.target_id = b.target_id and b.delete_flag = 0 and b.obj_id in ({1}) 
and a.account_id = c.account_id and c.delete_flag = 0  and c.account_display_id like '01-09%' 
group by a.obj_id) f on a.obj_id= f.obj_id
left join cost_obj_yt g on a.obj_id =g.obj_id 
left join bas_yt h on g.yt_id=h.yt_id
where a.obj_id in ({1})", string.IsNullOrEmpty(obj_id_yt) == true ? "0" : obj_id_yt + "0", string.IsNullOrEmpty(obj_id_wyt) == true ? "0" : obj_id_wyt + "0");

            // Only the first table of the returned data set is used.
            return new CommonDAL().GetDataSet(strWhere).Tables[0];
        }

        /// <summary>
        /// Keeps only ASCII digits and commas, so "12, 15;x" becomes "12,15".
        /// </summary>
        private static string SafeIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                // Null and empty input come back unchanged, and the caller treats both as an empty
                // list.
                return ids;
            }
            return new string(ids.Where(ch => (ch >= '0' && ch <= '9') || ch == ',').ToArray());
        }
    }
}
