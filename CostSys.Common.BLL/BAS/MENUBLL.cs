/*
 * Passes menu reads and saves from business code to MENUDAL, converting between MENU and
 * MENUEntity with two field-by-field mappers. A null from the data layer gives a null return. New
 * ids come from the DAL's GetSequence, both in UpdateMENU when MENU_ID is zero and in CreateMENU
 * whatever MENU_ID already holds.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class MENUBLL
    {
        #region MENU_Business

        /// <summary>
        /// 获得MENU列表
        /// </summary>
        public List<MENUEntity> GetAllMENUList()
        {
            MENUDAL Dal = new MENUDAL();
            IList<MENU> list = Dal.GetAllMENUList();
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据id查询MENU列表
        /// </summary>
        public MENUEntity GetMENUByID(int menu_id)
        {
            MENUDAL Dal = new MENUDAL();
            // The record is fetched once to test for null and again to convert it, so an id with
            // no record returns null.
            if (Dal.GetMENUByID(menu_id) != null)
            {
                return DataAccessToBussiness(Dal.GetMENUByID(menu_id));
            }
            return null;
        }



        /// <summary>
        /// 修改MENU
        /// </summary>
        public int UpdateMENU(MENUEntity menuEntity, out int id)
        {
            MENUDAL Dal = new MENUDAL();
            // MENU_ID 0 means insert: the sequence value is written into the entity and also
            // returned through id, e.g. a sequence value of 12 gives menuEntity.MENU_ID = 12 and
            // id = 12. Otherwise id echoes the existing MENU_ID, so the caller gets the record's
            // id from either branch.
            if (menuEntity.MENU_ID == 0)
            {
                //添加
                menuEntity.MENU_ID = new MENUDAL().GetSequence();
                id = menuEntity.MENU_ID;
                return Dal.CreateMENU(BussinessToDataAccess(menuEntity));

            }
            else
            {
                //修改
                id = menuEntity.MENU_ID;
                return Dal.UpdateMENU(BussinessToDataAccess(menuEntity));
            } 
            

        }

        /// <summary>
        /// 添加MENU
        /// </summary>
        public int CreateMENU(MENUEntity menuEntity)
        {
            MENUDAL Dal = new MENUDAL();
            // Any MENU_ID the caller set is replaced by a new sequence value before the insert.
            menuEntity.MENU_ID = new MENUDAL().GetSequence();
             return Dal.CreateMENU(BussinessToDataAccess(menuEntity));
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// Maps the six menu fields one to one; keep this and BussinessToDataAccess in step when
        /// either class gains a field.
        /// </summary>
        private MENUEntity DataAccessToBussiness(MENU menu)
        {
            MENUEntity entity = new MENUEntity()
            {
                MENU_ID = menu.MENU_ID,
                MENU_NAME = menu.MENU_NAME,
                MENU_PAR_ID = menu.MENU_PAR_ID,
                MENU_IMG_INDEX = menu.MENU_IMG_INDEX,
                HAVE_CHILD = menu.HAVE_CHILD,
                MODULE_TYPE = menu.MODULE_TYPE
                
               
            };
            return entity;
        }
        private MENU BussinessToDataAccess(MENUEntity entity)
        {
            MENU menu = new MENU()
            {

                MENU_ID = entity.MENU_ID,
                MENU_NAME = entity.MENU_NAME,
                MENU_PAR_ID = entity.MENU_PAR_ID,
                MENU_IMG_INDEX = entity.MENU_IMG_INDEX,
                HAVE_CHILD = entity.HAVE_CHILD,
                MODULE_TYPE = entity.MODULE_TYPE
         
            };
            return menu;
        }
        #endregion
    }
}
