/*
 * Maintains warning roles in WARNING_ROLE through Smark.Data expressions keyed on role_id. Deletes
 * only set delete_flag to "1". Both readers return only rows with delete_flag "0", so removed
 * roles drop out of the results while their rows stay in the table.
 */
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.Querying;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.Linq;

namespace CostSys.Common.DAL.BAS
{
    public class WARNING_ROLEDAL
    {
        public WARNING_ROLEDAL()
        {
            CommonDAL.InitConnection();
        }

        #region 序列

        /// <summary>
        /// Provides role_id values from S_WARNING_ROLE; the decimal is parsed through text, so a
        /// value beyond int.MaxValue throws.
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_WARNING_ROLE.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        #endregion

        #region Update
        /// <summary>
        /// 更新WARNING_ROLE
        /// </summary>
        /// <param name="entity">WARNING_ROLEEntity</param>
        /// <returns>影响行数</returns>
        public int UpdateWARNING_ROLE(WARNING_ROLE entity)
        {
            // Copies the name, delete flag and operator fields onto the row with the same ROLE_ID;
            // passing DELETE_FLAG here can therefore restore a deleted role or hide an active one.
            Expression exp = WARNING_ROLE.role_id == entity.ROLE_ID;
            return exp.Edit<WARNING_ROLE>(o => { 
                                                o.ROLE_NAME = entity.ROLE_NAME; 
                                                o.DELETE_FLAG = entity.DELETE_FLAG; 
                                                o.OPER_ID = entity.OPER_ID; 
                                                o.OPER_TIME = entity.OPER_TIME; 
                                              });
        }
        #endregion

        #region Insert
        /// <summary>
        /// 插入WARNING_ROLE
        /// </summary>
        /// <param name="entity">WARNING_ROLEEntity</param>
        /// <returns>影响行数</returns>
        public int CreateWARNING_ROLE(WARNING_ROLE entity)
        {
            // New roles always start active, with delete_flag "0".
            entity.DELETE_FLAG = "0";
            return DBContext.Save(entity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// 根据ID删除WARNING_ROLE
        /// </summary>
        /// <param name="ids">ID集合</param>
        /// <returns>影响行数</returns>
        public int RemoveWARNING_ROLE(List<string> ids)
        {
            // Soft delete of every listed role id.
            Expression exp = WARNING_ROLE.role_id == ids.ToArray();
            return exp.Edit<WARNING_ROLE>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 根据ID删除WARNING_ROLE
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>影响行数</returns>
        public int RemoveWARNING_ROLE(int id)
        {
            Expression exp = WARNING_ROLE.role_id == id;
            return exp.Edit<WARNING_ROLE>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        #endregion


        public IList<WARNING_ROLE> getWARNING_ROLELst()
        {
            Expression exp = WARNING_ROLE.delete_flag == "0";
            return exp.List<WARNING_ROLE>();
        }

        public WARNING_ROLE GetWARNING_ROLEByID(int id)
        {
            // Combines the id match with the active filter, so a deleted role is not returned;
            // ListFirst takes the first matching row.
            Expression exp = WARNING_ROLE.role_id == id & WARNING_ROLE.delete_flag == "0";
            return exp.ListFirst<WARNING_ROLE>();
        }

    }
}
