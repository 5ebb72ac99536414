/*
 * Reads and writes control sub-type rows. Each instance first calls CommonDAL.InitConnection. The
 * numbering methods run raw Oracle SQL through a new CommonDAL. The list, fetch, edit and save
 * methods build Smark.Data Expressions over CONTROL_SUB_TYPE. The numbering lookups return the
 * first sub_type_no in descending order for a type, or 0 when anything in the query or the parse
 * throws.
 */
using System;
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.BAS
{
    /// <summary>
    /// 控制子类型
    /// </summary>
    public class CONTROL_SUB_TYPEDAL
    {
        public CONTROL_SUB_TYPEDAL()
        {
            // The shared connection is set up when the object is built, before any method can
            // query.
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Doubles every single quote so the value fits inside a quoted SQL literal, so O'Neil
            // becomes O''Neil. Non-string values go through ToString first. Null returns null,
            // which string.Format writes as an empty string.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// 获得控制子类型的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // NEXTVAL on an Oracle sequence hands out a new number on each call, whether or not a
            // row is later saved with it.
            string sql = "select S_BAS_CONTROL_SUB_TYPE.NEXTVAL from dual";
            CommonDAL dal = new CommonDAL();
            // The decimal result is turned into an int through its string form. A value outside
            // int range makes int.Parse throw, and here nothing catches it.
            return int.Parse(dal.QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// 根据控制子类型获取相同类型的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence(string type_no)
        {
            // The inner query sorts this type's rows by sub_type_no descending, and the outer
            // rownum = 1 keeps only the first. The sort has to be nested because Oracle assigns
            // rownum before an ORDER BY at the same level.
            string sql = string.Format("select sub_type_no from (select sub_type_no from bas_CONTROL_sub_TYPE where type_no = '{0}' order by sub_type_no desc) where rownum =1", EscapeSql(type_no));
            try
            {
                CommonDAL dal = new CommonDAL();
                // The column is read as a string and parsed. Any exception from the query, from
                // ToString or from int.Parse ends in the catch, which returns 0.
                return int.Parse(dal.QueryResult<string>(sql).ToString());
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 根据控制子类型获取相同类型的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence(string type_no,string managementsystemid)
        {
            // This is the same lookup as above, limited to one management system, so the top
            // number is found per type and system pair.
            string sql = string.Format("select sub_type_no from (select sub_type_no from bas_CONTROL_sub_TYPE where type_no = '{0}' and MANAGEMENTSYSTEMID = '{1}' order by sub_type_no desc) where rownum =1", EscapeSql(type_no), EscapeSql(managementsystemid));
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
        /// 获取控制子类型
        /// </summary>
        /// <returns></returns>
        public IList<CONTROL_SUB_TYPE> GetAllCONTROL_SUB_TYPEList()
        {
            Expression exp = new Expression();
            // An Expression with no condition lists every row, whatever its usable_flag.
            return exp.List<CONTROL_SUB_TYPE>();
        }
        /// <summary>
        /// 获取控制子类型
        /// </summary>
        /// <returns></returns>
        public IList<CONTROL_SUB_TYPE> GetAllCONTROL_SUB_TYPEListByUT(string usable_flag, string type_no)
        {
            // The & operator joins the two conditions, so a row must match both the flag and the
            // type.
            Expression exp = CONTROL_SUB_TYPE.usable_flag == usable_flag & CONTROL_SUB_TYPE.type_no == type_no;
            return exp.List<CONTROL_SUB_TYPE>();
        }
        /// <summary>
        /// 根据ID获取控制子类型
        /// </summary>
        /// <param name="sub_type_no"></param>
        /// <returns></returns>
        public CONTROL_SUB_TYPE GetCONTROL_SUB_TYPEByID(string sub_type_no,string type_no)
        {
            Expression exp = CONTROL_SUB_TYPE.sub_type_no == sub_type_no & CONTROL_SUB_TYPE.type_no == type_no;
            // Only sub_type_no and type_no are matched, not the management system. If several
            // systems share the pair, the first row found is returned.
            return exp.ListFirst<CONTROL_SUB_TYPE>();
        }
        /// <summary>
        ///修改控制子类型
        /// </summary>
        /// <param name="control_sub_type"></param>
        /// <returns></returns>
        public int UpdateCONTROL_SUB_TYPE(CONTROL_SUB_TYPE control_sub_type)
        {
            // The row is located by sub type, type and management system together. Changing any of
            // these three on the entity makes the edit match a different row or none.
            Expression exp = CONTROL_SUB_TYPE.sub_type_no == control_sub_type.SUB_TYPE_NO & CONTROL_SUB_TYPE.type_no == control_sub_type.TYPE_NO & CONTROL_SUB_TYPE.managementsystemid == control_sub_type.MANAGEMENTSYSTEMID;
            return exp.Edit<CONTROL_SUB_TYPE>(o =>
            {
                // Only the name and usable flag are copied onto the matched rows; the key fields
                // stay as stored.
                o.SUB_TYPE_NAME = control_sub_type.SUB_TYPE_NAME;
                o.USABLE_FLAG = control_sub_type.USABLE_FLAG;
            });
        }
        /// <summary>
        /// 新增控制子类型
        /// </summary>
        /// <param name="control_sub_type"></param>
        /// <returns></returns>
        public int CreateCONTROL_SUB_TYPE(CONTROL_SUB_TYPE control_sub_type)
        {
            // Nothing is defaulted before saving; the entity is stored with whatever values the
            // caller set.
            return DBContext.Save(control_sub_type);
        }
    }
}
