/*
 * Collects summary data for one project. That covers yt areas, contract counts and sums, request
 * and payment totals, change counts, warning messages and large unpaid payment requests. It also
 * saves dynamic cost summary rows in one transaction. The constructor calls
 * CommonDAL.InitConnection before any query runs. Integer ids are formatted directly into the SQL,
 * and string arguments have their single quotes doubled. Most queries keep only rows with k2_flag
 * = 2 and delete_flag = 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CostSys.Business.Entities.SUMARYDATA;
using CostSys.Common.Utility.Helper;

namespace CostSys.Common.DAL.SUMARYDATA
{
    public class SUMMARYDATADAL
    {
        /// <summary>
        /// Each new instance calls CommonDAL.InitConnection again.
        /// </summary>
        public SUMMARYDATADAL()
        {
            CommonDAL.InitConnection();
        }

        #region 查询汇总内容
        /// <summary>
        /// 开发量套型面积查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetObj_YTByOID(int obj_id)
        {
            // obj_id is an int, so formatting it can only produce digits, and the query compares
            // it as a quoted literal.
            string sqlstr = string.Format(@"select  b.yt_name,a.building_area YT_BUILDING_AREA
                                              from cost_obj_yt a, bas_yt b
                                              where a.delete_flag = '0'
                                               and a.yt_id = b.yt_id
                                               and obj_id = '{0}'", obj_id);
            return (new CommonDAL()).GetDataSet(sqlstr).Tables[0];
        }

        /// <summary>
        /// 合同信息查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetContract_ByOID(int obj_id)
        {
            // Counts and sums contracts per type name, using only types under managementsystemid
            // '01' and leaving out rows with no_contract_flag set.
            string sqlstr = string.Format(@"select b.type_name, count(a.contract_id) CONTRACT_COUNT,sum(a.contract_sum) CONTRACT_SUM 
                                              From contract_info a,bas_control_type b 
                                              where k2_flag = 2 and delete_flag = 0 
                                                and a.contract_type = b.type_no and b.managementsystemid = '01'
                                                and a.obj_id = '{0}'
                                                and a.no_contract_flag=0
                                              group by b.type_name", obj_id);
            return (new CommonDAL()).GetDataSet(sqlstr).Tables[0];
        }

        /// <summary>
        /// 请款付款信息查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetRequestPayByOID(int obj_id)
        {
            // Payments are summed per request first, so a request with several payments still
            // counts its apply_sum once. The inner join drops requests that have no approved
            // payment.
            string sqlstr = string.Format(@"select b.type_name,count(a.requestpay_id) REQUESTPAY_COUNT,sum(a.apply_sum) REQUESTPAY_SUM,sum(c.pay_sum) PAY_SUM 
                                              From contract_requestpay a ,bas_qk_type b,(select requestpay_id, sum(pay_sum) pay_sum From contract_pay where k2_flag = 2 and delete_flag = 0 group by requestpay_id) c 
                                              where a.k2_flag = 2 and a.delete_flag = 0
                                                and a.requestpay_id = c.requestpay_id
                                                and a.requestpay_type = b.type_no and b.managementsystemid = '01'
                                                and a.obj_id = '{0}'
                                              group by b.type_name", obj_id);
            return (new CommonDAL()).GetDataSet(sqlstr).Tables[0];
        }

        /// <summary>
        /// 变更信息查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetChangeByOID(int obj_id)
        {
            // The CASE turns codes 0 and 1 into their labels, and the IN filter means no other
            // code reaches it, so the label is never null.
            string sqlstr = string.Format(@"select (case contract_change_type when '0' then '设计变更' when '1' then '现场签证' end) contract_change_type,count(contract_change_id) CONTRACT_CHANGE_COUNT,sum(change_declear_sum) CONTRAC_CHANGE_SUM
                                              From contract_change
                                              where contract_change_type in (0,1)
                                                and delete_flag = 0 and k2_flag = 2 and obj_id = '{0}'
                                              group by contract_change_type", obj_id);
            return (new CommonDAL()).GetDataSet(sqlstr).Tables[0];
        }

        /// <summary>
        /// 目标成本预警查询
        /// </summary>
        /// <param name="obj_name"></param>
        /// <returns></returns>
        public DataTable GetMsgcontentByObj(string obj_name)
        {
            // Matches obj_name as a substring of unseen messages. Any % or _ in the name acts as a
            // LIKE wildcard, and a null name matches every message.
            string sqlstr = string.Format(@"select distinct  msg_content MBCB_MSG,img_index MBCB_MSGLEVEL
                                                From MSG_CENTER 
                                                where see_flag = 0 and delete_flag = 0 and msg_content like '%{0}%'", (obj_name ?? string.Empty).Replace("'", "''"));
            return (new CommonDAL()).GetDataSet(sqlstr).Tables[0];
        }

        /// <summary>
        /// 未回去资金支付查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetZFByOID(int obj_id,string begin_time,string end_time)
        {
            // Returns approved requests of type '02' for the object with apply_sum above 3000000,
            // created inside the inclusive oper_time range, that have no approved payment for the
            // same object. begin_time and end_time go in as quoted literals, so the database
            // converts them.
            string sqlstr = string.Format(@"select b.contract_name,a.partnerb_unit,a.real_sum From contract_requestpay a ,contract_info b
                                            where a.contract_id = b.contract_id
                                                and a.oper_time >= '{1}'
                                                and a.oper_time <= '{2}'
                                                and a.k2_flag = 2 and a.requestpay_type = '02' and a.obj_id = '{0}' and a.apply_sum > 3000000 and a.delete_flag = 0 and b.delete_flag = 0
                                                and a.requestpay_id not in (select requestpay_id From contract_pay where delete_flag = 0 and k2_flag = 2 and obj_id = '{0}')", obj_id, (begin_time ?? string.Empty).Replace("'", "''"), (end_time ?? string.Empty).Replace("'", "''"));
            return (new CommonDAL()).GetDataSet(sqlstr).Tables[0];
        }

        /// <summary>
        /// 动态成本保存
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <param name="list">动态成本集合</param>
        public void CreateDTCB_SUMMARY(int obj_id,List<DTCBList> list,ref string ErrMsg)
        {
            // One OracleOperator carries the transaction for all inserts, and finally commits or
            // rolls it back and then closes it.
            OracleOperator ora = new OracleOperator();
            try
            {
                ora.BeginTransaction();
                // Each list item becomes one insert. ErrMsg should be empty on entry, because the
                // first error text ends the loop, and the return still runs finally, which rolls
                // back every row. An empty list inserts nothing and commits.
                foreach(DTCBList item in list)
                {
                    // The numeric fields go in unquoted, and the account name is quoted with its
                    // quotes doubled.
                    var strSql = string.Format(@"insert into t_dtcb_summary
                                          (obj_id, cost_sum, cost_change_sum, cost_use, account_name)
                                        values ({0}, {1}, {2}, {3}, '{4}')", obj_id, item.DTCB_COST_SUM, item.DTCB_COST_CHANGE_SUM, item.DTCB_COST_USE, (item.DTCB_ACCOUNT_NAME ?? string.Empty).Replace("'", "''"));
                    OracleOperator.ExecuteNonQuery(ora, strSql,ref ErrMsg);
                    if (!string.IsNullOrEmpty(ErrMsg)) return;
                }
            }catch(System.Exception ex)
            {
                // An exception becomes ErrMsg, which makes finally roll back instead of commit.
                ErrMsg = ex.Message;
            }

            finally
            {
                // Commits only when no step has written an error, so the insert is all or nothing.
                if (string.IsNullOrEmpty(ErrMsg))
                {
                    ora.CommitTransaction();
                }
                else
                {
                    ora.RollbackTransaction();
                }
                // The connection closes on every path, including the early return.
                ora.CloseConn();
            }

        }

        /// <summary>
        /// 根据房源表查询已汇入的项目
        /// </summary>
        /// <returns></returns>
        public DataTable GetObjByHouses()
        {
            // Returns the objects that have at least one active bas_houses row. The GROUP BY in
            // the subquery returns each obj_id only once.
            string sqlstr = "select * From cost_obj where obj_id in (select obj_id From bas_houses where delete_flag = 0 group by obj_id)";
            return (new CommonDAL()).GetDataSet(sqlstr).Tables[0];
        }
        #endregion
    }
}
