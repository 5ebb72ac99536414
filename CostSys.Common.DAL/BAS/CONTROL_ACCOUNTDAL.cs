/*
 * Reads and writes account control rows for an Oracle database, pairing each cost account with its
 * control settings. Entity lookups and edits go through Smark.Data expressions on CONTROL_ACCOUNT.
 * The account screen queries are raw SQL run through CommonDAL and returned as DataTables.
 * Deletion is soft: create forces delete_flag to "0", the remove methods set it to "1", and every
 * read of control rows keeps only "0" rows. A removed control row therefore drops out of reads,
 * and its account reappears in GetAllAccount as an uncontrolled placeholder.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.BAS
{
    public class CONTROL_ACCOUNTDAL
    {
        /// <summary>
        /// Runs CommonDAL.InitConnection on each construction, before any query method on the
        /// instance can be called.
        /// </summary>
        public CONTROL_ACCOUNTDAL()
        {
            CommonDAL.InitConnection();
        }
        #region 获取最大Sequence
        /// <summary>
        ///  获取最大Sequence
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Draws the next value from the Oracle sequence, so each call uses up a number even if
            // no row is ever saved with it.
            string sqlstr = "select S_BAS_CONTROL_ACCOUNT.NEXTVAL from dual";
            // The value comes back as decimal and its string form is parsed to int, e.g. 42m →
            // "42" → 42; int.Parse throws OverflowException once the sequence passes int.MaxValue.
            return int.Parse((new CommonDAL()).QueryResult<decimal>(sqlstr).ToString());
        }
        #endregion

        #region 获取科目控制表对象List
        /// <summary>
        /// 获取科目控制表对象List
        /// </summary>
        /// <returns></returns>
        public IList<CostSys.DataAccess.Entities.BAS.CONTROL_ACCOUNT> GetAllCONTROL_ACCOUNTList()
        {
            Expression exp = null;
            // Soft-deleted rows (delete_flag "1") are left out, and the list comes back in
            // whatever order the database returns.
            exp = CONTROL_ACCOUNT.delete_flag == "0";
            return exp.List<CostSys.DataAccess.Entities.BAS.CONTROL_ACCOUNT>();
        }
        #endregion


        #region 获取科目控制表对象
        /// <summary>
        /// 获取科目控制表对象
        /// </summary>
        /// <param name="control_id"></param>
        /// <returns></returns>
        public CostSys.DataAccess.Entities.BAS.CONTROL_ACCOUNT GetCONTROL_ACCOUNTByID(int control_id)
        {
            Expression exp = null;
            // Both conditions must hold, so a soft-deleted row with this id is not returned.
            exp = CONTROL_ACCOUNT.control_id == control_id & CONTROL_ACCOUNT.delete_flag == "0";
            return exp.ListFirst<CostSys.DataAccess.Entities.BAS.CONTROL_ACCOUNT>();
        }
        /// <summary>
        /// 获取科目控制表对象AID
        /// </summary>
        /// <param name="account_id"></param>
        /// <returns></returns>
        public CostSys.DataAccess.Entities.BAS.CONTROL_ACCOUNT GetCONTROL_ACCOUNTByAID(int account_id)
        {
            Expression exp = null;
            // Looks up by cost account id rather than control id; if several live control rows
            // share the account, ListFirst picks one with no defined order.
            exp = CONTROL_ACCOUNT.account_id == account_id & CONTROL_ACCOUNT.delete_flag == "0";
            return exp.ListFirst<CostSys.DataAccess.Entities.BAS.CONTROL_ACCOUNT>();
        }
        #endregion

        #region 修改 科目控制表对象
        /// <summary>
        /// 修改 科目控制表对象
        /// </summary>
        /// <param name="control_account"></param>
        /// <returns></returns>
        public int UpdateCONTROL_ACCOUNT(CostSys.DataAccess.Entities.BAS.CONTROL_ACCOUNT control_account)
        {
            Expression exp = null;
            // Matches on control_id alone, with no delete_flag condition, so a soft-deleted row is
            // edited too and stays deleted because DELETE_FLAG is not among the copied fields.
            exp = CONTROL_ACCOUNT.control_id == control_account.CONTROL_ID;
            // Only the six fields assigned below are overwritten; CONTROL_ID and DELETE_FLAG keep
            // their stored values.
            return exp.Edit<CONTROL_ACCOUNT>(o =>
            {
                o.ACCOUNT_ID = control_account.ACCOUNT_ID;
                o.CONTROL_FLAG = control_account.CONTROL_FLAG;
                o.CONTROL_TYPE = control_account.CONTROL_TYPE;
                o.OPER_ID = control_account.OPER_ID;
                o.OPER_TIME = control_account.OPER_TIME;
                o.CONTROL_DISPLAY_ID = control_account.CONTROL_DISPLAY_ID;
            });
        }

        #endregion

        #region 创建 科目控制表对象
        /// <summary>
        /// 创建 科目控制表对象
        /// </summary>
        /// <param name="control_account"></param>
        /// <returns></returns>
        public int CreateCONTROL_ACCOUNT(CostSys.DataAccess.Entities.BAS.CONTROL_ACCOUNT control_account)
        {
            // Forces the row live whatever the caller passed, so the lookups above see it once
            // saved. Nothing here assigns CONTROL_ID, so the caller supplies it, for example from
            // GetSequence.
            control_account.DELETE_FLAG = "0";
            return Smark.Data.DBContext.Save(new Smark.Data.Mappings.DataObject[] { control_account });
        }
        #endregion

        #region 删除 科目控制表对象(设置为删除（“1”），非物理删除)
        /// <summary>
        /// 删除 科目控制表对象(设置为删除（“1”），非物理删除)
        /// </summary>
        /// <param name="control_idList"></param>
        /// <returns></returns>
        public int RemoveCONTROL_ACCOUNT(List<string> control_idList)
        {
            Expression exp = null;
            // Matches rows whose control_id is any of the listed ids, so every listed row is
            // flagged in one Edit.
            exp = CONTROL_ACCOUNT.control_id == control_idList.ToArray();
            // Sets delete_flag to "1" instead of removing the row; lookups then skip it, and
            // GetAllAccount lists its account as a placeholder row.
            return exp.Edit<CONTROL_ACCOUNT>(o => { o.DELETE_FLAG = "1"; });
        }
        /// <summary>
        /// 删除科目控制表对象(AID) 设为1
        /// </summary>
        /// <param name="account_idList"></param>
        /// <returns></returns>
        public int RemoveCONTROL_ACCOUNTByAID(List<string> account_idList)
        {
            Expression exp = null;
            // Flags every control row of the listed cost accounts, including several rows
            // belonging to one account.
            exp = CONTROL_ACCOUNT.account_id == account_idList.ToArray();
            return exp.Edit<CONTROL_ACCOUNT>(o => { o.DELETE_FLAG = "1"; });
        }
        /// <summary>
        /// 删除科目控制表对象(设置为删除（“1”），非物理删除
        /// </summary>
        /// <param name="control_id"></param>
        public int RemoveCONTROL_ACCOUNT(int control_id)
        {
            Expression exp = null;
            // Single-id form of the soft delete; the row stays in the table with delete_flag "1".
            exp = CONTROL_ACCOUNT.control_id == control_id;
            return exp.Edit<CONTROL_ACCOUNT>(o => { o.DELETE_FLAG = "1"; });
        }
        #endregion
        #region 获取所有科目信息
        /// <summary>
        /// 获取科目设置界面所有科目信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllAccount()
        {
            // Builds one row per live cost account. The first half of the UNION joins accounts to
            // their live control rows; the second adds accounts with no live control row and fills
            // the control columns with 0 or ''. E.g. account 10 with control 5 gives (10, 5, ...),
            // while account 11 without one gives (11, 0, '', ...).
            string strTemp = string.Format(
                         @"select  b.account_id,a.control_id as control_id , b.account_name, b.account_par_id, a.control_flag as control_flag,a.control_type as control_type, 
a.control_display_id as control_display_id, a.oper_id as oper_id, a.oper_time as oper_time, b.account_display_id
from bas_control_account a, bas_cost_account b
where a.delete_flag = 0 and b.delete_flag = 0 
and  a.account_id = b.account_id 
union
select  b.account_id,0 as control_id, b.account_name, b.account_par_id, '' as control_flag, '' as control_type, 
'' as control_display_id, 0 as oper_id, '' as oper_time, b.account_display_id
from bas_cost_account b
where  b.delete_flag = 0 and 
account_id not in(select a.account_id  from bas_control_account a, bas_cost_account b
where a.delete_flag = 0 and b.delete_flag = 0 
and  a.account_id = b.account_id )");
            return (new CommonDAL()).GetDataSet(strTemp).Tables[0];
        }

        public DataTable GetAllAccount(string main_id)
        {
            // Same UNION as the overload above, with b.main_id filtered in all three SELECTs.
            // main_id passes through EscapeSql first, e.g. A'1 becomes A''1, so the quote stays
            // inside the string literal.
            string strTemp = string.Format(
                         @"select  b.account_id,a.control_id as control_id , b.account_name, b.account_par_id, a.control_flag as control_flag,a.control_type as control_type, 
                                                a.control_display_id as control_display_id, a.oper_id as oper_id, a.oper_time as oper_time, b.account_display_id
                                                from bas_control_account a, bas_cost_account b
                                                where a.delete_flag = 0 and b.delete_flag = 0 
                                                and  a.account_id = b.account_id and b.main_id = '{0}'
                                                union
                                                select  b.account_id,0 as control_id, b.account_name, b.account_par_id, '' as control_flag, '' as control_type, 
                                                '' as control_display_id, 0 as oper_id, '' as oper_time, b.account_display_id
                                                from bas_cost_account b
                                                where  b.delete_flag = 0 and b.main_id = '{0}' and 
                                                account_id not in(select a.account_id  from bas_control_account a, bas_cost_account b
                                                where a.delete_flag = 0 and b.delete_flag = 0 and b.main_id = '{0}'
                                                and  a.account_id = b.account_id )", EscapeSql(main_id));
            return (new CommonDAL()).GetDataSet(strTemp).Tables[0];
        }
        /// <summary>
        /// 通过科目主表Id查询
        /// </summary>
        /// <param name="account_id"></param>
        /// <returns></returns>
        public DataTable GetAccountByID(int account_id)
        {
            // account_id is an int, so it is formatted straight into the SQL. The second SELECT
            // only takes accounts with no live control row, so the result is either the account's
            // joined control rows or one placeholder row, never both; a deleted or unknown account
            // gives an empty table.
            string strTemp = string.Format(
                        @"select  b.account_id,a.control_id as control_id , b.account_name, b.account_par_id, a.control_flag as control_flag,a.control_type as control_type, 
a.control_display_id as control_display_id, a.oper_id as oper_id, a.oper_time as oper_time, b.account_display_id
from bas_control_account a, bas_cost_account b
where a.delete_flag = 0 and b.delete_flag = 0 
and  a.account_id = b.account_id 
and b.account_id ='{0}'
union
select  b.account_id,0 as control_id, b.account_name, b.account_par_id, '' as control_flag, '' as control_type, 
'' as control_display_id, 0 as oper_id, '' as oper_time, b.account_display_id
from bas_cost_account b
where  b.delete_flag = 0 and 
account_id not in(select a.account_id  from bas_control_account a, bas_cost_account b
where a.delete_flag = 0 and b.delete_flag = 0 
and  a.account_id = b.account_id)
and b.account_id ='{0}'", account_id);
            return (new CommonDAL()).GetDataSet(strTemp).Tables[0];
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a '...' literal, e.g. it's →
            // it''s; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
