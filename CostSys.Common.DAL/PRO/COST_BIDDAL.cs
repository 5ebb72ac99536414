/*
 * Looks up, creates and soft-deletes COST_BID records and issues ids from an Oracle sequence. It
 * follows the same DELETE_FLAG rule as the assessment records: creation sets "0", removal sets
 * "1", and both lookups return only "0" rows.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;

namespace CostSys.Common.DAL.PRO
{
    public class COST_BIDDAL
    {
        public COST_BIDDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 得到自增ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_BID.NEXTVAL from dual";
            // 查询数据记录
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 根据ID查询COST_BID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public COST_BID GetCOST_BIDByID(int id)
        {
            // Because of the delete_flag condition, a soft-deleted bid is not found even by its
            // exact id.
            Expression exp = COST_BID.bid_id == id & COST_BID.delete_flag == "0";
            return exp.ListFirst<COST_BID>();
        }

        /// <summary>
        /// GetAllCOST_BIDListByOID
        /// </summary>
        /// <param name="obj_id">工程id</param>
        /// <returns></returns>
        public IList<COST_BID> GetCOST_BIDListByOID(int obj_id)
        {
            Expression exp = COST_BID.delete_flag == "0" & COST_BID.obj_id == obj_id;
            // 查询数据记录
            return exp.List<COST_BID>();
        }

        /// <summary>
        /// 批量删除COST_BID
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveCOST_BID(List<string> idList)
        {
            // Matches every bid whose bid_id is in idList and flags it "1", after which it
            // vanishes from both lookups above.
            Expression exp = COST_BID.bid_id == idList.ToArray();
            return exp.Edit<COST_BID>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// CreateCOST_BID
        /// </summary>
        /// <param name="cost_bid"></param>
        /// <returns></returns>
        public int CreateCOST_BID(COST_BID cost_bid)
        {
            // Reset to "0" so the saved bid is visible to GetCOST_BIDByID and
            // GetCOST_BIDListByOID.
            cost_bid.DELETE_FLAG = "0";
            int result = Smark.Data.DBContext.Save(cost_bid);
            return result;
        }
    }
}
