using System;
using System.Data;
using System.Data.OracleClient;
using System.Collections.Generic;
using Smark.Data;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.DAL.CONTRACT
{
    //合同变更DAL类
    public class CHANGEDAL
    {
        /// <summary>
        /// Every construction calls CommonDAL.InitConnection before any query runs, so each method
        /// here relies on that static connection setup having happened through this constructor.
        /// </summary>
        public CHANGEDAL()
        {
            CommonDAL.InitConnection();
        }

        #region 合同变更
        //获取序列
        public int GetSequence()
        { 
            // Reading NEXTVAL uses up one value of the Oracle sequence S_CONTRACT_CHANGE on every
            // call, even if the caller never saves a record with it, so the numbers handed out can
            // have gaps.
            string strSQL = "select S_CONTRACT_CHANGE.NEXTVAL from dual";
            // The decimal from QueryResult is turned into text and parsed back to int; for example
            // a NEXTVAL of 42 becomes "42" and then 42, and int.Parse throws OverflowException
            // once the sequence passes Int32.MaxValue.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSQL).ToString());
        }

        //加载所有的合同变更
        public IList<CHANGE> GetAllCHANGEList()
        {
            // Rows are soft-deleted by setting DELETE_FLAG to "1", so only rows still marked "0"
            // are listed.
            return (CHANGE.delete_flag == "0").List<CHANGE>();
        }

        //根据ID加载一个合同变更
        public CHANGE GetCHANGEByID(int contract_change_id)
        {
            // The & joins both conditions, so a row whose id matches but which is soft-deleted is
            // not returned.
            return (CHANGE.contract_change_id == contract_change_id & CHANGE.delete_flag == "0").ListFirst<CHANGE>();
        }

        //修改合同变更
        public int UpdateCHANGE(CHANGE change)
        {
            // The condition matches on the id alone and does not check DELETE_FLAG, so a
            // soft-deleted row is updated too.
            return (CHANGE.contract_change_id == change.CONTRACT_CHANGE_ID)
                .Edit<CHANGE>(o =>
                {
                    // Every listed column is overwritten with the incoming value, including nulls.
                    // PROCESSID, DELETE_FLAG and the id are not in the list, so they keep their
                    // stored values.
                    o.CONTRACT_CHANGE_DISPLAY_ID = change.CONTRACT_CHANGE_DISPLAY_ID;
                    o.CONTRACT_CHANGE_NAME = change.CONTRACT_CHANGE_NAME;
                    o.CONTRACT_CHANGE_TYPE = change.CONTRACT_CHANGE_TYPE;
                    o.CONTRACT_CHANGE_REASON = change.CONTRACT_CHANGE_REASON;
                    o.OBJ_ID = change.OBJ_ID;
                    o.STAGE = change.STAGE;
                    o.CHANGE_DECLEAR_SUM = change.CHANGE_DECLEAR_SUM;
                    o.K2_FLAG = change.K2_FLAG;
                    o.K2_TIME = change.K2_TIME;
                    o.K2_SUM = change.K2_SUM;
                    o.CONFIRM_FLAG = change.CONFIRM_FLAG;
                    o.CONFIRM_TIME = change.CONFIRM_TIME;
                    o.CONFIRM_SUM_FLAG = change.CONFIRM_SUM_FLAG;
                    o.CONFIRM_SUM_TIME = change.CONFIRM_SUM_TIME;
                    o.CONFIRM_SUM = change.CONFIRM_SUM;
                    o.REMARK = change.REMARK;
                    o.OPER_ID = change.OPER_ID;
                    o.OPER_TIME = change.OPER_TIME;
                    o.PROFESSIONAL = change.PROFESSIONAL;
                    o.REASONTYPE = change.REASONTYPE;
                    o.CHANGE_UNIT = change.CHANGE_UNIT;
                    o.CHANGE_RANGE = change.CHANGE_RANGE;
                    o.COST_VEST = change.COST_VEST;
                    o.FEE_RETURN = change.FEE_RETURN;
                    o.FEE_ADD = change.FEE_ADD;
                    o.PROCESS_IMPACT = change.PROCESS_IMPACT;
                    o.GH_FLAG = change.GH_FLAG;
                    o.SYQK = change.SYQK;
                    o.SYJE = change.SYJE;
                    o.XMSP = change.XMSP;
                });
        }

        //添加合同变更信息
        public int CreateCHANGE(CHANGE change)
        {
            // New records start as not deleted, so every query in this class that filters on
            // delete_flag '0' can see them. No id is assigned here, so the caller must set
            // CONTRACT_CHANGE_ID before saving.
            change.DELETE_FLAG = "0";
            // The int returned is whatever DBContext.Save reports.
            return DBContext.Save(change);
        }

        //合同变更K2审批
        public int ApprovalCHANGEByID(int id, string k2_flag, string k2_time)
        {
            // Only the two workflow columns change, and the time is stored as the string passed
            // in. Like UpdateCHANGE, the match ignores DELETE_FLAG.
            return (CHANGE.contract_change_id == id)
                .Edit<CHANGE>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                });
        }

        //合同变更K2审批，同时更新processid
        public int ApprovalCHANGEByID(int id, string k2_flag, string k2_time, string processid)
        {
            // Same as the two-argument overload, but it also records the workflow process id. That
            // column is never written by UpdateCHANGE, so this overload is the only place in this
            // class that sets it.
            return (CHANGE.contract_change_id == id)
                .Edit<CHANGE>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                    o.PROCESSID = processid;
                });
        }

        //合同变更K2审批通过，设计变更金额
        public int ApprovalCHANGESUMByID(int id, double change_declear_sum, double fee_return, double fee_add, string cost_vest, string reasontype)
        {
            // Only these five columns change. Other sums such as K2_SUM and CONFIRM_SUM keep their
            // stored values.
            return (CHANGE.contract_change_id == id)
                .Edit<CHANGE>(o =>
                {
                    o.CHANGE_DECLEAR_SUM = change_declear_sum;
                    o.FEE_ADD = fee_add;
                    o.FEE_RETURN = fee_return;
                    o.COST_VEST = cost_vest;
                    o.REASONTYPE = reasontype;
                });
        }

        //根据ID获取合同变更
        public DataTable GetCHANGE_K2ByID(int id)
        {
            // The inner join with cost_obj and both delete_flag checks mean the table is empty
            // when either the change or its cost object is soft-deleted. Here xmsp is returned as
            // a raw code, while syqk is turned into a label, with '-' for any other value
            // including null.
            string strSQL = string.Format(@"select t1.contract_change_id,
                                                   t2.obj_display_id,
                                                   t2.obj_name,
                                                   t1.contract_change_type,
                                                   t1.contract_change_display_id,
                                                   t1.remark,
                                                   t1.professional,
                                                   t1.reasontype,
                                                   t1.change_unit,
                                                   t1.contract_change_reason,
                                                   t1.change_range,
                                                   t1.cost_vest,
                                                   t1.stage,
                                                   t1.process_impact,
                                                   t1.change_declear_sum,
                                                   t1.fee_return,
                                                   t1.fee_add,
                                                   t1.xmsp,
                                                   --decode(t1.xmsp,0,'否',1,'是','-') xmsp,
                                                   decode(t1.syqk,0,'不产生增量收益',1,'产生增量收益','-') syqk,
                                                   t1.syje
                                              from contract_change t1, cost_obj t2
                                             where t1.obj_id = t2.obj_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t1.contract_change_id = {0}
                                            ", id);

            // The id is an int placed straight into the SQL text. The first table of the result is
            // returned, and it holds zero rows or one row per matching join row.
            return new CommonDAL().GetDataSet(strSQL).Tables[0];
        }

        //根据ID获取合同变更
        public DataTable GetCHANGE_ECByID(int id)
        {
            // Unlike the K2 version, this query turns the codes for type, stage, xmsp and syqk
            // into text labels, with '-' for any unmatched value. It also maps the reasontype text
            // '其他' to '其它' and passes every other value through unchanged.
            string strSQL = string.Format(@"select t1.contract_change_id,
                                                t2.obj_display_id,
                                                t2.obj_name,
                                                decode(t1.contract_change_type,0,'设计变更',1,'现场签证',2,'事务类','-') contract_change_type,
                                                t1.contract_change_display_id,
                                                t1.remark,
                                                t1.professional,
                                                decode(t1.reasontype,'其他','其它',t1.reasontype) reasontype,
                                                t1.change_unit,
                                                t1.contract_change_reason,
                                                t1.change_range,
                                                t1.cost_vest,
                                                decode(t1.stage,0,'未进行施工',1,'正在进行施工',2,'已完成施工','-') stage,
                                                t1.process_impact,
                                                t1.change_declear_sum,
                                                t1.fee_return,
                                                t1.fee_add,
                                                decode(t1.xmsp,0,'不需项目设计审批',1,'需项目设计审批','-') xmsp,
                                                decode(t1.syqk,0,'不产生增量收益',1,'产生增量收益','-') syqk,
                                                t1.syje,
                                                t2.ec_prj_sob company_code
                                            from contract_change t1, cost_obj t2,bas_company t3
                                            where t1.obj_id = t2.obj_id
                                            and t2.company_id = t3.company_id
                                            and t1.delete_flag = '0'
                                            and t2.delete_flag = '0'
                                            and t1.contract_change_id = {0}
                                            ", id);

            // bas_company adds no columns, but the join to it still drops the row when the cost
            // object's company_id has no matching company.
            return new CommonDAL().GetDataSet(strSQL).Tables[0];
        }

        //根据ID列表，删除合同变更
        public int RemoveCHANGE(List<string> contract_change_idList)
        {
            // The string ids are compared to the id column as one array, so a single Edit sets the
            // flag on every matched row. This is a soft delete: the rows stay in the table.
            return (CHANGE.contract_change_id == contract_change_idList.ToArray())
                .Edit<CHANGE>(o =>
                {
                    // Marking the rows "1" hides them from every read query in this class, since
                    // each one filters on delete_flag '0'.
                    o.DELETE_FLAG = "1";
                });
        }

        //根据ID删除合同变更
        public int RemoveCHANGE(int contract_change_id)
        {
            // This is the single-id form of the soft delete above. The match does not check
            // whether the row is already deleted.
            return (CHANGE.contract_change_id == contract_change_id)
                .Edit<CHANGE>(o =>
                {
                    o.DELETE_FLAG = "1";
                });
        }

        //根据条件获取合同变更
        public DataTable GetCHANGEByOID(int obj_id, string contract_change_display_id, string remark, string contract_change_type, string wf_state, string user_id)
        {
            // obj_id is an int placed into the SQL text as is. Rows are kept only when the
            // operator user and the cost object both exist and are not deleted.
            string strSQL = string.Format(@"select a.*, b.login_name as oper_name, c.obj_name, c.cost_manage
                                          from CONTRACT_CHANGE a, bas_user b, cost_obj c
                                         where a.oper_id = b.user_id
                                           and a.obj_id = c.obj_id
                                           and a.delete_flag='0'
                                           and b.delete_flag='0'
                                           and c.delete_flag='0'
                                           and a.obj_id = {0}
                                            ", obj_id);

            // Each text filter is a substring match. Empty or null arguments add no condition, and
            // SafeSql doubles any single quote so the value stays inside its quoted literal.
            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                strSQL += string.Format(" and a.contract_change_display_id like '%{0}%'", SafeSql(contract_change_display_id));
            }
            if (!string.IsNullOrEmpty(remark))
            {
                strSQL += string.Format(" and a.remark like '%{0}%'", SafeSql(remark));
            }
            if (!string.IsNullOrEmpty(contract_change_type))
            {
                strSQL += string.Format(" and a.contract_change_type like '%{0}%'", SafeSql(contract_change_type));
            }
            // wf_state "0" picks rows waiting on this user: gh_flag '0' where the user is the
            // operator, or gh_flag '1' where the user is the object's cost_manage. Values other
            // than "0" and "1" add no filter.
            if (wf_state == "0")
            {
                strSQL += string.Format(" and (( a.gh_flag='0' and a.oper_id='{0}') or ( a.gh_flag='1' and c.cost_manage='{0}')) ", SafeSql(user_id));
            }
            // wf_state "1" moves each stage up by one: gh_flag '1' where the user is the operator,
            // or gh_flag '2' where the user is cost_manage.
            if (wf_state == "1")
            {
                strSQL += string.Format(" and (( a.gh_flag='1' and a.oper_id='{0}') or ( a.gh_flag='2' and c.cost_manage='{0}')) ", SafeSql(user_id));
            }

            return new CommonDAL().GetDataSet(strSQL).Tables[0];
        }

        //根据条件获取合同变更---分页
        public DataTable GetCHANGEByOID_FY(int obj_id, string contract_change_display_id, string remark, string contract_change_type, string wf_state, string user_id, string TSZT, string DATE_BEGIN, string DATE_END, string contract_id, int pageindex, int pagesize)
        {
            // GENERATE_FLAG is worked out per change from its non-deleted detail rows. With no
            // rows, or only null flags, the count is 0 and the result is 0. Otherwise it is 1 only
            // when the count equals the sum: flags 1,1,1 give count 3 and sum 3, so 1, while flags
            // 1,0,1 give count 3 and sum 2, so 0.
            string strSQL = string.Format(@"SELECT
	                                            t.CONTRACT_CHANGE_ID,
	                                            t.DELETE_FLAG,
	                                            t.CONTRACT_CHANGE_DISPLAY_ID,
	                                            t.CONTRACT_CHANGE_NAME,
	                                            t.CONTRACT_CHANGE_TYPE,
	                                            t.CONTRACT_CHANGE_REASON,
	                                            t.OBJ_ID,
	                                            t.STAGE,
	                                            t.CHANGE_DECLEAR_SUM,
	                                            t.K2_FLAG,
	                                            t.K2_TIME,
	                                            t.K2_SUM,
	                                            t.CONFIRM_FLAG,
	                                            t.CONFIRM_TIME,
	                                            t.CONFIRM_SUM_FLAG,
	                                            t.CONFIRM_SUM_TIME,
	                                            t.CONFIRM_SUM,
	                                            t.REMARK,
	                                            t.OPER_ID,
	                                            t.OPER_TIME,
	                                            t.PROFESSIONAL,
	                                            t.CHANGE_UNIT,
	                                            t.CHANGE_RANGE,
	                                            t.COST_VEST,
	                                            t.FEE_RETURN,
	                                            t.FEE_ADD,
	                                            t.PROCESS_IMPACT,
	                                            t.GH_FLAG,
	                                            t.REASONTYPE,
	                                            t.XMSP,
	                                            t.SYQK,
	                                            t.SYJE,
	                                            t.PROCESSID,
	                                            case count(t1.GENERATE_FLAG) when 0 then 0 else (CASE count(t1.GENERATE_FLAG) WHEN NVL(sum(t1.GENERATE_FLAG),0) THEN 1 ELSE 0 END) end GENERATE_FLAG,
	                                            t3.login_name AS oper_name,
	                                            t2.obj_name,
	                                            t2.cost_manage 
                                            FROM
	                                            CONTRACT_CHANGE t
	                                            LEFT JOIN CONTRACT_CHANGE_DETAIL t1 ON t.CONTRACT_CHANGE_ID = t1.CONTRACT_CHANGE_ID AND t1.DELETE_FLAG = 0
	                                            JOIN COST_OBJ t2 ON t.OBJ_ID = t2.OBJ_ID AND t2.DELETE_FLAG = 0
	                                            JOIN BAS_USER t3 ON t.OPER_ID = t3.USER_ID AND t3.DELETE_FLAG = 0 
                                            WHERE
	                                            t.DELETE_FLAG = 0 
	                                            AND t.OBJ_ID = {0}
                                            ", obj_id);

            // t1 comes from a LEFT JOIN, but this WHERE condition drops the changes that have no
            // detail row for the contract. GENERATE_FLAG is then computed only from that
            // contract's detail rows.
            if (!string.IsNullOrEmpty(contract_id))
            {
                strSQL += string.Format(" and t1.contract_id = '{0}'", SafeSql(contract_id));
            }
            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                strSQL += string.Format(" and t.contract_change_display_id like '%{0}%'", SafeSql(contract_change_display_id));
            }
            // In this method the remark argument is matched against CONTRACT_CHANGE_REASON, not
            // the remark column that GetCHANGEByOID searches.
            if (!string.IsNullOrEmpty(remark))
            {
                strSQL += string.Format(" and t.CONTRACT_CHANGE_REASON like '%{0}%'", SafeSql(remark));
            }
            if (!string.IsNullOrEmpty(contract_change_type))
            {
                strSQL += string.Format(" and t.contract_change_type like '%{0}%'", SafeSql(contract_change_type));
            }
            // Here wf_state is compared with k2_flag directly, not used for the gh_flag rules in
            // GetCHANGEByOID.
            if (!string.IsNullOrEmpty(wf_state))
            {
                strSQL += string.Format(" and t.k2_flag = '{0}' ", SafeSql(wf_state));
            }
            // The date bounds are inclusive and are compared to OPER_TIME as the quoted text the
            // caller passes.
            if (!string.IsNullOrEmpty(DATE_BEGIN))
            {
                strSQL += string.Format(" and t.OPER_TIME>='{0}'", SafeSql(DATE_BEGIN));
            }
            if (!string.IsNullOrEmpty(DATE_END))
            {
                strSQL += string.Format(" and t.OPER_TIME<='{0}'", SafeSql(DATE_END));
            }
            // The GROUP BY lists every selected column that is not an aggregate, which is required
            // for the count and sum in GENERATE_FLAG. Any column added to the SELECT must be added
            // here too.
            strSQL += @"GROUP BY
	                    t.CONTRACT_CHANGE_ID,
	                    t.DELETE_FLAG,
	                    t.CONTRACT_CHANGE_DISPLAY_ID,
	                    t.CONTRACT_CHANGE_NAME,
	                    t.CONTRACT_CHANGE_TYPE,
	                    t.CONTRACT_CHANGE_REASON,
	                    t.OBJ_ID,
	                    t.STAGE,
	                    t.CHANGE_DECLEAR_SUM,
	                    t.K2_FLAG,
	                    t.K2_TIME,
	                    t.K2_SUM,
	                    t.CONFIRM_FLAG,
	                    t.CONFIRM_TIME,
	                    t.CONFIRM_SUM_FLAG,
	                    t.CONFIRM_SUM_TIME,
	                    t.CONFIRM_SUM,
	                    t.REMARK,
	                    t.OPER_ID,
	                    t.OPER_TIME,
	                    t.PROFESSIONAL,
	                    t.CHANGE_UNIT,
	                    t.CHANGE_RANGE,
	                    t.COST_VEST,
	                    t.FEE_RETURN,
	                    t.FEE_ADD,
	                    t.PROCESS_IMPACT,
	                    t.GH_FLAG,
	                    t.REASONTYPE,
	                    t.XMSP,
	                    t.SYQK,
	                    t.SYJE,
	                    t.PROCESSID,
	                    t3.login_name,
	                    t2.obj_name,
	                    t2.cost_manage";

            // Sorting has to happen in the innermost query. Oracle assigns ROWNUM before an ORDER
            // BY at the same level, so the paging wrappers below can only number rows that are
            // already sorted.
            strSQL += " order by t.oper_time desc ";

            // When TSZT is given, rows are filtered on the computed GENERATE_FLAG before paging,
            // so page sizes count only the filtered rows.
            if (!string.IsNullOrEmpty(TSZT))
            {
                strSQL = string.Format("SELECT * FROM (SELECT ROWNUM rn,A.* FROM (select * From ({0}) where GENERATE_FLAG = '{1}') a WHERE ROWNUM <={3} ) B WHERE rn>{2}", strSQL, SafeSql(TSZT), (pageindex - 1) * pagesize, pageindex * pagesize);
            }
            else
            {
                // Pages are 1-based: pageindex 2 with pagesize 20 keeps ROWNUM up to 40 and then
                // rn above 20, which gives rows 21 to 40. A pageindex of 0 makes the upper bound
                // 0, so no rows come back.
                strSQL = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM ({0}) a WHERE ROWNUM <={2} ) B WHERE rn>{1}", strSQL, (pageindex - 1) * pagesize, pageindex * pagesize);
            }

            return new CommonDAL().GetDataSet(strSQL).Tables[0];
        }

        //根据合同ID获取合同变更
        public DataTable GetCHANGEByOID_TZ(int contract_id)
        {
            // A change is listed when any detail row, whatever its delete_flag, refers to the
            // contract. CHANGE_DECLEAR_SUM adds up all the change's non-deleted detail rows across
            // every contract. CHANGE_DECLEAR_SUM_C is only this contract's part: it is null-padded
            // on other contracts' rows, and max picks the value. For example, details of 100 and
            // 50 for contract 5 plus 30 for contract 9 give 180 and 150.
            string strSQL = string.Format(@"SELECT 
                                                t.k2_flag,
                                                t.contract_change_display_id,
                                                t.REMARK,
                                                t.PROFESSIONAL,    
                                                t1.contract_change_id,
                                                SUM(t1.share_fee) AS CHANGE_DECLEAR_SUM,
                                                max(t2.share_fee) AS CHANGE_DECLEAR_SUM_C,
                                                t3.login_name OPER_NAME,
                                                t.oper_time
                                            FROM 
                                                CONTRACT_CHANGE t
                                                JOIN CONTRACT_CHANGE_DETAIL t1 ON t.contract_change_id = t1.contract_change_id and t1.delete_flag = 0
                                                left JOIN (select contract_id,contract_change_id,sum(share_fee) share_fee from CONTRACT_CHANGE_DETAIL where delete_flag = 0 and contract_id = {0} group by contract_id,contract_change_id) t2 ON t1.contract_id = t2.contract_id and t.contract_change_id = t2.contract_change_id
                                                join bas_user t3 on t.oper_id = t3.user_id
                                            WHERE 
                                                t.delete_flag = 0
                                                AND t.contract_change_id IN (SELECT contract_change_id FROM CONTRACT_CHANGE_DETAIL WHERE contract_id = {0})
                                            GROUP BY t.k2_flag,
                                                t.contract_change_display_id,
                                                t.REMARK,
                                                t.PROFESSIONAL,
                                                t1.contract_change_id,    
                                                t3.login_name,
                                                t.oper_time", contract_id);

            // The result has one row per change and grouping key, with no paging.
            return new CommonDAL().GetDataSet(strSQL).Tables[0];
        }

        //根据条件获取合同变更的数量
        public int GetCHANGEByOID_COUNT(int obj_id, string contract_change_display_id, string remark, string contract_change_type, string wf_state, string user_id)
        {
            // The joins and filters match GetCHANGEByOID, except for wf_state, so this count can
            // serve as a total next to those rows.
            string strSQL = string.Format(@"select count(*)
                                          from CONTRACT_CHANGE a, bas_user b, cost_obj c
                                         where a.oper_id = b.user_id
                                           and a.obj_id = c.obj_id
                                           and a.delete_flag='0'
                                           and b.delete_flag='0'
                                           and c.delete_flag='0'
                                           and a.obj_id = {0}
                                            ", obj_id);

            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                strSQL += string.Format(" and a.contract_change_display_id like '%{0}%'", SafeSql(contract_change_display_id));
            }
            if (!string.IsNullOrEmpty(remark))
            {
                strSQL += string.Format(" and a.remark like '%{0}%'", SafeSql(remark));
            }
            if (!string.IsNullOrEmpty(contract_change_type))
            {
                strSQL += string.Format(" and a.contract_change_type like '%{0}%'", SafeSql(contract_change_type));
            }
            // Here wf_state is matched against k2_flag, as in the paged query, and not through
            // GetCHANGEByOID's gh_flag and user rules. The counts can therefore differ for the
            // same arguments.
            if (!string.IsNullOrEmpty(wf_state))
            {
                strSQL += string.Format(" and a.k2_flag = '{0}' ", SafeSql(wf_state));
            }

            DataTable dt = new CommonDAL().GetDataSet(strSQL).Tables[0];
            // count(*) always gives exactly one row, so the 0 fallback only covers a null or empty
            // table from GetDataSet.
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            return 0;
        }

        //根据OID, CONTRACT_ID获取合同变更
        public DataTable GetCHANGEByOCID(int obj_id, int contract_id)
        {
            // A change is included only when at least one non-deleted detail row links it to the
            // given contract. The EXISTS check returns each change once, however many such detail
            // rows it has.
            string strSQL = string.Format(@"select a.*, b.login_name as oper_name, c.obj_name, c.cost_manage
                                          from CONTRACT_CHANGE a, bas_user b, cost_obj c
                                         where a.oper_id = b.user_id
                                           and a.obj_id = c.obj_id
                                           and a.delete_flag='0'
                                           and b.delete_flag='0'
                                           and c.delete_flag='0'
                                           and a.obj_id = {0}
                                           and exists (select 1 from contract_change_detail d
                                                        where d.contract_change_id = a.contract_change_id
                                                          and d.delete_flag = '0'
                                                          and d.contract_id = {1})
                                            ", obj_id, contract_id);

            return new CommonDAL().GetDataSet(strSQL).Tables[0];
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so a text value can be placed inside a '...' SQL literal: for
        /// example O'Neil becomes O''Neil. A null input stays null, which string.Format writes as
        /// empty text.
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
