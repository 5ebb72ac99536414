/*
 * Reads and writes payment requests in CONTRACT_REQUESTPAY_HR and their detail rows in
 * CONTRACT_REQUESTPAY_DETAIL_HR on an Oracle database. The read methods build SQL text, run it
 * through CommonDAL.GetDataSet and return the first table of the result. The write methods use
 * Smark.Data: an Expression built from a key is passed to Edit with a lambda that assigns columns,
 * and new rows go through DBContext.Save. Deleting never removes rows; it sets DELETE_FLAG to "1",
 * and the queries filter on delete_flag '0' or 0. The create methods assign no key, so a caller
 * must set the key, for example from GetSequence or GetDETAILSequence, before saving.
 */
using Smark.Data;
using Smark.Data.JoinSql;
using Smark.Data.SqlAccess;
using Smark.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using CostSys.DataAccess.Entities;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Data.OracleClient;
namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// Holds no fields. Each method creates its own CommonDAL or condition, so an instance carries
    /// nothing between calls apart from what the constructor's InitConnection sets up.
    /// </summary>
    public class REQUESTPAY_HRDAL
    {
        #region Construct
        /// <summary>
        /// 构件方法
        /// </summary>
        public REQUESTPAY_HRDAL()
        {
            //调用基础数据的数据访问层连接数据库
            CommonDAL.InitConnection();
        }

        #endregion Construct

        #region GetSequence
        /// <summary>
        /// 获取请款单注释：【付款申请书】
        ///  主键ID值
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // NEXTVAL advances the Oracle sequence on every call, so a value that is fetched and
            // never saved is used up and leaves a gap.
            string sql = "select S_REQUESTPAY_HR.NEXTVAL from dual";
            // Oracle returns NUMBER columns as decimal, so the value is read as decimal and
            // converted afterwards.
            decimal seq = new CommonDAL().QueryResult<decimal>(sql);
            // The conversion goes through the string form, so a value of 1025 becomes "1025" and
            // then 1025. A value above 2147483647 makes int.Parse throw OverflowException.
            return int.Parse(seq.ToString());
        }

        /// <summary>
        /// Follows the same steps as GetSequence but uses the detail sequence, whose values are
        /// keys for CONTRACT_REQUESTPAY_DETAIL_HR rows.
        /// </summary>
        public int GetDETAILSequence()
        {
            string sql = "select S_REQUESTPAY_DETAIL_HR.NEXTVAL from dual";
            decimal seq = new CommonDAL().QueryResult<decimal>(sql);
            return int.Parse(seq.ToString());
        }
        #endregion
        #region GetREQUESTPAY_HRListByParams
        /// <summary>
        /// 根据参数获取付款申报列表
        /// </summary>
        /// <param name="obj_id">项目主键ID值</param>
        /// <param name="contract_name">合同名称</param>
        /// <param name="contract_display_id">合同编码</param>
        /// <returns></returns>
        public DataTable GetREQUESTPAY_HRListByParams(int obj_id, string contract_name, string contract_display_id)
        {
            StringBuilder sb = new StringBuilder();
            // The joins to e and f have no (+), so a request whose type or subitem has no row in
            // bas_qk_type or bas_qk_sub_type is left out of the list. The request must also have a
            // live contract in CONTRACT_INFO_HR. The type and subitem come back as "code|name":
            // type 01 with name X gives "01|X". obj_id is an int, so it is written into the SQL
            // without quotes.
            sb.AppendFormat(@"SELECT a.requestpay_id, a.requestpay_display_id, a.obj_id, a.company_id, a.contract_id, a.no_contract_flag,
                                         a.REQUESTPAY_TYPE||'|'||e.type_name REQUESTPAY_TYPE,a.subitem||'|'||f.sub_type_name subitem,
                                         a.supply_sap_id, a.hs_type, a.hs_name, a.sz_type, a.sz_name, a.payment_type, a.processid,
                                         a.partner_unit,a.real_sum,a.remark, a.k2_flag, a.k2_time, a.oper_id, a.oper_time, a.delete_flag, 
                                         a.jblx,d.contract_display_id,d.contract_name,d.usable_sum,d.contract_date,d.partner_unit,B.OBJ_NAME, C.LOGIN_NAME
                                            FROM CONTRACT_REQUESTPAY_HR A, COST_OBJ B, BAS_USER C, CONTRACT_INFO_HR D,bas_qk_type e, bas_qk_sub_type f
                                            WHERE A.OBJ_ID = B.OBJ_ID
                                            AND A.OPER_ID = C.USER_ID
                                            AND A.CONTRACT_ID = D.CONTRACT_ID
                                            and a.requestpay_type = e.type_no
                                            and a.requestpay_type = f.type_no
                                            and a.subitem = f.sub_type_no
                                            AND A.DELETE_FLAG = '0'
                                            and a.delete_flag = '0' and d.delete_flag ='0'
                                            and a.obj_id = {0}", obj_id);
            // This filter is added only when the text is not null or empty. The % on both sides
            // gives a substring match, and each single quote is doubled so that a'b stays inside
            // the SQL literal as a''b.
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sb.AppendFormat(" and d.contract_display_id like '%{0}%'", contract_display_id.Replace("'", "''"));
            }
            // When both filters are given, both are added with AND, so a row must match the
            // contract code and the contract name.
            if (!string.IsNullOrEmpty(contract_name))
            {
                sb.AppendFormat(" and d.contract_name like '%{0}%'", contract_name.Replace("'", "''"));
            }
            // The query returns one result set. When nothing matches, the caller gets an empty
            // table instead of null.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];
        }
        #endregion GetREQUESTPAY_HRListByParams

        #region GetREQUESTPAY_HRByID
        /// <summary>
        /// 根据工程分摊申报主键ID值获取付款申报信息
        /// </summary>
        /// <param name="requestpay_id">付款申报主键ID值</param>
        /// <returns></returns>
        public DataTable GetREQUESTPAY_HRByID(int requestpay_id)
        {
            // The (+) outer joins keep the request when its type or subitem has no name row;
            // type_name and sub_type_name are then null. The joins to cost_obj and bas_user are
            // inner joins, so a request whose obj_id or oper_id has no match returns no row. A
            // deleted or unknown id gives an empty table.
            string sql = string.Format(@"select a.*,d.type_name,e.sub_type_name,b.obj_name,b.cost_manage, c.login_name oper_name
                                            from CONTRACT_REQUESTPAY_HR a,cost_obj b,bas_user c,
                                                 bas_qk_type d,bas_qk_sub_type e
                                                where a.obj_id = b.obj_id
                                                and a.requestpay_type = d.type_no(+)
                                                and a.subitem = e.sub_type_no(+)
                                                and a.requestpay_type = e.type_no(+)
                                                and a.oper_id = c.user_id
                                                and a.delete_flag = 0
                                                and a.requestpay_id = {0}", requestpay_id);

            DataSet ds = new CommonDAL().GetDataSet(sql);
            return ds.Tables[0];
        }
        #endregion

        #region GetREQUESTPAY_HRECByID
        /// <summary>
        /// 根据工程分摊申报主键ID值获取付款合同(工程)信息EC信息
        /// 应用EC接口用于判断合同-供应商是否维护SAP编码
        /// </summary>
        /// <param name="requestpay_id">付款申报主键ID值</param>
        /// <returns></returns>
        public DataTable GetREQUESTPAY_HRECByID(int requestpay_id)
        {
            // contract_date goes through to_date and then to_char with the same yyyy-mm-dd mask,
            // so stored text must follow that mask or Oracle raises an error. decode maps jblx
            // '01' and '02' to two handling-type labels; any other value, including null, becomes
            // '-'. Both the contract and the project's company in bas_company must exist, and the
            // contract must not be deleted, or no row comes back.
            string sql = string.Format(@"select a.requestpay_id,
                                                b.obj_display_id,
                                                b.obj_name,
                                                f.contract_display_id,
                                                f.contract_name,
                                                to_char(to_date(f.contract_date,'yyyy-mm-dd'),'yyyy-mm-dd') contract_date,
                                                f.usable_sum contract_sum,
                                                f.ex1 contract_remark,
                                                a.requestpay_display_id,
                                                a.requestpay_type,
                                                d.type_name,
                                                a.subitem,
                                                e.sub_type_name,
                                                a.hs_name,
                                                a.sz_name,
                                                a.supply_sap_id,
                                                decode(a.jblx,'01','项目经办','02','集团经办','-') HANDLING_TYPE,
                                                a.real_sum,
                                                a.remark,
                                                b.ec_prj_sob company_code
                                            from CONTRACT_REQUESTPAY_HR a,cost_obj b,bas_user c,
                                                 bas_qk_type d,bas_qk_sub_type e,contract_info_hr f,bas_company g
                                                where a.obj_id = b.obj_id
                                                and a.requestpay_type = d.type_no(+)
                                                and a.subitem = e.sub_type_no(+)
                                                and a.requestpay_type = e.type_no(+)
                                                and a.oper_id = c.user_id
                                                and a.contract_id = f.contract_id
                                                and b.company_id = g.company_id
                                                and a.delete_flag = 0 and f.delete_flag = 0
                                                and a.requestpay_id = {0}", requestpay_id);

            // Returns at most one row per requestpay_id, or an empty table when the joins or
            // delete flags exclude it.
            DataSet ds = new CommonDAL().GetDataSet(sql);
            return ds.Tables[0];
        }
        #endregion

        #region ApprovalREQUESTPAY_HRByID
        /// <summary>
        /// 根据付款申报主键ID值更新成本中心付款申报表工作流ID值
        /// </summary>
        /// <param name="id">付款申报主键ID值</param>
        /// <param name="k2_flag">工作流审批状态标识（0：未入流程，1：流程中，2：审批完成，3：被退回）</param>
        /// <param name="k2_time">工作流审批时间</param>
        /// <param name="flowId">工作流ID值</param>
        /// <returns></returns>
        public int ApprovalREQUESTPAY_HRByID(int id, string k2_flag, string k2_time, string flowId)
        {
            // Every branch edits only the row whose requestpay_id equals id.
            Expression condition = REQUESTPAY_HR.requestpay_id == id;
            // Flags "0" and "4" both write K2_FLAG "0" and leave K2_TIME and PROCESSID as they
            // are. Any other flag, such as "2", writes the flag, the time and flowId together.
            if (k2_flag == "0")
            {
                return condition.Edit<REQUESTPAY_HR>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else if (k2_flag == "4")
            {
                return condition.Edit<REQUESTPAY_HR>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else
            {
                // In this branch the lambda sets all three workflow columns from the arguments, so
                // a null k2_time or flowId is written as given.
                return condition.Edit<REQUESTPAY_HR>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                    o.PROCESSID = flowId;
                });
            }
        }

        /// <summary>
        /// 根据付款申报主键ID值更新成本中心付款申报表工作流ID值
        /// </summary>
        /// <param name="id">付款申报主键ID值</param>
        /// <param name="k2_flag">工作流审批状态标识（0：未入流程，1：流程中，2：审批完成，3：被退回）</param>
        /// <param name="k2_time">工作流审批时间</param>
        /// <returns></returns>
        public int ApprovalREQUESTPAY_HRByID(int id, string k2_flag, string k2_time)
        {
            // Uses the same branching as the four-argument overload but never touches PROCESSID,
            // so the stored workflow id stays the same.
            Expression condition = REQUESTPAY_HR.requestpay_id == id;
            if (k2_flag == "0")
            {
                return condition.Edit<REQUESTPAY_HR>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else if (k2_flag == "4")
            {
                return condition.Edit<REQUESTPAY_HR>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else
            {
                // In this branch both K2_FLAG and K2_TIME are taken from the arguments.
                return condition.Edit<REQUESTPAY_HR>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                });
            }
        }
        #endregion

        #region UpdateREQUESTPAY_HR
        /// <summary>
        /// 根据付款申报主键ID值更新付款申报信息
        /// </summary>
        /// <param name="info">付款申报信息</param>
        /// <returns></returns>
        public int UpdateREQUESTPAY_HR(REQUESTPAY_HR info)
        {
            // The row is found by info.REQUESTPAY_ID. If no row has that key, the edit changes
            // nothing.
            Expression condition = REQUESTPAY_HR.requestpay_id == info.REQUESTPAY_ID;
            // Every column listed here is overwritten from info, K2_FLAG and K2_TIME included, so
            // info must carry the current workflow state. DELETE_FLAG is not assigned here, so
            // this update cannot delete a request or bring a deleted one back.
            return condition.Edit<REQUESTPAY_HR>(o =>
                {
                    o.REQUESTPAY_DISPLAY_ID = info.REQUESTPAY_DISPLAY_ID;
                    o.OBJ_ID = info.OBJ_ID;
                    o.COMPANY_ID = info.COMPANY_ID;
                    o.CONTRACT_ID = info.CONTRACT_ID;
                    o.NO_CONTRACT_FLAG = info.NO_CONTRACT_FLAG;
                    o.REQUESTPAY_TYPE = info.REQUESTPAY_TYPE;
                    o.SUBITEM = info.SUBITEM;
                    o.SUPPLY_SAP_ID = info.SUPPLY_SAP_ID;
                    o.HS_TYPE = info.HS_TYPE;
                    o.HS_NAME = info.HS_NAME;
                    o.SZ_TYPE = info.SZ_TYPE;
                    o.SZ_NAME = info.SZ_NAME;
                    o.PAYMENT_TYPE = info.PAYMENT_TYPE;
                    o.PARTNER_UNIT = info.PARTNER_UNIT;
                    o.REAL_SUM = info.REAL_SUM;
                    o.REMARK = info.REMARK;
                    o.K2_FLAG = info.K2_FLAG;
                    o.K2_TIME = info.K2_TIME;
                    o.OPER_ID = info.OPER_ID;
                    o.OPER_TIME = info.OPER_TIME;
                    o.JBLX = info.JBLX;
                });
        }
        #endregion

        #region CreateREQUESTPAY_HR
        /// <summary>
        /// 创建付款申报
        /// </summary>
        /// <param name="info">付款申报信息</param>
        /// <returns></returns>
        public int CreateREQUESTPAY_HR(REQUESTPAY_HR info)
        {
            //工程分摊申报信息表新增时付款申报工作流ID值设为：0（未入流程）
            info.K2_FLAG = "0";
            //工程分摊申报信息表新增时付款申报删除状态设为：0（未删除）
            info.DELETE_FLAG = "0";
            // The two flags are set on the caller's own object before it is saved, so after this
            // call info shows K2_FLAG "0" and DELETE_FLAG "0".
            return DBContext.Save(info);
        }
        #endregion

        #region RemoveREQUESTPAY_HR
        /// <summary>
        /// 根据主键ID值列表批量删除
        /// </summary>
        /// <param name="idList">主键ID值列表</param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_HR(List<int> idList)
        {
            // The condition compares the key with the array of ids, so all listed requests are
            // flagged in one edit. Detail rows are not touched here.
            Expression condition = REQUESTPAY_HR.requestpay_id == idList.ToArray();
            return condition.Edit<REQUESTPAY_HR>(o =>
            {
                // Marks the request as deleted. The read queries here then skip it, because each
                // of them requires the request's delete flag to be 0.
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 根据主键ID值批量删除
        /// </summary>
        /// <param name="_id">付款申报主键ID值</param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_HR(int _id)
        {
            // Flags a single request. Its details stay as they are unless
            // RemoveREQUESTPAY_DETAIL_HRByID is also called.
            Expression condition = REQUESTPAY_HR.requestpay_id == _id;
            return condition.Edit<REQUESTPAY_HR>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        #endregion

        #region HR点工

        /// <summary>
        /// 根据参数获取付款明细列表
        /// </summary>
        /// <param name="requestpay_id">付款申报主键ID值</param>
        /// <returns></returns>
        public DataTable GetREQUESTPAY_DETAIL_HRListByParams(int requestpay_id)
        {
            StringBuilder sb = new StringBuilder();
            // c is contract_requestpay, the row bound through CONTRACT_REQUESTPAY_ID, and it
            // supplies DY_REQUESTPAY_DISPLAY_ID. Subquery d adds the project name for the contract
            // detail. The delete_flag tests on b and e carry no (+), so a detail appears only when
            // its user and contract detail exist and are not deleted. c and d stay optional.
            // partner_unit takes d's value and falls back to e's.
            sb.AppendFormat(@"select d.obj_name DY_OBJ_NAME,c.requestpay_display_id DY_REQUESTPAY_DISPLAY_ID, a.*,b.login_name ,nvl(d.partnerb_unit,e.partnerb_unit) partner_unit
                                from CONTRACT_REQUESTPAY_DETAIL_HR a ,contract_requestpay c,bas_user b ,contract_detail_hr e,
                                (select t3.obj_name,t2.contract_detail_id,t2.partnerb_unit From contract_detail_hr t2,cost_obj t3 where t2.obj_id = t3.obj_id and t2.delete_flag = '0') d 
                                where a.delete_flag = '0'
                                and e.delete_flag = '0'
                                and b.delete_flag = '0'
                                and a.contract_requestpay_id = c.requestpay_id(+)
                                and a.oper_id = b.user_id(+)
                                and a.info_hr_detail_id = d.contract_detail_id(+)
                                and a.info_hr_detail_id = e.contract_detail_id(+)
                                and a.requestpay_id = {0}", requestpay_id);
            // The result holds one row per detail of the request that passes those filters. When
            // none do, the table is empty.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据主键ID值获取付款申报列表
        /// </summary>
        /// <param name="requestpay_id">付款申报主键ID值</param>
        /// <returns></returns>
        public DataTable GetREQUESTPAY_DETAIL_HRECListByParams(int requestpay_id)
        {
            StringBuilder sb = new StringBuilder();
            // The partnerb_unit expression keeps the text after the first '|' when one is present
            // and the whole value when not, so '001|Unit A' becomes 'Unit A'. A null value becomes
            // '-'. pay_date is normalised with the same yyyy-mm-dd mask used for contract_date
            // above.
            sb.AppendFormat(@"select d.obj_name DY_OBJ_NAME,
                                    c.requestpay_display_id DY_REQUESTPAY_DISPLAY_ID,
                                    nvl(decode(INSTR(a.partnerb_unit,'|',1),0,a.partnerb_unit,SUBSTR(a.partnerb_unit,INSTR(a.partnerb_unit,'|',1)+1)),'-') partnerb_unit,
                                    a.partnerb_card_no,
                                    a.bank_accountb,
                                    a.remark detail_remark,
                                    a.real_sum,
                                    to_char(to_date(a.pay_date,'yyyy-mm-dd'),'yyyy-mm-dd') pay_date,
                                    nvl(d.partnerb_unit,e.partnerb_unit) partner_unit
                                from CONTRACT_REQUESTPAY_DETAIL_HR a ,contract_requestpay c,bas_user b ,contract_detail_hr e,
                                (select t3.obj_name,t2.contract_detail_id,t2.partnerb_unit From contract_detail_hr t2,cost_obj t3 where t2.obj_id = t3.obj_id and t2.delete_flag = '0') d 
                                where a.delete_flag = '0'
                                and e.delete_flag = '0'
                                and b.delete_flag = '0'
                                and a.contract_requestpay_id = c.requestpay_id(+)
                                and a.oper_id = b.user_id(+)
                                and a.info_hr_detail_id = d.contract_detail_id(+)
                                and a.info_hr_detail_id = e.contract_detail_id(+)
                                and a.requestpay_id = {0}", requestpay_id);

            // Uses the same joins and filters as GetREQUESTPAY_DETAIL_HRListByParams, so both
            // methods return the same set of detail rows for a given requestpay_id.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据付款申报ID获取工程付款明细信息
        /// </summary>
        /// <param name="requestpay_id">付款申报序列号</param>
        /// <returns></returns>
        public DataTable GetREQUESTPAY_DETAIL_HRListByQKID(int requestpay_id)
        {
            StringBuilder sb = new StringBuilder();
            // All four tables are inner-joined and each must have delete_flag '0', so a detail
            // whose contract detail or contract is deleted drops out. Columns prefixed ht_ come
            // from the contract detail. payment_type is read from the contract detail's pay_type,
            // not from the request.
            sb.AppendFormat(@"select d.contract_id,d.contract_name,d.contract_type,d.contract_sub_type,d.contract_date ht_date,
                                       c.contract_detail_id,c.obj_id ht_obj_id,c.company_id ht_company_id,c.partner_unit ht_partner_unit,c.partner_person ht_partner_person,
                                       c.usable_sum,c.contract_date,c.remark ht_remark,c.oper_id ht_oper_id,c.oper_time ht_oper_time,
                                       c.partnerb_unit ht_partnerb_unit,c.pay_date,c.partner_card_no ht_partner_card_no,c.bank_account ht_bank_account,
                                       b.requestpay_type,b.subitem,b.hs_type,b.hs_name,b.sz_type,b.sz_name,c.pay_type payment_type,b.supply_sap_id,
                                       a.requestpay_detail_id,a.real_sum,a.remark,a.oper_id,a.oper_time,a.partnerb_unit,a.bank_accountb,a.partnerb_card_no
                                from CONTRACT_REQUESTPAY_DETAIL_HR a, 
                                     contract_requestpay_hr b,
                                     contract_detail_hr c,
                                     contract_info_hr d
                                where a.requestpay_id = b.requestpay_id 
                                and a.info_hr_detail_id = c.contract_detail_id 
                                and c.contract_id = d.contract_id
                                and a.delete_flag = '0' 
                                and b.delete_flag = '0' 
                                and c.delete_flag = '0'
                                and d.delete_flag = '0'
                                and a.requestpay_id ={0}", requestpay_id);
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];

        }

        /// <summary>
        /// 根据工程分摊申报明细主键ID值更新付款申报明细单
        /// </summary>
        /// <param name="info">工程分摊申报明细信息</param>
        /// <returns></returns>
        public int UpdateREQUESTPAY_DETAIL_HR(REQUESTPAY_DETAIL_HR info)
        {
            // The detail is matched by REQUESTPAY_DETAIL_ID. Assigning that same key inside the
            // lambda writes back the value it already has.
            Expression condition = REQUESTPAY_DETAIL_HR.requestpay_detail_id == info.REQUESTPAY_DETAIL_ID;
            // The edit rewrites the parent id, the partner fields, the amount, the remark, the
            // operator and both links. DELETE_FLAG is not assigned, so the delete state does not
            // change.
            return condition.Edit<REQUESTPAY_DETAIL_HR>(o =>
                {
                    o.REQUESTPAY_DETAIL_ID = info.REQUESTPAY_DETAIL_ID;
                    o.REQUESTPAY_ID = info.REQUESTPAY_ID;
                    o.PARTNERB_UNIT = info.PARTNERB_UNIT;
                    o.PARTNERB_CARD_NO = info.PARTNERB_CARD_NO;
                    o.BANK_ACCOUNTB = info.BANK_ACCOUNTB;
                    o.REAL_SUM = info.REAL_SUM;
                    o.REMARK = info.REMARK;
                    o.OPER_ID = info.OPER_ID;
                    o.OPER_TIME = info.OPER_TIME;
                    o.INFO_HR_DETAIL_ID = info.INFO_HR_DETAIL_ID;
                    o.CONTRACT_REQUESTPAY_ID = info.CONTRACT_REQUESTPAY_ID;
                });
        }

        /// <summary>
        /// 更新绑定关系
        /// </summary>
        /// <param name="requestpay_detail_id"></param>
        /// <param name="contract_requestpay_id"></param>
        /// <returns></returns>
        public int UpdateBindRequestPay(int requestpay_detail_id, int contract_requestpay_id)
        {
            // Only CONTRACT_REQUESTPAY_ID changes. The detail queries above join this column to
            // contract_requestpay to fill DY_REQUESTPAY_DISPLAY_ID.
            Expression condition = REQUESTPAY_DETAIL_HR.requestpay_detail_id == requestpay_detail_id;
            return condition.Edit<REQUESTPAY_DETAIL_HR>(o =>
            {
                o.CONTRACT_REQUESTPAY_ID = contract_requestpay_id;
            });
        }

        /// <summary>
        /// 创建付款申报明细单
        /// </summary>
        /// <param name="info">工程分摊申报明细信息</param>
        /// <returns></returns>
        public int CreateREQUESTPAY_DETAIL_HR(REQUESTPAY_DETAIL_HR info)
        {
            //工程分摊申报明细表新增时付款申报明细删除状态设为：0（未删除）
            info.DELETE_FLAG = "0";
            // The caller's object is changed to DELETE_FLAG "0" before it is saved. Its
            // REQUESTPAY_DETAIL_ID must already be set, for example from GetDETAILSequence.
            return DBContext.Save(info);
        }

        /// <summary>
        /// 根据主键ID值列表批量删除
        /// </summary>
        /// <param name="idList">主键ID值列表</param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_DETAIL_HR(List<int> idList)
        {
            // Compares the detail key with the array, so every listed detail is flagged in one
            // edit.
            Expression condition = REQUESTPAY_DETAIL_HR.requestpay_detail_id == idList.ToArray();
            return condition.Edit<REQUESTPAY_DETAIL_HR>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 根据主键ID值批量删除
        /// </summary>
        /// <param name="_id">工程分摊申报明细主键ID值</param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_DETAIL_HR(int _id)
        {
            // Flags one detail by its own key and leaves its parent request as it is.
            Expression condition = REQUESTPAY_DETAIL_HR.requestpay_detail_id == _id;
            return condition.Edit<REQUESTPAY_DETAIL_HR>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 【反删除主表时同步删除明细数据】根据付款申请书ID值批量删除付款申请书明细单信息
        /// </summary>
        /// <param name="requestpay_id">付款申报主键ID值</param>
        /// <returns></returns>
        public int RemoveREQUESTPAY_DETAIL_HRByID(int requestpay_id)
        {
            // The match is on the parent key, so every detail of the request is flagged, however
            // many there are. The request row itself is not changed.
            Expression condition = REQUESTPAY_DETAIL_HR.requestpay_id == requestpay_id;
            return condition.Edit<REQUESTPAY_DETAIL_HR>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        #endregion
    }
}
