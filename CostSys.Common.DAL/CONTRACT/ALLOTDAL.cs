/*
 * Keeps the contract_allot rows that split a contract across cost objects or companies.
 * GetALLOTList reads a contract's live rows with a display name, CreateALLOT inserts a row with
 * DELETE_FLAG "0", and RemoveALLOT soft-deletes every row of a contract at once.
 */
using System.Linq;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.DAL.CONTRACT
{
    public class ALLOTDAL
    {
        /// <summary>
        /// 调用基础类数据层方法
        /// </summary>
        public ALLOTDAL()
        {
            // Runs the shared CommonDAL connection setup whenever an instance is created.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 取得合同配比成本对象或者合同公司分配比例
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetALLOTList(int contract_id)
        {
            // In the derived table, company ids are shifted by 50000 so one obj_id column can hold
            // either kind of id; for example, company 12 is matched by obj_id 50012. obj_type 1
            // takes the cost-object name and obj_type 0 the company name. The outer join repeats a
            // company once per cost object, and DISTINCT removes the duplicate rows.
            string sql = string.Format(@"select distinct t.*,decode(t.obj_type,1,t1.obj_name,0,t1.company_name) obj_name from contract_allot t,
(select (a.company_id+50000) company_id, b.obj_id, a.company_name,b.obj_name From bas_company a,cost_obj b where a.company_id = b.company_id(+) and a.delete_flag = 0) t1
where (t.obj_id = t1.obj_id or t.obj_id = t1.company_id) and t.contract_id = {0} and delete_flag = 0", contract_id);
            CommonDAL dal = new CommonDAL();
            return dal.GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 删除合同配比成本对象
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public int RemoveALLOT(int contract_id)
        {
            // Matches by contract, not by row id, so one call flags every allotment row of the
            // contract with "1".
            Expression exp = ALLOT.contract_id == contract_id;

            return exp.Edit<ALLOT>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 新建合同配比成本对象
        /// </summary>
        /// <param name="allot"></param>
        /// <returns></returns>
        public int CreateALLOT(ALLOT allot)
        {
            // No id is assigned here; the row is saved with the ids already set on the argument.
            allot.DELETE_FLAG = "0";
            return DBContext.Save(allot);
        }
    }
}
