/*
 * Reads and writes menu rows through the Smark.Data Expression and DBContext API, plus one raw SQL
 * query for new ids. The constructor calls CommonDAL.InitConnection before any method can run.
 * GetSequence draws the next value of an Oracle sequence, and the read, update and create methods
 * work on MENU entities keyed by menu_id. Menus have no delete flag here, so reads return every
 * row.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;


namespace CostSys.Common.DAL.BAS
{
    public class MENUDAL
    {
        public MENUDAL()
        {
            CommonDAL.InitConnection();
      }
        /// <summary>
        /// get sequence
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_BAS_MENU.NEXTVAL from dual";
            // The sequence value comes back as a decimal and is parsed through its text form, so
            // 42m becomes "42" and then 42.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());

        }
        /// <summary>获取数据</summary>
        public IList<MENU> GetAllMENUList()
        {
            Expression e = new Expression();
            // An empty Expression carries no condition, so every menu row is returned.
            return e.List<MENU>();
        }
        public MENU GetMENUByID(int menu_id)
        {
            Expression e = MENU.menu_id == menu_id;
            return e.ListFirst<MENU>();
        }

        /// <summary>更新数据</summary>
        /// <param name="menu">数据</param>
        /// <returns>0/1:失败/成功</returns>
        public int UpdateMENU(MENU menu)
        {
            Expression e = MENU.menu_id == menu.MENU_ID;
            // Only these five columns are copied onto the row whose menu_id matches; any other
            // column keeps its stored value.
            return e.Edit<MENU>(o => {
            o.MENU_NAME = menu.MENU_NAME;
            o.MENU_PAR_ID = menu.MENU_PAR_ID;
            o.MENU_IMG_INDEX = menu.MENU_IMG_INDEX;
            o.HAVE_CHILD = menu.HAVE_CHILD;
            o.MODULE_TYPE = menu.MODULE_TYPE;
            });
        }
           /// <summary>新建数据</summary>
           /// <param name="menu">数据</param>
           /// <returns>0/1:失败/成功</returns>
      public int CreateMENU(MENU menu)
            {
                return DBContext.Save(menu);
            }




    }
}
