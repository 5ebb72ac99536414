/*
 * Sits between callers and REQUESTPAY_PAYDETAILDAL for request-pay detail rows. On reads it turns
 * data-layer REQUESTPAY_PAYDETAIL objects into business REQUESTPAY_PAYDETAILEntity objects, and on
 * writes it turns them back. Typed DAL lists pass through DataAccessToBussiness, the by-RID lookup
 * uses CommonFunction.DataTableToEntity instead, and two lookups return the DataTable unchanged.
 * Before a new row is inserted, its GLIDE_NO key is taken from the DAL sequence.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility.Funtion;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// Holds no fields and each method builds its own DAL instance, so calls need no setup or order
    /// and share no state beyond the database.
    /// </summary>
    public class REQUESTPAY_PAYDETAILBLL
    {
        /// <summary>
        /// 得到REQUESTPAY_PAYDETAIL数据列表
        /// </summary>
        /// <returns>REQUESTPAY_PAYDETAIL数据列表</returns>
        public List<REQUESTPAY_PAYDETAILEntity> GetAllREQUESTPAY_PAYDETAILList()
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            IList<DataAccess.Entities.CONTRACT.REQUESTPAY_PAYDETAIL> requestpay_paydetaillist = dal.GetAllREQUESTPAY_PAYDETAILList();
            // A null from the DAL is passed on as null, not as an empty list, so callers must test
            // for null; an empty DAL list still yields an empty list.
            if (requestpay_paydetaillist != null)
            {
                // ToList runs the mapping at once, so every row is converted here rather than when
                // the caller enumerates.
                return requestpay_paydetaillist.Select(p => this.DataAccessToBussiness(p)).ToList();
            }
            return null;
        }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <returns>请款金额计算信息</returns>
        public List<REQUESTPAY_PAYDETAILEntity> GetAllREQUESTPAY_PAYDETAILListByCID(int contract_id)
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            IList<DataAccess.Entities.CONTRACT.REQUESTPAY_PAYDETAIL> requestpay_paydetaillist = dal.GetAllREQUESTPAY_PAYDETAILListByCID(contract_id);
            // Same null rule as the unfiltered list; only the rows the DAL returns for contract_id
            // are mapped.
            if (requestpay_paydetaillist != null)
            {
                return requestpay_paydetaillist.Select(p => this.DataAccessToBussiness(p)).ToList();
            }
            return null;
        }
        /// <summary>
        /// 得到REQUESTPAY_PAYDETAIL实体类
        /// </summary>
        /// <param name="glide_no">索引</param>
        /// <returns>REQUESTPAY_PAYDETAIL实体类</returns>
        public REQUESTPAY_PAYDETAILEntity GetREQUESTPAY_PAYDETAILByID(int glide_no)
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            // The DAL lookup runs once to test for a missing row and again to fetch the row that
            // is converted, so a missing glide_no returns null without reaching the mapper.
            if (dal.GetREQUESTPAY_PAYDETAILByID(glide_no) != null)
                return this.DataAccessToBussiness(dal.GetREQUESTPAY_PAYDETAILByID(glide_no));
            return null;
        }
        /// <summary>
        /// 得到REQUESTPAY_PAYDETAIL实体类
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>REQUESTPAY_PAYDETAIL实体类</returns>
        public DataTable GetREQUESTPAY_PAYDETAIL_K2ByID(int id)
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            // The DataTable is returned as the DAL gives it, with no conversion to entities.
            return dal.GetREQUESTPAY_PAYDETAIL_K2ByID(id);
        }
        /// <summary>
        /// 得到REQUESTPAY_PAYDETAIL_EC实体类
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>REQUESTPAY_PAYDETAIL_EC实体类</returns>
        public DataTable GetREQUESTPAY_PAYDETAIL_ECByID(int id)
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            return dal.GetREQUESTPAY_PAYDETAIL_ECByID(id);
        }
        /// <summary>
        /// 得到REQUESTPAY_PAYDETAIL实体类
        /// </summary>
        /// <param name="rid">rid</param>
        /// <returns>REQUESTPAY_PAYDETAIL实体类</returns>
        public List<REQUESTPAY_PAYDETAILEntity> GetREQUESTPAY_PAYDETAILByRID(int rid)
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            // The rid goes to the same DAL query that GetREQUESTPAY_PAYDETAIL_K2ByID uses; the
            // resulting table is converted by CommonFunction.DataTableToEntity rather than by the
            // private mapper.
            DataTable dt = dal.GetREQUESTPAY_PAYDETAIL_K2ByID(rid);
            if (dt != null)
                return CommonFunction.DataTableToEntity<REQUESTPAY_PAYDETAILEntity>(dt);

            return null;
        }
        /// <summary>
        /// 根据Id更新REQUESTPAY_PAYDETAIL
        /// </summary>
        /// <param name="requestpay_paydetailEntity">REQUESTPAY_PAYDETAIL实体类</param>
        /// <returns>成功或失败</returns>
        public int UpdateREQUESTPAY_PAYDETAIL(REQUESTPAY_PAYDETAILEntity requestpay_paydetailEntity, ref int id)
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            // GLIDE_NO 0 marks an entity not yet stored, and any other value updates the row with
            // that key. For example, GLIDE_NO 12 sets id to 12 and updates, while GLIDE_NO 0 takes
            // the next sequence value, say 57, sets both GLIDE_NO and id to 57 and inserts.
            if (requestpay_paydetailEntity.GLIDE_NO == 0)
            {
                // The key is written onto the caller's entity before mapping, so
                // BussinessToDataAccess carries it into the insert and the caller sees it
                // afterwards.
                requestpay_paydetailEntity.GLIDE_NO = new REQUESTPAY_PAYDETAILDAL().GetSequence();
                id = requestpay_paydetailEntity.GLIDE_NO;
                return dal.CreateREQUESTPAY_PAYDETAIL(this.BussinessToDataAccess(requestpay_paydetailEntity));
            }
            else
            {
                id = requestpay_paydetailEntity.GLIDE_NO;
                return dal.UpdateREQUESTPAY_PAYDETAIL(this.BussinessToDataAccess(requestpay_paydetailEntity));
            }


        }
        /// <summary>
        /// 创建REQUESTPAY_PAYDETAIL
        /// </summary>
        /// <param name="requestpay_paydetailEntity">REQUESTPAY_PAYDETAIL实体类</param>
        /// <returns>成功或失败</returns>
        public int CreateREQUESTPAY_PAYDETAIL(REQUESTPAY_PAYDETAILEntity requestpay_paydetailEntity)
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            // Any GLIDE_NO already set is overwritten, so this always inserts under a fresh
            // sequence key, which is left on the caller's entity.
            requestpay_paydetailEntity.GLIDE_NO = new REQUESTPAY_PAYDETAILDAL().GetSequence();
            return dal.CreateREQUESTPAY_PAYDETAIL(this.BussinessToDataAccess(requestpay_paydetailEntity));
        }
        /// <summary>
        /// 根据Id删除REQUESTPAY_PAYDETAIL
        /// </summary>
        /// <param name="glide_noList">索引</param>
        /// <returns>成功或失败</returns>
        public int RemoveREQUESTPAY_PAYDETAIL(List<string> glide_noList)
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            // Keys arrive as strings and go to the DAL without parsing here.
            return dal.RemoveREQUESTPAY_PAYDETAIL(glide_noList);
        }
        /// <summary>
        /// 根据Id删除REQUESTPAY_PAYDETAIL
        /// </summary>
        /// <param name="rid">rid</param>
        /// <returns>成功或失败</returns>
        public int RemoveREQUESTPAY_PAYDETAILByRID(int rid)
        {
            REQUESTPAY_PAYDETAILDAL dal = new REQUESTPAY_PAYDETAILDAL();
            return dal.RemoveREQUESTPAY_PAYDETAILByRID(rid);
        }
        /// <summary>
        /// 数据层实体类向业务逻辑层实体类转换
        /// </summary>
        /// <param name="requestpay_paydetail">数据层实体类</param>
        /// <returns>业务逻辑层实体类</returns>
        private REQUESTPAY_PAYDETAILEntity DataAccessToBussiness(DataAccess.Entities.CONTRACT.REQUESTPAY_PAYDETAIL requestpay_paydetail)
        {
            // Copies the eight shared fields one by one; a column added to either entity class
            // must be added here and in BussinessToDataAccess, or it is dropped when rows pass
            // between the layers.
            REQUESTPAY_PAYDETAILEntity requestpay_paydetailEntity = new REQUESTPAY_PAYDETAILEntity
            {
                GLIDE_NO = requestpay_paydetail.GLIDE_NO,
                REQUESTPAY_ID = requestpay_paydetail.REQUESTPAY_ID,
                PAY_CONDITION = requestpay_paydetail.PAY_CONDITION,
                PAY_SCALE = requestpay_paydetail.PAY_SCALE,
                PAY_CAN_SUM = requestpay_paydetail.PAY_CAN_SUM,
                PAY_SUM = requestpay_paydetail.PAY_SUM,
                CONTRACT_PLAN_ID = requestpay_paydetail.CONTRACT_PLAN_ID,
                CONTRACT_ID = requestpay_paydetail.CONTRACT_ID,
            };
            return requestpay_paydetailEntity;
        }
        /// <summary>
        /// 业务逻辑层实体类向数据层实体类转换
        /// </summary>
        /// <param name="entity">业务逻辑层实体类</param>
        /// <returns>数据层实体类</returns>
        private DataAccess.Entities.CONTRACT.REQUESTPAY_PAYDETAIL BussinessToDataAccess(REQUESTPAY_PAYDETAILEntity entity)
        {
            // Mirror of DataAccessToBussiness; the two field lists must match for an entity to
            // survive a read-then-update round trip unchanged.
            DataAccess.Entities.CONTRACT.REQUESTPAY_PAYDETAIL requestpay_paydetailEntity = new DataAccess.Entities.CONTRACT.REQUESTPAY_PAYDETAIL
            {
                GLIDE_NO = entity.GLIDE_NO,
                REQUESTPAY_ID = entity.REQUESTPAY_ID,
                PAY_CONDITION = entity.PAY_CONDITION,
                PAY_SCALE = entity.PAY_SCALE,
                PAY_CAN_SUM = entity.PAY_CAN_SUM,
                PAY_SUM = entity.PAY_SUM,
                CONTRACT_PLAN_ID = entity.CONTRACT_PLAN_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
            };
            return requestpay_paydetailEntity;

        }

    }
}
