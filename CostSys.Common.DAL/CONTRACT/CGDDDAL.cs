/*
 * Reads and writes purchase order rows (contract_cgdd) and the rows that link them to payments
 * (contract_cgdd_pay). Inserts go through DBContext.Save. Updates and removals are Smark.Data Edit
 * calls on a filter expression, and removal only sets DELETE_FLAG to "1", so rows stay in the
 * table. Lookups build Oracle SQL text, pass each caller value through SafeSql and run it through
 * CommonDAL. Both lookups leave out rows marked "1", and the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using Smark.Data;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.DAL.CONTRACT
{
    public class CGDDDAL
    {
        #region 采购订单

        //添加采购订单
        public int CreateCGDD(CGDD info)
        {
            return DBContext.Save(info);
        }

        //根据Requestpay.Requestpay_Id删除采购订单
        public int RemoveCGDD(int requestpay_id)
        {
            // Marks every order row of the given request payment as removed and returns what Edit
            // returns.
            return (CGDD.requestpay_id == requestpay_id)
                .Edit<CGDD>(o =>
                {
                    o.DELETE_FLAG = "1";
                });
        }

        //更新采购订单
        public int UpdateCGDD1(CGDD _cgdd)
        {
            // Matches on order number alone, so every row with that DDH is overwritten, including
            // rows marked removed and rows under other request payments, and all of them get the
            // caller's REQUESTPAY_ID.
            return (CGDD.ddh == _cgdd.DDH)
                .Edit<CGDD>(o =>
                {
                    o.REQUESTPAY_ID = _cgdd.REQUESTPAY_ID;
                    o.DDH = _cgdd.DDH;
                    o.DDRQ = _cgdd.DDRQ;
                    o.GYS = _cgdd.GYS;
                    o.CGY = _cgdd.CGY;
                    o.CGBM = _cgdd.CGBM;
                    o.ZJE = _cgdd.ZJE;
                    o.DHJE = _cgdd.DHJE;
                    o.RKJE = _cgdd.RKJE;
                    o.FPJE = _cgdd.FPJE;
                    o.WKP = _cgdd.WKP;
                    o.SQJE = _cgdd.SQJE;
                    o.DDWSQ = _cgdd.DDWSQ;
                    o.FPWSQ = _cgdd.FPWSQ;
                    o.FKJE = _cgdd.FKJE;
                    o.DDWFK = _cgdd.DDWFK;
                    o.FPWFK = _cgdd.FPWFK;
                    o.GSID = _cgdd.GSID;
                    o.XMID = _cgdd.XMID;
                    o.REAL_SUM = _cgdd.REAL_SUM;
                    o.APPLY_SUM = _cgdd.APPLY_SUM;
                    o.DDBCQKJE = _cgdd.DDBCQKJE;
                    o.DDWQKJE = _cgdd.DDWQKJE;
                    o.DDFPWQKJE = _cgdd.DDFPWQKJE;
                    o.DDBCKKJE = _cgdd.DDBCKKJE;
                    o.DDBCFKJE = _cgdd.DDBCFKJE;
                    o.DDYFJE = _cgdd.DDYFJE;
                });
        }

        //更新采购订单
        public int UpdateCGDD(CGDD _cgdd)
        {
            // Only rows with the same order number and request payment whose delete flag is null
            // are changed; rows marked "1" are left alone. REQUESTPAY_ID is not copied because it
            // is part of the filter.
            return (CGDD.ddh == _cgdd.DDH & CGDD.requestpay_id == _cgdd.REQUESTPAY_ID & CGDD.delete_flag == null)
                .Edit<CGDD>(o =>
                {
                    o.DDH = _cgdd.DDH;
                    o.DDRQ = _cgdd.DDRQ;
                    o.GYS = _cgdd.GYS;
                    o.CGY = _cgdd.CGY;
                    o.CGBM = _cgdd.CGBM;
                    o.ZJE = _cgdd.ZJE;
                    o.DHJE = _cgdd.DHJE;
                    o.RKJE = _cgdd.RKJE;
                    o.FPJE = _cgdd.FPJE;
                    o.WKP = _cgdd.WKP;
                    o.SQJE = _cgdd.SQJE;
                    o.DDWSQ = _cgdd.DDWSQ;
                    o.FPWSQ = _cgdd.FPWSQ;
                    o.FKJE = _cgdd.FKJE;
                    o.DDWFK = _cgdd.DDWFK;
                    o.FPWFK = _cgdd.FPWFK;
                    o.GSID = _cgdd.GSID;
                    o.XMID = _cgdd.XMID;
                    o.REAL_SUM = _cgdd.REAL_SUM;
                    o.APPLY_SUM = _cgdd.APPLY_SUM;
                    o.DDBCQKJE = _cgdd.DDBCQKJE;
                    o.DDWQKJE = _cgdd.DDWQKJE;
                    o.DDFPWQKJE = _cgdd.DDFPWQKJE;
                    o.DDBCKKJE = _cgdd.DDBCKKJE;
                    o.DDBCFKJE = _cgdd.DDBCFKJE;
                    o.DDYFJE = _cgdd.DDYFJE;
                });
        }

        //根据订单号获取采购订单列表
        public DataTable GetCGDDListByDDH(string ddh, string obj_id)
        {
            // The order's own flag counts null as '0', so orders never flagged and orders flagged
            // '0' are both returned, while the parent request payment must have a flag of 0.
            // Results are sorted by request payment.
            string sql = string.Format("select t.* From contract_cgdd t, contract_requestpay t1 where t.requestpay_id = t1.requestpay_id" +
                "\r\nand t1.delete_flag = 0 and nvl(t.delete_flag,'0') = '0'  and t.ddh = '{0}' and OBJ_ID = '{1}' " +
                " order by t.requestpay_id", SafeSql(ddh), SafeSql(obj_id));

            // Only the first table of the returned DataSet is used.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        #endregion
        #region 计划按周付冻结资金关系表

        //添加关系表
        public int CreateCGDD_PAY(CGDD_PAY info)
        {
            return DBContext.Save(info);
        }
        //删除关系表，传入付款ID
        public int RemoveCGDD_PAY(int pay_id)
        {
            return (CGDD_PAY.pay_id == pay_id)
                .Edit<CGDD_PAY>(o =>
                {
                    o.DELETE_FLAG = "1";
                });
        }

        //更新关系表
        public int UpdateCGDD_PAY(CGDD_PAY _cgdd_pay)
        {
            // A link row is chosen by order number plus payment ID, with no delete flag check.
            // Only its two payment amounts change.
            return (CGDD_PAY.ddh == _cgdd_pay.DDH & CGDD_PAY.pay_id == _cgdd_pay.PAY_ID)
                .Edit<CGDD_PAY>(o =>
                {
                    o.DDBCFKJE = _cgdd_pay.DDBCFKJE;
                    o.DDYFJE = _cgdd_pay.DDYFJE;
                });
        }

        //根据付款ID获取采购订单列表
        public DataTable GetCGDDListByPayid(string pay_id)
        {
            // Joins orders, links and request payments. A link must share both order number and
            // request payment with its order, and only links whose flag is null count.
            string strSQL = string.Format(" select * From contract_cgdd t,contract_cgdd_pay t1,contract_requestpay t2" +
                "\r\nwhere t.ddh = t1.ddh and t.requestpay_id = t2.requestpay_id and t1.requestpay_id = t2.requestpay_id" +
                "\r\nand t1.delete_flag is null" +
                "\r\nand t1.pay_id = '{0}'", SafeSql(pay_id));

            return new CommonDAL().GetDataSet(strSQL).Tables[0];
        }

        #endregion

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; for example
        /// O'1 becomes O''1. A null value stays null and formats as nothing between the quotes.
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
