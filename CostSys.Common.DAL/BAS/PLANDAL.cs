/*
 * Reads and maintains plan rows through Smark.Data, with soft deletion on DELETE_FLAG. Creation
 * sets "0", both remove overloads set "1", and the read methods match only "0". GetSequence draws
 * the next value of the Oracle sequence S_BAS_PLAN for new ids.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;


namespace CostSys.Common.DAL.BAS
{
    public class PLANDAL
    {
        public PLANDAL()
        {
            CommonDAL.InitConnection();
      }
        public int GetSequence()
        {
            string sql = "select S_BAS_PLAN.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());

        }
        public IList<CostSys.DataAccess.Entities.BAS.PLAN> GetAllPLANList()
        {
            Expression e = PLAN.delete_flag == "0";
            // The raw ORDER BY is appended after the delete-flag condition, so the list comes back
            // sorted by display id in ascending order.
            e.AddSql("ORDER BY PLAN_DISPLAY_ID ASC");
            return e.List<PLAN>();
        }
        public PLAN GetPLANByID(int plan_id)
        {
            Expression e = PLAN.plan_id == plan_id & PLAN.delete_flag == "0";
            return e.ListFirst<PLAN>();
        }
        public PLAN GetPLANByDID(string plan_display_id)
        {
            Expression e = PLAN.plan_display_id == plan_display_id & PLAN.delete_flag == "0";
            return e.ListFirst<PLAN>();
        }
        /// <summary>
        /// Returns every live plan under the account; the list may be empty.
        /// </summary>
        public IList<PLAN> GetPLANByAID(int account_id)
        {
            Expression e = PLAN.account_id == account_id & PLAN.delete_flag == "0";
            return e.List<PLAN>();
        }

        public int UpdatePLAN(PLAN plan)
        {
            // The key is plan_id alone, so a soft-deleted plan can still be edited. Display id,
            // name, account and operator fields are copied.
            Expression e = PLAN.plan_id == plan.PLAN_ID;
            return e.Edit<PLAN>(o => {
            o.PLAN_DISPLAY_ID = plan.PLAN_DISPLAY_ID;
            o.PLAN_NAME = plan.PLAN_NAME;
            o.ACCOUNT_ID = plan.ACCOUNT_ID;
            o.OPER_ID = plan.OPER_ID;
            o.OPER_TIME = plan.OPER_TIME;
            });
        }
        public int CreatePLAN(PLAN plan)
        {
            // Set here so the new plan is visible to the reads above, which match only "0".
            plan.DELETE_FLAG = "0";
            return DBContext.Save(plan);
        }

        public int RemovePLAN(List<string> plan_idList)
        {
            Expression e = PLAN.plan_id == plan_idList.ToArray();
            return e.Edit<PLAN>(o => { o.DELETE_FLAG = "1"; });
        }
        public int RemovePLAN(int plan_id)
        {
            Expression e = PLAN.plan_id == plan_id;
            return e.Edit<PLAN>(o => { o.DELETE_FLAG = "1"; });
        }
    }
}
