/*
 * Reads and maintains pro_contract_plan_account rows, which hold per-account amounts under a
 * pro_contract_plan row. Entity reads use Smark.Data expressions with the delete_flag "0" filter,
 * and removal only sets DELETE_FLAG to "1". The DataTable methods build Oracle SQL. Several of
 * them first check whether bas_yt_account has live rows for the obj_id. If it does, they join
 * accounts through bas_yt_account.yt_id and label them with both names; otherwise they join
 * bas_cost_account directly by account_id. The columns a caller receives therefore depend on that
 * check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities.PRO;
using Smark.Data;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// CONTRACT_PLAN_ACCOUNT参数数据访问
    /// </summary>
    public class CONTRACT_PLAN_ACCOUNTDAL
    {
        public CONTRACT_PLAN_ACCOUNTDAL()
        {
            // Construction calls CommonDAL.InitConnection before any query method can run.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取序列
        /// </summary>
        public int GetSequence()
        {
            string strSql = "select S_PRO_CONTRACT_PLAN_ACCOUNT.NEXTVAL from dual";

            CommonDAL common = new CommonDAL();
            // Same Decimal-to-int conversion through a string as the other sequence readers; a
            // value past the int range makes int.Parse throw.
            return int.Parse(common.QueryResult<Decimal>(strSql).ToString());
        }

        /// <summary>
        /// 查询表CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public IList<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT> GetAllCONTRACT_PLAN_ACCOUNTList()
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT.delete_flag == "0";

            return exp.List<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT>();
        }

        /// <summary>
        /// 根据主键id查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT GetCONTRACT_PLAN_ACCOUNTByID(int id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT.id == id
                                                                                    &
                                                                  CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT.delete_flag == "0";

            return exp.ListFirst<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT>();
        }

        /// <summary>
        /// 根据PCP_ID查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public IList<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT> GetCONTRACT_PLAN_ACCOUNTByPCP_ID(int pcp_id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT.pcp_id == pcp_id
                                                                                    &
                                                                  CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT.delete_flag == "0";

            // Returns every live account row of one pcp_id; the delete_flag of the parent
            // pro_contract_plan row is not checked.
            return exp.List<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT>();
        }

        /// <summary>
        /// 根据ACCOUNT_ID查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public DataTable GetCONTRACT_PLAN_ACCOUNTByACCOUNT_ID(int account_id)
        {
            // With no group by, the sum always yields exactly one row. Its plan_all_sum is null
            // when the account_id has no live rows, so callers get DBNull rather than an empty
            // table.
            string strSql = string.Format(@"select sum(plan_all_sum) plan_all_sum From pro_contract_plan_account where account_id = {0} and delete_flag = 0", account_id);

            CommonDAL common = new CommonDAL();
            DataSet output = common.GetDataSet(strSql);
            return output.Tables[0];
        }

        /// <summary>
        /// 根据PCP_ID查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public DataTable GetCONTRACT_PLAN_ACCOUNTByPCP_ID_DT(int pcp_id, int obj_id)
        {
            /*查询是否虚拟合同段*/
            string strSql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            CommonDAL common = new CommonDAL();
            // Only whether this result has rows matters: a non-empty table selects the
            // bas_yt_account branch, and the rows themselves are not used further.
            DataTable dt = common.GetDataSet(strSql).Tables[0];

            string strSql2 = "";
            if (dt != null && dt.Rows.Count > 0)
            {
                // cost_active is the planned total minus the excepted amount minus the live
                // contract_plan amounts drawn on this account row, each null counted as 0. For
                // example, plan_all_sum 100, except_sum 10 and contract_plan amounts 20 and 10
                // give 60. ACCOUNT_NAME joins the cost account name and the yt name with " - ",
                // and b.obj_id = e.obj_id keeps only bas_yt_account rows of the plan's own obj_id.
                strSql2 = string.Format(@"select  a.id, a.pcp_id, a.delete_flag, a.account_id, a.oper_id, a.oper_time, a.k2_flag, a.k2_time, 
                                                a.plan_all_sum,a.plan_sum,
                                                nvl(a.plan_all_sum,0) -nvl(a.except_sum,0) -(select nvl(sum(curr_plan_sum),0) From contract_plan where pro_plan_id = a.id and delete_flag = 0) cost_active,
                                                a.except_sum, a.remark,c.account_name || ' - ' ||b.yt_name ACCOUNT_NAME,b.yt_display_id ACCOUNT_DISPLAY_ID
                                            From pro_contract_plan_account a,bas_yt_account b,bas_cost_account c ,pro_contract_plan e
                                            where a.account_id = b.yt_id and a.pcp_id = e.pcp_id
                                              and a.delete_flag = '0' and b.delete_flag = '0'
                                              and b.account_id = c.account_id
                                              and b.obj_id = e.obj_id
                                              and a.pcp_id = '{0}'
                                            order by b.yt_display_id", pcp_id);
            }
            else
            {
                // This branch selects every column of both tables, so it has no cost_active,
                // ACCOUNT_NAME or ACCOUNT_DISPLAY_ID aliases and its columns differ from the other
                // branch.
                strSql2 = string.Format(@"select * From pro_contract_plan_account a,bas_cost_account b
                                                where a.account_id = b.account_id
                                                and a.delete_flag = '0' and b.delete_flag = '0'
                                                and a.pcp_id = '{0}'",pcp_id);
            }

            
            DataSet output = common.GetDataSet(strSql2);
            return output.Tables[0];
        }

        /// <summary>
        /// 根据PCPA_ID查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public DataTable GetCONTRACT_PLAN_ACCOUNTByPCPA_ID(int pcpa_id, int obj_id)
        {
            /*查询是否虚拟合同段*/
            string strSql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            CommonDAL common = new CommonDAL();
            DataTable dt = common.GetDataSet(strSql).Tables[0];

            string strSql2 = "";
            if (dt != null && dt.Rows.Count > 0)
            {
                // Same shape as the yt branch of GetCONTRACT_PLAN_ACCOUNTByPCP_ID_DT, but it
                // filters on the account row's own id and adds plan_name by joining
                // bas_contract_plan.
                strSql2 = string.Format(@"select  f.plan_name,a.id, a.pcp_id, a.delete_flag, a.account_id, a.oper_id, a.oper_time, a.k2_flag, a.k2_time, 
                                                a.plan_all_sum,a.plan_sum,
                                                nvl(a.plan_all_sum,0) -nvl(a.except_sum,0) -(select nvl(sum(curr_plan_sum),0) From contract_plan where pro_plan_id = a.id and delete_flag = 0) cost_active,
                                                a.except_sum, a.remark,c.account_name || ' - ' ||b.yt_name ACCOUNT_NAME,b.yt_display_id ACCOUNT_DISPLAY_ID
                                            From pro_contract_plan_account a,bas_yt_account b,bas_cost_account c ,pro_contract_plan e,bas_contract_plan f
                                            where a.account_id = b.yt_id and a.pcp_id = e.pcp_id and e.plan_id = f.plan_id
                                              and a.delete_flag = '0' and b.delete_flag = '0'
                                              and b.account_id = c.account_id
                                              and b.obj_id = e.obj_id
                                              and a.id = '{0}'
                                            order by b.yt_display_id", pcpa_id);
            }
            else
            {
                strSql2 = string.Format(@"select * From pro_contract_plan_account a,bas_cost_account b
                                                where a.account_id = b.account_id
                                                and a.delete_flag = '0' and b.delete_flag = '0'
                                                and a.id = '{0}'", pcpa_id);
            }


            DataSet output = common.GetDataSet(strSql2);
            return output.Tables[0];
        }

        /// <summary>
        /// 根据标段ID查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public DataTable GetCONTRACT_PLAN_ACCOUNTByOID(int obj_id)
        {
            string strSql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0",obj_id);

            CommonDAL common = new CommonDAL();
            DataTable dt = common.GetDataSet(strSql).Tables[0];

            string strSql2 = "";
            if (dt != null && dt.Rows.Count > 0)
            {
                // The bas_yt_account branch groups rows per base account. Its plan_all_sum
                // therefore totals every live plan of the obj_id and every yt entry of that
                // account; for example, two yt entries of one account holding 40 and 60 give a
                // single row of 100.
                strSql2 = string.Format(@"select d.account_id,sum(a.plan_all_sum) plan_all_sum,d.account_name From pro_contract_plan_account a ,pro_contract_plan b,bas_yt_account c,bas_cost_account d
where a.pcp_id = b.pcp_id and a.account_id = c.yt_id and b.obj_id = {0} and a.delete_flag = 0 and b.delete_flag = 0 and c.delete_flag = 0 and c.account_id = d.account_id
group by d.account_id,d.account_name",obj_id);
            }
            else
            {
                // This branch returns one ungrouped detail row per plan account with its cost
                // account name and display id, so the two branches differ in both row count and
                // columns.
                strSql2 = string.Format(@"select a.*,c.account_name,c.account_display_id From pro_contract_plan_account a ,pro_contract_plan b,bas_cost_account c
where a.pcp_id = b.pcp_id and a.account_id = c.account_id and b.obj_id = {0} and a.delete_flag = 0 and b.delete_flag = 0 and c.delete_flag = 0", obj_id);

            }

            DataSet output = common.GetDataSet(strSql2);
            return output.Tables[0];
        }

        /// <summary>
        /// 根据PCP_ID查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public DataTable GetCONTRACT_PLAN_ACCOUNTByPCPID(int pcp_id, int obj_id)
        {
            string strSql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);

            CommonDAL common = new CommonDAL();
            DataTable dt = common.GetDataSet(strSql).Tables[0];

            string strSql2 = "";
            if (dt != null && dt.Rows.Count > 0)
            {
                // The inner query lists the live account rows of the pcp_id with a combined name.
                // The left join adds contract_plan totals grouped by pro_plan_id and source_flag,
                // leaving out source_flag 6, so an account row repeats once per distinct
                // source_flag and appears once with null totals if it has none. The (+) outer join
                // adds the cost_expect_flow total per plan account; type is '0' when that total is
                // missing or zero and '1' otherwise.
                strSql2 = string.Format(@"select aaa.*,t.curr_sum,case nvl(t.curr_sum,0) when 0 then '0' else '1' end type
                                            From (select * From (select a.*,b.yt_display_id account_display_id,c.account_name||'-'||b.yt_name account_name From pro_contract_plan_account a,bas_yt_account b,bas_cost_account c
                                                where a.account_id = b.yt_id and b.account_id = c.account_id
                                                and a.delete_flag = '0' and b.delete_flag = '0' and c.delete_flag = 0 and a.pcp_id = {0}) aa 
                                            left join (select pro_plan_id,source_flag,sum(curr_plan_sum) curr_plan_sum From contract_plan where delete_flag = 0 and source_flag <> 6 group by pro_plan_id,source_flag) bb 
                                            on aa.id=bb.pro_plan_id) aaa,(select sum(curr_sum) curr_sum,prj_plan_id From cost_expect_flow where delete_flag = '0' group by prj_plan_id) t
                                            where aaa.id = t.prj_plan_id(+)", pcp_id);
            }
            else
            {
                // Here contract_plan rows are joined one by one without grouping. An account row
                // repeats once per live contract_plan row pointing at it, and no curr_sum or type
                // column is produced.
                strSql2 = string.Format(@"select * From (select a.*,b.account_display_id,b.account_name From pro_contract_plan_account a,bas_cost_account b
                                                            where a.account_id = b.account_id
                                                            and a.delete_flag = '0' and b.delete_flag = '0' and a.pcp_id = {0}) aa 
                                                        left join contract_plan bb on aa.id=bb.pro_plan_id and bb.delete_flag = 0", pcp_id);
            }

            DataSet output = common.GetDataSet(strSql2);
            return output.Tables[0];
        }

        /// <summary>
        /// 根据合同ID查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public DataTable GetCONTRACT_PLAN_ACCOUNTByCID(int contract_id)
        {   
            // Yields one row per live contract_plan row of the contract, so an account row drawn
            // on by two contract_plan rows appears twice.
            string strSql = string.Format(@"select a.* From pro_contract_plan_account a,contract_plan b
                                                where a.id = b.pro_plan_id and a.delete_flag = 0 and b.delete_flag = 0 and b.contract_id = {0}", contract_id);
 
            CommonDAL common = new CommonDAL();
            DataSet output = common.GetDataSet(strSql);
            return output.Tables[0];
        }

        /// <summary>
        /// 根据合同ID查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public DataTable GetCONTRACT_PLAN_ACCOUNTByCID_S(int contract_id,string source_flag)
        {
            // Single quotes in source_flag are doubled so the value stays one SQL literal.
            string strSql = string.Format(@"select a.* From pro_contract_plan_account a,contract_plan b
                                                where a.id = b.pro_plan_id and a.delete_flag = 0 and b.delete_flag = 0 
                                                   and b.contract_id = {0} and b.source_flag = '{1}'", contract_id, source_flag == null ? null : source_flag.Replace("'", "''"));

            CommonDAL common = new CommonDAL();
            DataSet output = common.GetDataSet(strSql);
            return output.Tables[0];
        }

        /// <summary>
        /// 根据OBJ_ID查询CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public DataTable GetCONTRACT_PLAN_ACCOUNTByO_ID(int obj_id)
        {
            // An account row matches a pro_cost_plan row of the obj_id through either that row's
            // yt_id or its account_id. A row matching several pro_cost_plan rows appears once per
            // match, with account_par_id carrying that pro_cost_plan account_id. Only rows with
            // k2_flag '2' are returned.
            string strSql = string.Format(@"select e.account_id account_par_id, t.* From pro_contract_plan_account t,pro_cost_plan e 
                                               where (t.account_id = e.yt_id or t.account_id = e.account_id)
                                                 and e.obj_id = {0}  and t.delete_flag = 0 and e.delete_flag = 0 and t.k2_flag = '2'", obj_id);

            CommonDAL common = new CommonDAL();
            DataSet output = common.GetDataSet(strSql);
            return output.Tables[0];
        }


        /// <summary>
        /// 更新表CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public int UpdateCONTRACT_PLAN_ACCOUNT(CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT contract_plan_account)
        {
            // Keyed on id alone, without a delete_flag filter. Every editable column except
            // DELETE_FLAG is copied, so this method never revives a soft-deleted row.
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT.id == contract_plan_account.ID;
            return exp.Edit<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT>(
                o =>
                {
                    o.PCP_ID = contract_plan_account.PCP_ID;
                    o.ACCOUNT_ID = contract_plan_account.ACCOUNT_ID;
                    o.OPER_ID = contract_plan_account.OPER_ID;
                    o.OPER_TIME = contract_plan_account.OPER_TIME;
                    o.K2_FLAG = contract_plan_account.K2_FLAG;
                    o.K2_TIME = contract_plan_account.K2_TIME;
                    o.PLAN_SUM = contract_plan_account.PLAN_SUM;
                    o.PLAN_ALL_SUM = contract_plan_account.PLAN_ALL_SUM;
                    o.EXCEPT_SUM = contract_plan_account.EXCEPT_SUM;
                    o.REMARK = contract_plan_account.REMARK;
                });
        }

        public int UpdateCONTRACT_PLAN_ACCOUNT_TZ(CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT contract_plan_account)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT.id == contract_plan_account.ID;
            // Changes only PLAN_SUM. PLAN_ALL_SUM and EXCEPT_SUM, which the cost_active
            // expressions above use, stay as stored.
            return exp.Edit<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT>(
                o =>
                {
                    o.PLAN_SUM = contract_plan_account.PLAN_SUM;
                });
        }

        /// <summary>
        /// 插入表CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public int CreateCONTRACT_PLAN_ACCOUNT(CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT contract_plan_account)
        {
            // Forces the new row live so that the delete_flag "0" reads return it.
            contract_plan_account.DELETE_FLAG = "0";
            return DBContext.Save(contract_plan_account);
        }

        /// <summary>
        /// 删除表CONTRACT_PLAN_ACCOUNT的数据
        /// </summary>
        public int RemoveCONTRACT_PLAN_ACCOUNT(int id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT.id == id;
            // The row stays in the table; the sums and listings above stop counting it because
            // each filters on delete_flag 0.
            return exp.Edit<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT>(
                o =>
                {
                    o.DELETE_FLAG = "1";
                });
        }
    }
}
