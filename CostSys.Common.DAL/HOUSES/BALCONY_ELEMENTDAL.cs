/*
 * Data access for building units (BALCONY_ELEMENT), following the same pattern as the building
 * layer: IDs from a sequence, soft deletion through DELETE_FLAG, and a mix of Expression queries
 * that return entities and raw SQL that returns a DataTable. The per-project read joins to
 * bas_balcony, so units of a deleted building drop out even when the unit row itself is live.
 */
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using System.Collections.Generic;
using System.Data;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 单元管理
    /// </summary>
    public class BALCONY_ELEMENTDAL
    {
        public BALCONY_ELEMENTDAL()
        {
            // Sets up the connection before any method of this instance queries.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取ELEMENTID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string strSql = "select S_BAS_BALCONY_ELEMENT.NEXTVAL from dual";
            // Follows the same decimal-to-int route as the building sequence; a value outside int
            // range throws.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据单元ID获取单元
        /// </summary>
        /// <param name="element_id"></param>
        /// <returns></returns>
        public BALCONY_ELEMENT GetBALCONY_ELEMENTByID(int element_id)
        {
            Expression exp = BALCONY_ELEMENT.element_id == element_id & BALCONY_ELEMENT.delete_flag == "0";
            // ListFirst gives at most one unit, and a deleted unit is filtered out exactly like a
            // missing one.
            return exp.ListFirst<BALCONY_ELEMENT>();
        }

        /// <summary>
        /// 根据项目ID获取单元列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetELEMENTListByOID(int obj_id)
        {
            // Ordered by building and then unit ID, so each building's units come out together,
            // e.g. building 3's units 10 and 12 come before building 5's unit 11.
            string strSql = string.Format(@"select b.* From bas_balcony a,bas_balcony_element b
                                            where a.balcony_id = b.balcony_id and a.delete_flag = '0' and b.delete_flag = '0'
                                              and a.obj_id = {0}
                                            order by b.balcony_id,b.element_id", obj_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据楼栋ID获取单元列表
        /// </summary>
        /// <param name="balcony_id"></param>
        /// <returns></returns>
        public IList<BALCONY_ELEMENT> GetELEMENTListByBID(int balcony_id)
        {
            // Unlike the per-project query, this one does not check the building's own delete
            // flag, so units of a removed building are still listed.
            Expression exp = BALCONY_ELEMENT.balcony_id == balcony_id & BALCONY_ELEMENT.delete_flag == "0";
            return exp.List<BALCONY_ELEMENT>();
        }

        /// <summary>
        /// 删除单元
        /// </summary>
        /// <param name="element_id"></param>
        /// <returns></returns>
        public int RemoveBALCONY_ELEMENT(int element_id)
        {
            // Soft delete by ID only; an already removed unit is flagged again.
            Expression exp = BALCONY_ELEMENT.element_id == element_id;
            return exp.Edit<BALCONY_ELEMENT>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 插入单元
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public int CreateBALCONY_ELEMENT(BALCONY_ELEMENT element)
        {
            element.DELETE_FLAG = "0";
            return DBContext.Save(element);
        }

        /// <summary>
        /// 修改单元
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public int UpdateBALCONY_ELEMENT(BALCONY_ELEMENT element)
        {
            // The four copied columns include BALCONY_ID, so an update can move a unit to another
            // building; DELETE_FLAG is left untouched.
            Expression exp = BALCONY_ELEMENT.element_id == element.ELEMENT_ID;
            return exp.Edit<BALCONY_ELEMENT>(o =>
            {
                o.BALCONY_ID = element.BALCONY_ID;
                o.ELEMENT_DISPLAY_ID = element.ELEMENT_DISPLAY_ID;
                o.ELEMENT_NAME = element.ELEMENT_NAME;
                o.ELEMENT_FAMILYS = element.ELEMENT_FAMILYS;
            });
        }
    }
}
