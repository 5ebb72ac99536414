/*
 * Reads and maintains pro_cost_account rows, each linking an obj_id to a base cost account.
 * Smark.Data expressions handle entity reads, updates, inserts and soft deletes, and one SQL query
 * adds names from bas_cost_account. Every read keeps only delete_flag "0" rows, and removal sets
 * DELETE_FLAG to "1". Updates find rows by the obj_id and account_id pair rather than by id.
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
    /// COST_ACCOUNT参数数据访问
    /// </summary>
    public class COST_ACCOUNTDAL
    {
        public COST_ACCOUNTDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取序列
        /// </summary>
        public int GetSequence()
        {
            string strSql = "select S_PRO_COST_ACCOUNT.NEXTVAL from dual";

            CommonDAL common = new CommonDAL();
            // Same Decimal-to-int conversion through a string as the other sequence readers; a
            // value past the int range makes int.Parse throw.
            return int.Parse(common.QueryResult<Decimal>(strSql).ToString());
        }

        /// <summary>
        /// 查询表COST_ACCOUNT的数据
        /// </summary>
        public IList<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT> GetAllCOST_ACCOUNTList()
        {
            Expression exp =
                CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.delete_flag == "0";

            return exp.List<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT>();
        }

        /// <summary>
        /// 根据主键ID查询COST_ACCOUNT的数据
        /// </summary>
        public CostSys.DataAccess.Entities.PRO.COST_ACCOUNT GetCOST_ACCOUNTByID(int id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.id == id
                                                                                    &
                                                                  CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.delete_flag == "0";

            return exp.ListFirst<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT>();
        }

        /// <summary>
        /// 根据obj_id查询COST_ACCOUNT的数据
        /// </summary>
        public IList<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT> GetAllCOST_ACCOUNTListByOID(int obj_id)
        {
            Expression exp =
                CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.delete_flag == "0"
                &
                CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.obj_id == obj_id;

            return exp.List<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT>();
        }

        /// <summary>
        /// 根据account_id查询表COST_ACCOUNT的数据
        /// </summary>
        public CostSys.DataAccess.Entities.PRO.COST_ACCOUNT GetCOST_ACCOUNTByAID(int account_id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.account_id == account_id
                                                                                    &
                                                                  CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.delete_flag == "0";

            // Filters on account_id alone. When several obj_ids use the same account, only the
            // first row the query returns comes back.
            return exp.ListFirst<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT>();
        }

        /// <summary>
        /// 根据obj_id和account_id查询表COST_ACCOUNT的数据
        /// </summary>
        public CostSys.DataAccess.Entities.PRO.COST_ACCOUNT GetCOST_ACCOUNTByOAID(int obj_id,int account_id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.obj_id == obj_id
                                                                                 & CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.account_id == account_id
                                                                                    &
                                                                  CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.delete_flag == "0";

            return exp.ListFirst<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT>();
        }

        /// <summary>
        /// 更新表COST_ACCOUNT的数据
        /// </summary>
        public int UpdateCOST_ACCOUNT(CostSys.DataAccess.Entities.PRO.COST_ACCOUNT cost_account)
        {
            // Rows are found by the obj_id and account_id pair, not by id and without a
            // delete_flag filter. Every row with that pair, live or soft-deleted, receives the new
            // K2 and operator values, and OBJ_ID and ACCOUNT_ID are rewritten with the same values
            // they were matched on.
            Expression exp = CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.obj_id == cost_account.OBJ_ID
                    & CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.account_id == cost_account.ACCOUNT_ID;
            return exp.Edit<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT>(
                o =>
                {
                    o.OBJ_ID = cost_account.OBJ_ID;
                    o.ACCOUNT_ID = cost_account.ACCOUNT_ID;
                    o.K2_FLAG = cost_account.K2_FLAG;
                    o.K2_TIME = cost_account.K2_TIME;
                    o.OPER_ID = cost_account.OPER_ID;
                    o.OPER_TIME = cost_account.OPER_TIME;
                });
        }

        /// <summary>
        /// 插入表COST_ACCOUNT的数据
        /// </summary>
        public int CreateCOST_ACCOUNT(CostSys.DataAccess.Entities.PRO.COST_ACCOUNT cost_account)
        {
            // New rows start live and with K2_FLAG "2", overwriting whatever the caller put in
            // those two fields.
            cost_account.DELETE_FLAG = "0";
            cost_account.K2_FLAG = "2";

            return DBContext.Save(cost_account);
        }

        /// <summary>
        /// 删除表COST_ACCOUNT的数据
        /// </summary>
        public int RemoveCOST_ACCOUNT(List<string> idList)
        {
            // The id list is turned into an array and handed to the id comparison as a single
            // object value. On the matched rows only DELETE_FLAG changes.
            Expression exp = CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.id == (object)idList.ToArray();
            return exp.Edit<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT>(
                o =>
                {
                    o.DELETE_FLAG = "1";
                });
        }

        /// <summary>
        /// 删除表COST_ACCOUNT的数据
        /// </summary>
        public int RemoveCOST_ACCOUNT(int id)
        {
            Expression exp = CostSys.DataAccess.Entities.PRO.COST_ACCOUNT.id == id;
            return exp.Edit<CostSys.DataAccess.Entities.PRO.COST_ACCOUNT>(
                o =>
                {
                    o.DELETE_FLAG = "1";
                });
        }

        /// <summary>
        /// 根据OBJ_ID查询COST_ACCOUNT的数据
        /// </summary>
        public DataTable GetCOST_ACCOUNTByOID(int obj_id)
        {
            // Pairs each live pro_cost_account row of the obj_id with its live bas_cost_account
            // row, adding display id, name and parent id. A row whose base account is soft-deleted
            // drops out of the result.
            string strSql = string.Format(@"
       select t1.id,
       t1.obj_id,
       t1.account_id,
       t2.account_display_id,
       t2.account_name,
        t2.account_par_id
  from pro_cost_account t1, bas_cost_account t2
 where t1.account_id = t2.account_id
and t1.delete_flag=0
and t2.delete_flag=0
   and t1.obj_id ={0}",obj_id);

            CommonDAL common = new CommonDAL();
            DataSet output = common.GetDataSet(strSql);
            return output.Tables[0];
        }
    }
}
