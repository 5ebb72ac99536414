/*
 * Converts BALCONY records from the HOUSES data layer into business entities and back, and
 * creates, updates and deletes them through BALCONYDAL. Reads either turn a DataTable into
 * entities with CommonFunction.DataTableToEntity or map typed DAL rows through
 * DataAccessToBussiness, and they return null when the DAL returns null. Writes go the other way
 * through BussinessToDataAccess. Creating a BALCONY first takes its ID from the sequence, then
 * inserts its numbered BALCONY_ELEMENT unit rows through BALCONY_ELEMENTDAL, and only then inserts
 * the BALCONY row itself.
 */
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.BAS;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CostSys.Common.Utility;

namespace CostSys.Common.BLL.HOUSES
{
    public class BALCONYBLL
    {

        /// <summary>
        /// 根据BALCONY_ID获取栋楼表信息
        /// </summary>
        public List<BALCONYEntity> GetBALCONYByID(int balcony_id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONYDAL();
            // The DAL query runs twice: once here for the null test and again on the next line for
            // the conversion, so each call reaches the data layer two times.
            if (config.GetBALCONYByID(balcony_id) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<BALCONYEntity>(config.GetBALCONYByID(balcony_id));
            }
            return null;
        }

        /// <summary>
        /// Returns the BALCONY_ELEMENT rows for a project and BALCONY pair as entities, or null
        /// when the DAL returns null. It queries the DAL twice, in the same way as GetBALCONYByID.
        /// </summary>
        public List<BALCONY_ELEMENTEntity> GetBALCONY_ELEMENT(int obj_id ,int balcony_id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONYDAL();
            if (config.GetBALCONY_ELEMENT(obj_id,balcony_id) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<BALCONY_ELEMENTEntity>(config.GetBALCONY_ELEMENT(obj_id, balcony_id));
            }
            return null;
        }

        /// <summary>
        /// 根据项目ID获取栋楼表信息
        /// </summary>
        public List<BALCONYEntity> GetAllBALCONYListBYOID(int obj_id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONYDAL();
            // Unlike the two methods above, this DAL call returns typed BALCONY objects, so each
            // one is mapped field by field through DataAccessToBussiness rather than through
            // DataTableToEntity.
            System.Collections.Generic.IList<CostSys.DataAccess.Entities.BAS.BALCONY> dtMailInfo = config.GetAllBALCONYListByOID(obj_id);
            if (dtMailInfo != null)
            {
                return dtMailInfo.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }


        /// <summary>
        /// 删除楼栋信息
        /// </summary>
        public int RemoveBALCONY(int balcony_id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONYDAL();
            return config.RemoveBALCONY(balcony_id);
        }

        /// <summary>
        /// 插入楼栋信息
        /// </summary>
        public int CreateBALCONY(CostSys.Business.Entities.HOUSES.BALCONYEntity balconyEntity)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONYDAL();
            var elementconfig = new CostSys.Common.DAL.HOUSES.BALCONY_ELEMENTDAL();
            // The ID is drawn from the sequence before any unit is written, because every unit row
            // below stores it as its BALCONY_ID.
            balconyEntity.BALCONY_ID = new CostSys.Common.DAL.HOUSES.BALCONYDAL().GetSequence();
            int sum=0;
            // BALCONY_ELEMENT holds the unit count. A value of 3 creates units with display IDs
            // "1", "2" and "3", named 1单元 to 3单元, each with its own sequence ID. A count of zero
            // or less creates none.
            for (int j = 1; j <= balconyEntity.BALCONY_ELEMENT; j++)
            {
                var element = new CostSys.DataAccess.Entities.BAS.BALCONY_ELEMENT();
                element.ELEMENT_ID = elementconfig.GetSequence();
                element.BALCONY_ID = balconyEntity.BALCONY_ID;
                element.ELEMENT_DISPLAY_ID = j.ToString();
                element.ELEMENT_NAME = j.ToString() + "单元";
                element.ELEMENT_FAMILYS = 0;
                element.DELETE_FLAG = "0";
                sum += elementconfig.CreateBALCONY_ELEMENT(element);
            }
            // The method returns only the result of the BALCONY insert, not the results of the
            // unit inserts above.
            return config.CreateBALCONY(BussinessToDataAccess(balconyEntity));
        }

        /// <summary>
        /// 更新楼栋信息
        /// </summary>
        public int UpdateBALCONY(CostSys.Business.Entities.HOUSES.BALCONYEntity balconyEntity, out int id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONYDAL();
            // id just echoes the BALCONY_ID the entity already carries. No new ID is drawn on
            // update, so the entity must arrive with its key set.
            id = balconyEntity.BALCONY_ID;
            return config.UpdateBALCONY(BussinessToDataAccess(balconyEntity));
        }


        #region 内部调用方法
        /// <summary>
        /// Linq表达式
        /// </summary>
        /// <param name="balcony"></param>
        /// <returns></returns>
        private CostSys.Business.Entities.HOUSES.BALCONYEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.BALCONY balcony)
        {
            // Copies all ten fields one to one. BussinessToDataAccess below mirrors it exactly, so
            // a column added to one mapping must be added to the other.
            var balconyEntity = new CostSys.Business.Entities.HOUSES.BALCONYEntity
            {
                BALCONY_ID=balcony.BALCONY_ID,
                BALCONY_DISPLAY_ID=balcony.BALCONY_DISPLAY_ID,
                BALCONY_NAME=balcony.BALCONY_NAME,
                BALCONY_LAYERS=balcony.BALCONY_LAYERS,
                BALCONY_ELEMENT=balcony.BALCONY_ELEMENT,
                STATUS=balcony.STATUS,
                DELETE_FLAG=balcony.DELETE_FLAG,
                OPER_ID=balcony.OPER_ID,
                OPER_TIME=balcony.OPER_TIME,
                OBJ_ID=balcony.OBJ_ID
            };
            return balconyEntity;

        }

        /// <summary>
        /// Builds the DAL object that CreateBALCONY and UpdateBALCONY hand to BALCONYDAL, from the
        /// same ten fields.
        /// </summary>
        private CostSys.DataAccess.Entities.BAS.BALCONY BussinessToDataAccess(CostSys.Business.Entities.HOUSES.BALCONYEntity entity)
        {
            var balcony = new CostSys.DataAccess.Entities.BAS.BALCONY
            {
                BALCONY_ID = entity.BALCONY_ID,
                BALCONY_DISPLAY_ID = entity.BALCONY_DISPLAY_ID,
                BALCONY_NAME = entity.BALCONY_NAME,
                BALCONY_LAYERS = entity.BALCONY_LAYERS,
                BALCONY_ELEMENT = entity.BALCONY_ELEMENT,
                STATUS = entity.STATUS,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                OBJ_ID = entity.OBJ_ID
            };
            return balcony;
        }
        #endregion
    }
}
