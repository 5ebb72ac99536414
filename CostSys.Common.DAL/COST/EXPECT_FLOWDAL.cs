/*
 * Maintains expected-spending flow rows keyed by GLIDE_NO, with delete_flag "0" for live rows and
 * "1" for removed ones. Entity reads and writes go through Smark.Data expressions, while one
 * lookup runs raw SQL and returns a DataTable, matching rows by the document number written into
 * REMARK. The key comes from an Oracle sequence via GetSequence; CreateEXPECT_FLOW saves whatever
 * GLIDE_NO the entity already carries.
 */
using CostSys.DataAccess.Entities.COST;
using Smark.Data;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.COST
{
    /// <summary>
    /// 预计支出流水（COST_EXPECT_FLOW）
    /// </summary>
    public class EXPECT_FLOWDAL
    {
        public EXPECT_FLOWDAL()
        {
            // Each instance calls CommonDAL.InitConnection before any of its queries can run.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取GLIDE_NO
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call advances the sequence, whether or not the value is later saved.
            string sql = "select S_COST_EXPECT_FLOW.NEXTVAL from dual";
            // The decimal scalar is converted through its text, e.g. 105m -> "105" -> 105.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<EXPECT_FLOW> GetAllEXPECT_FLOWList()
        {
            Expression exp = EXPECT_FLOW.delete_flag == "0";
            return exp.List<EXPECT_FLOW>();
        }

        /// <summary>
        /// 按项目取得
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public IList<EXPECT_FLOW> GetEXPECT_FLOWListByOID(int obj_id)
        {
            // Returns every live flow row of the project; no order is set here.
            Expression exp = EXPECT_FLOW.obj_id == obj_id & EXPECT_FLOW.delete_flag == "0";
            return exp.List<EXPECT_FLOW>();
        }

        /// <summary>
        /// 按ID取得
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public EXPECT_FLOW GetEXPECT_FLOWByID(int glide_no)
        {
            Expression exp = EXPECT_FLOW.glide_no == glide_no & EXPECT_FLOW.delete_flag == "0";
            return exp.ListFirst<EXPECT_FLOW>();
        }

        /// <summary>
        /// 按合约规划、项目取得
        /// </summary>
        /// <param name="prj_plan_id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public EXPECT_FLOW GetEXPECT_FLOWByPID(int prj_plan_id, int obj_id)
        {
            // Several live rows may share a plan and project; only the first match is returned,
            // and the query sets no order.
            Expression exp = EXPECT_FLOW.prj_plan_id == prj_plan_id & EXPECT_FLOW.obj_id == obj_id & EXPECT_FLOW.delete_flag == "0";
            return exp.ListFirst<EXPECT_FLOW>();
        }

        /// <summary>
        /// 按合约规划、项目、转入单据号取得（REMARK 记录“单据号：{id} ”）
        /// </summary>
        /// <param name="prj_plan_id"></param>
        /// <param name="obj_id"></param>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public DataTable GetEXPECT_FLOWByPID(int prj_plan_id, int obj_id, int glide_no)
        {
            // The space after the number keeps ids apart: with glide_no 12 the pattern is '%单据号：12
            // %', which matches a remark holding "单据号：12 " but not one holding "单据号：123 ". Rows
            // come back highest key first.
            string sql = string.Format(@"select * from cost_expect_flow
                                         where delete_flag = '0' and prj_plan_id = {0} and obj_id = {1}
                                           and remark like '%单据号：{2} %'
                                         order by glide_no desc", prj_plan_id, obj_id, glide_no);
            // GetDataSet returns a DataSet; only its first table holds this query's rows.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="expect_flow"></param>
        /// <returns></returns>
        public int CreateEXPECT_FLOW(EXPECT_FLOW expect_flow)
        {
            // Forcing "0" keeps the new row visible to every delete_flag filter in this class.
            expect_flow.DELETE_FLAG = "0";
            return DBContext.Save(expect_flow);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="expect_flow"></param>
        /// <returns></returns>
        public int UpdateEXPECT_FLOW(EXPECT_FLOW expect_flow)
        {
            // Matched by key alone, with no delete_flag condition; only the five fields below
            // change, while GLIDE_NO and DELETE_FLAG keep their stored values.
            Expression exp = EXPECT_FLOW.glide_no == expect_flow.GLIDE_NO;
            return exp.Edit<EXPECT_FLOW>(o =>
            {
                o.IN_FLAG = expect_flow.IN_FLAG;
                o.CURR_SUM = expect_flow.CURR_SUM;
                o.REMARK = expect_flow.REMARK;
                o.OBJ_ID = expect_flow.OBJ_ID;
                o.PRJ_PLAN_ID = expect_flow.PRJ_PLAN_ID;
            });
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public int RemoveEXPECT_FLOW(int glide_no)
        {
            // Soft delete of a single row: the row stays in the table and every read here skips
            // it.
            Expression exp = EXPECT_FLOW.glide_no == glide_no;
            return exp.Edit<EXPECT_FLOW>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 批量移除
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemoveEXPECT_FLOW(List<string> glide_noList)
        {
            // Overload taking the keys as strings; they are compared as one array, so a single
            // Edit flags every listed row.
            Expression exp = EXPECT_FLOW.glide_no == glide_noList.ToArray();
            return exp.Edit<EXPECT_FLOW>(o => o.DELETE_FLAG = "1");
        }
    }
}
