/*
 * Wraps the fee-confirm-detail data provider at the business layer. Each public method creates its
 * own provider, calls its queries or writes, and returns either business entities or raw
 * DataTables. Reads convert rows through DataAccessToBussiness and writes convert back through
 * BussinessToDataAccess, so the two mappers must change together. No state is kept between calls.
 * When saving, a GLIDE_NO of 0 marks a record not yet stored and gets a key from GetSequence
 * before insertion; CreateFEE_CONFIRM_DETAIL assigns a new key every time.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.Business.Entities.CONTRACT;
using System.Data;

namespace CostSys.Common.BLL.CONTRACT
{
    public class FEE_CONFIRM_DETAILBLL
    {
        /// <summary>
        /// 加载所有FEE_CONFIRM_DETAIL
        /// </summary>
        /// <returns>FEE_CONFIRM_DETAIL集合列表</returns>
        public List<FEE_CONFIRM_DETAILEntity> GetAllFEE_CONFIRM_DETAILList()

        {
            CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL();
            IList<CostSys.DataAccess.Entities.CONTRACT.FEE_CONFIRM_DETAIL> tempList = provider.GetAllFEE_CONFIRM_DETAILList();
            // A null list from the provider is passed on as null rather than as an empty list, so
            // callers must check for both null and no items.
            if (tempList != null)
            {
                // Each row is mapped one by one, and the result keeps the provider's order.
                return tempList.Select(fee_confirm_detail => DataAccessToBussiness(fee_confirm_detail)).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据系列号获取FEE_CONFIRM_DETAIL
        /// </summary>
        /// <returns>FEE_CONFIRM_DETAIL实体</returns>
        public FEE_CONFIRM_DETAILEntity GetFEE_CONFIRM_DETAILByID(int glide_no)
        {
            CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL();
            // A key with no row yields null; the mapping below only runs when the lookup returns
            // something.
            if (provider.GetFEE_CONFIRM_DETAILByID(glide_no) != null)
            {
                return DataAccessToBussiness(provider.GetFEE_CONFIRM_DETAILByID(glide_no));
            }
            return null;
        }

        /// <summary>
        /// 根据FEE_CONFIRM_ID获取FEE_CONFIRM_DETAIL(获取实体)
        /// </summary>
        /// <returns>FEE_CONFIRM_DETAIL集合列表</returns>
        public List<FEE_CONFIRM_DETAILEntity2> GetAllFEE_CONFIRM_DETAILListByFCID(int fee_confirm_id)
        {

            CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL();
            // The provider's result goes to the shared DataTableToEntity utility, which builds
            // FEE_CONFIRM_DETAILEntity2 objects instead of the entity type the other reads return.
            if (provider.GetAllFEE_CONFIRM_DETAILListByFCID(fee_confirm_id) != null)
            {
                return CostSys.Common.Utility.Funtion.CommonFunction.DataTableToEntity<FEE_CONFIRM_DETAILEntity2>(provider.GetAllFEE_CONFIRM_DETAILListByFCID(fee_confirm_id));
            }
            return null;
        }
      
        /// <summary>
        /// 查有k2单据的工程量确认数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetFEE_CONFIRM_DETAIL_K2ByID(int id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL();
            // The table is returned exactly as the provider gives it, with no null check or
            // mapping, so its columns are whatever the provider's query selects.
            return provider.GetFEE_CONFIRM_DETAIL_K2ByID(id);
        }

        /// <summary>
        /// 查有EC单据的工程量确认数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetFEE_CONFIRM_DETAIL_ECByID(int id)
        {
            CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL();
            // This is the same pass-through as the K2 query, applied to the provider's EC variant.
            return provider.GetFEE_CONFIRM_DETAIL_ECByID(id);
        }

        /// <summary>
        /// 更新FEE_CONFIRM_DETAIL，如果不存在则创建FEE_CONFIRM_DETAIL
        /// </summary>
        /// <returns>int</returns>
        public int UpdateFEE_CONFIRM_DETAIL(List<FEE_CONFIRM_DETAILEntity> fee_confirm_detailList)
        {
            CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL();
            // This is a running total of the provider's return values. An empty list returns 0,
            // and a null list throws when the foreach below runs.
            int count = 0;
            foreach (FEE_CONFIRM_DETAILEntity entity in fee_confirm_detailList)
            {
                //1.判断是更新还是创建
                if (entity.GLIDE_NO == 0)
                {
                    //1.1如果是系列则创建主键，再插入数据
                    entity.GLIDE_NO = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL().GetSequence();
                    // The new key is written onto the caller's own entity, so the caller sees it
                    // after the call. For example, with GLIDE_NO values 0, 0 and 17, the first two
                    // get fresh keys and are inserted and the third is updated. If each provider
                    // call returns 1, the method returns 3.
                    count = count + provider.CreateFEE_CONFIRM_DETAIL(this.BussinessToDataAccess(entity));
                }
                else
                {
                    count = count + provider.UpdateFEE_CONFIRM_DETAIL(this.BussinessToDataAccess(entity));
                }
            }
            return count;
        }
         /// <summary>
        /// 创建FEE_CONFIRM_DETAIL
        /// </summary>
        /// <returns></returns>
        public int CreateFEE_CONFIRM_DETAIL(FEE_CONFIRM_DETAILEntity fee_confirm_detailEntity)
        {
            CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL();
            //1.如果是系列则创建主键，再插入数据
            fee_confirm_detailEntity.GLIDE_NO = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL().GetSequence();
            // Unlike UpdateFEE_CONFIRM_DETAIL, this overwrites any GLIDE_NO already set on the
            // entity, so it always inserts under a new key.
            return provider.CreateFEE_CONFIRM_DETAIL(this.BussinessToDataAccess(fee_confirm_detailEntity));
        }
        /// <summary>
        /// 删除FEE_CONFIRM_DETAIL
        /// </summary>
        /// <returns>int</returns>
        public int RemoveFEE_CONFIRM_DETAIL(List<string> glide_noList)
        {
            CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL provider = new CostSys.Common.DAL.CONTRACT.FEE_CONFIRM_DETAILDAL();
            // The keys go to the provider as strings, and the returned count is whatever the
            // provider reports.
            return provider.RemoveFEE_CONFIRM_DETAIL(glide_noList);
        }

        /// <summary>
        /// 将数据表中的实体转化为业务逻辑实体
        /// </summary>
        /// <returns>FEE_CONFIRM_DETAIL业务逻辑实体</returns>
        private FEE_CONFIRM_DETAILEntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.FEE_CONFIRM_DETAIL fee_confirm_detail)
        {
            // Only these six fields are copied, and every other field keeps its default. A new
            // column therefore needs an entry here and in BussinessToDataAccess.
            FEE_CONFIRM_DETAILEntity entity = new FEE_CONFIRM_DETAILEntity
            {
                GLIDE_NO = fee_confirm_detail.GLIDE_NO,
                FEE_CONFIRM_ID = fee_confirm_detail.FEE_CONFIRM_ID,
                BUILD_UNIT = fee_confirm_detail.BUILD_UNIT,
                CONTRACT_ID = fee_confirm_detail.CONTRACT_ID,
                CUT_FEE = fee_confirm_detail.CUT_FEE,
                REMARK = fee_confirm_detail.REMARK
            };
            return entity;
        }
        /// <summary>
        /// 将业务逻辑实体转化为数据表实体
        /// </summary>
        /// <returns>FEE_CONFIRM_DETAIL数据表实体实体</returns>
        private CostSys.DataAccess.Entities.CONTRACT.FEE_CONFIRM_DETAIL BussinessToDataAccess(FEE_CONFIRM_DETAILEntity entity)
        {
            // This mirrors DataAccessToBussiness field for field. Keeping the two lists identical
            // lets an entity read through this class be saved back without losing any mapped
            // value.
            CostSys.DataAccess.Entities.CONTRACT.FEE_CONFIRM_DETAIL fee_confirm_detail = new CostSys.DataAccess.Entities.CONTRACT.FEE_CONFIRM_DETAIL
            {
                GLIDE_NO = entity.GLIDE_NO,
                FEE_CONFIRM_ID = entity.FEE_CONFIRM_ID,
                BUILD_UNIT = entity.BUILD_UNIT,
                CONTRACT_ID = entity.CONTRACT_ID,
                CUT_FEE = entity.CUT_FEE,
                REMARK = entity.REMARK
            };
            return fee_confirm_detail;
        }
    }
}
