/*
 * Reads and maintains mid-account rows and reports summed flow amounts against them. Single-table
 * work goes through Smark.Data Expressions with soft deletion: created rows get DELETE_FLAG "0",
 * removal sets it to "1", and the list and by-id reads match only "0". The two DataTable reports
 * run raw SQL through CommonDAL, joining BAS_MID_ACCOUNT to mid_account_flow and summing curr_sum.
 * Both reports return the first table of the result set.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;


namespace CostSys.Common.DAL.BAS
{
    public class MID_ACCOUNTDAL
    {
        public MID_ACCOUNTDAL()
        {
            CommonDAL.InitConnection();
      }
        /// <summary>
        /// get sequence
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_BAS_MID_ACCOUNT.NEXTVAL from dual";
            // Each call consumes a value from the Oracle sequence whether or not the caller then
            // saves a row with it.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());

        }
        /// <summary>获取数据</summary>
        public IList<MID_ACCOUNT> GetAllMID_ACCOUNTList()
        {
            Expression e = MID_ACCOUNT.delete_flag == "0";
            return e.List<MID_ACCOUNT>();
        }
        public DataTable GetMID_ACCOUNTLISTbyCid(int company_id)
        {
            // Sums curr_sum per mid-account for one company, reaching the company through
            // cost_obj. A flow counts only when the account, flow, company and cost object all
            // have delete_flag 0. For example, two live flows of 100 and 50 on one account give
            // one row with curr_sum 150, while a third flow on a deleted cost object is left out.
            string sql = string.Format(@"select  a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name,c.company_name,sum(b.curr_sum) curr_sum 
                                            From BAS_MID_ACCOUNT a,mid_account_flow b,bas_company c,cost_obj d
                                            where a.mid_account_id = b.mid_account_id
                                                and b.obj_id = d.obj_id
                                                and c.company_id = d.company_id
                                                and a.delete_flag = 0 and b.delete_flag = 0 and c.delete_flag = 0 and d.delete_flag = 0 
                                                and c.company_id = {0}
                                                group by a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name, b.mid_account_id,c.company_name", company_id);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetMID_ACCOUNTListByOBJ_ID(int obj_id)
        {
            // Four SELECTs joined by UNION, one for each table a flow's contract_id can point to:
            // contract_info, CONTRACT_CONTACT_FLOW, contract_fee_confirm_flow and
            // contract_fee_approval_flow. Each branch renames its id, display id and name to the
            // contract_* columns so the branches line up. The fourth column carries
            // no_contract_flag from contract_info, or the literal '2', '3' or '4' to mark the
            // source table. Each branch keeps live rows with out_flag 0 whose flow and source row
            // both belong to obj_id, and sums curr_sum per source_flag, contract, glide_no and
            // account.
            string sql = string.Format(@"select b.source_flag, c.contract_id,b.glide_no,c.no_contract_flag, c.contract_display_id,c.contract_name, 
       a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name,sum(b.curr_sum) curr_sum 
From BAS_MID_ACCOUNT a,mid_account_flow b,contract_info c
where a.mid_account_id = b.mid_account_id
    and a.delete_flag = 0 and b.delete_flag = 0
    and c.delete_flag =0 and c.contract_id = b.contract_id
    and b.obj_id ={0}
    and c.obj_id ={0}
    and b.out_flag = 0
    group by b.source_flag,c.contract_id,b.glide_no,c.no_contract_flag, c.contract_display_id,c.contract_name,a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name, b.mid_account_id
union
select b.source_flag, c.contact_id,b.glide_no,'2', c.contact_display_id contract_display_id,c.remark contract_name,
       a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name,sum(b.curr_sum) curr_sum 
From BAS_MID_ACCOUNT a,mid_account_flow b,CONTRACT_CONTACT_FLOW c
where a.mid_account_id = b.mid_account_id
    and a.delete_flag = 0 and b.delete_flag = 0
    and c.delete_flag =0 and c.contact_id = b.contract_id
    and b.obj_id ={0}
    and c.obj_id ={0}
    and b.out_flag = 0
    group by b.source_flag,c.contact_id,b.glide_no, c.contact_display_id,c.remark,a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name, b.mid_account_id
union
select b.source_flag, c.fee_confirm_id contract_id,b.glide_no,'3', c.fee_display_id contract_display_id,c.remark contract_name,
       a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name,sum(b.curr_sum) curr_sum 
From BAS_MID_ACCOUNT a,mid_account_flow b,contract_fee_confirm_flow c
where a.mid_account_id = b.mid_account_id
    and a.delete_flag = 0 and b.delete_flag = 0
    and c.delete_flag =0 and c.fee_confirm_id = b.contract_id
    and b.obj_id ={0}
    and c.obj_id ={0}
    and b.out_flag = 0
    group by b.source_flag,c.fee_confirm_id,b.glide_no, c.fee_display_id,c.remark,a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name, b.mid_account_id
union
select b.source_flag, c.fee_approval_id contract_id,b.glide_no,'4', c.fee_appr_display_id contract_display_id,c.remark contract_name,
       a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name,sum(b.curr_sum) curr_sum 
From BAS_MID_ACCOUNT a,mid_account_flow b,contract_fee_approval_flow c
where a.mid_account_id = b.mid_account_id
    and a.delete_flag = 0 and b.delete_flag = 0
    and c.delete_flag =0 and c.fee_approval_id = b.contract_id
    and b.obj_id ={0}
    and c.obj_id ={0}
    and b.out_flag = 0
    group by b.source_flag,c.fee_approval_id,b.glide_no, c.fee_appr_display_id,c.remark,a.mid_account_id,a.mid_account_display_id,a.mid_account_par_id,a.mid_account_name, b.mid_account_id", obj_id);

            // string.Format puts obj_id into all eight {0} placeholders. UNION also drops any row
            // that comes out identical in two branches.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        public MID_ACCOUNT GetMID_ACCOUNTByID(int mid_account_id)
        {
            // Both conditions must hold, so a soft-deleted account is not found by this lookup.
            Expression e = MID_ACCOUNT.mid_account_id == mid_account_id & MID_ACCOUNT.delete_flag == "0";
            return e.ListFirst<MID_ACCOUNT>();
        }

        /// <summary>更新数据</summary>
        /// <param name="mid_account">数据</param>
        /// <returns>0/1:失败/成功</returns>
        public int UpdateMID_ACCOUNT(MID_ACCOUNT mid_account)
        {
            Expression e = MID_ACCOUNT.mid_account_id == mid_account.MID_ACCOUNT_ID;
            // The match is on the id alone, so this also edits a soft-deleted row. Only display
            // id, name and parent id are copied.
            return e.Edit<MID_ACCOUNT>(o => {
                o.MID_ACCOUNT_DISPLAY_ID = mid_account.MID_ACCOUNT_DISPLAY_ID;
                o.MID_ACCOUNT_NAME = mid_account.MID_ACCOUNT_NAME;
                o.MID_ACCOUNT_PAR_ID = mid_account.MID_ACCOUNT_PAR_ID;
            });
        }


        /// <summary>新建数据</summary>
        /// <param name="mid_account">数据</param>
        /// <returns>0/1:失败/成功</returns>
        public int CreateMID_ACCOUNT(MID_ACCOUNT mid_account)
        {
            // Forced to "0" so the new row is visible to the reads above, which match only
            // DELETE_FLAG "0".
            mid_account.DELETE_FLAG = "0";
            return DBContext.Save(mid_account);
        }

        /// <summary>删除数据</summary>
        /// <param name="mid_account_idList">数据ID列表</param>
        public int RemoveMID_ACCOUNT(List<string> mid_account_idList)
        {
            // Comparing the column to an array matches every id in the list.
            Expression e = MID_ACCOUNT.mid_account_id == mid_account_idList.ToArray();
            // A soft delete: rows stay in the table with DELETE_FLAG "1" and drop out of every
            // read in this class.
            return e.Edit<MID_ACCOUNT>(o => { o.DELETE_FLAG = "1"; });
        }
        public int RemoveMID_ACCOUNT(int mid_account_id)
        {
            Expression e = MID_ACCOUNT.mid_account_id == mid_account_id;
            return e.Edit<MID_ACCOUNT>(o => { o.DELETE_FLAG = "1"; });
        }
    }
}
