/*
 * Converts request-pay withholding records between the data layer and the business layer, with the
 * same read, save and delete pattern as the pay-detail logic. REQUESTPAY_WITHHOLDDAL does the
 * storage work. Typed lists and single rows are mapped through DataAccessToBussiness, the by-RID
 * lookup becomes entities through CommonFunction.DataTableToEntity, and two DataTable lookups pass
 * straight through. Saving sends GLIDE_NO 0 to an insert under a new sequence key and any other
 * key to an update.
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
    /// Stateless: each call makes its own DAL instance, so no call depends on an earlier one.
    /// </summary>
    public class REQUESTPAY_WITHHOLDBLL
    {
        /// <summary>
        /// 得到REQUESTPAY_WITHHOLD数据列表
        /// </summary>
        /// <returns>REQUESTPAY_WITHHOLD数据列表</returns>
        public List<REQUESTPAY_WITHHOLDEntity> GetAllREQUESTPAY_WITHHOLDList()
        {
            REQUESTPAY_WITHHOLDDAL dal = new REQUESTPAY_WITHHOLDDAL();
            IList<DataAccess.Entities.CONTRACT.REQUESTPAY_WITHHOLD> requestpay_withholdlist = dal.GetAllREQUESTPAY_WITHHOLDList();
            // Null from the DAL stays null for the caller, while an empty list maps to an empty
            // list.
            if (requestpay_withholdlist != null)
            {
                return requestpay_withholdlist.Select(p => this.DataAccessToBussiness(p)).ToList();
            }
            return null;
        }
        /// <summary>
        /// 获取全部代扣款
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <returns>全部代扣款</returns>
        public List<REQUESTPAY_WITHHOLDEntity> GetAllREQUESTPAY_WITHHOLDListCID(int contract_id)
        {
            REQUESTPAY_WITHHOLDDAL dal = new REQUESTPAY_WITHHOLDDAL();
            IList<DataAccess.Entities.CONTRACT.REQUESTPAY_WITHHOLD> requestpay_withholdlist = dal.GetAllREQUESTPAY_WITHHOLDListCID(contract_id);
            // Filters by contract_id in the DAL, then applies the same null rule and eager
            // conversion as the full list.
            if (requestpay_withholdlist != null)
            {
                return requestpay_withholdlist.Select(p => this.DataAccessToBussiness(p)).ToList();
            }
            return null;
        }
        /// <summary>
        /// 得到REQUESTPAY_WITHHOLD实体类
        /// </summary>
        /// <param name="glide_no">索引</param>
        /// <returns>REQUESTPAY_WITHHOLD实体类</returns>
        public REQUESTPAY_WITHHOLDEntity GetREQUESTPAY_WITHHOLDByID(int glide_no)
        {
            REQUESTPAY_WITHHOLDDAL dal = new REQUESTPAY_WITHHOLDDAL();
            // Queries the DAL twice, first to check that glide_no exists and then to get the row
            // to convert; a missing row returns null.
            if (dal.GetREQUESTPAY_WITHHOLDByID(glide_no) != null)
                return this.DataAccessToBussiness(dal.GetREQUESTPAY_WITHHOLDByID(glide_no));
            return null;
        }
        /// <summary>
        /// 得到REQUESTPAY_WITHHOLD实体类
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>REQUESTPAY_WITHHOLD实体类</returns>
        public DataTable GetREQUESTPAY_WITHHOLD_K2ByID(int id)
        {
            REQUESTPAY_WITHHOLDDAL dal = new REQUESTPAY_WITHHOLDDAL();
            // Hands back the DAL's DataTable as is; no entity mapping is applied.
            return dal.GetREQUESTPAY_WITHHOLD_K2ByID(id);
        }
        /// <summary>
        /// 得到REQUESTPAY_WITHHOLD_EC实体类
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>REQUESTPAY_WITHHOLD_EC实体类</returns>
        public DataTable GetREQUESTPAY_WITHHOLD_ECByID(int id)
        {
            REQUESTPAY_WITHHOLDDAL dal = new REQUESTPAY_WITHHOLDDAL();
            return dal.GetREQUESTPAY_WITHHOLD_ECByID(id);
        }
        /// <summary>
        /// 得到REQUESTPAY_WITHHOLD实体类
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>REQUESTPAY_WITHHOLD实体类</returns>
        public List<REQUESTPAY_WITHHOLDEntity> GetREQUESTPAY_WITHHOLByRID(int id)
        {
            REQUESTPAY_WITHHOLDDAL dal = new REQUESTPAY_WITHHOLDDAL();
            // Unlike the pay-detail version, this calls a dedicated DAL by-RID query, and its rows
            // are turned into entities by the shared table-to-entity helper.
            DataTable dt = dal.GetREQUESTPAY_WITHHOLByRID(id);
            if (dt != null)
                return CommonFunction.DataTableToEntity<REQUESTPAY_WITHHOLDEntity>(dt);

            return null;
        }
        /// <summary>
        /// 根据Id更新REQUESTPAY_WITHHOLD
        /// </summary>
        /// <param name="requestpay_withholdEntity">REQUESTPAY_WITHHOLD实体类</param>
        /// <returns>成功或失败</returns>
        public int UpdateREQUESTPAY_WITHHOLD(REQUESTPAY_WITHHOLDEntity requestpay_withholdEntity, ref int id)
        {
            REQUESTPAY_WITHHOLDDAL dal = new REQUESTPAY_WITHHOLDDAL();
            // A zero key means insert and anything else means update. Both branches set id, so the
            // caller learns the row's key either way; for example, GLIDE_NO 0 with next sequence 8
            // gives id 8 and an insert.
            if (requestpay_withholdEntity.GLIDE_NO == 0)
            {
                // Storing the sequence value on the entity before BussinessToDataAccess is what
                // puts it into the inserted row.
                requestpay_withholdEntity.GLIDE_NO = new REQUESTPAY_WITHHOLDDAL().GetSequence();
                id = requestpay_withholdEntity.GLIDE_NO;
                return dal.CreateREQUESTPAY_WITHHOLD(this.BussinessToDataAccess(requestpay_withholdEntity));
            }
            else
            {
                id = requestpay_withholdEntity.GLIDE_NO;
                return dal.UpdateREQUESTPAY_WITHHOLD(this.BussinessToDataAccess(requestpay_withholdEntity));
            }


        }
        /// <summary>
        /// 创建REQUESTPAY_WITHHOLD
        /// </summary>
        /// <param name="requestpay_withholdEntity">REQUESTPAY_WITHHOLD实体类</param>
        /// <returns>成功或失败</returns>
        public int CreateREQUESTPAY_WITHHOLD(REQUESTPAY_WITHHOLDEntity requestpay_withholdEntity)
        {
            REQUESTPAY_WITHHOLDDAL dal = new REQUESTPAY_WITHHOLDDAL();
            // Replaces whatever GLIDE_NO the caller set, so this never updates an existing row;
            // the new key stays on the passed entity.
            requestpay_withholdEntity.GLIDE_NO = new REQUESTPAY_WITHHOLDDAL().GetSequence();
            return dal.CreateREQUESTPAY_WITHHOLD(this.BussinessToDataAccess(requestpay_withholdEntity));
        }
        /// <summary>
        /// 根据Id删除REQUESTPAY_WITHHOLD
        /// </summary>
        /// <param name="glide_noList">索引</param>
        /// <returns>成功或失败</returns>
        public int RemoveREQUESTPAY_WITHHOLD(List<string> glide_noList)
        {
            REQUESTPAY_WITHHOLDDAL dal = new REQUESTPAY_WITHHOLDDAL();
            // The string keys are passed to the DAL unchanged, and the DAL's int result is
            // returned.
            return dal.RemoveREQUESTPAY_WITHHOLD(glide_noList);
        }
        /// <summary>
        /// 数据层实体类向业务逻辑层实体类转换
        /// </summary>
        /// <param name="requestpay_withhold">数据层实体类</param>
        /// <returns>业务逻辑层实体类</returns>
        private REQUESTPAY_WITHHOLDEntity DataAccessToBussiness(DataAccess.Entities.CONTRACT.REQUESTPAY_WITHHOLD requestpay_withhold)
        {
            // Six fields are copied; a field added to only one entity class or one mapper is lost
            // when data crosses layers.
            REQUESTPAY_WITHHOLDEntity requestpay_withholdEntity = new REQUESTPAY_WITHHOLDEntity
            {
                GLIDE_NO = requestpay_withhold.GLIDE_NO,
                WITHHOLD_ID = requestpay_withhold.WITHHOLD_ID,
                WITHHOLD_TYPE = requestpay_withhold.WITHHOLD_TYPE,
                WITHHOLD_SUM = requestpay_withhold.WITHHOLD_SUM,
                REQUESTPAY_ID = requestpay_withhold.REQUESTPAY_ID,
                CONTRACT_ID = requestpay_withhold.CONTRACT_ID,
            };
            return requestpay_withholdEntity;
        }
        /// <summary>
        /// 业务逻辑层实体类向数据层实体类转换
        /// </summary>
        /// <param name="entity">业务逻辑层实体类</param>
        /// <returns>数据层实体类</returns>
        private DataAccess.Entities.CONTRACT.REQUESTPAY_WITHHOLD BussinessToDataAccess(REQUESTPAY_WITHHOLDEntity entity)
        {
            // Must copy the same six fields as DataAccessToBussiness so a loaded and then saved
            // record keeps every value.
            DataAccess.Entities.CONTRACT.REQUESTPAY_WITHHOLD requestpay_withholdEntity = new DataAccess.Entities.CONTRACT.REQUESTPAY_WITHHOLD
            {
                GLIDE_NO = entity.GLIDE_NO,
                WITHHOLD_ID = entity.WITHHOLD_ID,
                WITHHOLD_TYPE = entity.WITHHOLD_TYPE,
                WITHHOLD_SUM = entity.WITHHOLD_SUM,
                REQUESTPAY_ID = entity.REQUESTPAY_ID,
                CONTRACT_ID = entity.CONTRACT_ID,
            };
            return requestpay_withholdEntity;

        }

    }
}
