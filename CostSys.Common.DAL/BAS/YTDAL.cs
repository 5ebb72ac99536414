/*
 * Data access for YT records. Reads filter on XHelper.WG_DELETE_0 and removal sets DELETE_FLAG to
 * "1", so removed rows drop out of every read here. Rows can be looked up by numeric yt_id or by
 * display id.
 */
using System.Collections.Generic;
using Smark.Data;
using Smark.Data.Mappings;
using CostSys.Common.DAL;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities;
using CostSys.DataAccess.Entities.BAS;

namespace CostSys.Common.DAL.BAS
{
    public class YTDAL
    {
        /// <summary>
        /// Runs CommonDAL.InitConnection on every construction, before any Expression or DBContext
        /// use.
        /// </summary>
        public YTDAL()
        {
            CommonDAL.InitConnection();
        }
        public int GetSequence()
        {
            string sql = "select S_BAS_YT.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// 获取所有用途科目记录
        /// </summary>
        /// <returns>所有用途科目记录</returns>
        public IList<YT> GetAllYTList()
        {
            Expression exp = YT.delete_flag == XHelper.WG_DELETE_0;
            // Sorts the result ascending by YT_DISPLAY_ID.
            exp.AddSql("ORDER BY YT_DISPLAY_ID ASC");
            return exp.List<YT>();
        }

        public YT GetYTByID(int yt_id)
        {
            Expression exp = YT.yt_id == yt_id & YT.delete_flag == XHelper.WG_DELETE_0;
            // Takes the first active row with this yt_id.
            return exp.ListFirst<YT>();
        }

        /// <summary>
        /// This overload matches display_id instead of yt_id.
        /// </summary>
        public YT GetYTByID(string display_id)
        {
            Expression exp = YT.display_id == display_id & YT.delete_flag == XHelper.WG_DELETE_0;
            return exp.ListFirst<YT>();
        }

        public int UpdateYT(YT yt)
        {
            // Changes only display id, name, operator and time. DELETE_FLAG is untouched, so an
            // update cannot bring back a removed row.
            Expression exp = YT.yt_id == yt.YT_ID;

            return exp.Edit<YT>(o =>
            {
                o.YT_DISPLAY_ID = yt.YT_DISPLAY_ID;
                o.YT_NAME = yt.YT_NAME;
                o.OPER_ID = yt.OPER_ID;
                o.OPER_TIME = yt.OPER_TIME;
            });
        }
        public int CreateYT(YT yt)
        {
            yt.DELETE_FLAG = XHelper.WG_DELETE_0;
            return DBContext.Save(yt);
        }
        public int RemoveYT(List<string> yt_idList)
        {
            // Flags each row whose yt_id is in the list; the rows are kept.
            Expression exp = YT.yt_id == yt_idList.ToArray();
            return exp.Edit<YT>(o => o.DELETE_FLAG = "1");
        }
        public int RemoveYT(int yt_id)
        {
            Expression exp = YT.yt_id == yt_id;
            return exp.Edit<YT>(o => o.DELETE_FLAG = "1");
        }
    }
}
