/*
 * Reads and writes contract payment plans, where a plan row counts as live while its delete flag
 * is "0" and is soft-deleted by setting the flag to "1". Typed lookups and edits go through entity
 * expressions, while the reporting queries build Oracle SQL text and return the first table of the
 * result set. The constructor opens the shared connection before any of these calls run. The large
 * search method appends one filter per non-empty argument and passes text through SqlText or
 * SqlNumber before splicing it into the SQL.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 付款计划DAL
    /// </summary>
    public class PAY_PLANDAL
    {
        public PAY_PLANDAL()
        {
            // Each new instance calls this first, so every query method can run right after
            // construction.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取付款计划序列号
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Takes the next value of the payment plan sequence from dual.
            string strSql = "select S_CONTRACT_PAY_PLAN.NEXTVAL from dual";
            // The decimal result goes through its string form into Int32.Parse, so a value beyond
            // the Int32 range throws instead of wrapping.
            return Int32.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }
        /// <summary>
        /// 获取所有未删除的付款计划
        /// </summary>
        /// <returns></returns>
        public IList<PAY_PLAN> GetAllPAY_PLANList()
        {
            Expression exp = PAY_PLAN.delete_flag == "0";
            return exp.List<PAY_PLAN>();
        }

        /// <summary>
        /// 获取付款计划集合
        /// </summary>
        /// <returns></returns>
        public IList<PAY_PLAN> GetPAY_PLANListByCID2(int contract_id)
        {
            Expression exp = PAY_PLAN.delete_flag == "0" & PAY_PLAN.contract_id == contract_id;
            return exp.List<PAY_PLAN>();
        }

        /// <summary>
        /// 获取单个付款计划信息
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public PAY_PLAN GetPAY_PLANByID(int glide_no)
        {
            // Requiring delete flag "0" means a soft-deleted plan is not returned, even when its
            // glide number is known.
            Expression exp = PAY_PLAN.glide_no == glide_no & PAY_PLAN.delete_flag == "0";
            return exp.ListFirst<PAY_PLAN>();
        }

        /// <summary>
        /// EC专用 根据合同ID拿到付款计划列表
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetPAY_PLANByCID(int contract_id)
        {
            // Subquery b sums detail amounts per plan, counting only rows where both the detail
            // and its request are undeleted. The outer join keeps plans that have no requests, and
            // nvl turns their missing use_sum into 0. For example, a plan with pay_sum 1000 and
            // live details of 300 and 200 returns old_pay_sum 1000 and pay_sum 500. Rows come from
            // the given contract and from child contracts whose main_contract_id is that contract
            // and whose EXECUTE_FLAG is '0'.
            string strSql = string.Format(@"select glide_no, a.contract_id, c.contract_display_id, c.contract_name, decode(c.main_contract_id,0,'0','1') ismain, a.remark, nvl(pay_sum,0) old_pay_sum, nvl(pay_sum-nvl(use_sum,0),0) pay_sum, pay_percent 
                                            from contract_pay_plan a,contract_info c,
                                            (select t.contract_plan_id, sum(nvl(t.pay_sum, 0)) use_sum 
                                                from contract_requestpay_paydetail t,contract_requestpay t1 
                                                where t.requestpay_id = t1.requestpay_id and t1.delete_flag = '0' 
                                                  and t.delete_flag = '0'  group by t.contract_plan_id ) b
                                            where a.contract_id = c.contract_id and a.glide_no = b.contract_plan_id(+)
                                   and (a.contract_id = {0} or (c.main_contract_id = {0} and c.EXECUTE_FLAG='0')) and a.delete_flag = '0' order by c.ismain,a.contract_id,glide_no", contract_id);
            // The contract id is an int formatted into the SQL, so only digits reach the query
            // text.
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// Searches plans under one obj_id. Subquery m holds contract, plan and request-detail
        /// rows, and subquery n holds request headers with operator name and undeleted payments.
        /// The two are outer-joined on request id, so plans without requests still appear with
        /// empty n columns.
        /// </summary>
        public DataTable GetTZ_PAY_PLANByOID(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string datB, string datE,
                        string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {
            StringBuilder strSql = new StringBuilder();
            // The base query fixes obj_id and keeps rows whose detail delete flag is 0, with NVL
            // turning a missing detail into '0'. Each filter below is appended only when its
            // argument is non-empty.
            strSql.AppendFormat(@"select m.*,n.RP_requestpay_id,n.RP_REQUESTPAY_DISPLAY_ID,n.RP_K2_FLAG,n.RP_OPER_TIME,n.RP_OPER_ID,n.RP_OPER_NAME,n.RP_K2_TIME ,pay_display_id,pay_sum
                                         From(
                                                 select  a.contract_id,a.contract_display_id,a.contract_date,a.contract_name,a.k2_flag,
                                                        decode(a.NO_CONTRACT_FLAG,'0',a.contract_type || '|' || f.type_name,a.contract_type || '|' || f1.type_name)  contract_type,
                                                        a.contract_sum,a.nocost_sum,a.usable_sum,a.main_contract_id,a.obj_id,
                                                        b.glide_no PP_GLIDE_NO,b.remark PP_REMARK,b.pay_percent PP_PAY_PERCENT,b.pay_sum PP_PAY_SUM,c.requestpay_id REQUESTPAY_ID,
                                                        NVL(TO_CHAR(c.delete_flag),'0') delete_flag,a.no_contract_flag,a.contract_type ct,a.contract_sub_type,
                                                        a.contract_nature,a.ismain,a.main_contract_display_id,a.partnerb_unit,b.ino,b.glide_no,c.pay_sum RP_APPLY_SUM
                                                From contract_info a ,
                                                     contract_pay_plan b,
                                                     contract_requestpay_paydetail c,
                                                     bas_no_contract_type f1,
                                                     bas_control_type f
                                                where a.contract_type = f.type_no(+)
                                                and a.contract_type = f1.type_no(+)
                                                and f.usable_flag(+) = '1'
                                                and a.delete_flag = 0
                                                and b.delete_flag = 0
                                                and a.contract_id  =b.contract_id(+)
                                                and b.glide_no = c.contract_plan_id(+)
                                            ) m ,(
                                                select d.requestpay_id RP_requestpay_id,d.requestpay_display_id RP_REQUESTPAY_DISPLAY_ID,d.k2_flag RP_K2_FLAG,d.apply_sum RP_APPLY_SUM,d.oper_time RP_OPER_TIME,d.oper_id RP_OPER_ID,e.login_name RP_OPER_NAME,d.k2_time RP_K2_TIME,g.pay_display_id,g.pay_sum
                                                from contract_requestpay d,
                                                     bas_user e,
                                                     (select * From contract_pay  where delete_flag = 0) g
                                                where d.oper_id = e.user_id
                                                and d.requestpay_id = g.requestpay_id(+)
                                                and d.delete_flag = 0
                                            ) n
                                            --on m.REQUESTPAY_ID = n.RP_requestpay_id(+)
                                            where m.REQUESTPAY_ID = n.RP_requestpay_id(+) and m.obj_id = {0} and m.delete_flag = 0", obj_id);

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                // Substring match; SqlText doubles quotes, but % and _ in the input still act as
                // LIKE wildcards.
                strSql.AppendFormat(" and m.contract_display_id like '%{0}%'", SqlText(contract_display_id));
            }

            if (!string.IsNullOrEmpty(datB))
            {
                // SqlNumber puts a numeric string in as it is and quotes anything else, so the
                // date bound compares in whichever form the caller gives.
                strSql.AppendFormat("  and m.Contract_date >= {0}", SqlNumber(datB));
            }

            if (!string.IsNullOrEmpty(datE))
            {
                strSql.AppendFormat("  and m.Contract_date <= {0}", SqlNumber(datE));
            }

            if (!string.IsNullOrEmpty(contract_flag))
            {
                // user_id is used only inside this branch, to limit contract types to those
                // granted to the user in bas_role_type.
                strSql.AppendFormat(" and m.NO_CONTRACT_FLAG = '{0}'", SqlText(contract_flag));
                // Flag "0" selects role type HT, and any other non-empty flag selects WHT.
                if (contract_flag.Equals("0"))
                {
                    strSql.AppendFormat(" and m.ct in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", SqlText(user_id));
                }
                else
                {
                    strSql.AppendFormat(" and m.ct in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", SqlText(user_id));
                }
            }

            if (!string.IsNullOrEmpty(contract_name))
            {
                strSql.AppendFormat(" and m.contract_name like '%{0}%'", SqlText(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                // m.ct is the raw contract_type column; the contract_type output column in m
                // instead joins code and type name with '|'.
                strSql.AppendFormat(" and m.ct={0}", SqlNumber(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                strSql.AppendFormat(" and m.contract_sub_type='{0}'", SqlText(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                strSql.AppendFormat(" and m.contract_nature='{0}'", SqlText(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                strSql.AppendFormat(" and m.ismain='{0}'", SqlText(ismain));
            }

            if (!string.IsNullOrEmpty(main_contract_id))
            {
                strSql.AppendFormat(" and m.main_contract_display_id like '%{0}%'", SqlText(main_contract_id));
            }

            if (!string.IsNullOrEmpty(k2_flag))
            {
                // Filtering on an n column drops rows where the outer join found no request,
                // because their RP_K2_FLAG is null.
                strSql.AppendFormat(" and n.RP_K2_FLAG={0}", SqlNumber(k2_flag));
            }

            if (!string.IsNullOrEmpty(partnerB))
            {
                strSql.AppendFormat(" and m.partnerb_unit like '%{0}%' ", SqlText(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                strSql.AppendFormat(" and n.RP_OPER_NAME like '%{0}%' ", SqlText(operName));
            }
            if (!string.IsNullOrEmpty(k2_time_b))
            {
                // Also requires RP_K2_FLAG '2'. The bound gets '000000' appended and the end bound
                // below gets '235959', so a day value covers that whole day, both ends included.
                strSql.AppendFormat(" and (n.RP_K2_FLAG = '2' and n.RP_K2_TIME >={0}||'000000') ", SqlNumber(k2_time_b));
            }
            if (!string.IsNullOrEmpty(k2_time_e))
            {
                strSql.AppendFormat(" and (n.RP_K2_FLAG = '2' and n.RP_K2_TIME <={0}||'235959') ", SqlNumber(k2_time_e));
            }

            // Orders newest contracts first, then by plan and item order, so rows of one plan stay
            // together.
            strSql.AppendFormat(" order by m.contract_date desc,m.contract_display_id desc,m.PP_GLIDE_NO,m.ino,m.glide_no");

            return new CommonDAL().GetDataSet(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside a SQL string literal, e.g. a'b
            // becomes a''b; null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 数字原样输出，否则作为SQL字符串常量输出
        /// </summary>
        private static string SqlNumber(string value)
        {
            // Parsed with the invariant culture, so the decimal point is always '.', whatever the
            // server locale.
            decimal number;
            if (value != null && decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                // A value that parses, e.g. "12", is returned bare so it compares as a number.
                return value;
            }
            // Text that does not parse, e.g. "abc", becomes 'abc' with its quotes doubled; null
            // becomes the empty literal ''.
            return "'" + SqlText(value) + "'";
        }


        /// <summary>
        /// 修改单个付款计划信息
        /// </summary>
        /// <param name="pay_plan"></param>
        /// <returns></returns>
        public int UpdatePAY_PLAN(PAY_PLAN pay_plan)
        {
            // Matches on glide number only, with no delete-flag condition, so a soft-deleted plan
            // can still be edited and stays deleted.
            Expression exp = PAY_PLAN.glide_no == pay_plan.GLIDE_NO;
            // Only these five fields are copied from the argument; the glide number and delete
            // flag are left unchanged.
            return exp.Edit<PAY_PLAN>(o =>
            {
                o.CONTRACT_ID = pay_plan.CONTRACT_ID;
                o.REMARK = pay_plan.REMARK;
                o.PAY_DATE = pay_plan.PAY_DATE;
                o.PAY_PERCENT = pay_plan.PAY_PERCENT;
                o.PAY_SUM = pay_plan.PAY_SUM;
            });
        }

        /// <summary>
        /// 创建单个付款计划信息
        /// </summary>
        /// <param name="pay_plan"></param>
        /// <returns></returns>
        public int CreatePAY_PLAN(PAY_PLAN pay_plan)
        {
            // Marks the new plan as live so the delete-flag filters in the read methods include
            // it.
            pay_plan.DELETE_FLAG = "0";
            return DBContext.Save(pay_plan);
        }

        /// <summary>
        /// 删除付款计划
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemovePAY_PLAN(List<string> glide_noList)
        {
            // Compares glide_no with the whole array of list values, so one edit call covers every
            // listed plan.
            Expression exp = PAY_PLAN.glide_no == glide_noList.ToArray();
            return exp.Edit<PAY_PLAN>(o =>
            {
                // Soft delete: the row is kept but is hidden from every read that filters on
                // delete flag "0".
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 删除付款计划
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public int RemovePAY_PLAN(int glide_no)
        {
            Expression exp = PAY_PLAN.glide_no == glide_no;
            return exp.Edit<PAY_PLAN>(o =>
            {
                // Same soft delete for a single glide number; rows that are already deleted just
                // get "1" again.
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// Returns the live plans of one contract with glide number and contract id. Unlike
        /// GetPAY_PLANByCID, the amount already requested is not subtracted.
        /// </summary>
        public DataTable GetPAY_PLAN_K2ByID(int id)
        {
            string strSql = string.Format(@"select t1.glide_no, t1.contract_id, t1.remark, t1.pay_percent, t1.pay_sum
                                                  from contract_pay_plan t1
                                                 where t1.delete_flag = '0'
                                                   and t1.contract_id = {0}
                                            ", id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }


        /// <summary>
        /// Same filter as GetPAY_PLAN_K2ByID but returns only remark, percent and sum, with no
        /// identifying columns.
        /// </summary>
        public DataTable GetPAY_PLAN_ECByID(int id)
        {
            string strSql = string.Format(@"select t1.remark, t1.pay_percent, t1.pay_sum
                                                  from contract_pay_plan t1
                                                 where t1.delete_flag = '0'
                                                   and t1.contract_id = {0}
                                            ", id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }
    }
}
