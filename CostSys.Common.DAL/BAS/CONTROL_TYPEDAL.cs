/*
 * Reads and writes control type rows. It mixes raw Oracle SQL run through CommonDAL with
 * Smark.Data Expression queries over CONTROL_TYPE. Each instance calls CommonDAL.InitConnection
 * when constructed. The numbering helpers return either a new sequence value or the top existing
 * type_no other than a given one, with 0 returned on any failure. One listing joins role
 * assignments to control types and returns the types open to a user as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;
namespace CostSys.Common.DAL.BAS
{
    /// <summary>
    /// 控制类型
    /// </summary>
    public class CONTROL_TYPEDAL
    {
        public CONTROL_TYPEDAL()
        {
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// 获得控制类型的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call draws and uses up a number from the control type sequence.
            string sql = "select S_BAS_CONTROL_TYPE.NEXTVAL from dual";
            CommonDAL dal = new CommonDAL();
            // The decimal goes to int through its string form. A value outside int range throws,
            // and nothing here catches it.
            return int.Parse(dal.QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// 根据控制类型获取相同类型的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence(string type_no)
        {
            // Unlike the sub-type lookup, this excludes the given type_no instead of matching it.
            // The result is the first other type_no in descending order.
            string sql = string.Format("select type_no from (select  type_no from bas_CONTROL_TYPE where type_no <> '{0}' order by type_no desc) where rownum =1", EscapeSql(type_no));
            try
            {
                CommonDAL dal = new CommonDAL();
                // Any exception, such as a type_no that is not numeric, is swallowed and 0 is
                // returned.
                return int.Parse(dal.QueryResult<string>(sql).ToString());
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// 根据控制类型获取相同类型的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence(string type_no,string managementsystemid)
        {
            // This is the same lookup as above, restricted to rows of one management system.
            string sql = string.Format("select type_no from (select  type_no from bas_CONTROL_TYPE where type_no <> '{0}' and MANAGEMENTSYSTEMID = '{1}' order by type_no desc) where rownum =1", EscapeSql(type_no), EscapeSql(managementsystemid));
            try
            {
                CommonDAL dal = new CommonDAL();
                return int.Parse(dal.QueryResult<string>(sql).ToString());
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// 获取控制类型
        /// </summary>
        /// <returns></returns>
        public IList<CONTROL_TYPE> GetAllCONTROL_TYPEList()
        {
            // An Expression with no condition lists every control type, enabled or not.
            Expression exp = new Expression();
            return exp.List<CONTROL_TYPE>();
        }
        /// <summary>
        /// 获取控制类型，根据用户
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public DataTable GetAllCONTROL_TYPEList(int user_id)
        {
            // Role rows are joined to control types on type_flag = type_no. Only the given user's
            // rows with role_type 'HT' are kept, and only where both sides have usable_flag = 1.
            // user_id is an int, so it is written into the SQL without quotes.
            string strSql = string.Format(@"select * from BAS_ROLE_TYPE t,bas_control_type t1 
                                                where t.type_flag=t1.type_no
                                                and t.user_id = {0} and t.role_type = 'HT' and t.usable_flag = 1 and t1.usable_flag = 1", user_id);
            CommonDAL dal = new CommonDAL();
            // The first table of the data set is returned. Because of select *, it carries every
            // column of both joined tables.
            return dal.GetDataSet(strSql).Tables[0];
        }
        /// <summary>
        /// 获取控制类型
        /// </summary>
        /// <returns></returns>
        public IList<CONTROL_TYPE> GetAllCONTROL_TYPEListByU(string usable_flag)
        {
            // usable_flag is compared as a string against the stored flag, across all management
            // systems.
            Expression exp = CONTROL_TYPE.usable_flag == usable_flag;
            return exp.List<CONTROL_TYPE>();
        }
        /// <summary>
        /// 根据ID获取控制类型
        /// </summary>
        /// <param name="type_no"></param>
        /// <returns></returns>
        public CONTROL_TYPE GetCONTROL_TYPEByID(string type_no)
        {
            Expression exp = CONTROL_TYPE.type_no == type_no;
            // Only type_no is matched, while the update below also needs managementsystemid. If
            // several systems reuse a type_no, the first row found comes back.
            return exp.ListFirst<CONTROL_TYPE>();
        }
        /// <summary>
        ///修改控制类型
        /// </summary>
        /// <param name="control_type"></param>
        /// <returns></returns>
        public int UpdateCONTROL_TYPE(CONTROL_TYPE control_type)
        {
            // The row is found by type_no and management system, and only the name and usable flag
            // are rewritten.
            Expression exp = CONTROL_TYPE.type_no == control_type.TYPE_NO & CONTROL_TYPE.managementsystemid == control_type.MANAGEMENTSYSTEMID;
            return exp.Edit<CONTROL_TYPE>(o =>
            {
                o.TYPE_NAME = control_type.TYPE_NAME;
                o.USABLE_FLAG = control_type.USABLE_FLAG;
            });
        }
        /// <summary>
        /// 新增控制类型
        /// </summary>
        /// <param name="control_type"></param>
        /// <returns></returns>
        public int CreateCONTROL_TYPE(CONTROL_TYPE control_type)
        {
            // The entity is saved as given, with no defaults filled in.
            return DBContext.Save(control_type);
        }
    }
}
