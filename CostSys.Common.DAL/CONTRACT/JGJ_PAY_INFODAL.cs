/*
 * Builds one Oracle query over the wage payment requests (requestpay_type '12', subitem '01') of a
 * set of projects. Each request is outer-joined to its non-deleted payments with k2_flag '2' and
 * carries per-request and per-project paid and unpaid sums. GetAllJGJ_PAYINFO turns the project
 * list into integers through IdList, appends the optional unit and date filters, and then wraps
 * the query to derive totalunpay_sum.
 */
using System.Data;

using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 建管家付款信息：请款单（工资类 requestpay_type 12 / subitem 01）与其已审批付款
    /// </summary>
    public class JGJ_PAY_INFODAL
    {
        public JGJ_PAY_INFODAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取建管家付款信息
        /// </summary>
        /// <param name="obj_ids">项目ID，逗号分隔</param>
        /// <param name="partnerb_unit"></param>
        /// <param name="date_b"></param>
        /// <param name="date_e"></param>
        /// <returns></returns>
        public DataTable GetAllJGJ_PAYINFO(string obj_ids, string partnerb_unit, string date_b, string date_e)
        {
            // A request with two matching payments appears on two rows, one per payment, and both
            // rows carry the same unpay_sum from the grouped subquery t. The totalreal_sum and
            // totalpay_sum subqueries cover every wage request of the project and ignore the unit
            // and date filters below.
            string sql = string.Format(@"select to_char(a.obj_id) obj_id,b.obj_name,a.partnerb_unit,to_char(a.requestpay_id) requestpay_id,a.requestpay_display_id,
                                                a.rate,a.approved_payable_sum,a.oper_time request_date,a.real_sum requestpay_sum,
                                                to_char(p.pay_id) pay_id,p.pay_display_id,nvl(p.pay_sum,0) pay_sum,p.oper_time pay_date,
                                                a.real_sum - nvl(t.pay_sum,0) unpay_sum,
                                                (select nvl(sum(r.real_sum),0) from contract_requestpay r
                                                  where r.obj_id = a.obj_id and r.delete_flag = '0' and r.requestpay_type = '12' and r.subitem = '01') totalreal_sum,
                                                (select nvl(sum(pp.pay_sum),0) from contract_pay pp,contract_requestpay r
                                                  where pp.requestpay_id = r.requestpay_id and r.obj_id = a.obj_id and pp.delete_flag = '0' and pp.k2_flag = '2'
                                                    and r.delete_flag = '0' and r.requestpay_type = '12' and r.subitem = '01') totalpay_sum
                                         from contract_requestpay a,cost_obj b,contract_pay p,
                                              (select requestpay_id,sum(pay_sum) pay_sum from contract_pay where delete_flag = '0' and k2_flag = '2' group by requestpay_id) t
                                         where a.obj_id = b.obj_id
                                           and a.requestpay_id = p.requestpay_id(+) and p.delete_flag(+) = '0' and p.k2_flag(+) = '2'
                                           and a.requestpay_id = t.requestpay_id(+)
                                           and a.delete_flag = '0' and a.requestpay_type = '12' and a.subitem = '01'
                                           and a.obj_id in ({0})", IdList(obj_ids));
            if (!string.IsNullOrEmpty(partnerb_unit))
            {
                sql += string.Format(" and a.partnerb_unit like '%{0}%'", EscapeSqlText(partnerb_unit));
            }
            if (!string.IsNullOrEmpty(date_b))
            {
                // Both dates are compared with oper_time as quoted text, so the bounds only work
                // if they are written in the same format as the stored values; both bounds are
                // inclusive.
                sql += string.Format(" and a.oper_time >= '{0}'", EscapeSqlText(date_b));
            }
            if (!string.IsNullOrEmpty(date_e))
            {
                sql += string.Format(" and a.oper_time <= '{0}'", EscapeSqlText(date_e));
            }
            // The column aliases can only be used in an outer select, which is why the query is
            // wrapped. obj_id and pay_id are to_char strings, so the sort is textual: project "10"
            // comes before "9".
            sql = "select x.*,x.totalreal_sum - x.totalpay_sum totalunpay_sum from (" + sql + ") x order by x.obj_id,x.requestpay_id,x.pay_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        private static string IdList(string ids)
        {
            // Keeps only the entries that parse as integers. For example, " 3, x,5" becomes "3,5",
            // and null or empty input becomes "0", so the IN list in the query is never empty.
            string result = "";
            foreach (string id in (ids ?? "").Split(','))
            {
                int number;
                if (int.TryParse(id.Trim(), out number))
                {
                    result += (result.Length > 0 ? "," : "") + number;
                }
            }
            return result.Length > 0 ? result : "0";
        }
    }
}
