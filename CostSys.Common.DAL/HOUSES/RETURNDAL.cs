/*
 * Handles room returns: storing a return with its fees, reading and exporting it, listing returns
 * per project, and recording approval. ApprovalRETURNByID only stamps the approval result.
 * ApprovalRETURNByID2, on approval, also voids the room's subscription and signing and sets the
 * room status back to '0'. Reads and approvals go through HOUSES_RECORDDAL with table
 * houses_return, keyed by room ID.
 */
using CostSys.Business.Entities.HOUSES;
using System.Data;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 退房管理
    /// </summary>
    public class RETURNDAL
    {
        public RETURNDAL()
        {
            // Sets up the connection before any query of this instance.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取RETURNID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string strSql = "select S_HOUSES_RETURN.NEXTVAL from dual";
            // The decimal sequence value is parsed as int; a value outside that range throws.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据房间ID获取退房信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetRETURNByHOUSES_ID(int houses_id)
        {
            // Newest return first.
            return HOUSES_RECORDDAL.GetByHOUSES_ID("houses_return", "houses_id", houses_id, "return_id desc");
        }

        /// <summary>
        /// 根据房间ID获取导出EC退房信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetRETURN_ECByHOUSES_ID(int houses_id)
        {
            // The columns carry the a. prefix because GetECByHOUSES_ID aliases houses_return as a
            // and adds the room, building, project and company columns.
            return HOUSES_RECORDDAL.GetECByHOUSES_ID(@"a.receive_fee,
                                                     a.return_fee,
                                                     a.transfer_fee,
                                                     a.refund_fee,
                                                     a.remark", "houses_return", houses_id);
        }

        /// <summary>
        /// 退房台账
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_id"></param>
        /// <param name="room_no"></param>
        /// <returns></returns>
        public DataTable GETRETURNLIST(string obj_id, string balcony_id, string room_no)
        {
            // Ordered by building and room number only, so several returns for one room have no
            // set order among themselves.
            return HOUSES_RECORDDAL.GetLIST(@"a.return_id,a.houses_id,c.balcony_name,b.room_no,b.houses_type,b.total_price,
                                              a.refund_fee,a.remark,a.oper_time,a.k2_flag,a.k2_time",
                                            "houses_return", "houses_id", obj_id, balcony_id, room_no, "c.balcony_id,b.room_no");
        }

        /// <summary>
        /// 创建退房记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int CreateRETURN(RETURNEntity model)
        {
            // A new return starts unapproved, with k2_flag '0' and an empty k2_time; the four fees
            // go in as unquoted numbers.
            string strSql = string.Format(@"insert into houses_return(return_id, houses_id, receive_fee, return_fee, transfer_fee, refund_fee, remark,
                                                   delete_flag, oper_id, oper_time, k2_flag, k2_time)
                                            values({0}, {1}, {2}, {3}, {4}, {5}, '{6}', '0', {7}, '{8}', '0', '')",
                                            GetSequence(), model.HOUSES_ID, model.RECEIVE_FEE, model.RETURN_FEE, model.TRANSFER_FEE, model.REFUND_FEE,
                                            EscapeSqlText(model.REMARK), model.OPER_ID, EscapeSqlText(model.OPER_TIME));
            // A single insert outside any DALTransaction; the result is whatever ExeSQLOperate
            // returns.
            return new CommonDAL().ExeSQLOperate(strSql);
        }

        /// <summary>
        /// 退房审批（按房间ID）
        /// </summary>
        /// <param name="id">房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalRETURNByID(int id, string k2_flag, string k2_time)
        {
            // Records the approval only; subscription, signing and room status stay as they were,
            // even when k2_flag is "2".
            return HOUSES_RECORDDAL.Approval("houses_return", "houses_id", id, k2_flag, k2_time);
        }

        /// <summary>
        /// 退房审批回调：审批通过时作废认购、签约，房间恢复可售(0)
        /// </summary>
        /// <param name="id">房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalRETURNByID2(int id, string k2_flag, string k2_time)
        {
            // When k2_flag is "2", these run in order after the stamp: every subscription and
            // signing row of the room is flagged deleted, and then the room status is set to '0'.
            // For any other flag, only the stamp is written.
            return HOUSES_RECORDDAL.Approval("houses_return", "houses_id", id, k2_flag, k2_time,
                                             "update houses_subscription set delete_flag = '1' where houses_id = {0}",
                                             "update houses_sign set delete_flag = '1' where houses_id = {0}",
                                             "update bas_houses set status = '0' where houses_id = {0}");
        }
    }
}
