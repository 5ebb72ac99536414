/*
 * Reads and soft-deletes COST_ASSESS records through Smark.Data expressions, and draws new ids
 * from an Oracle sequence. Rows are never physically removed here: removal sets DELETE_FLAG to
 * "1", creation forces it to "0", and every list query keeps only "0" rows, so a removed record
 * drops out of all later lists. Each instance calls the shared connection setup in its
 * constructor, before any of its queries run.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;

namespace CostSys.Common.DAL.PRO
{
    public class COST_ASSESSDAL
    {
        public COST_ASSESSDAL()
        {
            // Runs on every construction, so it has been called before any method of this instance
            // builds and runs an expression.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 得到自增ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_ASSESS.NEXTVAL from dual";
            // 查询数据记录
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 查询所有未删除的COST_ASSESS记录
        /// </summary>
        public IList<COST_ASSESS> GetAllCOST_ASSESSList()
        {
            Expression exp = COST_ASSESS.delete_flag == "0";
            // 查询数据记录
            return exp.List<COST_ASSESS>();
        }

        /// <summary>
        /// GetAllCOST_ASSESSListByOID
        /// </summary>
        /// <param name="obj_id">检查对象</param>
        /// <returns></returns>
        public IList<COST_ASSESS> GetAllCOST_ASSESSListByOID(int obj_id)
        {
            Expression exp = COST_ASSESS.delete_flag == "0" & COST_ASSESS.obj_id == obj_id;
            // 查询数据记录
            return exp.List<COST_ASSESS>();
        }

        /// <summary>
        /// GetAllCOST_ASSESS_CHECKListByOID
        /// </summary>
        /// <param name="obj_id">检查对象</param>
        /// <returns></returns>
        public IList<COST_ASSESS> GetAllCOST_ASSESS_CHECKListByOID(int obj_id)
        {
            // Same filter as GetAllCOST_ASSESSListByOID, narrowed further to rows whose is_last is
            // "2".
            Expression exp = COST_ASSESS.delete_flag == "0" & COST_ASSESS.obj_id == obj_id & COST_ASSESS.is_last == "2";
            // 查询数据记录
            return exp.List<COST_ASSESS>();
        }

        /// <summary>
        /// 添加COST_ASSESS
        /// </summary>
        public int CreateCOST_ASSESS(COST_ASSESS cost_assess)
        {
            // Forced to "0" whatever the caller set, so the new row passes the delete_flag filter
            // of every query above.
            cost_assess.DELETE_FLAG = "0";
            int result = Smark.Data.DBContext.Save(cost_assess);
            return result;
        }

        /// <summary>
        /// 批量删除COST_ASSESS
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveCOST_ASSESS(List<string> idList)
        {
            // Comparing the column to an array matches every row whose id is in idList; the edit
            // is a soft delete.
            Expression exp = COST_ASSESS.id == idList.ToArray();
            return exp.Edit<COST_ASSESS>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 根据检查对象ID删除数据
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public int RemoveCOST_ASSESSByOID(int obj_id)
        {
            // There is no delete_flag condition, so rows already marked "1" are matched and
            // rewritten too.
            Expression exp = COST_ASSESS.obj_id == obj_id;
            return exp.Edit<COST_ASSESS>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 批量删除COST_ASSESSBYPID
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveCOST_ASSESSBYPID(List<string> idList)
        {
            // Matches rows whose assess_par_id, not their own id, is in idList, and flags them
            // "1".
            Expression exp = COST_ASSESS.assess_par_id == idList.ToArray();
            return exp.Edit<COST_ASSESS>(o => o.DELETE_FLAG = "1"); 
        }
    }
}
