/*
 * Manages management system rows through Smark.Data Expressions on MANAGEMENTSYSTEM, with ids
 * drawn from an Oracle sequence. Removal is a soft delete: create sets DELETE_FLAG "0" and remove
 * sets it to "1". The reads here do not filter by that flag on their own. GetAllList without an
 * argument also returns removed rows, and its overload takes the flag to match. Each instance
 * calls CommonDAL.InitConnection when constructed.
 */
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.BAS
{
    /// <summary>
    /// 管理系统
    /// </summary>
    public class MANAGEMENTSYSTEMDAL
    {
        public MANAGEMENTSYSTEMDAL()
        {
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 获得管理系统的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select s_bas_managementsystem.NEXTVAL from dual";
            CommonDAL dal = new CommonDAL();
            // The decimal from NEXTVAL goes to int through its string form, and any failure is not
            // caught.
            return int.Parse(dal.QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// 获取管理系统
        /// </summary>
        /// <returns></returns>
        public IList<MANAGEMENTSYSTEM> GetAllList()
        {
            Expression exp = new Expression();
            // An Expression with no condition returns live and removed systems alike.
            return exp.List<MANAGEMENTSYSTEM>();
        }

        /// <summary>
        /// 获取管理系统
        /// </summary>
        /// <returns></returns>
        public IList<MANAGEMENTSYSTEM> GetAllList(string delete_flag)
        {
            // Pass "0" for live systems or "1" for removed ones, the two values set by create and
            // remove.
            Expression exp = MANAGEMENTSYSTEM.delete_flag == delete_flag;
            return exp.List<MANAGEMENTSYSTEM>();
        }
        /// <summary>
        /// 根据ID获取管理系统
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MANAGEMENTSYSTEM GetMANAGEMENTSYSTEMByID(string id)
        {
            Expression exp = MANAGEMENTSYSTEM.id == id;
            // There is no delete-flag check, so a removed system is still found by its id.
            return exp.ListFirst<MANAGEMENTSYSTEM>();
        }
        /// <summary>
        /// 新增管理系统
        /// </summary>
        /// <param name="managementsystem"></param>
        /// <returns></returns>
        public int CreateMANAGEMENTSYSTEM(MANAGEMENTSYSTEM managementsystem)
        {
            // Any flag on the incoming entity is overwritten with "0" before the save.
            managementsystem.DELETE_FLAG = "0";
            return DBContext.Save(managementsystem);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="managementsystem"></param>
        /// <returns></returns>
        public int UpdateMANAGEMENTSYSTEM(MANAGEMENTSYSTEM managementsystem)
        {
            Expression exp = MANAGEMENTSYSTEM.id == managementsystem.ID;
            return exp.Edit<MANAGEMENTSYSTEM>(o =>
            {
                o.SYSTEM_NAME = managementsystem.SYSTEM_NAME;
                o.DISPLAY_ID = managementsystem.DISPLAY_ID;
                // Unlike the other updates, the delete flag is copied from the argument, so an
                // update can restore or remove a system.
                o.DELETE_FLAG = managementsystem.DELETE_FLAG;
            });
        }
        /// <summary>
        /// 删除管理系统
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveMANAGEMENTSYSTEM(List<string> idList)
        {
            // The id list is passed as an array, so one Edit flags every listed system.
            Expression exp = MANAGEMENTSYSTEM.id == idList.ToArray();
            return exp.Edit<MANAGEMENTSYSTEM>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 删除管理系统
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int RemoveMANAGEMENTSYSTEM(int id)
        {
            // This overload takes an int, while GetMANAGEMENTSYSTEMByID takes a string. Both are
            // compared against the same id field.
            Expression exp = MANAGEMENTSYSTEM.id == id;
            return exp.Edit<MANAGEMENTSYSTEM>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
    }
}
