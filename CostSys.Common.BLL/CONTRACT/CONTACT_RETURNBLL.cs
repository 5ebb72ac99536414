/*
 * Business-layer access to contract performance-evaluation records, using one CONTACT_RETURNDAL
 * held in a field and shared by every method of an instance. Reading fetches a record by contract
 * id, converts it, then loads its attachments through CONTACT_RETURN_FILEBLL keyed by the record's
 * GLIDE_NO. Creation takes GLIDE_NO from the DAL's GetSequence before converting and inserting,
 * and hands that number back through a ref parameter so the caller can store attachments against
 * it. Approval, update and deletion are forwarded to the DAL.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using System.Collections.Generic;

namespace CostSys.Common.BLL.CONTRACT
{
    public class CONTACT_RETURNBLL
    {
        CONTACT_RETURNDAL dal = new CONTACT_RETURNDAL();

        /// <summary>
        /// 根据ID获取合同履约评价信息
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        public CONTACT_RETURNEntity GetCONTACT_RETURNByID(int contact_id)
        {
            var entity = dal.GetCONTACT_RETURNByContactID(contact_id);
            if (entity != null)
            {
                var returnEntity= DataAccessToBussiness(entity);
                // When a record is found, FILE_Lst is always a list, empty if there are no
                // attachments, so callers never see it as null.
                returnEntity.FILE_Lst = new List<CONTACT_RETURN_FILEEntity>();
                // Attachments are looked up by the record's GLIDE_NO, not by the contract id; a
                // null or empty result from the file layer leaves FILE_Lst empty.
                var fileList= new CONTACT_RETURN_FILEBLL().GetCONTACT_RETURN_FILEByID(returnEntity.GLIDE_NO);
                if (fileList!=null && fileList.Count>0)
                {
                    returnEntity.FILE_Lst.AddRange(fileList);
                }
                return returnEntity;
            }
            // No record for the contract id gives null, not an empty entity.
            return null;
        }

        /// <summary>
        /// 新增合同履约评价信息
        /// </summary>
        /// <param name="contact_returnEntity"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int CreateCONTACT_RETURN(CONTACT_RETURNEntity contact_returnEntity, ref int id)
        {  
            // GLIDE_NO must be set before BussinessToDataAccess runs, because the conversion
            // copies it into the row; for example, if GetSequence returns 42, the passed entity,
            // the ref id and the inserted row all carry 42.
            contact_returnEntity.GLIDE_NO = dal.GetSequence();
            id = contact_returnEntity.GLIDE_NO;
            return dal.CreateCONTACT_RETURN(BussinessToDataAccess(contact_returnEntity));
        }


        /// <summary>
        /// 审批合同EC评价信息
        /// </summary>
        /// <returns></returns>
        public int ApprovalCONTACT_RETURN(CONTACT_RETURNEntity contact_returnEntity)
        {
            // Only CONTACT_ID and PROCESSID are passed to the DAL; any other values on the entity
            // are not used here.
            return dal.ApprovalCONTACT_RETURN(contact_returnEntity.CONTACT_ID, contact_returnEntity.PROCESSID);
        }

        /// <summary>
        /// 更新合同EC评价信息
        /// </summary>
        /// <param name="contact_returnEntity"></param>
        /// <returns></returns>
        public int UpdateCONTACT_RETURN(CONTACT_RETURNEntity contact_returnEntity)
        {
            
            //更新合同评价信息
            contact_returnEntity.GLIDE_NO = dal.GetSequence();
            // The business entity goes to the DAL as it is, without the BussinessToDataAccess
            // conversion used on insert.
            return dal.UpdateCONTACT_RETURN(contact_returnEntity);
        }


        /// <summary>
        /// 根据ID删除合同履约评价信息
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        public int DelCONTACT_RETURN(int contact_id)
        {
            return dal.DelCONTACT_RETURN(contact_id);
        }

        #region 转换
        /// <summary>
        /// 数据访问转换为业务实体范例
        /// </summary>
        private CONTACT_RETURNEntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.CONTACT_RETURN contact_return)
        {
            // Nine fields are copied; FILE_Lst is not part of this mapping and is filled in
            // afterwards by GetCONTACT_RETURNByID.
            CONTACT_RETURNEntity bEntity = new CONTACT_RETURNEntity()
            {
                GLIDE_NO = contact_return.GLIDE_NO,
                CONTACT_ID = contact_return.CONTACT_ID,
                CHANGE_UNIT = contact_return.CHANGE_UNIT,
                RETURN_DATE = contact_return.RETURN_DATE,
                RETURN_STATUS= contact_return.RETURN_STATUS,
                SOURCE_FLAG = contact_return.SOURCE_FLAG,
                OPER_ID = contact_return.OPER_ID,
                OPER_TIME = contact_return.OPER_TIME,
                PROCESSID=contact_return.PROCESSID

            };
            return bEntity;
        }
        /// <summary>
        /// 业务实体转换为数据访问范例
        /// </summary>
        private CostSys.DataAccess.Entities.CONTRACT.CONTACT_RETURN BussinessToDataAccess(CONTACT_RETURNEntity entity)
        {
            CostSys.DataAccess.Entities.CONTRACT.CONTACT_RETURN dEntity = new CostSys.DataAccess.Entities.CONTRACT.CONTACT_RETURN()
            {
                GLIDE_NO = entity.GLIDE_NO,
                CONTACT_ID = entity.CONTACT_ID,
                CHANGE_UNIT = entity.CHANGE_UNIT,
                RETURN_DATE = entity.RETURN_DATE,
                RETURN_STATUS = entity.RETURN_STATUS,
                SOURCE_FLAG = entity.SOURCE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                PROCESSID=entity.PROCESSID
            };
            return dEntity;
        }
        #endregion
    }
}
