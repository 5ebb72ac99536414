/*
 * Manages PRO_COST_TARGET_CHANGE_HORT, the header of a cost target change, and reads its detail
 * lines from pro_cost_target_change_flow through their hort_glide_no. Headers are created with
 * DELETE_FLAG and K2_FLAG both "0", updated either in full or only in their K2 fields, and removed
 * by setting DELETE_FLAG to "1". The K2 and EC readers come in pairs: for one header number, one
 * query returns the header and the other returns its lines. Each builds Oracle SQL, runs it
 * through CommonDAL and takes the first table. GetCOST_TARGET_CHANGE_HORTCountByAOID joins both
 * tables to count live lines for an account and object whose header K2_FLAG is "0" or "1".
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;
using System.Data;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 数据访问层：COST_TARGET_CHANGE_HORT
    /// </summary>
    public class COST_TARGET_CHANGE_HORTDAL
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public COST_TARGET_CHANGE_HORTDAL()
        {
            // Sets up the connection through CommonDAL before any query method of this instance
            // runs.
            CommonDAL.InitConnection();
        }

        #region 基本方法

        /// <summary>
        /// 取得流水号
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_TARGET_CHANGE_HORT.NEXTVAL from dual";
            CommonDAL _CommonDAL = new CommonDAL();
            // Uses the same decimal-to-string-to-int path as the other sequence readers, so a
            // value above int.MaxValue throws OverflowException.
            return int.Parse(_CommonDAL.QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 列表查看COST_TARGET_CHANGE_HORT表的所有行
        /// </summary>
        public IList<COST_TARGET_CHANGE_HORT> GetAllCOST_TARGET_CHANGE_HORTList()
        {

            Expression exp = COST_TARGET_CHANGE_HORT.delete_flag == "0";
            return exp.List<COST_TARGET_CHANGE_HORT>();
        }
        public DataTable GetCOST_TARGET_CHANGE_HORT_K2ByID(int id)
        {
            // Joins the header to its cost object and, through the object's company_id, to
            // bas_company. If the header, object or company is missing or marked deleted, the
            // table comes back empty.
            string sql = string.Format(@"select t1.glide_no,
                                                   t1.target_id,
                                                   t2.company_name,
                                                   t1.obj_id,
                                                   t3.obj_display_id,
                                                   t3.obj_name,
                                                   t1.remark
                                              from pro_cost_target_change_hort t1, bas_company t2, cost_obj t3
                                             where t1.obj_id = t3.obj_id
                                               and t2.company_id = t3.company_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t1.glide_no = {0}
                                            ", id);
            CommonDAL _CommonDAL = new CommonDAL();
            return _CommonDAL.GetDataSet(sql).Tables[0];
        }

        public DataTable GetCOST_TARGET_CHANGE_HORT_ECByID(int id)
        {
            // Uses the same join as the K2 header reader, but returns cost_obj.ec_prj_sob under
            // the name company_code and leaves out target_id and obj_id.
            string sql = string.Format(@"select t1.glide_no,
                                                   t2.company_name,
                                                   t3.obj_display_id,
                                                   t3.obj_name,
                                                   t1.remark,
                                                   t3.ec_prj_sob company_code
                                              from pro_cost_target_change_hort t1, bas_company t2, cost_obj t3
                                             where t1.obj_id = t3.obj_id
                                               and t2.company_id = t3.company_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t1.glide_no = {0}
                                            ", id);
            CommonDAL _CommonDAL = new CommonDAL();
            return _CommonDAL.GetDataSet(sql).Tables[0];
        }

        public DataTable GetCOST_TARGET_CHANGE_FLOW_K2ByID(int id)
        {
            // The id is a header number compared with hort_glide_no. The table therefore holds the
            // live lines of that header, each with its cost account display id, name and
            // account_par_id.
            string sql = string.Format(@"select t1.glide_no,
                                                   t1.hort_glide_no,
                                                   t1.account_id,
                                                   t2.account_display_id,
                                                   t2.account_name,
                                                   t2.account_par_id,
                                                   t1.old_cost_sum,
                                                   t1.change_sum
                                              from pro_cost_target_change_flow t1, bas_cost_account t2
                                             where t1.account_id = t2.account_id
                                               and t1.delete_flag = '0'
                                               and t1.delete_flag = '0'
                                               and t1.hort_glide_no = {0}
                                            ", id);
            CommonDAL _CommonDAL = new CommonDAL();
            return _CommonDAL.GetDataSet(sql).Tables[0];
        }

        public DataTable GetCOST_TARGET_CHANGE_FLOW_ECByID(int id)
        {
            // new_cost_sum is computed in SQL as old_cost_sum + change_sum. For example, 100000
            // with a change of -20000 gives 80000; if either value is NULL, the result is NULL.
            string sql = string.Format(@"select t2.account_display_id,
                                                   t2.account_name,
                                                   t1.old_cost_sum,
                                                   t1.change_sum,
                                                   t1.old_cost_sum+t1.change_sum new_cost_sum
                                              from pro_cost_target_change_flow t1, bas_cost_account t2
                                             where t1.account_id = t2.account_id
                                               and t1.delete_flag = '0'
                                               and t1.delete_flag = '0'
                                               and t1.hort_glide_no = {0}
                                            ", id);
            CommonDAL _CommonDAL = new CommonDAL();
            return _CommonDAL.GetDataSet(sql).Tables[0];
        }

        public IList<COST_TARGET_CHANGE_HORT> GetAllCOST_TARGET_CHANGE_HORTListByOID(int obj_id)
        {

            // Lists the live headers of one cost object.
            Expression exp = COST_TARGET_CHANGE_HORT.obj_id == obj_id & COST_TARGET_CHANGE_HORT.delete_flag == "0";
            return exp.List<COST_TARGET_CHANGE_HORT>();
        }

        /// <summary>
        /// 根据主键查看COST_TARGET_CHANGE_HORT表的一行
        /// </summary>
        public COST_TARGET_CHANGE_HORT GetCOST_TARGET_CHANGE_HORTByID(int glide_no)
        {

            Expression exp = COST_TARGET_CHANGE_HORT.glide_no == glide_no & COST_TARGET_CHANGE_HORT.delete_flag=="0";
            return exp.ListFirst<COST_TARGET_CHANGE_HORT>();
        }

        /// <summary>
        /// Writes only K2_FLAG and K2_TIME, storing the time string as given. The condition matches
        /// on glide_no alone, so a header marked deleted is updated too.
        /// </summary>
        public int ApprovalCOST_TARGET_CHANGE_HORTByID(int id,string k2_flag,string k2_time)
        {
            Expression exp = COST_TARGET_CHANGE_HORT.glide_no == id;
            return exp.Edit<COST_TARGET_CHANGE_HORT>(m =>
            {
                m.K2_FLAG = k2_flag;
                m.K2_TIME = k2_time;

            });
        }
        public int UpdateCOST_TARGET_CHANGE_HORT(COST_TARGET_CHANGE_HORT cost_target_change_hort)
        {
            // Copies eight fields onto the matched row but never DELETE_FLAG, so an update neither
            // revives nor removes a header.
            Expression exp = COST_TARGET_CHANGE_HORT.glide_no == cost_target_change_hort.GLIDE_NO;
            return exp.Edit<COST_TARGET_CHANGE_HORT>(m =>
            {
                m.TARGET_ID = cost_target_change_hort.TARGET_ID;
                m.OBJ_ID = cost_target_change_hort.OBJ_ID;
                m.REMARK = cost_target_change_hort.REMARK;
                m.K2_FLAG = cost_target_change_hort.K2_FLAG;
                m.K2_TIME = cost_target_change_hort.K2_TIME;
                m.OPER_ID = cost_target_change_hort.OPER_ID;
                m.OPER_TIME = cost_target_change_hort.OPER_TIME;
                m.CHANGE_GLIDE_DISPLAY_NO = cost_target_change_hort.CHANGE_GLIDE_DISPLAY_NO;

            });
        }

        public int CreateCOST_TARGET_CHANGE_HORT(COST_TARGET_CHANGE_HORT cost_target_change_hort)
        {
            // Any K2_FLAG the caller set is overwritten with "0", so every new header starts in a
            // state that GetCOST_TARGET_CHANGE_HORTCountByAOID counts.
            cost_target_change_hort.DELETE_FLAG = "0";
            cost_target_change_hort.K2_FLAG = "0";
            return DBContext.Save(cost_target_change_hort);
        }

        public int RemoveCOST_TARGET_CHANGE_HORT(List<string> glide_noList)
        {
            // Passes the keys as an array for a single Edit call. Only headers are marked here;
            // their lines in pro_cost_target_change_flow keep their DELETE_FLAG.
            Expression exp = COST_TARGET_CHANGE_HORT.glide_no == glide_noList.ToArray();
            return exp.Edit<COST_TARGET_CHANGE_HORT>(m =>
            {
                m.DELETE_FLAG = "1";
            });
        }

        public int RemoveCOST_TARGET_CHANGE_HORT(int glide_no)
        {
            Expression exp = COST_TARGET_CHANGE_HORT.glide_no == glide_no;
            return exp.Edit<COST_TARGET_CHANGE_HORT>(m =>
            {
                m.DELETE_FLAG = "1";
            });
        }

        public int GetCOST_TARGET_CHANGE_HORTCountByAOID(int account_id, int obj_id)
        {
            // The placeholders take the account first: account_id fills {0} and obj_id fills {1}.
            // A line counts only if both it and its header are live and the header's K2_FLAG is
            // "0" or "1"; a header with any other flag adds nothing.
            string sql = string.Format(@"select count(1)
  from pro_cost_target_change_flow a, pro_cost_target_change_hort b
 where a.hort_glide_no = b.glide_no
   and a.account_id = {0}
   and b.obj_id = {1}
   and (b.k2_flag = '0' or b.k2_flag = '1')
    and a.delete_flag='0'
    and b.delete_flag='0'", account_id, obj_id);
            CommonDAL cdao = new CommonDAL();
            // count(1) comes back as a decimal and is turned into an int through its string form.
            return int.Parse(cdao.QueryResult<decimal>(sql).ToString());
        }

        #endregion
    }
}
