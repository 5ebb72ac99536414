/*
 * Business-layer access to control sub-types, which are identified by SUB_TYPE_NO together with
 * TYPE_NO. Each method creates its own CONTROL_SUB_TYPEDAL, and rows are mapped field by field in
 * both directions. Saving treats an empty SUB_TYPE_NO as new and generates the next number for
 * that TYPE_NO from the DAL sequence. Removal is a flag change sent through the update path, not a
 * delete.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.DataAccess.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class CONTROL_SUB_TYPEBLL
    {
        public List<CONTROL_SUB_TYPEEntity> GetAllCONTROL_SUB_TYPEList()
        { 
          CONTROL_SUB_TYPEDAL CONTROL_SUB_TYPE_DAL = new CONTROL_SUB_TYPEDAL();

           IList<CONTROL_SUB_TYPE> entities = CONTROL_SUB_TYPE_DAL.GetAllCONTROL_SUB_TYPEList();

          if (entities != null)
          {
              // A null list from the DAL is returned as null rather than as an empty list.
              return entities.Select(DataAccessToBussiness).ToList();
          }
          return null;
        }

        /// <summary>
        /// Both filters, usable_flag and type_no, are passed straight to the DAL and its rows are
        /// mapped the same way as the full list.
        /// </summary>
        public List<CONTROL_SUB_TYPEEntity> GetAllCONTROL_SUB_TYPEListByUT(string usable_flag, string type_no)
        {
            CONTROL_SUB_TYPEDAL CONTROL_TYPE_DAL = new CONTROL_SUB_TYPEDAL();

            IList<CONTROL_SUB_TYPE> entities = CONTROL_TYPE_DAL.GetAllCONTROL_SUB_TYPEListByUT(usable_flag, type_no);

            if (entities != null)
            {
                return entities.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        public CONTROL_SUB_TYPEEntity GetCONTROL_SUB_TYPEByID(string sub_type_no, string type_no)
        {
            CONTROL_SUB_TYPEDAL CONTROL_SUB_TYPE_DAL = new CONTROL_SUB_TYPEDAL();

            // The lookup uses the composite key and is run twice, once to test for null and once
            // to map, so a record not found gives null.
            if (CONTROL_SUB_TYPE_DAL.GetCONTROL_SUB_TYPEByID(sub_type_no, type_no) != null)
            {
                return DataAccessToBussiness(CONTROL_SUB_TYPE_DAL.GetCONTROL_SUB_TYPEByID(sub_type_no, type_no));
            }
            return null;
        }

        public int UpdateCONTROL_SUB_TYPE(CONTROL_SUB_TYPEEntity Entity, ref string sub_type_no)
        {
            CONTROL_SUB_TYPEDAL CONTROL_SUB_TYPE_DAL = new CONTROL_SUB_TYPEDAL();
            // A null or empty SUB_TYPE_NO marks a new sub-type; any other value updates the
            // existing record.
            if (Entity.SUB_TYPE_NO == null || Entity.SUB_TYPE_NO == "")
            {
                // The sequence is requested per TYPE_NO, so numbering restarts for each parent
                // type.
                int SUB_TYPE_NO = (new CostSys.Common.DAL.BAS.CONTROL_SUB_TYPEDAL()).GetSequence(Entity.TYPE_NO);
                // Pads to at least two digits. Example: a sequence of 4 gives "05", 9 gives "10",
                // and 12 gives "13"; a value of 99 or more gives three digits.
                Entity.SUB_TYPE_NO = SUB_TYPE_NO + 1 < 10 ? ("0" + (SUB_TYPE_NO + 1).ToString()) : (SUB_TYPE_NO + 1).ToString();
                sub_type_no = Entity.SUB_TYPE_NO;
                return CONTROL_SUB_TYPE_DAL.CreateCONTROL_SUB_TYPE(BussinessToDataAccess(Entity));
            }
            else
            {
                sub_type_no = Entity.SUB_TYPE_NO;
                return CONTROL_SUB_TYPE_DAL.UpdateCONTROL_SUB_TYPE(BussinessToDataAccess(Entity));
            }
            
        }

        public int RemoveCONTROL_SUB_TYPE(CONTROL_SUB_TYPEEntity Entity)
        {
            CONTROL_SUB_TYPEDAL CONTROL_SUB_TYPE_DAL = new CONTROL_SUB_TYPEDAL();
            // The caller's entity is changed to USABLE_FLAG "0", and the whole mapped entity, not
            // just the flag, is passed to the update.
            Entity.USABLE_FLAG = "0";
            return CONTROL_SUB_TYPE_DAL.UpdateCONTROL_SUB_TYPE(BussinessToDataAccess(Entity));
        }
        #region 转换实体类结构
        /// <summary>
        /// 转换实体类结构
        /// </summary>
        /// <param name="control_sub_type"></param>
        /// <returns></returns>
        private CONTROL_SUB_TYPEEntity DataAccessToBussiness(CONTROL_SUB_TYPE control_sub_type)
        {
            // A plain one-to-one copy; BussinessToDataAccess copies the same five fields back, so
            // a round trip keeps every field.
            CONTROL_SUB_TYPEEntity control_sub_typeEntity = new CONTROL_SUB_TYPEEntity
            {
                SUB_TYPE_NO = control_sub_type.SUB_TYPE_NO,
                TYPE_NO = control_sub_type.TYPE_NO,
                SUB_TYPE_NAME = control_sub_type.SUB_TYPE_NAME,
                USABLE_FLAG = control_sub_type.USABLE_FLAG,
                MANAGEMENTSYSTEMID = control_sub_type.MANAGEMENTSYSTEMID
            };

            return control_sub_typeEntity;
        }

        #endregion
        #region 转换实体类结构
        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private CONTROL_SUB_TYPE BussinessToDataAccess(CONTROL_SUB_TYPEEntity entity)
        {
            CONTROL_SUB_TYPE control_sub_type = new CONTROL_SUB_TYPE
            {
                SUB_TYPE_NO = entity.SUB_TYPE_NO,
                TYPE_NO = entity.TYPE_NO,
                SUB_TYPE_NAME = entity.SUB_TYPE_NAME,
                USABLE_FLAG = entity.USABLE_FLAG,
                MANAGEMENTSYSTEMID = entity.MANAGEMENTSYSTEMID
            };
            return control_sub_type;
        }
        #endregion
    }
}
