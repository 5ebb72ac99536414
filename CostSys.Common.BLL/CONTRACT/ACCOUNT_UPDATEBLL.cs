/*
 * Business layer for account-update records. Each method makes its own ACCOUNT_UPDATEDAL, forwards
 * the call and turns the result into ACCOUNT_UPDATEEntity objects, through the private field
 * mappers for single records or CommonFunction.DataTableToEntity for rows. Saving goes through
 * UpdateACCOUNT_UPDATE, which picks insert or update from AU_ID, or through CreateACCOUNT_UPDATE,
 * which first draws AU_ID from the DAL sequence. UpdateK2Info reads a change back by id and copies
 * its new payee unit, card number and bank account onto the linked payment request through
 * REQUESTPAYBLL. No state is kept between calls.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Common.Utility.Funtion;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.CONTRACT
{
    public class ACCOUNT_UPDATEBLL
    {

        /// <summary>
        /// The DAL count is returned unchanged. The filter order here is obj_id,
        /// requestpay_display_id, au_display_id, while GetACCOUNT_UPDATEList takes the two display
        /// ids the other way round, so callers that pair the two calls must swap them.
        /// </summary>
        public int GetACCOUNT_UPDATECount(int obj_id,string requestpay_display_id,string au_display_id)
        {
            ACCOUNT_UPDATEDAL account_updateDAL = new ACCOUNT_UPDATEDAL();
            return account_updateDAL.GetACCOUNT_UPDATECount(obj_id, requestpay_display_id, au_display_id);
        }
        /// <summary>
        /// Returns one page for the same filters as the count method. pageindex and pagesize pass
        /// through untouched, so their base and meaning are whatever the DAL applies.
        /// </summary>
        public List<ACCOUNT_UPDATEEntity> GetACCOUNT_UPDATEList(int obj_id, string au_display_id, string requestpay_display_id, int pageindex, int pagesize)
        {
            ACCOUNT_UPDATEDAL account_updateDAL = new ACCOUNT_UPDATEDAL();
            var entityList = account_updateDAL.GetACCOUNT_UPDATEList(obj_id, au_display_id, requestpay_display_id, pageindex, pagesize);
            // A null DAL result gives null rather than an empty list, so callers must test for
            // null before iterating.
            if (entityList != null)
            {
                return CommonFunction.DataTableToEntity<ACCOUNT_UPDATEEntity>(entityList);
            }
            return null;
        }

        public ACCOUNT_UPDATEEntity GetACCOUNT_UPDATEByID(int au_id)
        {
            ACCOUNT_UPDATEDAL account_updateDAL = new ACCOUNT_UPDATEDAL();
            // The DAL lookup runs once for the null test and again for the record that is mapped.
            // Null comes back when nothing matches au_id.
            if (account_updateDAL.GetACCOUNT_UPDATEByID(au_id) != null)
            {
                return DataAccessToBussiness(account_updateDAL.GetACCOUNT_UPDATEByID(au_id));
            }
            return null;
        }

        public ACCOUNT_UPDATEEntity GetACCOUNT_UPDATEByAUID(int id)
        {
            ACCOUNT_UPDATEDAL account_updateDAL = new ACCOUNT_UPDATEDAL();
            // These rows are converted with DataTableToEntity instead of DataAccessToBussiness.
            var entityList = account_updateDAL.GetACCOUNT_UPDATEByAUID(id);
            if (entityList != null)
            {
                // FirstOrDefault keeps only the first converted row and yields null when there is
                // none.
                return CommonFunction.DataTableToEntity<ACCOUNT_UPDATEEntity>(entityList).FirstOrDefault();
            }
            return null;
        }
        public System.Data.DataTable GetACCOUNT_UPDATE_ECByAUID(int id)
        {
            ACCOUNT_UPDATEDAL account_updateDAL = new ACCOUNT_UPDATEDAL();
            // The DataTable is handed back unmapped, so callers read its columns directly.
            return  account_updateDAL.GetACCOUNT_UPDATE_ECByAUID(id);
        }
        public int ApprovalACCOUNT_UPDATEByID(int id, string k2_flag, string k2_time)
        {
            ACCOUNT_UPDATEDAL account_updateDAL = new ACCOUNT_UPDATEDAL();
            // Forwards only the K2 flag and time; the overload below also passes flowId to the
            // DAL.
            return account_updateDAL.ApprovalACCOUNT_UPDATEByID(id, k2_flag, k2_time);
        }

        /// <summary>
        ///k2流程结束，修改流程状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalACCOUNT_UPDATEByID(int id, string k2_flag, string k2_time,string flowId)
        {
            ACCOUNT_UPDATEDAL account_updateDAL = new ACCOUNT_UPDATEDAL();
            return account_updateDAL.ApprovalACCOUNT_UPDATEByID(id, k2_flag, k2_time, flowId);
        }

        /// <summary>
        /// 变更流程结束，更新相应信息到付款申请里
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int UpdateK2Info(int id)
        {
            // Neither lookup result is checked before its fields are read, so a record with this
            // id must exist and its REQUESTPAY_ID must name an existing payment request.
            ACCOUNT_UPDATEEntity account=  GetACCOUNT_UPDATEByAUID(id);
            REQUESTPAYBLL requestpayBLL = new REQUESTPAYBLL();
            REQUESTPAYEntity requestpay = requestpayBLL.GetREQUESTPAYByID(account.REQUESTPAY_ID);
            // Only the three payee fields are overwritten; every other field keeps the value just
            // loaded, and the count from UpdateREQUESTPAY_wpflag becomes this method's result.
            requestpay.PARTNERB_UNIT = account.PARTNER_UNIT;
            requestpay.PARTNERB_CARD_NO = account.PARTNER_CARD_NO;
            requestpay.BANK_ACCOUNTB = account.BANK_ACCOUNT;
            return requestpayBLL.UpdateREQUESTPAY_wpflag(requestpay);
        }



        public int UpdateACCOUNT_UPDATE(ACCOUNT_UPDATEEntity account_updateEntity)
        {
            ACCOUNT_UPDATEDAL account_updateDAL = new ACCOUNT_UPDATEDAL();
            // An AU_ID of 0 marks an entity not yet stored and sends it to the insert. Any other
            // value is treated as an existing key.
            if (account_updateEntity.AU_ID == 0)
            {
                // This path does not call GetSequence, unlike CreateACCOUNT_UPDATE.
                return account_updateDAL.CreateACCOUNT_UPDATE(BussinessToDataAccess(account_updateEntity));
            }
            else
            {
                int id = account_updateEntity.AU_ID;
                return account_updateDAL.UpdateACCOUNT_UPDATE(BussinessToDataAccess(account_updateEntity));
            }
        }


        public int CreateACCOUNT_UPDATE(ACCOUNT_UPDATEEntity account_updateEntity)
        {
            ACCOUNT_UPDATEDAL account_updateDAL = new ACCOUNT_UPDATEDAL();
            // The new key is written into the caller's entity before the insert, so the caller
            // holds the stored AU_ID afterwards.
            account_updateEntity.AU_ID = new ACCOUNT_UPDATEDAL().GetSequence();
            return account_updateDAL.CreateACCOUNT_UPDATE(BussinessToDataAccess(account_updateEntity));
        }

     
        public int RemoveACCOUNT_UPDATE(int id)
        {
            return new ACCOUNT_UPDATEDAL().RemoveACCOUNT_UPDATE(id);
        }



        /// <summary>
        /// Copies each column one field at a time. This method and BussinessToDataAccess list the
        /// same fields, so a column added to one must be added to the other or it is dropped on the
        /// round trip.
        /// </summary>
        private ACCOUNT_UPDATEEntity DataAccessToBussiness(ACCOUNT_UPDATE account_update)
        {
            ACCOUNT_UPDATEEntity account_updateEntity = new ACCOUNT_UPDATEEntity()
            {
                AU_ID = account_update.AU_ID,
                AU_DISPLAY_ID = account_update.AU_DISPLAY_ID,
                OBJ_ID = account_update.OBJ_ID,
                COMPANY_ID = account_update.COMPANY_ID,
                REQUESTPAY_ID = account_update.REQUESTPAY_ID,
                OLD_PARTNER_UNIT = account_update.OLD_PARTNER_UNIT,
                OLD_BANK_ACCOUNT = account_update.OLD_BANK_ACCOUNT,
                OLD_CARDNO = account_update.OLD_CARDNO,
                PARTNER_UNIT = account_update.PARTNER_UNIT,
                BANK_ACCOUNT = account_update.BANK_ACCOUNT,
                PARTNER_CARD_NO = account_update.PARTNER_CARD_NO,
                K2_FLAG = account_update.K2_FLAG,
                K2_TIME = account_update.K2_TIME,
                OPER_ID = account_update.OPER_ID,
                OPER_TIME = account_update.OPER_TIME,
                DELETE_FLAG = account_update.DELETE_FLAG,
                JBLX = account_update.JBLX
            };
            return account_updateEntity;
        }

        /// <summary>
        /// Used by both insert and update; every field, including AU_ID, K2_FLAG and DELETE_FLAG,
        /// is taken from the entity as given.
        /// </summary>
        private ACCOUNT_UPDATE BussinessToDataAccess(ACCOUNT_UPDATEEntity entity)
        {
            ACCOUNT_UPDATE account_update = new ACCOUNT_UPDATE()
            {
                AU_ID = entity.AU_ID,
                AU_DISPLAY_ID = entity.AU_DISPLAY_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID,
                REQUESTPAY_ID = entity.REQUESTPAY_ID,
                OLD_PARTNER_UNIT = entity.OLD_PARTNER_UNIT,
                OLD_BANK_ACCOUNT = entity.OLD_BANK_ACCOUNT,
                OLD_CARDNO = entity.OLD_CARDNO,
                PARTNER_UNIT = entity.PARTNER_UNIT,
                BANK_ACCOUNT = entity.BANK_ACCOUNT,
                PARTNER_CARD_NO = entity.PARTNER_CARD_NO,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                DELETE_FLAG = entity.DELETE_FLAG,
                JBLX = entity.JBLX
            };
            return account_update;
        }

        


    }
}
