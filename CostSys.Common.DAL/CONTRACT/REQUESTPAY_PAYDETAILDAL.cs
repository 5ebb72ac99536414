/*
 * Reads and writes the payment detail rows of a pay request in contract_requestpay_paydetail. Each
 * row is keyed by GLIDE_NO and linked to a request by REQUESTPAY_ID and to a contract by
 * CONTRACT_ID. Typed reads and edits use Smark.Data query expressions, while the two DataTable
 * reads build SQL text and run it through CommonDAL. Deletion is soft: the Remove methods set
 * DELETE_FLAG to "1", UpdateREQUESTPAY_PAYDETAILByGN sets it back to "0", every read keeps only
 * "0", and the edits match on key alone. Create sets only the flag before saving, so GetSequence
 * is where the next key value comes from.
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
    public class REQUESTPAY_PAYDETAILDAL
    {
        /// <summary>
        /// Each instance calls the static CommonDAL.InitConnection first, so that setup runs before
        /// any query or save below.
        /// </summary>
        public REQUESTPAY_PAYDETAILDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取表序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Pulls the next value of the Oracle sequence S_CONTRACT_PAYDETAIL. Every call uses up
            // a value, even if nothing is saved with it.
            string sqllog = "select S_CONTRACT_PAYDETAIL.NEXTVAL from dual";

            // The sequence value arrives as a decimal and is turned into text, then parsed: 1024m
            // becomes "1024" and then 1024. A value above int.MaxValue makes int.Parse throw an
            // OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sqllog).ToString());
        }

        /// <summary>
        /// 获取所有付款明细列表
        /// </summary>
        /// <returns></returns>
        public IList<REQUESTPAY_PAYDETAIL> GetAllREQUESTPAY_PAYDETAILList()
        {
            // Returns all active details across every contract.
            return ((REQUESTPAY_PAYDETAIL.delete_flag == "0")).List<REQUESTPAY_PAYDETAIL>();
        }

        /// <summary>
        /// 根据合同ID获取所有付款明细列表
        /// </summary>
        /// <returns></returns>
        public IList<REQUESTPAY_PAYDETAIL> GetAllREQUESTPAY_PAYDETAILListByCID(int contract_id)
        {
            // The & joins both conditions into one AND filter, so soft-deleted details of the
            // contract are left out.
            return ((REQUESTPAY_PAYDETAIL.delete_flag == "0" & REQUESTPAY_PAYDETAIL.contract_id == contract_id)).List<REQUESTPAY_PAYDETAIL>();
        }

        /// <summary>
        /// 根据GLIDE_NO查询
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public REQUESTPAY_PAYDETAIL GetREQUESTPAY_PAYDETAILByID(int glide_no)
        {
            // Returns the first active row with this GLIDE_NO, so a soft-deleted row is not found
            // even though it is still stored.
            return (REQUESTPAY_PAYDETAIL)(REQUESTPAY_PAYDETAIL.glide_no == glide_no & REQUESTPAY_PAYDETAIL.delete_flag == "0").ListFirst<REQUESTPAY_PAYDETAIL>();
        }

        public DataTable GetREQUESTPAY_PAYDETAIL_K2ByID(int id)
        {
            // The inner join with contract_info adds the contract display id and name, and drops
            // any detail whose contract_id has no contract_info row. ismain is '0' when
            // main_contract_id is 0 and '1' for any other value, so 0 gives '0' and 57 gives '1'.
            string sqllog = string.Format(@"select t.*, a.contract_display_id, a.contract_name, decode(a.main_contract_id,0,'0','1') ismain 
                                          from contract_requestpay_paydetail t, contract_info a
                                         where t.contract_id = a.contract_id and t.delete_flag = '0'
                                           and t.requestpay_id = {0}
                                            ", id);
            DataSet ds = (new CommonDAL()).GetDataSet(sqllog);

            // Only the first table of the set is returned; it holds this single query's rows.
            return ds.Tables[0];
        }

        public DataTable GetREQUESTPAY_PAYDETAIL_ECByID(int id)
        {
            // Uses the same join and filter as the K2 query, so it returns the same rows, but with
            // only the four payment columns.
            string sqllog = string.Format(@"select t.pay_condition,t.pay_scale,t.pay_can_sum,t.pay_sum
                                          from contract_requestpay_paydetail t, contract_info a
                                         where t.contract_id = a.contract_id and t.delete_flag = '0'
                                           and t.requestpay_id = {0}
                                            ", id);
            DataSet ds = (new CommonDAL()).GetDataSet(sqllog);

            return ds.Tables[0];
        }
        /// <summary>
        /// 更新付款明细
        /// </summary>
        /// <param name="requestpay_paydetail"></param>
        /// <returns></returns>
        public int UpdateREQUESTPAY_PAYDETAIL(REQUESTPAY_PAYDETAIL requestpay_paydetail)
        {
            // Matches by GLIDE_NO alone, without the delete flag, so a soft-deleted row is edited
            // too. Only the seven assigned columns change, and DELETE_FLAG keeps its stored value.
            return (REQUESTPAY_PAYDETAIL.glide_no == requestpay_paydetail.GLIDE_NO)
                      .Edit<REQUESTPAY_PAYDETAIL>(o =>
                                          {
                                              o.REQUESTPAY_ID = requestpay_paydetail.REQUESTPAY_ID;
                                              o.PAY_CONDITION = requestpay_paydetail.PAY_CONDITION;
                                              o.PAY_SCALE = requestpay_paydetail.PAY_SCALE;
                                              o.PAY_CAN_SUM = requestpay_paydetail.PAY_CAN_SUM;
                                              o.PAY_SUM = requestpay_paydetail.PAY_SUM;
                                              o.CONTRACT_PLAN_ID = requestpay_paydetail.CONTRACT_PLAN_ID;
                                              o.CONTRACT_ID = requestpay_paydetail.CONTRACT_ID;
                                             
                                          }
                                          );
        }

        /// <summary>
        /// 创建付款明细
        /// </summary>
        /// <param name="requestpay_paydetail"></param>
        /// <returns></returns>
        public int CreateREQUESTPAY_PAYDETAIL(REQUESTPAY_PAYDETAIL requestpay_paydetail)
        {
            // New rows always start active. GLIDE_NO is not set here, so it is whatever the caller
            // put on the object.
            requestpay_paydetail.DELETE_FLAG = "0";
            return DBContext.Save(requestpay_paydetail);
        }

        /// <summary>
        /// 根据glide_no批量删除付款明细
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_PAYDETAIL(List<string> glide_noList)
        {
            // Comparing the column with an array builds one match against all listed keys, so
            // every listed row is flagged in a single edit. The keys are passed as strings.
            return (REQUESTPAY_PAYDETAIL.glide_no == glide_noList.ToArray())
                      .Edit<REQUESTPAY_PAYDETAIL>(o =>
                                          {
                                              o.DELETE_FLAG = "1";
                                          }
                                          );
        }
        /// <summary>
        /// 根据glide_no删除付款明细
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_PAYDETAIL(int glide_no)
        {
            return (REQUESTPAY_PAYDETAIL.glide_no == glide_no)
                      .Edit<REQUESTPAY_PAYDETAIL>(o =>
                                          {
                                              o.DELETE_FLAG = "1";
                                          }
                                          );
        }
        /// <summary>
        /// Flags every detail of the pay request at once, whatever each row's current flag.
        /// </summary>
        public int RemoveREQUESTPAY_PAYDETAILByRID(int requestpay_id)
        {
            return (REQUESTPAY_PAYDETAIL.requestpay_id == requestpay_id)
                      .Edit<REQUESTPAY_PAYDETAIL>(o =>
                                          {
                                              o.DELETE_FLAG = "1";
                                          }
                                          );
        }
        /// <summary>
        /// Undoes a soft delete by putting the flag back to "0". No other column changes.
        /// </summary>
        public int UpdateREQUESTPAY_PAYDETAILByGN(int glide_no)
        {
            return (REQUESTPAY_PAYDETAIL.glide_no == glide_no)
                      .Edit<REQUESTPAY_PAYDETAIL>(o =>
                      {
                          o.DELETE_FLAG = "0";
                      }
                                          );
        }
    }
}
