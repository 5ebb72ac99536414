/*
 * Data access for buildings (the BALCONY entity) and their units. Reads go either through raw SQL
 * via CommonDAL or through Smark.Data Expression queries; inserts and edits go through the entity
 * API. Deletion is soft: RemoveBALCONY sets DELETE_FLAG to "1", and every read here filters on
 * "0", so a removed building stays in the table. New IDs are drawn from an Oracle sequence through
 * GetSequence.
 */
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using System.Collections.Generic;
using System.Data;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 楼栋管理
    /// </summary>
    public class BALCONYDAL
    {
        public BALCONYDAL()
        {
            // Called from the constructor so that connection setup comes before any query made
            // through this instance.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取BALCONYID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string strSql = "select S_BAS_BALCONY.NEXTVAL from dual";
            // NEXTVAL comes back as a decimal and is turned into text and parsed, so a sequence
            // value beyond int range makes int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据楼栋ID获取楼栋信息
        /// </summary>
        /// <param name="balcony_id"></param>
        /// <returns></returns>
        public DataTable GetBALCONYByID(int balcony_id)
        {
            // The inner join to bas_user adds the operator's login name as OPER_NAME, so a
            // building whose oper_id has no matching user is not returned.
            string strSql = string.Format(@"select a.*,b.login_name OPER_NAME From bas_balcony a,bas_user b
                                            where a.oper_id = b.user_id and a.delete_flag = '0' and a.balcony_id = {0}", balcony_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据项目ID、楼栋ID获取单元信息
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_id"></param>
        /// <returns></returns>
        public DataTable GetBALCONY_ELEMENT(int obj_id, int balcony_id)
        {
            // Both the building and its units must be undeleted, and the building must belong to
            // obj_id. A balcony_id taken from another project therefore yields no rows.
            string strSql = string.Format(@"select b.* From bas_balcony a,bas_balcony_element b
                                            where a.balcony_id = b.balcony_id and a.delete_flag = '0' and b.delete_flag = '0'
                                              and a.obj_id = {0} and a.balcony_id = {1}
                                            order by b.element_id", obj_id, balcony_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据项目ID获取楼栋列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public IList<BALCONY> GetAllBALCONYListByOID(int obj_id)
        {
            // The & joins both conditions, so only undeleted buildings of the project are listed.
            Expression exp = BALCONY.obj_id == obj_id & BALCONY.delete_flag == "0";
            return exp.List<BALCONY>();
        }

        /// <summary>
        /// 删除楼栋
        /// </summary>
        /// <param name="balcony_id"></param>
        /// <returns></returns>
        public int RemoveBALCONY(int balcony_id)
        {
            // Matches on the ID alone, with no delete_flag filter, so removing an already removed
            // building just sets the flag again.
            Expression exp = BALCONY.balcony_id == balcony_id;
            return exp.Edit<BALCONY>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 插入楼栋
        /// </summary>
        /// <param name="balcony"></param>
        /// <returns></returns>
        public int CreateBALCONY(BALCONY balcony)
        {
            // Forces the new row to be live, whatever the caller set.
            balcony.DELETE_FLAG = "0";
            return DBContext.Save(balcony);
        }

        /// <summary>
        /// 修改楼栋
        /// </summary>
        /// <param name="balcony"></param>
        /// <returns></returns>
        public int UpdateBALCONY(BALCONY balcony)
        {
            // Only the listed columns are copied. DELETE_FLAG is left as stored, so an update does
            // not bring back a removed building.
            Expression exp = BALCONY.balcony_id == balcony.BALCONY_ID;
            return exp.Edit<BALCONY>(o =>
            {
                o.BALCONY_DISPLAY_ID = balcony.BALCONY_DISPLAY_ID;
                o.BALCONY_NAME = balcony.BALCONY_NAME;
                o.BALCONY_LAYERS = balcony.BALCONY_LAYERS;
                o.BALCONY_ELEMENT = balcony.BALCONY_ELEMENT;
                o.STATUS = balcony.STATUS;
                o.OPER_ID = balcony.OPER_ID;
                o.OPER_TIME = balcony.OPER_TIME;
                o.OBJ_ID = balcony.OBJ_ID;
            });
        }
    }
}
