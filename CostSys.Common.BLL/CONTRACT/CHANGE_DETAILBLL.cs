/*
 * Handles change-detail rows, each carrying a contract, a unit and a SHARE_FEE for one contract
 * change, and each call creates a fresh CHANGE_DETAILDAL. Reads return mapped CHANGE_DETAILEntity
 * objects, CHANGE_DETAILEntity2 lists converted from a DataTable, or a raw DataTable. Writes
 * insert or update by GLIDE_NO, and deletes work either by a list of keys or by the owning change
 * ID. CHANGEBLL uses the delete-by-change and save calls to rewrite a change's details, and
 * GenerateContact uses the save call to flag a detail as generated.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Collections.Generic;
using System.Linq;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.CONTRACT
{
    public class CHANGE_DETAILBLL
    {
        #region 查询
        /// <summary>
        /// 查询所有...
        /// </summary>
        public List<CHANGE_DETAILEntity> GetAllCHANGE_DETAILList()
        {
            CHANGE_DETAILDAL dal = new CHANGE_DETAILDAL();
            IList<CHANGE_DETAIL> change_detailList = dal.GetAllCHANGE_DETAILList();
            if (change_detailList != null)
            {
                return change_detailList.Select(this.DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="glide_no">ID</param>
        public CHANGE_DETAILEntity GetCHANGE_DETAILByID(int glide_no)
        {
            CHANGE_DETAILDAL dal = new CHANGE_DETAILDAL();
            // The DAL is called twice, once to test for null and once for the row to map. An
            // unknown glide_no returns null, which sends GenerateContact into its catch.
            if (dal.GetCHANGE_DETAILByID(glide_no) != null)
            {
                return this.DataAccessToBussiness(dal.GetCHANGE_DETAILByID(glide_no));
            }
            return null;
        }

        /// <summary>
        /// 根据CHANGE_ID查询
        /// </summary>
        /// <param name="contract_change_id">ID</param>
        public List<CHANGE_DETAILEntity2> GetCHANGE_DETAILByCID(int contract_change_id)
        {
            CHANGE_DETAILDAL dal = new CHANGE_DETAILDAL();
            // Null from the DAL gives null rather than an empty list, and the query runs twice.
            if (dal.GetCHANGE_DETAILByCID(contract_change_id) != null)
            {
                return CommonFunction.DataTableToEntity<CHANGE_DETAILEntity2>(dal.GetCHANGE_DETAILByCID(contract_change_id));
            }
            return null;
        }


        public System.Data.DataTable GetCHANGE_DETAIL_ECByID(int id)
        {
            CHANGE_DETAILDAL dal = new CHANGE_DETAILDAL();
            return dal.GetCHANGE_DETAIL_ECByID(id);
        }
        #endregion

        /// <summary>
        /// The ids string goes to the DAL untouched; this layer does no splitting or checking.
        /// </summary>
        public int UpdateGenerateByContactIds(string ids)
        {
            CHANGE_DETAILDAL dal = new CHANGE_DETAILDAL();
            return dal.UpdateGenerateByContactIds(ids);
        }


        #region 增加和编辑
        /// <summary>
        /// 修改...
        /// </summary>
        public int UpdateCHANGE_DETAIL(CHANGE_DETAILEntity change_detailEntity, ref int id)
        {
            CHANGE_DETAILDAL dal = new CHANGE_DETAILDAL();
            // A GLIDE_NO of 0 means a new row: a sequence value is stored on the entity and in id,
            // then the row is inserted. Otherwise the existing row is updated and id returns its
            // key. The entity is changed in place, so callers see the new GLIDE_NO.
            if (change_detailEntity.GLIDE_NO == 0)
            {
                change_detailEntity.GLIDE_NO = new CHANGE_DETAILDAL().GetSequence();
                id = change_detailEntity.GLIDE_NO;
                return dal.CreateCHANGE_DETAIL(this.BussinessToDataAccess(change_detailEntity));
            }
            else
            {
                id = change_detailEntity.GLIDE_NO;
                return dal.UpdateCHANGE_DETAIL(this.BussinessToDataAccess(change_detailEntity));
            }
        }
        /// <summary>
        /// 增加...
        /// </summary>
        public int CreateCHANGE_DETAIL(CHANGE_DETAILEntity change_detailEntity)
        {
            CHANGE_DETAILDAL dal = new CHANGE_DETAILDAL();
            // Always takes a new key, overwriting any GLIDE_NO the entity already had.
            change_detailEntity.GLIDE_NO = new CHANGE_DETAILDAL().GetSequence();
            return dal.CreateCHANGE_DETAIL(this.BussinessToDataAccess(change_detailEntity));
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 删除
        /// </summary>
        public int RemoveCHANGE_DETAIL(List<string> glide_noList)
        {
            return new CHANGE_DETAILDAL().RemoveCHANGE_DETAIL(glide_noList);
        }

        public int RemoveCHANGE_DETAILByCID(int contract_change_id)
        {
            // Deletes every detail of one change. CHANGEBLL.UpdateCHANGE calls this before it
            // saves the list again.
            return new CHANGE_DETAILDAL().RemoveCHANGE_DETAILByCID(contract_change_id);
        }

        #endregion

        #region 数据转化
        /// <summary>
        /// 数据访问层实体转化成业务层实体
        /// </summary>
        /// <param name="change_detail"></param>
        /// <returns></returns>
        private CHANGE_DETAILEntity DataAccessToBussiness(CHANGE_DETAIL change_detail)
        {
            // Both mappers copy the same eight fields, including GENERATE_FLAG, which
            // GenerateContact sets to "1".
            CHANGE_DETAILEntity change_detailEntity = new CHANGE_DETAILEntity
            {
                GLIDE_NO = change_detail.GLIDE_NO,
                CONTRACT_CHANGE_ID = change_detail.CONTRACT_CHANGE_ID,
                CONTRACT_ID = change_detail.CONTRACT_ID,
                BULID_UNIT = change_detail.BULID_UNIT,
                SHARE_FEE = change_detail.SHARE_FEE,
                CONTRACT_DESCRIPTION = change_detail.CONTRACT_DESCRIPTION,
                UNIT_TYPE = change_detail.UNIT_TYPE,
                GENERATE_FLAG = change_detail.GENERATE_FLAG,
            };
            return change_detailEntity;
        }
        /// <summary>
        /// 业务层实体转化成数据访问实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private CHANGE_DETAIL BussinessToDataAccess(CHANGE_DETAILEntity entity)
        {
            CHANGE_DETAIL Entity = new CHANGE_DETAIL
            {
                GLIDE_NO = entity.GLIDE_NO,
                CONTRACT_CHANGE_ID = entity.CONTRACT_CHANGE_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
                BULID_UNIT = entity.BULID_UNIT,
                SHARE_FEE = entity.SHARE_FEE,
                CONTRACT_DESCRIPTION = entity.CONTRACT_DESCRIPTION,
                UNIT_TYPE = entity.UNIT_TYPE,
                GENERATE_FLAG = entity.GENERATE_FLAG
            };
            return Entity;
        }
        #endregion
    }
}
