/*
 * Converts handing-type records between the data-access and business shapes, creating a new
 * HANDING_TYPEDAL for each call. Reads map every DAL record through DataAccessToBussiness, and
 * saves map back through BussinessToDataAccess. UpdateHANDING_TYPE inserts when TYPE_NO is empty,
 * after generating a code padded to at least two characters, and otherwise updates. Either way it
 * returns the final code through its ref parameter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CostSys.Common.DAL;
using CostSys.Business.Entities;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;

namespace CostSys.Common.BLL.BAS
{
    public class HANDING_TYPEBLL
    {
        public List<CostSys.Business.Entities.BAS.HANDING_TYPEEntity> GetAllHANDING_TYPEList()
        {
            HANDING_TYPEDAL Dal = new HANDING_TYPEDAL();
            IList<CostSys.DataAccess.Entities.BAS.HANDING_TYPE> list = Dal.GetAllHANDING_TYPEList();
            // A null list from the DAL is passed on as null rather than as an empty list, so
            // callers must check for null.
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }
        public List<CostSys.Business.Entities.BAS.HANDING_TYPEEntity> GetAllHANDING_TYPEListByU(string usable_flag)
        {
            HANDING_TYPEDAL Dal = new HANDING_TYPEDAL();
            // The DAL filters by usable_flag; mapping and null handling are the same as in
            // GetAllHANDING_TYPEList.
            IList<CostSys.DataAccess.Entities.BAS.HANDING_TYPE> list = Dal.GetAllHANDING_TYPEListByU(usable_flag);
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }
        /// <summary>
        /// 获得交付段类型
        /// </summary>
        /// <param name="type_no"></param>
        /// <returns></returns>
        public HANDING_TYPEEntity GetHANDING_TYPEByID(string type_no)
        {
            HANDING_TYPEDAL Dal = new HANDING_TYPEDAL();
            // The lookup runs twice: once to test for null and again to get the record that is
            // converted.
            if (Dal.GetHANDING_TYPEByID(type_no) != null)
            {
                return DataAccessToBussiness(Dal.GetHANDING_TYPEByID(type_no));
            }
            return null;
        }
        /// <summary>
        /// 修改交付段类型
        /// </summary>
        /// <param name="Entity"></param>
        /// <param name="type_no"></param>
        /// <returns></returns>
        public int UpdateHANDING_TYPE(CostSys.Business.Entities.BAS.HANDING_TYPEEntity Entity, ref string type_no)
        {
            HANDING_TYPEDAL Dal = new HANDING_TYPEDAL();
            // A null or empty TYPE_NO marks a new record, and the generated code is written into
            // the caller's entity before the insert.
            if (Entity.TYPE_NO == null || Entity.TYPE_NO == "")
            {
                // GetSequence receives the fixed "99", ITEM_FLAG and MANAGEMENTSYSTEMID, and one
                // is added to its result to form the new code.
                int i = new HANDING_TYPEDAL().GetSequence("99", Entity.ITEM_FLAG, Entity.MANAGEMENTSYSTEMID);
               // Results below 10 get a leading zero: i = 4 gives "05", i = 9 gives "10", i = 12
               // gives "13".
               Entity.TYPE_NO = i + 1 < 10 ? "0" + (i + 1).ToString() : (i + 1).ToString();

                type_no = Entity.TYPE_NO;
                return Dal.CreateHANDING_TYPE(BussinessToDataAccess(Entity));
            }
            else
            {
                type_no = Entity.TYPE_NO;
                return Dal.UpdateHANDING_TYPE(BussinessToDataAccess(Entity));
            }
        }
        /// <summary>
        /// Copies the five fields one to one, so a new column must be added here and in
        /// BussinessToDataAccess to survive a round trip.
        /// </summary>
        private HANDING_TYPEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.HANDING_TYPE handing_type)
        {
            HANDING_TYPEEntity entity = new HANDING_TYPEEntity()
            {
                TYPE_NO = handing_type.TYPE_NO,
                TYPE_NAME = handing_type.TYPE_NAME,
                USABLE_FLAG = handing_type.USABLE_FLAG,
                MANAGEMENTSYSTEMID = handing_type.MANAGEMENTSYSTEMID,
                ITEM_FLAG = handing_type.ITEM_FLAG
            };
            return entity;
        }
        private CostSys.DataAccess.Entities.BAS.HANDING_TYPE BussinessToDataAccess(HANDING_TYPEEntity entity)
        {
            CostSys.DataAccess.Entities.BAS.HANDING_TYPE handing_type = new CostSys.DataAccess.Entities.BAS.HANDING_TYPE()
            {
                TYPE_NO = entity.TYPE_NO,
                TYPE_NAME = entity.TYPE_NAME,
                USABLE_FLAG = entity.USABLE_FLAG,
                MANAGEMENTSYSTEMID = entity.MANAGEMENTSYSTEMID,
                ITEM_FLAG = entity.ITEM_FLAG
            };
            return handing_type;
        }
    }
}
