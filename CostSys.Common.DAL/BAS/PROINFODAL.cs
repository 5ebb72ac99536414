/*
 * Reads project card data from bas_inputinfo for a cost object, joining it to cost_obj on prj_sob
 * and returning raw DataTables through CommonDAL.
 */
using System;
using System.Data;
using System.Linq;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;


namespace CostSys.Common.DAL.BAS
{
    /// <summary>
    /// 项目卡片
    /// </summary>
    public class PROINFODAL
    {
        public PROINFODAL()
        {
            CommonDAL.InitConnection();
        }

        #region 根据OBJ_ID 查询 项目卡片
        /// <summary>
        /// 根据OBJ_ID 查询 项目卡片
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetInputInfoByOID(int id)
        {
            // group by collapses the card rows to one row per non-null plan_type.
            string sql = string.Format(@"select t.plan_type From bas_inputinfo t,cost_obj t1 where t.prj_sob = t1.prj_sob and t1.obj_id = {0} and t.plan_type is not null group by t.plan_type", id);
            return (new CommonDAL()).GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 按单据代码显示项目卡片
        /// </summary>
        /// <param name="id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetInputInfoByID(string id, int obj_id)
        {
            // Builds each display name as code, a space, then name, e.g. code 01 and name Pump
            // give "01 Pump", and returns pk_parent as pid. The string id is escaped, while the
            // int obj_id is inserted as is.
            string sql = string.Format(@"select t.code||' '||t.name name,t.pk_parent pid from BAS_INPUTINFO t ,cost_obj t1 where t.prj_sob = t1.prj_sob and t.pk_inoutbusiclass = '{0}' and obj_id = '{1}'", EscapeSql(id), obj_id);
            return (new CommonDAL()).GetDataSet(sql).Tables[0];
        }


        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
