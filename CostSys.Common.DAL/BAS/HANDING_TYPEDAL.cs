/*
 * Reads and writes handling type rows, mapped as HANDING_TYPE, and stored in BAS_HANDLING_TYPE by
 * the raw SQL. Listing, lookup, edit and save use Smark.Data Expressions, and two numbering
 * helpers run SQL through CommonDAL. Instances call CommonDAL.InitConnection when built. The
 * update and the numbering query tell rows apart by type_no, ITEM_FLAG and MANAGEMENTSYSTEMID
 * together, while the lookup by id matches type_no only.
 */
using System;
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.BAS
{
    /// <summary>
    /// 处理类型
    /// </summary>
    public class HANDING_TYPEDAL
    {
        public HANDING_TYPEDAL()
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
            // This draws from S_BAS_CONTROL_TYPE, the same sequence CONTROL_TYPEDAL.GetSequence
            // uses, so the two classes share one run of numbers.
            string sql = "select S_BAS_CONTROL_TYPE.NEXTVAL from dual";
            CommonDAL dal = new CommonDAL();
            return int.Parse(dal.QueryResult<decimal>(sql).ToString());
        }


        /// <summary>
        /// 根据处理类型获取相同类型的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence(string type_no, string item_flag, string managementsystemid)
        {
            // Selects all columns of the first row in descending type_no order. It excludes the
            // given type_no and is limited to the given item flag and management system.
            string sql = string.Format("select * from (select  * from BAS_HANDLING_TYPE where type_no <> '{0}' and ITEM_FLAG = '{1}' and MANAGEMENTSYSTEMID = '{2}' order by type_no desc) where rownum =1", EscapeSql(type_no), EscapeSql(item_flag), EscapeSql(managementsystemid));
            try
            {
                CommonDAL dal = new CommonDAL();
                // Any failure in the query, ToString or int.Parse is caught and gives 0.
                return int.Parse(dal.QueryResult<string>(sql).ToString());
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// 获取处理类型
        /// </summary>
        /// <returns></returns>
        public IList<HANDING_TYPE> GetAllHANDING_TYPEList()
        {
            Expression exp = new Expression();
            // An Expression with no condition returns every handling type.
            return exp.List<HANDING_TYPE>();
        }
        /// <summary>
        /// 获取处理类型
        /// </summary>
        /// <returns></returns>
        public IList<HANDING_TYPE> GetAllHANDING_TYPEListByU(string usable_flag)
        {
            // Only usable_flag is matched, across all item flags and management systems.
            Expression exp = HANDING_TYPE.usable_flag == usable_flag;
            return exp.List<HANDING_TYPE>();
        }
        /// <summary>
        /// 根据ID获取处理类型
        /// </summary>
        /// <param name="type_no"></param>
        /// <returns></returns>
        public HANDING_TYPE GetHANDING_TYPEByID(string type_no)
        {
            Expression exp = HANDING_TYPE.type_no == type_no;
            // Only type_no is matched. When several item flags or systems share it, the first row
            // found is returned.
            return exp.ListFirst<HANDING_TYPE>();
        }
        /// <summary>
        ///修改处理类型
        /// </summary>
        /// <param name="handing_type"></param>
        /// <returns></returns>
        public int UpdateHANDING_TYPE(HANDING_TYPE handing_type)
        {
            // The row must match on type_no, item flag and management system. Only TYPE_NAME and
            // USABLE_FLAG are written.
            Expression exp = HANDING_TYPE.type_no == handing_type.TYPE_NO & HANDING_TYPE.item_flag == handing_type.ITEM_FLAG & HANDING_TYPE.managementsystemid == handing_type.MANAGEMENTSYSTEMID;
            return exp.Edit<HANDING_TYPE>(o =>
            {
                o.TYPE_NAME = handing_type.TYPE_NAME;
                o.USABLE_FLAG = handing_type.USABLE_FLAG;
            });
        }
        /// <summary>
        /// 新增处理类型
        /// </summary>
        /// <param name="handing_type"></param>
        /// <returns></returns>
        public int CreateHANDING_TYPE(HANDING_TYPE handing_type)
        {
            // The entity is saved with the values the caller set.
            return DBContext.Save(handing_type);
        }
    }
}
