/*
 * Reads and writes rows of the plan change history table pro_cost_plan_change_hort, mostly through
 * query expressions built from static column members of COST_PLAN_CHANGE_HORT and joined with &
 * before calling List, ListFirst or Edit. Joined reports and the Oracle sequence value use raw SQL
 * through CommonDAL. Rows are never physically deleted: DELETE_FLAG "0" marks a live row and "1" a
 * removed one, and the list and single-row reads filter on "0". A new row starts with K2_FLAG "0",
 * and the ApprovalPlanChange overloads later change it during submission.
 */
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities;
using CostSys.DataAccess.Entities.PRO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 计划变更历史表
    /// </summary>
    public class COST_PLAN_CHANGE_HORTDAL
    {
        public COST_PLAN_CHANGE_HORTDAL()
        {
            // Every instance calls InitConnection before any of its methods can run a query.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取Oracle序号
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_PLAN_CHANGE_HORT.NEXTVAL from dual";
            // The sequence value comes back as a decimal and is turned into an int through its
            // string form, so a value above int.MaxValue makes int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获得列表
        /// </summary>
        public IList<COST_PLAN_CHANGE_HORT> GetAllCOST_PLAN_CHANGE_HORTList()
        {
            var exp = COST_PLAN_CHANGE_HORT.delete_flag == "0";
            return exp.List<COST_PLAN_CHANGE_HORT>();
        }

        /// <summary>
        /// 获得列表
        /// </summary>
        public IList<COST_PLAN_CHANGE_HORT> GetAllCOST_PLAN_CHANGE_HORTListByOID(int obj_id)
        {
            // Both conditions must hold, so only live rows for this cost object are returned.
            var exp = COST_PLAN_CHANGE_HORT.delete_flag == "0" & COST_PLAN_CHANGE_HORT.obj_id == obj_id;
            return exp.List<COST_PLAN_CHANGE_HORT>();
        }
        /// <summary>
        /// 获得列表
        /// </summary>
        public IList<COST_PLAN_CHANGE_HORT> GetAllCOST_PLAN_CHANGE_HORTListByAID(int account_id)
        {
            var exp = COST_PLAN_CHANGE_HORT.delete_flag == "0" & COST_PLAN_CHANGE_HORT.account_id == account_id;
            return exp.List<COST_PLAN_CHANGE_HORT>();
        }

        /// <summary>
        /// 获得一条数据
        /// </summary>
        public COST_PLAN_CHANGE_HORT GetCOST_PLAN_CHANGE_HORTByID(int glide_no)
        {
            // Both the key and the delete flag are checked, so a soft-deleted row is not returned
            // here.
            var exp = COST_PLAN_CHANGE_HORT.glide_no == glide_no & COST_PLAN_CHANGE_HORT.delete_flag == "0";
            return exp.ListFirst<COST_PLAN_CHANGE_HORT>();
        }
        
        /// <summary>
        /// 更新单据
        /// </summary>
        public int UpdateCOST_PLAN_CHANGE_HORT(COST_PLAN_CHANGE_HORT cost_plan_change_hort)
        {
            // The match is on GLIDE_NO alone, so a soft-deleted row is updated as well.
            // DELETE_FLAG and PROCESSID are not copied.
            var exp = COST_PLAN_CHANGE_HORT.glide_no == cost_plan_change_hort.GLIDE_NO;
            return exp.Edit<COST_PLAN_CHANGE_HORT>(o =>
            {
                o.OBJ_ID = cost_plan_change_hort.OBJ_ID;
                o.TARGET_ID = cost_plan_change_hort.TARGET_ID;
                o.ACCOUNT_ID = cost_plan_change_hort.ACCOUNT_ID;
                o.REMARK = cost_plan_change_hort.REMARK;
                o.K2_FLAG = cost_plan_change_hort.K2_FLAG;
                o.K2_TIME = cost_plan_change_hort.K2_TIME;
                o.OPER_ID = cost_plan_change_hort.OPER_ID;
                o.OPER_TIME = cost_plan_change_hort.OPER_TIME;
                o.CHANGE_SUM = cost_plan_change_hort.CHANGE_SUM;
                o.CHANGE_GLIDE_DISPLAY_NO = cost_plan_change_hort.CHANGE_GLIDE_DISPLAY_NO;
            });
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int CreateCOST_PLAN_CHANGE_HORT(COST_PLAN_CHANGE_HORT cost_plan_change_hort)
        {
            // Any DELETE_FLAG or K2_FLAG the caller set is overwritten, so every new row starts
            // live and unsubmitted. GLIDE_NO is left as the caller set it.
            cost_plan_change_hort.DELETE_FLAG = "0";
            cost_plan_change_hort.K2_FLAG = "0";

            return cost_plan_change_hort.Save();
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        public int RemoveCOST_PLAN_CHANGE_HORT(List<string> glide_noList)
        {
            // Comparing the column with an array matches any key in the list. For example,
            // ["5","7"] soft-deletes rows 5 and 7 in a single Edit.
            var exp = COST_PLAN_CHANGE_HORT.glide_no == glide_noList.ToArray();
            return exp.Edit<COST_PLAN_CHANGE_HORT>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 删除
        /// </summary>
        public int RemoveCOST_PLAN_CHANGE_HORT(int glide_no)
        {
            // This soft-deletes one row by key and does not check whether it is already deleted.
            var exp = COST_PLAN_CHANGE_HORT.glide_no == glide_no;
            return exp.Edit<COST_PLAN_CHANGE_HORT>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        public DataTable GetCOST_PLAN_CHANGE_HORTByOID(int obj_id)
        {
           
            // obj_id is formatted straight into the SQL text. The inner join with bas_user drops
            // any history row whose operator is missing or whose user has been deleted.
            String sql = string.Format(" select t1.*,\r\n                               t3.login_name as oper_name,\r\n                               t1.change_glide_no\r\n                          from pro_cost_plan_change_hort t1, bas_user t3\r\n                         where t1.oper_id = t3.user_id\r\n                           and t1.delete_flag = '0'\r\n                           and t3.delete_flag = '0'\r\n                           and t1.obj_id = {0}", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        public DataTable GetCOST_PLAN_CHANGE_HORT_ECByID(int id)
        {
            // The LEFT JOIN keeps the history row even when no COST_OBJ matches, so the object
            // columns and company_code can come back null.
            string sql = string.Format(@"SELECT
	                                            t.GLIDE_NO,
	                                            t1.OBJ_DISPLAY_ID,
	                                            t1.OBJ_NAME,
	                                            t.CHANGE_GLIDE_DISPLAY_NO,
	                                            t.REMARK,
	                                            t.CHANGE_SUM,
	                                            t1.ec_prj_sob company_code 
                                            FROM
	                                            pro_cost_plan_change_hort t
	                                            LEFT JOIN COST_OBJ t1 ON t.OBJ_ID = t1.OBJ_ID 
                                            WHERE
	                                            t.glide_no = {0} 
	                                            AND t.DELETE_FLAG = 0", id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 计划变更提单
        /// </summary>
        public  int ApprovalPlanChange(int id, string k2_flag, string k2_time)
        {
            // This overload stores the given flag and time with no check on the flag value and
            // leaves PROCESSID unchanged.
            var exp = COST_PLAN_CHANGE_HORT.glide_no == id;
            return exp.Edit<COST_PLAN_CHANGE_HORT>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }
        /// <summary>
        /// 计划变更提单
        /// </summary>
        public int ApprovalPlanChange(int id, string k2_flag, string k2_time,string flowId)
        {
            
            var exp = COST_PLAN_CHANGE_HORT.glide_no == id;
            // Flags "0" and "4" both reset K2_FLAG to "0" and leave K2_TIME and PROCESSID as
            // stored. Any other flag stores the flag, the time and flowId together. For example,
            // ("4", t, f) writes only K2_FLAG = "0", while ("1", t, f) writes all three fields.
            if (k2_flag == "0")
            {
                return exp.Edit<COST_PLAN_CHANGE_HORT>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else if (k2_flag == "4")
            {
                return exp.Edit<COST_PLAN_CHANGE_HORT>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else
            {
                return exp.Edit<COST_PLAN_CHANGE_HORT>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                    o.PROCESSID = flowId;
                });
            }
        }
    }
}
