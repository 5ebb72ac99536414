/*
 * Keeps subscription records per room in houses_subscription, following the same pattern as
 * signing. Reads and approvals go through shared HOUSES_RECORDDAL helpers, named by table and
 * column. Create and update run inside DALTransaction.Run. The insert text comes from an internal
 * static builder that takes the new ID as a parameter, so CreateSUBSCRIPTION draws the sequence
 * value itself and passes it in. After the subscription row, the room's client and discount lists
 * are saved with the same transaction object. The second approval method also sets the room's
 * status to '4'.
 */
using CostSys.Business.Entities.HOUSES;
using System.Collections.Generic;
using System.Data;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 认购管理
    /// </summary>
    public class SUBSCRIPTIONDAL
    {
        public SUBSCRIPTIONDAL()
        {
            // Each instance prepares the shared connection when it is constructed, so build one
            // before calling any method.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取SUBSCRIPTIONID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call consumes one sequence value. Oracle does not return it if the surrounding
            // work rolls back.
            string strSql = "select S_HOUSES_SUBSCRIPTION.NEXTVAL from dual";
            // NEXTVAL arrives as a decimal, is printed and parsed as an int; 57m becomes 57. A
            // value beyond int.MaxValue makes int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据房间ID获取认购信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSUBSCRIPTIONByHOUSES_ID(int houses_id)
        {
            // Sorted by subscription_id desc, so the first row is the room's latest subscription.
            return HOUSES_RECORDDAL.GetByHOUSES_ID("houses_subscription", "houses_id", houses_id, "subscription_id desc");
        }

        /// <summary>
        /// 根据房间ID获取导出EC认购信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSUBSCRIPTIONECByHOUSES_ID(int houses_id)
        {
            // subscription_date is read as 'yyyy-mm-dd' and written back the same way. Any other
            // stored layout makes Oracle fail the query.
            return HOUSES_RECORDDAL.GetECByHOUSES_ID(@"a.subscription_no,
                                                     to_char(to_date(a.subscription_date,'yyyy-mm-dd'),'yyyy-mm-dd') subscription_date,
                                                     a.pay_type,
                                                     a.subscription_discount,
                                                     a.subscription_total,
                                                     a.remark", "houses_subscription", houses_id);
        }

        /// <summary>
        /// 认购台账
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_id"></param>
        /// <param name="room_no"></param>
        /// <returns></returns>
        public DataTable GETSUBCRIPTIONLIST(string obj_id, string balcony_id, string room_no)
        {
            // The b and c columns depend on the joins GetLIST builds. Rows are ordered by
            // c.balcony_id, then b.room_no.
            return HOUSES_RECORDDAL.GetLIST(@"a.subscription_id,a.houses_id,a.pay_type,a.subscription_date,a.subscription_no,
                                              b.total_price,a.subscription_total,c.balcony_name,b.room_no,b.houses_type,a.k2_flag,a.k2_time",
                                            "houses_subscription", "houses_id", obj_id, balcony_id, room_no, "c.balcony_id,b.room_no");
        }

        /// <summary>
        /// 创建认购（含客户、优惠）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int CreateSUBSCRIPTION(SUBSCRIPTIONEntity model, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            return DALTransaction.Run(t =>
            {
                // GetSequence runs before the insert text is built, so the ID is fixed inside the
                // statement.
                t.Exec(InsertSql(GetSequence(), model));
                // The lists are written after the subscription row with the same t. The lambda
                // then returns 1 whatever these steps did.
                HOUSES_RECORDDAL.SaveCLIENT_DISCOUNT(t, model.HOUSES_ID, list, zklist);
                return 1;
            });
        }

        /// <summary>
        /// 修改认购（含客户、优惠）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int UpdateSUBSCRIPTION(SUBSCRIPTIONEntity model, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            return DALTransaction.Run(t =>
            {
                // The row is chosen by SUBSCRIPTION_ID alone. houses_id, delete_flag, k2_flag and
                // k2_time are left as stored.
                t.Exec(string.Format(@"update houses_subscription set pay_type = '{1}', subscription_date = '{2}', subscription_no = '{3}',
                                              subscription_discount = {4}, subscription_total = {5}, remark = '{6}', oper_id = {7}, oper_time = '{8}'
                                       where subscription_id = {0}",
                                       model.SUBSCRIPTION_ID, EscapeSqlText(model.PAY_TYPE), EscapeSqlText(model.SUBSCRIPTION_DATE), EscapeSqlText(model.SUBSCRIPTION_NO),
                                       model.SUBSCRIPTION_DISCOUNT, model.SUBSCRIPTION_TOTAL, EscapeSqlText(model.REMARK), model.OPER_ID, EscapeSqlText(model.OPER_TIME)));
                // Lists are keyed by model.HOUSES_ID, so an update model must carry the room ID as
                // well as SUBSCRIPTION_ID.
                HOUSES_RECORDDAL.SaveCLIENT_DISCOUNT(t, model.HOUSES_ID, list, zklist);
                return 1;
            });
        }

        /// <summary>
        /// 认购审批（按房间ID）
        /// </summary>
        /// <param name="id">房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSUBSCRIPTIONByID(int id, string k2_flag, string k2_time)
        {
            // The room ID, flag and time go to the shared helper along with this table and key
            // column.
            return HOUSES_RECORDDAL.Approval("houses_subscription", "houses_id", id, k2_flag, k2_time);
        }

        /// <summary>
        /// 认购审批回调：审批通过时房间状态改为已认购(4)
        /// </summary>
        /// <param name="id">房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSUBSCRIPTIONByID2(int id, string k2_flag, string k2_time)
        {
            // The extra template keeps {0} in the place of the room ID and sets that room's
            // bas_houses status to '4'.
            return HOUSES_RECORDDAL.Approval("houses_subscription", "houses_id", id, k2_flag, k2_time,
                                             "update bas_houses set status = '4' where houses_id = {0}");
        }

        /// <summary>
        /// 认购插入语句
        /// </summary>
        internal static string InsertSql(int id, SUBSCRIPTIONEntity model)
        {
            // Placeholder {1} (HOUSES_ID) also fills houses_client_id and houses_discount_id. New
            // rows start with delete_flag '0', k2_flag '0' and an empty k2_time. The id comes from
            // the caller, so building this text touches no database. Text fields pass through
            // EscapeSqlText inside quotes.
            return string.Format(@"insert into houses_subscription(subscription_id, houses_id, pay_type, subscription_date, subscription_no, subscription_discount,
                                          subscription_total, houses_client_id, houses_discount_id, remark, delete_flag, oper_id, oper_time, k2_flag, k2_time)
                                   values({0}, {1}, '{2}', '{3}', '{4}', {5}, {6}, {1}, {1}, '{7}', '0', {8}, '{9}', '0', '')",
                                   id, model.HOUSES_ID, EscapeSqlText(model.PAY_TYPE), EscapeSqlText(model.SUBSCRIPTION_DATE), EscapeSqlText(model.SUBSCRIPTION_NO),
                                   model.SUBSCRIPTION_DISCOUNT, model.SUBSCRIPTION_TOTAL, EscapeSqlText(model.REMARK), model.OPER_ID, EscapeSqlText(model.OPER_TIME));
        }
    }
}
