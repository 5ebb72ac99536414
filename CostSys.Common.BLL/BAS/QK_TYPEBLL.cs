/*
 * Business-layer facade for QK_TYPE records. A fresh QK_TYPEDAL is created per call, and private
 * converters map between QK_TYPE and QK_TYPEEntity. UpdateQK_TYPE inserts with a generated TYPE_NO
 * when none is given and updates otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.BAS
{
    public class QK_TYPEBLL
    {

        /// <summary>
        /// 获得所有QK_TYPE
        /// </summary>
        /// <returns>List<QK_TYPEEntity></returns>
        public List<QK_TYPEEntity> GetAllQK_TYPEList()
        {
            QK_TYPEDAL qK_TYPEDAL = new QK_TYPEDAL();
            IList<QK_TYPE> qK_TYPEEntityList = qK_TYPEDAL.GetAllQK_TYPEList();
            // A null DAL list is returned as null, not as an empty list.
            if (qK_TYPEEntityList != null)
            {
                return qK_TYPEEntityList.Select(n => DataAccessToBussiness(n)).ToList();
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据ID GetQK_TYPE
        /// </summary>
        /// <param name="type_no">ID</param>
        /// <returns>QK_TYPEEntity</returns>
        public QK_TYPEEntity GetQK_TYPEByID(string type_no)
        {
            QK_TYPEDAL qK_TYPEDAL = new QK_TYPEDAL();

            // Not found gives null; otherwise the DAL is queried again for the record to map.
            if (qK_TYPEDAL.GetQK_TYPEByID(type_no) != null)
            {
                return DataAccessToBussiness(qK_TYPEDAL.GetQK_TYPEByID(type_no));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更改 UpdateQK_TYPE
        /// </summary>
        /// <param name="Entity">QK_TYPEEntity对象</param>
        /// <returns>裃影响的行数</returns>
        public int UpdateQK_TYPE(QK_TYPEEntity Entity, ref string type_no)
        {
            QK_TYPEDAL qK_TYPEDAL = new QK_TYPEDAL();
            // A null or empty TYPE_NO selects the insert path; any other value updates that key.
            if (Entity.TYPE_NO == null || Entity.TYPE_NO == "")
            {
                // The sequence key passed here is the literal "99", not a field of the entity.
                int id = new QK_TYPEDAL().GetSequence("99");
                // The number is zero-padded only below 10: sequence 3 gives "04", and 15 gives
                // "16".
                Entity.TYPE_NO = id + 1 < 10 ? ("0" + (id + 1).ToString()) : (id + 1).ToString();
                type_no = Entity.TYPE_NO;
                return qK_TYPEDAL.CreateQK_TYPE(BussinessToDataAccess(Entity));
            }
            else
            {
                // type_no echoes the caller's key, so both branches fill the ref parameter.
                type_no = Entity.TYPE_NO;
                return qK_TYPEDAL.UpdateQK_TYPE(BussinessToDataAccess(Entity));
            }

        }

        /// <summary>
        /// DataAccessToBussiness
        /// </summary>
        /// <param name="qk_type">QK_TYPE对象</param>
        /// <returns>QK_TYPEEntity</returns>
        private QK_TYPEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.QK_TYPE qk_type)
        {
            // A straight copy of five fields, with no lookups.
            var qK_TYPEEntity = new QK_TYPEEntity()
            {
                   TYPE_NO=qk_type.TYPE_NO,   TYPE_NAME=qk_type.TYPE_NAME,   USABLE_FLAG=qk_type.USABLE_FLAG,   TYPE_DESC=qk_type.TYPE_DESC,   MANAGEMENTSYSTEMID=qk_type.MANAGEMENTSYSTEMID};
            return qK_TYPEEntity;
        }
        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity">QK_TYPEEntity对象</param>
        /// <returns>QK_TYPE</returns>
        private QK_TYPE BussinessToDataAccess(QK_TYPEEntity entity)
        {
            // Reverse copy of the same five fields, used on both insert and update.
            var qk_type = new QK_TYPE()
                   {   TYPE_NO = entity.TYPE_NO,   TYPE_NAME = entity.TYPE_NAME,   USABLE_FLAG = entity.USABLE_FLAG,   TYPE_DESC = entity.TYPE_DESC,   MANAGEMENTSYSTEMID = entity.MANAGEMENTSYSTEMID};
            return qk_type;
        }   
    }
}
