/*
 * Reads and saves non-contract sub-type records through NO_CONTRACT_SUB_TYPEDAL, mapping between
 * NO_CONTRACT_SUB_TYPE and its business entity. Saving chooses insert or update by whether
 * SUB_TYPE_NO is empty. Inserts request the sequence for the entity's TYPE_NO and pad the new code
 * with a leading zero when it is below 10. The final code is handed back through the ref
 * parameter.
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
    public class NO_CONTRACT_SUB_TYPEBLL
    {
        public List<CostSys.Business.Entities.BAS.NO_CONTRACT_SUB_TYPEEntity> GetAllNO_CONTRACT_SUB_TYPEList()
        {
            NO_CONTRACT_SUB_TYPEDAL Dal = new NO_CONTRACT_SUB_TYPEDAL();
            IList<CostSys.DataAccess.Entities.BAS.NO_CONTRACT_SUB_TYPE> list = Dal.GetAllNO_CONTRACT_SUB_TYPEList();
            // A null list from the DAL becomes a null result, not an empty list.
            if (list != null)
            {
                return list.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }
        public CostSys.Business.Entities.BAS.NO_CONTRACT_SUB_TYPEEntity GetNO_CONTRACT_SUB_TYPEByID(string sub_type_no)
        {
            NO_CONTRACT_SUB_TYPEDAL Dal = new NO_CONTRACT_SUB_TYPEDAL();
            // The lookup is issued twice: once to test for null and once to convert.
            if (Dal.GetNO_CONTRACT_SUB_TYPEByID(sub_type_no) != null)
            {
                return DataAccessToBussiness(Dal.GetNO_CONTRACT_SUB_TYPEByID(sub_type_no));
            }
            return null;
        }
        public int UpdateNO_CONTRACT_SUB_TYPE(CostSys.Business.Entities.BAS.NO_CONTRACT_SUB_TYPEEntity Entity, ref string sub_type_no)
        {
            NO_CONTRACT_SUB_TYPEDAL Dal = new NO_CONTRACT_SUB_TYPEDAL();
            // A null or empty SUB_TYPE_NO marks a new record, and the caller's entity is given the
            // generated code in place.
            if (Entity.SUB_TYPE_NO == null || Entity.SUB_TYPE_NO == "")
            {
                // The sequence is requested for the entity's TYPE_NO, and the new code is its
                // result plus one.
                int i = new NO_CONTRACT_SUB_TYPEDAL().GetSequence(Entity.TYPE_NO);
              // Padding example: i = 0 gives "01", i = 8 gives "09", i = 9 gives "10".
              Entity.SUB_TYPE_NO = i + 1 < 10 ? "0" + (i + 1).ToString() : (i + 1).ToString();
                sub_type_no = Entity.SUB_TYPE_NO;
               
                return Dal.CreateNO_CONTRACT_SUB_TYPE(BussinessToDataAccess(Entity));
            }
            else
            {
                // Both paths set sub_type_no, so the caller always gets the code that was written.
                sub_type_no = Entity.SUB_TYPE_NO;
               
                return Dal.UpdateNO_CONTRACT_SUB_TYPE(BussinessToDataAccess(Entity));
            }
        }
        /// <summary>
        /// Copies the five fields one to one, so a column added to the entity must also be added to
        /// BussinessToDataAccess.
        /// </summary>
        private CostSys.Business.Entities.BAS.NO_CONTRACT_SUB_TYPEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.NO_CONTRACT_SUB_TYPE no_contract_sub_type)
        {
            CostSys.Business.Entities.BAS.NO_CONTRACT_SUB_TYPEEntity entity = new CostSys.Business.Entities.BAS.NO_CONTRACT_SUB_TYPEEntity()
            {
                SUB_TYPE_NO = no_contract_sub_type.SUB_TYPE_NO,
               TYPE_NO = no_contract_sub_type.TYPE_NO,
                SUB_TYPE_NAME = no_contract_sub_type.SUB_TYPE_NAME,
                USABLE_FLAG = no_contract_sub_type.USABLE_FLAG,
                MANAGEMENTSYSTEMID = no_contract_sub_type.MANAGEMENTSYSTEMID
               
            };
            return entity;
        }
        private CostSys.DataAccess.Entities.BAS.NO_CONTRACT_SUB_TYPE BussinessToDataAccess(CostSys.Business.Entities.BAS.NO_CONTRACT_SUB_TYPEEntity entity)
        {
            CostSys.DataAccess.Entities.BAS.NO_CONTRACT_SUB_TYPE no_contract_sub_type = new CostSys.DataAccess.Entities.BAS.NO_CONTRACT_SUB_TYPE()
            {
                SUB_TYPE_NO = entity.SUB_TYPE_NO,
                TYPE_NO = entity.TYPE_NO,
                SUB_TYPE_NAME = entity.SUB_TYPE_NAME,
                USABLE_FLAG = entity.USABLE_FLAG,
                MANAGEMENTSYSTEMID = entity.MANAGEMENTSYSTEMID
            };
            return no_contract_sub_type;
        }
    }
}
