/*
 * Stores and reads error log rows through Smark.Data and takes new ids from the Oracle sequence
 * S_ERR_LOG. There is no soft-delete flag, so reads cover every row.
 */
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.ERR;
using CostSys.DataAccess.Entities;

namespace CostSys.Common.DAL.ERR
{
    /// <summary>
    /// 错误日志
    /// </summary>
    public class LOGDAL
    {
        public LOGDAL()
        {
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 获取最新的ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call uses up one sequence value; the decimal result goes through text to int,
            // e.g. 57m becomes 57.
            string strSQL = "select S_ERR_LOG.NEXTVAL from dual";
            CommonDAL obj = new CommonDAL();
            return int.Parse(obj.QueryResult<decimal>(strSQL).ToString());
        }
        /// <summary>
        /// 获得所有LOG
        /// </summary>
        /// <returns></returns>
        public IList<LOG> GetAllLOGList()
        {
            // No condition is added to the Expression, so the list covers the whole table.
            Expression exp = new Expression();
            return exp.List<LOG>();
        }


        /// <summary>
        /// 根据编号获得LOG
        /// </summary>
        /// <param name="err_id"></param>
        /// <returns></returns>
        public LOG GetLOGByID(int err_id)
        {
            Expression expression = LOG.err_id == err_id;
            return expression.ListFirst<LOG>();
        }

        /// <summary>
        /// 更新LOG
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        public int UpdateLOG(LOG log)
        {
            // Copies user, time, type and message onto the row with the same ERR_ID; the id itself
            // is only the match key.
            Expression expression = LOG.err_id == log.ERR_ID;
            return expression.Edit<LOG>(o =>
                                 {
                                     o.ERR_USER = log.ERR_USER;
                                     o.ERR_TIME = log.ERR_TIME;
                                     o.ERR_TYPE = log.ERR_TYPE;
                                     o.ERR_MSG = log.ERR_MSG;
                                 });
        }
        /// <summary>
        /// 增加LOG
        /// </summary>
        /// <param name="log"></param>    
        /// <returns></returns>
        public int CreateLOG(LOG log)
        {
            // Saves the entity as passed; no id or field is set here.
            return DBContext.Save(log);
        }
    }
}
