/*
 * Business logic for the payment-type rows of a payment request, mapping between
 * REQUESTPAY_PAYTYPE records and REQUESTPAY_PAYTYPEEntity field by field. A single
 * REQUESTPAY_PAYTYPEDAL held in a field serves every call on one object. Reads return null when
 * the DAL returns null. Saves choose insert or update from PAYMENT_TYPE_ID and draw new IDs from
 * the DAL sequence.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CostSys.Common.Utility.Funtion;
using System.Collections;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.BLL.CONTRACT
{
    public class REQUESTPAY_PAYTYPEBLL
    {
        /// <summary>
        /// Created along with the object and shared by all its methods, so one instance always
        /// works through the same DAL object.
        /// </summary>
        REQUESTPAY_PAYTYPEDAL dal = new REQUESTPAY_PAYTYPEDAL();

        /// <summary>
        /// Returns the mapped entity, or null when the DAL finds no record.
        /// </summary>
        public REQUESTPAY_PAYTYPEEntity GetREQUESTPAY_PAYTYPEByID(int payment_type_id)
        {
            REQUESTPAY_PAYTYPE entity = dal.GetREQUESTPAY_PAYTYPEByID(payment_type_id);
            if (entity != null)
            {
                return DataAccessToBussiness(entity);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Maps each returned record through DataAccessToBussiness. An empty list stays empty, and
        /// a null from the DAL gives null.
        /// </summary>
        public List<REQUESTPAY_PAYTYPEEntity> GetREQUESTPAY_PAYTYPEListByRID(int requestpay_id)
        {
            IList<REQUESTPAY_PAYTYPE> dataAccessEntities = dal.GetREQUESTPAY_PAYTYPEListByRID(requestpay_id);
            if (dataAccessEntities != null)
            {
                return dataAccessEntities.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        public List<REQUESTPAY_PAYTYPEEntity> GetREQUESTPAY_PAYTYPEByTypeID(int type_id)
        {
            IList<REQUESTPAY_PAYTYPE> dataAccessEntities = dal.GetREQUESTPAY_PAYTYPEByTypeID(type_id);
            if (dataAccessEntities != null)
            {
                return dataAccessEntities.Select(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The raw DataTable is returned unconverted.
        /// </summary>
        public DataTable GetREQUESTPAY_PAYTYPE_ECByRID(int requestpay_id)
        {
            return dal.GetREQUESTPAY_PAYTYPE_ECByRID(requestpay_id);
        }

        /// <summary>
        /// Reads by request ID like GetREQUESTPAY_PAYTYPEListByRID, but through a DataTable and
        /// DataTableToEntity rather than DataAccessToBussiness.
        /// </summary>
        public List<REQUESTPAY_PAYTYPEEntity> GetREQUESTPAY_PAYTYPEByRID(int requestpay_id)
        {
            DataTable dt = dal.GetREQUESTPAY_PAYTYPEByRID(requestpay_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<REQUESTPAY_PAYTYPEEntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A PAYMENT_TYPE_ID of 0 means insert: a new ID from dal.GetSequence is written to both
        /// the entity and id before the insert. Otherwise id echoes the existing ID and the row is
        /// updated. The saved ID comes back only through id; the return value is the DAL's result.
        /// Example: with ID 0 and a sequence value of 57, both entity.PAYMENT_TYPE_ID and id become
        /// 57.
        /// </summary>
        public int UpdateREQUESTPAY_PAYTYPE(REQUESTPAY_PAYTYPEEntity requestpay_paytypeEntity, ref int id)
        {
            if (requestpay_paytypeEntity.PAYMENT_TYPE_ID == 0)
            {
                requestpay_paytypeEntity.PAYMENT_TYPE_ID = dal.GetSequence();
                id = requestpay_paytypeEntity.PAYMENT_TYPE_ID;
                return dal.CreateREQUESTPAY_PAYTYPE(BussinessToDataAccess(requestpay_paytypeEntity));
            }
            else
            {
                id = requestpay_paytypeEntity.PAYMENT_TYPE_ID;
                return dal.UpdateREQUESTPAY_PAYTYPE(BussinessToDataAccess(requestpay_paytypeEntity));
            }
        }

        /// <summary>
        /// Always assigns a fresh ID, even when the entity already has one, then inserts.
        /// </summary>
        public int CreateREQUESTPAY_PAYTYPE(REQUESTPAY_PAYTYPEEntity requestpay_paytypeEntity)
        {
            requestpay_paytypeEntity.PAYMENT_TYPE_ID = dal.GetSequence();
            return dal.CreateREQUESTPAY_PAYTYPE(BussinessToDataAccess(requestpay_paytypeEntity));
        }

        public int RemoveREQUESTPAY_PAYTYPE(int rid)
        {
            return dal.RemoveREQUESTPAY_PAYTYPE(rid);
        }

        /// <summary>
        /// Copies the storage record into a business entity field by field; any field not listed
        /// keeps its default.
        /// </summary>
        private REQUESTPAY_PAYTYPEEntity DataAccessToBussiness(REQUESTPAY_PAYTYPE requestpay_paytype)
        {
            REQUESTPAY_PAYTYPEEntity entity = new REQUESTPAY_PAYTYPEEntity()
            {
                PAYMENT_TYPE_ID = requestpay_paytype.PAYMENT_TYPE_ID,
                REQUESTPAY_ID = requestpay_paytype.REQUESTPAY_ID,
                PAYMENT_TYPE_NAME = requestpay_paytype.PAYMENT_TYPE_NAME,
                APPLY_SUM = requestpay_paytype.APPLY_SUM,
                PARTNER_UNIT = requestpay_paytype.PARTNER_UNIT,
                PARTNER_UNIT_NAME = requestpay_paytype.PARTNER_UNIT_NAME,
                PARTNER_CARD_NO = requestpay_paytype.PARTNER_CARD_NO,
                BANK_ACCOUNT = requestpay_paytype.BANK_ACCOUNT,
                PAY_STATUS = requestpay_paytype.PAY_STATUS,
                DELETE_FLAG = requestpay_paytype.DELETE_FLAG
            };
            return entity;
        }

        /// <summary>
        /// Reverse of DataAccessToBussiness, used by both insert and update, so only these fields
        /// reach the DAL.
        /// </summary>
        private REQUESTPAY_PAYTYPE BussinessToDataAccess(REQUESTPAY_PAYTYPEEntity entity)
        {
            REQUESTPAY_PAYTYPE requestpay_paytype = new REQUESTPAY_PAYTYPE()
            {
                PAYMENT_TYPE_ID = entity.PAYMENT_TYPE_ID,
                REQUESTPAY_ID = entity.REQUESTPAY_ID,
                PAYMENT_TYPE_NAME = entity.PAYMENT_TYPE_NAME,
                APPLY_SUM = entity.APPLY_SUM,
                PARTNER_UNIT = entity.PARTNER_UNIT,
                PARTNER_UNIT_NAME = entity.PARTNER_UNIT_NAME,
                PARTNER_CARD_NO = entity.PARTNER_CARD_NO,
                BANK_ACCOUNT = entity.BANK_ACCOUNT,
                PAY_STATUS = entity.PAY_STATUS,
                DELETE_FLAG = entity.DELETE_FLAG
            };
            return requestpay_paytype;
        }
    }
}
