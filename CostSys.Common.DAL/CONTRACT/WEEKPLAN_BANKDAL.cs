/*
 * Reads and writes the bank and receipt rows of a rolling plan in CONTRACT_WEEKPLAN_BANK. Deletion
 * is soft: DELETE_FLAG "0" marks a live row and "1" marks a removed one. Most reads filter on "0",
 * but the edits match on key alone. Queries run either through Smark.Data expressions or through
 * raw SQL passed to CommonDAL.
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
    /// 滚动计划收款信息
    /// </summary>
    public class WEEKPLAN_BANKDAL
    {
        public WEEKPLAN_BANKDAL()
        {
            // Sets up the shared connection on construction, so every method below can run once an
            // instance exists.
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            // Takes the next Oracle sequence value. Each call uses up one value, even if nothing
            // is saved with it.
            string sql = "select S_CONTRACT_WEEKPLAN_BANK.NEXTVAL from dual";
            // The decimal becomes an int by way of its text, so 1042m becomes "1042" and then
            // 1042. A value above int range makes int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获取所有滚动计划收款信息
        /// </summary>
        /// <returns></returns>
        public IList<WEEKPLAN_BANK> GetAllWEEKPLAN_BANKList()
        {
            Expression exp = WEEKPLAN_BANK.delete_flag == "0";
            return exp.List<WEEKPLAN_BANK>();
        }

        /// <summary>
        /// 根据流水号获取滚动计划收款信息
        /// </summary>
        /// <param name="glide_no">
        /// 流水号
        /// </param>
        /// <returns></returns>
        public WEEKPLAN_BANK GetWEEKPLAN_BANKByID(int glide_no)
        {
            // Also requires delete_flag "0", so a soft-deleted glide number is treated as not
            // found.
            Expression exp = WEEKPLAN_BANK.glide_no == glide_no & WEEKPLAN_BANK.delete_flag == "0";
            return exp.ListFirst<WEEKPLAN_BANK>();
        }

        /// <summary>
        /// 滚动计划Sheet2收款信息
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_BAND_K2ByID(int id)
        {
            // Despite the method name, this filters on weekplan_id, not the row key. It returns
            // every column of the plan's live rows. The id is an int, so the formatted SQL holds
            // only digits.
            string sql = string.Format(@"select *
                                          from CONTRACT_WEEKPLAN_BANK t
                                         where t.delete_flag = '0'
                                           and t.weekplan_id = {0}
                                            ", id);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 滚动计划Excel收款信息
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_BAND_ECByID(int id)
        {
            // Uses the same filter as the Sheet2 query but selects only the card number and
            // balance.
            string sql = string.Format(@"select t.partner_card_no,t.bank_balance
                                          from CONTRACT_WEEKPLAN_BANK t
                                          where t.delete_flag = '0'
                                          and t.weekplan_id = {0}
                                            ", id);

            // The DataSet holds a single query, so only its first table is read.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据ID 更新滚动计划收款信息
        /// </summary>
        /// <param name="weekplan_bank">滚动计划收款信息实体类</param>
        /// <returns></returns>
        public int UpdateWEEKPLAN_BANK(WEEKPLAN_BANK weekplan_bank)
        {
            // Matches on glide_no alone, with no delete_flag check, so a soft-deleted row is also
            // updated. Only these three fields are copied, and all other columns stay unchanged.
            Expression exp = WEEKPLAN_BANK.glide_no == weekplan_bank.GLIDE_NO;
            return exp.Edit<WEEKPLAN_BANK>(o =>
                                           {
                                               o.WEEKPLAN_ID = weekplan_bank.WEEKPLAN_ID;
                                               o.PARTNER_CARD_NO = weekplan_bank.PARTNER_CARD_NO;
                                               o.BANK_BALANCE = weekplan_bank.BANK_BALANCE;
                                           });
        }

        /// <summary>
        /// 根据外键删除滚动计划收款信息表
        /// </summary>
        /// <param name="weekplan_id">外键</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_BANKByRID(int weekplan_id)
        {
            // Soft-deletes every row of one plan at once and returns the int that Edit reports.
            Expression exp = WEEKPLAN_BANK.weekplan_id == weekplan_id;
            return exp.Edit<WEEKPLAN_BANK>(o =>
                                           {
                                               o.DELETE_FLAG = "1";
                                           });
        }

        /// <summary>
        /// 根据ID 更新删除标识
        /// </summary>
        /// <param name="glide_no">流水号</param>
        /// <returns></returns>
        public int UpdateeWEEKPLAN_BANKByGN(int glide_no)
        {
            Expression exp = WEEKPLAN_BANK.glide_no == glide_no;
            return exp.Edit<WEEKPLAN_BANK>(o =>
                                           {
                                               // Sets the flag back to "0", which restores a
                                               // soft-deleted row rather than deleting it.
                                               o.DELETE_FLAG = "0";
                                           });
        }

        /// <summary>
        /// 创建滚动计划收款信息
        /// </summary>
        /// <param name="weekplan_bank">滚动计划收款信息实体类</param>
        /// <returns></returns>
        public int CreateWEEKPLAN_BANK(WEEKPLAN_BANK weekplan_bank)
        {
            // Any flag the caller set is overwritten, so a new row is always saved as live.
            weekplan_bank.DELETE_FLAG = "0";
            return DBContext.Save(weekplan_bank);
        }

        /// <summary>
        /// 删除滚动计划收款信息逻辑操作
        /// </summary>
        /// <param name="glide_noList">滚动计划收款信息ID集合</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_BANK(List<string> glide_noList)
        {
            // The list is passed as an array, so the expression matches each row whose glide_no is
            // among the given values.
            Expression exp = WEEKPLAN_BANK.glide_no == glide_noList.ToArray();
            return exp.Edit<WEEKPLAN_BANK>(o =>
                                           {
                                               o.DELETE_FLAG = "1";
                                           });
        }

        /// <summary>
        /// 根据ID删除滚动计划收款信息表逻辑操作
        /// </summary>
        /// <param name="glide_no">流水号</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_BANK(int glide_no)
        {
            // Same soft delete as the list overload, for a single glide number.
            Expression exp = WEEKPLAN_BANK.glide_no == glide_no;
            return exp.Edit<WEEKPLAN_BANK>(o =>
                                           {
                                               o.DELETE_FLAG = "1";
                                           });
        }
    }
}
