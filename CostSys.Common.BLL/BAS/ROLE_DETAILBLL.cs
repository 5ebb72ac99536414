/*
 * Converts role-detail records between the data-access type ROLE_DETAIL and the business type
 * ROLE_DETAILEntity, and hands every read, write and delete to a ROLE_DETAILDAL created inside
 * each call. Reads run DAL, then DataAccessToBussiness. Writes run BussinessToDataAccess, then
 * DAL. The two private mappers copy the same seven fields in opposite directions. A missing DAL
 * result becomes null rather than an empty list. The per-role menu query bypasses the mappers and
 * builds ROLE_DETAILEntity2 rows from a DataTable. New records take their ID from the DAL sequence
 * before insertion, and that ID is written back into the caller's entity.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility.Funtion;
using System.Data;
namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// 数据读写逻辑
    /// </summary>
    public class ROLE_DETAILBLL
    {
        /// <summary>
        /// 获取全部列表
        /// </summary>
        /// <returns></returns>
        public List<ROLE_DETAILEntity> GetAllROLE_DETAILList()
        {
            ROLE_DETAILDAL handler = new ROLE_DETAILDAL();
            IList<ROLE_DETAIL> list = handler.GetAllROLE_DETAILList();
            // A null list from the DAL yields null, while an empty list yields an empty list,
            // because Select over zero records produces zero entities.
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

/// <summary>
/// 根据角色ID 获取菜单
/// </summary>
/// <param name="role_id"></param>
/// <returns></returns>
        public List<ROLE_DETAILEntity2> GetMenuByRoleID(int role_id)
        {
            ROLE_DETAILDAL handler = new ROLE_DETAILDAL();
            // The DAL returns a DataTable here, so its rows are turned into ROLE_DETAILEntity2 by
            // CommonFunction.DataTableToEntity instead of going through DataAccessToBussiness;
            // null means the DAL gave no table.
            if (handler.GetMenuByRoleID(role_id) != null)
            {
                return CommonFunction.DataTableToEntity<ROLE_DETAILEntity2>(handler.GetMenuByRoleID(role_id));
            }
            return null;
        }

        /// <summary>
        /// 根据ID取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ROLE_DETAILEntity GetROLE_DETAILByID(int id)
        {
            ROLE_DETAILDAL handler = new ROLE_DETAILDAL();
            // Returns null when the DAL finds no record for this id, so callers must check before
            // using the result.
            if (handler.GetROLE_DETAILByID(id) != null)
            {

                return DataAccessToBussiness(handler.GetROLE_DETAILByID(id));
            }else
            {
                return null;
            }
        }

        /// <summary>
        /// 增加或操作
        /// </summary>
        /// <param name="role_detailEntity"></param>
        /// <returns></returns>
        public int UpdateROLE_DETAIL(ROLE_DETAILEntity role_detailEntity,ref int id)
        {
            ROLE_DETAILDAL handler = new ROLE_DETAILDAL();
            // An ID of 0 marks a new record. For example, if GetSequence returns 57, the entity's
            // ID becomes 57, id is set to 57 and the row is inserted. Any other ID is kept,
            // reported through id and used for an update. The DAL's create or update result is
            // returned as is.
            if (role_detailEntity.ID == 0)
            {
                role_detailEntity.ID = new ROLE_DETAILDAL().GetSequence();
                id = role_detailEntity.ID;
                return handler.CreateROLE_DETAIL(BussinessToDataAccess(role_detailEntity));
            }else
            {
                id = role_detailEntity.ID;
                return handler.UpdateROLE_DETAIL(BussinessToDataAccess(role_detailEntity));
            }
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="role_detailEntity"></param>
        /// <returns></returns>
        public int CreateROLE_DETAIL(ROLE_DETAILEntity role_detailEntity)
        {
                ROLE_DETAILDAL handler = new ROLE_DETAILDAL();
                // Any ID the caller set is overwritten with the next sequence value. Because the
                // entity object itself is changed, the caller can read the new ID from it after
                // the call.
                role_detailEntity.ID = new ROLE_DETAILDAL().GetSequence();
                return handler.CreateROLE_DETAIL(BussinessToDataAccess(role_detailEntity));
        }

        /// <summary>
        /// 根据ID数组删除
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveROLE_DETAIL(List<string> idList)
        {
            ROLE_DETAILDAL handler = new ROLE_DETAILDAL();
            // The string IDs are passed to the DAL exactly as given, and its return value is
            // handed back unchanged.
            return handler.RemoveROLE_DETAIL(idList);
        }

        /// <summary>
        /// 逻辑相关  数据源到实体entity 
        /// </summary>
        /// <param name="role_detail"></param>
        /// <returns></returns>
        private ROLE_DETAILEntity DataAccessToBussiness(ROLE_DETAIL role_detail)
        {
            // Copies the fields one by one into a new object. A column added to ROLE_DETAIL must
            // be added here and in BussinessToDataAccess, or it is lost on one side of the round
            // trip.
            ROLE_DETAILEntity entity = new ROLE_DETAILEntity
            {

                ID = role_detail.ID,
                ROLE_ID = role_detail.ROLE_ID,
                MENU_ID = role_detail.MENU_ID,
                MENU_NEW_FLAG = role_detail.MENU_NEW_FLAG,
                MENU_MODIFY_FLAG = role_detail.MENU_MODIFY_FLAG,
                MENU_DELETE_FLAG = role_detail.MENU_DELETE_FLAG,
                MENU_QUERY_FLAG = role_detail.MENU_QUERY_FLAG,
            };
            return entity;
        }

        /// <summary>
        /// 逻辑相关 实体到数据源
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private ROLE_DETAIL BussinessToDataAccess(ROLE_DETAILEntity entity)
        {
                 ROLE_DETAIL role_detail = new ROLE_DETAIL
                 {
                     ID = entity.ID,
                     ROLE_ID = entity.ROLE_ID,
                     MENU_ID = entity.MENU_ID,
                     MENU_NEW_FLAG = entity.MENU_NEW_FLAG,
                     MENU_MODIFY_FLAG = entity.MENU_MODIFY_FLAG,
                     MENU_DELETE_FLAG = entity.MENU_DELETE_FLAG,
                     MENU_QUERY_FLAG = entity.MENU_QUERY_FLAG,
                };
                return role_detail;
        }
    }
}
