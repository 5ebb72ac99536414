/*
 * Reads and writes announcement records with soft deletion: a row has DELETE_FLAG "0" while active
 * and "1" once removed, and the read methods return only "0" rows. Each instance prepares the
 * connection when it is constructed. GetSequence draws the next value of an Oracle sequence, but
 * CreateANNOUNCEMENT does not call it.
 */
using CostSys.Common.DAL.BAS;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.DAL.BAS {
    public class ANNOUNCEMENTDAL {

        public ANNOUNCEMENTDAL() {
            // This runs on every construction, so the connection is prepared before any method of
            // this instance queries.
            CommonDAL.InitConnection();
        }


        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <returns></returns>
        public int GetSequence() {
            string sql = @"select S_BAS_ANNOUNCEMENT.NEXTVAL from dual";
            // The sequence value arrives as a decimal and is turned into an int through its text,
            // for example 42m becomes "42" and then 42. int.Parse throws if the value exceeds
            // int.MaxValue, and each call uses up a number even if the caller discards it.
            int sequence = int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
            return sequence;
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<ANNOUNCEMENT> GetAllANNOUNCEMENTList() {
            Expression exp = ANNOUNCEMENT.delete_flag == "0";
            return exp.List<ANNOUNCEMENT>();
        }
        /// <summary>
        /// 按照ID进行查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ANNOUNCEMENT GetANNOUNCEMENTByID(int id) {
            Expression exp = ANNOUNCEMENT.announcement_id == id & ANNOUNCEMENT.delete_flag == "0";
            return exp.ListFirst<ANNOUNCEMENT>();
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="announcement"></param>
        /// <returns></returns>
        public int UpdateANNOUNCEMENT(ANNOUNCEMENT announcement) {
            // The match is on the id alone, not on the delete flag, so a removed announcement is
            // still updated.
            Expression exp = ANNOUNCEMENT.announcement_id == announcement.ANNOUNCEMENT_ID;
            return exp.Edit<ANNOUNCEMENT>(o => {
                o.ANNOUNCEMENT_TITLE = announcement.ANNOUNCEMENT_TITLE;
                o.ANNOUNCEMENT_CONTENT = announcement.ANNOUNCEMENT_CONTENT;
                o.ANNOUNCEMENT_TIME = announcement.ANNOUNCEMENT_TIME;
                o.OPER_ID = announcement.OPER_ID;
                o.OPER_TIME = announcement.OPER_TIME;
                // DELETE_FLAG is copied from the input as well, so an update can remove or restore
                // the record; pass "0" to keep it visible.
                o.DELETE_FLAG = announcement.DELETE_FLAG;
                o.STATUS = announcement.STATUS;
                o.IMG_SRC = announcement.IMG_SRC;
            });
        }
        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveANNOUNCEMENT(List<string> idList) {
            Expression exp = ANNOUNCEMENT.announcement_id == idList.ToArray();
            return exp.Edit<ANNOUNCEMENT>(o => {
                // Rows stay in the table but drop out of every read method above.
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="announcement"></param>
        /// <returns></returns>
        public int CreateANNOUNCEMENT(ANNOUNCEMENT announcement) {
            // The active flag is forced whatever the caller set, so new rows are visible to the
            // reads.
            announcement.DELETE_FLAG = "0";
            return DBContext.Save(announcement);
        }

    }
}
