/*
 * Manages the payment-method rows of a pay request in contract_requestpay_paytype, keyed by
 * PAYMENT_TYPE_ID and grouped by REQUESTPAY_ID. Typed lookups and edits use Smark.Data query
 * expressions. Two DataTable reads build SQL text and run it through CommonDAL: one decodes the
 * pay status into labels, and the other adds the summed amounts of matching contract_pay records.
 * Rows are soft-deleted by setting DELETE_FLAG to "1", and every read keeps only "0". Create does
 * not set the key, so GetSequence supplies it.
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
    public class REQUESTPAY_PAYTYPEDAL
    {
        /// <summary>
        /// Calls the static CommonDAL.InitConnection on every construction, before any method of
        /// the instance can query or save.
        /// </summary>
        public REQUESTPAY_PAYTYPEDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取表序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call consumes one value of the Oracle sequence S_CONTRACT_REQUESTPAY_PAYTYPE.
            string sqllog = "select S_CONTRACT_REQUESTPAY_PAYTYPE.NEXTVAL from dual";

            // The decimal result is converted to text and parsed, so 57m becomes 57. Values beyond
            // the int range make int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sqllog).ToString());
        }

        /// <summary>
        /// 根据payment_type_id查询
        /// </summary>
        /// <param name="payment_type_id"></param>
        /// <returns></returns>
        public REQUESTPAY_PAYTYPE GetREQUESTPAY_PAYTYPEByID(int payment_type_id)
        {
            // Both conditions must hold, so a soft-deleted pay type is not returned even when its
            // id matches.
            return (REQUESTPAY_PAYTYPE)(REQUESTPAY_PAYTYPE.payment_type_id == payment_type_id & REQUESTPAY_PAYTYPE.delete_flag == "0").ListFirst<REQUESTPAY_PAYTYPE>();
        }

        /// <summary>
        /// 根据Requestpay_id获取支付方式列表
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <returns></returns>
        public IList<REQUESTPAY_PAYTYPE> GetREQUESTPAY_PAYTYPEListByRID(int requestpay_id)
        {
            // Returns every active pay type of one pay request.
            return (REQUESTPAY_PAYTYPE.delete_flag == "0" & REQUESTPAY_PAYTYPE.requestpay_id == requestpay_id).List<REQUESTPAY_PAYTYPE>();
        }

        /// <summary>
        /// 根据payment_type_id获取支付方式列表
        /// </summary>
        /// <param name="type_id"></param>
        /// <returns></returns>
        public IList<REQUESTPAY_PAYTYPE> GetREQUESTPAY_PAYTYPEByTypeID(int type_id)
        {
            // Uses the same filter as GetREQUESTPAY_PAYTYPEByID but returns every active match as
            // a list instead of only the first.
            return (REQUESTPAY_PAYTYPE.delete_flag == "0" & REQUESTPAY_PAYTYPE.payment_type_id == type_id).List<REQUESTPAY_PAYTYPE>();
        }

        public DataTable GetREQUESTPAY_PAYTYPE_ECByRID(int requestpay_id)
        {
            // decode maps pay_status codes to display labels: '0' gives 未支付, '1' gives 已付未拿卡, '2'
            // gives 已付已拿卡 and '3' gives 已支付. Any other value, NULL included, falls through to the
            // default 未支付.
            string sqllog = string.Format(@"SELECT
	                                            payment_type_name,
	                                            apply_sum,
	                                            partner_unit,
	                                            partner_unit_name,
	                                            bank_account,
	                                            partner_card_no,
	                                            decode( pay_status, '0', '未支付', '1', '已付未拿卡', '2', '已付已拿卡', '3', '已支付', '未支付' ) pay_status 
                                            FROM
	                                            contract_requestpay_paytype 
                                            WHERE
	                                            requestpay_id = {0} 
	                                            AND delete_flag = '0'", requestpay_id);
            DataSet ds = (new CommonDAL()).GetDataSet(sqllog);

            // Returns only the first table of the data set, which holds this query's rows.
            return ds.Tables[0];
        }

        public DataTable GetREQUESTPAY_PAYTYPEByRID(int requestpay_id)
        {
            // The inline view sums pay_sum per payment_type_id over contract_pay rows that have
            // k2_flag 2, delete_flag 0 and a non-null payment type. The (+) makes this an outer
            // join, so every active pay type of the request is kept. For example, payments of 300
            // and 200 on type 7 give pay_sum 500, while a type with no such payments gets NULL.
            string sqllog = string.Format(@"SELECT
	                                            t.*,
	                                            t1.pay_sum 
                                            FROM
	                                            contract_requestpay_paytype t,
	                                            ( SELECT payment_type_id, sum( pay_sum ) pay_sum FROM contract_pay WHERE payment_type_id IS NOT NULL AND k2_flag = 2 AND delete_flag = 0 GROUP BY payment_type_id ) t1 
                                            WHERE
	                                            t.payment_type_id = t1.payment_type_id (+) 
	                                            AND t.delete_flag = 0 
	                                            AND t.requestpay_id = {0}", requestpay_id);
            DataSet ds = (new CommonDAL()).GetDataSet(sqllog);

            return ds.Tables[0];
        }

        /// <summary>
        /// 更新支付方式信息
        /// </summary>
        /// <param name="requestpay_paytype"></param>
        /// <returns></returns>
        public int UpdateREQUESTPAY_PAYTYPE(REQUESTPAY_PAYTYPE requestpay_paytype)
        {
            // Unlike the payment detail update, this copies DELETE_FLAG from the input. The
            // caller's object therefore decides whether the row stays active, is deleted or is
            // restored. PAY_STATUS is overwritten as well.
            return (REQUESTPAY_PAYTYPE.payment_type_id == requestpay_paytype.PAYMENT_TYPE_ID)
                      .Edit<REQUESTPAY_PAYTYPE>(o =>
                                          {
                                              o.PAYMENT_TYPE_NAME = requestpay_paytype.PAYMENT_TYPE_NAME;
                                              o.APPLY_SUM = requestpay_paytype.APPLY_SUM;
                                              o.PARTNER_UNIT = requestpay_paytype.PARTNER_UNIT;
                                              o.PARTNER_UNIT_NAME = requestpay_paytype.PARTNER_UNIT_NAME;
                                              o.BANK_ACCOUNT = requestpay_paytype.BANK_ACCOUNT;
                                              o.PARTNER_CARD_NO = requestpay_paytype.PARTNER_CARD_NO;
                                              o.PAY_STATUS = requestpay_paytype.PAY_STATUS;
                                              o.DELETE_FLAG = requestpay_paytype.DELETE_FLAG;
                                          }
                                          );
        }

        /// <summary>
        /// 创建支付方式
        /// </summary>
        /// <param name="requestpay_paytype"></param>
        /// <returns></returns>
        public int CreateREQUESTPAY_PAYTYPE(REQUESTPAY_PAYTYPE requestpay_paytype)
        {
            // New pay types always start active and with status "0", which the EC query shows as
            // 未支付.
            requestpay_paytype.DELETE_FLAG = "0";
            requestpay_paytype.PAY_STATUS = "0";
            return DBContext.Save(requestpay_paytype);
        }

        /// <summary>
        /// 根据payment_type_id删除支付方式
        /// </summary>
        /// <param name="payment_type_id"></param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_PAYTYPE(int payment_type_id)
        {
            // Soft delete by key: the row stays in the table, but every read here skips it.
            return (REQUESTPAY_PAYTYPE.payment_type_id == payment_type_id)
                      .Edit<REQUESTPAY_PAYTYPE>(o =>
                                          {
                                              o.DELETE_FLAG = "1";
                                          }
                                          );
        }
    }
}
