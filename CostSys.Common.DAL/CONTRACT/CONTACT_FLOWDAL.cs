/*
 * Reads and writes contract contact-flow records in the contract_contact_flow table, on top of the
 * Smark.Data expression layer and the project's CommonDAL helper. Single-entity reads and all
 * writes go through Expression.List, ListFirst or Edit, plus DBContext.Save. Joined, filtered and
 * paged views are built as raw Oracle SQL strings and returned as the first DataTable from
 * CommonDAL.GetDataSet. Deletion is soft: rows get DELETE_FLAG "1", and most queries here keep
 * only DELETE_FLAG '0'. A CONTACT_FLOWDAL instance has to be constructed before any call, because
 * the constructor sets up the connection that the expression calls use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using Smark.Data.Generation;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.Accessors;
using CostSys.DataAccess.Entities;
using CostSys.DataAccess.Entities.CONTRACT;
namespace CostSys.Common.DAL.CONTRACT
{
    public class CONTACT_FLOWDAL
    {
        /// <summary>
        /// Calls CommonDAL.InitConnection, so creating an instance is the step that prepares the
        /// Smark connection before any Expression or DBContext call in this class.
        /// </summary>
        public CONTACT_FLOWDAL()
        {
            //设置SmarkNet连接模式
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// Doubles each single quote so that a text value spliced between quotes in the SQL below
        /// cannot close the literal early; for example a'b becomes a''b. A null value stays null
        /// and is then formatted as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取sequence
        /// </summary>
        public int GetSequence()
        {
            // Each call advances the Oracle sequence, so a number that is fetched and never used
            // is gone for good.
            string strSql = @"select S_CONTRACT_CONTACT_FLOW.NEXTVAL from dual";
            // NEXTVAL comes back as a decimal and is converted through its string form; int.Parse
            // throws once the sequence goes past int.MaxValue.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 获取所有信息
        /// </summary>
        public IList<CONTACT_FLOW> GetAllCONTACT_FLOWList()
        {
            // Only rows that are not soft-deleted are returned; the list is empty when there are
            // none.
            Expression expression = CONTACT_FLOW.delete_flag == "0";
            return expression.List<CONTACT_FLOW>();
        }

        /// <summary>
        /// 根据主键获取合同联系单
        /// </summary>
        public CONTACT_FLOW GetCONTACT_FLOWByID(int contact_id)
        {
            Expression expression = CONTACT_FLOW.contact_id == contact_id & CONTACT_FLOW.delete_flag == "0";
            // Returns the first live row with that id, or whatever ListFirst gives when nothing
            // matches; soft-deleted rows are not returned.
            return expression.ListFirst<CONTACT_FLOW>();
        }

        /// <summary>
        /// 根据主键获取合同联系单
        /// </summary>
        public DataTable GetCONTACT_FLOWByID2(int contact_id)
        {
            // Inner joins to COST_OBJ, BAS_USER and CONTRACT_INFO drop the contact when any of
            // them is missing, and also when the object or contract is soft-deleted. The outer
            // left join to contract_change keeps rows with no change (null delete_flag) or a live
            // change, while a contact whose linked change is deleted drops out entirely.
            string strSql = string.Format(@"select m.*,n.contract_change_display_id from (
                                            SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   B.COST_MANAGE,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_DISPLAY_ID
                                                   --E.CONTRACT_CHANGE_DISPLAY_ID
                                              FROM 
                                                   COST_OBJ              B,
                                                   BAS_USER              C,
                                                   CONTRACT_INFO         D,
                                                   contract_contact_flow A
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND B.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND A.contact_id = {0}) m left join contract_change n
                                               on m.contract_change_id = n.contract_change_id
                                               where n.delete_flag = '0' or n.delete_flag is null", contact_id);

            // The caller gets the first table of the result set, which is empty when the id does
            // not match.
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }




        /// <summary>
        /// 流转单(查询单据)
        /// </summary>
        public DataTable GetContractFlowById(int contact_id)
        {
            // Every join is a left join and no delete flag is tested, so this returns the row even
            // when it is soft-deleted, and lookup columns such as company or change number come
            // back null when the related row is missing.
            string strSql = string.Format(@"SELECT
	                                            t3.COMPANY_NAME,
	                                            t2.OBJ_NAME,
	                                            t.CONTACT_DISPLAY_ID,
	                                            t1.CONTRACT_CHANGE_DISPLAY_ID,
	                                            t.CHANGE_RANGE,
	                                            t.CHANGE_UNIT,
	                                            t4.CONTRACT_NAME,
												t4.CONTRACT_DISPLAY_ID,
	                                            t.CC_UNIT,
	                                            t.SX_TYPE,
	                                            t.REMARK 
                                            FROM
	                                            contract_contact_flow t
	                                            LEFT JOIN contract_change t1 ON t.CONTRACT_CHANGE_ID = t1.CONTRACT_CHANGE_ID
	                                            LEFT JOIN COST_OBJ t2 ON t.OBJ_ID = t2.OBJ_ID
	                                            LEFT JOIN BAS_COMPANY t3 ON t2.COMPANY_ID = t3.COMPANY_ID
	                                            LEFT JOIN CONTRACT_INFO t4 ON t.CONTRACT_ID = t4.CONTRACT_ID
	                                            where t.contact_id = {0}", contact_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 修改
        /// </summary>
        public int UpdateCONTACT_FLOW(CONTACT_FLOW contact_flow)
        {
            // The filter is on id alone, with no delete_flag test, so a soft-deleted row can be
            // edited too.
            Expression expression = CONTACT_FLOW.contact_id == contact_flow.CONTACT_ID;

            // Copies the listed columns from the passed entity onto the stored row. DELETE_FLAG
            // and PROCESSID are not in the list, so the soft-delete state and the process id are
            // kept. The method returns Edit's result.
            return expression.Edit((CONTACT_FLOW o) =>
            {
                o.CONTACT_DISPLAY_ID = contact_flow.CONTACT_DISPLAY_ID;
                o.CONTRACT_CHANGE_ID = contact_flow.CONTRACT_CHANGE_ID;
                o.OBJ_ID = contact_flow.OBJ_ID;
                o.REMARK = contact_flow.REMARK;
                o.CONTRACT_ID = contact_flow.CONTRACT_ID;
                o.CC_UNIT = contact_flow.CC_UNIT;
                o.PROFESSIONAL = contact_flow.PROFESSIONAL;
                o.ACCEPT_SUM = contact_flow.ACCEPT_SUM;
                o.CHANGE_UNIT = contact_flow.CHANGE_UNIT;
                o.OPER_ID = contact_flow.OPER_ID;
                o.OPER_TIME = contact_flow.OPER_TIME;
                o.K2_FLAG = contact_flow.K2_FLAG;
                o.K2_TIME = contact_flow.K2_TIME;
                o.GH_FLAG = contact_flow.GH_FLAG;
                o.LX_TYPE = contact_flow.LX_TYPE;
                o.SX_TYPE = contact_flow.SX_TYPE;
                o.ISREAD = contact_flow.ISREAD;
                o.READ_TIME = contact_flow.READ_TIME;
                o.IMG_SRC = contact_flow.IMG_SRC;
                o.IMG_SRC_B = contact_flow.IMG_SRC_B;
                o.FILE_PATH = contact_flow.FILE_PATH;
                o.CHANGE_CONTRACT_ID = contact_flow.CHANGE_CONTRACT_ID;
                o.FINISH_DATE = contact_flow.FINISH_DATE;
                o.CHANGE_RANGE = contact_flow.CHANGE_RANGE;
            }
            );
        }

        /// <summary>
        /// Changes only CHANGE_CONTRACT_ID. This moves a row between GetCONTACT_FLOWByUNITB, which
        /// wants the field null or "0", and GetCONTACT_FLOWByCHANGE_ID, which wants it equal to a
        /// given contract.
        /// </summary>
        public int UpdateCONTACT_FLOW_BC(CONTACT_FLOW contact_flow)
        {
            Expression expression = CONTACT_FLOW.contact_id == contact_flow.CONTACT_ID;

            return expression.Edit((CONTACT_FLOW o) =>
            {
                o.CHANGE_CONTRACT_ID = contact_flow.CHANGE_CONTRACT_ID;
            }
            );
        }
        /// <summary>
        /// 新增
        /// </summary>
        public int CreateCONTACT_FLOW(CONTACT_FLOW contact_flow)
        {
            // Forcing the flag to "0" makes the new row visible to every query here that keeps
            // only live rows, whatever the caller set.
            contact_flow.DELETE_FLAG = "0";
            return DBContext.Save(contact_flow);
        }
        /// <summary>
        /// 根据CDID获取实体
        /// </summary>
        public CONTACT_FLOW GetCONTACT_FLOWByCDID(string contact_display_id)
        {
            // Display-id lookup among live rows; when duplicates exist, the first row ListFirst
            // returns wins.
            Expression expression = CONTACT_FLOW.contact_display_id == contact_display_id & CONTACT_FLOW.delete_flag == "0";
            return expression.ListFirst<CONTACT_FLOW>();
        }
        /// <summary>
        /// 根据CCID，CIID获取实体
        /// </summary>
        public CONTACT_FLOW GetCONTACT_FLOWByCCID(int contract_change_id, int contract_id)
        {
            // All three conditions must hold: the change id, the contract id and a live row.
            Expression expression = CONTACT_FLOW.contract_change_id == contract_change_id & CONTACT_FLOW.contract_id == contract_id & CONTACT_FLOW.delete_flag == "0";
            return expression.ListFirst<CONTACT_FLOW>();
        }

        /// <summary>
        /// 删除
        /// </summary>
        public int RemoveCONTACT_FLOW(List<string> contact_idList)
        {
            // The id strings are compared with contact_id as one array in a single expression, so
            // the whole batch is soft-deleted by one Edit call.
            Expression expression = CONTACT_FLOW.contact_id == contact_idList.ToArray();
            return expression.Edit((CONTACT_FLOW contact_flow) =>
            {
                // Soft delete: the row stays in the table but drops out of every query here that
                // filters DELETE_FLAG '0'.
                contact_flow.DELETE_FLAG = "1";
            }
            );
        }

        public int RemoveCONTACT_FLOW(int contact_id)
        {
            // Single-id soft delete, with no check on the current flag, so running it on an
            // already deleted row just sets "1" again.
            Expression expression = CONTACT_FLOW.contact_id == contact_id;

            return expression.Edit((CONTACT_FLOW contact_flow) =>
            {
                contact_flow.DELETE_FLAG = "1";
            }
            );
        }

        /// <summary>
        /// 根据OID获取合同联系单
        /// </summary>
        public DataTable GetCONTACT_FLOWByOID(int obj_id, string contact_display_id, string contract_display_id, string contract_change_id, string remark, string wf_state, string nature, string user_id)
        {
            // The (+) markers make CONTRACT_CHANGE an Oracle outer join, and E.DELETE_FLAG(+)='0'
            // keeps contacts whose change is missing or deleted, with null change columns. The
            // scalar subquery adds the display id of the live contract named by
            // change_contract_id, or null. Filters are appended below, and obj_id is an int, so it
            // goes in unquoted.
            string strSql = $@"SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   B.COST_MANAGE,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_DISPLAY_ID,
                                                   D.CONTRACT_NATURE,
                                                   E.CONTRACT_CHANGE_DISPLAY_ID,
                                                  (select contract_display_id from contract_info where contract_id = a.change_contract_id and delete_flag = 0) CHANGE_CONTRACT_DISPLAY_ID
                                              FROM contract_contact_flow A,
                                                   COST_OBJ              B,
                                                   BAS_USER              C,
                                                   CONTRACT_INFO         D,
                                                   CONTRACT_CHANGE       E
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.CONTRACT_CHANGE_ID = E.CONTRACT_CHANGE_ID(+)
                                               AND A.DELETE_FLAG='0'
                                               AND B.DELETE_FLAG='0'
                                               AND C.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND E.DELETE_FLAG(+)='0'
                                               AND A.OBJ_ID = {obj_id}
                                            ";

            // Each text filter is added only when its value is non-empty and matches as a
            // substring; for example "12" matches any display id containing 12.
            if (!string.IsNullOrEmpty(contact_display_id))
            {
                strSql += string.Format(" AND A.CONTACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contact_display_id));
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_change_id))
            {
                strSql += string.Format(" AND E.CONTRACT_CHANGE_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_change_id));
            }

            // In this method the remark text is matched against A.REMARK, while the paged and
            // count methods match the same parameter against E.CONTRACT_CHANGE_REASON.
            if (!string.IsNullOrEmpty(remark))
            {
                strSql += string.Format(" AND A.REMARK LIKE '%{0}%'", EscapeSql(remark));
            }

            // A wf_state of "0" keeps rows waiting on this user: their own rows with gh_flag '0',
            // or rows with gh_flag '1' on an object where they are the cost manager. A value of
            // "1" moves both steps one flag up, and any other value adds no filter.
            if (wf_state == "0")
            {
                strSql += string.Format(" and (( A.gh_flag='0' and A.oper_id='{0}') or ( A.gh_flag='1' and B.cost_manage='{0}')) ", EscapeSql(user_id));
            }
            if (wf_state == "1")
            {
                strSql += string.Format(" and (( A.gh_flag='1' and A.oper_id='{0}') or ( A.gh_flag='2' and B.cost_manage='{0}')) ", EscapeSql(user_id));
            }

            // A nature of "1" keeps contacts whose change_contract_id points at a live
            // contract_info row, and "2" keeps those that do not. Any other non-empty value adds
            // nothing.
            if (!string.IsNullOrEmpty(nature))
            {
                if (nature == "1")
                {
                    strSql += string.Format(" and (select count(contract_display_id) from contract_info where contract_id = a.change_contract_id and delete_flag = 0) > 0");
                }
                else if (nature == "2")
                {
                    strSql += string.Format(" and (select count(contract_display_id) from contract_info where contract_id = a.change_contract_id and delete_flag = 0) <= 0 ");
                }
            }

            return new CommonDAL().GetDataSet(strSql).Tables[0];

        }

        public IList<CONTACT_FLOW> GetCONTACT_FLOWByUNITB(int obj_id, string unitb)
        {
            // Live rows for the object and change unit with k2_flag "2" that are not yet tied to a
            // change contract, where change_contract_id is null or "0".
            Expression expression = CONTACT_FLOW.delete_flag == "0" & CONTACT_FLOW.obj_id == obj_id & CONTACT_FLOW.change_unit == unitb & CONTACT_FLOW.k2_flag == "2" & (CONTACT_FLOW.change_contract_id == null | CONTACT_FLOW.change_contract_id == "0");
            return expression.List<CONTACT_FLOW>();
        }

        public IList<CONTACT_FLOW> GetCONTACT_FLOWByCHANGE_ID(int contract_id)
        {
            // The reverse of GetCONTACT_FLOWByUNITB: live rows with k2_flag "2" that are already
            // tied to the given contract through change_contract_id.
            Expression expression = CONTACT_FLOW.delete_flag == "0" & CONTACT_FLOW.change_contract_id == contract_id & CONTACT_FLOW.k2_flag == "2";
            return expression.List<CONTACT_FLOW>();
        }

        /// <summary>
        /// 根据合同ID获取合同联系单
        /// </summary>
        public DataTable GetCONTACT_FLOWByC_ID(int contract_id)
        {
            // Keeps live contacts of the contract with k2_flag 2 that have no live
            // contract_confirm_flow row with k2_flag '2' pointing at them through
            // contract_contact_id.
            string strSql = string.Format(@"select a.* From contract_contact_flow a where contract_id = {0}  and a.k2_flag = 2 and a.delete_flag = '0'
and not exists(select 1 from contract_confirm_flow d where d.contract_contact_id=a.contact_id and d.delete_flag='0' and k2_flag<>'3' and k2_flag = '2')", contract_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];

        }

        public DataTable GetCONTACT_FLOWByOID_FY(int obj_id, string contact_display_id, string contract_display_id, string contract_change_id, string remark, string wf_state, string nature, string user_id, int pageindex, int pagesize)
        {
            // Uses the same base joins as GetCONTACT_FLOWByOID, plus outer joins to
            // CONTRACT_CHANGE_DETAIL on CHANGE_GLIDENO and to the live CONTRACT_CONTACT_RETURN
            // row. JS_FLAG becomes 0 when D.JS_FLAG is null and 1 otherwise. RETURN_FLAG falls
            // back to a fixed label when there is no return status. The inner query is wrapped
            // twice so that ROWNUM paging can run after ordering.
            string strSql = $@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   B.COST_MANAGE,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_DISPLAY_ID,
                                                   D.CONTRACT_NATURE,
                                                   decode(D.JS_FLAG,null,0,1) JS_FLAG,
                                                   E.CONTRACT_CHANGE_DISPLAY_ID,
												   E.CONTRACT_CHANGE_REASON,
                                                  (select contract_display_id from contract_info where contract_id = a.change_contract_id and delete_flag = 0) CHANGE_CONTRACT_DISPLAY_ID,
                                                   -- NVL(f.RETURN_STATUS, '未回复') RETURN_FLAG,
                                                   decode(f.RETURN_STATUS,null,'未确认',f.RETURN_STATUS) RETURN_FLAG,
												   G.UNIT_TYPE
                                              FROM contract_contact_flow A,
                                                   COST_OBJ              B,
                                                   BAS_USER              C,
                                                   CONTRACT_INFO         D,
                                                   CONTRACT_CHANGE       E,
                                                   CONTRACT_CHANGE_DETAIL G,
												   CONTRACT_CONTACT_RETURN F
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.CONTRACT_CHANGE_ID = E.CONTRACT_CHANGE_ID(+)
											   and a.CONTACT_ID = f.CONTACT_ID(+)
                                               and a.CHANGE_GLIDENO = g.GLIDE_NO(+)
                                               AND A.DELETE_FLAG='0'
                                               AND B.DELETE_FLAG='0'
                                               AND C.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND E.DELETE_FLAG(+)='0'
                                               AND F.DELETE_FLAG(+) = '0'
                                               AND A.OBJ_ID = {obj_id}
                                            ";

            if (!string.IsNullOrEmpty(contact_display_id))
            {
                strSql += string.Format(" AND A.CONTACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contact_display_id));
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_change_id))
            {
                strSql += string.Format(" AND E.CONTRACT_CHANGE_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_change_id));
            }

            if (!string.IsNullOrEmpty(remark))
            {
                // The filters from here on must stay matched with GetCONTACT_FLOWByOID_COUNT,
                // which is meant to give the total row count for this paged list.
                strSql += string.Format(" AND E.CONTRACT_CHANGE_REASON LIKE '%{0}%'", EscapeSql(remark));
            }
            if (!string.IsNullOrEmpty(wf_state))
            {
                // Here wf_state is compared directly with k2_flag, unlike the gh_flag logic in
                // GetCONTACT_FLOWByOID.
                strSql += string.Format(" and a.k2_flag = '{0}' ", EscapeSql(wf_state));
            }

            if (!string.IsNullOrEmpty(nature))
            {
                if (nature == "1")
                {
                    strSql += string.Format(" and (select count(contract_display_id) from contract_info where contract_id = a.change_contract_id and delete_flag = 0) > 0 ");
                }
                else if (nature == "2")
                {
                    strSql += string.Format(" and (select count(contract_display_id) from contract_info where contract_id = a.change_contract_id and delete_flag = 0) <= 0 ");
                }
            }

            // The ORDER BY has to be inside the innermost query, because Oracle gives out ROWNUM
            // before ordering at the same level; putting it outside would page over unsorted rows.
            strSql += string.Format(" order by a.oper_time desc ");

            // The page is rows (pageindex-1)*pagesize+1 to pageindex*pagesize. For pageindex 2 and
            // pagesize 10 that is ROWNUM <= 20 and rn >= 11, so rows 11 to 20. A pageindex of 0
            // gives ROWNUM <= 0, which returns no rows.
            strSql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>={0} ", ((pageindex - 1) * pagesize + 1), (pageindex * pagesize));

            return new CommonDAL().GetDataSet(strSql).Tables[0];

        }

        /// <summary>
        /// 根据单位获取合同联系单
        /// </summary>
        public DataTable GetCONTACT_FLOWByUNIT(string unit_id)
        {
            // change_unit holds an id before the first '|'. For "12|Name", instr gives 3 and
            // substr(…,1,2) gives "12". A value with no '|' gives a length of -1, which Oracle
            // turns into null, so that row never matches. The inner join to contract_change leaves
            // out contacts that have no change.
            string strSql = $@"select b.obj_name,d.contract_display_id, c.contract_change_display_id, a.* 
                                                From contract_contact_flow a,cost_obj b,contract_change c,contract_info d
                                                where a.obj_id = b.obj_id 
                                                    and a.delete_flag = 0 and b.delete_flag = 0 and c.delete_flag = 0 and d.delete_flag = 0
                                                    and a.contract_change_id = c.contract_change_id
                                                    and a.contract_id = d.contract_id
                                                    and substr(a.change_unit,1,instr(a.change_unit,'|')-1) = '{EscapeSql(unit_id)}'";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        public int GetCONTACT_FLOWByOID_COUNT(int obj_id, string contact_display_id, string contract_display_id, string contract_change_id, string remark, string wf_state, string nature, string user_id)
        {
            // Counts with the same joins and filters as the paged query, without its extra detail
            // and return joins.
            string strSql = $@"SELECT count(*)
                                              FROM contract_contact_flow A,
                                                   COST_OBJ              B,
                                                   BAS_USER              C,
                                                   CONTRACT_INFO         D,
                                                   CONTRACT_CHANGE       E
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.CONTRACT_CHANGE_ID = E.CONTRACT_CHANGE_ID(+)
                                               AND A.DELETE_FLAG='0'
                                               AND B.DELETE_FLAG='0'
                                               AND C.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND E.DELETE_FLAG(+)='0'
                                               AND A.OBJ_ID = {obj_id}
                                            ";

            if (!string.IsNullOrEmpty(contact_display_id))
            {
                strSql += string.Format(" AND A.CONTACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contact_display_id));
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_change_id))
            {
                strSql += string.Format(" AND E.CONTRACT_CHANGE_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_change_id));
            }

            if (!string.IsNullOrEmpty(remark))
            {
                strSql += string.Format(" AND E.CONTRACT_CHANGE_REASON LIKE '%{0}%'", EscapeSql(remark));
            }

            if (!string.IsNullOrEmpty(wf_state))
            {
                strSql += string.Format(" and a.k2_flag = '{0}' ", EscapeSql(wf_state));
            }

            if (!string.IsNullOrEmpty(nature))
            {
                if (nature == "1")
                {
                    strSql += string.Format(" and (select count(contract_display_id) from contract_info where contract_id = a.change_contract_id and delete_flag = 0) > 0");
                }
                else if (nature == "2")
                {
                    strSql += string.Format(" and (select count(contract_display_id) from contract_info where contract_id = a.change_contract_id and delete_flag = 0) <= 0 ");
                }
            }
            // Converts the single count cell through its string form. The 0 fallback covers a null
            // table or a result with no rows.
            DataTable dt = new CommonDAL().GetDataSet(strSql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            return 0;

        }

        /// <summary>
        /// 根据OID和合同ID获取合同联系单
        /// </summary>
        public DataTable GetCONTACT_FLOWByOCID(int obj_id, int contract_id)
        {
            // Unlike GetCONTACT_FLOWByOID, CONTRACT_CHANGE is an inner join here, so only contacts
            // that have a live change are returned.
            string strSql = $@"SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   B.COST_MANAGE,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_DISPLAY_ID,
                                                   E.CONTRACT_CHANGE_DISPLAY_ID
                                              FROM contract_contact_flow A,
                                                   COST_OBJ              B,
                                                   BAS_USER              C,
                                                   CONTRACT_INFO         D,
                                                   CONTRACT_CHANGE       E
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.CONTRACT_CHANGE_ID = E.CONTRACT_CHANGE_ID
                                               AND A.DELETE_FLAG='0'
                                               AND B.DELETE_FLAG='0'
                                               AND C.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND E.DELETE_FLAG='0'
                                               AND A.OBJ_ID = {obj_id}
                                               AND A.contract_id = {contract_id}
                                            ";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }



        /// <summary>
        /// 根据id获取合同联系单K2
        /// </summary>
        public DataTable getContactFlowK2ByID(int id)
        {
            // The contract is returned as "display id|name" in a column still called
            // contract_display_id. Contract and change are outer joins, so a missing one gives
            // nulls, but the cost object must exist. finish_date is expected as yyyy-mm-dd text so
            // that to_date can parse it.
            string strSql = $@"select a.contact_id,b.obj_id,b.obj_display_id, b.obj_name,d.contract_change_display_id, a.contact_display_id, c.contract_display_id||'|'||c.contract_name contract_display_id,
                                                   a.remark, a.professional, a.change_unit, a.cc_unit, a.accept_sum,a.lx_type,a.sx_type,
                                                   to_char(to_date(a.finish_date,'yyyy-mm-dd'),'yyyy-mm-dd') finish_date
                                            from contract_contact_flow a, cost_obj b, contract_info c, contract_change d
                                            where a.obj_id = b.obj_id
                                              and a.contract_id = c.contract_id(+)
                                              and a.contract_change_id = d.contract_change_id(+)
                                              and a.delete_flag = '0'
                                              and a.contact_id = {id}
                                            ";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据id获取合同联系单EC
        /// </summary>
        public DataTable getContactFlowECByID(int id)
        {
            // Unit columns keep the text after the first '|' when one exists and the whole value
            // otherwise, with null shown as '-'; for example "12|Name" becomes "Name". The lx_type
            // and sx_type codes are mapped to fixed labels, and unknown codes give '-'. The inner
            // join to bas_company drops rows whose object has no company.
            string strSql = $@"select a.contact_id,
                                                b.obj_id, 
                                                b.obj_display_id, 
                                                b.obj_name,
                                                d.contract_change_display_id, 
                                                a.contact_display_id, 
                                                c.contract_display_id||'|'||c.contract_name contract_display_id,
                                                a.remark, 
                                                a.professional, 
                                                nvl(decode(INSTR(a.change_unit,'|',1),0,a.change_unit,SUBSTR(a.change_unit,INSTR(a.change_unit,'|',1)+1)),'-') change_unit,
                                                nvl(decode(INSTR(a.cc_unit,'|',1),0,a.cc_unit,SUBSTR(a.cc_unit,INSTR(a.cc_unit,'|',1)+1)),'-') cc_unit,
                                                a.accept_sum,
                                                decode(a.lx_type,0,'政府图审',1,'整改意见',2,'设计错漏碰缺',3,'商贸已立项',4,'房产已立项',5,'健康已立项','-') lx_type,
                                                decode(a.sx_type,0,'设计变更',1,'现场签证',2,'事务类','-') sx_type,
                                                to_char(to_date(a.finish_date,'yyyy-mm-dd'),'yyyy-mm-dd') finish_date,
                                                a.change_range,
                                                b.PRJ_SOB company_code
                                            from contract_contact_flow a, cost_obj b, contract_info c, contract_change d,bas_company e
                                            where a.obj_id = b.obj_id
                                              and a.contract_id = c.contract_id(+)
                                              and a.contract_change_id = d.contract_change_id(+)
                                              and b.company_id = e.company_id
                                              and a.delete_flag = '0'
                                              and a.contact_id = {id}
                                            ";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 修改审批状态
        /// </summary>
        public int ApprovalCHANGEByID(int id, string k2_flag, string k2_time)
        {
            // The filter is on id only, so approval changes apply even to soft-deleted rows.
            Expression expression = CONTACT_FLOW.contact_id == id;
            // "0" resets both GH_FLAG and K2_FLAG to "0". "4" resets only K2_FLAG and keeps
            // GH_FLAG. Any other value is stored with its time, and k2_time is ignored in the
            // first two cases.
            if (k2_flag == "0")
            {
                return expression.Edit((CONTACT_FLOW con) =>
                {
                    con.GH_FLAG = "0";
                    con.K2_FLAG = "0";
                }
                );
            }
            else if (k2_flag == "4")
            {
                return expression.Edit((CONTACT_FLOW con) =>
                {
                    con.K2_FLAG = "0";
                }
                );
            }
            else
            {
                return expression.Edit((CONTACT_FLOW con) =>
                {
                    con.K2_FLAG = k2_flag;
                    con.K2_TIME = k2_time;
                }
                );
            }
        }
        /// <summary>
        /// 修改审批状态
        /// </summary>
        public int ApprovalCHANGEByID(int id, string k2_flag, string k2_time, string flowId)
        {
            Expression expression = CONTACT_FLOW.contact_id == id;
            // Same branches as the three-argument overload; flowId is stored in PROCESSID only in
            // the last branch, so a reset keeps the previous process id.
            if (k2_flag == "0")
            {
                return expression.Edit((CONTACT_FLOW con) =>
                {
                    con.GH_FLAG = "0";
                    con.K2_FLAG = "0";
                }
                );
            }
            else if (k2_flag == "4")
            {
                return expression.Edit((CONTACT_FLOW con) =>
                {
                    con.K2_FLAG = "0";
                }
                );
            }
            else
            {
                return expression.Edit((CONTACT_FLOW con) =>
                {
                    con.K2_FLAG = k2_flag;
                    con.K2_TIME = k2_time;
                    con.PROCESSID = flowId;
                }
                );
            }
        }

        /// <summary>
        /// 根据ID获取合同联系单K2
        /// </summary>
        public DataTable GetCONTACT_FLOW_PLAN_K2ByID(int id)
        {
            // Reads contract_plan rows with source_flag '1' whose contract_id equals the passed
            // id, and returns that column under the alias contact_id. The plan name comes through
            // pro_cost_plan to bas_plan, and bas_plan's delete flag is not tested.
            string strSql = $@"select a.glide_no,
                                                   a.contract_id contact_id,
                                                   c.plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_cost_plan b, bas_plan c
                                             where a.pro_plan_id = b.glide_no
                                               and b.plan_id = c.plan_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.source_flag = '1'
                                               and a.contract_id = {id}
                                            ";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据id获取合同联系单EC
        /// </summary>
        public DataTable GetCONTACT_FLOW_PLAN_ECByID(int id)
        {
            // Same rows and filters as the K2 version with one argument, but only the plan name
            // and amount are returned.
            string strSql = $@"select c.plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_cost_plan b, bas_plan c
                                             where a.pro_plan_id = b.glide_no
                                               and b.plan_id = c.plan_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.source_flag = '1'
                                               and a.contract_id = {id}
                                            ";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 合同策划单根据ID获取合同联系单K2
        /// </summary>
        public DataTable GetCONTACT_FLOW_PLAN_K2ByID(int id, int obj_id)
        {
            // This variant resolves plans through the contract-planning tables and restricts them
            // to the given object. The label is built as display id, a space, then name.
            string strSql = $@"select a.glide_no,
                                                   a.contract_id contact_id,
                                                   b.plan_detail_display_id||' '||b.plan_detail_name plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, BAS_COST_CONTRACT_PLAN b, pro_cost_contract_plan c
                                             where a.pro_plan_id = b.plan_detail_id
                                               and b.plan_detail_id = c.plan_detail_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and c.delete_flag = '0'
                                               and a.source_flag = '1'
                                               and a.contract_id = {id} and c.obj_id = {obj_id}
                                            ";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 合同策划单根据id获取合同联系单EC
        /// </summary>
        public DataTable GetCONTACT_FLOW_PLAN_ECByID(int id, int obj_id)
        {
            // Same joins and filters as the two-argument K2 version, returning only the label and
            // amount.
            string strSql = $@"select b.plan_detail_display_id||' '||b.plan_detail_name plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, BAS_COST_CONTRACT_PLAN b, pro_cost_contract_plan c
                                             where a.pro_plan_id = b.plan_detail_id
                                               and b.plan_detail_id = c.plan_detail_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and c.delete_flag = '0'
                                               and a.source_flag = '1'
                                               and a.contract_id = {id} and c.obj_id = {obj_id}
                                            ";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据供应单位ID获取合同联系单
        /// </summary>
        public DataTable GetCONTACT_FLOWBySUPPLY_ID(int supply_id)
        {
            // Matches the supply id against the id part of change_unit before the first '|'. It
            // returns only live rows with k2_flag 2, and the contract join is inner.
            string strSql = $@"select b.obj_name,a.contact_id, a.remark, a.oper_time,a.isread, a.read_time
                                                From contract_contact_flow a,cost_obj b,contract_change c,contract_info d
                                                where a.obj_id = b.obj_id 
                                                  and a.contract_change_id = c.contract_change_id(+)
                                                  and a.contract_id = d.contract_id
                                                  and a.delete_flag = 0 and a.k2_flag = 2
                                                  and substr(a.change_unit,1,instr(a.change_unit,'|')-1) = '{supply_id}'";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据ID获取合同联系单
        /// </summary>
        public DataTable GetCONTACT_FLOW_MByID(int contact_id)
        {
            // Returns the contact only when it is live and has k2_flag 2; otherwise the table is
            // empty. The change is an outer join.
            string strSql = $@"select b.obj_name,d.contract_display_id, c.contract_change_display_id, a.* 
                                                From contract_contact_flow a,cost_obj b,contract_change c,contract_info d
                                                where a.obj_id = b.obj_id 
                                                  and a.contract_change_id = c.contract_change_id(+)
                                                  and a.contract_id = d.contract_id
                                                  and a.delete_flag = 0 and a.k2_flag = 2
                                                  and contact_id = {contact_id}";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据ID获取指定联系单数据
        /// </summary>
        public DataTable GetCONTACT_FLOW_ZCByID(int contact_id)
        {
            // Inner joins to CONTRACT_CHANGE_DETAIL through CHANGE_GLIDENO and to CONTRACT_CHANGE,
            // so the row appears only when both are linked. The detail row must be live, but the
            // change's delete flag is not tested.
            string strSql = $@"SELECT
	                                            A.*,
	                                            B.OBJ_NAME,
	                                            B.OBJ_DISPLAY_ID,
	                                            C.LOGIN_NAME OPER_NAME,
	                                            D.CONTRACT_NAME,
	                                            D.CONTRACT_DISPLAY_ID,
	                                            E.UNIT_TYPE ,
												F.CONTRACT_CHANGE_DISPLAY_ID
                                            FROM
	                                            contract_contact_flow A,
	                                            COST_OBJ B,
	                                            BAS_USER C,
	                                            CONTRACT_INFO D,
	                                            CONTRACT_CHANGE_DETAIL E,
												CONTRACT_CHANGE F
                                            WHERE
	                                            A.OBJ_ID = B.OBJ_ID 
	                                            AND A.OPER_ID = C.USER_ID 
	                                            AND A.CONTRACT_ID = D.CONTRACT_ID 
	                                            AND A.CHANGE_GLIDENO = E.GLIDE_NO 
												and A.CONTRACT_CHANGE_ID = F.CONTRACT_CHANGE_ID
	                                            AND A.DELETE_FLAG = '0' 
	                                            AND B.DELETE_FLAG = '0' 
	                                            AND D.DELETE_FLAG = '0' 
	                                            AND E.DELETE_FLAG = '0' 
	                                            AND A.contact_id = {contact_id}";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }
    }
}
