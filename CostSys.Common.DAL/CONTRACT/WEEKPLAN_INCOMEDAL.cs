/*
 * Gives access to a rolling plan's income lines in Contract_Weekplan_Income, each keyed by
 * glide_no and tied to a plan by weekplan_id. Most operations use Smark.Data expressions built
 * from the entity's field objects, while the two DataTable reads run raw SQL through CommonDAL.
 * Rows are never physically deleted: removal sets DELETE_FLAG to the string "1",
 * UpdateeWEEKPLAN_INCOMEByGN sets it back to "0", and the list and single-row reads return only
 * "0" rows. The constructor calls CommonDAL.InitConnection, so the connection is prepared before
 * any method runs.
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
    /// 滚动计划合同收入信息类
    /// </summary>
    public class WEEKPLAN_INCOMEDAL
    {
        public WEEKPLAN_INCOMEDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// Takes the next S_CONTRACT_WEEKPLAN_INCOME value, which arrives as a decimal and is
        /// parsed from its text; a value beyond int's range makes int.Parse throw, and each call
        /// consumes a number.
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_CONTRACT_WEEKPLAN_INCOME.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获取所有滚动计划合同收入信息
        /// </summary>
        /// <returns></returns>
        public IList<WEEKPLAN_INCOME> GetAllWEEKPLAN_INCOMEList()
        {
            // The flag is compared as the string "0", the same value CreateWEEKPLAN_INCOME writes.
            Expression exp = WEEKPLAN_INCOME.delete_flag == "0";
            return exp.List<WEEKPLAN_INCOME>();
        }

        /// <summary>
        /// 根据流水号获取滚动计划合同收入信息
        /// </summary>
        /// <param name="glide_no">
        /// 流水号
        /// </param>
        /// <returns></returns>
        public WEEKPLAN_INCOME GetWEEKPLAN_INCOMEByID(int glide_no)
        {
            // & joins both conditions, so a flagged row is not returned even when its glide number
            // matches.
            Expression exp = WEEKPLAN_INCOME.glide_no == glide_no & WEEKPLAN_INCOME.delete_flag == "0";
            return exp.ListFirst<WEEKPLAN_INCOME>();
        }

        /// <summary>
        /// 根据ID 更新滚动计划合同收入信息
        /// </summary>
        /// <param name="weekplan_income">滚动计划合同收入信息实体类</param>
        /// <returns></returns>
        public int UpdateWEEKPLAN_INCOME(WEEKPLAN_INCOME weekplan_income)
        {
            Expression exp = WEEKPLAN_INCOME.glide_no == weekplan_income.GLIDE_NO;
            // Matches on glide number alone, so a flagged row is still edited and stays flagged;
            // only WEEKPLAN_ID, INCOME_ACCOUNT and INCOME_SUM are written.
            return exp.Edit<WEEKPLAN_INCOME>(o =>
                                             {
                                                 o.WEEKPLAN_ID = weekplan_income.WEEKPLAN_ID;
                                                 o.INCOME_ACCOUNT = weekplan_income.INCOME_ACCOUNT;
                                                 o.INCOME_SUM = weekplan_income.INCOME_SUM;
                                             });
        }

        /// <summary>
        /// 根据滚动计划ID获取Sheet2表合同收入
        /// </summary>
        /// <param name="id">滚动计划ID</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_INCOMEK2ById(int id)
        {
            // Returns the key columns with the amounts, while GetWEEKPLAN_INCOMEECById below
            // returns only account and sum.
            string sql = string.Format(@"
                             select glide_no, weekplan_id, income_account, income_sum
                             from Contract_Weekplan_Income t
                             where t.delete_flag = '0'
                               and t.weekplan_id = {0}
                             ", id);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据滚动计划ID获取Excel表合同收入
        /// </summary>
        /// <param name="id">滚动计划ID</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_INCOMEECById(int id)
        {
            string sql = string.Format(@"select income_account, income_sum
                                             from Contract_Weekplan_Income t
                                             where t.delete_flag = '0'
                                               and t.weekplan_id = {0}", id);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据外键删除滚动计划合同收入信息表
        /// </summary>
        /// <param name="weekplan_id">外键</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_INCOMEByRID(int weekplan_id)
        {
            // No flag condition here, so rows of the plan that are already flagged are written
            // again along with the live ones.
            Expression exp = WEEKPLAN_INCOME.weekplan_id == weekplan_id;
            return exp.Edit<WEEKPLAN_INCOME>(o =>
                                             {
                                                 o.DELETE_FLAG = "1";
                                             });
        }

        /// <summary>
        /// 根据ID 更新删除标识
        /// </summary>
        /// <param name="glide_no">流水号</param>
        /// <returns></returns>
        public int UpdateeWEEKPLAN_INCOMEByGN(int glide_no)
        {
            // Sets the flag back to "0", reversing either removal method for one row.
            Expression exp = WEEKPLAN_INCOME.glide_no == glide_no;
            return exp.Edit<WEEKPLAN_INCOME>(o =>
                                             {
                                                 o.DELETE_FLAG = "0";
                                             });
        }

        /// <summary>
        /// 创建滚动计划合同收入信息
        /// </summary>
        /// <param name="weekplan_income">滚动计划合同收入信息实体类</param>
        /// <returns></returns>
        public int CreateWEEKPLAN_INCOME(WEEKPLAN_INCOME weekplan_income)
        {
            // The flag is forced to "0" before saving, so a new row is visible to the reads above
            // whatever the caller set.
            weekplan_income.DELETE_FLAG = "0";
            return DBContext.Save(weekplan_income);
        }

        /// <summary>
        /// 删除滚动计划合同收入信息逻辑操作
        /// </summary>
        /// <param name="glide_noList">滚动计划合同收入信息ID集合</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_INCOME(List<string> glide_noList)
        {
            // The whole array of glide numbers goes into one condition, so a single Edit call
            // flags every selected row; the IDs arrive as strings, while the single-row overload
            // takes an int.
            Expression exp = WEEKPLAN_INCOME.glide_no == glide_noList.ToArray();
            return exp.Edit<WEEKPLAN_INCOME>(o =>
                                             {
                                                 o.DELETE_FLAG = "1";
                                             });
        }

        /// <summary>
        /// 根据ID删除滚动计划合同收入信息表逻辑操作
        /// </summary>
        /// <param name="glide_no">流水号</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_INCOME(int glide_no)
        {
            // Same effect as the list overload for one glide number; the current flag is not
            // checked first.
            Expression exp = WEEKPLAN_INCOME.glide_no == glide_no;
            return exp.Edit<WEEKPLAN_INCOME>(o =>
                                             {
                                                 o.DELETE_FLAG = "1";
                                             });
        }
    }
}
