/*
 * Business-layer access to control types, which are keyed by TYPE_NO. Each method creates its own
 * CONTROL_TYPEDAL. Most reads map rows through DataAccessToBussiness, but the per-user list comes
 * back as a DataTable and goes through CommonFunction.DataTableToEntity. Saving treats an empty
 * TYPE_NO as new, builds a two-digit-minimum number from the DAL sequence, inserts the record, and
 * reports the number through the ref parameter.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.DataAccess.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class CONTROL_TYPEBLL
    {
        public List<CONTROL_TYPEEntity> GetAllCONTROL_TYPEList()
        { 
          CONTROL_TYPEDAL CONTROL_TYPE_DAL = new CONTROL_TYPEDAL();

          IList<CONTROL_TYPE> entities = CONTROL_TYPE_DAL.GetAllCONTROL_TYPEList();

          if (entities != null)
          {
              // A null list from the DAL is returned as null rather than as an empty list.
              return entities.Select(DataAccessToBussiness).ToList();
          }
          return null;
        }

        /// <summary>
        /// This overload receives a DataTable filtered by user_id, so the conversion comes from the
        /// generic helper rather than the private mapper.
        /// </summary>
        public List<CONTROL_TYPEEntity> GetAllCONTROL_TYPEList(int user_id)
        {
            CONTROL_TYPEDAL CONTROL_TYPE_DAL = new CONTROL_TYPEDAL();

            System.Data.DataTable dt = CONTROL_TYPE_DAL.GetAllCONTROL_TYPEList(user_id);

            if (dt != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<CONTROL_TYPEEntity>(dt);
            }
            return null;
        }

        /// <summary>
        /// usable_flag is passed unchanged to the DAL, and the rows are mapped like the full list.
        /// </summary>
        public List<CONTROL_TYPEEntity> GetAllCONTROL_TYPEListByU(string usable_flag)
        {
            CONTROL_TYPEDAL CONTROL_TYPE_DAL = new CONTROL_TYPEDAL();

            IList<CONTROL_TYPE> entities = CONTROL_TYPE_DAL.GetAllCONTROL_TYPEListByU(usable_flag);

            if (entities != null)
            {
                return entities.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }


        public CONTROL_TYPEEntity GetCONTROL_TYPEByID(string type_no)
        {
            CONTROL_TYPEDAL CONTROL_TYPE_DAL = new CONTROL_TYPEDAL();

            // The DAL lookup runs twice, once for the null test and once for the mapping, so a
            // type not found gives null.
            if (CONTROL_TYPE_DAL.GetCONTROL_TYPEByID(type_no) != null)
            {
                return DataAccessToBussiness(CONTROL_TYPE_DAL.GetCONTROL_TYPEByID(type_no));
            }
            return null;
        }

        public int UpdateCONTROL_TYPE(CONTROL_TYPEEntity Entity, ref string type_no)
        {
            CONTROL_TYPEDAL CONTROL_TYPE_DAL = new CONTROL_TYPEDAL();
            // A null or empty TYPE_NO means insert; otherwise the record is updated and type_no
            // echoes the existing key.
            if (Entity.TYPE_NO == null || Entity.TYPE_NO == "")
            {
                // The sequence is requested with the fixed argument "99" rather than with a value
                // taken from the entity.
                int sequence = (new CostSys.Common.DAL.BAS.CONTROL_TYPEDAL()).GetSequence("99");
                // Pads to at least two digits. Example: a sequence of 0 gives "01", 9 gives "10",
                // and 25 gives "26".
                Entity.TYPE_NO = sequence + 1 < 10 ? ("0" + (sequence + 1).ToString()) : (sequence + 1).ToString();
                type_no = Entity.TYPE_NO;
                return CONTROL_TYPE_DAL.CreateCONTROL_TYPE(BussinessToDataAccess(Entity));
            }
            else
            {
                type_no = Entity.TYPE_NO;
                return CONTROL_TYPE_DAL.UpdateCONTROL_TYPE(BussinessToDataAccess(Entity));
            }
        }

        #region 转换实体类结构
        /// <summary>
        /// 转换实体类结构
        /// </summary>
        /// <param name="control_type"></param>
        /// <returns></returns>
        private CONTROL_TYPEEntity DataAccessToBussiness(CONTROL_TYPE control_type)
        {
            // A field-for-field copy; the reverse mapper copies the same four fields, so nothing
            // is derived or dropped in either direction.
            CONTROL_TYPEEntity control_typeEntity = new CONTROL_TYPEEntity
            {
                TYPE_NO = control_type.TYPE_NO,
                TYPE_NAME = control_type.TYPE_NAME,
                USABLE_FLAG = control_type.USABLE_FLAG,
                MANAGEMENTSYSTEMID = control_type.MANAGEMENTSYSTEMID
            };

            return control_typeEntity;
        }

        #endregion
        #region 转换实体类结构
        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private CONTROL_TYPE BussinessToDataAccess(CONTROL_TYPEEntity entity)
        {
            CONTROL_TYPE control_type = new CONTROL_TYPE
            {
                TYPE_NO = entity.TYPE_NO,
                TYPE_NAME = entity.TYPE_NAME,
                USABLE_FLAG = entity.USABLE_FLAG,
                MANAGEMENTSYSTEMID = entity.MANAGEMENTSYSTEMID
            };
            return control_type;
        }
        #endregion
    }
}
