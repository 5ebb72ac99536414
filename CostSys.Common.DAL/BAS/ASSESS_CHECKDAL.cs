/*
 * Reads and maintains assessment check records, which are soft-deleted through DELETE_FLAG ("0"
 * active, "1" removed). List reads return active rows sorted by ASSESS_CHECK_DISPLAY_ID, and
 * lookups by numeric id or by display id take the first active match. Updates rewrite the
 * descriptive fields but leave DELETE_FLAG untouched, so only RemoveASSESS_CHECK removes a check.
 */
using CostSys.Common.DAL.BAS;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.DAL.BAS {
    public class ASSESS_CHECKDAL {

        public ASSESS_CHECKDAL() {
            CommonDAL.InitConnection();
        }


        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <returns></returns>
        public int GetSequence() {
            string sql = @"select S_BAS_ASSESS_CHECK.NEXTVAL from dual";
            // The decimal sequence value is turned into an int through its text, and int.Parse
            // throws if it exceeds int.MaxValue.
            int sequence = int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
            return sequence;
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<ASSESS_CHECK> GetASSESS_CHECKList() {
            Expression exp = ASSESS_CHECK.delete_flag == "0";
            // The ORDER BY text is appended after the filter; without it, rows come back in no set
            // order.
            exp.AddSql("ORDER BY ASSESS_CHECK_DISPLAY_ID ASC");
            return exp.List<ASSESS_CHECK>();
        }
        /// <summary>
        /// 按照ID进行查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ASSESS_CHECK GetASSESS_CHECKByID(int id) {
            Expression exp = ASSESS_CHECK.assess_check_id == id & ASSESS_CHECK.delete_flag == "0";
            return exp.ListFirst<ASSESS_CHECK>();
        }
        public ASSESS_CHECK GetASSESS_CHECKByDisplayID(string display_id) {
            // Only the first active row is returned, so if two active checks share a display id,
            // the other one is never reached.
            Expression exp = ASSESS_CHECK.assess_check_display_id == display_id & ASSESS_CHECK.delete_flag == "0";
            return exp.ListFirst<ASSESS_CHECK>();
        }
        /// <summary>
        /// 按照类型进行查找
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IList<ASSESS_CHECK> GetASSESS_CHECKListByType(string type) {
            // Both conditions must hold, so a removed check of the matching type is skipped.
            Expression exp = ASSESS_CHECK.delete_flag == "0" & ASSESS_CHECK.assess_type == type;
            exp.AddSql("ORDER BY ASSESS_CHECK_DISPLAY_ID ASC");
            return exp.List<ASSESS_CHECK>();
        }
        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveASSESS_CHECK(List<string> idList) {
            // The string ids go into the filter as one array, so a single Edit covers the listed
            // checks.
            Expression exp = ASSESS_CHECK.assess_check_id == idList.ToArray();
            return exp.Edit<ASSESS_CHECK>(o => {
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="assess_check"></param>
        /// <returns></returns>
        public int CreateASSESS_CHECK(ASSESS_CHECK assess_check) {
            assess_check.DELETE_FLAG = "0";
            return DBContext.Save(assess_check);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="assess_check"></param>
        /// <returns></returns>
        public int UpdateASSESS_CHECK(ASSESS_CHECK assess_check) {
            // The filter ignores the delete flag, so a removed check can still be edited, and it
            // stays removed because DELETE_FLAG is not copied.
            Expression exp = ASSESS_CHECK.assess_check_id == assess_check.ASSESS_CHECK_ID;
            return exp.Edit<ASSESS_CHECK>(o => {
                o.ASSESS_CHECK_DISPLAY_ID = assess_check.ASSESS_CHECK_DISPLAY_ID;
                o.ASSESS_CHECK_NAME = assess_check.ASSESS_CHECK_NAME;
                o.ASSESS_TYPE = assess_check.ASSESS_TYPE;
                o.ASSESS_CHECK_DESC = assess_check.ASSESS_CHECK_DESC;
                o.OPER_ID = assess_check.OPER_ID;
                o.OPER_TIME = assess_check.OPER_TIME;
            });
        }

    }
}
