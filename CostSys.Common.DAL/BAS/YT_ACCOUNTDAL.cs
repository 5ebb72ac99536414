using System;
using System.Collections.Generic;
using Smark.Data;
using Smark.Data.Mappings;
using CostSys.Common.DAL;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities;
using CostSys.DataAccess.Entities.BAS;
using System.Data;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Helper;

namespace CostSys.Common.DAL.BAS
{
    /// <summary>
    /// Data access for BAS_YT_ACCOUNT rows. Simple reads and edits go through Smark.Data
    /// expressions, while the join queries and the batch save use SQL strings run by CommonDAL or
    /// OracleOperator.
    /// </summary>
    public class YT_ACCOUNTDAL
    {
        /// <summary>
        /// Each instance calls CommonDAL.InitConnection, so the expression calls below (List,
        /// ListFirst, Edit) have a connection to run on.
        /// </summary>
        public YT_ACCOUNTDAL()
        {
            CommonDAL.InitConnection();
        }
        public int GetSequence()
        {
            string sql = "select S_BAS_YT_ACCOUNT.NEXTVAL from dual";
            // QueryResult returns the Oracle NUMBER as a decimal, which is turned into text and
            // then parsed. A sequence value above int.MaxValue would make int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps a value inside its quoted SQL literal, so O'Neil
            // becomes O''Neil. Null stays null, and string.Format then writes it as nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        public IList<YT_ACCOUNT> GetYT_ACCOUNTListByOID(int obj_id)
        {
            Expression exp;

            // An obj_id of 0 means no object filter, so every undeleted row comes back.
            if (obj_id == 0)
            {
                exp = YT_ACCOUNT.delete_flag == XHelper.WG_DELETE_0;
            }
            else
            {
                exp = YT_ACCOUNT.delete_flag == XHelper.WG_DELETE_0 & YT_ACCOUNT.obj_id == obj_id;
            }

            

            return exp.List<YT_ACCOUNT>();
        }

        public IList<YT_ACCOUNT> GetYT_ACCOUNTListByAccountID(int obj_id, int account_id)
        {
            Expression exp;

            // With obj_id 0, account_id is ignored as well and every undeleted row is returned.
            // The two filters apply only together.
            if (obj_id == 0)
            {
                exp = YT_ACCOUNT.delete_flag == XHelper.WG_DELETE_0;
            }
            else
            {
                exp = YT_ACCOUNT.delete_flag == XHelper.WG_DELETE_0 & YT_ACCOUNT.obj_id == obj_id & YT_ACCOUNT.account_id == account_id;
            }



            return exp.List<YT_ACCOUNT>();
        }

        public DataTable GetYT_ACCOUNTListByAccountID_new(int obj_id, int account_id, string plan_detail_name)
        {
            // account_id is used twice: as the plan's par_id and, as a quoted string, against
            // t2.par_id. Only the name is escaped, because the two int arguments cannot carry
            // quotes.
            string sql = string.Format(@"select t2.* 
From bas_cost_contract_plan t,bas_cost_account t1,bas_YT_ACCOUNT t2
 where t.par_id = t1.account_id and t2.account_id = t.plan_detail_id
 and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0
 and plan_detail_name = '{2}' and t.par_id = {1} and t2.obj_id = {0} and t2.par_id = '{1}'", obj_id, account_id, EscapeSql(plan_detail_name));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public YT_ACCOUNT GetYTACCOUNTByID(int obj_id, int account_id)
        {
            // The account_id argument is matched against yt_id, so callers pass a yt id here.
            // ListFirst returns the first undeleted match.
            Expression exp = YT_ACCOUNT.yt_id == account_id & YT_ACCOUNT.obj_id == obj_id & YT_ACCOUNT.delete_flag == XHelper.WG_DELETE_0;
            return exp.ListFirst<YT_ACCOUNT>();
        }

        public DataTable GetYTACCOUNTByYTID(int yt_id)
        {
            string sql = string.Format(@"select * From bas_cost_account a,bas_yt_account b
                                            where a.account_id = b.account_id and b.yt_id = {0}", yt_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public int UpdateYT_ACCOUNT(YT_ACCOUNT yt_account)
        {
            // Every row with this yt_id is edited, but only APPORTION_SUM and ACCOUNT_ID are
            // written. The return value is the count from Edit.
            Expression exp = YT_ACCOUNT.yt_id == yt_account.YT_ID;

            return exp.Edit<YT_ACCOUNT>(o =>
            {
                o.APPORTION_SUM = yt_account.APPORTION_SUM;
                o.ACCOUNT_ID = yt_account.ACCOUNT_ID;
            });
        }

        /// <summary>
        /// Saves a batch in one OracleOperator transaction and returns the number of rows written,
        /// or -1 on any error. Each entity's current row is found by OBJ_ID and YT_ID. If the
        /// account is unchanged, only apportion_sum is updated. If the account differs, a new row
        /// with a fresh id and the new account is inserted, copying the other fields. The old row
        /// is not touched.
        /// </summary>
        public int CreateYT_ACCOUNT(List<YT_ACCOUNTEntity> lst)
        {
            OracleOperator oracleOp = new OracleOperator();

            int rows = 0;
            string err="";

            try
            {
                oracleOp.BeginTransaction();

                foreach (YT_ACCOUNTEntity _yt in lst)
                {
                    YT_ACCOUNT temp = GetYTACCOUNTByID(_yt.OBJ_ID, _yt.YT_ID);

                    if (temp.ACCOUNT_ID == _yt.ACCOUNT_ID)
                    {
                        temp.APPORTION_SUM = _yt.APPORTION_SUM;
                        string sqlUpdate = string.Format(@"update bas_yt_account set apportion_sum = {0} where yt_id = {1}", _yt.APPORTION_SUM, temp.YT_ID);

                        OracleOperator.ExecuteNonQuery(oracleOp, sqlUpdate, ref err);
                        // Returning here still runs the finally block, and the non-empty err makes
                        // it roll back.
                        if (!string.IsNullOrEmpty(err)) return -1;
                        rows++;
                    }
                    else
                    {
                        // The sequence is read through CommonDAL, not oracleOp, and Oracle does
                        // not give back a NEXTVAL on rollback.
                        int sid = GetSequence();
                        temp.APPORTION_SUM = _yt.APPORTION_SUM;
                        temp.ACCOUNT_ID = _yt.ACCOUNT_ID;
                        // delete_flag is written as '0', and oper_time is a 14-digit
                        // yyyyMMddHHmmss stamp of the current time.
                        string sqlCreate = string.Format(@"insert into bas_yt_account (yt_id, delete_flag, yt_display_id, yt_name, account_id, oper_id, oper_time, obj_id, cost_sum, change_sum, remark, source_type, apportion_sum)
values ({0}, '0', '{1}', '{2}', {3}, {4}, '{5}', {6}, {7}, {8}, '{9}', '{10}', {11})", sid, EscapeSql(temp.YT_DISPLAY_ID), EscapeSql(temp.YT_NAME), _yt.ACCOUNT_ID, temp.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"), temp.OBJ_ID, temp.COST_SUM, temp.CHANGE_SUM, EscapeSql(temp.REMARK), EscapeSql(temp.SOURCE_TYPE), _yt.APPORTION_SUM);

                        OracleOperator.ExecuteNonQuery(oracleOp, sqlCreate, ref err);
                        if (!string.IsNullOrEmpty(err)) return -1;
                        rows++;
                    }
                }

                return rows;
            }
            catch (Exception ex)
            {
                // Setting err here is what makes the finally block roll back instead of commit.
                err = ex.Message;
                return -1;
            }
            finally
            {
                // An empty list commits with nothing written and returns 0.
                if (string.IsNullOrEmpty(err))
                {
                    oracleOp.CommitTransaction();
                }
                else
                {
                    oracleOp.RollbackTransaction();
                }
                // The connection is closed on every path, after the commit or rollback.
                oracleOp.CloseConn();
            }
          
        }

        /// <summary>
        /// yt分摊金额, 优先合同对应的金额, 防止数据库中的用途科目变化而出现误差
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public DataTable GetYT_ACCOUNTListByAID(int obj_id, int account_id, string glide_no)
        {
            string sql = "";
            // Without glide_no, the rows are read for the object and account. With glide_no,
            // apportion_sum and the oper fields come from contract_plan_apportion for that number,
            // and obj_id and account_id are not used.
            if (string.IsNullOrEmpty(glide_no))
            {
                sql = string.Format(@"select * From BAS_YT_ACCOUNT 
                                            where obj_id = {0} and account_id = {1} and delete_flag = 0", obj_id, account_id);
            }
            else
            {
                sql = string.Format(@"select t.yt_id, yt_display_id, yt_name, account_id, t1.oper_id, t1.oper_time, obj_id, cost_sum, change_sum, remark, source_type, t1.apportion_sum 
                                                from BAS_YT_ACCOUNT t,contract_plan_apportion t1
                                                where t.yt_id = t1.yt_id
                                                and t.delete_flag = 0 and t1.delete_flag = 0
                                                and t1.glide_no = '{0}'", EscapeSql(glide_no));
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        
        }
    }
}
