/*
 * Reads and writes the PRO_COST_CONTROL table in two ways. Smark.Data expressions on the
 * COST_CONTROL entity handle single-table reads, saves and edits. Raw Oracle SQL through CommonDAL
 * handles queries that join account tables and return a DataTable. Nothing here deletes a row:
 * every read filters on delete_flag '0', and both remove methods set the flag to '1'. New ids come
 * from the S_PRO_COST_CONTROL sequence.
 */
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 成本控制（PRO_COST_CONTROL）
    /// </summary>
    public class COST_CONTROLDAL
    {
        public COST_CONTROLDAL()
        {
            // Each instance calls CommonDAL.InitConnection before any other member runs, so the
            // Expression and DBContext calls below, which take no connection argument, run after
            // it.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_CONTROL.NEXTVAL from dual";
            // The sequence value arrives as a decimal and is passed through its string form into
            // int.Parse, so a value above int.MaxValue makes int.Parse throw OverflowException.
            // Each call uses up one sequence number, even if no row is saved with it.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<COST_CONTROL> GetAllCOST_CONTROLList()
        {
            Expression exp = COST_CONTROL.delete_flag == "0";
            return exp.List<COST_CONTROL>();
        }

        /// <summary>
        /// 按ID取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public COST_CONTROL GetCOST_CONTROLByID(int id)
        {
            Expression exp = COST_CONTROL.id == id & COST_CONTROL.delete_flag == "0";
            return exp.ListFirst<COST_CONTROL>();
        }

        /// <summary>
        /// 按科目、项目取得
        /// </summary>
        /// <param name="account_id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public COST_CONTROL GetCOST_CONTROLByABID(int account_id, int obj_id)
        {
            // Looks up by the pair account_id and obj_id, the same key UpdateCOST_CONTROL edits
            // by. If several live rows share the pair, only the first one returned is seen.
            Expression exp = COST_CONTROL.account_id == account_id & COST_CONTROL.obj_id == obj_id & COST_CONTROL.delete_flag == "0";
            return exp.ListFirst<COST_CONTROL>();
        }

        /// <summary>
        /// 按项目取得（含科目）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTROLByOID(int obj_id)
        {
            // This is an inner join to bas_cost_account, so a control row whose account_id has no
            // account row is left out. The account's parent id comes back beside its name and
            // display id.
            string sql = string.Format(@"select a.*,b.account_name,b.account_display_id,b.account_par_id
                                         from pro_cost_control a,bas_cost_account b
                                         where a.account_id = b.account_id and a.delete_flag = '0' and a.obj_id = {0}
                                         order by b.account_display_id", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按项目、合约规划科目（PRO_CONTRACT_PLAN_ACCOUNT.ID）取得
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="pcpa_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTROLByOPID(int obj_id, int pcpa_id)
        {
            // Walks from the contract plan account row b to a cost account. b.account_id is
            // matched to bas_yt_account.yt_id, and that row's account_id is matched to the control
            // row. The pcpa_id therefore selects a bas_yt_account row, and the result is the
            // project's live control rows for the account it maps to.
            string sql = string.Format(@"select a.* from pro_cost_control a,pro_contract_plan_account b,bas_yt_account c
                                         where b.account_id = c.yt_id and c.account_id = a.account_id
                                           and a.delete_flag = '0' and a.obj_id = {0} and b.id = {1}", obj_id, pcpa_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按项目、科目取得（含科目）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTROLByOAID(int obj_id, int account_id)
        {
            string sql = string.Format(@"select a.*,b.account_name,b.account_display_id,b.account_par_id
                                         from pro_cost_control a,bas_cost_account b
                                         where a.account_id = b.account_id and a.delete_flag = '0'
                                           and a.obj_id = {0} and a.account_id = {1}", obj_id, account_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="cost_control"></param>
        /// <returns></returns>
        public int CreateCOST_CONTROL(COST_CONTROL cost_control)
        {
            // Forces every new row live, whatever the caller set, so it shows up in the reads
            // above.
            cost_control.DELETE_FLAG = "0";
            return DBContext.Save(cost_control);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="cost_control"></param>
        /// <returns></returns>
        public int UpdateCOST_CONTROL(COST_CONTROL cost_control)
        {
            // Matches by account and project rather than by id, so every live row with that pair
            // gets the seven copied fields. Any field not assigned below keeps its stored value.
            Expression exp = COST_CONTROL.account_id == cost_control.ACCOUNT_ID & COST_CONTROL.obj_id == cost_control.OBJ_ID & COST_CONTROL.delete_flag == "0";
            return exp.Edit<COST_CONTROL>(o =>
            {
                o.K2_FLAG = cost_control.K2_FLAG;
                o.K2_TIME = cost_control.K2_TIME;
                o.OPER_ID = cost_control.OPER_ID;
                o.OPER_TIME = cost_control.OPER_TIME;
                o.CONTROL_ID = cost_control.CONTROL_ID;
                o.CONTROL_FLAG = cost_control.CONTROL_FLAG;
                o.CONTROL_TYPE = cost_control.CONTROL_TYPE;
            });
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveCOST_CONTROL(List<string> idList)
        {
            // Soft delete: the rows whose ids the list names get delete_flag '1' and drop out of
            // every read here.
            Expression exp = COST_CONTROL.id == idList.ToArray();
            return exp.Edit<COST_CONTROL>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 按项目、科目移除
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <returns></returns>
        public int RemoveCOST_CONTROLByOAID(int obj_id, int account_id)
        {
            // This filter has no delete_flag term, so rows already removed for the pair are
            // matched again and keep '1'.
            Expression exp = COST_CONTROL.obj_id == obj_id & COST_CONTROL.account_id == account_id;
            return exp.Edit<COST_CONTROL>(o => o.DELETE_FLAG = "1");
        }
    }
}
