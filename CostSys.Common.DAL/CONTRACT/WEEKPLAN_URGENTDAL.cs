/*
 * Gives access to a rolling plan's urgent payment lines in contract_weekplan_urgent, keyed by
 * glide_no and tied to a plan by weekplan_id. It follows the same pattern as the income and
 * payment DAL classes: Smark.Data expressions for creation, editing and flag changes, and raw SQL
 * through CommonDAL for the two DataTable reads. Removal sets DELETE_FLAG to "1",
 * UpdateeWEEKPLAN_URGENTByGN restores "0", and the reads return "0" rows only. The constructor
 * calls CommonDAL.InitConnection so the connection exists before the first query.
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
    /// 滚动计划合同紧急用款类
    /// </summary>
    public class WEEKPLAN_URGENTDAL
    {
        public WEEKPLAN_URGENTDAL()
        {
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            string sql = "select S_CONTRACT_WEEKPLAN_URGENT.NEXTVAL from dual";
            // Takes the next S_CONTRACT_WEEKPLAN_URGENT value; the decimal is parsed from text, so
            // a value beyond int's range throws, and every call consumes a number even if no row
            // is saved.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获取所有滚动计划合同紧急用款
        /// </summary>
        /// <returns></returns>
        public IList<WEEKPLAN_URGENT> GetAllWEEKPLAN_URGENTList()
        {
            // The flag is compared as the string "0", the value CreateWEEKPLAN_URGENT writes.
            Expression exp = WEEKPLAN_URGENT.delete_flag == "0";
            return exp.List<WEEKPLAN_URGENT>();
        }

        /// <summary>
        /// 根据流水号获取滚动计划合同紧急用款
        /// </summary>
        /// <param name="glide_no">
        /// 流水号
        /// </param>
        /// <returns></returns>
        public WEEKPLAN_URGENT GetWEEKPLAN_URGENTByID(int glide_no)
        {
            // Both conditions must hold, so a flagged row is not returned even for a matching
            // glide number.
            Expression exp = WEEKPLAN_URGENT.glide_no == glide_no & WEEKPLAN_URGENT.delete_flag == "0";
            return exp.ListFirst<WEEKPLAN_URGENT>();
        }

        /// <summary>
        /// 根据滚动计划ID获取K2合同紧急用款
        /// </summary>
        /// <param name="id">滚动计划ID</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_URGENTK2ByID(int id)
        {
            // Returns the key, payment and date columns for the plan's live rows without
            // reformatting them.
            string sql = string.Format(@"
                                           select glide_no, weekplan_id, pay_display_id, check_date, company_name,pay_remark, pay_sum,pay_id
                                           from contract_weekplan_urgent t
                                           where t.delete_flag = '0'
                                             and t.weekplan_id = {0}
                                           ", id);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据滚动计划ID获取Excel合同紧急用款
        /// </summary>
        /// <param name="id">滚动计划ID</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_URGENTECByID(int id)
        {
            // company_name keeps the text after its first '|': 'abc|xyz' gives 'xyz' and 'a|b|c'
            // gives 'b|c'; without '|' the name is kept whole, and null or 'abc|', whose empty
            // remainder Oracle treats as null, becomes '-'.
            string sql = string.Format(@"select nvl(decode(INSTR(company_name,'|',1),0,company_name,SUBSTR(company_name,INSTR(company_name,'|',1)+1)),'-') company_name,
                                               pay_remark, 
                                               pay_sum
                                           from contract_weekplan_urgent t
                                           where t.delete_flag = '0'
                                           and t.weekplan_id = {0}
                                           ", id);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据ID 更新滚动计划合同紧急用款
        /// </summary>
        /// <param name="weekplan_urgent">滚动计划合同紧急用款实体类</param>
        /// <returns></returns>
        public int UpdateWEEKPLAN_URGENT(WEEKPLAN_URGENT weekplan_urgent)
        {
            Expression exp = WEEKPLAN_URGENT.glide_no == weekplan_urgent.GLIDE_NO;
            // Seven fields are copied, GLIDE_NO and DELETE_FLAG excluded; the match ignores the
            // flag, so a flagged row is edited but stays flagged.
            return exp.Edit<WEEKPLAN_URGENT>(o =>
                                             {
                                                 o.WEEKPLAN_ID = weekplan_urgent.WEEKPLAN_ID;
                                                 o.PAY_ID = weekplan_urgent.PAY_ID;
                                                 o.PAY_DISPLAY_ID = weekplan_urgent.PAY_DISPLAY_ID;
                                                 o.CHECK_DATE = weekplan_urgent.CHECK_DATE;
                                                 o.COMPANY_NAME = weekplan_urgent.COMPANY_NAME;
                                                 o.PAY_REMARK = weekplan_urgent.PAY_REMARK;
                                                 o.PAY_SUM = weekplan_urgent.PAY_SUM;
                                             });
        }

        /// <summary>
        /// 根据外键删除滚动计划合同紧急用款表
        /// </summary>
        /// <param name="weekplan_id">外键</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_URGENTByRID(int weekplan_id)
        {
            // No flag condition, so the plan's rows that are already flagged are written again
            // together with the live ones.
            Expression exp = WEEKPLAN_URGENT.weekplan_id == weekplan_id;
            return exp.Edit<WEEKPLAN_URGENT>(o =>
                                             {
                                                 o.DELETE_FLAG = "1";
                                             });
        }

        /// <summary>
        /// 根据ID 更新删除标识
        /// </summary>
        /// <param name="glide_no">流水号</param>
        /// <returns></returns>
        public int UpdateeWEEKPLAN_URGENTByGN(int glide_no)
        {
            // Sets the flag back to "0", reversing either removal method for one row.
            Expression exp = WEEKPLAN_URGENT.glide_no == glide_no;
            return exp.Edit<WEEKPLAN_URGENT>(o =>
                                             {
                                                 o.DELETE_FLAG = "0";
                                             });
        }

        /// <summary>
        /// 创建滚动计划合同紧急用款
        /// </summary>
        /// <param name="weekplan_urgent">滚动计划合同紧急用款实体类</param>
        /// <returns></returns>
        public int CreateWEEKPLAN_URGENT(WEEKPLAN_URGENT weekplan_urgent)
        {
            // The flag is forced to "0" before saving, so the new row is visible to the reads
            // whatever the caller set.
            weekplan_urgent.DELETE_FLAG = "0";
            return DBContext.Save(weekplan_urgent);
        }

        /// <summary>
        /// 删除滚动计划合同紧急用款逻辑操作
        /// </summary>
        /// <param name="glide_noList">滚动计划合同紧急用款ID集合</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_URGENT(List<string> glide_noList)
        {
            // One condition over the whole array of glide numbers lets a single Edit call flag
            // every selected row; they arrive as strings, unlike the int overload.
            Expression exp = WEEKPLAN_URGENT.glide_no == glide_noList.ToArray();
            return exp.Edit<WEEKPLAN_URGENT>(o =>
                                             {
                                                 o.DELETE_FLAG = "1";
                                             });
        }

        /// <summary>
        /// 根据ID删除滚动计划合同紧急用款表逻辑操作
        /// </summary>
        /// <param name="glide_no">流水号</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_URGENT(int glide_no)
        {
            // Flags one row by glide number; its current flag is not checked.
            Expression exp = WEEKPLAN_URGENT.glide_no == glide_no;
            return exp.Edit<WEEKPLAN_URGENT>(o =>
                                             {
                                                 o.DELETE_FLAG = "1";
                                             });
        }
    }
}
