using CostSys.Business.Entities.HOUSES;
using CostSys.Common.Utility.Helper;
using System.Collections.Generic;
using System.Data;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 换房管理（OLD_HOUSES_ID 原房间，HOUSES_ID 新房间）
    /// </summary>
    public class HOUSES_CHANGEDAL
    {
        public HOUSES_CHANGEDAL()
        {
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
            string strSql = string.Format(@"select * From houses_change
                                            where delete_flag = 0 and old_houses_id = {0} order by change_id desc", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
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
            OracleOperator op = new OracleOperator();
            string error = "";
            try
            {
                op.BeginTransaction();
                string str1 = string.Format(@"insert into houses_change(change_id, old_houses_id, houses_id, delete_flag, oper_id, oper_time, k2_flag, k2_time, remark)
                                              values({0}, {1}, {2}, '0', {3}, '{4}', '0', '', '{5}')",
                                              GetSequence(), model.OLD_HOUSES_ID, model.HOUSES_ID, model.OPER_ID, SUBSCRIPTIONDAL.EscapeSqlText(model.OPER_TIME), SUBSCRIPTIONDAL.EscapeSqlText(model.REMARK));
                SUBSCRIPTIONDAL.Exec(op, str1, ref error);
                if (subEntity != null)
                {
                    subEntity.HOUSES_ID = model.HOUSES_ID;
                    SUBSCRIPTIONDAL.Exec(op, SUBSCRIPTIONDAL.InsertSql(new SUBSCRIPTIONDAL().GetSequence(), subEntity), ref error);
                }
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
        /// 换房审批（按原房间ID）
        /// </summary>
        /// <param name="id">原房间ID</param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalHOUSES_CHANGEByID(int id, string k2_flag, string k2_time)
        {
            string strSql = string.Format("update houses_change set k2_flag = '{1}', k2_time = '{2}' where delete_flag = 0 and old_houses_id = {0}",
                                          id, SUBSCRIPTIONDAL.EscapeSqlText(k2_flag), SUBSCRIPTIONDAL.EscapeSqlText(k2_time));
            return new CommonDAL().ExeSQLOperate(strSql);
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
            int ret = ApprovalHOUSES_CHANGEByID(id, k2_flag, k2_time);
            if (k2_flag == "2")
            {
                new CommonDAL().ExeSQLOperate(string.Format("update houses_subscription set delete_flag = '1' where houses_id = {0}", id));
                new CommonDAL().ExeSQLOperate(string.Format("update bas_houses set status = '0' where houses_id = {0}", id));
                new CommonDAL().ExeSQLOperate(string.Format(@"update bas_houses set status = '4'
                                                              where houses_id in (select houses_id from houses_change where delete_flag = 0 and old_houses_id = {0})", id));
            }
            return ret;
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
            string strSql = string.Format(@"select a.change_id,a.old_houses_id,a.houses_id,a.oper_time,a.k2_flag,a.k2_time,a.remark,
                                                   b.room_no old_room_no,b.houses_type old_houses_type,c.balcony_name old_balcony_name,b.total_price old_total_price
                                            From houses_change a,bas_houses b,bas_balcony c
                                            where a.old_houses_id = b.houses_id and b.balcony_id = c.balcony_id
                                                and a.delete_flag = 0 and b.obj_id = '{0}'", SUBSCRIPTIONDAL.EscapeSqlText(obj_id));
            strSql += SUBSCRIPTIONDAL.HousesFilter(balcony_id, room_no);
            strSql += " order by a.change_id desc";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }
    }
}
