/*
 * Stores and reads online signing records in houses_sign. Reads and approvals use the room ID
 * (houses_id), and updates use sign_id. Reads and approvals pass a table name and column names to
 * shared HOUSES_RECORDDAL helpers, so the SQL for them is built there. Create and update run
 * inside DALTransaction.Run. They write the signing row first, then the room's client and discount
 * lists with the same transaction object. The second approval method also hands over a statement
 * that sets the room's status to '5'.
 */
using CostSys.Business.Entities.HOUSES;
using System.Collections.Generic;
using System.Data;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 网上签约管理
    /// </summary>
    public class SIGNDAL
    {
        public SIGNDAL()
        {
            // Each instance prepares the shared connection when it is constructed, before any
            // query below runs.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取SIGNID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call draws a new value from the Oracle sequence. Oracle does not hand the value
            // back if later work rolls back, so sign_id values can have gaps.
            string strSql = "select S_HOUSES_SIGN.NEXTVAL from dual";
            // NEXTVAL comes back as a decimal, is printed, then parsed as an int. For example,
            // 1234m gives "1234" and then 1234. A value above int.MaxValue makes int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据房间ID获取签约信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSIGNByHOUSES_ID(int houses_id)
        {
            // Rows come newest first (sign_id desc), so row 0 is the latest signing for the room.
            return HOUSES_RECORDDAL.GetByHOUSES_ID("houses_sign", "houses_id", houses_id, "sign_id desc");
        }

        /// <summary>
        /// 根据房间ID获取导出EC签约信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSIGNECByHOUSES_ID(int houses_id)
        {
            // sign_date is parsed as 'yyyy-mm-dd' and printed back in that form. A stored value in
            // any other layout makes Oracle raise an error for the whole query.
            return HOUSES_RECORDDAL.GetECByHOUSES_ID(@"a.contract_display_id,
                                                     to_char(to_date(a.sign_date,'yyyy-mm-dd'),'yyyy-mm-dd') sign_date,
                                                     a.pay_type,
                                                     a.sign_discount,
                                                     a.sign_total,
                                                     a.remark", "houses_sign", houses_id);
        }

        /// <summary>
        /// 签约台账
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_id"></param>
        /// <param name="room_no"></param>
        /// <returns></returns>
        public DataTable GETSIGNLIST(string obj_id, string balcony_id, string room_no)
        {
            // Columns prefixed b and c come from the joins that GetLIST builds. Rows are ordered
            // by c.balcony_id, then b.room_no.
            return HOUSES_RECORDDAL.GetLIST(@"a.sign_id,a.houses_id,a.pay_type,a.sign_date,a.contract_display_id,
                                              b.total_price,a.sign_total,c.balcony_name,b.room_no,b.houses_type,a.k2_flag,a.k2_time",
                                            "houses_sign", "houses_id", obj_id, balcony_id, room_no, "c.balcony_id,b.room_no");
        }

        /// <summary>
        /// 创建签约（含客户、优惠）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int CreateSIGN(SIGNEntity model, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            return DALTransaction.Run(t =>
            {
                // Placeholder {1} (HOUSES_ID) fills houses_id, houses_client_id and
                // houses_discount_id alike. New rows start with delete_flag '0', k2_flag '0' and
                // an empty k2_time. Text values go through EscapeSqlText inside quotes, and
                // numbers are written unquoted.
                t.Exec(string.Format(@"insert into houses_sign(sign_id, houses_id, pay_type, sign_date, contract_display_id, sign_discount, sign_total,
                                              houses_client_id, houses_discount_id, remark, delete_flag, oper_id, oper_time, k2_flag, k2_time)
                                       values({0}, {1}, '{2}', '{3}', '{4}', {5}, {6}, {1}, {1}, '{7}', '0', {8}, '{9}', '0', '')",
                                       GetSequence(), model.HOUSES_ID, EscapeSqlText(model.PAY_TYPE), EscapeSqlText(model.SIGN_DATE), EscapeSqlText(model.CONTRACT_DISPLAY_ID),
                                       model.SIGN_DISCOUNT, model.SIGN_TOTAL, EscapeSqlText(model.REMARK), model.OPER_ID, EscapeSqlText(model.OPER_TIME)));
                // This runs after the insert, using the same t. The lambda then returns 1.
                HOUSES_RECORDDAL.SaveCLIENT_DISCOUNT(t, model.HOUSES_ID, list, zklist);
                return 1;
            });
        }

        /// <summary>
        /// 修改签约（含客户、优惠）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int UpdateSIGN(SIGNEntity model, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            return DALTransaction.Run(t =>
            {
                // The update matches on SIGN_ID only. houses_id, delete_flag and the k2 columns
                // keep their stored values.
                t.Exec(string.Format(@"update houses_sign set pay_type = '{1}', sign_date = '{2}', contract_display_id = '{3}',
                                              sign_discount = {4}, sign_total = {5}, remark = '{6}', oper_id = {7}, oper_time = '{8}'
                                       where sign_id = {0}",
                                       model.SIGN_ID, EscapeSqlText(model.PAY_TYPE), EscapeSqlText(model.SIGN_DATE), EscapeSqlText(model.CONTRACT_DISPLAY_ID),
                                       model.SIGN_DISCOUNT, model.SIGN_TOTAL, EscapeSqlText(model.REMARK), model.OPER_ID, EscapeSqlText(model.OPER_TIME)));
                // This call uses model.HOUSES_ID, not SIGN_ID, so the model must carry both for
                // the client and discount lists to reach the right room.
                HOUSES_RECORDDAL.SaveCLIENT_DISCOUNT(t, model.HOUSES_ID, list, zklist);
                return 1;
            });
        }

        /// <summary>
        /// 签约审批（按房间ID）
        /// </summary>
        /// <param name="id">房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSIGNByID(int id, string k2_flag, string k2_time)
        {
            return HOUSES_RECORDDAL.Approval("houses_sign", "houses_id", id, k2_flag, k2_time);
        }

        /// <summary>
        /// 签约审批回调：审批通过时房间状态改为已签约(5)
        /// </summary>
        /// <param name="id">房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSIGNByID2(int id, string k2_flag, string k2_time)
        {
            // The extra statement is passed with {0} still unfilled, in the position of the room
            // ID. It sets that room's bas_houses status to '5'.
            return HOUSES_RECORDDAL.Approval("houses_sign", "houses_id", id, k2_flag, k2_time,
                                             "update bas_houses set status = '5' where houses_id = {0}");
        }
    }
}
