/*
 * Handles the withholding entries attached to a pay request in contract_requestpay_withhold. Each
 * entry is keyed by GLIDE_NO and points to a contract_withhold record through WITHHOLD_ID. Typed
 * reads and edits use Smark.Data query expressions, and three DataTable reads join
 * contract_withhold in SQL to add its withhold_display_id. Rows are soft-deleted by setting
 * DELETE_FLAG to "1" and restored with UpdateREQUESTPAY_WITHHOLDByGN. Every read returns only rows
 * flagged "0", while edits match on key alone. Create sets only the flag, so keys come from
 * GetSequence.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Smark.Data;
using Smark.Data.Mappings;
using CostSys.DataAccess.Entities;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.DAL.CONTRACT
{
    public class REQUESTPAY_WITHHOLDDAL
    {
        /// <summary>
        /// Runs the static CommonDAL.InitConnection for every new instance, ahead of any query or
        /// save the instance performs.
        /// </summary>
        public REQUESTPAY_WITHHOLDDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取表序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Draws the next value from the Oracle sequence S_CONTRACT_WITHHOLD. Each call
            // consumes a value, whether or not a row is saved with it.
            string sqllog = "select S_CONTRACT_WITHHOLD.NEXTVAL from dual";

            // The decimal result goes through text into int.Parse, so 2048m becomes "2048" and
            // then 2048. A value over int.MaxValue throws OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sqllog).ToString());
        }

        /// <summary>
        /// 获取所有预提款列表
        /// </summary>
        /// <returns></returns>
        public IList<REQUESTPAY_WITHHOLD> GetAllREQUESTPAY_WITHHOLDList()
        {
            // Returns all active withholding entries, regardless of contract or request.
            return ((REQUESTPAY_WITHHOLD.delete_flag == "0")).List<REQUESTPAY_WITHHOLD>();
        }

        /// <summary>
        /// 根据合同ID获取所有预提款列表
        /// </summary>
        /// <returns></returns>
        public IList<REQUESTPAY_WITHHOLD> GetAllREQUESTPAY_WITHHOLDListCID(int contract_id)
        {
            // Both conditions are combined with AND, so deleted entries of the contract are
            // excluded.
            return ((REQUESTPAY_WITHHOLD.delete_flag == "0" & REQUESTPAY_WITHHOLD.contract_id == contract_id)).List<REQUESTPAY_WITHHOLD>();
        }

        /// <summary>
        /// 根据GLIDE_NO查询
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public REQUESTPAY_WITHHOLD GetREQUESTPAY_WITHHOLDByID(int glide_no)
        {
            // Returns the first active entry with this GLIDE_NO. A flagged entry is not found
            // here, although UpdateREQUESTPAY_WITHHOLDByGN can still restore it.
            return (REQUESTPAY_WITHHOLD)(REQUESTPAY_WITHHOLD.glide_no == glide_no & REQUESTPAY_WITHHOLD.delete_flag == "0").ListFirst<REQUESTPAY_WITHHOLD>();
        }

        /// <summary>
        /// 更新预提款
        /// </summary>
        /// <param name="requestpay_withhold"></param>
        /// <returns></returns>
        public int UpdateREQUESTPAY_WITHHOLD(REQUESTPAY_WITHHOLD requestpay_withhold)
        {
            // Matches by GLIDE_NO alone, so a soft-deleted entry is edited too. Only the five
            // assigned columns change, and DELETE_FLAG is left as stored.
            return (REQUESTPAY_WITHHOLD.glide_no == requestpay_withhold.GLIDE_NO)
                      .Edit<REQUESTPAY_WITHHOLD>(o =>
                                          {
                                              o.WITHHOLD_ID = requestpay_withhold.WITHHOLD_ID;
                                              o.WITHHOLD_TYPE = requestpay_withhold.WITHHOLD_TYPE;
                                              o.WITHHOLD_SUM = requestpay_withhold.WITHHOLD_SUM;
                                              o.REQUESTPAY_ID = requestpay_withhold.REQUESTPAY_ID;
                                              o.CONTRACT_ID = requestpay_withhold.CONTRACT_ID;
                                          }
                                          );
        }

        public DataTable GetREQUESTPAY_WITHHOLD_K2ByID(int id)
        {
            // The inner join with contract_withhold drops any entry whose withhold_id has no
            // matching record. The result holds the entry's own columns plus the display id.
            string sqllog = string.Format(@"select t.glide_no, t.withhold_id, t.withhold_type, t.withhold_sum, t.requestpay_id, a.withhold_display_id
                                          from contract_requestpay_withhold t, contract_withhold a
                                         where t.delete_flag = '0' and t.withhold_id=a.withhold_id
                                           and t.requestpay_id = {0}
                                            ", id);
            DataSet ds = (new CommonDAL()).GetDataSet(sqllog);

            // Only the first table of the set is returned, and it holds this single query's rows.
            return ds.Tables[0];
        }

        public DataTable GetREQUESTPAY_WITHHOLD_ECByID(int id)
        {
            // Returns the same rows as the K2 query, but only the display id, type and amount.
            string sqllog = string.Format(@"select a.withhold_display_id,t.withhold_type, t.withhold_sum
                                          from contract_requestpay_withhold t, contract_withhold a
                                         where t.delete_flag = '0' and t.withhold_id=a.withhold_id
                                           and t.requestpay_id = {0}
                                            ", id);
            DataSet ds = (new CommonDAL()).GetDataSet(sqllog);

            return ds.Tables[0];
        }
        public DataTable GetREQUESTPAY_WITHHOLByRID(int id)
        {
            // Returns the same entries of the request through the same join, this time with every
            // column of the entry plus the display id.
            string sqllog = string.Format(@"select a.*, b.withhold_display_id from CONTRACT_REQUESTPAY_withhold a, CONTRACT_WITHHOLD  b
                                            where a.withhold_id = b.withhold_id
                                              and a.requestpay_id = {0} and a.delete_flag = 0", id);
            DataSet ds = (new CommonDAL()).GetDataSet(sqllog);

            return ds.Tables[0];
        }
        /// <summary>
        /// 创建预提款
        /// </summary>
        /// <param name="requestpay_withhold"></param>
        /// <returns></returns>
        public int CreateREQUESTPAY_WITHHOLD(REQUESTPAY_WITHHOLD requestpay_withhold)
        {
            // New entries always start active. GLIDE_NO is not filled in here, so it keeps
            // whatever value the caller set.
            requestpay_withhold.DELETE_FLAG = "0";
            return DBContext.Save(requestpay_withhold);
        }

        /// <summary>
        /// 根据glide_no批量删除预提款
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_WITHHOLD(List<string> glide_noList)
        {
            // Matching the column against an array flags all listed entries in one edit. The keys
            // travel as strings.
            return (REQUESTPAY_WITHHOLD.glide_no == glide_noList.ToArray())
                      .Edit<REQUESTPAY_WITHHOLD>(o =>
                                          {
                                              o.DELETE_FLAG = "1";
                                          }
                                          );
        }
        /// <summary>
        /// 根据glide_no删除预提款
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_WITHHOLD(int glide_no)
        {
            // Soft-deletes a single entry. The row stays stored, and every read here skips it.
            return (REQUESTPAY_WITHHOLD.glide_no == glide_no)
                      .Edit<REQUESTPAY_WITHHOLD>(o =>
                                          {
                                              o.DELETE_FLAG = "1";
                                          }
                                          );
        }
        public int RemoveREQUESTPAY_WITHHOLDByRID(int requestpay_id)
        {
            // Flags every withholding entry of the pay request, whatever each entry's current
            // flag.
            return (REQUESTPAY_WITHHOLD.requestpay_id == requestpay_id)
                      .Edit<REQUESTPAY_WITHHOLD>(o =>
                                          {
                                              o.DELETE_FLAG = "1";
                                          }
                                          );
        }
        /// <summary>
        /// Reverses a soft delete by setting the flag back to "0". No other column is touched.
        /// </summary>
        public int UpdateREQUESTPAY_WITHHOLDByGN(int glide_no)
        {
            return (REQUESTPAY_WITHHOLD.glide_no == glide_no)
                      .Edit<REQUESTPAY_WITHHOLD>(o =>
                      {
                          o.DELETE_FLAG = "0";
                      }
                                          );
        }
    }
}
