/*
 * Manages notification messages in msg_center, mostly through Smark.Data expressions on the CENTER
 * entity, plus one raw SQL update for status callbacks. Every read filters on delete_flag '0', and
 * creation forces that flag. Removal sets the flag to '1', so removed messages stay in the table
 * but drop out of every read here. Read state lives in SEE_FLAG: it is set to '1' in bulk, or to
 * any given value by the callback update.
 */
using CostSys.DataAccess.Entities.MSG;
using Smark.Data;
using System.Collections.Generic;
using System.Linq;

using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.MSG
{
    /// <summary>
    /// 通知中心
    /// </summary>
    public class CENTERDAL
    {
        public CENTERDAL()
        {
            // Prepares the shared connection on construction, before any expression or SQL runs.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = @"select S_MSG_CENTER.NEXTVAL from dual";
            // The decimal NEXTVAL is parsed as an int through its text. Values above int.MaxValue
            // throw.
            int sequence = int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
            return sequence;
        }

        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<CENTER> GetAllCENTERList()
        {
            // Only undeleted rows are returned, with no other filter or ordering.
            Expression exp = CENTER.delete_flag == "0";
            return exp.List<CENTER>();
        }

        /// <summary>
        /// 按照接收人取得
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public IList<CENTER> GetCENTERListByUID(int user_id)
        {
            // The filter is on the send_person column, combined with the delete check by
            // Expression's & operator.
            Expression exp = CENTER.send_person == user_id & CENTER.delete_flag == "0";
            return exp.List<CENTER>();
        }

        /// <summary>
        /// 按照ID进行查找
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public CENTER GetCENTERByID(int glide_no)
        {
            Expression exp = CENTER.glide_no == glide_no & CENTER.delete_flag == "0";
            // Messages flagged deleted are not found even when the glide_no exists.
            return exp.ListFirst<CENTER>();
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="center"></param>
        /// <returns></returns>
        public int CreateCENTER(CENTER center)
        {
            // Overwrites any flag the caller set, so a new message is visible to the reads above.
            center.DELETE_FLAG = "0";
            return DBContext.Save(center);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="center"></param>
        /// <returns></returns>
        public int UpdateCENTER(CENTER center)
        {
            // Matches by GLIDE_NO with no delete_flag check. Only these four fields are copied;
            // all other columns keep their stored values.
            Expression exp = CENTER.glide_no == center.GLIDE_NO;
            return exp.Edit<CENTER>(o =>
            {
                o.SEE_FLAG = center.SEE_FLAG;
                o.MSG_CONTENT = center.MSG_CONTENT;
                o.IMG_INDEX = center.IMG_INDEX;
                o.SEND_PERSON = center.SEND_PERSON;
            });
        }

        /// <summary>
        /// 批量设为已读
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int UpdateCENTER(List<string> glide_noList)
        {
            // The whole list becomes one array condition, so a single Edit covers all listed IDs.
            Expression exp = CENTER.glide_no == glide_noList.ToArray();
            return exp.Edit<CENTER>(o =>
            {
                o.SEE_FLAG = "1";
            });
        }

        /// <summary>
        /// K2回调：按链接、接收人登录名更新消息状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="url"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public int UpdateCENTER_STATE(string state, string url, string userName)
        {
            // Matches by substring: every undeleted message whose content contains url anywhere,
            // sent to any user with that login name. One call can therefore change several rows.
            string sql = string.Format(@"update msg_center set see_flag = '{0}'
                                         where delete_flag = '0' and msg_content like '%{1}%'
                                           and send_person in (select user_id from bas_user where login_name = '{2}')",
                                         EscapeSqlText(state), EscapeSqlText(url), EscapeSqlText(userName));
            return new CommonDAL().ExeSQLOperate(sql);
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemoveCENTER(List<string> glide_noList)
        {
            // Soft removal: rows stay in the table, and DELETE_FLAG '1' hides them from every read
            // in this class.
            Expression exp = CENTER.glide_no == glide_noList.ToArray();
            return exp.Edit<CENTER>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
    }
}
