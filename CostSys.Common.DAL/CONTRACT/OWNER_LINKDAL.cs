/*
 * Reads and writes owner contact-sheet rows through Smark.Data expressions, using delete_flag as a
 * soft delete: create stores "0", remove writes "1", and both read methods filter on "0".
 * CreateOWNER_LINK does not assign CONTRACT_LINK_ID, so the key must already be on the entity, for
 * example from GetSequence.
 */
using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 业主联系单（CONTRACT_OWNER_LINK）
    /// </summary>
    public class OWNER_LINKDAL
    {
        public OWNER_LINKDAL()
        {
            // Runs on every construction, so each instance has called CommonDAL.InitConnection
            // before any of its queries.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取CONTRACT_LINK_ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Reading NEXTVAL from dual advances the Oracle sequence on each call, even if the
            // number is never saved.
            string sql = "select S_CONTRACT_OWNER_LINK.NEXTVAL from dual";
            // The scalar comes back as decimal and is turned into an int through its text, e.g.
            // 42m -> "42" -> 42.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<OWNER_LINK> GetAllOWNER_LINKList()
        {
            Expression exp = OWNER_LINK.delete_flag == "0";
            return exp.List<OWNER_LINK>();
        }

        /// <summary>
        /// 按ID取得
        /// </summary>
        /// <param name="contract_link_id"></param>
        /// <returns></returns>
        public OWNER_LINK GetOWNER_LINKByID(string contract_link_id)
        {
            // Matches the key only among rows whose delete_flag is "0", so a removed sheet is not
            // returned.
            Expression exp = OWNER_LINK.contract_link_id == contract_link_id & OWNER_LINK.delete_flag == "0";
            return exp.ListFirst<OWNER_LINK>();
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="owner_link"></param>
        /// <returns></returns>
        public int CreateOWNER_LINK(OWNER_LINK owner_link)
        {
            // Forcing "0" keeps the new row visible to the delete_flag filters of both read
            // methods.
            owner_link.DELETE_FLAG = "0";
            return DBContext.Save(owner_link);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="owner_link"></param>
        /// <returns></returns>
        public int UpdateOWNER_LINK(OWNER_LINK owner_link)
        {
            // The match uses the key alone, with no delete_flag condition.
            Expression exp = OWNER_LINK.contract_link_id == owner_link.CONTRACT_LINK_ID;
            // Only the listed fields are copied from the argument; the key and DELETE_FLAG keep
            // their stored values.
            return exp.Edit<OWNER_LINK>(o =>
            {
                o.CONTRACT_LINK_DISPLAY_ID = owner_link.CONTRACT_LINK_DISPLAY_ID;
                o.CONTRACT_LINK_NAME = owner_link.CONTRACT_LINK_NAME;
                o.OBJ_ID = owner_link.OBJ_ID;
                o.CONTRACT_ID = owner_link.CONTRACT_ID;
                o.CONTRACT_CHANGE_ID = owner_link.CONTRACT_CHANGE_ID;
                o.PARTNERA_UNIT = owner_link.PARTNERA_UNIT;
                o.PARTNERB_UNIT = owner_link.PARTNERB_UNIT;
                o.SPONSOR = owner_link.SPONSOR;
                o.SPONSOR_DATE = owner_link.SPONSOR_DATE;
                o.PROFESSIONAL = owner_link.PROFESSIONAL;
                o.FUTURE_SUM = owner_link.FUTURE_SUM;
                o.K2_FLAG = owner_link.K2_FLAG;
                o.K2_TIME = owner_link.K2_TIME;
                o.OPER_ID = owner_link.OPER_ID;
                o.OPER_TIME = owner_link.OPER_TIME;
                o.REMARK = owner_link.REMARK;
            });
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="contract_link_idList"></param>
        /// <returns></returns>
        public int RemoveOWNER_LINK(List<string> contract_link_idList)
        {
            // The key is compared with the whole array, so one Edit sets delete_flag to "1" on
            // every listed id; the rows stay in the table.
            Expression exp = OWNER_LINK.contract_link_id == contract_link_idList.ToArray();
            return exp.Edit<OWNER_LINK>(o => o.DELETE_FLAG = "1");
        }
    }
}
