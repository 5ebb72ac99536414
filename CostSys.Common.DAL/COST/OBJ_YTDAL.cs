/*
 * Maintains cost_obj_yt, which holds area figures for each pairing of a cost object and a yt_id.
 * Rows are soft-deleted by setting DELETE_FLAG to "1", and every entity read and both SQL reads
 * filter on "0". The two-argument GetObj_YTByOID sums the live rows of an object while leaving out
 * one given row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.COST;

namespace CostSys.Common.DAL.COST
{
    public class OBJ_YTDAL
    {
        /// <summary>
        /// 调用基础类数据层方法
        /// </summary>
        public OBJ_YTDAL()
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
            string sql = "select S_COST_OBJ_YT.NEXTVAL from dual";
            CommonDAL common_dal = new CommonDAL();
            // Converts the decimal sequence value to int through its text form; a value above
            // int.MaxValue throws.
            return int.Parse(common_dal.QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 取得所有OBJ_YT列表
        /// </summary>
        public IList<OBJ_YT> GetAllOBJ_YTList()
        {
            Expression exp = OBJ_YT.delete_flag == "0";
            return exp.List<OBJ_YT>();
        }

        /// <summary>
        /// 根据ID取得对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public OBJ_YT GetOBJ_YTByID(int id)
        {
            Expression exp = OBJ_YT.id == id & OBJ_YT.delete_flag == "0";
            return exp.ListFirst<OBJ_YT>();
        }

        /// <summary>
        /// 根据项目ID和业态ID取得对象
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="yt_id"></param>
        /// <returns></returns>
        public OBJ_YT GetOBJ_YTByOYID(int obj_id, int yt_id)
        {
            // The object id and yt_id together select the row; ListFirst returns the first live
            // match.
            Expression exp = OBJ_YT.obj_id == obj_id & OBJ_YT.yt_id == yt_id & OBJ_YT.delete_flag == "0";
            return exp.ListFirst<OBJ_YT>();
        }

        /// <summary>
        /// Get the Records of ObjYt by the satisfied yt id
        /// </summary>
        /// <returns></returns>
        public int GetCountByYTID(int yt_id)
        {
            Expression exp = OBJ_YT.yt_id == yt_id & OBJ_YT.delete_flag == "0";
            // Counts by loading every matching live entity and taking the list size, so the whole
            // set is fetched.
            return exp.List<OBJ_YT>().Count;
        }

        /// <summary>
        /// 更新OBJ_YT表
        /// </summary>
        /// <param name="obj_yt"></param>
        /// <returns></returns>
        public int UpdateOBJ_YT(OBJ_YT obj_yt)
        {
            Expression exp = OBJ_YT.id == obj_yt.ID;
            // DELETE_FLAG is not among the copied fields, so an update keeps the row's deleted
            // state.
            return exp.Edit<OBJ_YT>(o =>
            {
                o.OBJ_ID = obj_yt.OBJ_ID;
                o.YT_ID = obj_yt.YT_ID;
                o.BUILDING_AREA = obj_yt.BUILDING_AREA;
                o.FLOOR_AREA = obj_yt.FLOOR_AREA;
                o.SALE_AREA = obj_yt.SALE_AREA;
                o.COMPRISING_AREA = obj_yt.COMPRISING_AREA;
                o.SHARE_TYPE = obj_yt.SHARE_TYPE;
                o.OPER_ID = obj_yt.OPER_ID;
                o.OPER_TIME = obj_yt.OPER_TIME;
            });
        }

        /// <summary>
        /// 新建OBJ_YT
        /// </summary>
        /// <param name="obj_yt"></param>
        /// <returns></returns>
        public int CreateOBJ_YT(OBJ_YT obj_yt)
        {
            obj_yt.DELETE_FLAG = "0";

            // ID is saved as set on the argument, since GetSequence is not called here.
            return DBContext.Save(obj_yt);
        }

        /// <summary>
        /// 移除业态
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveOBJ_YT(List<string> idList)
        {
            // The id strings are passed as one array, so a single Edit call flags every listed row
            // with "1".
            Expression exp = OBJ_YT.id == idList.ToArray();

            return exp.Edit<OBJ_YT>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// Single-id form of the removal above.
        /// </summary>
        public int RemoveOBJ_YT(int id)
        {
            Expression exp = OBJ_YT.id == id;

            return exp.Edit<OBJ_YT>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 根据项目id取得业态信息
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetObj_YTByOID(int obj_id)
        {
            // obj_id is written as a quoted literal, and Oracle converts it for the comparison.
            // The inner joins to yt, user and cost object drop any row whose linked record is
            // missing.
            string sql = string.Format(@"
       select a.*, b.yt_name, c.login_name oper_name,d.obj_name
  from cost_obj_yt a, bas_yt b, bas_user c,cost_obj d
 where a.delete_flag = '0'
   and a.obj_id = d.obj_id
   and a.yt_id = b.yt_id
   and a.oper_id = c.user_id
   and a.obj_id = '{0}'", obj_id);

            CommonDAL dal = new CommonDAL();
            return dal.GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据项目id取得除指定业态记录外的面积合计
        /// </summary>
        /// <returns></returns>
        public DataTable GetObj_YTByOID(int obj_id, int id)
        {
            // Totals the live rows of the object, leaving out row id. Example: rows 5, 6 and 7
            // have building areas 100, 200 and 50; with id 6 the result is building_area 150. SUM
            // without GROUP BY always yields one row, and its values are null when no other row
            // exists.
            string sql = string.Format(@"
       select sum(t.building_area) as building_area,
       sum(t.floor_area) as floor_area,
       sum(t.sale_area) as sale_area,
       sum(t.comprising_area) as comprising_area
  from cost_obj_yt t
 where t.obj_id = {0}
   and t.delete_flag = '0'
   and t.id <> {1}", obj_id, id);

            CommonDAL dal = new CommonDAL();
            return dal.GetDataSet(sql).Tables[0];
        }
    }
}
