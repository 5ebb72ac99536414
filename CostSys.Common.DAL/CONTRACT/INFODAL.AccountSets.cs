/*
 * Builds the contract list queries for the account-set screens, returning the first table of the
 * DataSet that CommonDAL produces. Each query is a single Oracle SELECT over contract_info,
 * outer-joined with the (+) syntax to type, sub-type, user and cost-object tables. The two large
 * filter methods share one pattern: a fixed base query, then one AND clause per non-empty
 * argument. Text values are escaped by SqlText, and the comma-separated object list is checked by
 * SqlIdList. The ID4 and PCID methods keep only contracts linked to a given change, and
 * GetAllINFOListByOAID chooses between two query forms after probing bas_yt_account.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
 
using System.Data.OracleClient;

namespace CostSys.Common.DAL.CONTRACT
{
    public partial class INFODAL
    {
        #region 帐套查询、合同查询/合同登记/立项/供货合同/无合同合同登记/无合同合同登记所辖账套查询/无合同合同管理查询

        /// <summary>
        /// 帐套查询--合同查询(根据立项单位查询合同)  贴纸模块
        /// </summary>
        public DataTable GetAllINFOListByID3_TZ(string obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type
                                       , string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {
            StringBuilder strsql = new StringBuilder();
            // The validated object list fills {1}. It is used in the outer filter and inside every
            // aggregate subquery, so all the sums cover only the selected objects. Subquery f sums
            // change-detail share_fee, g sums confirm_fee, h sums the request-pay amounts, j sums
            // pay_sum through the request-pay rows and k sums authorize_sum. Each subquery keeps
            // only delete_flag 0 and k2_flag 2 rows. Outer joins with nvl show 0 for contracts
            // that have no matching rows, the decode calls turn stored codes into display labels,
            // and js_flag becomes 1 whenever the column is not null.
            strsql.AppendFormat(@"select e.obj_name,a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           a.contract_type || '|' || b.type_name type_name,
                                           a.contract_sub_type || '|' || c.sub_type_name sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           a.partnera_unit,
                                           a.contract_sum,
                                           nvl(k.authorize_sum,0) authorize_sum,
                                           nvl(f.contact_sum,0) contact_sum,
                                           nvl(g.confirm_sum,0) confirm_sum,
                                           nvl(h.PRODUCTION_VALUE, 0) PRODUCTION_VALUE,
                                           nvl(h.withhold_sum,0) withhold_sum,
                                           nvl(h.apply_sum, 0) apply_sum,
                                           nvl(h.real_sum, 0) real_sum,
                                           nvl(j.pay_sum,0) pay_sum,
                                           a.execute_flag,
                                           nvl(a.isframe,0) isframe,
                                           --decode(nvl(a.ISFRAME,0),'0','否','1','是') isframe,
                                           a.dept,
                                           decode(a.period,'0','无期限','1','固定期限') period,
                                           a.begindate,
                                           a.enddate,
                                           a.tax,
                                           decode(a.bill_type,'1','普票','2','专票','0','') bill_type,
                                           a.deposit,
                                           decode(a.purchase_type,'1','线上招标','2','密封比价','3','直委','4','不适用','0','') purchase_type,  
                                           decode(a.cost_attr,'1','资本性支出-固定资产','2','资本性支出-无形资产','3','营运费用','4','其他','0','') cost_attr,
                                           decode(a.js_flag,null,0,1) js_flag,
                                           a.ZC_PROCESSID,
                                           a.ZC_SETTLEMENT_FEE,
                                           a.ZC_FLAG,
                                           a.ZC_REMARK
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_user             d,
                                           cost_obj             e,
                                           -- (select t.contract_id,sum(nvl(t2.share_fee,0)) contact_sum from contract_contact_flow t,contract_change t1,contract_change_detail t2
                                           -- where t.contract_change_id = t1.contract_change_id(+) and t.contract_id = t2.contract_id(+) and t.obj_id in ({1}) and t.delete_flag ='0' and t.k2_flag='2' group by t.contract_id) f,
                                           (select t2.contract_id,sum(nvl(t2.share_fee,0)) contact_sum from contract_change t1,contract_change_detail t2
                                           where t1.contract_change_id = t2.contract_change_id and t1.obj_id in ({1}) and t1.delete_flag ='0' and t2.delete_flag='0' and t1.k2_flag = 2 group by t2.contract_id) f,
                                           (select t1.contract_id,sum(nvl(confirm_fee,0)) confirm_sum from CONTRACT_SXFYQR t,contract_contact_flow t1 
                                           where t.contract_contact_id = t1.contact_id and t.obj_id in ({1}) and t.delete_flag = 0 and t.k2_flag = '2' group by t1.contract_id) g,
                                           (select contract_id,sum(nvl(PRODUCTION_VALUE,0)) PRODUCTION_VALUE, sum(nvl(withhold_sum,0)) withhold_sum,
                                                   sum(nvl(real_sum,0)) real_sum ,sum(nvl(apply_sum,0)) apply_sum
                                            from contract_requestpay where obj_id in ({1}) and delete_flag ='0' and k2_flag = '2' group by contract_id) h,
                                           (select b.contract_id, sum(nvl(a.pay_sum,0)) pay_sum from contract_pay a, contract_requestpay b where a.requestpay_id = b.requestpay_id and a.obj_id in ({1}) and a.delete_flag='0' and a.k2_flag = '2' group by b.contract_id) j,
                                           (select a.contract_id, sum(nvl(a.authorize_sum,0)) authorize_sum from CONTRACT_SETTLEMENT a where a.obj_id in ({1}) and a.delete_flag='0' and a.k2_flag = '2' group by a.contract_id) k
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.contract_id = f.contract_id(+)
                                       and a.contract_id = g.contract_id(+)
                                       and a.contract_id = h.contract_id(+)
                                       and a.contract_id = j.contract_id(+)
                                       and a.contract_id = k.contract_id(+)
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.obj_id in ({1})
                                            ", contract_flag, SqlIdList(obj_id));
            // A non-empty contract_flag adds both the NO_CONTRACT_FLAG match and a role check on
            // bas_role_type for the user. "0" requires role_type HT, and any other non-empty
            // value, such as "1", requires WHT. An empty flag adds neither, so no role restriction
            // applies.
            if (!string.IsNullOrEmpty(contract_flag))    //非供货合同
            {
                strsql.AppendFormat(" and a.NO_CONTRACT_FLAG = '{0}'", SqlText(contract_flag));
                if (contract_flag.Equals("0"))
                {
                    strsql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", SqlText(user_id));
                }
                else
                {
                    strsql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", SqlText(user_id));
                }
            }
            if (!string.IsNullOrEmpty(contract_display_id))    //合同编号
            {
                // Both sides of the LIKE pattern are wrapped in %, so this is a substring match.
                // SqlText only doubles quotes, so % and _ typed by the user still act as
                // wildcards.
                strsql.AppendFormat(" and a.contract_display_id like '%{0}%'", SqlText(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_name))    //合同名称
            {
                strsql.AppendFormat(" and a.contract_name like '%{0}%'", SqlText(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))   //合同类型
            {
                // Type, sub-type, nature and ismain are exact matches on the escaped text.
                strsql.AppendFormat(" and a.contract_type='{0}'", SqlText(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))    //合同子类型
            {
                strsql.AppendFormat(" and a.contract_sub_type='{0}'", SqlText(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))    //合同性质
            {
                strsql.AppendFormat(" and a.contract_nature='{0}'", SqlText(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))    //合同主体类型
            {
                strsql.AppendFormat(" and a.ismain='{0}'", SqlText(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))    //主合同编号
            {
                // The main_contract_id argument is matched as a substring against
                // main_contract_display_id, not against the main_contract_id column.
                strsql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", SqlText(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))    //开始日期
            {
                // Both date bounds are inclusive and are passed as quoted literals.
                strsql.AppendFormat(" and a.contract_date>='{0}'", SqlText(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))    //结束日期
            {
                strsql.AppendFormat(" and a.contract_date<='{0}'", SqlText(contract_date_end));
            }
            if (wf_state == "0")    //合同流状态，0未提交过
            {
                // With wf_state "0", the query keeps contracts the user registered that have
                // gh_flag '0', plus contracts with gh_flag '1' on objects where the user is
                // cost_manage. Any value other than "0" or "1", including null, adds no state
                // condition.
                strsql.AppendFormat(" and (( a.gh_flag='0' and a.oper_id='{0}') or ( a.gh_flag='1' and e.cost_manage='{0}')) ", SqlText(user_id));
            }
            if (wf_state == "1")    //合同流状态，1提交过
            {
                // State "1" shifts both branches one step: gh_flag '1' for the registrant and '2'
                // for the cost manager.
                strsql.AppendFormat(" and (( a.gh_flag='1' and a.oper_id='{0}') or ( a.gh_flag='2' and e.cost_manage='{0}')) ", SqlText(user_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))    //K2状态
            {
                strsql.AppendFormat(" and a.k2_flag='{0}'", SqlText(k2_flag));
            }
            if (!string.IsNullOrEmpty(partnerB))    //对方单位
            {
                strsql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", SqlText(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))    //合同登记人姓名
            {
                strsql.AppendFormat(" and d.login_name like '%{0}%' ", SqlText(operName));
            }
            if (!string.IsNullOrEmpty(k2_time_b))  //经办人通过时间--开始时间
            {
                // The day string gets '000000' appended for the start bound and '235959' for the
                // end bound, so whole days are covered when k2_time holds the day followed by six
                // time digits. Either bound also forces k2_flag = '2', whatever the k2_flag
                // argument asked for.
                strsql.AppendFormat(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", SqlText(k2_time_b));
            }
            if (!string.IsNullOrEmpty(k2_time_e))  //经办人通过时间--结束时间
            {
                strsql.AppendFormat(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", SqlText(k2_time_e));
            }
            // Rows are grouped visually by object name. Within one object, the order is left to
            // the database.
            strsql.AppendFormat(" order by obj_name ");

            CommonDAL cmdal = new CommonDAL();
            var dttemp = cmdal.GetDataSet(strsql.ToString());
            return dttemp.Tables[0];
        }
        /// <summary>
        ///  帐套查询--合同查询(根据合同甲方查询合同)  系首码头统筹系统使用
        /// </summary>
        public DataTable GetAllINFOListByPARTNERA_UNIT1(string partnera_unit, string contract_name, string contract_display_id, string contract_type, string contract_sub_type
                                , string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {
            StringBuilder strsql = new StringBuilder();
            // This query has the same shape as GetAllINFOListByID3_TZ, but it is scoped by a
            // substring of partnera_unit instead of an object list, and the escaped text fills
            // {1}. Here f sums accept_sum from contract_contact_flow, and g comes from
            // contract_fee_confirm_flow. f, g and h are not restricted by object. j only counts
            // payments whose partner_unit contains the same text, and k is limited to a fixed
            // obj_id written into the query rather than to an argument.
            strsql.AppendFormat(@"select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           a.contract_type || '|' || b.type_name type_name,
                                           a.contract_sub_type || '|' || c.sub_type_name sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           a.partnera_unit,
                                           a.contract_sum,
                                           nvl(k.authorize_sum,0) authorize_sum,
                                           nvl(f.contact_sum,0) contact_sum,
                                           nvl(g.confirm_sum,0) confirm_sum,
                                           nvl(h.PRODUCTION_VALUE, 0) PRODUCTION_VALUE,
                                           nvl(h.withhold_sum,0) withhold_sum,
                                           nvl(h.real_sum, 0) real_sum,
                                           nvl(h.apply_sum, 0) apply_sum,
                                           nvl(j.pay_sum,0) pay_sum,
                                           a.execute_flag,
                                           e.obj_name
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_user             d,
                                           cost_obj             e,
                                           (select contract_id, sum(nvl(accept_sum, 0)) contact_sum from contract_contact_flow where delete_flag ='0' and k2_flag='2' group by contract_id) f,
                                           (select contract_id, sum(nvl(confirm_fee,0)) confirm_sum from contract_fee_confirm_flow a, contract_contact_flow b 
                                            where a.contact_id = b.contact_id and a.obj_id = b.obj_id  and a.delete_flag='0' and a.k2_flag = '2' group by contract_id ) g,
                                           (select contract_id,sum(nvl(PRODUCTION_VALUE,0)) PRODUCTION_VALUE, sum(nvl(withhold_sum,0)) withhold_sum,
                                                   sum(nvl(real_sum,0)) real_sum ,sum(nvl(apply_sum,0)) apply_sum
                                            from contract_requestpay where delete_flag ='0' and k2_flag = '2' group by contract_id) h,
                                           (select b.contract_id, sum(nvl(a.pay_sum,0)) pay_sum from contract_pay a, contract_requestpay b where a.requestpay_id = b.requestpay_id and  a.partner_unit like '%{1}%' and a.delete_flag='0' and a.k2_flag = '2' group by b.contract_id) j,
                                           (select a.contract_id, sum(nvl(a.authorize_sum,0)) authorize_sum from CONTRACT_SETTLEMENT a where a.obj_id=72 and a.delete_flag='0' and a.k2_flag = '2' group by a.contract_id) k
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.contract_id = f.contract_id(+)
                                       and a.contract_id = g.contract_id(+)
                                       and a.contract_id = h.contract_id(+)
                                       and a.contract_id = j.contract_id(+)
                                       and a.contract_id = k.contract_id(+)
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.partnera_unit like '%{1}%'
                                            ", contract_flag, SqlText(partnera_unit));
            // The filters from here on follow the same rules as in GetAllINFOListByID3_TZ,
            // including the HT and WHT role choice on contract_flag.
            if (!string.IsNullOrEmpty(contract_flag))    //非供货合同
            {
                strsql.AppendFormat(" and a.NO_CONTRACT_FLAG = '{0}'", SqlText(contract_flag));
                if (contract_flag.Equals("0"))
                {
                    strsql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", SqlText(user_id));
                }
                else
                {
                    strsql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", SqlText(user_id));
                }
            }
            if (!string.IsNullOrEmpty(contract_display_id))    //合同编号
            {
                strsql.AppendFormat(" and a.contract_display_id like '%{0}%'", SqlText(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_name))    //合同名称
            {
                strsql.AppendFormat(" and a.contract_name like '%{0}%'", SqlText(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))   //合同类型
            {
                strsql.AppendFormat(" and a.contract_type='{0}'", SqlText(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))    //合同子类型
            {
                strsql.AppendFormat(" and a.contract_sub_type='{0}'", SqlText(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))    //合同性质
            {
                strsql.AppendFormat(" and a.contract_nature='{0}'", SqlText(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))    //合同主体类型
            {
                strsql.AppendFormat(" and a.ismain='{0}'", SqlText(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))    //主合同编号
            {
                strsql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", SqlText(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))    //开始日期
            {
                strsql.AppendFormat(" and a.contract_date>='{0}'", SqlText(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))    //结束日期
            {
                strsql.AppendFormat(" and a.contract_date<='{0}'", SqlText(contract_date_end));
            }
            // The workflow-state conditions match the first method: "0" and "1" select the stage
            // by gh_flag for the registrant or for the cost manager.
            if (wf_state == "0")    //合同流状态，0未提交过
            {
                strsql.AppendFormat(" and (( a.gh_flag='0' and a.oper_id='{0}') or ( a.gh_flag='1' and e.cost_manage='{0}')) ", SqlText(user_id));
            }
            if (wf_state == "1")    //合同流状态，1提交过
            {
                strsql.AppendFormat(" and (( a.gh_flag='1' and a.oper_id='{0}') or ( a.gh_flag='2' and e.cost_manage='{0}')) ", SqlText(user_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))    //K2状态
            {
                strsql.AppendFormat(" and a.k2_flag='{0}'", SqlText(k2_flag));
            }
            if (!string.IsNullOrEmpty(partnerB))    //对方单位
            {
                strsql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", SqlText(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))    //合同登记人姓名
            {
                strsql.AppendFormat(" and d.login_name like '%{0}%' ", SqlText(operName));
            }
            // As in the first method, a k2_time bound also forces k2_flag = '2'.
            if (!string.IsNullOrEmpty(k2_time_b))  //经办人通过时间--开始时间
            {
                strsql.AppendFormat(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", SqlText(k2_time_b));
            }
            if (!string.IsNullOrEmpty(k2_time_e))  //经办人通过时间--结束时间
            {
                strsql.AppendFormat(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", SqlText(k2_time_e));
            }
            // No ORDER BY is appended in this method, so the row order is whatever the database
            // returns.
            CommonDAL cmdal = new CommonDAL();
            var dttemp = cmdal.GetDataSet(strsql.ToString());
            return dttemp.Tables[0];
        }

        /// <summary>
        /// 帐套查询--合同查询  （根据立项单位查询合同   并且需要查询出变更对应项目的合同信息）
        /// </summary>
        public DataTable GetAllINFOListByID4(int obj_id, int change_id)
        {
            StringBuilder strsql = new StringBuilder();
            // Both arguments are integers formatted directly into the query. The inner join to
            // contract_change_detail keeps only contracts with a detail row in this change, and a
            // contract with two detail rows in the change appears twice because nothing removes
            // duplicates. Only contracts with NO_CONTRACT_FLAG '0' are returned.
            strsql.AppendFormat(@"select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           a.contract_type || '|' || b.type_name type_name,
                                           a.contract_sub_type || '|' || c.sub_type_name sub_type_name,
                                           a.contract_nature,
                                           a.contract_sum,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           e.cost_manage, 
                                           a.obj_id,
                                           e.obj_name,a.ispurchase
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_user             d,
                                           cost_obj             e,
                                           contract_change_detail      f
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and f.contract_id = a.contract_id
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       
                                       and a.NO_CONTRACT_FLAG = '0'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.obj_id ={0}
                                       and f.contract_change_id = {1}
                                            ", obj_id, change_id);

            CommonDAL cmdal = new CommonDAL();
            var dttemp = cmdal.GetDataSet(strsql.ToString());
            return dttemp.Tables[0];
        }
        /// <summary>
        /// 帐套查询--合同查询  （根据立项单位查询合同   并且需要查询出变更对应的有付款的项目的合同信息）
        /// </summary>
        public DataTable GetAllINFOListByID4_WHTQK(int obj_id, int change_id)
        {
            StringBuilder strsql = new StringBuilder();
            // This is the same as GetAllINFOListByID4 but for NO_CONTRACT_FLAG '1', with one extra
            // condition: the summed real_sum of the contract's request-pay rows must be below its
            // usable_sum. For example, a usable_sum of 100 with payments of 30 and 50 (total 80)
            // stays in, while a total of 100 drops out. A contract with no qualifying request-pay
            // rows is excluded, because t1 is inner-joined.
            strsql.AppendFormat(@"select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           a.contract_type || '|' || b.type_name type_name,
                                           a.contract_sub_type || '|' || c.sub_type_name sub_type_name,
                                           a.contract_nature,
                                           a.contract_sum,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           e.cost_manage, 
                                           a.obj_id,
                                           e.obj_name,a.ispurchase
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_user             d,
                                           cost_obj             e,
                                           contract_change_detail      f
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and f.contract_id = a.contract_id
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       
                                       and a.NO_CONTRACT_FLAG = '1'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.obj_id ={0}
                                       and f.contract_change_id = {1}
                                       and a.contract_id in(select t1.contract_id from (select contract_id,sum(real_sum) as sum from CONTRACT_REQUESTPAY where delete_flag =0 and k2_flag =2 group by contract_id) t1,
                                       (select contract_id,usable_sum as sum from contract_info where delete_flag=0 and no_contract_flag=1 and k2_flag =2) t2
                                       where t1.contract_id=t2.contract_id and t1.sum<t2.sum)
                                            ", obj_id, change_id);

            CommonDAL cmdal = new CommonDAL();
            var dttemp = cmdal.GetDataSet(strsql.ToString());
            return dttemp.Tables[0];
        }

        /// <summary>
        /// 帐套查询--合同查询  （根据创建人单位查询合同    并且需要查询出变更对应的合同信息）
        /// </summary>
        public DataTable GetAllINFOListByPCID(string obj_name, int change_id)
        {
            StringBuilder strsql = new StringBuilder();
            // The first argument is matched as a substring of partnera_unit, not against an object
            // ID. Apart from that, the query matches GetAllINFOListByID4 for NO_CONTRACT_FLAG '0'
            // contracts in the given change.
            strsql.AppendFormat(@"select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           a.contract_type || '|' || b.type_name type_name,
                                           a.contract_sub_type || '|' || c.sub_type_name sub_type_name,
                                           a.contract_nature,
                                           a.contract_sum,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           e.cost_manage, 
                                           a.obj_id,
                                           e.obj_name
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_user             d,
                                           cost_obj             e,
                                           contract_change_detail      f
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and f.contract_id = a.contract_id
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       
                                       and a.NO_CONTRACT_FLAG = '0'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.partnera_unit like '%{0}%'
                                       and f.contract_change_id = {1}
                                            ", SqlText(obj_name), change_id);

            CommonDAL cmdal = new CommonDAL();
            var dttemp = cmdal.GetDataSet(strsql.ToString());
            return dttemp.Tables[0];
        }
        #endregion

        #region 无合同合同管理查询
        /// <summary>
        /// 无合同合同管理所辖账套查询 (根据立项单位查询合同)
        /// </summary>
        public DataTable GetAllINFOListByOAID(int obj_id, int account_id, string no_contract_flag, bool IsYT)
        {
            // This probe decides how account_id is read. If bas_yt_account has a live row for this
            // object with yt_id equal to account_id, the value is treated as a yt_id. Otherwise it
            // is treated as an account and expanded through the account tree.
            string strqry = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0 and yt_id = {1}", obj_id, account_id);
            DataTable dttemp = new CommonDAL().GetDataSet(strqry).Tables[0];

            StringBuilder strsql = new StringBuilder();
            // Both branches return one row per contract with the summed curr_plan_sum of its
            // contract_plan rows that have source_flag '0'. A contract without such plan rows is
            // left out, because contract_plan is inner-joined.
            if (dttemp != null && dttemp.Rows.Count > 0)
            {
                // The decode calls pick the label source: when no_contract_flag is '0', they use
                // the control type tables b and c; for any other value, they use the no-contract
                // type tables h and k. The subquery on i.yt_id keeps only yt rows tied to a live
                // account record with the given yt_id.
                strsql.AppendFormat(@"select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.no_contract_flag, '0', a.contract_type || '|' || b.type_name, a.contract_type||'|'||h.type_name) type_name,
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name, a.contract_sub_type||'|'||k.sub_type_name) sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           sum(nvl(f.curr_plan_sum,0)) curr_plan_sum
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type h,
                                           bas_no_contract_sub_type k,
                                           bas_user             d,
                                           cost_obj             e,
                                           contract_plan        f,
                                           pro_cost_plan        g,
                                           bas_yt_account       i
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = h.type_no(+)
                                       and a.contract_sub_type = k.sub_type_no(+)
                                       and a.contract_type = k.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.contract_id = f.contract_id
                                       and f.pro_plan_id = g.glide_no
                                       and g.obj_id = a.obj_id
                                       and g.yt_id = i.yt_id
                                       and i.delete_flag = 0
                                       and f.delete_flag = '0'
                                       and f.source_flag = '0'
                                       and a.NO_CONTRACT_FLAG = '{2}'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and h.usable_flag(+) = '1'
                                       and k.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.obj_id ={0}
                                       and g.delete_flag = '0'
                                       and i.yt_id in (select b.yt_id from bas_cost_account a,bas_yt_account b where a.delete_flag='0' and b.delete_flag='0' and a.account_id = b.account_id and b.yt_id={1})
                                        group by a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.no_contract_flag, '0', a.contract_type || '|' || b.type_name, a.contract_type||'|'||h.type_name),
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name, a.contract_sub_type||'|'||k.sub_type_name),
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit
                                       order by contract_display_id", obj_id, account_id, SqlText(no_contract_flag));
            }
            else
            {
                // CONNECT BY PRIOR starting at account_id collects that account and all its
                // descendants. For example, account 10 with children 11 and 12 and grandchild 13
                // gives g.account_id in (10, 11, 12, 13). Only accounts with delete_flag '0' are
                // considered.
                strsql.AppendFormat(@"select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.no_contract_flag, '0', a.contract_type || '|' || b.type_name, a.contract_type||'|'||h.type_name) type_name,
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name, a.contract_sub_type||'|'||k.sub_type_name) sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           sum(nvl(f.curr_plan_sum,0)) curr_plan_sum
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type h,
                                           bas_no_contract_sub_type k,
                                           bas_user             d,
                                           cost_obj             e,
                                           contract_plan        f,
                                           pro_cost_plan        g
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = h.type_no(+)
                                       and a.contract_sub_type = k.sub_type_no(+)
                                       and a.contract_type = k.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.contract_id = f.contract_id
                                       and f.pro_plan_id = g.glide_no
                                       and g.obj_id = a.obj_id
                                       and f.delete_flag = '0'
                                       and f.source_flag = '0'
                                       and a.NO_CONTRACT_FLAG = '{2}'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and h.usable_flag(+) = '1'
                                       and k.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.obj_id = {0}
                                       and g.delete_flag = '0'
                                       and g.account_id in (select account_id from bas_cost_account a where delete_flag='0' 
                                                            connect by prior a.account_id=a.account_par_id start with a.account_id={1})
                                        group by a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.no_contract_flag, '0', a.contract_type || '|' || b.type_name, a.contract_type||'|'||h.type_name),
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name, a.contract_sub_type||'|'||k.sub_type_name),
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit
                                       order by contract_display_id

                                            ", obj_id, account_id, SqlText(no_contract_flag));
            }
            // Whichever query was built, it runs through a fresh CommonDAL, and only the first
            // result table is returned.
            CommonDAL cmdal = new CommonDAL();
            var dttemp1 = cmdal.GetDataSet(strsql.ToString());
            return dttemp1.Tables[0];
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside its SQL literal; for example,
            // a'b becomes a''b. Null stays null, and string.Format renders it as an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 校验以逗号分隔的数字ID列表
        /// </summary>
        private static string SqlIdList(string value)
        {
            // The value is split on commas and each part is trimmed. For example, "1, 2,3" becomes
            // "1,2,3". A null or empty value yields one empty entry, which fails the check below.
            string[] ids = (value ?? string.Empty).Split(',').Select(s => s.Trim()).ToArray();
            // This variable only receives the output of TryParse; its value is never used.
            long number;
            // Any part that is not an integer in invariant culture throws, so "1,x" and "1,,2"
            // both fail. No text from a rejected list ever reaches the SQL.
            if (ids.Any(s => !long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)))
            {
                throw new ArgumentException("obj_id");
            }
            return string.Join(",", ids);
        }
    }
}
