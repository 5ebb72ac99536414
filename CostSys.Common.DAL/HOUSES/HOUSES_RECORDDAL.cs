/*
 * Shared SQL for the per-room record tables. Callers pass the table name, the column holding the
 * room ID and the column or ordering text, all pasted into the statement as given; text values go
 * through EscapeSqlText. Reads exclude soft-deleted rows. Approval stamps k2_flag and k2_time and,
 * on approval, runs follow-up statements supplied by the caller. SaveCLIENT_DISCOUNT replaces a
 * room's clients and discounts within the caller's DALTransaction.
 */
using CostSys.Business.Entities.HOUSES;
using System.Collections.Generic;
using System.Data;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 房间的认购、签约、退房、收款、换房记录共用的读写（table 记录表，houses_column 其房间ID列）
    /// </summary>
    internal static class HOUSES_RECORDDAL
    {
        /// <summary>
        /// 房间的有效记录
        /// </summary>
        internal static DataTable GetByHOUSES_ID(string table, string houses_column, int houses_id, string order)
        {
            // E.g. ("houses_return", "houses_id", 7, "return_id desc") gives: select * From
            // houses_return where delete_flag = 0 and houses_id = 7 order by return_id desc.
            string strSql = string.Format("select * From {0} where delete_flag = 0 and {1} = {2} order by {3}", table, houses_column, houses_id, order);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 导出EC：记录的 columns（a.）加房间、楼栋、项目、公司信息
        /// </summary>
        internal static DataTable GetECByHOUSES_ID(string columns, string table, int houses_id)
        {
            // The join is fixed on a.houses_id rather than a caller-chosen column. The inner joins
            // through room, building, project and company drop any record whose chain is
            // incomplete.
            string strSql = string.Format(@"select {0},
                                                   b.houses_name,
                                                   b.room_no,
                                                   b.houses_type,
                                                   b.total_price,
                                                   c.balcony_name,
                                                   d.obj_display_id,
                                                   d.obj_name,
                                                   e.ec_display_id company_code
                                            From {1} a,bas_houses b,bas_balcony c,cost_obj d,bas_company e
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id
                                                and b.obj_id = d.obj_id and d.company_id = e.company_id
                                                and a.delete_flag = 0 and a.houses_id = {2}", columns, table, houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 台账：记录（a）接房间（b）、楼栋（c），按项目及楼栋、房号查询
        /// </summary>
        internal static DataTable GetLIST(string columns, string table, string houses_column, string obj_id, string balcony_id, string room_no, string order)
        {
            // obj_id is placed as a quoted, escaped literal, and it is always applied; the
            // building and room filters below are optional.
            string strSql = string.Format(@"select {0}
                                            From {1} a,bas_houses b,bas_balcony c
                                            where a.{2} = b.houses_id and b.balcony_id = c.balcony_id
                                                and a.delete_flag = 0 and b.obj_id = '{3}'", columns, table, houses_column, EscapeSqlText(obj_id));
            // Empty or "0" means all buildings of the project.
            if (!string.IsNullOrEmpty(balcony_id) && balcony_id != "0")
            {
                strSql += string.Format(" and b.balcony_id = '{0}'", EscapeSqlText(balcony_id));
            }
            if (!string.IsNullOrEmpty(room_no))
            {
                // Room number is a substring match, e.g. "12" matches 1203 and 312.
                strSql += string.Format(" and b.room_no like '%{0}%'", EscapeSqlText(room_no));
            }
            // order is caller-supplied SQL text appended as-is.
            strSql += " order by " + order;
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 审批（按房间ID）；审批通过(2)时再依次执行 onApproved（{0} 为房间ID）
        /// </summary>
        internal static int Approval(string table, string houses_column, int id, string k2_flag, string k2_time, params string[] onApproved)
        {
            // Stamps every live record of that room in the table, not a single record, so a room
            // with two live rows has both updated.
            string strSql = string.Format("update {0} set k2_flag = '{3}', k2_time = '{4}' where delete_flag = 0 and {1} = {2}",
                                          table, houses_column, id, EscapeSqlText(k2_flag), EscapeSqlText(k2_time));
            // The return value is the count from this update alone; the results of the follow-up
            // statements are not returned.
            int ret = new CommonDAL().ExeSQLOperate(strSql);
            // Only "2" triggers the follow-ups; any other flag just records the status.
            if (k2_flag == "2")
            {
                foreach (string sql in onApproved)
                {
                    // Each template receives the id as {0}, and the templates run in array order.
                    new CommonDAL().ExeSQLOperate(string.Format(sql, id));
                }
            }
            return ret;
        }

        /// <summary>
        /// 重写房间的客户、优惠（HOUSES_CLIENT_ID / HOUSES_DISCOUNT_ID 为房间ID）
        /// </summary>
        internal static void SaveCLIENT_DISCOUNT(DALTransaction t, int houses_id, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            // A null list skips clients entirely. An empty list soft-deletes the existing clients
            // and inserts none.
            if (list != null)
            {
                // Old rows are flagged deleted before the inserts, so after commit the room's live
                // clients are exactly the given list.
                t.Exec(string.Format("update houses_client set delete_flag = '1' where houses_client_id = {0}", houses_id));
                foreach (HOUSES_CLIENTEntity c in list)
                {
                    // houses_client_id holds the room ID; the row's own id comes from NextVal,
                    // which runs while the text is formatted.
                    t.Exec(string.Format(@"insert into houses_client(id, houses_client_id, type, name, cidno, phone, delete_flag, oper_id, oper_time)
                                           values({7}, {0}, '{1}', '{2}', '{3}', '{4}', '0', {5}, '{6}')",
                                           houses_id, EscapeSqlText(c.TYPE), EscapeSqlText(c.NAME), EscapeSqlText(c.CIDNO), EscapeSqlText(c.PHONE), c.OPER_ID, EscapeSqlText(c.OPER_TIME), NextVal("S_HOUSES_CLIENT")));
                }
            }
            if (zklist != null)
            {
                t.Exec(string.Format("update houses_discount set delete_flag = '1' where houses_discount_id = {0}", houses_id));
                foreach (HOUSES_DISCOUNTEntity d in zklist)
                {
                    t.Exec(string.Format(@"insert into houses_discount(id, houses_discount_id, type, discount_item, discount_type, discount_fee, remark, discount_order, delete_flag, oper_id, oper_time)
                                           values({9}, {0}, '{1}', '{2}', '{3}', {4}, '{5}', {6}, '0', {7}, '{8}')",
                                           houses_id, EscapeSqlText(d.TYPE), EscapeSqlText(d.DISCOUNT_ITEM), EscapeSqlText(d.DISCOUNT_TYPE), d.DISCOUNT_FEE,
                                           EscapeSqlText(d.REMARK), d.DISCOUNT_ORDER, d.OPER_ID, EscapeSqlText(d.OPER_TIME), NextVal("S_HOUSES_DISCOUNT")));
                }
            }
        }

        /// <summary>
        /// The sequence name is placed into the query text, and the decimal result is parsed as
        /// int.
        /// </summary>
        private static int NextVal(string sequence)
        {
            string strSql = string.Format("select {0}.NEXTVAL from dual", sequence);
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }
    }
}
