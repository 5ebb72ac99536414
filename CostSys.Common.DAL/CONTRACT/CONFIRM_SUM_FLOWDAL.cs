/*
 * Stores and reads contract confirm-sum flow records through Smark.Data query expressions. New ids
 * come from an Oracle-style sequence, and reads return only rows whose delete flag is "0". Updates
 * copy selected columns by id. Removal sets the flag to "1", so rows stay in the table. Each
 * instance initializes the shared connection in its constructor before any query runs.
 */
using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data;
using System.Collections.Generic;
using System.Linq;


namespace CostSys.Common.DAL.CONTRACT
{
    public class CONFIRM_SUM_FLOWDAL
    {
        public CONFIRM_SUM_FLOWDAL()
        {
            // Runs first so the expression-based queries below have a connection to use.
            CommonDAL.InitConnection();
        }

        #region 序列

        public int GetSequence()
        {
            string sql = string.Format("select S_CONTRACT_CONFIRM_SUM_FLOW.NEXTVAL from dual");

            // The sequence value arrives as a decimal and is parsed through its string form, so a
            // value beyond int range makes int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        #endregion

        // <summary>
        /// 获取全部数据
        /// </summary>
        public IList<CONFIRM_SUM_FLOW> GetAllCONFIRM_SUM_FLOWList()
        {
            return
            (
                CONFIRM_SUM_FLOW.delete_flag == "0"
            ).List<CONFIRM_SUM_FLOW>();
        }

        // <summary>
        /// 根据自增id获取对象，逻辑删除的不返回
        /// </summary>
        public CONFIRM_SUM_FLOW GetCONFIRM_SUM_FLOWByID(int contract_confirm_sum_id)
        {
            return
            (
                CONFIRM_SUM_FLOW.contract_confirm_sum_id == contract_confirm_sum_id
                &
                CONFIRM_SUM_FLOW.delete_flag == "0"
            ).ListFirst<CONFIRM_SUM_FLOW>();
        }

        // <summary>
        /// 修改
        /// </summary>
        public int UpdateCONFIRM_SUM_FLOW(CONFIRM_SUM_FLOW confirm_sum_flow)
        {
            // Matches on id alone, so logically deleted rows are updated too; DELETE_FLAG and the
            // id itself are not among the copied columns.
            return
            (
                CONFIRM_SUM_FLOW.contract_confirm_sum_id == confirm_sum_flow.CONTRACT_CONFIRM_SUM_ID
            ).Edit<CONFIRM_SUM_FLOW>(o =>
            {
                o.CONTRACT_CONFIRM_ID = confirm_sum_flow.CONTRACT_CONFIRM_ID;
                o.CONTRACT_CHANGE_ID = confirm_sum_flow.CONTRACT_CHANGE_ID;
                o.CONFIRM_DECLEAR_SUM = confirm_sum_flow.CONFIRM_DECLEAR_SUM;
                o.K2_FLAG = confirm_sum_flow.K2_FLAG;
                o.K2_TIME = confirm_sum_flow.K2_TIME;
                o.K2_SUM = confirm_sum_flow.K2_SUM;
                o.OPER_ID = confirm_sum_flow.OPER_ID;
                o.OPER_TIME = confirm_sum_flow.OPER_TIME;
            });
        }

        // <summary>
        /// 创建
        /// </summary>
        public int CreateCONFIRM_SUM_FLOW(CONFIRM_SUM_FLOW confirm_sum_flow)
        {
            // Forces the flag to "0" whatever the caller set, so the new row is visible to the
            // reads above.
            confirm_sum_flow.DELETE_FLAG = "0";
            return DBContext.Save(confirm_sum_flow);
        }

        // <summary>
        /// 删除
        /// </summary>
        public int RemoveCONFIRM_SUM_FLOW(List<string> contract_confirm_sum_idList)
        {
            return
            (
                CONFIRM_SUM_FLOW.contract_confirm_sum_id == contract_confirm_sum_idList.ToArray()
            ).Edit<CONFIRM_SUM_FLOW>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// Single-id form of the soft delete; the row remains but GetAllCONFIRM_SUM_FLOWList and
        /// GetCONFIRM_SUM_FLOWByID stop returning it.
        /// </summary>
        public int RemoveCONFIRM_SUM_FLOW(int contract_confirm_sum_id)
        {
            return
            (
                CONFIRM_SUM_FLOW.contract_confirm_sum_id == contract_confirm_sum_id
            ).Edit<CONFIRM_SUM_FLOW>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

    }
}
