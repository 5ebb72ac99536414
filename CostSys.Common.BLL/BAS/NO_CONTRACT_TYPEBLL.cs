/*
 * Business-layer facade for NO_CONTRACT_TYPE records. Each public method creates a fresh
 * NO_CONTRACT_TYPEDAL, calls it, and converts between the data-access NO_CONTRACT_TYPE and the
 * business NO_CONTRACT_TYPEEntity through the two private mapping methods at the bottom. No state
 * is kept between calls. Reads return null when the DAL returns null. UpdateNO_CONTRACT_TYPE also
 * serves as the insert, generating a TYPE_NO of at least two digits when none is supplied.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.BAS
{
    public class NO_CONTRACT_TYPEBLL
    {

        /// <summary>
        /// 获得所有NO_CONTRACT_TYPE
        /// </summary>
        /// <returns>List<NO_CONTRACT_TYPEEntity></returns>
        public List<NO_CONTRACT_TYPEEntity> GetAllNO_CONTRACT_TYPEList()
        {
            NO_CONTRACT_TYPEDAL nO_CONTRACT_TYPEDAL = new NO_CONTRACT_TYPEDAL();
            IList<NO_CONTRACT_TYPE> nO_CONTRACT_TYPEEntityList = nO_CONTRACT_TYPEDAL.GetAllNO_CONTRACT_TYPEList();
            // A null DAL result is passed on as null, so callers must check for null; a non-null
            // empty list maps to an empty list.
            if (nO_CONTRACT_TYPEEntityList != null)
            {
                return nO_CONTRACT_TYPEEntityList.Select(n => DataAccessToBussiness(n)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据用户号获得对应的合同类型
        /// </summary>
        /// <param name="user_id">用户号</param>
        /// <returns>List<NO_CONTRACT_TYPEEntity></returns>
        public List<NO_CONTRACT_TYPEEntity> GetAllNO_CONTRACT_TYPEList(int user_id)
        {
            NO_CONTRACT_TYPEDAL nO_CONTRACT_TYPEDAL = new NO_CONTRACT_TYPEDAL();
            // This overload receives a DataTable rather than entity objects, so its rows are
            // turned into entities by CommonFunction.DataTableToEntity instead of
            // DataAccessToBussiness.
            System.Data.DataTable nO_CONTRACT_TYPEEntityList = nO_CONTRACT_TYPEDAL.GetAllNO_CONTRACT_TYPEList(user_id);
            if (nO_CONTRACT_TYPEEntityList != null)
            {
                return CommonFunction.DataTableToEntity<NO_CONTRACT_TYPEEntity>(nO_CONTRACT_TYPEEntityList);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据ID GetNO_CONTRACT_TYPE
        /// </summary>
        /// <param name="type_no">ID</param>
        /// <returns>NO_CONTRACT_TYPEEntity</returns>
        public NO_CONTRACT_TYPEEntity GetNO_CONTRACT_TYPEByID(string type_no)
        {
            NO_CONTRACT_TYPEDAL nO_CONTRACT_TYPEDAL = new NO_CONTRACT_TYPEDAL();

            // When the lookup finds nothing the method returns null without mapping; otherwise the
            // DAL is queried again and that second result is mapped.
            if (nO_CONTRACT_TYPEDAL.GetNO_CONTRACT_TYPEByID(type_no) != null)
            {
                return DataAccessToBussiness(nO_CONTRACT_TYPEDAL.GetNO_CONTRACT_TYPEByID(type_no));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更改 UpdateNO_CONTRACT_TYPE
        /// </summary>
        /// <param name="Entity">NO_CONTRACT_TYPEEntity对象</param>
        /// <returns>裃影响的行数</returns>
        public int UpdateNO_CONTRACT_TYPE(NO_CONTRACT_TYPEEntity Entity, ref string type_no)
        {
            NO_CONTRACT_TYPEDAL nO_CONTRACT_TYPEDAL = new NO_CONTRACT_TYPEDAL();
            // A null or empty TYPE_NO marks a new record and takes the insert path; any other
            // value is treated as an existing key and updated.
            if (Entity.TYPE_NO == null || Entity.TYPE_NO == "")
            {
                int id = new NO_CONTRACT_TYPEDAL().GetSequence("99");
                // The new number is the sequence value plus one, zero-padded only below 10: a
                // sequence of 4 gives "05", 9 gives "10", and 12 gives "13".
                Entity.TYPE_NO = id + 1 < 10 ? ("0" + (id + 1).ToString()) : (id + 1).ToString();
                // type_no is set in both branches, so the caller always learns the key used,
                // whether generated or passed in.
                type_no = Entity.TYPE_NO;
                return nO_CONTRACT_TYPEDAL.CreateNO_CONTRACT_TYPE(BussinessToDataAccess(Entity));
            }
            else
            {
                type_no = Entity.TYPE_NO;
                return nO_CONTRACT_TYPEDAL.UpdateNO_CONTRACT_TYPE(BussinessToDataAccess(Entity));
            }

        }

        /// <summary>
        /// DataAccessToBussiness
        /// </summary>
        /// <param name="no_contract_type">NO_CONTRACT_TYPE对象</param>
        /// <returns>NO_CONTRACT_TYPEEntity</returns>
        private NO_CONTRACT_TYPEEntity DataAccessToBussiness(CostSys.DataAccess.Entities.BAS.NO_CONTRACT_TYPE no_contract_type)
        {
            // Copies the five shared fields one to one; a null argument would throw a
            // NullReferenceException here.
            var nO_CONTRACT_TYPEEntity = new NO_CONTRACT_TYPEEntity()
            {
                   TYPE_NO=no_contract_type.TYPE_NO,   TYPE_NAME=no_contract_type.TYPE_NAME,   USABLE_FLAG=no_contract_type.USABLE_FLAG,   TYPE_DESC=no_contract_type.TYPE_DESC,   MANAGEMENTSYSTEMID=no_contract_type.MANAGEMENTSYSTEMID};
            return nO_CONTRACT_TYPEEntity;
        }
        /// <summary>
        /// BussinessToDataAccess
        /// </summary>
        /// <param name="entity">NO_CONTRACT_TYPEEntity对象</param>
        /// <returns>NO_CONTRACT_TYPE</returns>
        private NO_CONTRACT_TYPE BussinessToDataAccess(NO_CONTRACT_TYPEEntity entity)
        {
            // Inverse of DataAccessToBussiness over the same five fields, applied before every
            // create or update call.
            var no_contract_type = new NO_CONTRACT_TYPE()
                   {   TYPE_NO = entity.TYPE_NO,   TYPE_NAME = entity.TYPE_NAME,   USABLE_FLAG = entity.USABLE_FLAG,   TYPE_DESC = entity.TYPE_DESC,   MANAGEMENTSYSTEMID = entity.MANAGEMENTSYSTEMID};
            return no_contract_type;
        }   
    }
}
