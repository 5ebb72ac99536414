using CostSys.Business.Entities.HOUSES;
using CostSys.Common.Utility.Helper;
using System.Collections.Generic;
using System.Data;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 网上签约管理
    /// </summary>
    public class SIGNDAL
    {
        public SIGNDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取SIGNID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string strSql = "select S_HOUSES_SIGN.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据房间ID获取签约信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSIGNByHOUSES_ID(int houses_id)
        {
            string strSql = string.Format(@"select * From houses_sign
                                            where delete_flag = 0 and houses_id = {0} order by sign_id desc", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据房间ID获取导出EC签约信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetSIGNECByHOUSES_ID(int houses_id)
        {
            string strSql = string.Format(@"select a.contract_display_id,
                                                   to_char(to_date(a.sign_date,'yyyy-mm-dd'),'yyyy-mm-dd') sign_date,
                                                   a.pay_type,
                                                   a.sign_discount,
                                                   a.sign_total,
                                                   a.remark,
                                                   b.houses_name,
                                                   b.room_no,
                                                   b.houses_type,
                                                   b.total_price,
                                                   c.balcony_name,
                                                   d.obj_display_id,
                                                   d.obj_name,
                                                   e.ec_display_id company_code
                                            From houses_sign a,bas_houses b,bas_balcony c,cost_obj d,bas_company e
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id
                                                and b.obj_id = d.obj_id and d.company_id = e.company_id
                                                and a.delete_flag = 0 and a.houses_id = {0}", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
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
            string strSql = string.Format(@"select a.sign_id,a.houses_id,a.pay_type,a.sign_date,a.contract_display_id,
                                                   b.total_price,a.sign_total,c.balcony_name,b.room_no,b.houses_type,a.k2_flag,a.k2_time
                                            From houses_sign a,bas_houses b,bas_balcony c
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id
                                                and a.delete_flag = 0 and b.obj_id = '{0}'", SUBSCRIPTIONDAL.EscapeSqlText(obj_id));
            strSql += SUBSCRIPTIONDAL.HousesFilter(balcony_id, room_no);
            strSql += " order by c.balcony_id,b.room_no";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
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
            OracleOperator op = new OracleOperator();
            string error = "";
            try
            {
                op.BeginTransaction();
                string str1 = string.Format(@"insert into houses_sign(sign_id, houses_id, pay_type, sign_date, contract_display_id, sign_discount, sign_total,
                                                     houses_client_id, houses_discount_id, remark, delete_flag, oper_id, oper_time, k2_flag, k2_time)
                                              values({0}, {1}, '{2}', '{3}', '{4}', {5}, {6}, {1}, {1}, '{7}', '0', {8}, '{9}', '0', '')",
                                              GetSequence(), model.HOUSES_ID, Esc(model.PAY_TYPE), Esc(model.SIGN_DATE), Esc(model.CONTRACT_DISPLAY_ID),
                                              model.SIGN_DISCOUNT, model.SIGN_TOTAL, Esc(model.REMARK), model.OPER_ID, Esc(model.OPER_TIME));
                SUBSCRIPTIONDAL.Exec(op, str1, ref error);
                SUBSCRIPTIONDAL.SaveCLIENT_DISCOUNT(op, model.HOUSES_ID, list, zklist, ref error);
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
        /// 修改签约（含客户、优惠）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <param name="zklist"></param>
        /// <returns></returns>
        public int UpdateSIGN(SIGNEntity model, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            OracleOperator op = new OracleOperator();
            string error = "";
            try
            {
                op.BeginTransaction();
                string str1 = string.Format(@"update houses_sign set pay_type = '{1}', sign_date = '{2}', contract_display_id = '{3}',
                                                     sign_discount = {4}, sign_total = {5}, remark = '{6}', oper_id = {7}, oper_time = '{8}'
                                              where sign_id = {0}",
                                              model.SIGN_ID, Esc(model.PAY_TYPE), Esc(model.SIGN_DATE), Esc(model.CONTRACT_DISPLAY_ID),
                                              model.SIGN_DISCOUNT, model.SIGN_TOTAL, Esc(model.REMARK), model.OPER_ID, Esc(model.OPER_TIME));
                SUBSCRIPTIONDAL.Exec(op, str1, ref error);
                SUBSCRIPTIONDAL.SaveCLIENT_DISCOUNT(op, model.HOUSES_ID, list, zklist, ref error);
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
        /// 签约审批（按房间ID）
        /// </summary>
        /// <param name="id">房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSIGNByID(int id, string k2_flag, string k2_time)
        {
            string strSql = string.Format("update houses_sign set k2_flag = '{1}', k2_time = '{2}' where delete_flag = 0 and houses_id = {0}",
                                          id, Esc(k2_flag), Esc(k2_time));
            return new CommonDAL().ExeSQLOperate(strSql);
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
            int ret = ApprovalSIGNByID(id, k2_flag, k2_time);
            if (k2_flag == "2")
            {
                new CommonDAL().ExeSQLOperate(string.Format("update bas_houses set status = '5' where houses_id = {0}", id));
            }
            return ret;
        }

        private static string Esc(string value)
        {
            return SUBSCRIPTIONDAL.EscapeSqlText(value);
        }
    }
}
