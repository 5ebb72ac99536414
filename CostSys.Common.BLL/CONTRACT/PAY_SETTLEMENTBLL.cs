/*
 * Converts payment settlement records between business entities and data-access records, and
 * passes lookup, insert and delete to a data-access object held in a field. Reads convert each
 * returned record with DataAccessToBussiness. Creates first assign a fresh GUID string as
 * SETTLEMENT_ID, then convert with BussinessToDataAccess and insert.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.DAL.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using System;
using System.Collections.Generic;
using System.Linq;


namespace CostSys.Common.BLL.CONTRACT
{
    public class PAY_SETTLEMENTBLL
    {

        /// <summary>
        /// One data-access instance per BLL object, shared by all three public methods.
        /// </summary>
        private PAY_SETTLEMENTDAL dal = new PAY_SETTLEMENTDAL();

        /// <summary>
        /// 获取付款结算
        /// </summary>
        /// <param name="requestPay_id">付款申请ID</param>
        public List<PAY_SETTLEMENTEntity> GetPAY_SETTLEMENTListByRequestPayID(int requestPay_id)
        {
            var result = dal.GetPAY_SETTLEMENTListByRequestPayID(requestPay_id);
            // A null result from the data layer stays null for the caller; a non-null empty result
            // becomes an empty list.
            if (result != null)
            {
                return result.Select(DataAccessToBussiness).ToList();
            }
            return null;

        }

        /// <summary>
        /// 添加付款结算
        /// </summary>
        
        public int CreatePAY_SETTLEMENT(PAY_SETTLEMENTEntity pay_settlement)
        {            
            // Overwrites any ID the caller set, and mutates the caller's object, so the caller can
            // read the new ID after the call.
            pay_settlement.SETTLEMENT_ID = Guid.NewGuid().ToString();

            // Returns the data layer's integer unchanged.
            return dal.CreatePAY_SETTLEMENT(BussinessToDataAccess(pay_settlement));
        }

        /// <summary>
        /// 删除付款结算
        /// </summary>
        public int RemovePAY_SETTLEMENT(string id)
        {

            return dal.RemovePAY_SETTLEMENT(id);
        }

        #region 对象转换
        /// <summary>
        /// Copies exactly seven fields; any other field stays at its default.
        /// </summary>
        private PAY_SETTLEMENTEntity DataAccessToBussiness(PAY_SETTLEMENT pay_settlement)
        {
            var entity = new PAY_SETTLEMENTEntity
            {
                SETTLEMENT_ID= pay_settlement.SETTLEMENT_ID,
                SETTLEMENT_DISPLAY_ID=pay_settlement.SETTLEMENT_DISPLAY_ID,
                REQUESTPAY_ID=pay_settlement.REQUESTPAY_ID,
                NCC_STATUS=pay_settlement.NCC_STATUS,
                PARMAL_MONEY=pay_settlement.PARMAL_MONEY,  
				BILL_MAKER=pay_settlement.BILL_MAKER,
				OPER_TIME=pay_settlement.OPER_TIME				
            };

            return entity;
        }

        /// <summary>
        /// Mirrors DataAccessToBussiness field for field, so a field added to one mapping must be
        /// added to the other.
        /// </summary>
        private PAY_SETTLEMENT BussinessToDataAccess(PAY_SETTLEMENTEntity entity)
        {
            var pay_settlement = new PAY_SETTLEMENT
            {
                SETTLEMENT_ID= entity.SETTLEMENT_ID,
                SETTLEMENT_DISPLAY_ID=entity.SETTLEMENT_DISPLAY_ID,
                REQUESTPAY_ID=entity.REQUESTPAY_ID,
                NCC_STATUS=entity.NCC_STATUS,
                PARMAL_MONEY=entity.PARMAL_MONEY, 
				BILL_MAKER=entity.BILL_MAKER,
				OPER_TIME=entity.OPER_TIME				
            };
            return pay_settlement;
        }
        #endregion
	}
}
