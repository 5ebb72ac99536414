/*
 * Reads and writes the level rows of a warning condition in WARNING_CONDITION_DETAIL. Edits,
 * inserts and soft deletes use Smark.Data expressions keyed on condition_detail_id. The lookup by
 * parent condition uses raw SQL that turns the stored codes back into the display labels that
 * WARNING_CONDITIONDAL.SaveWARNING_CONDITION converts from.
 */
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.Querying;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;

namespace CostSys.Common.DAL.BAS
{
    public class WARNING_CONDITION_DETAILDAL
    {
        public WARNING_CONDITION_DETAILDAL()
        {
            CommonDAL.InitConnection();
        }

        #region 序列

        /// <summary>
        /// Reads the same sequence as WARNING_CONDITIONDAL.GetSequence_detail, and each call uses
        /// up one value; the decimal is parsed through text, so a value beyond int.MaxValue throws.
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_WARNING_CONDITION_DETAIL.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        #endregion

        #region Update
        /// <summary>
        /// 更新WARNING_CONDITION_DETAIL
        /// </summary>
        /// <param name="entity">CONDITION_DETAILEntity</param>
        /// <returns>影响行数</returns>
        public int UpdateWARNING_CONDITION_DETAIL(CONDITION_DETAIL entity)
        {
           // Copies every column except the key onto the matched row, including CONDITION_ID, so
           // an update can move a detail to another condition.
           Expression exp = CONDITION_DETAIL.condition_detail_id == entity.CONDITION_DETAIL_ID;
           return exp.Edit<CONDITION_DETAIL>(o => { 
                                                 o.CONDITION_ID = entity.CONDITION_ID; 
                                                 o.CONDITION_LEVEL = entity.CONDITION_LEVEL;
                                                 o.LEVEL_FLAG = entity.LEVEL_FLAG; 
                                                 o.CONDITION = entity.CONDITION; 
                                                 o.COMPARE = entity.COMPARE; 
                                                 o.COMPARE_MINVALUE = entity.COMPARE_MINVALUE; 
                                                 o.COMPARE_MAXVALUE = entity.COMPARE_MAXVALUE; 
                                                 o.DELETE_FLAG = entity.DELETE_FLAG; 
                                                 o.OPER_ID = entity.OPER_ID; 
                                                 o.OPER_TIME = entity.OPER_TIME; 
                                              });
        }
        #endregion

        #region Insert
        /// <summary>
        /// 插入WARNING_CONDITION_DETAIL
        /// </summary>
        /// <param name="entity">CONDITION_DETAILEntity</param>
        /// <returns>影响行数</returns>
        public int CreateWARNING_CONDITION_DETAIL(CONDITION_DETAIL entity)
        {
            // Forced to "0" so the new row passes the delete_flag = 0 filter of
            // getWARNING_CONDITION_DETAILByID.
            entity.DELETE_FLAG = "0";
            return DBContext.Save(entity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// 根据ID删除WARNING_CONDITION_DETAIL
        /// </summary>
        /// <param name="ids">ID集合</param>
        /// <returns>影响行数</returns>
        public int RemoveWARNING_CONDITION_DETAIL(List<string> ids)
        {
            // Soft delete: rows matching any listed id only get DELETE_FLAG "1".
            Expression exp = CONDITION_DETAIL.condition_detail_id == ids.ToArray();
            return exp.Edit<CONDITION_DETAIL>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 根据ID删除WARNING_CONDITION_DETAIL
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>影响行数</returns>
        public int RemoveWARNING_CONDITION_DETAIL(int id)
        {
            // Single-id form of the soft delete above.
            Expression exp = CONDITION_DETAIL.condition_detail_id == id;
            return exp.Edit<CONDITION_DETAIL>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        #endregion



        /// <summary>
        /// Takes a condition id, not a detail id, and returns that condition's active levels.
        /// condition_level, condition and compare are decoded from codes into labels. These decodes
        /// have no default, so an unknown code comes back null. Rows sort by the level code as
        /// text, which gives the order '1' to '4' because each code is one character.
        /// </summary>
        public DataTable getWARNING_CONDITION_DETAILByID(int id)
        {
            string sql =string.Format(@"select condition_detail_id, 
                                                   condition_id, 
                                                   decode(condition_level,'1','一级预警','2','二级预警','3','三级预警','4','四级预警') condition_level,
                                                   decode(condition,'1','合同终止日期-当前日期') condition, 
                                                   decode(compare,'1','大于,小于','2','大于等于,小于等于','3','等于','4','大于等于,小于','5','大于,小于等于') compare, 
                                                   compare_minvalue, 
                                                   compare_maxvalue, 
                                                   delete_flag, 
                                                   oper_id, 
                                                   oper_time,
                                                   level_flag
                                            from WARNING_CONDITION_DETAIL t 
                                            where t.delete_flag = 0 and t.condition_id = {0} order by t.condition_level",id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
    }
}
