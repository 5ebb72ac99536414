using CostSys.Business.Entities.HOUSES;
using CostSys.Common.Utility.Helper;
using System.Collections.Generic;
using System.Data;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 认购管理
    /// </summary>
    public class SUBSCRIPTIONDAL
    {
        public SUBSCRIPTIONDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取SUBSCRIPTIONID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string strSql = "select S_HOUSES_SUBSCRIPTION.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据房间ID获取认购信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSUBSCRIPTIONByHOUSES_ID(int houses_id)
        {
            string strSql = string.Format(@"select * From houses_subscription
                                            where delete_flag = 0 and houses_id = {0} order by subscription_id desc", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据房间ID获取导出EC认购信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSUBSCRIPTIONECByHOUSES_ID(int houses_id)
        {
            string strSql = string.Format(@"select a.subscription_no,
                                                   to_char(to_date(a.subscription_date,'yyyy-mm-dd'),'yyyy-mm-dd') subscription_date,
                                                   a.pay_type,
                                                   a.subscription_discount,
                                                   a.subscription_total,
                                                   a.remark,
                                                   b.houses_name,
                                                   b.room_no,
                                                   b.houses_type,
                                                   b.total_price,
                                                   c.balcony_name,
                                                   d.obj_display_id,
                                                   d.obj_name,
                                                   e.ec_display_id company_code
                                            From houses_subscription a,bas_houses b,bas_balcony c,cost_obj d,bas_company e
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id
                                                and b.obj_id = d.obj_id and d.company_id = e.company_id
                                                and a.delete_flag = 0 and a.houses_id = {0}", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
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
            string strSql = string.Format(@"select a.subscription_id,a.houses_id,a.pay_type,a.subscription_date,a.subscription_no,
                                                   b.total_price,a.subscription_total,c.balcony_name,b.room_no,b.houses_type,a.k2_flag,a.k2_time
                                            From houses_subscription a,bas_houses b,bas_balcony c
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id
                                                and a.delete_flag = 0 and b.obj_id = '{0}'", EscapeSqlText(obj_id));
            strSql += HousesFilter(balcony_id, room_no);
            strSql += " order by c.balcony_id,b.room_no";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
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
            OracleOperator op = new OracleOperator();
            string error = "";
            try
            {
                op.BeginTransaction();
                Exec(op, InsertSql(GetSequence(), model), ref error);
                SaveCLIENT_DISCOUNT(op, model.HOUSES_ID, list, zklist, ref error);
                return string.IsNullOrEmpty(error) ? 1 : -1;
            }
            catch (System.Exception ex)
            {
                error = ex.Message;
                return -1;
            }
            finally
            {
                if (string.IsNullOrEmpty(error)) op.CommitTransaction(); else op.RollbackTransaction();
                op.CloseConn();
            }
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
            OracleOperator op = new OracleOperator();
            string error = "";
            try
            {
                op.BeginTransaction();
                string str1 = string.Format(@"update houses_subscription set pay_type = '{1}', subscription_date = '{2}', subscription_no = '{3}',
                                                     subscription_discount = {4}, subscription_total = {5}, remark = '{6}', oper_id = {7}, oper_time = '{8}'
                                              where subscription_id = {0}",
                                              model.SUBSCRIPTION_ID, EscapeSqlText(model.PAY_TYPE), EscapeSqlText(model.SUBSCRIPTION_DATE), EscapeSqlText(model.SUBSCRIPTION_NO),
                                              model.SUBSCRIPTION_DISCOUNT, model.SUBSCRIPTION_TOTAL, EscapeSqlText(model.REMARK), model.OPER_ID, EscapeSqlText(model.OPER_TIME));
                Exec(op, str1, ref error);
                SaveCLIENT_DISCOUNT(op, model.HOUSES_ID, list, zklist, ref error);
                return string.IsNullOrEmpty(error) ? 1 : -1;
            }
            catch (System.Exception ex)
            {
                error = ex.Message;
                return -1;
            }
            finally
            {
                if (string.IsNullOrEmpty(error)) op.CommitTransaction(); else op.RollbackTransaction();
                op.CloseConn();
            }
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
            string strSql = string.Format("update houses_subscription set k2_flag = '{1}', k2_time = '{2}' where delete_flag = 0 and houses_id = {0}",
                                          id, EscapeSqlText(k2_flag), EscapeSqlText(k2_time));
            return new CommonDAL().ExeSQLOperate(strSql);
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
            int ret = ApprovalSUBSCRIPTIONByID(id, k2_flag, k2_time);
            if (k2_flag == "2")
            {
                new CommonDAL().ExeSQLOperate(string.Format("update bas_houses set status = '4' where houses_id = {0}", id));
            }
            return ret;
        }

        /// <summary>
        /// 认购插入语句
        /// </summary>
        internal static string InsertSql(int id, SUBSCRIPTIONEntity model)
        {
            return string.Format(@"insert into houses_subscription(subscription_id, houses_id, pay_type, subscription_date, subscription_no, subscription_discount,
                                          subscription_total, houses_client_id, houses_discount_id, remark, delete_flag, oper_id, oper_time, k2_flag, k2_time)
                                   values({0}, {1}, '{2}', '{3}', '{4}', {5}, {6}, {1}, {1}, '{7}', '0', {8}, '{9}', '0', '')",
                                   id, model.HOUSES_ID, EscapeSqlText(model.PAY_TYPE), EscapeSqlText(model.SUBSCRIPTION_DATE), EscapeSqlText(model.SUBSCRIPTION_NO),
                                   model.SUBSCRIPTION_DISCOUNT, model.SUBSCRIPTION_TOTAL, EscapeSqlText(model.REMARK), model.OPER_ID, EscapeSqlText(model.OPER_TIME));
        }

        /// <summary>
        /// 重写房间的客户、优惠（HOUSES_CLIENT_ID / HOUSES_DISCOUNT_ID 为房间ID）
        /// </summary>
        internal static void SaveCLIENT_DISCOUNT(OracleOperator op, int houses_id, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist, ref string error)
        {
            if (list != null)
            {
                Exec(op, string.Format("update houses_client set delete_flag = '1' where houses_client_id = {0}", houses_id), ref error);
                foreach (HOUSES_CLIENTEntity c in list)
                {
                    string str = string.Format(@"insert into houses_client(id, houses_client_id, type, name, cidno, phone, delete_flag, oper_id, oper_time)
                                                 values({7}, {0}, '{1}', '{2}', '{3}', '{4}', '0', {5}, '{6}')",
                                                 houses_id, EscapeSqlText(c.TYPE), EscapeSqlText(c.NAME), EscapeSqlText(c.CIDNO), EscapeSqlText(c.PHONE), c.OPER_ID, EscapeSqlText(c.OPER_TIME), NextVal("S_HOUSES_CLIENT"));
                    Exec(op, str, ref error);
                }
            }
            if (zklist != null)
            {
                Exec(op, string.Format("update houses_discount set delete_flag = '1' where houses_discount_id = {0}", houses_id), ref error);
                foreach (HOUSES_DISCOUNTEntity d in zklist)
                {
                    string str = string.Format(@"insert into houses_discount(id, houses_discount_id, type, discount_item, discount_type, discount_fee, remark, discount_order, delete_flag, oper_id, oper_time)
                                                 values({9}, {0}, '{1}', '{2}', '{3}', {4}, '{5}', {6}, '0', {7}, '{8}')",
                                                 houses_id, EscapeSqlText(d.TYPE), EscapeSqlText(d.DISCOUNT_ITEM), EscapeSqlText(d.DISCOUNT_TYPE), d.DISCOUNT_FEE,
                                                 EscapeSqlText(d.REMARK), d.DISCOUNT_ORDER, d.OPER_ID, EscapeSqlText(d.OPER_TIME), NextVal("S_HOUSES_DISCOUNT"));
                    Exec(op, str, ref error);
                }
            }
        }

        /// <summary>
        /// 台账查询条件（楼栋、房号；b = bas_houses）
        /// </summary>
        internal static string HousesFilter(string balcony_id, string room_no)
        {
            string strSql = "";
            if (!string.IsNullOrEmpty(balcony_id) && balcony_id != "0")
            {
                strSql += string.Format(" and b.balcony_id = '{0}'", EscapeSqlText(balcony_id));
            }
            if (!string.IsNullOrEmpty(room_no))
            {
                strSql += string.Format(" and b.room_no like '%{0}%'", EscapeSqlText(room_no));
            }
            return strSql;
        }

        /// <summary>
        /// 执行语句（之前的语句出错则跳过）
        /// </summary>
        internal static void Exec(OracleOperator op, string sql, ref string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                OracleOperator.ExecuteNonQuery(op, sql, ref error);
            }
        }

        internal static int NextVal(string sequence)
        {
            string strSql = string.Format("select {0}.NEXTVAL from dual", sequence);
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        internal static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
