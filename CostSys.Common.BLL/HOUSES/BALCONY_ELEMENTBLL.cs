/*
 * Business-layer access to balcony elements: each method makes its own DAL instance, calls it, and
 * converts results between the data-access BALCONY_ELEMENT and the business BALCONY_ELEMENTEntity.
 * Reads give null whenever the DAL gives null, and writes pass back the DAL's integer result
 * unchanged. The single-element and by-building reads, and the create and update writes, go
 * through the two private field-by-field mappers at the end of the class, while the by-project
 * list is built by CommonFunction.DataTableToEntity instead.
 */
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.BAS;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.HOUSES
{
    public class BALCONY_ELEMENTBLL
    {
        /// <summary>
        /// 根据单元ID获取单元信息
        /// </summary>
        public CostSys.Business.Entities.HOUSES.BALCONY_ELEMENTEntity GetELEMENTByID(int element_id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONY_ELEMENTDAL();
            // The DAL lookup runs once here for the null test and again on the next line, so the
            // entity that gets mapped comes from the second query.
            if (config.GetBALCONY_ELEMENTByID(element_id)!= null)
            {
                return DataAccessToBussiness(config.GetBALCONY_ELEMENTByID(element_id)) ;
            }
            return null;
        }

        /// <summary>
        /// 根据项目ID获取单元信息列表
        /// </summary>
        public List<CostSys.Business.Entities.HOUSES.BALCONY_ELEMENTEntity> GetELEMENTListByOID(int obj_id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONY_ELEMENTDAL();
            if (config.GetELEMENTListByOID(obj_id)!= null)
            {
                // The DAL result is converted by the generic DataTableToEntity rather than by
                // DataAccessToBussiness. Like the single lookup, the query runs twice: once for
                // the test and once for the conversion.
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<BALCONY_ELEMENTEntity>(config.GetELEMENTListByOID(obj_id));
            }
            return null;
        }

        /// <summary>
        /// 根据栋楼ID获取单元信息列表
        /// </summary>
        public List<CostSys.Business.Entities.HOUSES.BALCONY_ELEMENTEntity> GetELEMENTListByBID(int balcony_id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONY_ELEMENTDAL();
            System.Collections.Generic.IList<CostSys.DataAccess.Entities.BAS.BALCONY_ELEMENT> dtMailInfo = config.GetELEMENTListByBID(balcony_id);
            if (dtMailInfo != null)
            {
                // Each row goes through DataAccessToBussiness, so an empty DAL list yields an
                // empty list, not null.
                return dtMailInfo.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }


        /// <summary>
        /// 删除单元信息
        /// </summary>
        public int RemoveBALCONY_ELEMENT(int element_id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONY_ELEMENTDAL();
            return config.RemoveBALCONY_ELEMENT(element_id);
        }

        /// <summary>
        /// 插入单元信息
        /// </summary>
        public int CreateBALCONY_ELEMENT(CostSys.Business.Entities.HOUSES.BALCONY_ELEMENTEntity elementEntity)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONY_ELEMENTDAL();
            // Any ELEMENT_ID the caller set is replaced by the next DAL sequence value before the
            // insert. Because the caller's entity is changed in place, the caller can read the new
            // ID from it afterward.
            elementEntity.ELEMENT_ID = config.GetSequence();
            return config.CreateBALCONY_ELEMENT(BussinessToDataAccess(elementEntity));
        }

        /// <summary>
        /// 更新单元信息
        /// </summary>
        public int UpdateBALCONY_ELEMENT(CostSys.Business.Entities.HOUSES.BALCONY_ELEMENTEntity elementEntity, out int id)
        {
            var config = new CostSys.Common.DAL.HOUSES.BALCONY_ELEMENTDAL();
            // The reported id is the one the caller passed in, not a value from the DAL.
            id = elementEntity.ELEMENT_ID;
            return config.UpdateBALCONY_ELEMENT(BussinessToDataAccess(elementEntity));
        }

        /// <summary>
        /// Copies exactly six fields. A field added to the entities must also be added here and in
        /// BussinessToDataAccess, or it is lost on reads and writes.
        /// </summary>
        private CostSys.Business.Entities.HOUSES.BALCONY_ELEMENTEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.BALCONY_ELEMENT element)
        {
            var balconyEntity = new CostSys.Business.Entities.HOUSES.BALCONY_ELEMENTEntity
            {
                ELEMENT_ID = element.ELEMENT_ID,
                BALCONY_ID = element.BALCONY_ID,
                ELEMENT_DISPLAY_ID = element.ELEMENT_DISPLAY_ID,
                ELEMENT_NAME = element.ELEMENT_NAME,
                ELEMENT_FAMILYS = element.ELEMENT_FAMILYS,
                DELETE_FLAG = element.DELETE_FLAG,
            };
            return balconyEntity;

        }

        private CostSys.DataAccess.Entities.BAS.BALCONY_ELEMENT BussinessToDataAccess(CostSys.Business.Entities.HOUSES.BALCONY_ELEMENTEntity entity)
        {
            var balcony = new CostSys.DataAccess.Entities.BAS.BALCONY_ELEMENT
            {
                ELEMENT_ID = entity.ELEMENT_ID,
                BALCONY_ID = entity.BALCONY_ID,
                ELEMENT_DISPLAY_ID = entity.ELEMENT_DISPLAY_ID,
                ELEMENT_NAME = entity.ELEMENT_NAME,
                ELEMENT_FAMILYS = entity.ELEMENT_FAMILYS,
                DELETE_FLAG = entity.DELETE_FLAG
            };
            return balcony;
        }
    }
}
