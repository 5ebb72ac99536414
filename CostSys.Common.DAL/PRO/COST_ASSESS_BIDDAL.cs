/*
 * Creates, lists and edits score rows that pair each check item of an object with each of its
 * bidding units, in the PRO_COST_ASSESS_BID table. BindCOST_ASSESS_BID loads both lists through
 * COST_ASSESSDAL and COST_BIDDAL, then inserts one row per pair inside a single OracleOperator
 * transaction, taking each new id from GetSequence. The two queries return DataTables built from
 * raw SQL through CommonDAL, and UpdateCOST_ASSESS_BID writes back edited scores through a
 * Smark.Data expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.Profile;
using CostSys.Common.Utility.Helper;
using CostSys.Common.DAL;

namespace CostSys.Common.DAL.PRO
{
    public class COST_ASSESS_BIDDAL
    {
        public COST_ASSESS_BIDDAL()
        {
            // The shared connection is set up on construction, so each CommonDAL query in this
            // class runs after it.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 得到自增ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // The sequence value comes back as a decimal and is turned into an int through its
            // string form.
            string sql = "select S_PRO_COST_ASSESS_BID.NEXTVAL from dual";
            // 查询数据记录
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 根据COST_BID 绑定数据
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public int BindCOST_ASSESS_BID(int obj_id)
        {
            /************************* 得到所有检查项目 *******************************/
            List<COST_ASSESS> checkList = new COST_ASSESSDAL().GetAllCOST_ASSESS_CHECKListByOID(obj_id).ToList();

            if (checkList == null || checkList.Count<=0)
            {
                // Returning -1 here means nothing was inserted, the same value the method gives
                // for a failed insert.
                return -1;
            }

            /********************** 得到所有投标单位 ******************************/
            List<COST_BID> bidList = new COST_BIDDAL().GetCOST_BIDListByOID(obj_id).ToList();
            if (bidList == null || bidList.Count <= 0)
            {
                return -1;
            }

            // The inserts use their own connection and transaction, separate from the CommonDAL
            // connection that GetSequence queries.
            OracleOperator middleDataBase = new OracleOperator();
            string msg = "";
            int rowsEffected = 0;
            try
            {
                // 开始事务
                middleDataBase.BeginTransaction();

                // Every check item is paired with every bidding unit, so 3 items and 4 units give
                // 12 inserted rows.
                foreach (COST_ASSESS assess in checkList)
                {
                    foreach (COST_BID bid in bidList)
                    {
                        // Each id is drawn from the sequence on a separate connection, and Oracle
                        // does not return sequence values on rollback.
                        int newId = GetSequence();
                        // Each new row starts unscored: delete_flag '0', score 0 and empty text
                        // fields.
                        string strSql = string.Format(
                    @"insert into pro_cost_assess_bid
                                    (id, check_id, bid_id, delete_flag, score, score_desc, status, img_src, file_src)
                                  values
                                    ({0}, {1}, {2}, '{3}', {4}, '{5}', '{6}', '{7}', '{8}')", 
                    newId,assess.ID,bid.BID_ID,"0",0,"","","","");
                        OracleOperator.ExecuteNonQuery(middleDataBase, strSql, ref msg);
                        if (string.IsNullOrEmpty(msg))
                            rowsEffected++;
                    }
                }
                // The count is returned only if msg is still empty after the loops; otherwise the
                // caller gets -1.
                return string.IsNullOrEmpty(msg) ? rowsEffected : -1;
            }
            catch (Exception exp)
            {
                // Filling msg here makes the finally block roll back instead of commit.
                msg = exp.Message;
                return -1;
            }
            finally
            {
                // 事务提交，关闭连接
                if (string.IsNullOrEmpty(msg))
                {
                    // Commit or rollback depends only on whether msg is empty, so a failure
                    // reported through msg undoes every insert.
                    middleDataBase.CommitTransaction();
                }
                else
                {
                    middleDataBase.RollbackTransaction();
                }
                middleDataBase.CloseConn();
            }
        }

        /// <summary>
        /// 查询所有未删除的COST_ASSESS_BID记录
        /// </summary>
        public DataTable getASSESS_BIDListByCheckID(int check_id)
        {
            // The join adds each unit's bid_name, and rows whose unit is deleted are left out.
            string sql = string.Format(
                @"select a.*,b.bid_name from PRO_COST_ASSESS_BID a,pro_cost_bid b
                                            where a.bid_id = b.bid_id
                                            and a.delete_flag = 0 and b.delete_flag =0
                                            and check_id = {0}", check_id);
            // 查询数据记录
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 查询所有未删除的COST_ASSESS_BID记录
        /// </summary>
        public DataTable getALLASSESS_BIDListByOID(int obj_id)
        {
            // Only rows whose check item belongs to the object and is not deleted are returned.
            string sql = string.Format(
                @"select * from PRO_COST_ASSESS_BID 
                                            where check_id in (select id from pro_cost_assess where obj_id = {0} and delete_flag = 0 )
                                            and delete_flag = 0", obj_id);
            // 查询数据记录
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 修改COST_ASSESS_BID
        /// </summary>
        public int UpdateCOST_ASSESS_BID(COST_ASSESS_BID assess_bid)
        {
            // The row is found by its id. Only the five fields below are overwritten, so check_id,
            // bid_id and delete_flag keep their stored values.
            Expression exp = COST_ASSESS_BID.id == assess_bid.ID;
            return exp.Edit<COST_ASSESS_BID>(o =>
            {
                o.SCORE = assess_bid.SCORE;
                o.SCORE_DESC = assess_bid.SCORE_DESC;
                o.STATUS = assess_bid.STATUS;
                o.IMG_SRC = assess_bid.IMG_SRC;
                o.FILE_SRC = assess_bid.FILE_SRC;
            });
        }
    }
}
