/*
 * Manages cost-object change flows in cost_obj_change_flow, each holding a cost object's old and
 * new areas plus a K2 flag and time. A flow is created with K2_FLAG "0", edited by glide_no, and
 * then given an approval result. ApprovalOBJ_CHANGE_FLOWByNO records only the flag, while
 * UpdateOBJ_CHANGE_FLOWByNO also writes the new or the old areas back onto the cost object. None
 * of the reads here filter on a delete flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.COST;

namespace CostSys.Common.DAL.COST
{
    public class OBJ_CHANGE_FLOWDAL
    {
        /// <summary>
        /// 调用基础类数据层方法
        /// </summary>
        public OBJ_CHANGE_FLOWDAL()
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
            string sql = "select S_COST_OBJ_CHANGE_FLOW.NEXTVAL from dual";
            CommonDAL common_dal = new CommonDAL();
            // Converts the decimal sequence value to int through its text form; a value above
            // int.MaxValue throws.
            return int.Parse(common_dal.QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 取得所有OBJ_CHANGE_FLOW列表
        /// </summary>
        public IList<OBJ_CHANGE_FLOW> GetAllOBJ_CHANGE_FLOWList()
        {
            // An empty Expression has no condition, so every row of the table is returned.
            Expression exp = new Expression();
            return exp.List<OBJ_CHANGE_FLOW>();
        }

        /// <summary>
        /// 根据流水号取得对象
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public OBJ_CHANGE_FLOW GetOBJ_CHANGE_FLOWByID(int glide_no)
        {
            Expression exp = OBJ_CHANGE_FLOW.glide_no == glide_no;
            return exp.ListFirst<OBJ_CHANGE_FLOW>();
        }

        /// <summary>
        /// 根据项目ID取得项目变更流程
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public OBJ_CHANGE_FLOW GetOBJ_CHANGE_FLOWByOID(int obj_id)
        {
            // Several flows can share an obj_id; this returns only the first match, and no
            // ordering is set here.
            Expression exp = OBJ_CHANGE_FLOW.obj_id == obj_id;
            return exp.ListFirst<OBJ_CHANGE_FLOW>();
        }

        /// <summary>
        /// 更新OBJ_CHANGE_FLOW表
        /// </summary>
        /// <param name="obj_change_flow"></param>
        /// <returns></returns>
        public int UpdateOBJ_CHANGE_FLOW(OBJ_CHANGE_FLOW obj_change_flow)
        {
            // Copies the object id, both area sets and the operator fields. K2_FLAG and K2_TIME
            // are not assigned, so editing a flow does not reset its approval state.
            Expression exp = OBJ_CHANGE_FLOW.glide_no == obj_change_flow.GLIDE_NO;
            return exp.Edit<OBJ_CHANGE_FLOW>(o =>
            {
                o.OBJ_ID = obj_change_flow.OBJ_ID;
                o.OLD_BUILDING_AREA = obj_change_flow.OLD_BUILDING_AREA;
                o.OLD_FLOOR_AREA = obj_change_flow.OLD_FLOOR_AREA;
                o.OLD_SALE_AREA = obj_change_flow.OLD_SALE_AREA;
                o.OLD_COMPRISING_AREA = obj_change_flow.OLD_COMPRISING_AREA;
                o.NEW_BUILDING_AREA = obj_change_flow.NEW_BUILDING_AREA;
                o.NEW_FLOOR_AREA = obj_change_flow.NEW_FLOOR_AREA;
                o.NEW_SALE_AREA = obj_change_flow.NEW_SALE_AREA;
                o.NEW_COMPRISING_AREA = obj_change_flow.NEW_COMPRISING_AREA;
                o.OPER_ID = obj_change_flow.OPER_ID;
                o.OPER_TIME = obj_change_flow.OPER_TIME;
            });
        }

        public int UpdateOBJ_CHANGE_FLOWByNO(int glide_no, string k2_flag, string k2_time)
        {
            Expression exp = OBJ_CHANGE_FLOW.glide_no == glide_no;

            // The flag is stored on the flow first. The count this call returns is discarded; the
            // method's result comes from the cost-object update below.
            exp.Edit<OBJ_CHANGE_FLOW>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });


            // The flow is read back after the edit to get its object id and both area sets.
            OBJ_CHANGE_FLOW entity = GetOBJ_CHANGE_FLOWByID(glide_no);
            Expression exp1 = OBJ.obj_id == entity.OBJ_ID;
            // Flag "2" copies the flow's NEW areas onto the cost object, and flag "3" writes its
            // OLD areas back. In both cases the object also gets the same K2 flag and time. Any
            // other flag leaves the cost object unchanged and returns 0, even though the flow's
            // own flag was already written.
            if (k2_flag == "2")
            {
                return exp1.Edit<OBJ>(o =>
                {
                    o.BUILDING_AREA = entity.NEW_BUILDING_AREA;
                    o.FLOOR_AREA = entity.NEW_FLOOR_AREA;
                    o.SALE_AREA = entity.NEW_SALE_AREA;
                    o.COMPRISING_AREA = entity.NEW_COMPRISING_AREA;
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                });
            }
            else if (k2_flag == "3")
            {
                return exp1.Edit<OBJ>(o =>
                {
                    o.BUILDING_AREA = entity.OLD_BUILDING_AREA;
                    o.FLOOR_AREA = entity.OLD_FLOOR_AREA;
                    o.SALE_AREA = entity.OLD_SALE_AREA;
                    o.COMPRISING_AREA = entity.OLD_COMPRISING_AREA;
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                });
            }

            return 0;
        }

        /// <summary>
        /// Records the flag and time on the flow only; the cost object's areas are not touched.
        /// </summary>
        public int ApprovalOBJ_CHANGE_FLOWByNO(int glide_no, string k2_flag, string k2_time)
        {
            Expression exp = OBJ_CHANGE_FLOW.glide_no == glide_no;

            return exp.Edit<OBJ_CHANGE_FLOW>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }

        /// <summary>
        /// 新建OBJ_CHANGE_FLOW
        /// </summary>
        /// <param name="obj_change_flow"></param>
        /// <returns></returns>
        public int CreateOBJ_CHANGE_FLOW(OBJ_CHANGE_FLOW obj_change_flow)
        {
            // Every new flow starts at K2 flag "0". GLIDE_NO is saved as set on the argument,
            // since GetSequence is not called here.
            obj_change_flow.K2_FLAG = "0";

            return DBContext.Save(obj_change_flow);
        }

        /// <summary>
        /// 根据流水号取得项目变更流程信息
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public DataTable GetOBJ_CHANGE_FLOWByNO(int glide_no)
        {
            // Returns the proposed NEW areas under the plain names building_area, floor_area,
            // sale_area and comprising_area, together with the object's display id, name and
            // company. Because of the inner joins, a missing or deleted cost object gives an empty
            // table.
            string sql = string.Format(@"
       select t1.glide_no,
       t2.obj_display_id,
       t2.obj_name,
       t3.company_name,
       t1.new_building_area as building_area,
       t1.new_floor_area as floor_area,
       t1.new_sale_area as sale_area,
       t1.new_comprising_area as comprising_area
  from cost_obj_change_flow t1, cost_obj t2, bas_company t3
 where t1.obj_id = t2.obj_id
   and t2.company_id = t3.company_id
   and t1.glide_no = {0}
   and t2.delete_flag = 0
   and t2.delete_flag = 0", glide_no);
            CommonDAL common_dal = new CommonDAL();
            return common_dal.GetDataSet(sql).Tables[0];
        }
    }
}
