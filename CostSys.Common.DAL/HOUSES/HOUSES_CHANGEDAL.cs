/*
 * Records room changes, in which a buyer moves from OLD_HOUSES_ID to HOUSES_ID, and records their
 * approval. Creation runs in one DALTransaction, so the change row, an optional subscription for
 * the new room and the rewritten clients and discounts commit or roll back together. Lookups,
 * approvals and the ledger delegate to HOUSES_RECORDDAL with table houses_change and column
 * old_houses_id. Each record is therefore found by the original room, not the new one.
 */
using CostSys.Business.Entities.HOUSES;
using System.Collections.Generic;
using System.Data;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 换房管理（OLD_HOUSES_ID 原房间，HOUSES_ID 新房间）
    /// </summary>
    public class HOUSES_CHANGEDAL
    {
        public HOUSES_CHANGEDAL()
        {
            // Sets up the connection before any query of this instance.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取CHANGEID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string strSql = "select S_HOUSES_CHANGE.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据原房间ID获取换房记录
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSES_CHANGEByHOUSES_ID(int houses_id)
        {
            // Keyed on old_houses_id and sorted with the newest change first.
            return HOUSES_RECORDDAL.GetByHOUSES_ID("houses_change", "old_houses_id", houses_id, "change_id desc");
        }

        /// <summary>
        /// 创建换房记录：登记换房，新房间写入认购及客户、优惠
        /// </summary>
        /// <param name="model"></param>
        /// <param name="subEntity"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int CreateHOUSES_CHANGE(HOUSES_CHANGEEntity model, SUBSCRIPTIONEntity subEntity, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            return DALTransaction.Run(t =>
            {
                // GetSequence runs while the text is formatted, before Exec, so a sequence value
                // is drawn even when an earlier failure makes Exec skip this insert. k2_flag
                // starts at '0' with an empty k2_time.
                t.Exec(string.Format(@"insert into houses_change(change_id, old_houses_id, houses_id, delete_flag, oper_id, oper_time, k2_flag, k2_time, remark)
                                       values({0}, {1}, {2}, '0', {3}, '{4}', '0', '', '{5}')",
                                       GetSequence(), model.OLD_HOUSES_ID, model.HOUSES_ID, model.OPER_ID, EscapeSqlText(model.OPER_TIME), EscapeSqlText(model.REMARK)));
                if (subEntity != null)
                {
                    // Ties the subscription to the new room, overriding any HOUSES_ID the caller
                    // put on subEntity.
                    subEntity.HOUSES_ID = model.HOUSES_ID;
                    // The statement is built as text and run through t, so it joins the same
                    // transaction.
                    t.Exec(SUBSCRIPTIONDAL.InsertSql(new SUBSCRIPTIONDAL().GetSequence(), subEntity));
                }
                // Clients and discounts are rewritten under the new room's ID; a null list leaves
                // that kind of row unchanged.
                HOUSES_RECORDDAL.SaveCLIENT_DISCOUNT(t, model.HOUSES_ID, list, zklist);
                // Kept only if no statement failed; otherwise Run returns -1 and rolls everything
                // back.
                return 1;
            });
        }

        /// <summary>
        /// 换房审批（按原房间ID）
        /// </summary>
        /// <param name="id">原房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalHOUSES_CHANGEByID(int id, string k2_flag, string k2_time)
        {
            // Stamps only k2_flag and k2_time; no room or subscription changes follow, even on
            // "2".
            return HOUSES_RECORDDAL.Approval("houses_change", "old_houses_id", id, k2_flag, k2_time);
        }

        /// <summary>
        /// 换房审批回调：审批通过时原房间认购作废并恢复可售(0)，新房间改为已认购(4)
        /// </summary>
        /// <param name="id">原房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalHOUSES_CHANGEByID2(int id, string k2_flag, string k2_time)
        {
            // Order matters: the third statement finds the new room through houses_change by
            // old_houses_id. All three run only when k2_flag is "2", each through a separate
            // ExeSQLOperate call.
            return HOUSES_RECORDDAL.Approval("houses_change", "old_houses_id", id, k2_flag, k2_time,
                                             "update houses_subscription set delete_flag = '1' where houses_id = {0}",
                                             "update bas_houses set status = '0' where houses_id = {0}",
                                             @"update bas_houses set status = '4'
                                               where houses_id in (select houses_id from houses_change where delete_flag = 0 and old_houses_id = {0})");
        }

        /// <summary>
        /// 换房台账（原房间信息；新房间信息由BLL补全）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_id"></param>
        /// <param name="room_no"></param>
        /// <returns></returns>
        public DataTable GETHOUSES_CHANGELIST(string obj_id, string balcony_id, string room_no)
        {
            // Rooms and buildings are joined through old_houses_id, so the room number, type,
            // price and building name describe the original room, hence the old_ aliases.
            return HOUSES_RECORDDAL.GetLIST(@"a.change_id,a.old_houses_id,a.houses_id,a.oper_time,a.k2_flag,a.k2_time,a.remark,
                                              b.room_no old_room_no,b.houses_type old_houses_type,c.balcony_name old_balcony_name,b.total_price old_total_price",
                                            "houses_change", "old_houses_id", obj_id, balcony_id, room_no, "a.change_id desc");
        }
    }
}
