/*
 * Reads, edits and soft-deletes pro_contract_plan rows, each tying a plan from bas_contract_plan
 * to an obj_id, and merges several such rows into one. Simple reads and writes use Smark.Data
 * expressions on the CONTRACT_PLAN entity, and every read filters delete_flag "0". The grid query
 * and the merge build Oracle SQL text instead. Removing only flips DELETE_FLAG to "1", so a read
 * without that filter would show removed rows. The merge runs all of its statements on one
 * OracleOperator transaction, and its finally block commits or rolls back depending on whether an
 * error message was recorded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.PRO;
using CostSys.Business.Entities.PRO;
using Smark.Data;
using CostSys.Common.DAL.BAS;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// CONTRACT_PLAN参数数据访问
    /// </summary>
    public class CONTRACT_PLANDAL
    {
        public CONTRACT_PLANDAL()
        {
            // Every instance calls CommonDAL.InitConnection here, so it has run before any method
            // of the object is used.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取序列
        /// </summary>
        public int GetSequence()
        {
            string strSql = "select S_PRO_CONTRACT_PLAN.NEXTVAL from dual";

            CommonDAL common = new CommonDAL();
            // The sequence value comes back as a Decimal and reaches int through its string form.
            // For example, 1045m becomes "1045" and then 1045; a value beyond the int range makes
            // int.Parse throw.
            return int.Parse(common.QueryResult<Decimal>(strSql).ToString());
        }

        /// <summary>
        /// 查询表CONTRACT_PLAN的数据
        /// </summary>
        public IList<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN> GetAllCONTRACT_PLANList()
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN.delete_flag == "0";

            return exp.List<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN>();
        }

        /// <summary>
        /// 根据主键pcp_id查询CONTRACT_PLAN的数据
        /// </summary>
        public CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN GetCONTRACT_PLANByID(int pcp_id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN.pcp_id == pcp_id
                                                                                    &
                                                                  CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN.delete_flag == "0";

            return exp.ListFirst<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN>();
        }

        /// <summary>
        /// 根据计划ID查询CONTRACT_PLAN的数据
        /// </summary>
        public IList<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN> GetCONTRACT_PLANByPLANID(int plan_id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN.plan_id == plan_id
                                                                                    &
                                                                  CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN.delete_flag == "0";

            return exp.List<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN>();
        }

        /// <summary>
        /// 根据标段ID查询CONTRACT_PLAN的数据
        /// </summary>
        public IList<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN> GetCONTRACT_PLANByOID(int obj_id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN.obj_id == obj_id
                                                                                    &
                                                                  CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN.delete_flag == "0";

            return exp.List<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN>();
        }

        /// <summary>
        /// 根据标段ID查询CONTRACT_PLAN的数据
        /// </summary>
        public DataTable GetCONTRACT_PLANByOID_DT(int obj_id)
        {
            // HYGH_K2_FLAG averages k2_flag over the row's live accounts. All 2 gives 2; all 0, or
            // no accounts (nvl), gives 0; a mix such as 0 and 2, averaging 1, gives 1.
            // PLAN_ALL_SUM is the sum over the same accounts, 0 when there are none, and rows are
            // sorted by the plan's display id.
            string strSql = string.Format(@"select a.*,b.plan_name,b.plan_display_id,
case nvl((select avg(k2_flag) From pro_contract_plan_account where delete_flag = 0 and pcp_id = a.pcp_id),0) when 2 then 2 when 0 then 0 else 1 end HYGH_K2_FLAG ,
nvl((select sum(c.PLAN_ALL_SUM) From pro_contract_plan_account c where c.delete_flag = 0 and c.pcp_id = a.pcp_id),0) PLAN_ALL_SUM
From pro_CONTRACT_PLAN a ,bas_contract_plan b 
where a.plan_id = b.plan_id and a.obj_id = '{0}' and a.delete_flag = 0 and b.delete_flag = 0 order by plan_display_id",obj_id);

            CommonDAL common = new CommonDAL();
            DataSet output = common.GetDataSet(strSql);
            return output.Tables[0];
        }

        /// <summary>
        /// 更新表CONTRACT_PLAN的数据
        /// </summary>
        public int UpdateCONTRACT_PLAN(CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN contract_plan)
        {
            // Matches on pcp_id alone, without the delete_flag filter, so a soft-deleted row is
            // edited too. Only the four assigned columns change and DELETE_FLAG stays as stored.
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN.pcp_id == contract_plan.PCP_ID;
            return exp.Edit<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN>(
                o => {
                    o.OBJ_ID = contract_plan.OBJ_ID;
                    o.PLAN_ID = contract_plan.PLAN_ID;
                    o.OPER_ID = contract_plan.OPER_ID;
                    o.OPER_TIME = contract_plan.OPER_TIME;
                });
        }


        /// <summary>
        /// 插入表CONTRACT_PLAN的数据
        /// </summary>
        public int CreateCONTRACT_PLAN(CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN contract_plan)
        {
           contract_plan.DELETE_FLAG = "0";
           return DBContext.Save(contract_plan);
        }

        /// <summary>
        /// 删除表CONTRACT_PLAN的数据
        /// </summary>
        public int RemoveCONTRACT_PLAN(int pcp_id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN.pcp_id == pcp_id;
            return exp.Edit<CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN>(
                o => {
                    o.DELETE_FLAG = "1";
                });
        }

        /// <summary>
        /// 合并项目计划
        /// </summary>
        public int MergeCONTRACT_PLAN(List<CONTRACT_PLANEntity> lst)
        {
            // The merge inserts one bas_contract_plan row named after all merged plans and one
            // pro_contract_plan row pointing to it. It then moves every account of the old rows to
            // the new pcp_id and soft-deletes the old rows. It returns the number of statements
            // run, 2 plus 2 per entry (3 entries give 8), or -1 on any failure.
            OracleOperator op = new OracleOperator();
            string errlog = "";
            int ret_sum = 0;
            int sequence ;

            try
            {
                op.BeginTransaction();
                //获取标段
                string obj_name = string.Empty;
                int obj_id = 0;
                foreach (CONTRACT_PLANEntity entity in lst)
                {
                    // The new row takes the obj_id of the last entry, so entries with different
                    // obj_ids all end up under that one.
                    obj_id = entity.OBJ_ID;
                    obj_name += entity.PLAN_NAME + ",";
                }
                // Strips the trailing comma, so "A,B," becomes "A,B". With an empty list the
                // string is empty and Substring throws; the catch records the message, the
                // transaction rolls back and -1 is returned.
                obj_name = obj_name.Substring(0, obj_name.Length - 1);

                //添加到项目库
                int plan_id = new CostSys.Common.DAL.BAS.CONTRACT_PLANDAL().GetSequence();

                // plan_display_id is worked out inside the insert as the current maximum plus one,
                // turned back into text. The name gets the merge prefix, with single quotes
                // doubled so it stays one SQL literal. oper_id is fixed at 1 and oper_time is a
                // yyyyMMddHHmmss string.
                string new_bas_sql = string.Format(@"insert into bas_contract_plan  (plan_id, delete_flag, plan_name, plan_display_id, oper_id, oper_time)
                                                                    values  ({0}, '0', '{1}', (select to_char(max(plan_display_id)+1) From bas_contract_plan), 1, '{2}')", plan_id, ("合并：" + obj_name).Replace("'", "''"), DateTime.Now.ToString("yyyyMMddHHmmss"));

                OracleOperator.ExecuteNonQuery(op, new_bas_sql, ref errlog);
                // A non-empty errlog after ExecuteNonQuery counts as failure. Returning with
                // errlog set makes the finally block roll back everything executed so far.
                if (!string.IsNullOrEmpty(errlog))
                {
                    return -1;
                }
                ret_sum++;



                // The new pcp_id is fetched before the loop because every account move below
                // points at it.
                sequence = GetSequence();
                //添加到标段库
                string new_pro_sql = string.Format(@"insert into pro_contract_plan  (pcp_id, delete_flag, obj_id, plan_id, oper_id, oper_time)
                                                                values  ({0}, '0', {1}, {2}, 1, '{3}')", sequence, obj_id, plan_id, DateTime.Now.ToString("yyyyMMddHHmmss"));

                OracleOperator.ExecuteNonQuery(op, new_pro_sql, ref errlog);
                if (!string.IsNullOrEmpty(errlog))
                {
                    return -1;
                }
                ret_sum++;


                foreach (CONTRACT_PLANEntity entity in lst)
                {
                    // Each old row's accounts are moved before that row is soft-deleted. Both
                    // steps share the transaction, so a failure part-way undoes all of them
                    // together.
                    string move_sql = string.Format(@"update pro_contract_plan_account set pcp_id  = {0} where pcp_id = {1}", sequence, entity.PCP_ID);

                    OracleOperator.ExecuteNonQuery(op, move_sql, ref errlog);
                    if (!string.IsNullOrEmpty(errlog))
                    {
                        return -1;
                    }
                    ret_sum++;


                    string del_sql = string.Format(@"update pro_contract_plan set delete_flag  = '1' where pcp_id = {0}", entity.PCP_ID);

                    OracleOperator.ExecuteNonQuery(op, del_sql, ref errlog);
                    if (!string.IsNullOrEmpty(errlog))
                    {
                        return -1;
                    }
                    ret_sum++;
                    
                }

                return ret_sum;
            }
            catch (Exception ex)
            {
                errlog = ex.Message;
                return -1;
            }
            finally
            {
                // Only errlog decides between commit and rollback: each failure path above stores
                // a message in it, and the success path leaves it empty. The connection is closed
                // either way.
                if (string.IsNullOrEmpty(errlog))
                {
                    op.CommitTransaction();
                }
                else
                {
                    op.RollbackTransaction();
                }
                op.CloseConn();
            }
        }
    }
}
