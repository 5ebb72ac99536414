/*
 * Stores payment receipts for rooms and lists them. A single receipt is inserted directly, with
 * the sign ID taken from the given SIGNEntity. The batch path looks up each room's signing record
 * and inserts all receipts in one DALTransaction, so one failure leaves none of the batch saved.
 * Both paths share InsertSql, which also draws the receipt ID from the sequence.
 */
using CostSys.Business.Entities.HOUSES;
using System.Collections.Generic;
using System.Data;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 收款管理
    /// </summary>
    public class RECEIPTDAL
    {
        public RECEIPTDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取RECEIPTID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string strSql = "select S_HOUSES_RECEIPT.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据房间ID获取收款记录
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetReceiptByHOUSES_ID(int houses_id)
        {
            // Oldest receipt first, ordered by receipt_id.
            return HOUSES_RECORDDAL.GetByHOUSES_ID("houses_receipt", "houses_id", houses_id, "receipt_id");
        }

        /// <summary>
        /// 收款台账
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_id"></param>
        /// <param name="room_no"></param>
        /// <returns></returns>
        public DataTable GETRECEIPTLIST(string obj_id, string balcony_id, string room_no)
        {
            // Sorted by building, room number and then receipt, so each room's payments stay
            // together.
            return HOUSES_RECORDDAL.GetLIST(@"a.receipt_id,a.houses_id,a.receive_type,a.real_fee,a.receive_date,a.remark,
                                              b.total_price,c.balcony_name,b.room_no,b.houses_type",
                                            "houses_receipt", "houses_id", obj_id, balcony_id, room_no, "c.balcony_id,b.room_no,a.receipt_id");
        }

        /// <summary>
        /// 创建收款记录（关联签约）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="signEntity"></param>
        /// <returns></returns>
        public int CreateRECEIPT(RECEIPTEntity model, SIGNEntity signEntity)
        {
            // Without a signing entity the receipt is stored with sign_id 0.
            return new CommonDAL().ExeSQLOperate(InsertSql(model, signEntity == null ? 0 : signEntity.SIGN_ID));
        }

        /// <summary>
        /// 批量创建收款记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int CreateRECEIPT_lst(List<RECEIPTEntity> list)
        {
            return DALTransaction.Run(t =>
            {
                int ret = 0;
                foreach (RECEIPTEntity model in list)
                {
                    int sign_id = 0;
                    // The signing lookup goes through SIGNDAL for each receipt in turn, not
                    // through t.
                    DataTable dt = new SIGNDAL().GetSIGNByHOUSES_ID(model.HOUSES_ID);
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first signing row is used when a room returns several.
                        sign_id = System.Convert.ToInt32(dt.Rows[0]["SIGN_ID"]);
                    }
                    // Stops at the first failed insert; the error recorded in t makes Run roll
                    // back the receipts already inserted in this batch and return -1.
                    if (!t.Exec(InsertSql(model, sign_id)))
                    {
                        return -1;
                    }
                    ret++;
                }
                // Count of inserted receipts, e.g. 3 for a list of three; an empty list inserts
                // nothing and returns 0.
                return ret;
            });
        }

        private string InsertSql(RECEIPTEntity model, int sign_id)
        {
            // Fee fields are written as unquoted numbers and text fields as quoted, escaped
            // literals; status comes from the model, while delete_flag is fixed at '0'.
            return string.Format(@"insert into houses_receipt(receipt_id, sign_id, houses_id, receive_type, deposit_fee, first_payment_fee, mortgage_fee,
                                          tail_fee, receivable_fee, real_fee, receive_date, delete_flag, oper_id, oper_time, status, remark)
                                   values({0}, {1}, {2}, '{3}', {4}, {5}, {6}, {7}, {8}, {9}, '{10}', '0', {11}, '{12}', '{13}', '{14}')",
                                   GetSequence(), sign_id, model.HOUSES_ID, EscapeSqlText(model.RECEIVE_TYPE), model.DEPOSIT_FEE,
                                   model.FIRST_PAYMENT_FEE, model.MORTGAGE_FEE, model.TAIL_FEE, model.RECEIVABLE_FEE, model.REAL_FEE,
                                   EscapeSqlText(model.RECEIVE_DATE), model.OPER_ID, EscapeSqlText(model.OPER_TIME), EscapeSqlText(model.STATUS), EscapeSqlText(model.REMARK));
        }
    }
}
