/*
 * Handles the contract withholding rows in CONTRACT_WITHHOLD. Single-table reads and edits go
 * through Smark.Data Expression and DBContext. Joined lookups, filtered searches, counts and
 * paging build Oracle SQL text and run it through CommonDAL. Rows are soft-deleted: most reads
 * filter on DELETE_FLAG '0', and removal sets it to '1'. Workflow state is kept in K2_FLAG and
 * K2_TIME, which the approval methods overwrite, and the value '2' is singled out by several
 * queries. The object search and the party A search each have a _COUNT and a paged _FY variant,
 * and string arguments pass through EscapeSql before they are placed inside quoted SQL literals.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Smark.Data;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.DataAccess.Entities;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.CONTRACT
{
   /// <summary>
   /// 合同-扣款数据层
   /// </summary>
    public class WITHHOLDDAL
    {
        public WITHHOLDDAL()
        {
            // Every construction calls CommonDAL.InitConnection, ahead of any query this instance
            // makes.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
            // becomes a''b. Null stays null, and string.Format then writes it as empty text. Only
            // quotes are changed, so % and _ in search text still act as LIKE wildcards.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取最新的ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Reads NEXTVAL of the Oracle sequence S_CONTRACT_WITHHOLD from dual; each call uses
            // up one value, whether or not the caller saves a row with it.
            string strSQL = "select S_CONTRACT_WITHHOLD.NEXTVAL from dual";
            CommonDAL obj = new CommonDAL();
            // QueryResult gives a decimal, which is turned into text and then into an int, e.g.
            // 1234m becomes "1234" and then 1234. A value past the int range makes int.Parse throw
            // OverflowException.
            return int.Parse(obj.QueryResult<decimal>(strSQL).ToString());
        }
        /// <summary>
        /// 获得所有WITHHOLD
        /// </summary>
        /// <returns></returns>
        public IList<WITHHOLD> GetAllWITHHOLDList()
        {
            // Lists only rows that are not soft-deleted (DELETE_FLAG '0'); no ordering is added.
            Expression exp = (WITHHOLD.delete_flag == "0");
            return exp.List<WITHHOLD>();
        }


        /// <summary>
        /// 根据编号获得WITHHOLD
        /// </summary>
        /// <param name="withhold_id"></param>
        /// <returns></returns>
        public WITHHOLD GetWITHHOLDByID(int withhold_id)
        {
            // Both the id and DELETE_FLAG '0' must match, so a soft-deleted id is treated the same
            // as a missing one.
            Expression expression = WITHHOLD.withhold_id == withhold_id & WITHHOLD.delete_flag=="0";
            return expression.ListFirst<WITHHOLD>();
        }

        /// <summary>
        /// 更新WITHHOLD
        /// </summary>
        /// <param name="withhold"></param>
        /// <returns></returns>
        public int UpdateWITHHOLD(WITHHOLD withhold)
        {
            // Matches on the id alone, with no DELETE_FLAG check, so soft-deleted rows are updated
            // too. DELETE_FLAG, PROCESSID and WITHHOLD_ID are not among the assigned fields; the
            // id serves only as the match key.
            Expression expression = WITHHOLD.withhold_id == withhold.WITHHOLD_ID;
            // Edit applies the assignments in the lambda to the rows that match the expression,
            // and its int result is returned as is.
            return expression.Edit<WITHHOLD>(o =>
            {
                o.WITHHOLD_DISPLAY_ID = withhold.WITHHOLD_DISPLAY_ID;
                o.OBJ_ID = withhold.OBJ_ID;
                o.COMPANY_ID = withhold.COMPANY_ID;
                o.CONTRACT_ID = withhold.CONTRACT_ID;
                o.WITHHOLD_TYPE = withhold.WITHHOLD_TYPE;
                o.WITHHOLD_SUM = withhold.WITHHOLD_SUM;
                o.REMARK = withhold.REMARK;
                o.K2_FLAG = withhold.K2_FLAG;
                o.K2_TIME = withhold.K2_TIME;
                o.OPER_ID = withhold.OPER_ID;
                o.OPER_TIME = withhold.OPER_TIME;
                o.HTKQ_TYPE = withhold.HTKQ_TYPE;
            });
        }

        /// <summary>
        /// 工作流审批 以ID为查询条件
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalWITHHOLDByID(int id, string k2_flag, string k2_time)
        {
            // Overwrites only the workflow flag and time of one record by id, whatever its delete
            // flag is.
            Expression expression = WITHHOLD.withhold_id == id;
            return expression.Edit<WITHHOLD>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }
        /// <summary>
        /// 工作流审批 以合同ID为查询条件
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalWITHHOLDByCID(int id, string k2_flag, string k2_time)
        {
            // Updates all withholds of the contract except those whose K2_FLAG is already '2', so
            // rows in that state keep their flag and time. Soft-deleted rows are not excluded.
            Expression expression = WITHHOLD.contract_id == id & WITHHOLD.k2_flag != "2";
            return expression.Edit<WITHHOLD>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }
        /// <summary>
        /// 工作流审批 以ID为查询条件 回写FLOWID
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <param name="flowId"></param>
        /// <returns></returns>
        public int ApprovalWITHHOLDByID(int id, string k2_flag, string k2_time, string flowId)
        {
            // Works like the three-argument overload, and also stores the workflow process id in
            // PROCESSID.
            Expression expression = WITHHOLD.withhold_id == id;
            return expression.Edit<WITHHOLD>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
                o.PROCESSID = flowId;
            });
        }

        /// <summary>
        /// Changes only WITHHOLD_TYPE for the given id; no other column is assigned.
        /// </summary>
        public int UpdateWITHHOLDTYPEByID(int id,string withholdType)
        {
            Expression expression = WITHHOLD.withhold_id == id;
            return expression.Edit<WITHHOLD>(o =>
            {
                o.WITHHOLD_TYPE = withholdType;
            });
        }

        /// <summary>
        /// Builds one joined row for a withhold, with its cost object, its contract and the
        /// contract's type name and number. Contract nature, execute and cross flags and the
        /// partner units are returned as stored codes. The inner joins and the DELETE_FLAG checks
        /// on the withhold, the object and the contract mean that a missing or soft-deleted link
        /// gives an empty table, not a partial row.
        /// </summary>
        public DataTable GetWITHHOLD_K2ByID(int id)
        {
            string strSQL = string.Format(@"
                                            select t1.withhold_id,
                                                   t1.withhold_display_id,
                                                   t2.obj_display_id,
                                                   t2.obj_name,
                                                   t3.contract_display_id,
                                                   t3.contract_name,
                                                   t4.type_name contract_type,
                                                   t4.type_no contract_type_no,
                                                   t3.contract_nature,
                                                   t3.execute_flag final_flag,
                                                   t3.cross_flag,
                                                   t3.partnera_unit,
                                                   t3.partnerb_unit,
                                                   t3.partnerc_unit,
                                                   t3.contract_sum,
                                                   t1.withhold_type,
                                                   t1.withhold_sum,
                                                   t1.remark,
                                                   t1.htkq_type
                                              from contract_withhold t1, cost_obj t2, contract_info t3, bas_control_type t4
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_id = t3.contract_id
                                               and t3.contract_type = t4.type_no
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t1.withhold_id = {0}
                                            ", id);

            // Tables[0] is the query's single result set, and it may have no rows.
            return (new CommonDAL()).GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// Looks up the same withhold as GetWITHHOLD_K2ByID, but with display-ready values and the
        /// company code taken from cost_obj.ec_prj_sob. It also joins bas_company and
        /// bas_handling_type. A row appears only when HTKQ_TYPE matches a handling type with
        /// usable_flag '1' and item_flag '03' that belongs to the same management system as the
        /// object's company.
        /// </summary>
        public DataTable GetWITHHOLD_ECByID(int id)
        {
            // decode maps contract_nature 0 to 3 to labels and any other value to '-'.
            // execute_flag and cross_flag become 否 for 0 or null and 是 otherwise. For each partner
            // unit, the text after the first '|' is kept, e.g. 'A|B|C' gives 'B|C'; a value with
            // no '|' is kept whole, and null becomes '-'. htkq_type comes back as code|type_name.
            string strSQL = string.Format(@"select t1.withhold_id,
                                                   t1.withhold_display_id,
                                                   t2.obj_display_id,
                                                   t2.obj_name,
                                                   t3.contract_display_id,
                                                   t3.contract_name,
                                                   t4.type_no contract_type_no,
                                                   t4.type_name contract_type,
                                                   decode(t3.contract_nature,0,'直接合同',1,'三方合同',2,'补充合同',3,'备案合同','-') contract_nature,
                                                   decode(nvl(t3.execute_flag,0),0,'否','是') final_flag,
                                                   decode(nvl(t3.cross_flag,0),0,'否','是') cross_flag,
                                                   nvl(decode(INSTR(t3.partnera_unit,'|',1),0,t3.partnera_unit,SUBSTR(t3.partnera_unit,INSTR(t3.partnera_unit,'|',1)+1)),'-') partnera_unit,
                                                   nvl(decode(INSTR(t3.partnerb_unit,'|',1),0,t3.partnerb_unit,SUBSTR(t3.partnerb_unit,INSTR(t3.partnerb_unit,'|',1)+1)),'-') partnerb_unit,
                                                   nvl(decode(INSTR(t3.partnerc_unit,'|',1),0,t3.partnerc_unit,SUBSTR(t3.partnerc_unit,INSTR(t3.partnerc_unit,'|',1)+1)),'-') partnerc_unit,
                                                   t3.contract_sum,
                                                   t1.withhold_type,
                                                   t1.withhold_sum,
                                                   t1.remark,
                                                   t1.htkq_type||'|'||t6.type_name htkq_type,
                                                   t2.ec_prj_sob company_code
                                              from contract_withhold t1, cost_obj t2, contract_info t3, bas_control_type t4,bas_company t5,bas_handling_type t6
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_id = t3.contract_id
                                               and t3.contract_type = t4.type_no
                                               and t2.company_id = t5.company_id
                                               and t1.htkq_type = t6.type_no
                                               and t5.managementsystem = t6.managementsystemid
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t6.usable_flag = '1'
                                               and t6.item_flag = '03'
                                               and t1.withhold_id = {0}
                                            ", id);

            // Returns an empty table when the handling-type or any other join finds no match.
            return (new CommonDAL()).GetDataSet(strSQL).Tables[0];
        }


        /// <summary>
        /// 增加WITHHOLD
        /// </summary>
        /// <param name="withhold"></param>    
        /// <returns></returns>
        public int CreateWITHHOLD(WITHHOLD withhold)
        {
            // Sets DELETE_FLAG on the caller's own object before saving, so the saved record shows
            // up in the reads that filter on '0'.
            withhold.DELETE_FLAG = "0";
            // Saves the entity as passed; no WITHHOLD_ID is assigned here.
            return DBContext.Save(withhold);
        }

        /// <summary>
        /// 删除WITHHOLD
        /// </summary>
        /// <param name="withhold_idList"></param>
        /// <returns></returns>
        public int RemoveWITHHOLD(List<string> withhold_idList)
        {
            // The whole array of string ids is compared in one expression, so a single Edit call
            // covers all the listed ids. A null list throws at ToArray.
            Expression expression = WITHHOLD.withhold_id == withhold_idList.ToArray();
            return expression.Edit<WITHHOLD>(o =>
            {
                // Removal is a soft delete: the row stays in the table, and DELETE_FLAG '1' hides
                // it from the filtered reads.
                o.DELETE_FLAG = "1";
            }
            );
        }

        /// <summary>
        /// Single-id form of the soft delete above; it matches on the id without checking the
        /// current flag.
        /// </summary>
        public int RemoveWITHHOLD(int withhold_id)
        {
            Expression expression = WITHHOLD.withhold_id == withhold_id;
            return expression.Edit<WITHHOLD>(o =>
            {
                o.DELETE_FLAG = "1";
            }
            );
        }

        /// <summary>
        /// 根据标段ID查询扣款信息
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetWITHHOLDByOID(int obj_id, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            // Lists an object's withholds, joined with the object name, the operator login and
            // contract fields; the contract's cross and execute flags come back as CROSS_FLAG1 and
            // FINAL_FLAG1. The inner join to BAS_USER on OPER_ID leaves out withholds whose
            // operator has no user row. COST_OBJ has no DELETE_FLAG condition in this query.
            string strSQL = string.Format(@"SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   D.CONTRACT_DISPLAY_ID,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_TYPE,
                                                   D.CONTRACT_NATURE,
                                                   D.PARTNERA_UNIT,
                                                   D.PARTNERB_UNIT,
                                                   D.PARTNERC_UNIT,
                                                   D.CONTRACT_SUM,
                                                   D.CROSS_FLAG CROSS_FLAG1,
                                                   D.EXECUTE_FLAG FINAL_FLAG1
                                              FROM CONTRACT_WITHHOLD A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND A.OBJ_ID = {0}", obj_id);
            // Each optional filter is appended with a leading space and AND only when it is given,
            // so null or empty text means no filter.
            if (!string.IsNullOrEmpty(withhold_display_id))
            {
                strSQL += string.Format(" AND A.WITHHOLD_DISPLAY_ID LIKE '%{0}%'", EscapeSql(withhold_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSQL += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }
            // 0.0 means "no bound": start 100 with end 0 keeps sums >= 100 with no upper limit, so
            // a bound of exactly zero cannot be asked for. The double is written straight into the
            // SQL text.
            if (withhold_sum_start != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM >= {0}", withhold_sum_start);
            }
            if (withhold_sum_end != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM <= {0}", withhold_sum_end);
            }
            return (new CommonDAL()).GetDataSet(strSQL).Tables[0];
        }
        /// <summary>
        /// Counts the rows that GetWITHHOLDByOID would return, with the same joins and the same
        /// four optional filters; there is no wf_state filter here.
        /// </summary>
        public int GetWITHHOLDByOID_COUNT(int obj_id, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
           string strSQL = string.Format(@"SELECT count(*)
                                              FROM CONTRACT_WITHHOLD A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND A.OBJ_ID = {0}", obj_id);
            if (!string.IsNullOrEmpty(withhold_display_id))
            {
                strSQL += string.Format(" AND A.WITHHOLD_DISPLAY_ID LIKE '%{0}%'", EscapeSql(withhold_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSQL += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }
            if (withhold_sum_start != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM >= {0}", withhold_sum_start);
            }
            if (withhold_sum_end != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM <= {0}", withhold_sum_end);
            }
           DataTable dt = (new CommonDAL()).GetDataSet(strSQL).Tables[0];
           // Returns 0 when the result has no rows; otherwise the count in the first cell is
           // parsed from text.
           if (dt != null && dt.Rows.Count > 0)
           {
               return int.Parse(dt.Rows[0][0].ToString());
           }
           else
               return 0;
        }

        /// <summary>
        /// Paged form of GetWITHHOLDByOID, with an extra exact match on K2_FLAG when wf_state is
        /// given; pageindex counts from 1.
        /// </summary>
        public DataTable GetWITHHOLDByOID_FY(int obj_id, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end, string wf_state, int pageindex, int pagesize)
        {
            // Three nested selects are needed because Oracle assigns ROWNUM before ORDER BY within
            // one query. The innermost query filters and sorts, the middle one numbers rows as rn
            // and stops at the page end, and the outer one drops the rows before the page start.
            string strSQL = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   D.CONTRACT_DISPLAY_ID,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_TYPE,
                                                   D.CONTRACT_NATURE,
                                                   D.PARTNERA_UNIT,
                                                   D.PARTNERB_UNIT,
                                                   D.PARTNERC_UNIT,
                                                   D.CONTRACT_SUM,
                                                   D.CROSS_FLAG CROSS_FLAG1,
                                                   D.EXECUTE_FLAG FINAL_FLAG1
                                              FROM CONTRACT_WITHHOLD A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND A.OBJ_ID = {0}", obj_id);
            if (!string.IsNullOrEmpty(withhold_display_id))
            {
                strSQL += string.Format(" AND A.WITHHOLD_DISPLAY_ID LIKE '%{0}%'", EscapeSql(withhold_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSQL += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(wf_state))
            {
                // wf_state is compared for equality with K2_FLAG, not with LIKE.
                strSQL += string.Format(" and a.k2_flag = '{0}' ", EscapeSql(wf_state));
            }
            if (withhold_sum_start != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM >= {0}", withhold_sum_start);
            }
            if (withhold_sum_end != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM <= {0}", withhold_sum_end);
            }
            // ORDER BY closes the innermost query, so it must be appended after every filter and
            // before the paging wrapper.
            strSQL += " order by a.oper_time desc ";
            // {1} is the last row number of the page and {0} the count of rows before it, e.g.
            // pageindex 3 with pagesize 20 gives rn 41 to 60. Pageindex 0 gives ROWNUM <= 0, and
            // so an empty table.
            strSQL += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageindex - 1) * pagesize, pageindex * pagesize);
            return (new CommonDAL()).GetDataSet(strSQL).Tables[0];
        }

        /// <summary>
        /// 根据供应商名称查询扣款信息
        /// </summary>
        /// <param name="partnera_unit"></param>
        /// <returns></returns>
        public DataTable GetWITHHOLDByPARTNERA_UNIT(string partnera_unit, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            // Has the same result columns as GetWITHHOLDByOID, but selects by a substring of the
            // contract's party A unit instead of an object id. Because LIKE '%...%' is always
            // added, a null or empty partnera_unit matches every contract whose party A unit is
            // not null.
            string strSQL = string.Format(@"SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   D.CONTRACT_DISPLAY_ID,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_TYPE,
                                                   D.CONTRACT_NATURE,
                                                   D.PARTNERA_UNIT,
                                                   D.PARTNERB_UNIT,
                                                   D.PARTNERC_UNIT,
                                                   D.CONTRACT_SUM,
                                                   D.CROSS_FLAG CROSS_FLAG1,
                                                   D.EXECUTE_FLAG FINAL_FLAG1
                                              FROM CONTRACT_WITHHOLD A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND d.partnera_unit like '%{0}%'", EscapeSql(partnera_unit));
            // The optional filters follow the same rules as in GetWITHHOLDByOID, with 0.0 and
            // empty text meaning no filter.
            if (!string.IsNullOrEmpty(withhold_display_id))
            {
                strSQL += string.Format(" AND A.WITHHOLD_DISPLAY_ID LIKE '%{0}%'", EscapeSql(withhold_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSQL += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }
            if (withhold_sum_start != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM >= {0}", withhold_sum_start);
            }
            if (withhold_sum_end != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM <= {0}", withhold_sum_end);
            }
            return (new CommonDAL()).GetDataSet(strSQL).Tables[0];
        }
        /// <summary>
        /// Paged form of the party A search. It is built like GetWITHHOLDByOID_FY, with the
        /// optional K2_FLAG match, a descending oper_time order inside, and the ROWNUM wrapper
        /// outside.
        /// </summary>
        public DataTable GetWITHHOLDByPARTNERA_UNIT_FY(string partnera_unit, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end, string wf_state, int pageindex, int pagesize)
        {
            string strSQL = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   D.CONTRACT_DISPLAY_ID,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_TYPE,
                                                   D.CONTRACT_NATURE,
                                                   D.PARTNERA_UNIT,
                                                   D.PARTNERB_UNIT,
                                                   D.PARTNERC_UNIT,
                                                   D.CONTRACT_SUM,
                                                   D.CROSS_FLAG CROSS_FLAG1,
                                                   D.EXECUTE_FLAG FINAL_FLAG1
                                              FROM CONTRACT_WITHHOLD A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND d.partnera_unit like '%{0}%'", EscapeSql(partnera_unit));
            if (!string.IsNullOrEmpty(withhold_display_id))
            {
                strSQL += string.Format(" AND A.WITHHOLD_DISPLAY_ID LIKE '%{0}%'", EscapeSql(withhold_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSQL += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(wf_state))
            {
                strSQL += string.Format(" and a.k2_flag = '{0}' ", EscapeSql(wf_state));
            }
            if (withhold_sum_start != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM >= {0}", withhold_sum_start);
            }
            if (withhold_sum_end != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM <= {0}", withhold_sum_end);
            }
            strSQL += "  order by a.oper_time desc ";
            // Same paging window as GetWITHHOLDByOID_FY, e.g. pageindex 2 with pagesize 10 gives
            // rows 11 to 20.
            strSQL += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageindex - 1) * pagesize, pageindex * pagesize);
            return (new CommonDAL()).GetDataSet(strSQL).Tables[0];
        }
        /// <summary>
        /// Counts with the party A substring match and the four optional filters of
        /// GetWITHHOLDByPARTNERA_UNIT; there is no wf_state condition.
        /// </summary>
        public int GetWITHHOLDByPARTNERA_UNIT_COUNT(string partnera_unit, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            string strSQL = string.Format(@"SELECT count(*)
                                              FROM CONTRACT_WITHHOLD A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND d.partnera_unit like '%{0}%'", EscapeSql(partnera_unit));
            if (!string.IsNullOrEmpty(withhold_display_id))
            {
                strSQL += string.Format(" AND A.WITHHOLD_DISPLAY_ID LIKE '%{0}%'", EscapeSql(withhold_display_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSQL += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }
            if (withhold_sum_start != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM >= {0}", withhold_sum_start);
            }
            if (withhold_sum_end != 0.0)
            {
                strSQL += string.Format(" AND A.WITHHOLD_SUM <= {0}", withhold_sum_end);
            }
            // Falls back to 0 when no row comes back; otherwise the single count is parsed from
            // its text.
            DataTable dt = (new CommonDAL()).GetDataSet(strSQL).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
                return 0;
        }

        /// <summary>
        /// 按照合同编号查询扣款
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="withhold_display_id"></param>
        /// <returns></returns>
        public DataTable GetWITHHOLDByCID(int contract_id, string withhold_display_id)
        {
            // Lists withholds not yet linked to a request pay, for a contract itself or for
            // contracts whose main_contract_id points to it with EXECUTE_FLAG '0'. {0} appears
            // twice, so one id serves both conditions. A row also needs K2_FLAG '2', or K2_FLAG
            // '0' with SOURCE '1'. It must have no non-deleted row in
            // contract_requestpay_withhold; inside that subquery, b names the link table, not
            // contract_info.
            string strSQL = string.Format(@"SELECT a.withhold_id, a.withhold_display_id, a.withhold_type, a.withhold_sum
                                              FROM CONTRACT_WITHHOLD A, contract_info b
                                             WHERE a.contract_id = b.contract_id 
                                               AND A.DELETE_FLAG='0'
                                               AND (a.contract_id = {0} or (b.main_contract_id = {0} and b.EXECUTE_FLAG = '0' ))
                                               and (a.k2_flag = '2' or (a.k2_flag='0' and a.source='1'))
                                               and not exists(select 1 from contract_requestpay_withhold b where b.withhold_id = a.withhold_id and b.delete_flag = 0)
                                               ", contract_id);
            if (!string.IsNullOrEmpty(withhold_display_id))
            {
                // An optional substring match on the display id, with quotes doubled first.
                strSQL += string.Format(" AND A.WITHHOLD_DISPLAY_ID LIKE '%{0}%'", EscapeSql(withhold_display_id));
            }
            return (new CommonDAL()).GetDataSet(strSQL).Tables[0];
        }
        /// <summary>
        /// 根据拨款id 查询可修改的扣款信息
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetWITHHOLDBYREQUESTPAYID(string contract_id, string obj_id)
        {
            // Selects by object id and contract id, not by request pay id. It returns the
            // withholds linked through contract_requestpay_withhold to any request pay of that
            // object and contract, with DELETE_FLAG '0' in all three tables. Both ids arrive as
            // strings and are compared as quoted literals. A withhold linked to more than one such
            // request pay appears once per link.
            string strSQL = string.Format(@"select b.* from contract_requestpay a,contract_withhold b ,contract_requestpay_withhold c
                                        where a.obj_id='{0}' 
                                        and a.requestpay_id = c.requestpay_id
                                        and b.withhold_id = c.withhold_id
                                        and a.delete_flag ='0' 
                                        and b.delete_flag ='0'
                                        and c.delete_flag ='0'
                                        and a.contract_id = '{1}'", EscapeSql(obj_id), EscapeSql(contract_id));
            return (new CommonDAL()).GetDataSet(strSQL).Tables[0];
        }
        public int UpdateWITHHOLDByCID(string requestpay_id)
        {
            // The parameter is a request pay id, not a contract id. Sets K2_FLAG to 2 on every
            // withhold linked to that request pay, whatever the DELETE_FLAG of the link or
            // withhold rows, and returns ExeSQLOperate's int result as is.
            string strSQL = string.Format(@"update CONTRACT_WITHHOLD set k2_flag = 2 where withhold_id in (select t.withhold_id from CONTRACT_REQUESTPAY_WITHHOLD t where t.requestpay_id = '{0}')", EscapeSql(requestpay_id));
            return (new CommonDAL()).ExeSQLOperate(strSQL);
        }
    }
}
