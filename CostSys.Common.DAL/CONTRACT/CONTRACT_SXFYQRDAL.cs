/*
 * Reads and writes CONTRACT_SXFYQR records in an Oracle database in two ways: Smark.Data
 * expressions handle get, create, update, soft delete and workflow-state changes, and hand-built
 * SQL joined across COST_OBJ, BAS_USER, CONTRACT_INFO, CONTRACT_CONTACT_FLOW and CONTRACT_CHANGE
 * serves filtered lists, counts and a detail row. Rows are not physically deleted here;
 * DELETE_FLAG '1' hides a record from every read in this class, and creation forces the flag to
 * '0'. The paged list and the count build the same join and the same optional filters, so a screen
 * calls both with the same arguments to get one page and the matching total. Workflow state lives
 * in K2_FLAG, which creation sets to '0' and the approval methods overwrite.
 */
using System.Data;
using Smark.Data;
using Smark.Data.Dialect.Oracle;
using System;
using System.Collections.Generic;
using System.Linq;


using CostSys.Common.Utility;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// Data access for fee confirmation records; each query method builds its SQL or expression
    /// from scratch and creates its own CommonDAL, so instances carry no state between calls beyond
    /// the connection set up in the constructor.
    /// </summary>
    public class CONTRACT_SXFYQRDAL
    {
        public CONTRACT_SXFYQRDAL()
        {
            // Runs once per instance, before any query method can be called, so the
            // expression-based methods and DBContext.Save below only run after this setup.
            CommonDAL.InitConnection();
        }

        public int GetSequence()
        {
            // Each call advances the Oracle sequence, so a value is consumed even if the caller
            // never saves a row with it.
            string sql = "select S_CONTRACT_SXFYQR.NEXTVAL from dual";
            // The sequence value comes back as a decimal, is turned into text and then parsed as
            // an int; a sequence value above int.MaxValue makes int.Parse throw OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Doubling each single quote keeps the value inside the quoted SQL literal it is
            // placed in, e.g. O'Neil becomes O''Neil, which Oracle reads back as O'Neil; a null
            // input is returned unchanged and an empty string stays empty.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取所有签证事项修改费用确认单的列表对象
        /// </summary>
        /// <returns></returns>
        public IList<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR> GetAllCONTRACT_SXFYQRList()
        {
            // Only rows whose DELETE_FLAG is the string "0" are returned, so records soft-deleted
            // by RemoveCONTRACT_SXFYQR (flag "1") drop out of this list.
            Expression expr = CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR.delete_flag == "0";

            return expr.List <CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>();
        }

        /// <summary>
        /// 根据id获取签证事项修改费用确认单的对象
        /// </summary>
        /// <param name="fee_confirm_id"></param>
        /// <returns></returns>
        public CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR GetCONTRACT_SXFYQRByID(int fee_confirm_id)
        {
            // Both conditions must hold: the id must match and the row must not be soft-deleted,
            // so a removed record is not found by id even though it still exists in the table.
            Expression expr1 = CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR.fee_confirm_id == fee_confirm_id & CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR.delete_flag == "0";

            return expr1.ListFirst<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>();
        }

        /// <summary>
        /// 根据查询条件获取签证事项修改费用确认单的列表对象
        /// 
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_change_display_id"></param>
        /// <param name="contact_display_id"></param>
        /// <param name="change_unit"></param>
        /// <param name="wf_state"></param>
        /// <param name="date_begin"></param>
        /// <param name="date_end"></param>
        /// <param name="user_id"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public DataTable GetCONTRACT_SXFYQRLst(int obj_id, string contract_display_id, string contract_change_display_id, string contact_display_id, string change_unit, string wf_state, string date_begin, string date_end, string user_id, int pageIndex, int pageSize)
        {
            // The innermost query joins and filters, the middle level numbers the sorted rows with
            // ROWNUM as rn and caps them at the page end, and the outer level drops rows up to the
            // page start. Because all joins are inner joins, a confirmation row appears only when
            // its cost object, operator user, contact flow, contract and contract change all exist
            // and none of them has DELETE_FLAG set.
            string sql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(SELECT t.*,
	                                            t3.CONTRACT_ID,
	                                            t3.CONTRACT_DISPLAY_ID,
	                                            t3.CONTRACT_NAME,
	                                            t4.CONTACT_ID,
	                                            t4.CONTACT_DISPLAY_ID,
	                                            t5.CONTRACT_CHANGE_ID,
	                                            t5.CONTRACT_CHANGE_DISPLAY_ID,
	                                            t4.CHANGE_UNIT,
	                                            t4.REMARK CONTACT_REMARK,
	                                            t4.CHANGE_RANGE,
	                                            t2.LOGIN_NAME OPER_NAME,
	                                            t1.OBJ_NAME
                                              FROM
	                                            CONTRACT_SXFYQR t,
	                                            COST_OBJ t1,
	                                            BAS_USER t2,
	                                            CONTRACT_INFO t3,
	                                            CONTRACT_CONTACT_FLOW t4,
	                                            CONTRACT_CHANGE t5 
                                            WHERE
	                                            t.OBJ_ID = t1.OBJ_ID 
	                                            AND t.OPER_ID = t2.USER_ID 
	                                            AND t.CONTRACT_CONTACT_ID = t4.CONTACT_ID 
	                                            AND t3.CONTRACT_ID = t4.CONTRACT_ID 
	                                            AND t4.CONTRACT_CHANGE_ID = t5.CONTRACT_CHANGE_ID 
	                                            AND t.DELETE_FLAG = 0 
	                                            AND t1.DELETE_FLAG = 0 
	                                            AND t2.DELETE_FLAG = 0 
	                                            AND t3.DELETE_FLAG = 0 
	                                            AND t4.DELETE_FLAG = 0 
	                                            AND t5.DELETE_FLAG = 0 
	                                            AND t.OBJ_ID = {0} ", obj_id);

            // Each text filter is added only when its argument is non-empty, and it matches as a
            // substring through LIKE '%value%', so an empty or null argument means no filter on
            // that column.
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" and t3.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSqlText(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                sql += string.Format(" and t5.CONTRACT_CHANGE_DISPLAY_ID LIKE '%{0}%'", EscapeSqlText(contract_change_display_id));
            }

            if (!string.IsNullOrEmpty(contact_display_id))
            {
                sql += string.Format(" and t4.CONTACT_DISPLAY_ID LIKE '%{0}%'", EscapeSqlText(contact_display_id));
            }

            if (!string.IsNullOrEmpty(change_unit))
            {
                sql += string.Format(" and t4.CHANGE_UNIT LIKE '%{0}%'", EscapeSqlText(change_unit));
            }

            // The workflow state filter is an exact match on k2_flag, unlike the substring matches
            // above.
            if (!string.IsNullOrEmpty(wf_state))
            {
                sql += string.Format(" and t.k2_flag = '{0}'", EscapeSqlText(wf_state));
            }


            // date_begin and date_end are inclusive bounds on OPER_TIME; either may be given
            // without the other, and each is compared as the quoted text passed in.
            if (!string.IsNullOrEmpty(date_begin))
            {
                sql += string.Format(" and t.OPER_TIME>='{0}'", EscapeSqlText(date_begin));
            }

            if (!string.IsNullOrEmpty(date_end))
            {
                sql += string.Format(" and t.OPER_TIME<='{0}'", EscapeSqlText(date_end));
            }

            // The ORDER BY sits inside subquery A, so Oracle sorts before the middle level assigns
            // ROWNUM; rn therefore counts rows in newest-first order of oper_time.
            sql += string.Format(@" order by t.oper_time desc ");

            // The page end goes into placeholder {1} and the page start into {0}, and pageIndex is
            // 1-based. For pageIndex 3 and pageSize 10 the middle level keeps ROWNUM <= 30 and the
            // outer level keeps rn > 20, giving rows 21 to 30; pageIndex 1 gives rn > 0 and ROWNUM
            // <= 10.
            sql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ",
                                                    (pageIndex - 1) * pageSize,
                                                    pageIndex * pageSize);

            CommonDAL _commonDal = new CommonDAL();
            DataSet ds = _commonDal.GetDataSet(sql);
            // The first table of the returned DataSet holds the page; when nothing matches, the
            // table has no rows.
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据查询条件获取签证事项修改费用确认单的列表对象
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="contract_change_display_id"></param>
        /// <param name="contact_display_id"></param>
        /// <param name="change_unit"></param>
        /// <returns></returns>
        public DataTable GetCONTRACT_SXFYQR_TZLst(int obj_id, string contract_display_id, string contract_change_display_id, string contact_display_id, string change_unit)
        {
            // Uses the same join and soft-delete conditions as the paged list, but without the
            // ROWNUM wrapping, so every matching row is returned in one table.
            string sql = string.Format(@"SELECT t.*,
	                                            t3.CONTRACT_ID,
	                                            t3.CONTRACT_DISPLAY_ID,
	                                            t3.CONTRACT_NAME,
	                                            t4.CONTACT_ID,
	                                            t4.CONTACT_DISPLAY_ID,
	                                            t5.CONTRACT_CHANGE_ID,
	                                            t5.CONTRACT_CHANGE_DISPLAY_ID,
	                                            t4.CHANGE_UNIT,
	                                            t4.REMARK CONTACT_REMARK,
	                                            t4.CHANGE_RANGE,
	                                            t2.LOGIN_NAME OPER_NAME,
	                                            t1.OBJ_NAME
                                              FROM
	                                            CONTRACT_SXFYQR t,
	                                            COST_OBJ t1,
	                                            BAS_USER t2,
	                                            CONTRACT_INFO t3,
	                                            CONTRACT_CONTACT_FLOW t4,
	                                            CONTRACT_CHANGE t5 
                                            WHERE
	                                            t.OBJ_ID = t1.OBJ_ID 
	                                            AND t.OPER_ID = t2.USER_ID 
	                                            AND t.CONTRACT_CONTACT_ID = t4.CONTACT_ID 
	                                            AND t3.CONTRACT_ID = t4.CONTRACT_ID 
	                                            AND t4.CONTRACT_CHANGE_ID = t5.CONTRACT_CHANGE_ID 
	                                            AND t.DELETE_FLAG = 0 
	                                            AND t1.DELETE_FLAG = 0 
	                                            AND t2.DELETE_FLAG = 0 
	                                            AND t3.DELETE_FLAG = 0 
	                                            AND t4.DELETE_FLAG = 0 
	                                            AND t5.DELETE_FLAG = 0 
	                                            AND t.OBJ_ID = {0} ", obj_id);

            // Only the four text filters are supported here; there is no workflow-state or date
            // filter, and each filter is applied only for a non-empty argument as a LIKE '%value%'
            // substring match.
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" and t3.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSqlText(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                sql += string.Format(" and t5.CONTRACT_CHANGE_DISPLAY_ID LIKE '%{0}%'", EscapeSqlText(contract_change_display_id));
            }

            if (!string.IsNullOrEmpty(contact_display_id))
            {
                sql += string.Format(" and t4.CONTACT_DISPLAY_ID LIKE '%{0}%'", EscapeSqlText(contact_display_id));
            }

            if (!string.IsNullOrEmpty(change_unit))
            {
                sql += string.Format(" and t4.CHANGE_UNIT LIKE '%{0}%'", EscapeSqlText(change_unit));
            }

            // The sort order matches the paged list, newest oper_time first.
            sql += string.Format(@" order by t.oper_time desc ");

            CommonDAL _commonDal = new CommonDAL();
            DataSet ds = _commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据查询条件获取签证事项修改费用确认单的总数
        /// 
        /// </summary>
        /// <returns></returns>
        public int GetCONTRACT_SXFYQR_COUNT(int obj_id, string contract_display_id, string contract_change_display_id, string contact_display_id, string change_unit, string wf_state, string date_begin, string date_end, string user_id)
        {
            // The FROM and WHERE text mirror GetCONTRACT_SXFYQRLst so the total agrees with the
            // pages it returns; a change to the join or to a filter in one method needs the same
            // change in the other.
            string sql = String.Format(@"SELECT count(1) 
                                            FROM
	                                            CONTRACT_SXFYQR t,
	                                            COST_OBJ t1,
	                                            BAS_USER t2,
	                                            CONTRACT_INFO t3,
	                                            CONTRACT_CONTACT_FLOW t4,
	                                            CONTRACT_CHANGE t5 
                                            WHERE
	                                            t.OBJ_ID = t1.OBJ_ID 
	                                            AND t.OPER_ID = t2.USER_ID 
	                                            AND t.CONTRACT_CONTACT_ID = t4.CONTACT_ID 
	                                            AND t3.CONTRACT_ID = t4.CONTRACT_ID 
	                                            AND t4.CONTRACT_CHANGE_ID = t5.CONTRACT_CHANGE_ID 
	                                            AND t.DELETE_FLAG = 0 
	                                            AND t1.DELETE_FLAG = 0 
	                                            AND t2.DELETE_FLAG = 0 
	                                            AND t3.DELETE_FLAG = 0 
	                                            AND t4.DELETE_FLAG = 0 
	                                            AND t5.DELETE_FLAG = 0 
	                                            AND t.OBJ_ID = {0} ", obj_id);

            // Same optional filters as the paged list, in the same form, so identical arguments
            // select the same set of rows.
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" and t3.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSqlText(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                sql += string.Format(" and t5.CONTRACT_CHANGE_DISPLAY_ID LIKE '%{0}%'", EscapeSqlText(contract_change_display_id));
            }

            if (!string.IsNullOrEmpty(contact_display_id))
            {
                sql += string.Format(" and t4.CONTACT_DISPLAY_ID LIKE '%{0}%'", EscapeSqlText(contact_display_id));
            }

            if (!string.IsNullOrEmpty(change_unit))
            {
                sql += string.Format(" and t4.CHANGE_UNIT LIKE '%{0}%'", EscapeSqlText(change_unit));
            }

            if (!string.IsNullOrEmpty(wf_state))
            {
                sql += string.Format(" and t.k2_flag = '{0}'", EscapeSqlText(wf_state));
            }



            if (!string.IsNullOrEmpty(date_begin))
            {
                sql += string.Format(" and t.OPER_TIME>='{0}'", EscapeSqlText(date_begin));
            }

            if (!string.IsNullOrEmpty(date_end))
            {
                sql += string.Format(" and t.OPER_TIME<='{0}'", EscapeSqlText(date_end));
            }

            CommonDAL _commonDal = new CommonDAL();
            DataSet ds = _commonDal.GetDataSet(sql);
            DataTable dt = ds.Tables[0];
            // count(1) without GROUP BY yields exactly one row even when nothing matches, so the 0
            // fallback only covers a table with no rows at all.
            if (dt != null && dt.Rows.Count > 0)
            {
                // The count value is turned into text and parsed as an int, so for example a count
                // of 57 comes back as 57.
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else return 0;
        }


        /// <summary>
        /// 更新签证事项修改费用确认单的信息
        /// </summary>
        /// <param name="contract_sxfyqr"></param>
        /// <returns></returns>
        public int UpdateCONTRACT_SXFYQR(CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR contract_sxfyqr)
        {
            // The match is on FEE_CONFIRM_ID alone, with no DELETE_FLAG condition, so a
            // soft-deleted record can also be updated.
            Expression expr = CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR.fee_confirm_id == contract_sxfyqr.FEE_CONFIRM_ID;
            // Every column is overwritten from the passed entity, so the caller must supply a
            // fully loaded object; any property left at its default replaces the stored value.
            // DELETE_FLAG is copied as well, so passing "1" hides the record and passing "0"
            // brings it back.
            return expr.Edit<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>(o =>
            {
                o.FEE_CONFIRM_ID = contract_sxfyqr.FEE_CONFIRM_ID;
                o.FEE_DISPLAY_ID = contract_sxfyqr.FEE_DISPLAY_ID;
                o.OBJ_ID = contract_sxfyqr.OBJ_ID;
                o.CONTRACT_CONTACT_ID = contract_sxfyqr.CONTRACT_CONTACT_ID;
                o.PROFESSIONAL = contract_sxfyqr.PROFESSIONAL;
                o.FINISH_DATE = contract_sxfyqr.FINISH_DATE;
                o.FINISH_INFO = contract_sxfyqr.FINISH_INFO;
                o.DECLEAR_FEE = contract_sxfyqr.DECLEAR_FEE;
                o.CONFIRM_FEE = contract_sxfyqr.CONFIRM_FEE;
                o.REMARK = contract_sxfyqr.REMARK;
                o.K2_FLAG = contract_sxfyqr.K2_FLAG;
                o.K2_TIME = contract_sxfyqr.K2_TIME;
                o.PROCESSID = contract_sxfyqr.PROCESSID;
                o.OPER_ID = contract_sxfyqr.OPER_ID;
                o.OPER_TIME = contract_sxfyqr.OPER_TIME;
                o.DELETE_FLAG = contract_sxfyqr.DELETE_FLAG;
            });
        }

        /// <summary>
        /// 添加签证事项修改费用确认单的信息
        /// </summary>
        /// <param name="contract_sxfyqr"></param>
        /// <returns></returns>
        public int CreateCONTRACT_SXFYQR(CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR contract_sxfyqr)
        {
            // Any DELETE_FLAG or K2_FLAG the caller set is overridden, so every new record is
            // visible to the list queries, which require DELETE_FLAG = 0, and starts in workflow
            // state "0".
            contract_sxfyqr.DELETE_FLAG = "0";
            contract_sxfyqr.K2_FLAG = "0";

            // Returns whatever DBContext.Save returns for the entity; the other fields, including
            // FEE_CONFIRM_ID, are saved as the caller set them.
            return DBContext.Save(contract_sxfyqr);
        }

        /// <summary>
        /// 删除签证事项修改费用确认单的信息
        /// </summary>
        /// <param name="fee_confirm_id"></param>
        /// <returns></returns>
        public int RemoveCONTRACT_SXFYQR(int fee_confirm_id)
        {
            // The match uses only the id, so calling this on an already removed record sets the
            // flag to "1" again.
            Expression expr = CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR.fee_confirm_id == fee_confirm_id;
            return expr.Edit<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>(o =>
            {
                // The record is hidden rather than deleted: only DELETE_FLAG changes, and the
                // other columns stay as they were.
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 根据ID获取用于EC端工作流信息的表
        /// </summary>
        /// <param name="id">要获取的信息的ID</param>
        /// <returns></returns>
        public DataTable GetCONFIRM_SXFYQR_ECByID(int id)
        {
            // Returns one detail row for an external workflow screen, with the same joins as the
            // lists plus SX_TYPE and the cost object's ec_prj_sob exposed as company_code.
            // FINISH_DATE is parsed with to_date and formatted back with to_char using
            // 'yyyy-mm-dd', so a stored text value in another layout makes Oracle raise a
            // conversion error.
            string strSql = string.Format(@"SELECT
	                                            t.FEE_CONFIRM_ID,
	                                            t.FEE_DISPLAY_ID,
	                                            t.PROFESSIONAL,
	                                            to_char(to_date(t.FINISH_DATE,'yyyy-mm-dd'),'yyyy-mm-dd') FINISH_DATE,
	                                            t.FINISH_INFO,
	                                            t.DECLEAR_FEE,
	                                            t.CONFIRM_FEE,
	                                            t.REMARK,
	                                            t3.CONTRACT_ID,
	                                            t3.CONTRACT_DISPLAY_ID,
	                                            t3.CONTRACT_NAME,
	                                            t4.CONTACT_ID,
	                                            t4.CONTACT_DISPLAY_ID,
	                                            t5.CONTRACT_CHANGE_ID,
	                                            t5.CONTRACT_CHANGE_DISPLAY_ID,
	                                            t4.CHANGE_UNIT,
	                                            t4.REMARK CONTACT_REMARK,
	                                            t4.CHANGE_RANGE,
	                                            t2.LOGIN_NAME OPER_NAME,
	                                            t1.OBJ_NAME,
                                                t4.SX_TYPE,
	                                            t1.ec_prj_sob company_code 
                                            FROM
	                                            CONTRACT_SXFYQR t,
	                                            COST_OBJ t1,
	                                            BAS_USER t2,
	                                            CONTRACT_INFO t3,
	                                            CONTRACT_CONTACT_FLOW t4,
	                                            CONTRACT_CHANGE t5 
                                            WHERE
	                                            t.OBJ_ID = t1.OBJ_ID 
	                                            AND t.OPER_ID = t2.USER_ID 
	                                            AND t.CONTRACT_CONTACT_ID = t4.CONTACT_ID 
	                                            AND t3.CONTRACT_ID = t4.CONTRACT_ID 
	                                            AND t4.CONTRACT_CHANGE_ID = t5.CONTRACT_CHANGE_ID 
	                                            AND t.DELETE_FLAG = 0 
	                                            AND t1.DELETE_FLAG = 0 
	                                            AND t2.DELETE_FLAG = 0 
	                                            AND t3.DELETE_FLAG = 0 
	                                            AND t4.DELETE_FLAG = 0 
	                                            AND t5.DELETE_FLAG = 0 
                                                AND t.FEE_CONFIRM_ID= {0}", id);
            CommonDAL _commonDal = new CommonDAL();
            DataSet ds = _commonDal.GetDataSet(strSql);
            DataTable dt = ds.Tables[0];
            // The table is empty when the id does not exist or when the record, or any row it
            // joins to, is soft-deleted; callers need to check Rows.Count before reading row 0.
            return dt;
        }

        /// <summary>
        /// 更新该ID的签证事项修改费用确认单的工作流状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalSXFYQRByID(int id, string k2_flag, string k2_time)
        {
            // Matches by id only, with no DELETE_FLAG condition, so a removed record's workflow
            // state can still change.
            Expression express = CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR.fee_confirm_id == id;
            // "0" and "4" both reset K2_FLAG to "0" and leave K2_TIME untouched; every other value
            // is stored as given, together with k2_time.
            if (k2_flag == "0")
            {
                return express.Edit<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else if (k2_flag == "4")
            {
                return express.Edit<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else
            {
                // For any other flag, both the new state and the time string passed in are
                // written, e.g. k2_flag "2" with k2_time "2020-01-01 10:00" stores exactly those
                // two strings.
                return express.Edit<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                });
            }
        }

        /// <summary>
        /// 更新该ID的签证事项修改费用确认单的工作流状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <param name="flowId"></param>
        /// <returns></returns>
        public int ApprovalSXFYQRByID(int id, string k2_flag, string k2_time, string flowId)
        {
            // Behaves like the three-argument overload for every flag value, and in addition
            // records flowId in PROCESSID for flag values other than "0" and "4".
            Expression express = CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR.fee_confirm_id == id;
            // On reset to "0", whether requested directly or through "4", neither K2_TIME nor
            // PROCESSID is changed, so both keep the values from the last non-reset update.
            if (k2_flag == "0")
            {
                return express.Edit<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else if (k2_flag == "4")
            {
                return express.Edit<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else
            {
                // Writes state, time and process id together in one Edit call, so the three
                // columns change together.
                return express.Edit<CostSys.DataAccess.Entities.CONTRACT.CONTRACT_SXFYQR>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                    o.PROCESSID = flowId;
                });
            }
        }
    }
}
