/*
 * Business layer for internal transfers that sits over FEE_TRANSFERDAL: each method builds its own
 * DAL instance, calls the matching DAL method and converts the result, so no state is kept between
 * calls. Reads return either FEE_TRANSFER rows mapped through DataAccessToBussiness or DataTables
 * turned into entities by CommonFunction.DataTableToEntity, and a null from the DAL is passed back
 * as null. Create, update and delete forward the entities and a ref error-message string to the
 * DAL unchanged and return nothing, so callers learn of failure only through ErrMsg.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Business.Entities.COST;
using CostSys.Common.DAL.COST;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.COST;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace CostSys.Common.BLL.COST
{
    public class FEE_TRANSFERBLL
    {


        /// <summary>
        /// 得到所有内转
        /// </summary>
        public List<FEE_TRANSFEREntity> GetAllFEE_TRANSFERList()
        {
            FEE_TRANSFERDAL dal = new FEE_TRANSFERDAL();
            IList<FEE_TRANSFER> fee_transfer_List = dal.GetAllFEE_TRANSFERList();
            // Only null is treated as no data; an empty list from the DAL yields an empty list,
            // not null.
            if (fee_transfer_List != null)
            {
                // Each FEE_TRANSFER is copied field by field into a new FEE_TRANSFEREntity through
                // the private mapper, in the DAL's order.
                return fee_transfer_List.Select<FEE_TRANSFER, FEE_TRANSFEREntity>(DataAccessToBussiness).ToList();
            }
            return null;
        }
        /// <summary>
        /// 根据transfer_id得到内部转资单个
        /// </summary>
        /// <param name="transfer_id"></param>
        public FEE_TRANSFEREntity GetFEE_TRANSFERByID(int transfer_id)
        {
            FEE_TRANSFERDAL dal = new FEE_TRANSFERDAL();
            // The lookup result gates the mapping, and the record that is mapped comes from a
            // second call to the same DAL lookup.
            if (dal.GetFEE_TRANSFERByID(transfer_id) != null)
            {
                return DataAccessToBussiness(dal.GetFEE_TRANSFERByID(transfer_id));
            }
            return null;
        }

        /// <summary>
        /// 根据主表ID得到对应转资明细表信息(出-入)
        /// </summary>
        public List<FEE_TRANSFERMID> GetFEE_TRANSFER_DETAILListBYFID(int transfer_id)
        {
            FEE_TRANSFERDAL dal = new FEE_TRANSFERDAL();
            // The DAL returns a DataTable here, not typed rows, so the generic DataTableToEntity
            // conversion is used instead of the private mapper.
            var dt = dal.GetFEE_TRANSFER_DETAILListBYFID(transfer_id);
            if (dt != null)
            {
                // Columns of the table are turned into FEE_TRANSFERMID objects by
                // CommonFunction.DataTableToEntity, one per row.
                return CommonFunction.DataTableToEntity<FEE_TRANSFERMID>(dt);
                
            }
            return null;
        }

        /// <summary>
        /// 根据主表ID得到对应转资明细表信息(入-出)
        /// </summary>
        public List<FEE_TRANSFERMID> GetFEE_TRANSFER_DETAILListBYFID1(int transfer_id)
        {
            FEE_TRANSFERDAL dal = new FEE_TRANSFERDAL();
            // Same shape as the method above but calls the DAL's 1-suffixed query, which per the
            // summary lists the details in the reverse direction.
            var dt = dal.GetFEE_TRANSFER_DETAILListBYFID1(transfer_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<FEE_TRANSFERMID>(dt);

            }
            return null;
        }
        /// <summary>
        /// 根据参数查询内部转资信息表
        /// </summary>
        public List<FEE_TRANSFEREntity> GetFEE_TRANSFERListByParams(string display_id, string in_obj_id, string out_obj_id, string des)
        {
            FEE_TRANSFERDAL dal = new FEE_TRANSFERDAL();
            // The four strings reach the DAL as given, with no trimming or null checks here; how
            // empty values filter is decided there.
            DataTable dt = dal.GetFEE_TRANSFERListByParams(display_id, in_obj_id, out_obj_id, des);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<FEE_TRANSFEREntity>(dt);
            }
            return null;
        }

        /// <summary>
        /// 查询所有入账信息
        /// </summary>
        public List<FEE_TRANSFEREntity> GetAllINFOListByOAID5(int obj_id, int account_id, bool isYT)
        {

            FEE_TRANSFERDAL dal = new FEE_TRANSFERDAL();
            // As with the single-record lookup, the DAL query runs once for the null check and
            // again for the data that is converted.
            if (dal.GetAllINFOListByOAID5(obj_id, account_id, isYT) != null)
            {
                return CommonFunction.DataTableToEntity<FEE_TRANSFEREntity>(dal.GetAllINFOListByOAID5(obj_id, account_id, isYT));
            }
            return null;
        }

        /// <summary>
        /// 插入内部转资主表与明细表
        /// </summary>
        public void CreateFEE_TRANSFER(FEE_TRANSFEREntity transfer, List<FEE_TRANSFER_DETAILEntity> detail_list,ref string ErrMsg)
        {
            FEE_TRANSFERDAL dal = new FEE_TRANSFERDAL();
            // ErrMsg is passed by ref so the DAL can write an error text back; this method adds no
            // validation of the header or detail list.
            dal.CreateFEE_TRANSFER(transfer, detail_list, ref ErrMsg);
        }

        /// <summary>
        /// 编辑内部转资主表与明细表
        /// </summary>
        public void UpdateFEE_TRANSFER(FEE_TRANSFEREntity transfer, List<FEE_TRANSFER_DETAILEntity> detail_list, ref string ErrMsg)
        {
            FEE_TRANSFERDAL dal = new FEE_TRANSFERDAL();
            // Header and detail list go to the DAL together, so both are handled in the single DAL
            // call.
            dal.UpdateFEE_TRANSFER(transfer, detail_list, ref ErrMsg);
        }
        /// <summary>
        /// 删除内部转资主表与明细表
        /// </summary>
        public void DeleteFEE_TRANSFER(int transfer_id,ref string ErrMsg)
        {
            FEE_TRANSFERDAL dal = new FEE_TRANSFERDAL();
            // Only the header ID is passed; the summary says both the header and its detail rows
            // are removed, which is left to the DAL.
            dal.DeleteFEE_TRANSFER(transfer_id,ref ErrMsg);
        }

        #region model/entity转换
        /// <summary>
        /// Copies all 14 properties one to one; a null argument would throw, which is why the read
        /// methods check for null before calling it.
        /// </summary>
        private FEE_TRANSFEREntity DataAccessToBussiness(FEE_TRANSFER fee_transfer)
        {
            FEE_TRANSFEREntity fee_transferEntity = new FEE_TRANSFEREntity()
            {
                TRANSFER_ID = fee_transfer.TRANSFER_ID,
                TRANSFER_DISPLAY_ID = fee_transfer.TRANSFER_DISPLAY_ID,
                DELETE_FLAG = fee_transfer.DELETE_FLAG,
                IN_OBJ_ID = fee_transfer.IN_OBJ_ID,
                OUT_OBJ_ID = fee_transfer.OUT_OBJ_ID,
                DESCRIPTION = fee_transfer.DESCRIPTION,
                OPER_ID = fee_transfer.OPER_ID,
                OPER_TIME = fee_transfer.OPER_TIME,
                K2_FLAG = fee_transfer.K2_FLAG,
                K2_TIME = fee_transfer.K2_TIME,
                IN_OBJ_DISPLAY_ID = fee_transfer.IN_OBJ_DISPLAY_ID,
                OUT_OBJ_DISPLAY_ID = fee_transfer.OUT_OBJ_DISPLAY_ID,
                IN_OBJ_DISPLAY_NAME = fee_transfer.IN_OBJ_DISPLAY_NAME,
                OUT_OBJ_DISPLAY_NAME = fee_transfer.OUT_OBJ_DISPLAY_NAME,

            };
            return fee_transferEntity;
        }
        /// <summary>
        /// Mirror of the mapper above over the same 14 properties; a new column must be added to
        /// both so values survive the round trip.
        /// </summary>
        private FEE_TRANSFER BussinessToDataAccess(FEE_TRANSFEREntity entity)
        {
            FEE_TRANSFER fee_transfer = new FEE_TRANSFER()
            {
                TRANSFER_ID = entity.TRANSFER_ID,
                TRANSFER_DISPLAY_ID = entity.TRANSFER_DISPLAY_ID,
                DELETE_FLAG = entity.DELETE_FLAG,
                IN_OBJ_ID = entity.IN_OBJ_ID,
                OUT_OBJ_ID = entity.OUT_OBJ_ID,
                DESCRIPTION = entity.DESCRIPTION,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                IN_OBJ_DISPLAY_ID = entity.IN_OBJ_DISPLAY_ID,
                OUT_OBJ_DISPLAY_ID = entity.OUT_OBJ_DISPLAY_ID,
                IN_OBJ_DISPLAY_NAME = entity.IN_OBJ_DISPLAY_NAME,
                OUT_OBJ_DISPLAY_NAME = entity.OUT_OBJ_DISPLAY_NAME,
            };
            return fee_transfer;
        }

        /// <summary>
        /// Copies the six detail properties, including MID_ACCOUNT_ID, YT_ID and TRANSFER_FEE, from
        /// the data-access row to the business entity.
        /// </summary>
        private FEE_TRANSFER_DETAILEntity DataAccessToBussiness_detail(FEE_TRANSFER_DETAIL fee_transfer_detail)
        {
            FEE_TRANSFER_DETAILEntity fee_transfer_detailEntity = new FEE_TRANSFER_DETAILEntity()
            {
                TRANSFER_DETAIL_ID = fee_transfer_detail.TRANSFER_DETAIL_ID,
                TRANSFER_ID = fee_transfer_detail.TRANSFER_ID,
                DELETE_FLAG = fee_transfer_detail.DELETE_FLAG,
                MID_ACCOUNT_ID=fee_transfer_detail.MID_ACCOUNT_ID,
                YT_ID=fee_transfer_detail.YT_ID,
                TRANSFER_FEE = fee_transfer_detail.TRANSFER_FEE,
            };
            return fee_transfer_detailEntity;
        }
        /// <summary>
        /// Reverse of the detail mapper with the same six properties; keep the two lists in step
        /// when the detail table changes.
        /// </summary>
        private FEE_TRANSFER_DETAIL BussinessToDataAccess_detail(FEE_TRANSFER_DETAILEntity entity)
        {
            FEE_TRANSFER_DETAIL fee_transfer_detail = new FEE_TRANSFER_DETAIL()
            {
                TRANSFER_DETAIL_ID = entity.TRANSFER_DETAIL_ID,
                TRANSFER_ID = entity.TRANSFER_ID,
                DELETE_FLAG = entity.DELETE_FLAG,
                MID_ACCOUNT_ID = entity.MID_ACCOUNT_ID,
                YT_ID = entity.YT_ID,
                TRANSFER_FEE = entity.TRANSFER_FEE
            };
            return fee_transfer_detail;
        }
        #endregion
    }
}
