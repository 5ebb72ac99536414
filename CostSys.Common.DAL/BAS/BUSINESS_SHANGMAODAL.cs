/*
 * Inserts a batch of business rows into ge_business_shangmao inside one transaction and reports
 * failure through ErrMsg instead of a return value.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using System;
using System.Collections.Generic;

namespace CostSys.Common.DAL.BAS {
    public class BUSINESS_SHANGMAODAL {
        public BUSINESS_SHANGMAODAL() {
        }

        /// <summary>
        /// 写入商贸数据
        /// </summary>
        /// <param name="list"></param>
        public static void CreateBusiness_SHANGMAO(List<BUSINESS_SHANGMAOEntity> list, ref string ErrMsg) {
            OracleOperator conn = new OracleOperator();
            try {
                conn.BeginTransaction();
                if (list != null && list.Count > 0) {
                    foreach (var item in list) {
                        // Field values go into the SQL unquoted, so each one's string form must
                        // already be valid SQL literal text.
                        string sql = string.Format(@"insert into ge_business_shangmao  (orgname, money, billdate, orgcode) values
                                                        ({0}, {1},{2},{3})",
                                                        item.ORGNAME, item.MONEY, item.BILLDATE, item.ORGCODE);
                        CommonDAL.ExecuteNonQuery(conn, sql, ref ErrMsg);
                        // Returning here still runs the finally block, which sees the error and
                        // rolls back every earlier insert.
                        if (!string.IsNullOrEmpty(ErrMsg))
                            return;
                    }
                }
            } catch (Exception ex) {
                ErrMsg = ex.Message;
            } finally {
                // ErrMsg must be empty on entry, since any text passed in makes even a clean run
                // roll back. A null or empty list commits an empty transaction.
                if (string.IsNullOrEmpty(ErrMsg)) {
                    conn.CommitTransaction();
                } else {
                    conn.RollbackTransaction();
                }
                conn.CloseConn();
            }
        }
    }
}
