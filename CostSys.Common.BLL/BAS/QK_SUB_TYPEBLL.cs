/*
 * Business-layer facade for QK_SUB_TYPE records. Each method creates its own QK_SUB_TYPEDAL and
 * maps between the data-access QK_SUB_TYPE and QK_SUB_TYPEEntity with the private converters.
 * UpdateQK_SUB_TYPE inserts when SUB_TYPE_NO is empty, numbering the new record from a sequence
 * requested for the entity's TYPE_NO, and updates otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class QK_SUB_TYPEBLL
    {

        /// <summary>
        /// 获得所有QK_SUB_TYPE
        /// </summary>
        /// <returns>List<QK_SUB_TYPEEntity></returns>
        public List<QK_SUB_TYPEEntity> GetAllQK_SUB_TYPEList()
        {
            QK_SUB_TYPEDAL qK_SUB_TYPEDAL = new QK_SUB_TYPEDAL();
            IList<QK_SUB_TYPE> qK_SUB_TYPEEntityList = qK_SUB_TYPEDAL.GetAllQK_SUB_TYPEList();
            // Null from the DAL becomes null; an empty list maps to an empty list.
            if (qK_SUB_TYPEEntityList != null)
            {
                return qK_SUB_TYPEEntityList.Select(n => DataAccessToBussiness(n)).ToList();
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据ID GetQK_SUB_TYPE
        /// </summary>
        /// <param name="sub_type_no">ID</param>
        /// <returns>QK_SUB_TYPEEntity</returns>
        public QK_SUB_TYPEEntity GetQK_SUB_TYPEByID(string sub_type_no)
        {
            QK_SUB_TYPEDAL qK_SUB_TYPEDAL = new QK_SUB_TYPEDAL();

            // Not found returns null; a found record is read a second time for mapping.
            if (qK_SUB_TYPEDAL.GetQK_SUB_TYPEByID(sub_type_no) != null)
            {
                return DataAccessToBussiness(qK_SUB_TYPEDAL.GetQK_SUB_TYPEByID(sub_type_no));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更改 UpdateQK_SUB_TYPE
        /// </summary>
        /// <param name="Entity">QK_SUB_TYPEEntity对象</param>
        /// <returns>裃影响的行数</returns>
        public int UpdateQK_SUB_TYPE(QK_SUB_TYPEEntity Entity, ref string sub_type_no)
        {
            QK_SUB_TYPEDAL qK_SUB_TYPEDAL = new QK_SUB_TYPEDAL();
            // A null or empty SUB_TYPE_NO means a new record; any other value is updated under the
            // given key.
            if (Entity.SUB_TYPE_NO == null || Entity.SUB_TYPE_NO == "")
            {
                // The sequence is requested with Entity.TYPE_NO, so that field must be set before
                // a new sub-type is saved, and the number generated depends on the TYPE_NO passed.
                int id = new QK_SUB_TYPEDAL().GetSequence(Entity.TYPE_NO);
                // The number is zero-padded only below 10: a sequence of 0 gives "01", 8 gives
                // "09", and 9 gives "10".
                Entity.SUB_TYPE_NO = id + 1 < 10 ? ("0" + (id + 1).ToString()) : (id + 1).ToString();
                sub_type_no = Entity.SUB_TYPE_NO;
                return qK_SUB_TYPEDAL.CreateQK_SUB_TYPE(BussinessToDataAccess(Entity));
            }
            else
            {
                // sub_type_no reports the key in both branches, whether generated or supplied.
                sub_type_no = Entity.SUB_TYPE_NO;
                return qK_SUB_TYPEDAL.UpdateQK_SUB_TYPE(BussinessToDataAccess(Entity));
            }

        }

        /// <summary>
        /// DataAccessToBussiness
        /// </summary>
        /// <param name="qk_sub_type">QK_SUB_TYPE对象</param>
        /// <returns>QK_SUB_TYPEEntity</returns>
        private QK_SUB_TYPEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.QK_SUB_TYPE qk_sub_type)
        {
            // Copies the five fields one to one; nothing is derived or looked up here.
            var qK_SUB_TYPEEntity = new QK_SUB_TYPEEntity()
            {
                SUB_TYPE_NO = qk_sub_type.SUB_TYPE_NO,
                TYPE_NO = qk_sub_type.TYPE_NO,
                SUB_TYPE_NAME = qk_sub_type.SUB_TYPE_NAME,
                USABLE_FLAG = qk_sub_type.USABLE_FLAG,
                MANAGEMENTSYSTEMID = qk_sub_type.MANAGEMENTSYSTEMID
            };
            return qK_SUB_TYPEEntity;
        }
        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity">QK_SUB_TYPEEntity对象</param>
        /// <returns>QK_SUB_TYPE</returns>
        private QK_SUB_TYPE BussinessToDataAccess(QK_SUB_TYPEEntity entity)
        {
            // Mirror of DataAccessToBussiness over the same five fields.
            var qk_sub_type = new QK_SUB_TYPE()
            {
                SUB_TYPE_NO = entity.SUB_TYPE_NO,
                TYPE_NO = entity.TYPE_NO,
                SUB_TYPE_NAME = entity.SUB_TYPE_NAME,
                USABLE_FLAG = entity.USABLE_FLAG,
                MANAGEMENTSYSTEMID = entity.MANAGEMENTSYSTEMID
            };
            return qk_sub_type;
        }   
    }
}
