/*
 * Data access for mid_account_flow rows tied to contracts. Smark.Data expressions handle
 * single-table reads, sums, edits and soft deletes. Raw SQL through CommonDAL joins
 * bas_mid_account for account display ids and names. Every read skips rows whose delete flag marks
 * them removed, and removal sets DELETE_FLAG to "1". The contract list and both sums also require
 * out_flag to match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using Smark.Data.Mappings;
using CostSys.Common.DAL;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities;
using CostSys.DataAccess.Entities.MID;

namespace CostSys.Common.DAL.MID
{
    public class ACCOUNT_FLOWDAL
    {
        /// <summary>
        /// Runs CommonDAL.InitConnection each time an instance is built, before any data call.
        /// </summary>
        public ACCOUNT_FLOWDAL()
        {
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// Reads S_MID_ACCOUNT_FLOW.NEXTVAL and parses its text form, so 305 becomes 305.
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_MID_ACCOUNT_FLOW.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'B becomes
        /// O''B. null passes through, and string.Format renders it as nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取所有ACCOUNT_FLOW信息
        /// </summary>
        /// <returns>ACCOUNT_FLOW信息列表</returns>
        public IList<ACCOUNT_FLOW> GetAllACCOUNT_FLOWList()
        {
            Expression exp = ACCOUNT_FLOW.delete_flag == XHelper.WG_DELETE_0;
            return exp.List<ACCOUNT_FLOW>();
        }

        /// <summary>
        /// 获取ACCOUNT_FLOW
        /// </summary>
        /// <param name="glide_no">glide</param>
        /// <returns>glide对应的账户记录</returns>
        public ACCOUNT_FLOW GetACCOUNT_FLOWByID(int glide_no)
        {
            // Returns the first active row for this glide_no.
            Expression exp = ACCOUNT_FLOW.glide_no == glide_no & ACCOUNT_FLOW.delete_flag == XHelper.WG_DELETE_0;
            return exp.ListFirst<ACCOUNT_FLOW>();
        }

        public DataTable GetACCOUNT_FLOWByCID(int contract_id)
        {
            // Inner join, so a flow row is returned only if its account exists and both sides are
            // active. Rows are also limited to out_flag '0' and to this contract.
            string sql = string.Format(@"
       select t1.*, t2.mid_account_display_id, t2.mid_account_name
  from mid_account_flow t1, bas_mid_account t2
 where t1.mid_account_id = t2.mid_account_id
 and t1.delete_flag='0'
 and t2.delete_flag='0'
 and t1.out_flag='0'
 and t1.contract_id={0}", contract_id);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Same query as GetACCOUNT_FLOWByCID, narrowed further by source_flag. The flag is passed
        /// through EscapeSql before it goes into the quoted literal.
        /// </summary>
        public DataTable GetACCOUNT_FLOWByCID_new(int contract_id, string source_flag)
        {
            string sql = string.Format(@"
       select t1.*, t2.mid_account_display_id, t2.mid_account_name
  from mid_account_flow t1, bas_mid_account t2
 where t1.mid_account_id = t2.mid_account_id
 and t1.delete_flag='0'
 and t2.delete_flag='0'
 and t1.out_flag='0'
 and t1.contract_id={0} and t1.source_flag = '{1}'", contract_id, EscapeSql(source_flag));

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public double GetMidAccountSUMByCID(int contract_id)
        {
            // Sums curr_sum over the contract's rows that are both active and have out_flag equal
            // to XHelper.WG_DELETE_0.
            Expression exp = ACCOUNT_FLOW.contract_id == contract_id & ACCOUNT_FLOW.delete_flag == XHelper.WG_DELETE_0 & ACCOUNT_FLOW.out_flag == XHelper.WG_DELETE_0;

            return exp.Sum<double,ACCOUNT_FLOW>("curr_sum");
        }
        /// <summary>
        /// 按来源标志汇总金额(又称分摊金额)
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="source_flag"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public double GetMidAccountSUMByCID(int contract_id, string source_flag, int obj_id)
        {
            // Adds obj_id and source_flag to the filters of the single-argument overload. For
            // example, flows of 100 and 50 for the same contract, object and source sum to 150.
            Expression exp = ACCOUNT_FLOW.contract_id == contract_id & ACCOUNT_FLOW.delete_flag == XHelper.WG_DELETE_0 & ACCOUNT_FLOW.out_flag == XHelper.WG_DELETE_0 & ACCOUNT_FLOW.obj_id==obj_id & ACCOUNT_FLOW.source_flag==source_flag;

            return exp.Sum<double, ACCOUNT_FLOW>("curr_sum");
        }

        /// <summary>
        /// 更新账户记录
        /// </summary>
        /// <param name="account_flow">账户记录实体</param>
        /// <returns>更新结果</returns>
        public int UpdateACCOUNT_FLOW(ACCOUNT_FLOW account_flow)
        {
            // Finds the row by GLIDE_NO and copies object, contract, account, amount, out flag and
            // source flag. DELETE_FLAG is left as it is.
            Expression exp = ACCOUNT_FLOW.glide_no == account_flow.GLIDE_NO;

            return exp.Edit<ACCOUNT_FLOW>(o =>
            {
                o.OBJ_ID = account_flow.OBJ_ID;
                o.CONTRACT_ID = account_flow.CONTRACT_ID;
                o.MID_ACCOUNT_ID = account_flow.MID_ACCOUNT_ID;
                o.CURR_SUM = account_flow.CURR_SUM;
                o.OUT_FLAG = account_flow.OUT_FLAG;
                o.SOURCE_FLAG = account_flow.SOURCE_FLAG;
            });
        }

        /// <summary>
        /// 创建账户记录
        /// </summary>
        /// <param name="account_flow">账户记录实体</param>
        /// <returns>创建结果</returns>
        public int CreateACCOUNT_FLOW(ACCOUNT_FLOW account_flow)
        {
            // New flow rows always start active.
            account_flow.DELETE_FLAG = "0";
            return DBContext.Save(account_flow);
        }


        /// <summary>
        /// 批量删除账户记录
        /// </summary>
        /// <param name="glide_noList">glide_no主键ID列表</param>
        /// <returns>删除结果</returns>
        public int RemoveACCOUNT_FLOW(List<string> glide_noList)
        {
            // Soft-deletes every row whose glide_no is in the list.
            Expression exp = ACCOUNT_FLOW.glide_no == glide_noList.ToArray();
            return exp.Edit<ACCOUNT_FLOW>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 删除账户记录
        /// </summary>
        /// <param name="glide_no">glide_no主键ID</param>
        /// <returns>删除结果</returns>
        public int RemoveACCOUNT_FLOW(int glide_no)
        {
            Expression exp = ACCOUNT_FLOW.glide_no == glide_no;
            return exp.Edit<ACCOUNT_FLOW>(o => o.DELETE_FLAG = "1");
        }
        /// <summary>
        /// 获取结算无虑合同 -余额归属
        /// </summary>
        /// <returns></returns>
        public DataTable GetACCOUNT_FLOW_K2ByID(int id)
        {
            // Unlike GetACCOUNT_FLOWByCID, this query does not filter out_flag. It returns each
            // active flow of the contract with its glide number and account name.
            string sql = string.Format(@"select t1.glide_no,
                                                   t1.contract_id,
                                                   t1.mid_account_id,
                                                   t2.mid_account_name,
                                                   t1.curr_sum
                                              from mid_account_flow t1, bas_mid_account t2
                                             where t1.mid_account_id = t2.mid_account_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t1.contract_id = {0}
                                            ", id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 获取非结算无虑合同 -方向科目
        /// </summary>
        /// <returns></returns>
        public DataTable GetACCOUNT_FLOW_ECByID(int id)
        {
            // Same filters as GetACCOUNT_FLOW_K2ByID, but returns only the account name and
            // amount.
            string sql = string.Format(@"select t2.mid_account_name,
                                                   t1.curr_sum
                                              from mid_account_flow t1, bas_mid_account t2
                                             where t1.mid_account_id = t2.mid_account_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t1.contract_id = {0}
                                            ", id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
    }
}
