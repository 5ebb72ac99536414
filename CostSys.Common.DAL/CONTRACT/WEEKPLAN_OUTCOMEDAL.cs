/*
 * Gives access to a rolling plan's payment lines in contract_weekplan_outcome, keyed by glide_no
 * and tied to a plan by weekplan_id. Creation, editing and flag changes go through Smark.Data
 * expressions, while the two DataTable reads run SQL through CommonDAL; one returns raw columns,
 * the other turns codes and company names into display text. Removal only sets DELETE_FLAG to "1",
 * UpdateeWEEKPLAN_OUTCOMEByGN restores "0", and the reads return "0" rows only. The constructor's
 * call to CommonDAL.InitConnection prepares the connection before any method runs.
 */
using System.Collections.Generic;
using System.Linq;
using Smark.Data;
using Smark.Data.Mappings;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Data;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 滚动计划合同支出信息类
    /// </summary>
    public class WEEKPLAN_OUTCOMEDAL
    {
        public WEEKPLAN_OUTCOMEDAL()
        {
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            string sql = "select S_CONTRACT_WEEKPLAN_OUTCOME.NEXTVAL from dual";
            // Takes the next S_CONTRACT_WEEKPLAN_OUTCOME value; the decimal is parsed from its
            // text, so a value beyond int's range throws, and each call uses up a number.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获取所有滚动计划合同支出信息
        /// </summary>
        /// <returns></returns>
        public IList<WEEKPLAN_OUTCOME> GetAllWEEKPLAN_OUTCOMEList()
        {
            Expression exp = WEEKPLAN_OUTCOME.delete_flag == "0";
            return exp.List<WEEKPLAN_OUTCOME>();
        }

        /// <summary>
        /// 根据流水号获取滚动计划合同支出信息
        /// </summary>
        /// <param name="glide_no">
        /// 流水号
        /// </param>
        /// <returns></returns>
        public WEEKPLAN_OUTCOME GetWEEKPLAN_OUTCOMEByID(int glide_no)
        {
            // A glide number whose row is flagged "1" yields no match.
            Expression exp = WEEKPLAN_OUTCOME.glide_no == glide_no & WEEKPLAN_OUTCOME.delete_flag == "0";
            return exp.ListFirst<WEEKPLAN_OUTCOME>();
        }

        /// <summary>
        /// 根据滚动计划ID获取Sheet2表合同支出
        /// </summary>
        /// <param name="id">滚动计划ID</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_OUTCOMEK2ByID(int id)
        {
            // Returns every column of the plan's live rows, unformatted.
            string sql = string.Format(@"select * from contract_weekplan_outcome t where t.delete_flag = '0' and t.weekplan_id = {0}", id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据滚动计划ID获取Excel表合同支出
        /// </summary>
        /// <param name="id">滚动计划ID</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_OUTCOMEECByID(int id)
        {
            // contract_request_flag '0' and '1' become two text labels, and any other value, null
            // included, becomes '-'. company_name keeps the text after its first '|': 'abc|xyz'
            // gives 'xyz' and 'a|b|c' gives 'b|c'; a name without '|' is kept whole, while null or
            // 'abc|', whose empty remainder Oracle treats as null, ends as '-' through NVL.
            string sql = string.Format(@"select decode(contract_request_flag, '0', '合同请款单','1','无合同请款单','-') contract_request_flag,
                                                    plan_type,
                                                    supply_type,
                                                    nvl(decode(INSTR(company_name,'|',1),0,company_name,SUBSTR(company_name,INSTR(company_name,'|',1)+1)),'-') company_name,
                                                    pay_remark,
                                                    pay_sum,
                                                    remark
                                            from contract_weekplan_outcome t where t.delete_flag = '0' and t.weekplan_id = {0}", id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据ID 更新滚动计划合同支出信息
        /// </summary>
        /// <param name="weekplan_outcome">滚动计划合同支出信息实体类</param>
        /// <returns></returns>
        public int UpdateWEEKPLAN_OUTCOME(WEEKPLAN_OUTCOME weekplan_outcome)
        {
            Expression exp = WEEKPLAN_OUTCOME.glide_no == weekplan_outcome.GLIDE_NO;
            // Twelve fields are copied; GLIDE_NO and DELETE_FLAG are not, so the row keeps its
            // deletion state, and the match ignores the flag, so flagged rows are edited too.
            return exp.Edit<WEEKPLAN_OUTCOME>(o =>
                                              {
                                                  o.WEEKPLAN_ID = weekplan_outcome.WEEKPLAN_ID;
                                                  o.CONTRACT_REQUEST_FLAG = weekplan_outcome.CONTRACT_REQUEST_FLAG;
                                                  o.REQUESTPAY_ID = weekplan_outcome.REQUESTPAY_ID;
                                                  o.REQUESTPAY_DISPLAY_ID = weekplan_outcome.REQUESTPAY_DISPLAY_ID;
                                                  o.CHECK_DATE = weekplan_outcome.CHECK_DATE;
                                                  o.COMPANY_NAME = weekplan_outcome.COMPANY_NAME;
                                                  o.PAY_REMARK = weekplan_outcome.PAY_REMARK;
                                                  o.PAY_SUM = weekplan_outcome.PAY_SUM;
                                                  o.REMARK = weekplan_outcome.REMARK;
                                                  o.SZ_NAME = weekplan_outcome.SZ_NAME;
                                                  o.SUPPLY_TYPE = weekplan_outcome.SUPPLY_TYPE;
                                                  o.PLAN_TYPE = weekplan_outcome.PLAN_TYPE;
                                              });
        }

        /// <summary>
        /// 根据外键删除滚动计划合同支出信息表
        /// </summary>
        /// <param name="weekplan_id">外键</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_OUTCOMEByRID(int weekplan_id)
        {
            // Unlike the income and urgent versions, rows whose flag is already "1" are excluded,
            // so only rows not yet flagged are rewritten.
            Expression exp = WEEKPLAN_OUTCOME.weekplan_id == weekplan_id & WEEKPLAN_OUTCOME.delete_flag != "1";
            return exp.Edit<WEEKPLAN_OUTCOME>(o =>
                                              {
                                                  o.DELETE_FLAG = "1";
                                              });
        }

        /// <summary>
        /// 根据ID 更新删除标识
        /// </summary>
        /// <param name="glide_no">流水号</param>
        /// <returns></returns>
        public int UpdateeWEEKPLAN_OUTCOMEByGN(int glide_no)
        {
            // Sets the flag back to "0", undoing a removal for one row.
            Expression exp = WEEKPLAN_OUTCOME.glide_no == glide_no;
            return exp.Edit<WEEKPLAN_OUTCOME>(o =>
                                              {
                                                  o.DELETE_FLAG = "0";
                                              });
        }

        /// <summary>
        /// 创建滚动计划合同支出信息
        /// </summary>
        /// <param name="weekplan_outcome">滚动计划合同支出信息实体类</param>
        /// <returns></returns>
        public int CreateWEEKPLAN_OUTCOME(WEEKPLAN_OUTCOME weekplan_outcome)
        {
            // The flag is forced to "0" so the new row appears in the reads whatever the caller
            // passed.
            weekplan_outcome.DELETE_FLAG = "0";
            return DBContext.Save(weekplan_outcome);
        }

        /// <summary>
        /// 删除滚动计划合同支出信息逻辑操作
        /// </summary>
        /// <param name="glide_noList">滚动计划合同支出信息ID集合</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_OUTCOME(List<string> glide_noList)
        {
            // All given glide numbers go into one condition and are flagged by one Edit call; they
            // arrive as strings, unlike the int overload below.
            Expression exp = WEEKPLAN_OUTCOME.glide_no == glide_noList.ToArray();
            return exp.Edit<WEEKPLAN_OUTCOME>(o =>
                                              {
                                                  o.DELETE_FLAG = "1";
                                              });
        }

        /// <summary>
        /// 根据ID删除滚动计划合同支出信息表逻辑操作
        /// </summary>
        /// <param name="glide_no">流水号</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_OUTCOME(int glide_no)
        {
            // Flags one row by glide number without checking its current flag.
            Expression exp = WEEKPLAN_OUTCOME.glide_no == glide_no;
            return exp.Edit<WEEKPLAN_OUTCOME>(o =>
                                              {
                                                  o.DELETE_FLAG = "1";
                                              });
        }
    }
}
