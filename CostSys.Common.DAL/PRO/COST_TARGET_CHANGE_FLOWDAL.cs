/*
 * Reads and writes rows of PRO_COST_TARGET_CHANGE_FLOW. These are the detail lines of a cost
 * target change, and each line reaches its header row through HORT_GLIDE_NO. Rows are never
 * physically removed: creation sets DELETE_FLAG to "0", removal sets it to "1", and every read
 * here keeps only "0". Single-row and list work goes through Smark.Data Expression and DBContext.
 * The joined reports build Oracle SQL, run it through CommonDAL and return the first table of the
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;
using System.Data;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 数据访问层：COST_TARGET_CHANGE_FLOW
    /// </summary>
    public class COST_TARGET_CHANGE_FLOWDAL
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public COST_TARGET_CHANGE_FLOWDAL()
        {
            // Each instance calls CommonDAL.InitConnection() when it is built, before any of its
            // query methods can run.
            CommonDAL.InitConnection();
        }

        #region 基本方法

        /// <summary>
        /// 取得流水号
        /// </summary>
        public int GetSequence()
        {
            // Draws the next value of an Oracle sequence; the value is used up even if the caller
            // never saves a row with it.
            string sql = "select S_PRO_COST_TARGET_CHANGE_FLOW.NEXTVAL from dual";
            CommonDAL _CommonDAL = new CommonDAL();
            // The scalar comes back as a decimal and reaches int.Parse through its string form, so
            // a sequence value above int.MaxValue throws OverflowException.
            return int.Parse(_CommonDAL.QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 列表查看COST_TARGET_CHANGE_FLOW表的所有行
        /// </summary>
        public IList<COST_TARGET_CHANGE_FLOW> GetAllCOST_TARGET_CHANGE_FLOWList()
        {

            Expression exp = COST_TARGET_CHANGE_FLOW.delete_flag == "0";
            return exp.List<COST_TARGET_CHANGE_FLOW>();
        }

        /// <summary>
        /// 根据主键查看COST_TARGET_CHANGE_FLOW表的一行
        /// </summary>
        public COST_TARGET_CHANGE_FLOW GetCOST_TARGET_CHANGE_FLOWByID(int glide_no)
        {

            Expression exp = COST_TARGET_CHANGE_FLOW.glide_no == glide_no 
                & COST_TARGET_CHANGE_FLOW.delete_flag == "0";
            return exp.ListFirst<COST_TARGET_CHANGE_FLOW>();
        }

        /// <summary>
        /// Matches on GLIDE_NO alone, so a row already marked deleted is still updated. Only the
        /// seven copied fields change; DELETE_FLAG and the key keep their stored values.
        /// </summary>
        public int UpdateCOST_TARGET_CHANGE_FLOW(COST_TARGET_CHANGE_FLOW cost_target_change_flow)
        {
            Expression exp = COST_TARGET_CHANGE_FLOW.glide_no == cost_target_change_flow.GLIDE_NO;
            return exp.Edit<COST_TARGET_CHANGE_FLOW>(m =>
            {
                m.TARGET_ID = cost_target_change_flow.TARGET_ID;
                m.OBJ_ID = cost_target_change_flow.OBJ_ID;
                m.ACCOUNT_ID = cost_target_change_flow.ACCOUNT_ID;
                m.HORT_GLIDE_NO = cost_target_change_flow.HORT_GLIDE_NO;
                m.OLD_COST_SUM = cost_target_change_flow.OLD_COST_SUM;
                m.CHANGE_SUM = cost_target_change_flow.CHANGE_SUM;
                m.EXPECT_SUM = cost_target_change_flow.EXPECT_SUM;

            });
        }

        public int CreateCOST_TARGET_CHANGE_FLOW(COST_TARGET_CHANGE_FLOW cost_target_change_flow)
        {
            // Forcing "0" makes the new row visible to the reads in this class; nothing here
            // assigns GLIDE_NO.
            cost_target_change_flow.DELETE_FLAG = "0";
            return DBContext.Save(cost_target_change_flow);
        }

        public int RemoveCOST_TARGET_CHANGE_FLOW(List<string> glide_noList)
        {
            // The key list is passed as an array so that a single Edit call covers all listed
            // keys; the condition does not look at DELETE_FLAG.
            Expression exp = COST_TARGET_CHANGE_FLOW.glide_no == glide_noList.ToArray();
            return exp.Edit<COST_TARGET_CHANGE_FLOW>(m =>
            {
                m.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// Marks every line belonging to one header as deleted, whatever its current DELETE_FLAG.
        /// </summary>
        public int RemoveCOST_TARGET_CHANGE_FLOWByHGN(int hort_glide_no)
        {
            Expression exp = COST_TARGET_CHANGE_FLOW.hort_glide_no == hort_glide_no;
            return exp.Edit<COST_TARGET_CHANGE_FLOW>(m =>
            {
                m.DELETE_FLAG = "1";
            });
        }
        public int RemoveCOST_TARGET_CHANGE_FLOW(int glide_no)
        {
            Expression exp = COST_TARGET_CHANGE_FLOW.glide_no == glide_no;
            return exp.Edit<COST_TARGET_CHANGE_FLOW>(m =>
            {
                m.DELETE_FLAG = "1";
            });
        }

        public int RemoveCOST_TARGET_CHANGE_FLOWByHID(int hort_glide_no)
        {
            Expression exp = COST_TARGET_CHANGE_FLOW.hort_glide_no == hort_glide_no;
            return exp.Edit<COST_TARGET_CHANGE_FLOW>(m =>
            {
                m.DELETE_FLAG = "1";
            });
        }

        #endregion

        #region 扩展方法
        /// <summary>
        /// 根据成本对象（及科目）查看COST_TARGET_CHANGE_FLOW表的行
        /// </summary>
        public DataTable GetCOST_TARGET_CHANGE_FLOWByOID(int obj_id,int account_id)
        {
            // The inner joins to the header, bas_user and bas_cost_account drop any line whose
            // header, operator or account row is missing. Lines under a header marked deleted are
            // left out as well.
            string sql = string.Format(@"select a.*,b.remark,b.k2_flag,b.k2_time,b.oper_id, b.oper_time,c.login_name, d.account_name,b.glide_no as hort_glide_no  from PRO_COST_TARGET_CHANGE_FLOW a, pro_cost_target_change_hort b, bas_user c, bas_cost_account d
                                    where a.hort_glide_no = b.glide_no and b.oper_id = c.user_id and a.account_id = d.account_id
                                    and a.delete_flag = '0' and b.delete_flag = '0'
                                    and a.obj_id = {0}",obj_id);
            // Zero means no account filter. For example, obj_id 5 with account_id 0 returns lines
            // for all accounts of object 5, while account_id 12 appends " and a.account_id = 12".
            if (account_id != 0)
            {
                sql += string.Format(" and a.account_id = {0}",account_id);
            }
            CommonDAL cdao = new CommonDAL();
            return cdao.GetDataSet(sql).Tables[0];

        }

        /// <summary>
        /// 根据调整单号查看调整明细
        /// </summary>
        public DataTable GetCOST_TARGET_CHANGE_FLOWByHID(int hort_glide_no)
        {
            // Here ACCOUNT_ID is matched to BAS_YT_ACCOUNT.yt_id. The cost account comes from the
            // bas_cost_account row that the yt row points to, and its name and display id are
            // returned as ACCOUNT_P_NAME and ACCOUNT_P_DISPLAY_ID.
            string sql = string.Format(@"SELECT a.*, b.yt_name account_name, b.yt_display_id account_display_id,c.account_name ACCOUNT_P_NAME,c.account_display_id account_p_display_id
  FROM PRO_COST_TARGET_CHANGE_FLOW a, BAS_YT_ACCOUNT b,bas_cost_account c
 where a.account_id = b.yt_id
   and b.account_id = c.account_id
   and a.hort_glide_no = {0}
   and a.delete_flag = '0'
   and b.delete_flag = '0'
   and c.delete_flag = '0'


                                        ", hort_glide_no);
            CommonDAL cdao = new CommonDAL();
            return cdao.GetDataSet(sql).Tables[0];

        }
        #endregion

    }
}
