/*
 * Reads and writes fee approval flow records in the CONTRACT_FEE_APPROVAL_FLOW table, using two
 * styles of access: Smark.Data Expression queries (List, ListFirst, Edit, DBContext.Save) for
 * single-table work, and hand-built Oracle SQL run through CommonDAL.GetDataSet for joins with
 * COST_OBJ, BAS_USER, CONTRACT_INFO and the plan tables. Records are never physically removed;
 * DELETE_FLAG "0" marks a live row and the remove methods set it to "1", so almost every read
 * filters on '0'. The paged search and the count method apply the same joins and filters, so a
 * caller can pair them to build a page and a total. The approval methods move K2_FLAG, GH_FLAG,
 * K2_TIME and PROCESSID through their states by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using Smark.Data;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.DataAccess.Entities;
using Smark.Data.Mappings;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// Holds no fields; every method builds its own Expression or SQL string and, for raw SQL, a
    /// new CommonDAL, so instances keep no state between calls.
    /// </summary>
    public class FEE_APPROVAL_FLOWDAL
    {
        /// <summary>
        /// Runs CommonDAL.InitConnection on every construction, before any query this instance
        /// issues through Expression, DBContext or CommonDAL.
        /// </summary>
        public FEE_APPROVAL_FLOWDAL()
        {
            CommonDAL.InitConnection();
        }

        #region SQL字符串转义
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始字符串</param>
        /// <returns>转义后的字符串</returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so that a value placed between quotes in a SQL literal
            // stays one literal, e.g. ab'c becomes ab''c. A null input comes back as null, which
            // string.Format then renders as empty text. The LIKE wildcards % and _ are left as
            // they are, so in the search filters they still act as wildcards.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 得到当前序列
        /// <summary>
        /// 得到当前序列
        /// </summary>
        /// <returns>返回当前序列</returns>
        public int GetSequence()
        {
            // Reads NEXTVAL, not CURRVAL, so each call advances the Oracle sequence and returns a
            // new value; a value that is fetched but not used is still consumed.
            string commandText = "select S_CONTRACT_FEE_APPROVAL_FLOW.NEXTVAL from dual";

            CommonDAL commonService = new CommonDAL();
            // The NUMBER comes back as Decimal and goes through its string form to Int32.Parse; a
            // sequence value above Int32.MaxValue, e.g. 2147483648, makes Int32.Parse throw
            // OverflowException.
            return Int32.Parse(commonService.QueryResult<Decimal>(commandText).ToString()); ;
        }

        #endregion

        #region 获取所有CONTRACT_FEE_APPROVAL_FLOW列表
        /// <summary>
        /// 获取所有CONTRACT_FEE_APPROVAL_FLOW列表
        /// </summary>
        /// <returns>CONTRACT_FEE_APPROVAL_FLOW列表</returns>
        public IList<FEE_APPROVAL_FLOW> GetAllFEE_APPROVAL_FLOWList()
        {
            Expression expr = null;

            // Only live rows (delete_flag "0") are listed, with no ordering condition on the
            // query.
            expr = FEE_APPROVAL_FLOW.delete_flag == "0";

            return expr.List<FEE_APPROVAL_FLOW>();
        }
        #endregion

        #region 根据ID取得CONTRACT_FEE_APPROVAL_FLOW实体
        /// <summary>
        /// 根据ID取得CONTRACT_FEE_APPROVAL_FLOW实体
        /// </summary>
        /// <param name="fee_approval_id"></param>
        /// <returns>CONTRACT_FEE_APPROVAL_FLOW实体</returns>
        public FEE_APPROVAL_FLOW GetFEE_APPROVAL_FLOWByID(Int32 fee_approval_id)
        {
            Expression expr = null;

            // The & operator joins both conditions into one AND, so an id whose record has been
            // soft deleted yields no entity even though the row still exists.
            expr = FEE_APPROVAL_FLOW.fee_approval_id == fee_approval_id & FEE_APPROVAL_FLOW.delete_flag == "0";

            return expr.ListFirst<FEE_APPROVAL_FLOW>();
        }

        #endregion



        #region 根据ID取得CONTRACT_FEE_APPROVAL_FLOW数据
        /// <summary>
        /// 根据ID取得CONTRACT_FEE_APPROVAL_FLOW数据
        /// </summary>
        /// <param name="fee_approval_id"></param>
        /// <returns>CONTRACT_FEE_APPROVAL_FLOW数据表</returns>
        public DataTable GetFEE_APPROVAL_FLOWByID2(Int32 fee_approval_id)
        {
          
            // Inner joins with the object, user and contract tables, so a flow whose OBJ_ID,
            // OPER_ID or CONTRACT_ID finds no match returns no row. Here the user table C carries
            // no delete-flag condition, so a flow still comes back when its operator row is
            // flagged. fee_approval_id is an int, so only digits are formatted into the statement.
            string cmdStr = string.Format(@" SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME,
                                                   B.COST_MANAGE,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_DISPLAY_ID
                                              FROM 
                                                   COST_OBJ              B,
                                                   BAS_USER              C,
                                                   CONTRACT_INFO         D,
                                                   contract_fee_approval_flow A
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.Contract_Id = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND B.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND A.fee_approval_id = {0}", fee_approval_id);


            CommonDAL cd = new CommonDAL();
            // Only the first table of the returned DataSet is used; an unmatched id gives a table
            // with zero rows.
            return cd.GetDataSet(cmdStr).Tables[0];
        }

        #endregion



        #region 根据编号取得CONTRACT_FEE_APPROVAL_FLOW实体
        /// <summary>
        /// 根据编号取得CONTRACT_FEE_APPROVAL_FLOW实体
        /// </summary>
        /// <param name="fee_appr_display_id"></param>
        /// <returns>CONTRACT_FEE_APPROVAL_FLOW实体</returns>
        public FEE_APPROVAL_FLOW GetFEE_APPROVAL_FLOWByCDID(string fee_appr_display_id)
        {
            Expression expr = null;

            // Exact match on the display id, unlike the LIKE substring matching that the search
            // methods below use on the same column.
            expr = FEE_APPROVAL_FLOW.fee_appr_display_id == fee_appr_display_id & FEE_APPROVAL_FLOW.delete_flag == "0";

            return expr.ListFirst<FEE_APPROVAL_FLOW>();
        }

        #endregion


        #region 根据objId取得CONTRACT_FEE_APPROVAL_FLOW实体
        /// <summary>
        /// 根据objId取得CONTRACT_FEE_APPROVAL_FLOW
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns>CONTRACT_FEE_APPROVAL_FLOW列表</returns>
        public DataTable GetFEE_APPROVAL_FLOWByOID(int obj_id, string fee_appr_display_id, string contract_display_id, 
            string remark, string wf_state, string user_id)
        {
            // Builds the fixed part of the search (live rows in all four joined tables, one cost
            // object). Each optional filter below is appended as a further AND, so the method
            // works only because this string ends inside the WHERE clause. OPER_NAME and the
            // contract sums are included for the caller's grid.
            string cmdStr = string.Format(@"SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME as OPER_NAME,
                                                   B.COST_MANAGE,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_DISPLAY_ID,
                                                   D.USABLE_SUM,
                                                   D.CONTRACT_SUM
                                              FROM CONTRACT_FEE_APPROVAL_FLOW A,
                                                   COST_OBJ              B,
                                                   BAS_USER              C,
                                                   CONTRACT_INFO         D
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND B.DELETE_FLAG='0'
                                               AND C.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND A.OBJ_ID = {0}
                                            ", obj_id);
            // Each text filter is added only when its argument is non-empty and matches as a
            // substring, e.g. contract_display_id "A1" becomes LIKE '%A1%'.
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                cmdStr += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(fee_appr_display_id))
            {
                cmdStr += string.Format(" AND A.FEE_APPR_DISPLAY_ID LIKE '%{0}%'", EscapeSql(fee_appr_display_id));
            }
            if (!string.IsNullOrEmpty(remark))
            {
                cmdStr += string.Format(" AND A.REMARK LIKE '%{0}%'", EscapeSql(remark));

            }
                        
                // wf_state "0" keeps rows that are the user's to act on at one stage: gh_flag '0'
                // where the user is the operator, or gh_flag '1' where the user is the object's
                // cost_manage. The user id is compared to both columns as a quoted string.
                if (wf_state == "0")
                {


                    cmdStr += string.Format(@" and (( A.gh_flag='0' and A.oper_id='{0}') or ( A.gh_flag='1' and B.cost_manage='{0}')) ", EscapeSql(user_id));
                }

                // wf_state "1" shifts the same test one stage on: gh_flag '1' for the operator,
                // gh_flag '2' for cost_manage. Any other wf_state, including null, adds no user
                // condition, so every matching row of the object is returned.
                if (wf_state == "1")
                {
                    cmdStr += string.Format(@" and (( A.gh_flag='1' and A.oper_id='{0}') or ( A.gh_flag='2' and B.cost_manage='{0}')) ", EscapeSql(user_id));
                }

            // No ORDER BY is appended here, so the database determines the row order.
            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
            
        }
        #endregion

        #region 查询-分页
        /// <summary>
        /// 根据objId分页取得CONTRACT_FEE_APPROVAL_FLOW
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns>CONTRACT_FEE_APPROVAL_FLOW列表</returns>
        public DataTable GetFEE_APPROVAL_FLOWByOID_FY(int obj_id, string fee_appr_display_id, string contract_display_id,
            string remark, string wf_state, string user_id,int pageindex,int pagesize)
        {
            // Uses Oracle ROWNUM paging in three levels. The innermost query selects and orders
            // the rows, the middle one numbers them as rn and cuts at the page end, and the outer
            // one drops rows before the page start. JS_FLAG is derived with decode: 0 when the
            // contract's js_flag is null, 1 for any other value.
            string cmdStr = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(SELECT A.*,
                                                   B.OBJ_NAME,
                                                   C.LOGIN_NAME as OPER_NAME,
                                                   B.COST_MANAGE,
                                                   D.CONTRACT_NAME,
                                                   D.CONTRACT_DISPLAY_ID,
                                                   D.USABLE_SUM,
                                                   D.CONTRACT_SUM,
                                                   decode(d.js_flag,null,0,1) JS_FLAG
                                              FROM CONTRACT_FEE_APPROVAL_FLOW A,
                                                   COST_OBJ              B,
                                                   BAS_USER              C,
                                                   CONTRACT_INFO         D
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND B.DELETE_FLAG='0'
                                               AND C.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND A.OBJ_ID = {0}
                                            ", obj_id);
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                cmdStr += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(fee_appr_display_id))
            {
                cmdStr += string.Format(" AND A.FEE_APPR_DISPLAY_ID LIKE '%{0}%'", EscapeSql(fee_appr_display_id));
            }
            if (!string.IsNullOrEmpty(remark))
            {
                cmdStr += string.Format(" AND A.REMARK LIKE '%{0}%'", EscapeSql(remark));

            }


            // In this paged search wf_state is compared directly with a.k2_flag instead of
            // choosing a user condition, so user_id does not narrow the result.
            if (!string.IsNullOrEmpty(wf_state))
            {
                cmdStr += string.Format(" and a.k2_flag = '{0}' ", EscapeSql(wf_state));
            }

            // The ORDER BY has to sit inside the innermost query, before ROWNUM is assigned one
            // level up, so that rn follows oper_time newest first.
            cmdStr += " order by a.oper_time desc ";
            // Note that {1} comes before {0} in the text. For pageindex 3 and pagesize 10 the
            // bounds are rn 21 to 30; for pageindex 1 they are 1 to 10. When pageindex is 0 the
            // end bound is 0, and ROWNUM <= 0 returns no rows.
            cmdStr += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>={0} ", (pageindex - 1) * pagesize + 1, pageindex * pagesize);

            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
        }
        #endregion


        #region 查询-计数分页
        /// <summary>
        /// 查询-计数
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="fee_appr_display_id"></param>
        /// <param name="contract_display_id"></param>
        /// <param name="remark"></param>
        /// <param name="wf_state"></param>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public int GetFEE_APPROVAL_FLOWByOID_COUNT(int obj_id, string fee_appr_display_id, string contract_display_id,
            string remark, string wf_state, string user_id)
        {
            // Repeats the paged query's joins and filters, with count(*) in place of the columns,
            // so the total agrees with the pages GetFEE_APPROVAL_FLOWByOID_FY produces for the
            // same arguments.
            string cmdStr = string.Format(@"SELECT count(*)
                                              FROM CONTRACT_FEE_APPROVAL_FLOW A,
                                                   COST_OBJ              B,
                                                   BAS_USER              C,
                                                   CONTRACT_INFO         D
                                             WHERE A.OBJ_ID = B.OBJ_ID
                                               AND A.OPER_ID = C.USER_ID
                                               AND A.CONTRACT_ID = D.CONTRACT_ID
                                               AND A.DELETE_FLAG='0'
                                               AND B.DELETE_FLAG='0'
                                               AND C.DELETE_FLAG='0'
                                               AND D.DELETE_FLAG='0'
                                               AND A.OBJ_ID = {0}
                                            ", obj_id);
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                cmdStr += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(fee_appr_display_id))
            {
                cmdStr += string.Format(" AND A.FEE_APPR_DISPLAY_ID LIKE '%{0}%'", EscapeSql(fee_appr_display_id));
            }
            if (!string.IsNullOrEmpty(remark))
            {
                cmdStr += string.Format(" AND A.REMARK LIKE '%{0}%'", EscapeSql(remark));

            }


            if (!string.IsNullOrEmpty(wf_state))
            {
                cmdStr += string.Format(" and a.k2_flag = '{0}' ", EscapeSql(wf_state));
            }

            CommonDAL commonDAL = new CommonDAL();

            DataTable dt = commonDAL.GetDataSet(cmdStr).Tables[0];

            // count(*) yields one row, whose value is parsed through its string form. The guard
            // returns 0 only if the table is null or holds no rows.
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
                return 0;
        }
        #endregion

        #region 更新CONTRACT_FEE_APPROVAL_FLOW记录
        /// <summary>
        /// 更新CONTRACT_FEE_APPROVAL_FLOW记录
        /// </summary>
        /// <returns>更新是否成功</returns>
        public int UpdateFEE_APPROVAL_FLOW(CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW fee_approval_flow)
        {
            Expression expr = null;
            int rec = -1;

            // Matches on the id alone with no delete-flag condition, so a soft-deleted record is
            // edited as well. Edit copies the listed columns from the argument, so a null or unset
            // property on the argument is written over the stored value.
            expr = FEE_APPROVAL_FLOW.fee_approval_id == fee_approval_flow.FEE_APPROVAL_ID;
            // DELETE_FLAG and PROCESSID are not in this list, so this method leaves them
            // unchanged. The returned value is whatever Edit reports, and it replaces the initial
            // -1.
            rec = expr.Edit<FEE_APPROVAL_FLOW>(o =>
                {
                    o.FEE_APPR_DISPLAY_ID = fee_approval_flow.FEE_APPR_DISPLAY_ID;
                    o.CONTRACT_ID = fee_approval_flow.CONTRACT_ID;
                    o.CONTRACT_CHANGE_ID = fee_approval_flow.CONTRACT_CHANGE_ID;
                    o.REMARK = fee_approval_flow.REMARK;
                    o.CHANGE_UNIT = fee_approval_flow.CHANGE_UNIT;
                    o.REVIEW_PRICE_TYPE = fee_approval_flow.REVIEW_PRICE_TYPE;
                    o.DECLEAR_FEE = fee_approval_flow.DECLEAR_FEE;
                    o.CONFIRM_FEE = fee_approval_flow.CONFIRM_FEE;
                    o.CHANGE_FEE = fee_approval_flow.CHANGE_FEE;
                    o.REVIEW_INSTRUCTIONS = fee_approval_flow.REVIEW_INSTRUCTIONS;
                    o.CONTACT_ID = fee_approval_flow.CONTACT_ID;
                    o.OBJ_ID = fee_approval_flow.OBJ_ID;
                    o.OPER_TIME = fee_approval_flow.OPER_TIME;
                    o.OPER_ID = fee_approval_flow.OPER_ID;
                    o.K2_FLAG = fee_approval_flow.K2_FLAG;
                    o.K2_TIME = fee_approval_flow.K2_TIME;
                    o.GH_FLAG = fee_approval_flow.GH_FLAG;
                    o.APPROVAL_TYPE = fee_approval_flow.APPROVAL_TYPE;
                });
            return rec;
        }

        #endregion

        #region 添加CONTRACT_FEE_APPROVAL_FLOW记录
        /// <summary>
        /// 添加CONTRACT_FEE_APPROVAL_FLOW记录
        /// </summary>
        /// <returns>添加是否成功</returns>
        public int CreateFEE_APPROVAL_FLOW(CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW fee_approval_flow)
        {
            // Forces the new record live, whatever the caller set, so that the '0' filters in
            // every read will find it. No id is assigned here; FEE_APPROVAL_ID and the other
            // fields are saved as the caller set them.
            fee_approval_flow.DELETE_FLAG="0";

            return DBContext.Save(fee_approval_flow);
        }
        #endregion

        #region 根据id删除CONTRACT_FEE_APPROVAL_FLOW记录
        /// <summary>
        /// 根据id删除CONTRACT_FEE_APPROVAL_FLOW记录
        /// </summary>
        /// <param name="contact_idList">id列表</param>
        /// <returns>删除是否成功</returns>
        public int RemoveFEE_APPROVAL_FLOW(List<string> contact_idList)
        {
            Expression expr = null;
            // Builds one condition from the whole id list as an array, so every listed record gets
            // the same soft delete in a single Edit. A null list throws on ToArray before any
            // query runs.
            expr = FEE_APPROVAL_FLOW.fee_approval_id == contact_idList.ToArray();
            return expr.Edit<FEE_APPROVAL_FLOW>(o =>
            {
                // Soft delete: the row stays in the table but drops out of every query above that
                // filters delete_flag '0'. There is no delete-flag test in the match, so calling
                // this twice on one record just sets "1" again.
                o.DELETE_FLAG = "1";
            });
        }

        #endregion

        #region 根据id删除CONTRACT_FEE_APPROVAL_FLOW记录
        /// <summary>
        /// 根据id删除CONTRACT_FEE_APPROVAL_FLOW记录
        /// </summary>
        /// <param name="fee_approval_id">id</param>
        /// <returns>删除是否成功</returns>
        public int RemoveFEE_APPROVAL_FLOW(int fee_approval_id)
        {
            Expression expr = null;
            // Single-id form of the soft delete, with the same effect and the same return value
            // from Edit as the list overload.
            expr = FEE_APPROVAL_FLOW.fee_approval_id == fee_approval_id;
            return expr.Edit<FEE_APPROVAL_FLOW>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        #endregion

        #region 根据ID修改审批状态
        /// <summary>
        /// 根据ID修改K2审批状态
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="k2_flag">审批状态</param>
        /// <param name="k2_time">审批时间</param>
        /// <returns>更新的记录数</returns>
        public int ApprovalFEE_APPROVAL_FLOWByID(int id, string k2_flag,string k2_time)
        {
            Expression expr = null;
            expr = CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW.fee_approval_id == id;

             
            // k2_flag "0" resets both GH_FLAG and K2_FLAG to "0". "4" resets only K2_FLAG to "0"
            // and leaves GH_FLAG. Any other value is stored as given, together with k2_time. In
            // the "0" and "4" branches k2_time is ignored and K2_TIME keeps its old value.
            if (k2_flag == "0")
            {

                return expr.Edit<CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW>(o =>
                {
                    o.GH_FLAG = "0";
                    o.K2_FLAG = "0";          
                });
            }
            else if (k2_flag == "4")
            {
                return expr.Edit<CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW>(o =>
                {                   
                    o.K2_FLAG = "0";
                });
            }
            else
            {
                return expr.Edit<CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                });
            }
        }

        #endregion

        #region 根据ID修改审批状态
        /// <summary>
        /// 根据ID修改K2审批状态
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="k2_flag">审批状态</param>
        /// <param name="k2_time">审批时间</param>
        /// <param name="flowId">流程ID</param>
        /// <returns>更新的记录数</returns>
        public int ApprovalFEE_APPROVAL_FLOWByID(int id, string k2_flag,string k2_time,string flowId)
        {
            Expression expr = null;
            expr = CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW.fee_approval_id == id;


            // Same state handling as the three-argument overload. flowId is written to PROCESSID
            // only in the final branch, so for "0" and "4" the stored PROCESSID is left as it was.
            if (k2_flag == "0")
            {

                return expr.Edit<CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW>(o =>
                {
                    o.GH_FLAG = "0";
                    o.K2_FLAG = "0";
                });
            }
            else if (k2_flag == "4")
            {
                return expr.Edit<CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else
            {
                return expr.Edit<CostSys.DataAccess.Entities.CONTRACT.FEE_APPROVAL_FLOW>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                    o.PROCESSID = flowId;
                });
            }
        }

        #endregion


        #region 金蝶获取项目投资（合同）审批变更申请单K2
        /// <summary>
        /// 根据ID取得费用审批单K2数据
        /// </summary>
        /// <param name="id">费用审批单ID</param>
        /// <returns>费用审批单K2数据全集</returns>
        public DataTable getFEE_APPROVAL_FLOWK2ByID(int id)
        {
            // The (+) makes the contract an Oracle outer join, so a flow with no matching contract
            // still returns, with null contract columns. The cost object is an inner join, and
            // only the flow row is filtered on delete_flag.
            string cmdStr = string.Format(@"select  a.*,
                                                    b.obj_name,
                                                    c.contract_display_id,
                                                    c.contract_name,
                                                    c.usable_sum,                                                    
                                                    c.contract_sum
                                                from 
                                                    contract_FEE_APPROVAL_FLOW a, 
                                                    cost_obj b, 
                                                    contract_info c
                                                where 
                                                    a.obj_id = b.obj_id
                                                and a.contract_id = c.contract_id(+)
                                                and a.delete_flag = '0'
                                                and a.fee_approval_id = {0}
                                            ", id);

            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
        }
        #endregion

        #region 恩成获取项目投资（合同）审批变更申请单K2
        /// <summary>
        /// 根据ID取得费用审批单EC数据
        /// </summary>
        /// <param name="id">费用审批单ID</param>
        /// <returns>费用审批单EC数据全集</returns>
        public DataTable getFEE_APPROVAL_FLOWECByID(int id)
        {
            // Shapes one flow for an external system, turning codes into display text. change_unit
            // keeps the text after its first '|' when one is present ("12|abc" gives "abc"), keeps
            // the whole value otherwise, and becomes '-' when that result is null, e.g. "12|".
            // review_price_type and approval_type map known codes to labels and anything else to
            // '-'.
            string cmdStr = string.Format(@"select a.fee_approval_id,
                                                    b.obj_id,
                                                    b.obj_display_id,
                                                    b.obj_name,
                                                    c.contract_id,
                                                    c.contract_display_id,
                                                    c.contract_name,
                                                    c.usable_sum,                                                    
                                                    c.contract_sum,
                                                    nvl(decode(INSTR(a.change_unit,'|',1),0,a.change_unit,SUBSTR(a.change_unit,INSTR(a.change_unit,'|',1)+1)),'-') change_unit,
                                                    a.remark,
                                                    decode(a.review_price_type,0,'合同内',1,'变更签证','-') review_price_type,
                                                    decode(a.approval_type,'01','项目经办','02','甲公司经办','03','乙公司经办','-') approval_type,
                                                    a.declear_fee,
                                                    a.confirm_fee,
                                                    a.change_fee,
                                                    a.review_instructions,
                                                    b.ec_prj_sob company_code
                                                from 
                                                    contract_FEE_APPROVAL_FLOW a, 
                                                    cost_obj b, 
                                                    contract_info c,
                                                    bas_company d
                                                where a.obj_id = b.obj_id
                                                and a.contract_id = c.contract_id(+)
                                                and b.company_id = d.company_id
                                                and a.delete_flag = '0'
                                                and a.fee_approval_id = {0}
                                            ", id);

            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
        }
        #endregion





        #region 获取审批计划金额
        /// <summary>
        /// 获取审批计划金额
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <param name="fee_id">费用审批单ID</param>
        /// <returns>成本科目金额数据集</returns>
        public DataTable GetFEE_APPROVAL_FLOW_PLAN_K2ByID(int contract_id, int fee_id)
        {
            // Returns the contract_plan amounts that belong to one fee approval (source_flag '3'),
            // with each amount named through pro_cost_plan and bas_plan. The contract_id column is
            // aliased contact_id, which callers read by that name.
            string cmdStr = string.Format(@"select a.glide_no,
                                                   a.contract_id contact_id,
                                                   c.plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_cost_plan b, bas_plan c
                                             where a.pro_plan_id = b.glide_no
                                               and b.plan_id = c.plan_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.source_flag = '3'
                                               and a.contract_id = {0}
                                               and a.fee_approval_id = {1}
                                            ", contract_id, fee_id);
            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
        }
        #endregion

        /// <summary>
        /// Overload that names each amount from the contract-level plan tables instead, as display
        /// id, a space, then name. It keeps only plan details that pro_cost_contract_plan links to
        /// the given object, and requires live rows in all three tables.
        /// </summary>
        public DataTable GetFEE_APPROVAL_FLOW_PLAN_K2ByID(int contract_id, int fee_id, int obj_id)
        {
            string cmdStr = string.Format(@"select a.glide_no,
                                                   a.contract_id contact_id,
                                                   b.plan_detail_display_id||' '||b.plan_detail_name plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, BAS_COST_CONTRACT_PLAN b, pro_cost_contract_plan c
                                             where a.pro_plan_id = b.plan_detail_id
                                               and b.plan_detail_id = c.plan_detail_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and c.delete_flag = '0'
                                               and a.source_flag = '3'
                                               and a.contract_id = {0} and c.obj_id = {1}
                                               and a.fee_approval_id = {2}
                                            ", contract_id, obj_id, fee_id);
            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
        }


        #region 获取审批计划金额
        /// <summary>
        /// 获取审批计划金额
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <param name="fee_id">费用审批单ID</param>
        /// <returns>成本科目金额数据集</returns>
        public DataTable GetFEE_APPROVAL_FLOW_PLAN_ECByID(int contract_id, int fee_id)
        {
            // Same rows and filters as the two-argument K2 version above, but it returns only the
            // plan name and the amount.
            string cmdStr = string.Format(@"select c.plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_cost_plan b, bas_plan c
                                             where a.pro_plan_id = b.glide_no
                                               and b.plan_id = c.plan_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.source_flag = '3'
                                               and a.contract_id = {0}
                                               and a.fee_approval_id = {1}
                                            ", contract_id, fee_id);
            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
        }

        /// <summary>
        /// Names each amount from the contract-level plan tables, as display id, a space, then
        /// name, for one contract and one object among live source_flag '3' rows. Unlike the other
        /// plan queries, the statement carries no fee_approval_id condition.
        /// </summary>
        public DataTable GetFEE_APPROVAL_FLOW_PLAN_ECByID(int contract_id, int fee_id, int obj_id)
        {
            string cmdStr = string.Format(@"select b.plan_detail_display_id||' '||b.plan_detail_name plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, BAS_COST_CONTRACT_PLAN b, pro_cost_contract_plan c
                                             where a.pro_plan_id = b.plan_detail_id
                                               and b.plan_detail_id = c.plan_detail_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and c.delete_flag = '0'
                                               and a.source_flag = '3'
                                               and a.contract_id = {0} and c.obj_id = {1}
                                            ", contract_id, obj_id);
            CommonDAL cd = new CommonDAL();
            return cd.GetDataSet(cmdStr).Tables[0];
        }
        #endregion
    }
}
