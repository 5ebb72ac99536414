/*
 * Reads and writes workflow type definitions, which hold an id, a type, a name and a role. Lookups
 * by id or by type go through Smark.Data expressions, new rows go through DBContext.Save, and new
 * ids come from the Oracle sequence S_WORKFLOW_BASE. There is no delete flag, so every read covers
 * all rows.
 */
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.WORKFLOW;
using CostSys.DataAccess.Entities;

namespace CostSys.Common.DAL.WORKFLOW
{
    /// <summary>
    /// 工作流流程类型
    /// </summary>
    public class BASEDAL
    {
        public BASEDAL()
        {
            // Every construction calls CommonDAL.InitConnection, before any query this instance
            // makes.
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 获取最新的ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call uses up one sequence value; the decimal result is parsed to int through
            // its text.
            string strSQL = "select S_WORKFLOW_BASE.NEXTVAL from dual";
            CommonDAL obj = new CommonDAL();
            return int.Parse(obj.QueryResult<decimal>(strSQL).ToString());
        }
        /// <summary>
        /// 获得所有BASE
        /// </summary>
        /// <returns></returns>
        public IList<BASE> GetAllBASEList()
        {
            Expression exp = new Expression();
            return exp.List<BASE>();
        }
        /// <summary>
        /// 根据编号获得BASE
        /// </summary>
        /// <param name="workflow_id"></param>
        /// <returns></returns>
        public BASE GetBASEByID(int workflow_id)
        {
            Expression expression = BASE.workflow_id == workflow_id;
            return expression.ListFirst<BASE>();
        }
        /// <summary>
        /// 根据类型获得BASE
        /// </summary>
        /// <param name="workflow_type"></param>
        /// <returns></returns>
        public BASE GetBASEByType(string workflow_type)
        {
            // Nothing here keeps WORKFLOW_TYPE unique. When several rows share a type, whichever
            // row ListFirst yields comes back, and no ordering is added.
            Expression expression = BASE.workflow_type == workflow_type;
            return expression.ListFirst<BASE>();
        }
        /// <summary>
        /// 更新BASE
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateBASE(BASE entity)
        {
            // Only type, name and role are assigned; WORKFLOW_ID serves as the match key.
            Expression expression = BASE.workflow_id == entity.WORKFLOW_ID;
            return expression.Edit<BASE>(o =>
                                 {
                                     o.WORKFLOW_TYPE = entity.WORKFLOW_TYPE;
                                     o.WORKFLOW_NAME = entity.WORKFLOW_NAME;
                                     o.ROLE_ID       = entity.ROLE_ID;
                                 });
        }
        /// <summary>
        /// 增加BASE
        /// </summary>
        /// <param name="entity"></param>    
        /// <returns></returns>
        public int CreateBASE(BASE entity)
        {
            // Saves the entity as passed, with no id set here.
            return DBContext.Save(entity);
        }
    }
}
