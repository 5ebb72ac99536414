/*
 * Stores and reads the reimbursement details of a payment application, using the same soft-delete
 * rule as the bill table: "0" is live and "1" is removed. Constructing an instance initialises the
 * CommonDAL connection before any query runs.
 */
using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data;
using System.Collections.Generic;

namespace CostSys.Common.DAL.CONTRACT
{
    public class PAY_SETTLEMENTDAL
    {
        public PAY_SETTLEMENTDAL()
        {
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 查询付款申请书单笔报销明细   用单笔付款申请书的付款申请书ID查
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <returns></returns>
        public IList<PAY_SETTLEMENT> GetPAY_SETTLEMENTListByRequestPayID(int requestpay_id)
        {
            // Both conditions must hold: the detail is still live and its requestpay_id matches.
            IList<PAY_SETTLEMENT> pay_settlementlist = (PAY_SETTLEMENT.delete_flag == "0" & PAY_SETTLEMENT.requestpay_id == requestpay_id).List<PAY_SETTLEMENT>();

            return pay_settlementlist;
        }


        /// <summary>
        /// 新增付款申请书单笔报销明细表
        /// </summary>
        /// <param name="pay_settlement"></param>
        /// <returns></returns>
        public int CreatePAY_SETTLEMENT(PAY_SETTLEMENT pay_settlement)
        {
            // New details start live so the lookup above finds them.
            pay_settlement.DELETE_FLAG = "0";
            return DBContext.Save(pay_settlement);
        }

        /// <summary>
        /// 删除付款申请书单笔报销明细表   用报销单的GLIDE_NO
        /// </summary>
        /// <param name="pay_settlement_id"></param>
        public int RemovePAY_SETTLEMENT(string pay_settlement_id)
        {
            // Matches on settlement_id as a string and soft-deletes every matching detail.
            return (PAY_SETTLEMENT.settlement_id == pay_settlement_id).Edit<PAY_SETTLEMENT>(o => o.DELETE_FLAG = "1");
        }


    }
}
