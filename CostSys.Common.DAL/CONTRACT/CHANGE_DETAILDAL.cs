/*
 * Reads, writes and soft-deletes contract change detail rows in CONTRACT_CHANGE_DETAIL.
 * Single-table lookups and edits go through Smark.Data expressions, while joins with
 * contract_info, the sequence read and the bulk flag reset use raw SQL through CommonDAL. Rows are
 * never physically deleted: DELETE_FLAG "0" marks a live row and "1" a removed one, and the read
 * methods return only "0" rows. Each instance calls CommonDAL.InitConnection when it is
 * constructed.
 */
using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.CONTRACT
{
    public class CHANGE_DETAILDAL
    {
        public CHANGE_DETAILDAL()
        {
            // This runs on every construction, so connection setup happens before any method of
            // the new instance can be called.
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 获取序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_CONTRACT_CHANGE_DETAIL.NEXTVAL from dual";
            // The sequence value arrives as a decimal and is turned into an int through its string
            // form; a value above int range makes int.Parse throw. Each call uses up one sequence
            // number, even if no row is saved with it.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// 获取详细台账信息
        /// </summary>
        /// <returns></returns>
        public IList<CHANGE_DETAIL> GetAllCHANGE_DETAILList()
        {
            Expression exp = CHANGE_DETAIL.delete_flag == "0";
            return exp.List<CHANGE_DETAIL>();
        }
        /// <summary>
        /// 按照glide_no获取变更详细台账信息
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public CHANGE_DETAIL GetCHANGE_DETAILByID(int glide_no)
        {
            Expression exp = CHANGE_DETAIL.glide_no == glide_no & CHANGE_DETAIL.delete_flag == "0";
            return exp.ListFirst<CHANGE_DETAIL>();
        }
        /// <summary>
        /// 按照contract_change_id获取变更详细台账信息
        /// </summary>
        /// <param name="contract_change_id"></param>
        /// <returns></returns>
        public DataTable GetCHANGE_DETAILByCID(int contract_change_id)
        {
            // The parameter is an int, so only digits reach the SQL text. The inner join drops
            // detail rows that have no matching contract_info row.
            string sql = string.Format(@"SELECT a.*, b.contract_name,b.CONTRACT_DISPLAY_ID
                                          FROM CONTRACT_CHANGE_DETAIL a, contract_info b
                                         WHERE a.DELETE_FLAG = '0'
                                           AND a.contract_id = b.contract_id
                                           and a.CONTRACT_CHANGE_ID = {0}
                                            ", contract_change_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 修改详细台账信息
        /// </summary>
        /// <param name="change_detail"></param>
        /// <returns></returns>
        public int UpdateCHANGE_DETAIL(CHANGE_DETAIL change_detail)
        {
            // The row is matched by glide_no alone, so soft-deleted rows can be edited too;
            // DELETE_FLAG is not among the copied fields and keeps its value.
            Expression exp = CHANGE_DETAIL.glide_no == change_detail.GLIDE_NO;
            return exp.Edit<CHANGE_DETAIL>(o => {
                o.CONTRACT_CHANGE_ID = change_detail.CONTRACT_CHANGE_ID;
                o.CONTRACT_ID = change_detail.CONTRACT_ID;
                o.BULID_UNIT = change_detail.BULID_UNIT;
                o.SHARE_FEE = change_detail.SHARE_FEE;
                o.CONTRACT_DESCRIPTION = change_detail.CONTRACT_DESCRIPTION;
                o.UNIT_TYPE = change_detail.UNIT_TYPE;
                o.GENERATE_FLAG = change_detail.GENERATE_FLAG;
            });
        }
        public int UpdateCHANGE_DETAILByID(int id)
        {
            Expression exp = CHANGE_DETAIL.glide_no == id;
            return exp.Edit<CHANGE_DETAIL>(o => {
                // Setting the flag back to "0" undoes an earlier soft delete of this glide_no.
                o.DELETE_FLAG = "0";
            });
        }
        /// <summary>
        /// 新增详细台账信息
        /// </summary>
        /// <param name="change_detail"></param>
        /// <returns></returns>
        public int CreateCHANGE_DETAIL(CHANGE_DETAIL change_detail)
        {
            // The live flag is forced here, so whatever DELETE_FLAG the caller set is overwritten
            // before saving.
            change_detail.DELETE_FLAG = "0";
            return DBContext.Save(change_detail);
        }
        /// <summary>
        /// 按照glide_no删除变更详细台账信息
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemoveCHANGE_DETAIL(List<string> glide_noList)
        {
            // The list is passed as an array, so a single edit marks every listed glide_no as
            // removed.
            Expression exp = CHANGE_DETAIL.glide_no == glide_noList.ToArray();
            return exp.Edit<CHANGE_DETAIL>(o => {
                o.DELETE_FLAG = "1";
            });
        }
        public int RemoveCHANGE_DETAIL(int glide_no)
        {
            Expression exp = CHANGE_DETAIL.glide_no == glide_no;
            return exp.Edit<CHANGE_DETAIL>(o => {
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 按照contract_change_id删除变更详细台账信息
        /// </summary>
        /// <param name="contract_change_id"></param>
        /// <returns></returns>
        public int RemoveCHANGE_DETAILByCID(int contract_change_id)
        {
            // This soft-deletes every detail row belonging to the given change, not just one
            // record.
            Expression exp = CHANGE_DETAIL.contract_change_id == contract_change_id;
            return exp.Edit<CHANGE_DETAIL>(o => {
                o.DELETE_FLAG = "1";
            });
        }

        public int UpdateGenerateByContactIds(string ids)
        {
            long parsedId;
            // Only comma-separated pieces that parse as a long are kept, so "12, x,7" becomes
            // "12,7"; parsedId is needed only as the TryParse out target.
            string safeIds = string.Join(",", (ids ?? string.Empty).Split(',')
                .Select(s => s.Trim())
                .Where(s => long.TryParse(s, out parsedId)));
            // The update resets generate_flag to 0 on detail rows whose GLIDE_NO appears as
            // change_glideno in CONTRACT_CONTACT_FLOW rows for the given contact ids.
            string sql = string.Format(@"update CONTRACT_CHANGE_DETAIL set generate_flag = 0 where GLIDE_NO in (select change_glideno from CONTRACT_CONTACT_FLOW where CONTACT_ID in ({0}))",safeIds);
            return new CommonDAL().ExeSQLOperate(sql);
        }
        /// <summary>
        /// //获取编辑界面填充数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetCHANGE_DETAIL_ECByID(int id)
        {
            // Despite the parameter name, the filter is on CONTRACT_CHANGE_ID, so one call can
            // return several rows. CONTRACT_DESCRIPTION comes back as MEMO, and only live details
            // that have a matching contract are included.
            string sql = string.Format(@"SELECT
	                                            t.GLIDE_NO,
	                                            t.CONTRACT_CHANGE_ID,
	                                            t.CONTRACT_ID,
	                                            t1.CONTRACT_DISPLAY_ID,
	                                            t1.CONTRACT_NAME,
	                                            t.BULID_UNIT,
	                                            SHARE_FEE,
	                                            UNIT_TYPE,
	                                            CONTRACT_DESCRIPTION AS MEMO 
                                            FROM
	                                            CONTRACT_CHANGE_DETAIL t,
	                                            CONTRACT_INFO t1 
                                            WHERE
	                                            t1.CONTRACT_ID = t.CONTRACT_ID 
	                                            AND t.DELETE_FLAG = 0 
                                               and t.CONTRACT_CHANGE_ID = {0}", id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

    }
}
