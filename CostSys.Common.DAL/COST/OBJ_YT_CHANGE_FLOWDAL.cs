/*
 * Stores yt-level change flows in cost_obj_yt_change_flow, each holding a cost object, a yt_id and
 * old and new area sets. Records are saved as passed, read by glide_no or all at once, and edited
 * by glide_no. No method here sets a K2 flag or applies the new areas to any other table.
 */
using System.Collections.Generic;
using System.Linq;
using Smark.Data;
using CostSys.DataAccess.Entities.COST;

namespace CostSys.Common.DAL.COST
{
    public class OBJ_YT_CHANGE_FLOWDAL
    {
        /// <summary>
        /// 调用基础类数据层方法
        /// </summary>
        public OBJ_YT_CHANGE_FLOWDAL()
        {
            // Runs the shared CommonDAL connection setup whenever an instance is created.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 取得序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_COST_OBJ_YT_CHANGE_FLOW.NEXTVAL from dual";
            CommonDAL common_dal = new CommonDAL();
            // Draws the next sequence value and converts it from decimal to int through its text
            // form; a value above int.MaxValue throws.
            return int.Parse(common_dal.QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 取得所有OBJ_YT_CHANGE_FLOW列表
        /// </summary>
        public IList<OBJ_YT_CHANGE_FLOW> GetAllOBJ_YT_CHANGE_FLOWList()
        {
            // An empty Expression has no condition, so every row comes back, with no delete
            // filter.
            Expression exp = new Expression();
            return exp.List<OBJ_YT_CHANGE_FLOW>();
        }

        /// <summary>
        /// 根据流水号取得对象
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public OBJ_YT_CHANGE_FLOW GetOBJ_YT_CHANGE_FLOWByID(int glide_no)
        {
            Expression exp = OBJ_YT_CHANGE_FLOW.glide_no == glide_no;
            return exp.ListFirst<OBJ_YT_CHANGE_FLOW>();
        }


        /// <summary>
        /// 更新OBJ_YT_CHANGE_FLOW表
        /// </summary>
        /// <param name="obj_yt_change_flow"></param>
        /// <returns></returns>
        public int UpdateOBJ_YT_CHANGE_FLOW(OBJ_YT_CHANGE_FLOW obj_yt_change_flow)
        {
            Expression exp = OBJ_YT_CHANGE_FLOW.glide_no == obj_yt_change_flow.GLIDE_NO;
            // Copies the object, yt_id, both area sets and the operator fields; no other column is
            // assigned here.
            return exp.Edit<OBJ_YT_CHANGE_FLOW>(o =>
            {
                o.OBJ_ID = obj_yt_change_flow.OBJ_ID;
                o.YT_ID = obj_yt_change_flow.YT_ID;
                o.OLD_BUILDING_AREA = obj_yt_change_flow.OLD_BUILDING_AREA;
                o.OLD_FLOOR_AREA = obj_yt_change_flow.OLD_FLOOR_AREA;
                o.OLD_SALE_AREA = obj_yt_change_flow.OLD_SALE_AREA;
                o.OLD_COMPRISING_AREA = obj_yt_change_flow.OLD_COMPRISING_AREA;
                o.NEW_BUILDING_AREA = obj_yt_change_flow.NEW_BUILDING_AREA;
                o.NEW_FLOOR_AREA = obj_yt_change_flow.NEW_FLOOR_AREA;
                o.NEW_SALE_AREA = obj_yt_change_flow.NEW_SALE_AREA;
                o.NEW_COMPRISING_AREA = obj_yt_change_flow.NEW_COMPRISING_AREA;
                o.OPER_ID = obj_yt_change_flow.OPER_ID;
                o.OPER_TIME = obj_yt_change_flow.OPER_TIME;
            });
        }

        /// <summary>
        /// 新建OBJ_YT_CHANGE_FLOW
        /// </summary>
        /// <param name="obj_yt_change_flow"></param>
        /// <returns></returns>
        public int CreateOBJ_YT_CHANGE_FLOW(OBJ_YT_CHANGE_FLOW obj_yt_change_flow)
        {
            // Saved exactly as passed. Unlike CreateOBJ_CHANGE_FLOW, no K2 flag is set first, and
            // GLIDE_NO is taken from the caller.
            return DBContext.Save(obj_yt_change_flow);
        }
    }
}
