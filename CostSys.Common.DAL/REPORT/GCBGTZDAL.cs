/*
 * Lists, for each cost object, the count and total of approved (k2_flag = 2) undeleted fee
 * confirmations and owner contact letters. Objects are split into two id lists. For objects in the
 * first list the figures are broken down per yt_name through contract_plan,
 * pro_contract_plan_account and bas_yt_account. Objects in the second list get a single row with a
 * blank type. Both halves are one UNION query run through CommonDAL, and its first table is
 * returned.
 */
using System.Data;
using System.Linq;
using CostSys.Business.Entities;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.REPORT
{
    public class GCBGTZDAL
    {
        /// <summary>
        /// obj_id_yt feeds placeholder {0}, the per-type half, and obj_id_wyt feeds {1}, the
        /// whole-object half. Both id lists are cut down to digits and commas first.
        /// </summary>
        public DataTable GetGCBGTZInfo(string obj_id_yt, string obj_id_wyt)
        {
            obj_id_yt = SafeIdList(obj_id_yt);
            obj_id_wyt = SafeIdList(obj_id_wyt);

            // In the first half, subqueries e and f are matched on both obj_id and yt_name, so
            // each amount lands on the row of its own type. Here CPKF_KSMJ is the per-type sale
            // area from cost_obj_yt. In the second half, CPKF_KSMJ is the object's sale area from
            // cost_obj and CPKF_WYLX is ''. In the arguments, an empty list becomes "0" so IN ()
            // is never empty. A non-empty list gets "0" appended, which assumes a trailing comma:
            // "12,34," becomes "12,34,0".
            string strWhere = string.Format(@"select distinct a.obj_id, d.obj_name as OBJ_DISPLAY_NAME , c.yt_name as CPKF_WYLX,b.sale_area as CPKF_KSMJ
,e.XTYP_LXFS, e.XTYP_JE,f.YJDP_LXFS, f.YJDP_JE
 from contract_fee_confirm_flow a
left join cost_obj_yt b on a.obj_id =b.obj_id 
left join bas_yt c on b.yt_id=c.yt_id 
left join cost_obj d on a.obj_id = d.obj_id 
--费用确认单
left join (select a.obj_id, d.yt_name, sum(a.confirm_fee) as XTYP_JE ,count(1)  as XTYP_LXFS
from contract_fee_confirm_flow a
left join contract_plan  b on a.fee_confirm_id = b.contract_id  and b.source_flag =2
left join pro_contract_plan_account c on b.pro_plan_id = c.id
left join bas_yt_account d on d.yt_id = c.account_id
where a.obj_id in ({0}) and a.k2_flag = 2 and a.delete_flag = 0
and b.delete_flag = 0 and c.delete_flag = 0 and d.delete_flag = 0
group by  a.obj_id,d.yt_name) e on a.obj_id=e.obj_id and c.yt_name = e.yt_name
--业主联系函
left join (select a.obj_id, d.yt_name, sum(a.accept_sum) as YJDP_JE ,count(1)  as YJDP_LXFS
from contract_contact_flow a
left join contract_plan  b on a.contact_id = b.contract_id  and b.source_flag =1
left join pro_contract_plan_account c on b.pro_plan_id = c.id
left join bas_yt_account d on d.yt_id = c.account_id
where a.obj_id in ({0}) and a.k2_flag = 2 and a.delete_flag = 0
and b.delete_flag = 0 and c.delete_flag = 0 and d.delete_flag = 0
group by  a.obj_id,d.yt_name) f on a.obj_id=f.obj_id and c.yt_name = f.yt_name
where a.obj_id in ({0}) and a.k2_flag = 2 and a.delete_flag = 0
union 
--无业态
select distinct a.obj_id, d.obj_name as OBJ_DISPLAY_NAME , '' as CPKF_WYLX,d.sale_area as CPKF_KSMJ
,e.XTYP_LXFS, e.XTYP_JE,f.YJDP_LXFS, f.YJDP_JE
 from contract_fee_confirm_flow a
 left join cost_obj_yt b on a.obj_id =b.obj_id 
 left join cost_obj d on a.obj_id = d.obj_id 
--费用确认单
left join (select a.obj_id, sum(a.confirm_fee) as XTYP_JE ,count(1)  as XTYP_LXFS
from contract_fee_confirm_flow a
where a.obj_id in ({1}) and a.k2_flag = 2 and a.delete_flag = 0
group by  a.obj_id) e on a.obj_id=e.obj_id 
--业主联系函
left join (select a.obj_id, sum(a.accept_sum) as YJDP_JE ,count(1)  as YJDP_LXFS
from contract_contact_flow a
where a.obj_id in ({1}) and a.k2_flag = 2 and a.delete_flag = 0
group by  a.obj_id) f on a.obj_id=f.obj_id
where a.obj_id in ({1}) and a.k2_flag = 2 and a.delete_flag = 0", string .IsNullOrEmpty(obj_id_yt)==true ?"0":obj_id_yt+"0", string .IsNullOrEmpty(obj_id_wyt)==true ?"0":obj_id_wyt+"0");

            // Returns only the first table of the DataSet.
            return new CommonDAL().GetDataSet(strWhere).Tables[0];
        }

        /// <summary>
        /// Keeps only digits and commas, so "7,8x," becomes "7,8,". Null or empty input is returned
        /// unchanged, and the caller then substitutes "0".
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
