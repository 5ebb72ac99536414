/*
 * Reads and writes payment request rows in CONTRACT_REQUESTPAY and builds the report queries
 * around them on an Oracle database. Simple reads and all updates go through Smark.Data
 * expressions on the REQUESTPAY entity. Joins, aggregates and filtered lists are raw SQL strings
 * run through CommonDAL.GetDataSet, and only the first table is returned. Caller text reaches that
 * SQL through three helpers: Esc doubles quotes, while IdList and Num re-render values as
 * invariant numbers. Rows are soft-deleted by setting DELETE_FLAG to "1", and most reads keep only
 * "0". The list, count and paged query families repeat the same filter blocks, so a filter change
 * must be copied to each sibling to keep totals and pages in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using CostSys.DataAccess.Entities;
using CostSys.DataAccess.Entities.CONTRACT;

using Smark.Data;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// The class has no fields. Each query method builds its own SQL string and its own CommonDAL,
    /// so an instance carries nothing between calls and its methods can be called in any order.
    /// </summary>
    public class REQUESTPAYDAL
    {
        public REQUESTPAYDAL()
        {
            // This static call runs on every construction, before any method of the new instance
            // can be called, including the Smark.Data expression methods that use no CommonDAL
            // instance.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal without ending
        /// it; for example it's becomes it''s. Null stays null. Only quotes are changed, so % and _
        /// keep their wildcard meaning wherever the result lands inside a LIKE pattern.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated id list into plain integers for an IN (...) clause. For example
        /// " 7, -3,12" becomes "7,-3,12". An empty piece (as in "1,,2"), a decimal point, a
        /// thousands separator or a value outside the long range throws, so no query runs. A null
        /// argument throws at Split.
        /// </summary>
        private static string IdList(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                // AllowLeadingSign alone permits no surrounding spaces or separators, which is why
                // Trim comes first. Invariant ToString then writes the canonical form, so "007"
                // becomes "7".
                parts[i] = long.Parse(parts[i].Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            // Joining with bare commas yields text ready to drop between the parentheses of IN; a
            // single id gives just that number.
            return string.Join(",", parts);
        }

        /// <summary>
        /// Re-renders a numeric string as a bare SQL number. NumberStyles.Float accepts surrounding
        /// spaces, a leading sign, a decimal point and an exponent, but no thousands separators. So
        /// "1.5E3" becomes "1500", and " -12.50 " becomes "-12.50" because decimal keeps the
        /// trailing zero. Any other text throws FormatException, and null throws at Trim.
        /// </summary>
        private static string Num(string value)
        {
            // Invariant culture on both the parse and the output keeps a point as the decimal
            // separator in the SQL text, whatever the current culture is.
            return decimal.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 取得请款单下一个序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Takes the next value of the Oracle sequence S_CONTRACT_REQUESTPAY. Every call
            // consumes one value even if the caller never saves a row, so gaps between stored ids
            // are normal.
            string sql = "select S_CONTRACT_REQUESTPAY.NEXTVAL from dual";

            // The sequence value arrives as a decimal, is printed and is re-parsed as int, so 42
            // comes through as 42. A sequence value above int.MaxValue (2147483647) throws
            // OverflowException here.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// 获取所有请款单列表
        /// </summary>
        /// <returns></returns>
        public IList<REQUESTPAY> GetAllREQUESTPAYList()
        {
            // Keeps only rows whose DELETE_FLAG is "0" and adds no other condition, so the result
            // covers the whole undeleted table. Rows removed by RemoveREQUESTPAY (flag "1") are
            // left out.
            return (REQUESTPAY.delete_flag == "0").List<REQUESTPAY>();
        }
        /// <summary>
        /// 根据请款单ID获得请款单信息
        /// </summary>
        /// <param name="requestpay_id">请款单ID</param>
        /// <returns></returns>
        public REQUESTPAY GetREQUESTPAYByID(int requestpay_id)
        {
            // The & operator requires both conditions, so a soft-deleted id is treated like an
            // unknown one. ListFirst takes the first row the expression yields.
            return (REQUESTPAY.requestpay_id == requestpay_id & REQUESTPAY.delete_flag == "0").ListFirst<REQUESTPAY>();
        }


        /// <summary>
        /// Loads one request as a DataTable, together with its project name, its operator login,
        /// its contract fields and the names of its request type and subitem.
        /// </summary>
        public DataTable GetREQUESTPAYByID2(int requestpay_id)
        {
            // Every join is an inner join, so the query yields no row if the request's object,
            // operator, contract, type or type-and-subitem pair has no partner row.
            // REQUESTPAY_TYPE and subitem come back as code and name joined by '|'; for example
            // code 05 with name X gives "05|X". bas_qk_type is matched on type_no alone, so more
            // than one row per type_no in that table repeats the request.
            string sql = string.Format(@"SELECT A.REQUESTPAY_ID, a.REQUESTPAY_DISPLAY_ID, a.OBJ_ID, a.company_id,a.CONTRACT_ID, 
                                                   a.no_contract_flag, a.REQUESTPAY_TYPE||'|'||e.type_name REQUESTPAY_TYPE, 
                                                   a.subitem||'|'||f.sub_type_name subitem,a.PRODUCTION_VALUE, a.WITHHOLD_FLAG, 
                                                   a.REQUESTPAY_SUM, a.WITHHOLD_SUM, a.REAL_SUM, a.REMARK, a.K2_FLAG, 
                                                   a.K2_TIME, a.APPLY_SUM, a.PARTNERB_UNIT, a.BANK_ACCOUNTB, a.PARTNERB_CARD_NO, 
                                                   a.OPER_ID, a.OPER_TIME, B.OBJ_NAME, C.LOGIN_NAME, D.CONTRACT_DISPLAY_ID, d.CONTRACT_NAME,
                                                   d.CONTRACT_TYPE, d.CONTRACT_NATURE, d.cross_flag, d.partnera_unit partnera_unit_contract, 
                                                   d.partnerb_unit partnerb_unit_contract, d.partnerc_unit partnerc_unit_contract,
                                                   d.contract_sum, d.usable_sum, d.execute_flag, a.TOTAL_PRODUCTION_VALUE, a.TOTAL_REAL_SUM, a.TOTAL_WITHHOLD_SUM, a.TOTAL_PAY_SUM, a.weekplan_flag
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                            AND A.DELETE_FLAG = '0'
                                           AND A.REQUESTPAY_ID = {0}", requestpay_id);

            // Only the first table of the data set is returned; it has no rows when the id is
            // unknown or soft-deleted.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Summarises an object's undeleted requests by request type name. Each row holds one type
        /// name, the number of requests and the total of their real_sum; for example, requests of
        /// one type with real_sum 100 and 50 give amount 2 and sum 150.
        /// </summary>
        public DataTable getQKByOID(int obj_id)
        {
            // obj_id is written inside quotes, so Oracle compares it as text converted to OBJ_ID's
            // type. Grouping is by type_name, so two type codes that share a name merge into one
            // row.
            string sql = string.Format("select b.type_name, count(1) amount, sum(real_sum) sum from contract_requestpay a, bas_qk_type b where a.requestpay_type = b.type_no and a.obj_id='{0}' and a.delete_flag='0'  group by b.type_name", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 修改请款单信息
        /// </summary>
        /// <param name="requestpay">请款单信息</param>
        /// <returns></returns>
        public int UpdateREQUESTPAY(REQUESTPAY requestpay)
        {
            // Overwrites the row with the same REQUESTPAY_ID, taking each listed field from the
            // argument. DELETE_FLAG, PROCESSID, NCC_STATUS and NCC_COUNT are not assigned and keep
            // their stored values; other methods here write those. The filter has no DELETE_FLAG
            // condition, so a soft-deleted row is updated too. The int returned is whatever Edit
            // gives back.
            return (REQUESTPAY.requestpay_id == requestpay.REQUESTPAY_ID).Edit<REQUESTPAY>(o =>
           {
               // The display id is overwritten as well. UpdateSZCodeByRID finds rows by display
               // id, so after this edit it sees the new value.
               o.REQUESTPAY_DISPLAY_ID = requestpay.REQUESTPAY_DISPLAY_ID;
               o.OBJ_ID = requestpay.OBJ_ID;
               o.COMPANY_ID = requestpay.COMPANY_ID;
               o.CONTRACT_ID = requestpay.CONTRACT_ID;
               o.NO_CONTRACT_FLAG = requestpay.NO_CONTRACT_FLAG;
               o.REQUESTPAY_TYPE = requestpay.REQUESTPAY_TYPE;
               o.SUBITEM = requestpay.SUBITEM;
               o.PRODUCTION_VALUE = requestpay.PRODUCTION_VALUE;
               o.WITHHOLD_FLAG = requestpay.WITHHOLD_FLAG;
               o.REQUESTPAY_SUM = requestpay.REQUESTPAY_SUM;
               o.WITHHOLD_SUM = requestpay.WITHHOLD_SUM;
               o.REAL_SUM = requestpay.REAL_SUM;
               o.REMARK = requestpay.REMARK;
               // K2_FLAG and K2_TIME are copied here too. An entity loaded before
               // ApprovalREQUESTPAYByID changed the row carries the older approval state back when
               // it is saved through this method.
               o.K2_FLAG = requestpay.K2_FLAG;
               o.K2_TIME = requestpay.K2_TIME;
               // OPER_ID is copied as well. The wf_state filters in the list queries compare
               // a.oper_id with the user, so changing it moves the request between users' filtered
               // lists.
               o.OPER_ID = requestpay.OPER_ID;
               o.OPER_TIME = requestpay.OPER_TIME;
               o.APPLY_SUM = requestpay.APPLY_SUM;
               o.PARTNERB_UNIT = requestpay.PARTNERB_UNIT;
               o.BANK_ACCOUNTB = requestpay.BANK_ACCOUNTB;
               o.PARTNERB_CARD_NO = requestpay.PARTNERB_CARD_NO;
               // WEEKPLAN_FLAG decides which GetREQUESTINFO* branch lists the request, since those
               // branches select on '0', '1' or '2'.
               o.WEEKPLAN_FLAG = requestpay.WEEKPLAN_FLAG;
               o.TOTAL_PRODUCTION_VALUE = requestpay.TOTAL_PRODUCTION_VALUE;
               o.TOTAL_REAL_SUM = requestpay.TOTAL_REAL_SUM;
               o.TOTAL_WITHHOLD_SUM = requestpay.TOTAL_WITHHOLD_SUM;
               o.TOTAL_PAY_SUM = requestpay.TOTAL_PAY_SUM;
               o.PERSON_FLAG = requestpay.PERSON_FLAG;
               o.HS_TYPE = requestpay.HS_TYPE;
               o.SZ_TYPE = requestpay.SZ_TYPE;
               o.HS_NAME = requestpay.HS_NAME;
               o.SZ_NAME = requestpay.SZ_NAME;
               o.PAYMENT_TYPE = requestpay.PAYMENT_TYPE;
               o.RATE = requestpay.RATE;
               o.APPROVED_PAYABLE_SUM = requestpay.APPROVED_PAYABLE_SUM;
               o.PARTNERA_UNIT = requestpay.PARTNERA_UNIT;
               o.SUPPLY_SAP_ID = requestpay.SUPPLY_SAP_ID;
               o.ISPURCHASE = requestpay.ISPURCHASE;
               o.PURCHASE_ID = requestpay.PURCHASE_ID;
               o.ISPREPAID = requestpay.ISPREPAID;
               o.TOTAL_DD_REAL_SUM = requestpay.TOTAL_DD_REAL_SUM;
               o.TOTAL_DD_APPLY_SUM = requestpay.TOTAL_DD_APPLY_SUM;
               o.ACCOUNT_CYCLE = requestpay.ACCOUNT_CYCLE;
               o.TAXAMOUNT = requestpay.TAXAMOUNT;
               o.TAXRATE = requestpay.TAXRATE;
               o.FKZY = requestpay.FKZY;
               o.PAY_SOURCE = requestpay.PAY_SOURCE;
               o.ASSET_TYPE = requestpay.ASSET_TYPE;
           });
        }
        /// <summary>
        /// 修改资金系统编码信息
        /// </summary>
        /// <param name="display_id">请款单编号</param>
        /// <param name="sz_code">收支编码</param>
        /// <param name="pk_parent">收支类型</param>
        /// <returns></returns>
        public int UpdateSZCodeByRID(string display_id, string sz_code, string pk_parent)
        {
            // Matches on REQUESTPAY_DISPLAY_ID rather than on the numeric id, and has no
            // DELETE_FLAG condition. So every row sharing that display id, deleted or not,
            // receives the values. Note the mapping: sz_code is stored in SZ_NAME and pk_parent in
            // SZ_TYPE.
            return (REQUESTPAY.requestpay_display_id == display_id).Edit<REQUESTPAY>(o =>
           {
               o.SZ_NAME = sz_code;
               o.SZ_TYPE = pk_parent;
           });
        }
        /// <summary>
        /// 修改请款单NCC内容
        /// </summary>
        /// <param name="requestpay"></param>
        /// <returns></returns>
        public int UpdateByEC(REQUESTPAY requestpay)
        {
            // Writes only the HS and SZ fields, the supplier id, tax rate, tax amount and FKZY of
            // the row with this id. Amounts, approval state and all other columns stay as stored,
            // unlike UpdateREQUESTPAY.
            return (REQUESTPAY.requestpay_id == requestpay.REQUESTPAY_ID).Edit<REQUESTPAY>(o =>
            {
                o.HS_TYPE = requestpay.HS_TYPE;
                o.HS_NAME = requestpay.HS_NAME;
                o.SZ_TYPE = requestpay.SZ_TYPE;
                o.SZ_NAME = requestpay.SZ_NAME;
                o.SUPPLY_SAP_ID = requestpay.SUPPLY_SAP_ID;
                o.TAXAMOUNT = requestpay.TAXAMOUNT;
                o.TAXRATE = requestpay.TAXRATE;
                o.FKZY = requestpay.FKZY;
            });
        }
        /// <summary>
        /// 提交K2审批状态
        /// </summary>
        /// <param name="id">对应的请款表id</param>
        /// <param name="k2_flag">状态 1审批中 2审批通过 0初始化 3审批不通过</param>
        /// <param name="k2_time">提交日期</param>
        /// <returns></returns>
        public int ApprovalREQUESTPAYByID(int id, string k2_flag, string k2_time)
        {
            // Sets only K2_FLAG and K2_TIME on the row with this id, whatever its DELETE_FLAG. The
            // values are stored as given, with no check against the states listed in the summary.
            // Most queries below keep only flag '2'. PROCESSID is left as it was.
            return (REQUESTPAY.requestpay_id == id).Edit<REQUESTPAY>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }
        /// <summary>
        /// 提交K2审批状态
        /// </summary>
        /// <param name="id">对应的请款表id</param>
        /// <param name="k2_flag">状态 1审批中 2审批通过 0初始化 3审批不通过</param>
        /// <param name="k2_time">提交日期</param>
        /// <param name="flowId">流水号</param>
        /// <returns></returns>
        public int ApprovalREQUESTPAYByID(int id, string k2_flag, string k2_time, string flowId)
        {
            // Same as the three-argument overload, but it also stores flowId in PROCESSID. In this
            // class it is the only place PROCESSID is written, and GetREQUESTPAYByOID and
            // GetREQUESTPAYByOID_FY read it back.
            return (REQUESTPAY.requestpay_id == id).Edit<REQUESTPAY>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
                o.PROCESSID = flowId;
            });
        }

        /// <summary>
        /// For each type name column, decode uses the control-type tables (t4, t5) when
        /// no_contract_flag is '0' and the no-contract tables (t8, t9) otherwise. All four are
        /// outer-joined with (+), so a missing type leaves the name null instead of dropping the
        /// row.
        /// </summary>
        public DataTable GetREQUESTPAY_K2ByID(int id)
        {
            // t10 totals contract_sum and usable_sum of undeleted child contracts
            // (main_contract_id <> 0, execute_flag '0') per main contract. These totals are added
            // to the request's own contract, with nvl turning a missing group into 0. For example,
            // contract_sum 1000 with children of 200 and 300 gives 1500; with no children it stays
            // 1000.
            string sql = string.Format(@"select t1.requestpay_id,
                                                   t1.requestpay_display_id,
                                                   t2.obj_display_id,
                                                   t2.obj_id,
                                                   t2.obj_name,
                                                   t3.no_contract_flag,
                                                   t3.contract_display_id,
                                                   t3.contract_name,
                                                   t3.contract_type contract_type_id,
                                                   decode(t3.no_contract_flag, '0', t4.type_name, t8.type_name) contract_type_name,
                                                   t3.contract_sub_type contract_sub_type_id,
                                                   decode(t3.no_contract_flag,'0', t5.sub_type_name, t9.sub_type_name) contract_sub_type_name,
                                                   t3.contract_nature,
                                                   t3.execute_flag,
                                                   t3.cross_flag,
                                                   t1.weekplan_flag,
                                                   t3.partnera_unit,
                                                   t3.partnerb_unit,
                                                   t3.partnerc_unit,
                                                   t1.partnerb_unit partner_unit,
                                                   t1.bank_accountb bank_account,
                                                   t1.partnerb_card_no partner_card_no,
                                                   (t3.contract_sum+nvl(t10.contract_sum,0)) contract_sum,
                                                   (t3.usable_sum + nvl(t10.usable_sum,0)) usable_sum,
                                                   nvl(t11.authorize_sum, 0) authorize_sum,
                                                   t1.requestpay_type requestpay_type_no,
                                                   t6.type_name requestpay_type_name,
                                                   t1.subitem subitem_no,
                                                   t7.sub_type_name subitem_name,
                                                   t1.total_production_value,
                                                   t1.production_value,
                                                   t1.withhold_flag,
                                                   t1.total_real_sum total_apply_sum,
                                                   t1.total_withhold_sum,
                                                   t1.total_pay_sum,
                                                   t1.apply_sum,
                                                   t1.withhold_sum,
                                                   t1.real_sum,
                                                   t1.remark,
                                                   t1.ispurchase,
                                                   t1.purchase_id,t1.isprepaid,t1.sz_name
                                              from contract_requestpay  t1,
                                                   cost_obj             t2,
                                                   contract_info        t3,
                                                   bas_control_type     t4,
                                                   bas_control_sub_type t5,
                                                   bas_qk_type          t6,
                                                   bas_qk_sub_type      t7,
                                                   bas_no_contract_type t8,
                                                   bas_no_contract_sub_type t9,
                                                   (select main_contract_id, sum(contract_sum) contract_sum, sum(usable_sum) usable_sum 
                                                    from contract_info a
                                                    where a.main_contract_id<>0 and a.execute_flag='0' and a.delete_flag = '0'
                                                    group by main_contract_id) t10,
                                                   contract_settlement t11
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_id = t3.contract_id
                                               and t3.contract_type = t4.type_no(+)
                                               and t3.contract_type = t8.type_no(+)
                                               and t3.contract_type = t5.type_no(+)
                                               and t3.contract_sub_type = t5.sub_type_no(+)
                                               and t3.contract_type = t9.type_no(+)
                                               and t3.contract_sub_type = t9.sub_type_no(+)
                                               and t1.requestpay_type = t6.type_no
                                               and t1.subitem = t7.sub_type_no
                                               and t6.type_no = t7.type_no
                                               and t1.contract_id = t10.main_contract_id(+)
                                               and t1.contract_id = t11.contract_id(+)
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t11.delete_flag(+) = '0'
                                               and t1.requestpay_id = {0}
                                            ", id);
            // t11's delete_flag test also carries (+), so a missing or deleted settlement gives
            // authorize_sum 0 rather than removing the request. More than one undeleted settlement
            // for the contract repeats the row. Note that total_real_sum is returned under the
            // alias total_apply_sum.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Same joins as GetREQUESTPAY_K2ByID but shaped for display. Flags become text labels,
        /// party units lose their code prefix, and the bank account name and company code are
        /// added.
        /// </summary>
        public DataTable GetREQUESTPAY_ECByID(int id)
        {
            // For each party unit, INSTR finds the first '|'. If there is none the whole value is
            // kept; otherwise SUBSTR keeps the text after it, and nvl shows '-' for null. For
            // example "10|Unit X" gives "Unit X". Each decode maps the listed codes to fixed
            // labels and others to a fallback. Only settlements with k2_flag 2 count toward
            // authorize_sum here, unlike GetREQUESTPAY_K2ByID.
            string sql = string.Format(@"select t1.requestpay_display_id,
                                                   t2.OBJ_ID,
                                                   t2.obj_display_id,
                                                   t2.obj_name,
                                                   decode(t3.no_contract_flag,0,'合同',1,'无合同','-') no_contract_flag,
                                                   t3.contract_display_id,
                                                   t3.contract_name,
                                                   decode(t3.no_contract_flag, '0', t4.type_name, t8.type_name) contract_type_name,
                                                   decode(t3.no_contract_flag,'0', t5.sub_type_name, t9.sub_type_name) contract_sub_type_name,
                                                   decode(t3.contract_nature,0,'直接合同',1,'三方合同',2,'补充合同',3,'备案合同','-') contract_nature,
                                                   decode(t3.execute_flag,0,'否',1,'是','-') execute_flag,
                                                   decode(t3.cross_flag,0,'否',1,'是','-') cross_flag,
                                                   decode(t1.weekplan_flag,0,'否',1,'是','-') weekplan_flag,
                                                   nvl(decode(INSTR(t3.partnera_unit,'|',1),0,t3.partnera_unit,SUBSTR(t3.partnera_unit,INSTR(t3.partnera_unit,'|',1)+1)),'-') partnera_unit,
                                                   nvl(decode(INSTR(t3.partnerb_unit,'|',1),0,t3.partnerb_unit,SUBSTR(t3.partnerb_unit,INSTR(t3.partnerb_unit,'|',1)+1)),'-') partnerb_unit,
                                                   nvl(decode(INSTR(t3.partnerc_unit,'|',1),0,t3.partnerc_unit,SUBSTR(t3.partnerc_unit,INSTR(t3.partnerc_unit,'|',1)+1)),'-') partnerc_unit,
                                                   nvl(decode(INSTR(t1.partnerb_unit,'|',1),0,t1.partnerb_unit,SUBSTR(t1.partnerb_unit,INSTR(t1.partnerb_unit,'|',1)+1)),'-') partner_unit,
                                                   t1.bank_accountb bank_account,
                                                   t1.partnerb_card_no partner_card_no,
                                                   t13.accname,
                                                   (t3.contract_sum+nvl(t10.contract_sum,0)) contract_sum,
                                                   (t3.usable_sum + nvl(t10.usable_sum,0)) usable_sum,
                                                   nvl(t11.authorize_sum, 0) authorize_sum,
                                                   t1.requestpay_type requestpay_type_no,
                                                   t6.type_name requestpay_type_name,
                                                   t1.subitem subitem_no,
                                                   t7.sub_type_name subitem_name,
                                                   t1.total_production_value,
                                                   t1.production_value,
                                                   decode(t1.withhold_flag,0,'否',1,'是','-') withhold_flag,
                                                   t1.total_real_sum total_apply_sum,
                                                   t1.total_withhold_sum,
                                                   t1.total_pay_sum,
                                                   t1.apply_sum,
                                                   t1.withhold_sum,
                                                   t1.real_sum,
                                                   t1.remark,
                                                   decode(t1.isprepaid,0,'否',1,'是','-') isprepaid,
                                                   t1.sz_name,
                                                   '' sz_type,
                                                   '' sz_code,
                                                   --t13.pk_inoutbusiclass sz_type,
                                                   --t13.pk_inoutbusiclass sz_code,
                                                   '' HS_TYPE_ID,
                                                   t1.HS_TYPE,
                                                   t1.HS_NAME,
														   t1.SUPPLY_SAP_ID,
                                                   --t14.PK_DEPT SUPPLY_SAP_ID,
                                                   decode(t1.ISPURCHASE,0,'否',1,'是','') ISPURCHASE,
                                                   decode(t1.payment_type,0,'转账',1,'代扣',2,'支票',3,'现金','-') payment_type,
														   t1.TAXRATE,
														   t1.TAXAMOUNT,
														    t1.fkzy,
                                                   t2.ec_prj_sob company_code
                                              from contract_requestpay  t1,
                                                   cost_obj             t2,
                                                   contract_info        t3,
                                                   bas_control_type     t4,
                                                   bas_control_sub_type t5,
                                                   bas_qk_type          t6,
                                                   bas_qk_sub_type      t7,
                                                   bas_no_contract_type t8,
                                                   bas_no_contract_sub_type t9,
                                                   (select main_contract_id, sum(contract_sum) contract_sum, sum(usable_sum) usable_sum 
                                                    from contract_info a
                                                    where a.main_contract_id<>0 and a.execute_flag='0' and a.delete_flag = '0'
                                                    group by main_contract_id) t10,
                                                   (select * From contract_settlement where k2_flag = 2) t11,
                                                   bas_company t12,
                                                   bas_supplybankinfo t13--,
                                                   --BAS_INPUTINFO t13,
                                                   --BAS_NCDEPT_INFO t14
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_id = t3.contract_id
                                               and t3.contract_type = t4.type_no(+)
                                               and t3.contract_type = t8.type_no(+)
                                               and t3.contract_type = t5.type_no(+)
                                               and t3.contract_sub_type = t5.sub_type_no(+)
                                               and t3.contract_type = t9.type_no(+)
                                               and t3.contract_sub_type = t9.sub_type_no(+)
                                               and t1.requestpay_type = t6.type_no
                                               and t1.subitem = t7.sub_type_no
                                               and t6.type_no = t7.type_no
                                               and t1.contract_id = t10.main_contract_id(+)
                                               and t1.contract_id = t11.contract_id(+)
                                               and t2.company_id = t12.company_id
                                               and t1.partnerb_card_no = t13.banknum(+)
                                               --and substr(sz_name,0,instr(sz_name,' ',1)-1) = t13.code
                                               --and t13.prj_sob = t12.ec_display_id
                                               --and t1.SUPPLY_SAP_ID = (t14.DEPTCODE||'|'||t14.DEPTNAME)
                                               --and t12.EC_DISPLAY_ID = t14.CODE
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t11.delete_flag(+) = '0'
                                               and t1.requestpay_id = {0}
                                            ", id);
            // bas_company is inner-joined on the object's company_id, so a request whose object
            // has no company row is not returned. bas_supplybankinfo is outer-joined on the card
            // number. It adds accname when found and repeats the row when several bank rows share
            // that number. company_code is cost_obj.ec_prj_sob.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 新增请款单
        /// </summary>
        /// <param name="requestpay">请款单信息</param>
        /// <returns></returns>
        public int CreateREQUESTPAY(REQUESTPAY requestpay)
        {
            // Forces DELETE_FLAG to "0" on the caller's own object before saving, so the new row
            // passes every DELETE_FLAG = '0' filter here. Nothing in this method assigns
            // REQUESTPAY_ID.
            requestpay.DELETE_FLAG = "0";

            // Returns the int that DBContext.Save gives back; the argument has already been
            // changed in place by the line above.
            return DBContext.Save(requestpay);
        }
        /// <summary>
        /// 批量删除请款单
        /// </summary>
        /// <param name="requestpay_idList">请款单ID列表</param>
        /// <returns></returns>
        public int RemoveREQUESTPAY(List<string> requestpay_idList)
        {
            // This is a soft delete: every row whose id is in the list gets DELETE_FLAG "1". The
            // row stays in the table, but every read that filters on DELETE_FLAG = '0' stops
            // returning it. The ids are passed as strings in an array compared with the key.
            return (REQUESTPAY.requestpay_id == requestpay_idList.ToArray()).Edit<REQUESTPAY>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }


        /// <summary>
        /// 删除请款单
        /// </summary>
        /// <param name="requestpay_id">请款单ID</param>
        /// <returns></returns>
        public int RemoveREQUESTPAY(int requestpay_id)
        {
            // Single-id form of the soft delete. Calling it on an already removed row writes "1"
            // again.
            return (REQUESTPAY.requestpay_id == requestpay_id).Edit<REQUESTPAY>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 请款单查询
        /// </summary>
        /// <param name="obj_id">OBJ_ID</param>
        /// <param name="requestpay_display_id">请款单编号</param>
        /// <param name="contract_display_id">合同编号</param>
        /// <param name="real_sum_start">开始金额</param>
        /// <param name="real_sum_end">终止金额</param>
        /// <param name="no_contract">合同类型</param>
        /// <param name="request_type">请款类型</param>
        /// <param name="sub_item">请款子项</param>
        /// <param name="wf_state">流程状态</param>
        /// <param name="user_id">用户id</param>
        /// <param name="k2_flag">k2状态</param>
        /// <param name="k2_date_b">k2开始日期</param>
        /// <param name="k2_date_e">k2结束日期</param>
        /// <returns>DataTable 所要查询的数据</returns>
        public DataTable GetREQUESTPAYByOID(string obj_id, string requestpay_display_id, string contract_display_id,
                                            double real_sum_start, double real_sum_end, string no_contract,
                                            string request_type, string sub_item, string wf_state,
                                            string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ, string contract_name)
        {
            // Base query for the unpaged request list. h sums pay_sum of undeleted payments with
            // k2_flag '2' per request and is outer-joined, so a request with no such payment still
            // appears, with pay_sum 0 through nvl. Every filter below is appended as " AND ..."
            // text after this WHERE, so the order of the blocks does not change the result.
            string sql = string.Format(@"SELECT D.EXECUTE_FLAG,D.CONTRACT_NATURE,D.MAIN_CONTRACT_DISPLAY_ID,A.REQUESTPAY_ID, a.REQUESTPAY_DISPLAY_ID, a.OBJ_ID, a.company_id,a.CONTRACT_ID, 
                                                   a.no_contract_flag, a.REQUESTPAY_TYPE||'|'||e.type_name REQUESTPAY_TYPE, 
                                                   a.subitem||'|'||f.sub_type_name subitem,a.PRODUCTION_VALUE, a.WITHHOLD_FLAG, 
                                                   a.REQUESTPAY_SUM, a.WITHHOLD_SUM, a.REAL_SUM, a.REMARK, a.K2_FLAG, 
                                                   a.K2_TIME, a.APPLY_SUM, a.PARTNERB_UNIT, a.BANK_ACCOUNTB, a.PARTNERB_CARD_NO, 
                                                   a.OPER_ID, a.OPER_TIME, B.OBJ_NAME, C.LOGIN_NAME, D.CONTRACT_DISPLAY_ID, d.CONTRACT_NAME,
                                                   d.CONTRACT_TYPE, d.CONTRACT_NATURE, d.cross_flag, d.partnera_unit partnera_unit_contract, 
                                                   d.partnerb_unit partnerb_unit_contract, d.partnerc_unit partnerc_unit_contract,
                                                   d.contract_sum, d.usable_sum, d.execute_flag, a.TOTAL_PRODUCTION_VALUE, a.TOTAL_REAL_SUM, a.TOTAL_WITHHOLD_SUM, a.TOTAL_PAY_SUM, a.weekplan_flag, nvl(h.pay_sum,0) pay_sum,
                                                   a.person_flag, a.hs_type, a.sz_type, a.hs_name, a.sz_name, a.payment_type,a.rate,a.approved_payable_sum,d.PARTNERB_CARD_NO PARTNERB_CARD_NO_CONTRACT,d.BANK_ACCOUNTB BANK_ACCOUNTB_CONTRACT,
                                                   a.processid
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                           AND A.DELETE_FLAG = '0'
                                           and a.requestpay_id = h.requestpay_id(+)");
            // A null, empty or "0" obj_id means all objects. Otherwise it may name several ids:
            // "3,8" gives A.OBJ_ID in (3,8). A non-numeric entry throws inside IdList before any
            // query runs.
            if (!string.IsNullOrEmpty(obj_id) && obj_id != "0")
            {
                sql += string.Format(" AND A.OBJ_ID in ({0})", IdList(obj_id));
            }
            // LIKE with % on both sides matches the text anywhere in the display id; a % or _ in
            // the input still acts as a wildcard.
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND A.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Esc(requestpay_display_id));
            }
            //合同编号
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                // isTZ switches the contract number test from a substring match to an exact one;
                // the count and paged methods apply the same switch.
                if (isTZ)
                {
                    //台账精确查询
                    sql += string.Format(" AND D.CONTRACT_DISPLAY_ID = '{0}'", Esc(contract_display_id));
                }
                else
                {
                    sql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", Esc(contract_display_id));
                }
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                sql += string.Format(" AND D.CONTRACT_NAME LIKE '%{0}%'", Esc(contract_name));
            }

            // This filter is always added. It builds a key from the contract: 'HT' when
            // no_contract_flag is 0 or 'WHT' when it is 1, followed by contract_type. A request is
            // kept only if the user has an enabled bas_role_type row whose role_type||type_flag
            // equals that key; for example flag 0 and type 03 give 'HT03'. For any other flag the
            // CASE yields null, and Oracle's || treats null as empty, so the key is the bare type.
            sql += string.Format(" and (case when d.no_contract_flag=0 then 'HT' when d.no_contract_flag=1 then 'WHT' end)||d.contract_type  in (select role_type||type_flag from bas_role_type where user_id = '{0}' and usable_flag = '1') ", Esc(user_id));
            //实际金额起始
            if (real_sum_start != 0)
            {
                // Zero means no bound, so a range starting at exactly 0 cannot be requested. The
                // double is formatted by string.Format with the current culture, unlike the
                // invariant text that Num produces.
                sql += string.Format(" AND A.REAL_SUM >= {0}", real_sum_start);
            }
            //实际金额结束
            if (real_sum_end != 0)
            {
                sql += string.Format(" AND A.REAL_SUM <= {0}", real_sum_end);
            }
            //合同类型
            if (!string.IsNullOrEmpty(no_contract))
            {
                // This list tests the contract's no_contract_flag (d), while the count and paged
                // methods test the request's own flag (a). The two agree only while both columns
                // hold the same value.
                sql += string.Format(" AND d.no_contract_flag = '{0}'", Esc(no_contract));
            }
            //请款类型
            if (!string.IsNullOrEmpty(request_type))
            {
                sql += string.Format(" AND a.REQUESTPAY_TYPE = '{0}'", Esc(request_type));
            }
            if (!string.IsNullOrEmpty(sub_item))
            {
                sql += string.Format(" AND a.SUBITEM = '{0}'", Esc(sub_item));
            }

            // wf_state "0" keeps this user's requests whose k2_flag is exactly '0', so a null flag
            // is not included. wf_state "1" keeps this user's requests whose flag, with null read
            // as '0', is anything else. Any other wf_state adds no condition.
            // GetREQUESTPAYByOID_Count and _FY instead compare wf_state directly with k2_flag and
            // do not check the user.
            if (wf_state == "0")
            {
                sql += string.Format(" and a.k2_flag = '0' and a.oper_id='{0}'", Esc(user_id));
            }
            if (wf_state == "1")
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') <> '0' and a.oper_id = '{0}' ", Esc(user_id));
            }
            //流程状态
            if (!string.IsNullOrEmpty(k2_flag))
            {
                // k2_flag is compared after nvl, so asking for "0" also returns rows whose flag is
                // null.
                sql += string.Format(" and nvl(a.k2_flag,'0') = '{0}'", Esc(k2_flag));
            }
            // Either date bound also limits the result to k2_flag '2'. The bound is a text
            // comparison on k2_time: the lower bound appends '000000' to the input v, and the
            // upper bound appends '235959'. So every k2_time that starts with v and continues with
            // six digits falls inside the range.
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                //流程提交开始日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", Esc(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                //流程提交结束日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", Esc(k2_date_e));
            }

            // Substring match on the request's own PARTNERB_UNIT, not on the contract's party
            // units.
            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and a.PARTNERB_UNIT like '%{0}%'", Esc(unit));
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                // qk_flag "2" keeps requests on contracts with execute_flag '1' and
                // contract_nature '2'. Any other non-empty value keeps contracts whose
                // execute_flag, with null read as '0', is '0'.
                if (qk_flag == "2")
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '1' ";
                    sql += " and d.contract_nature = '2' ";
                }
                else
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '0' ";
                }
            }

            // No ORDER BY is appended here, unlike the paged _FY variant, so the row order is
            // whatever Oracle returns.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 请款单查询总数
        /// </summary>
        /// <param name="obj_id">OBJ_ID</param>
        /// <param name="requestpay_display_id">请款单编号</param>
        /// <param name="contract_display_id">合同编号</param>
        /// <param name="real_sum_start">开始金额</param>
        /// <param name="real_sum_end">终止金额</param>
        /// <param name="no_contract">合同类型</param>
        /// <param name="request_type">请款类型</param>
        /// <param name="sub_item">请款子项</param>
        /// <param name="wf_state">流程状态</param>
        /// <param name="user_id">用户id</param>
        /// <param name="k2_flag">k2状态</param>
        /// <param name="k2_date_b">k2开始日期</param>
        /// <param name="k2_date_e">k2结束日期</param>
        /// <returns>符合条件的记录数</returns>
        public int GetREQUESTPAYByOID_Count(int obj_id, string requestpay_display_id, string contract_display_id,
                                            double real_sum_start, double real_sum_end, string no_contract,
                                            string request_type, string sub_item, string wf_state,
                                            string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ, string contract_name)
        {
            // Counts the rows that GetREQUESTPAYByOID_FY pages through, for a single integer
            // obj_id. Unlike GetREQUESTPAYByOID, 0 is not a wildcard here: it matches only obj_id
            // 0, and a comma list cannot be passed.
            string sql = string.Format(@"SELECT  count(*)
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           AND a.requestpay_type = e.type_no
                                           AND a.requestpay_type = f.type_no
                                           AND a.subitem = f.sub_type_no
                                           AND A.DELETE_FLAG = '0'
                                           AND a.requestpay_id = h.requestpay_id(+)
                                           AND A.OBJ_ID = {0} ", obj_id);

            // The optional filters below mirror GetREQUESTPAYByOID block for block, except for the
            // contract-flag column and the wf_state rule.
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND A.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Esc(requestpay_display_id));
            }
            //合同编号
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                if (isTZ)
                {
                    //台账精确查询
                    sql += string.Format(" AND D.CONTRACT_DISPLAY_ID = '{0}'", Esc(contract_display_id));
                }
                else
                {
                    sql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", Esc(contract_display_id));
                }
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                sql += string.Format(" AND D.CONTRACT_NAME LIKE '%{0}%'", Esc(contract_name));
            }
            sql += string.Format(" and (case when d.no_contract_flag=0 then 'HT' when d.no_contract_flag=1 then 'WHT' end)||d.contract_type  in (select role_type||type_flag from bas_role_type where user_id = '{0}' and usable_flag = '1') ", Esc(user_id));
            //实际金额起始
            if (real_sum_start != 0)
            {
                sql += string.Format(" AND A.REAL_SUM >= {0}", real_sum_start);
            }
            //实际金额结束
            if (real_sum_end != 0)
            {
                sql += string.Format(" AND A.REAL_SUM <= {0}", real_sum_end);
            }
            //合同类型
            if (!string.IsNullOrEmpty(no_contract))
            {
                // Tests the request's own no_contract_flag, as _FY does; the unpaged
                // GetREQUESTPAYByOID tests the contract's flag.
                sql += string.Format(" AND a.no_contract_flag = '{0}'", Esc(no_contract));
            }
            //请款类型
            if (!string.IsNullOrEmpty(request_type))
            {
                sql += string.Format(" AND a.REQUESTPAY_TYPE = '{0}'", Esc(request_type));
            }
            if (!string.IsNullOrEmpty(sub_item))
            {
                sql += string.Format(" AND a.SUBITEM = '{0}'", Esc(sub_item));
            }
            // Any non-empty wf_state is used as a literal k2_flag value, with no user check. So
            // the same wf_state can select different rows here than in GetREQUESTPAYByOID. _FY
            // uses this same rule, which keeps the total in step with its pages.
            if (!string.IsNullOrEmpty(wf_state))
                sql += string.Format(" and a.k2_flag = '{0}' ", Esc(wf_state));
            //流程状态
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '{0}'", Esc(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                //流程提交开始日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", Esc(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                //流程提交结束日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", Esc(k2_date_e));
            }

            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and a.PARTNERB_UNIT like '%{0}%'", Esc(unit));
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (qk_flag == "2")
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '1' ";
                    sql += " and d.contract_nature = '2' ";
                }
                else
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '0' ";
                }
            }

            // count(*) without GROUP BY always yields exactly one row, so the 0 fallback applies
            // only when the table comes back null or empty. The cell is parsed through its text;
            // for example a count of 57 arrives as "57".
            System.Data.DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }

            return 0;
        }
        /// <summary>
        /// Paged form of the count query's filters. It wraps the filtered select in ROWNUM
        /// numbering and returns one page, newest oper_time first, with supplier, tax and NCC
        /// columns added.
        /// </summary>
        public DataTable GetREQUESTPAYByOID_FY(int obj_id, string requestpay_display_id, string contract_display_id,
                                            double real_sum_start, double real_sum_end, string no_contract,
                                            string request_type, string sub_item, string wf_state,
                                            string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ, string contract_name, int pageindex, int pagesize)
        {
            // bas_supply is outer-joined on supply_sap_id only to add supply_name. If several
            // supplier rows share a supply_sap_id, the request appears once per match and fills
            // more than one slot of the page.
            string sql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM  
                                            (SELECT D.EXECUTE_FLAG,D.CONTRACT_NATURE,D.MAIN_CONTRACT_DISPLAY_ID,A.REQUESTPAY_ID, a.REQUESTPAY_DISPLAY_ID, a.OBJ_ID, a.company_id,a.CONTRACT_ID, a.supply_sap_id,i.supply_name,
                                                   a.no_contract_flag, a.REQUESTPAY_TYPE||'|'||e.type_name REQUESTPAY_TYPE, 
                                                   a.subitem||'|'||f.sub_type_name subitem,a.PRODUCTION_VALUE, a.WITHHOLD_FLAG, 
                                                   a.REQUESTPAY_SUM, a.WITHHOLD_SUM, a.REAL_SUM, a.REMARK, a.K2_FLAG, 
                                                   a.K2_TIME, a.APPLY_SUM, a.PARTNERB_UNIT, a.BANK_ACCOUNTB, a.PARTNERB_CARD_NO,a.ISPURCHASE,a.PURCHASE_ID,a.isprepaid,
                                                   a.OPER_ID, a.OPER_TIME, B.OBJ_NAME, C.LOGIN_NAME, D.CONTRACT_DISPLAY_ID, d.CONTRACT_NAME,
                                                   d.CONTRACT_TYPE, d.cross_flag, d.partnera_unit partnera_unit_contract, 
                                                   d.partnerb_unit partnerb_unit_contract, d.partnerc_unit partnerc_unit_contract,
                                                   d.contract_sum, d.usable_sum, a.TOTAL_PRODUCTION_VALUE, a.TOTAL_REAL_SUM, a.TOTAL_WITHHOLD_SUM, a.TOTAL_PAY_SUM, a.weekplan_flag, nvl(h.pay_sum,0) pay_sum,a.total_dd_real_sum,a.total_dd_apply_sum,
                                                   a.person_flag, a.hs_type, a.sz_type, a.hs_name, a.sz_name, a.payment_type,a.rate,a.approved_payable_sum,d.PARTNERB_CARD_NO PARTNERB_CARD_NO_CONTRACT,d.BANK_ACCOUNTB BANK_ACCOUNTB_CONTRACT,d.isframe,a.account_cycle,a.processid,a.TAXRATE,a.TAXAMOUNT,a.fkzy,a.pay_source,a.NCC_STATUS,a.NCC_COUNT,a.asset_type
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h,bas_supply i
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                           AND A.DELETE_FLAG = '0'
                                           and a.supply_sap_id = i.supply_sap_id(+)
                                           and a.requestpay_id = h.requestpay_id(+)
                                           AND A.OBJ_ID = {0} ", obj_id);

            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND A.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Esc(requestpay_display_id));
            }
            //合同编号
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                if (isTZ)
                {
                    //台账精确查询
                    sql += string.Format(" AND D.CONTRACT_DISPLAY_ID = '{0}'", Esc(contract_display_id));
                }
                else
                {
                    sql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", Esc(contract_display_id));
                }
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                sql += string.Format(" AND D.CONTRACT_NAME LIKE '%{0}%'", Esc(contract_name));
            }
            // Same role filter as the list and count methods; the three must stay identical for
            // the count to match the pages.
            sql += string.Format(" and (case when d.no_contract_flag=0 then 'HT' when d.no_contract_flag=1 then 'WHT' end)||d.contract_type  in (select role_type||type_flag from bas_role_type where user_id = '{0}' and usable_flag = '1') ", Esc(user_id));
            //实际金额起始
            if (real_sum_start != 0)
            {
                sql += string.Format(" AND A.REAL_SUM >= {0}", real_sum_start);
            }
            //实际金额结束
            if (real_sum_end != 0)
            {
                sql += string.Format(" AND A.REAL_SUM <= {0}", real_sum_end);
            }
            //合同类型
            if (!string.IsNullOrEmpty(no_contract))
            {
                sql += string.Format(" AND a.no_contract_flag = '{0}'", Esc(no_contract));
            }
            //请款类型
            if (!string.IsNullOrEmpty(request_type))
            {
                sql += string.Format(" AND a.REQUESTPAY_TYPE = '{0}'", Esc(request_type));
            }
            if (!string.IsNullOrEmpty(sub_item))
            {
                sql += string.Format(" AND a.SUBITEM = '{0}'", Esc(sub_item));
            }

            // Literal k2_flag match, as in GetREQUESTPAYByOID_Count; keep the two aligned so the
            // pager's total equals the rows it can reach.
            if (!string.IsNullOrEmpty(wf_state))
                sql += string.Format(" and a.k2_flag = '{0}' ", Esc(wf_state));

            //流程状态
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '{0}'", Esc(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                //流程提交开始日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", Esc(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                //流程提交结束日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", Esc(k2_date_e));
            }

            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and a.PARTNERB_UNIT like '%{0}%'", Esc(unit));
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (qk_flag == "2")
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '1' ";
                    sql += " and d.contract_nature = '2' ";
                }
                else
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '0' ";
                }
            }


            // The ORDER BY sits inside the innermost select, so ROWNUM in the wrapper numbers the
            // rows after sorting. Rows with equal oper_time have no fixed order between them and
            // can swap between pages.
            sql += "  order by oper_time desc ";

            // Closes both wrappers. ROWNUM <= pageindex*pagesize stops at the page's last row, and
            // rn > (pageindex-1)*pagesize drops the earlier rows. For example pageindex 3 with
            // pagesize 20 gives ROWNUM <= 60 and rn > 40, which is rows 41 to 60. Pages start at
            // 1; pageindex 0 gives ROWNUM <= 0 and no rows. The arguments fill {1} before {0}.
            sql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageindex - 1) * pagesize, pageindex * pagesize);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Unpaged list for one object, keyed by an exact contract id instead of a contract number
        /// or name. It adds no role filter, so requests of every contract type are returned.
        /// </summary>
        public DataTable GetREQUESTPAYByOID_WHT(int obj_id, string requestpay_display_id, string contract_id,
                                    double real_sum_start, double real_sum_end, string no_contract,
                                    string request_type, string sub_item, string wf_state,
                                    string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ)
        {
            string sql = string.Format(@"SELECT D.EXECUTE_FLAG,D.CONTRACT_NATURE,D.MAIN_CONTRACT_DISPLAY_ID,A.REQUESTPAY_ID, a.REQUESTPAY_DISPLAY_ID, a.OBJ_ID, a.company_id,a.CONTRACT_ID, 
                                                   a.no_contract_flag, a.REQUESTPAY_TYPE||'|'||e.type_name REQUESTPAY_TYPE, 
                                                   a.subitem||'|'||f.sub_type_name subitem,a.PRODUCTION_VALUE, a.WITHHOLD_FLAG, 
                                                   a.REQUESTPAY_SUM, a.WITHHOLD_SUM, a.REAL_SUM, a.REMARK, a.K2_FLAG, 
                                                   a.K2_TIME, a.APPLY_SUM, a.PARTNERB_UNIT, a.BANK_ACCOUNTB, a.PARTNERB_CARD_NO, 
                                                   a.OPER_ID, a.OPER_TIME, B.OBJ_NAME, C.LOGIN_NAME, D.CONTRACT_DISPLAY_ID, d.CONTRACT_NAME,
                                                   d.CONTRACT_TYPE, d.CONTRACT_NATURE, d.cross_flag, d.partnera_unit partnera_unit_contract, 
                                                   d.partnerb_unit partnerb_unit_contract, d.partnerc_unit partnerc_unit_contract,
                                                   d.contract_sum, d.usable_sum, d.execute_flag, a.TOTAL_PRODUCTION_VALUE, a.TOTAL_REAL_SUM, a.TOTAL_WITHHOLD_SUM, a.TOTAL_PAY_SUM, a.weekplan_flag, nvl(h.pay_sum,0) pay_sum,
                                                   a.person_flag, a.hs_type, a.sz_type, a.hs_name, a.sz_name, a.payment_type,a.rate,a.approved_payable_sum,d.PARTNERB_CARD_NO PARTNERB_CARD_NO_CONTRACT,d.BANK_ACCOUNTB BANK_ACCOUNTB_CONTRACT
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                            AND A.DELETE_FLAG = '0'
                                           and a.requestpay_id = h.requestpay_id(+)
                                           AND A.OBJ_ID = {0} ", obj_id);

            // Display-id substring filter. The contract filter that follows is an exact match on
            // D.CONTRACT_ID, written as a quoted literal that Oracle converts for the comparison.
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND A.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Esc(requestpay_display_id));
            }
            //合同ID
            if (!string.IsNullOrEmpty(contract_id))
            {
                //台账精确查询
                sql += string.Format(" AND D.CONTRACT_ID = '{0}'", Esc(contract_id));
            }
            //实际金额起始
            if (real_sum_start != 0)
            {
                sql += string.Format(" AND A.REAL_SUM >= {0}", real_sum_start);
            }
            //实际金额结束
            if (real_sum_end != 0)
            {
                sql += string.Format(" AND A.REAL_SUM <= {0}", real_sum_end);
            }
            //合同类型
            if (!string.IsNullOrEmpty(no_contract))
            {
                sql += string.Format(" AND a.no_contract_flag = '{0}'", Esc(no_contract));
            }
            //请款类型
            if (!string.IsNullOrEmpty(request_type))
            {
                sql += string.Format(" AND a.REQUESTPAY_TYPE = '{0}'", Esc(request_type));
            }
            if (!string.IsNullOrEmpty(sub_item))
            {
                sql += string.Format(" AND a.SUBITEM = '{0}'", Esc(sub_item));
            }
            // wf_state follows GetREQUESTPAYByOID here: "0" selects this user's requests with
            // k2_flag '0', and "1" selects this user's other requests.
            if (wf_state == "0")
            {
                sql += string.Format(" and a.k2_flag = '0' and a.oper_id='{0}'", Esc(user_id));
            }
            if (wf_state == "1")
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') <> '0' and a.oper_id = '{0}' ", Esc(user_id));
            }
            //流程状态
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '{0}'", Esc(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                //流程提交开始日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", Esc(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                //流程提交结束日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", Esc(k2_date_e));
            }

            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and a.PARTNERB_UNIT like '%{0}%'", Esc(unit));
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (qk_flag == "2")
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '1' ";
                    sql += " and d.contract_nature = '2' ";
                }
                else
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '0' ";
                }
            }

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Unpaged list for one object, limited to requests whose contract still has room left:
        /// only approved (k2_flag 2), undeleted no-contract contracts (no_contract_flag 1) of the
        /// same object qualify.
        /// </summary>
        public DataTable GetREQUESTPAYByOID_QK(int obj_id, string requestpay_display_id, string contract_display_id,
                                    double real_sum_start, double real_sum_end, string no_contract,
                                    string request_type, string sub_item, string wf_state,
                                    string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ)
        {

            // t1 totals real_sum of the object's undeleted requests per contract, and t2 holds
            // usable_sum of the qualifying contracts. A contract stays while its total is below
            // usable_sum: usable 1000 with requests of 300 and 400 (700) stays, while a total of
            // 1000 drops it. The UNION ALL branch adds qualifying contracts with no undeleted
            // request at all. NOT IN yields nothing from that branch if any subquery contract_id
            // is null. obj_id fills all five {0} slots.
            string sql = string.Format(@"SELECT D.EXECUTE_FLAG,D.CONTRACT_NATURE,D.MAIN_CONTRACT_DISPLAY_ID,A.REQUESTPAY_ID, a.REQUESTPAY_DISPLAY_ID, a.OBJ_ID, a.company_id,a.CONTRACT_ID, 
                                                   a.no_contract_flag, a.REQUESTPAY_TYPE||'|'||e.type_name REQUESTPAY_TYPE, 
                                                   a.subitem||'|'||f.sub_type_name subitem,a.PRODUCTION_VALUE, a.WITHHOLD_FLAG, 
                                                   a.REQUESTPAY_SUM, a.WITHHOLD_SUM, a.REAL_SUM, a.REMARK, a.K2_FLAG, 
                                                   a.K2_TIME, a.APPLY_SUM, a.PARTNERB_UNIT, a.BANK_ACCOUNTB, a.PARTNERB_CARD_NO, 
                                                   a.OPER_ID, a.OPER_TIME, B.OBJ_NAME, C.LOGIN_NAME, D.CONTRACT_DISPLAY_ID, d.CONTRACT_NAME,
                                                   d.CONTRACT_TYPE, d.CONTRACT_NATURE, d.cross_flag, d.partnera_unit partnera_unit_contract, 
                                                   d.partnerb_unit partnerb_unit_contract, d.partnerc_unit partnerc_unit_contract,
                                                   d.contract_sum, d.usable_sum, d.execute_flag, a.TOTAL_PRODUCTION_VALUE, a.TOTAL_REAL_SUM, a.TOTAL_WITHHOLD_SUM, a.TOTAL_PAY_SUM, a.weekplan_flag, nvl(h.pay_sum,0) pay_sum,
                                                   a.person_flag, a.hs_type, a.sz_type, a.hs_name, a.sz_name, a.payment_type,a.rate,a.approved_payable_sum,d.PARTNERB_CARD_NO PARTNERB_CARD_NO_CONTRACT,d.BANK_ACCOUNTB BANK_ACCOUNTB_CONTRACT
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                            AND A.DELETE_FLAG = '0'
                                           and a.requestpay_id = h.requestpay_id(+)
                                           AND A.OBJ_ID = {0}
                                           and a.contract_id in
                                           (select t1.contract_id from (select contract_id,sum(real_sum) as sum from CONTRACT_REQUESTPAY where OBJ_ID = {0} and delete_flag =0 group by contract_id) t1,
                                        (select contract_id,usable_sum as sum from contract_info where delete_flag=0 and no_contract_flag=1 and k2_flag =2 and OBJ_ID = {0}) t2
                                        where t1.contract_id=t2.contract_id and t1.sum<t2.sum
                                        union all
                                        select contract_id from contract_info where contract_id not in(select contract_id from CONTRACT_REQUESTPAY t where OBJ_ID = {0} and delete_flag =0)
                                        and delete_flag=0 and no_contract_flag=1 and k2_flag =2 and OBJ_ID = {0})
        ", obj_id);
            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND A.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Esc(requestpay_display_id));
            }
            //合同编号
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                if (isTZ)
                {
                    //台账精确查询
                    sql += string.Format(" AND D.CONTRACT_DISPLAY_ID = '{0}'", Esc(contract_display_id));
                }
                else
                {
                    sql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", Esc(contract_display_id));
                }
            }
            //实际金额起始
            if (real_sum_start != 0)
            {
                sql += string.Format(" AND A.REAL_SUM >= {0}", real_sum_start);
            }
            //实际金额结束
            if (real_sum_end != 0)
            {
                sql += string.Format(" AND A.REAL_SUM <= {0}", real_sum_end);
            }
            //合同类型
            if (!string.IsNullOrEmpty(no_contract))
            {
                sql += string.Format(" AND a.no_contract_flag = '{0}'", Esc(no_contract));
            }
            //请款类型
            if (!string.IsNullOrEmpty(request_type))
            {
                sql += string.Format(" AND a.REQUESTPAY_TYPE = '{0}'", Esc(request_type));
            }
            if (!string.IsNullOrEmpty(sub_item))
            {
                sql += string.Format(" AND a.SUBITEM = '{0}'", Esc(sub_item));
            }
            if (wf_state == "0")
            {
                sql += string.Format(" and a.k2_flag = '0' and a.oper_id='{0}'", Esc(user_id));
            }
            if (wf_state == "1")
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') <> '0' and a.oper_id = '{0}' ", Esc(user_id));
            }
            //流程状态
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '{0}'", Esc(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                //流程提交开始日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", Esc(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                //流程提交结束日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", Esc(k2_date_e));
            }

            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and a.PARTNERB_UNIT like '%{0}%'", Esc(unit));
            }

            // Same qk_flag rule as the other object lists, applied on top of the contract
            // subquery.
            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (qk_flag == "2")
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '1' ";
                    sql += " and d.contract_nature = '2' ";
                }
                else
                {
                    sql += " and nvl(d.EXECUTE_FLAG,'0') = '0' ";
                }
            }

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Lists requests across all objects whose contract's partnera_unit contains the given
        /// text. There is no object filter and no role filter.
        /// </summary>
        public DataTable GetREQUESTPAYByPARTNERA_UNIT(string partnera_unit, string requestpay_display_id, string contract_display_id,
                                    double real_sum_start, double real_sum_end, string no_contract,
                                    string request_type, string sub_item, string wf_state,
                                    string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag)
        {
            // Uses the same columns and h payment total as the object lists, minus the leading
            // contract flags; the LIKE on d.partnera_unit takes the place of the object condition.
            string sql = string.Format(@"SELECT A.REQUESTPAY_ID, a.REQUESTPAY_DISPLAY_ID, a.OBJ_ID, a.company_id,a.CONTRACT_ID, 
                                                   a.no_contract_flag, a.REQUESTPAY_TYPE||'|'||e.type_name REQUESTPAY_TYPE, 
                                                   a.subitem||'|'||f.sub_type_name subitem,a.PRODUCTION_VALUE, a.WITHHOLD_FLAG, 
                                                   a.REQUESTPAY_SUM, a.WITHHOLD_SUM, a.REAL_SUM, a.REMARK, a.K2_FLAG, 
                                                   a.K2_TIME, a.APPLY_SUM, a.PARTNERB_UNIT, a.BANK_ACCOUNTB, a.PARTNERB_CARD_NO, 
                                                   a.OPER_ID, a.OPER_TIME, B.OBJ_NAME, C.LOGIN_NAME, D.CONTRACT_DISPLAY_ID, d.CONTRACT_NAME,
                                                   d.CONTRACT_TYPE, d.CONTRACT_NATURE, d.cross_flag, d.partnera_unit partnera_unit_contract, 
                                                   d.partnerb_unit partnerb_unit_contract, d.partnerc_unit partnerc_unit_contract,
                                                   d.contract_sum, d.usable_sum, d.execute_flag, a.TOTAL_PRODUCTION_VALUE, a.TOTAL_REAL_SUM, a.TOTAL_WITHHOLD_SUM, a.TOTAL_PAY_SUM, a.weekplan_flag, nvl(h.pay_sum,0) pay_sum,
                                                   a.person_flag, a.hs_type, a.sz_type, a.hs_name, a.sz_name, a.payment_type,a.rate,a.approved_payable_sum,d.PARTNERB_CARD_NO PARTNERB_CARD_NO_CONTRACT,d.BANK_ACCOUNTB BANK_ACCOUNTB_CONTRACT
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                            AND A.DELETE_FLAG = '0'
                                           and a.requestpay_id = h.requestpay_id(+)
                                           and d.partnera_unit like '%{0}%'", Esc(partnera_unit));

            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND A.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Esc(requestpay_display_id));
            }
            //合同编号
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", Esc(contract_display_id));
            }
            //实际金额起始
            if (real_sum_start != 0)
            {
                sql += string.Format(" AND A.REAL_SUM >= {0}", real_sum_start);
            }
            //实际金额结束
            if (real_sum_end != 0)
            {
                sql += string.Format(" AND A.REAL_SUM <= {0}", real_sum_end);
            }
            //合同类型
            if (!string.IsNullOrEmpty(no_contract))
            {
                sql += string.Format(" AND a.no_contract_flag = '{0}'", Esc(no_contract));
            }
            //请款类型
            if (!string.IsNullOrEmpty(request_type))
            {
                sql += string.Format(" AND a.REQUESTPAY_TYPE = '{0}'", Esc(request_type));
            }
            if (!string.IsNullOrEmpty(sub_item))
            {
                sql += string.Format(" AND a.SUBITEM = '{0}'", Esc(sub_item));
            }
            // wf_state here follows GetREQUESTPAYByOID, with user-bound "0" and "1". The party-A
            // _FY and _COUNT siblings use the literal k2_flag rule instead.
            if (wf_state == "0")
            {
                sql += string.Format(" and a.k2_flag = '0' and a.oper_id='{0}'", Esc(user_id));
            }
            if (wf_state == "1")
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') <> '0' and a.oper_id = '{0}' ", Esc(user_id));
            }
            //流程状态
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '{0}'", Esc(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                //流程提交开始日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", Esc(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                //流程提交结束日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", Esc(k2_date_e));
            }

            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and a.PARTNERB_UNIT like '%{0}%'", Esc(unit));
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                // Unlike the object lists, any non-empty qk_flag applies the execute_flag '0'
                // rule; there is no special case for "2".
                sql += " and nvl(d.EXECUTE_FLAG,'0') = '0' ";
            }

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        public DataTable GetREQUESTPAYByPARTNERA_UNIT_FY(string partnera_unit, string requestpay_display_id, string contract_display_id,
                                    double real_sum_start, double real_sum_end, string no_contract,
                                    string request_type, string sub_item, string wf_state,
                                    string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, int pageindex, int pagesize)
        {
            // Paged party-A list with supplier name, tax columns and processid added. Its filters
            // match GetREQUESTPAYByPARTNERA_UNIT_COUNT, which supplies the total for this pager.
            string sql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(SELECT A.REQUESTPAY_ID, a.REQUESTPAY_DISPLAY_ID, a.OBJ_ID, a.company_id,a.CONTRACT_ID, 
                                                   a.no_contract_flag, a.REQUESTPAY_TYPE||'|'||e.type_name REQUESTPAY_TYPE, a.supply_sap_id,i.supply_name,
                                                   a.subitem||'|'||f.sub_type_name subitem,a.PRODUCTION_VALUE, a.WITHHOLD_FLAG, 
                                                   a.REQUESTPAY_SUM, a.WITHHOLD_SUM, a.REAL_SUM, a.REMARK, a.K2_FLAG, 
                                                   a.K2_TIME, a.APPLY_SUM, a.PARTNERB_UNIT, a.BANK_ACCOUNTB, a.PARTNERB_CARD_NO, 
                                                   a.OPER_ID, a.OPER_TIME, B.OBJ_NAME, C.LOGIN_NAME, D.CONTRACT_DISPLAY_ID, d.CONTRACT_NAME,
                                                   d.CONTRACT_TYPE, d.CONTRACT_NATURE, d.cross_flag, d.partnera_unit partnera_unit_contract, 
                                                   d.partnerb_unit partnerb_unit_contract, d.partnerc_unit partnerc_unit_contract,
                                                   d.contract_sum, d.usable_sum, d.execute_flag, a.TOTAL_PRODUCTION_VALUE, a.TOTAL_REAL_SUM, a.TOTAL_WITHHOLD_SUM, a.TOTAL_PAY_SUM, a.weekplan_flag, nvl(h.pay_sum,0) pay_sum,
                                                   a.person_flag, a.hs_type, a.sz_type, a.hs_name, a.sz_name, a.payment_type,a.rate,a.approved_payable_sum,d.PARTNERB_CARD_NO PARTNERB_CARD_NO_CONTRACT,d.BANK_ACCOUNTB BANK_ACCOUNTB_CONTRACT,a.TAXRATE,a.TAXAMOUNT,a.fkzy,a.processid
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h,bas_supply i
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                           AND A.DELETE_FLAG = '0'
                                           and a.supply_sap_id = i.supply_sap_id(+)
                                           and a.requestpay_id = h.requestpay_id(+)
                                           and d.partnera_unit like '%{0}%'", Esc(partnera_unit));

            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND A.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Esc(requestpay_display_id));
            }
            //合同编号
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", Esc(contract_display_id));
            }
            //实际金额起始
            if (real_sum_start != 0)
            {
                sql += string.Format(" AND A.REAL_SUM >= {0}", real_sum_start);
            }
            //实际金额结束
            if (real_sum_end != 0)
            {
                sql += string.Format(" AND A.REAL_SUM <= {0}", real_sum_end);
            }
            //合同类型
            if (!string.IsNullOrEmpty(no_contract))
            {
                sql += string.Format(" AND a.no_contract_flag = '{0}'", Esc(no_contract));
            }
            //请款类型
            if (!string.IsNullOrEmpty(request_type))
            {
                sql += string.Format(" AND a.REQUESTPAY_TYPE = '{0}'", Esc(request_type));
            }
            if (!string.IsNullOrEmpty(sub_item))
            {
                sql += string.Format(" AND a.SUBITEM = '{0}'", Esc(sub_item));
            }

            // Literal k2_flag rule, shared with the _COUNT method.
            if (!string.IsNullOrEmpty(wf_state))
                sql += string.Format(" and a.k2_flag = '{0}' ", Esc(wf_state));

            //流程状态
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '{0}'", Esc(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                //流程提交开始日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", Esc(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                //流程提交结束日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", Esc(k2_date_e));
            }

            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and a.PARTNERB_UNIT like '%{0}%'", Esc(unit));
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                sql += " and nvl(d.EXECUTE_FLAG,'0') = '0' ";
            }

            sql += "  order by oper_time desc ";

            // Same ROWNUM paging as GetREQUESTPAYByOID_FY; for example page 2 of size 10 returns
            // rows 11 to 20 of the oper_time-descending order.
            sql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", (pageindex - 1) * pagesize, pageindex * pagesize);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Counts the rows GetREQUESTPAYByPARTNERA_UNIT_FY pages through; its filter blocks must
        /// stay identical to that method's.
        /// </summary>
        public int GetREQUESTPAYByPARTNERA_UNIT_COUNT(string partnera_unit, string requestpay_display_id, string contract_display_id,
                                    double real_sum_start, double real_sum_end, string no_contract,
                                    string request_type, string sub_item, string wf_state,
                                    string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag)
        {
            string sql = string.Format(@"SELECT count(*)
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                            AND A.DELETE_FLAG = '0'
                                           and a.requestpay_id = h.requestpay_id(+)
                                           and d.partnera_unit like '%{0}%'", Esc(partnera_unit));

            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND A.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Esc(requestpay_display_id));
            }
            //合同编号
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", Esc(contract_display_id));
            }
            //实际金额起始
            if (real_sum_start != 0)
            {
                sql += string.Format(" AND A.REAL_SUM >= {0}", real_sum_start);
            }
            //实际金额结束
            if (real_sum_end != 0)
            {
                sql += string.Format(" AND A.REAL_SUM <= {0}", real_sum_end);
            }
            //合同类型
            if (!string.IsNullOrEmpty(no_contract))
            {
                sql += string.Format(" AND a.no_contract_flag = '{0}'", Esc(no_contract));
            }
            //请款类型
            if (!string.IsNullOrEmpty(request_type))
            {
                sql += string.Format(" AND a.REQUESTPAY_TYPE = '{0}'", Esc(request_type));
            }
            if (!string.IsNullOrEmpty(sub_item))
            {
                sql += string.Format(" AND a.SUBITEM = '{0}'", Esc(sub_item));
            }
            if (!string.IsNullOrEmpty(wf_state))
                sql += string.Format(" and a.k2_flag = '{0}' ", Esc(wf_state));
            //流程状态
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '{0}'", Esc(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                //流程提交开始日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", Esc(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                //流程提交结束日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", Esc(k2_date_e));
            }

            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and a.PARTNERB_UNIT like '%{0}%'", Esc(unit));
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                sql += " and nvl(d.EXECUTE_FLAG,'0') = '0' ";
            }

            // Same one-row parse as GetREQUESTPAYByOID_Count; 0 is returned only when no row comes
            // back.
            System.Data.DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }

            return 0;
        }
        /// <summary>
        /// Despite the name, this returns the matching request rows themselves, through a.* with
        /// CONTRACT_REQUESTPAY columns only, not a count.
        /// </summary>
        public DataTable GetREQUESTPAYByPARTNERA_UNIT_COUNT_TZ(string partnera_unit, string requestpay_display_id, string contract_display_id,
                                    double real_sum_start, double real_sum_end, string no_contract,
                                    string request_type, string sub_item, string wf_state,
                                    string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag)
        {
            string sql = string.Format(@"SELECT a.*
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                            AND A.DELETE_FLAG = '0'
                                           and a.requestpay_id = h.requestpay_id(+)
                                           and d.partnera_unit like '%{0}%'", Esc(partnera_unit));

            if (!string.IsNullOrEmpty(requestpay_display_id))
            {
                sql += string.Format(" AND A.REQUESTPAY_DISPLAY_ID LIKE '%{0}%'", Esc(requestpay_display_id));
            }
            //合同编号
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" AND D.CONTRACT_DISPLAY_ID LIKE '%{0}%'", Esc(contract_display_id));
            }
            //实际金额起始
            if (real_sum_start != 0)
            {
                sql += string.Format(" AND A.REAL_SUM >= {0}", real_sum_start);
            }
            //实际金额结束
            if (real_sum_end != 0)
            {
                sql += string.Format(" AND A.REAL_SUM <= {0}", real_sum_end);
            }
            //合同类型
            if (!string.IsNullOrEmpty(no_contract))
            {
                sql += string.Format(" AND a.no_contract_flag = '{0}'", Esc(no_contract));
            }
            //请款类型
            if (!string.IsNullOrEmpty(request_type))
            {
                sql += string.Format(" AND a.REQUESTPAY_TYPE = '{0}'", Esc(request_type));
            }
            if (!string.IsNullOrEmpty(sub_item))
            {
                sql += string.Format(" AND a.SUBITEM = '{0}'", Esc(sub_item));
            }

            // wf_state "0", "1" or "2" selects that k2_flag state for every operator, with no user
            // check; "1" and "2" read null as '0'. Other values add nothing. The separate k2_flag
            // filter below tests the same column again, so conflicting values return no rows.
            if (wf_state == "0")
            {
                sql += string.Format(" and a.k2_flag = '0' ");
            }
            if (wf_state == "1")
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '1' ");
            }
            if (wf_state == "2")
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '2' ");
            }

            //流程状态
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql += string.Format(" and nvl(a.k2_flag,'0') = '{0}'", Esc(k2_flag));
            }
            if (!string.IsNullOrEmpty(k2_date_b))
            {
                //流程提交开始日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time >='{0}'||'000000') ", Esc(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                //流程提交结束日期
                sql += string.Format(" and (a.k2_flag = '2' and a.k2_time <='{0}'||'235959') ", Esc(k2_date_e));
            }

            if (!string.IsNullOrEmpty(unit))
            {
                sql += string.Format(" and a.PARTNERB_UNIT like '%{0}%'", Esc(unit));
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                sql += " and nvl(d.EXECUTE_FLAG,'0') = '0' ";
            }

            // The table is returned as it comes, with no ordering applied.
            System.Data.DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];
            return dt;
        }

        /// <summary> 
        /// 查询指定项目的请款单
        /// </summary>
        /// <param name="obj_ids"></param>
        /// <param name="unitb"></param>
        /// <param name="k2_date_b"></param>
        /// <param name="k2_date_e"></param>
        /// <returns></returns>
        public DataTable GetREQUESTPAYByOID_JGJ(string obj_ids, string unitb, string k2_date_b, string k2_date_e)
        {
            // Lists requests of one fixed request type and subitem code pair for one or more
            // objects. Results can be bounded by oper_time and by the contract's party B unit.
            // obj_ids goes through IdList, so it must be a non-empty comma list of integers; null
            // or a bad entry throws before any query runs.
            string sql = string.Format(@"SELECT A.REQUESTPAY_ID, a.REQUESTPAY_DISPLAY_ID, a.OBJ_ID, a.company_id,a.CONTRACT_ID, 
                                                   a.no_contract_flag, a.REQUESTPAY_TYPE||'|'||e.type_name REQUESTPAY_TYPE, 
                                                   a.subitem||'|'||f.sub_type_name subitem,a.PRODUCTION_VALUE, a.WITHHOLD_FLAG, 
                                                   a.REQUESTPAY_SUM, a.WITHHOLD_SUM, a.REAL_SUM, a.REMARK, a.K2_FLAG, 
                                                   a.K2_TIME, a.APPLY_SUM, a.PARTNERB_UNIT, a.BANK_ACCOUNTB, a.PARTNERB_CARD_NO, 
                                                   a.OPER_ID, a.OPER_TIME, B.OBJ_NAME, C.LOGIN_NAME, D.CONTRACT_DISPLAY_ID, d.CONTRACT_NAME,
                                                   d.CONTRACT_TYPE, d.CONTRACT_NATURE, d.cross_flag, d.partnera_unit partnera_unit_contract, 
                                                   d.partnerb_unit partnerb_unit_contract, d.partnerc_unit partnerc_unit_contract,
                                                   d.contract_sum, d.usable_sum, d.execute_flag, a.TOTAL_PRODUCTION_VALUE, a.TOTAL_REAL_SUM, a.TOTAL_WITHHOLD_SUM, a.TOTAL_PAY_SUM, a.weekplan_flag, nvl(h.pay_sum,0) pay_sum,
                                                   a.person_flag, a.hs_type, a.sz_type, a.hs_name, a.sz_name, a.payment_type,a.rate,a.approved_payable_sum,d.PARTNERB_CARD_NO PARTNERB_CARD_NO_CONTRACT,d.BANK_ACCOUNTB BANK_ACCOUNTB_CONTRACT
                                          FROM CONTRACT_REQUESTPAY A, COST_OBJ B, BAS_USER C, CONTRACT_INFO D, bas_qk_type e, bas_qk_sub_type f,
                                               (select requestpay_id, sum(g.pay_sum) pay_sum from contract_pay g where  g.delete_flag='0' and g.k2_flag='2' group by requestpay_id ) h
                                         WHERE A.OBJ_ID = B.OBJ_ID
                                           AND A.OPER_ID = C.USER_ID
                                           AND A.CONTRACT_ID = D.CONTRACT_ID
                                           and a.requestpay_type = e.type_no
                                           and a.requestpay_type = f.type_no
                                           and a.subitem = f.sub_type_no
                                           AND A.DELETE_FLAG = '0'
                                           and a.requestpay_id = h.requestpay_id(+)
                                           and a.subitem = '01'
                                           and a.requestpay_type = '12'
                                           AND A.OBJ_ID in ({0})", IdList(obj_ids));
            if (!string.IsNullOrEmpty(k2_date_b))
            {

                // The bounds pass through Num and are written without quotes, so oper_time is
                // compared as a number, unlike the k2_time text bounds elsewhere. Both bounds are
                // inclusive, and text that Num cannot parse throws FormatException.
                sql += string.Format(" and a.oper_time >={0}  ", Num(k2_date_b));
            }
            if (!string.IsNullOrEmpty(k2_date_e))
            {
                sql += string.Format(" and a.oper_time <={0} ", Num(k2_date_e));
            }

            // Matches the contract's partnerb_unit (d), not the request's own PARTNERB_UNIT that
            // the unit filters of the other lists use.
            if (!string.IsNullOrEmpty(unitb))
            {
                sql += string.Format(" and d.partnerb_unit like '%{0}%' ", Esc(unitb));
            }

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Returns the running production value of earlier undeleted requests on the same object
        /// and contract, newest first.
        /// </summary>
        public DataTable GetNewestTotalProductionValue(int obj_id, int requestpay_id, int contract_id)
        {
            // Each row is TOTAL_PRODUCTION_VALUE plus PRODUCTION_VALUE of one request, with nulls
            // read as 0; that is, the cumulative value after that request.
            string sql = string.Format("select nvl((nvl(TOTAL_PRODUCTION_VALUE,0)+nvl(PRODUCTION_VALUE,0)),0) TOTAL_PRODUCTION_VALUE from CONTRACT_REQUESTPAY where obj_id = '{0}' and contract_id = {1} and delete_flag='0' ", obj_id, contract_id);
            // A non-zero requestpay_id keeps only requests with smaller ids, so a request being
            // edited ignores itself and later ones. An id of 0 keeps them all.
            if (requestpay_id != 0)
            {
                sql += string.Format(" and requestpay_id<{0}", requestpay_id);
            }
            // Sorting by id descending puts the nearest earlier request in the first row. For
            // example, id 5 with 100+20 and id 8 with 120+30 give 120 and 150. With requestpay_id
            // 8 only the 120 row remains; with 0 the first row is 150.
            sql += " order by requestpay_id desc";

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 根据单位ID和类型获得请款信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetREQUESTINFOBYCID(int obj_id, string type, string company_id, int iszt, string begin_date, string end_date)
        {
            // Builds one of four payable-item queries chosen by type. type.Equals is called on the
            // argument, so a null type throws, and any value other than "0", "1" or "2" takes the
            // last branch.
            string sql = "";
            if (type.Equals("0"))
            {
                // Type "0" lists approved, non-weekplan requests of obj_id that still have money
                // left. The fee is real_sum minus undeleted payments minus undeleted weekplan
                // outcomes; for example 1000 − 300 − 200 = 500. The two tests are separate
                // (real_sum − payments > 0, and real_sum − outcomes >= 0), so 1000 with 600 paid
                // and 600 planned passes and shows fee −200. bas_company f is tied only to its id,
                // so no company row with that id means no result.
                sql = string.Format(@"select a.requestpay_type,a.subitem, a.obj_id,d.obj_name, d.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id, 
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB,  c.partnera_unit,
                                                a.remark pay_content, (a.real_sum-nvl(e.pay_sum, 0)-nvl(g.pay_sum,0)) fee, c.contract_display_id, c.contract_name,0 pay_sum,a.TAXRATE,a.TAXAMOUNT,a.fkzy
                                            from contract_requestpay a, contract_info c,cost_obj d, bas_company f,
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_pay where delete_flag='0' group by requestpay_id) e,                                     
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_weekplan_outcome where delete_flag='0' group by requestpay_id) g
                                            where a.contract_id = c.contract_id
                                              and a.obj_id = d.obj_id
                                              and a.requestpay_id = e.requestpay_id(+)
                                              and (a.real_sum-nvl(e.pay_sum,0))>0
                                              and a.requestpay_id = g.requestpay_id(+)
                                              and (a.real_sum-nvl(g.pay_sum,0))>=0
                                              and a.delete_flag = '0'
                                              and f.company_id = '{0}'
                                              and a.obj_id = '{1}'
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and a.k2_flag = '2'", Esc(company_id), obj_id);
                // Optional k2_time bounds, padded with '000000' and '235959' as in the list
                // methods; a null or empty value skips the bound.
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                // iszt 1 adds a name match: the text after the first '|' of the contract's
                // partnera_unit must equal the text after the first '|' of the object's
                // pay_company_name. For example "7|Unit X" and "9|Unit X" match.
                if (iszt == 1)
                {
                    sql += string.Format(@"and substr(c.partnera_unit,INSTR(c.partnera_unit,'|',1,1)+1,length(c.partnera_unit))  = substr(d.pay_company_name,INSTR(d.pay_company_name,'|',1,1)+1,length(d.pay_company_name))");
                }
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("1"))
            {
                // Type "1" returns approved urgent payments (contract_pay urgent_flag '1', k2_flag
                // '2') rather than requests. request_id and request_display_id are the payment's
                // pay_id and pay_display_id, and fee is the whole request real_sum. The company is
                // matched by comparing bas_company.company_name with the text after the first '|'
                // of the contract's partnera_unit, so this branch spans every object of that
                // company.
                sql = string.Format(@"select a.obj_id, e.obj_name, e.obj_display_id, d.pay_id request_id, d.pay_display_id request_display_id, 
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, 0 pay_sum,a.TAXRATE,a.TAXAMOUNT,a.fkzy
                                            from contract_requestpay a, contract_info c, contract_pay d, cost_obj e,  bas_company f
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0'
                                              and f.company_id = '{0}'
                                              and substr(c.partnera_unit,INSTR(c.partnera_unit,'|',1,1)+1,length(c.partnera_unit)) = f.company_name
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and d.urgent_flag = '1'
                                              and d.k2_flag = '2'", Esc(company_id), begin_date, end_date);
                // For urgent payments the optional bounds apply to the payment's own k2_time (d),
                // not to the request's.
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and d.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and d.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("2"))
            {
                // Type "2" compares a.obj_id with the company_id argument. It keeps approved
                // requests with weekplan_flag '2' that appear in at least one approved, undeleted
                // weekplan, and applies no date bounds. pay_sum is the total of undeleted
                // payments, or 0 when there are none.
                sql = string.Format(@"select a.obj_id, e.obj_name, e.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id, 
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name,a.TAXRATE,a.TAXAMOUNT,a.fkzy
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum 
                                                  from contract_pay  where delete_flag = '0' group by requestpay_id )d, cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0'
                                              and a.obj_id = '{0}'
                                              and nvl(a.weekplan_flag,'0') = '2'
                                              and a.k2_flag = '2'
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and exists(select 1 from contract_weekplan a1, contract_weekplan_outcome b1 
                                                         where a1.weekplan_id= b1.weekplan_id
                                                           and b1.requestpay_id = a.requestpay_id
                                                           and a1.delete_flag = '0'
                                                           and a1.k2_flag = '2') 
                                            order by a.requestpay_id", Esc(company_id));
            }
            else
            {
                // Any other type returns approved requests of the object given in company_id whose
                // weekplan_flag, with null read as '0', is not '2'. Each row shows the full
                // real_sum as fee with the paid total beside it, and optional k2_time bounds
                // follow.
                sql = string.Format(@"select a.obj_id, e.obj_name,a.requestpay_id request_id, a.requestpay_display_id request_display_id, 
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name,a.TAXRATE,a.TAXAMOUNT,a.fkzy
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum from contract_pay  where delete_flag = '0' group by requestpay_id )d, cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.delete_flag = '0'
                                              and a.obj_id = e.obj_id
                                              and a.obj_id = '{0}'
                                              and nvl(a.weekplan_flag,'0') <> '2'
                                              and a.k2_flag = '2'", Esc(company_id));
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 根据单位ID和类型获得请款信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetREQUESTINFOBYCID_zzjjh(int obj_id, string type, string company_id, string begin_date, string end_date)
        {
            // Variant of GetREQUESTINFOBYCID that adds purchase flags to every branch, and plan
            // and supplier classification to type "0". Every branch of the SQL below is keyed on
            // the company_id argument.
            string sql = "";
            if (type.Equals("0"))
            {
                // Objects are those whose cost_obj.pay_company_name equals company_id. b is the
                // bas_inputinfo row, within the same prj_sob, whose code is the text of sz_name
                // before its first space; "1001 Office" gives 1001. A sz_name with no space yields
                // null, and the request drops out. plan_type falls back to the parent class's
                // plan_type (pk_parent) when the row's own is null. f labels supply_type A or B by
                // matching partnerb_unit with supply_id||'|'||supply_name.
                sql = string.Format(@"select a.requestpay_type,a.subitem, a.obj_id,d.obj_name, d.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id,  a.ispurchase,a.purchase_id,a.isprepaid,b.name sz_name,
                                                nvl(b.plan_type,(select plan_type From bas_inputinfo where pk_inoutbusiclass = b.pk_parent and prj_sob = d.prj_sob)) plan_type,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, decode(f.supply_type,'A','对内支付','B','对外支付') supply_type, c.partnera_unit,
                                                a.remark pay_content, (a.real_sum-nvl(e.pay_sum, 0)-nvl(g.pay_sum,0)) fee, c.contract_display_id, c.contract_name,0 pay_sum
                                            from contract_requestpay a, contract_info c,cost_obj d,bas_inputinfo b,
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_pay where delete_flag='0' group by requestpay_id) e,                                     
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_weekplan_outcome where delete_flag='0' group by requestpay_id) g,
                                                 (select supply_id||'|'||supply_name supply_id,supply_type From bas_supply where delete_flag = 0) f
                                            where a.contract_id = c.contract_id
                                              and a.obj_id = d.obj_id
                                              and a.requestpay_id = e.requestpay_id(+)
                                              and a.requestpay_id = g.requestpay_id(+)
                                              and a.partnerb_unit = f.supply_id(+)
                                              and b.prj_sob = d.prj_sob
                                              and b.code = substr(sz_name,1,INSTR(sz_name, ' ', 1, 1)-1)
                                              and (a.real_sum-nvl(g.pay_sum,0))>=0
                                              --and f.company_id = '{0}'
                                              and a.obj_id in (select obj_id From cost_obj where pay_company_name ='{0}')
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and a.k2_flag = '2'
                                              and a.delete_flag = '0'
                                              and (a.real_sum-nvl(e.pay_sum,0))>0", Esc(company_id));
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("1"))
            {
                // Type "1" is the urgent-payment list of GetREQUESTINFOBYCID with the purchase
                // columns added.
                sql = string.Format(@"select a.obj_id, e.obj_name, e.obj_display_id, d.pay_id request_id, d.pay_display_id request_display_id,  a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, 0 pay_sum
                                            from contract_requestpay a, contract_info c, contract_pay d, cost_obj e,  bas_company f
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0'
                                              and f.company_id = '{0}'
                                              and substr(c.partnera_unit,INSTR(c.partnera_unit,'|',1,1)+1,length(c.partnera_unit)) = f.company_name
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and d.urgent_flag = '1'
                                              and d.k2_flag = '2'", Esc(company_id), begin_date, end_date);
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and d.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and d.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("2"))
            {
                // Type "2" here keeps weekplan_flag '1', where GetREQUESTINFOBYCID's type "2"
                // keeps '2'. The object is again taken from the company_id argument.
                sql = string.Format(@"select a.obj_id, e.obj_name, e.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id,  a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum 
                                                  from contract_pay  where delete_flag = '0' group by requestpay_id )d, cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0'
                                              and a.obj_id = '{0}'
                                              and nvl(a.weekplan_flag,'0') = '1'
                                              and a.k2_flag = '2'
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and exists(select 1 from contract_weekplan a1, contract_weekplan_outcome b1 
                                                         where a1.weekplan_id= b1.weekplan_id
                                                           and b1.requestpay_id = a.requestpay_id
                                                           and a1.delete_flag = '0'
                                                           and a1.k2_flag = '2') 
                                            order by a.requestpay_id", Esc(company_id));
            }
            else
            {
                // The fallback branch is limited to weekplan_flag '0', with null counted as '0'.
                sql = string.Format(@"select a.obj_id, e.obj_name,a.requestpay_id request_id, a.requestpay_display_id request_display_id,  a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum from contract_pay  where delete_flag = '0' group by requestpay_id )d, cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.delete_flag = '0'
                                              and a.obj_id = e.obj_id
                                              and a.obj_id = '{0}'
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and a.k2_flag = '2'", Esc(company_id));
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 根据单位ID和类型获得请款信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetREQUESTINFOBYCID_SKZHXG(string type, string company_id, string begin_date, string end_date)
        {
            // Variant with no object argument. Type "0" spans every object whose pay company name
            // matches the contract's party A by the text after '|'. The other branches follow
            // GetREQUESTINFOBYCID, with supply_sap_id added to types "2" and other.
            string sql = "";
            if (type.Equals("0"))
            {
                // Same fee rule and separate checks as GetREQUESTINFOBYCID type "0", with the
                // party-name match always applied rather than gated by iszt.
                sql = string.Format(@"select a.requestpay_type,a.subitem, a.obj_id,d.obj_name, d.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, 
                                                a.remark pay_content, (a.real_sum-nvl(e.pay_sum, 0)-nvl(g.pay_sum,0)) fee, c.contract_display_id, c.contract_name,0 pay_sum
                                            from contract_requestpay a, contract_info c,cost_obj d, bas_company f,
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_pay where delete_flag='0' group by requestpay_id) e,                                     
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_weekplan_outcome where delete_flag='0' group by requestpay_id) g
                                            where a.contract_id = c.contract_id
                                              and a.obj_id = d.obj_id
                                              and a.requestpay_id = e.requestpay_id(+)
                                              and (a.real_sum-nvl(e.pay_sum,0))>0
                                              and a.requestpay_id = g.requestpay_id(+)
                                              and (a.real_sum-nvl(g.pay_sum,0))>=0
                                              and a.delete_flag = '0'
                                              and f.company_id = '{0}'
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and substr(c.partnera_unit,INSTR(c.partnera_unit,'|',1,1)+1,length(c.partnera_unit))  = substr(d.pay_company_name,INSTR(d.pay_company_name,'|',1,1)+1,length(d.pay_company_name))
                                              and a.k2_flag = '2'", Esc(company_id));
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("1"))
            {
                sql = string.Format(@"select a.obj_id, e.obj_name, e.obj_display_id, d.pay_id request_id, d.pay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, 0 pay_sum
                                            from contract_requestpay a, contract_info c, contract_pay d, cost_obj e,  bas_company f
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0'
                                              and f.company_id = '{0}'
                                              and substr(c.partnera_unit,INSTR(c.partnera_unit,'|',1,1)+1,length(c.partnera_unit)) = f.company_name
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and d.urgent_flag = '1'
                                              and d.k2_flag = '2'", Esc(company_id), begin_date, end_date);
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and d.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and d.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("2"))
            {
                // Returns weekplan requests with flag '1' that belong to an approved, undeleted
                // weekplan; the company_id argument is compared with a.obj_id.
                sql = string.Format(@"select a.obj_id, e.obj_name, e.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name,a.supply_sap_id
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum 
                                                  from contract_pay  where delete_flag = '0' group by requestpay_id )d, cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0'
                                              and a.obj_id = '{0}'
                                              and nvl(a.weekplan_flag,'0') = '1'
                                              and a.k2_flag = '2'
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and exists(select 1 from contract_weekplan a1, contract_weekplan_outcome b1 
                                                         where a1.weekplan_id= b1.weekplan_id
                                                           and b1.requestpay_id = a.requestpay_id
                                                           and a1.delete_flag = '0'
                                                           and a1.k2_flag = '2') 
                                            order by a.requestpay_id", Esc(company_id));
            }
            else
            {
                // This fallback has no weekplan_flag condition, so both planned and unplanned
                // approved requests of the object appear.
                sql = string.Format(@"select a.obj_id, e.obj_name,a.requestpay_id request_id, a.requestpay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name,a.supply_sap_id
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum from contract_pay  where delete_flag = '0' group by requestpay_id )d, cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.delete_flag = '0'
                                              and a.obj_id = e.obj_id
                                              and a.obj_id = '{0}'
                                              and a.k2_flag = '2'", Esc(company_id));
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据单位ID和类型获得请款信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetREQUESTINFOBYCID(string type, string company_id, string begin_date, string end_date)
        {
            // Overload without obj_id or iszt that adds account_cycle to every branch; its type
            // "1" also attaches payment-type details.
            string sql = "";
            if (type.Equals("0"))
            {
                // Type "0" works as in the six-argument overload with iszt 1, across all objects,
                // plus account_cycle.
                sql = string.Format(@"select a.account_cycle,a.requestpay_type,a.subitem, a.obj_id,d.obj_name, d.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, 
                                                a.remark pay_content, (a.real_sum-nvl(e.pay_sum, 0)-nvl(g.pay_sum,0)) fee, c.contract_display_id, c.contract_name,0 pay_sum
                                            from contract_requestpay a, contract_info c,cost_obj d, bas_company f,
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_pay where delete_flag='0' group by requestpay_id) e,                                     
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_weekplan_outcome where delete_flag='0' group by requestpay_id) g
                                            where a.contract_id = c.contract_id
                                              and a.obj_id = d.obj_id
                                              and a.requestpay_id = e.requestpay_id(+)
                                              and (a.real_sum-nvl(e.pay_sum,0))>0
                                              and a.requestpay_id = g.requestpay_id(+)
                                              and (a.real_sum-nvl(g.pay_sum,0))>=0
                                              and a.delete_flag = '0'
                                              and f.company_id = '{0}'
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and substr(c.partnera_unit,INSTR(c.partnera_unit,'|',1,1)+1,length(c.partnera_unit))  = substr(d.pay_company_name,INSTR(d.pay_company_name,'|',1,1)+1,length(d.pay_company_name))
                                              and a.k2_flag = '2'", Esc(company_id));
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("1"))
            {
                // fee here is the payment's own pay_sum (0 when null), not the request total.
                // Payments must belong to the given company (d.company_id), be urgent and be
                // approved. b is outer-joined on payment_type_id, so a payment without one keeps a
                // null payment_type_name. Several b rows sharing that id repeat the payment.
                sql = string.Format(@"SELECT
                                              a.account_cycle,
                                              a.obj_id,
                                              e.obj_name,
                                              e.obj_display_id,
                                              d.pay_id request_id,
                                              d.pay_display_id request_display_id,
                                              a.ispurchase,
                                              a.purchase_id,
                                              a.isprepaid,
                                              a.no_contract_flag request_type,
                                              a.k2_time,
                                              a.partnerb_unit unitB,
                                              a.bank_accountb BANKB,
                                              a.partnerb_card_no CARDB,
                                              a.remark pay_content,
                                              -- decode( b.apply_sum, NULL, a.real_sum, b.apply_sum ) fee,
                                              -- decode( b.apply_sum, NULL, a.real_sum-d.pay_sum, b.apply_sum-d.pay_sum ) fee,
                                              nvl(d.pay_sum,0) fee,
                                              c.contract_display_id,
                                              c.contract_name,
                                              0 pay_sum ,
                                              d.payment_type_id,
                                              b.payment_type_name
                                            FROM
                                              contract_requestpay a,
                                              contract_info c,
                                              contract_pay d,
                                              cost_obj e,
                                              bas_company f,
                                              contract_requestpay_paytype b 
                                            WHERE
                                              a.contract_id = c.contract_id 
                                              AND a.requestpay_id = d.requestpay_id 
                                              AND d.payment_type_id = b.payment_type_id (+) 
                                              AND a.obj_id = e.obj_id 
                                              AND a.delete_flag = '0' 
                                              AND f.company_id = '{0}' 
                                              AND d.company_id = f.company_id 
                                              AND nvl ( a.weekplan_flag, '0' ) = '0' 
                                              AND d.urgent_flag = '1' 
                                              AND d.k2_flag = '2'", Esc(company_id), begin_date, end_date);
                // Optional bounds on the payment's k2_time, using the same six-digit padding as
                // elsewhere.
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and d.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and d.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("2"))
            {
                // Returns weekplan requests (flag '1') of the object passed in company_id that sit
                // in an approved, undeleted weekplan, with tax fields.
                sql = string.Format(@"select a.account_cycle,a.obj_id, e.obj_name, e.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name,a.supply_sap_id,a.TAXRATE,a.TAXAMOUNT,a.fkzy
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum 
                                                  from contract_pay  where delete_flag = '0' group by requestpay_id )d, cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0'
                                              and a.obj_id = '{0}'
                                              and nvl(a.weekplan_flag,'0') = '1'
                                              and a.k2_flag = '2'
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and exists(select 1 from contract_weekplan a1, contract_weekplan_outcome b1 
                                                         where a1.weekplan_id= b1.weekplan_id
                                                           and b1.requestpay_id = a.requestpay_id
                                                           and a1.delete_flag = '0'
                                                           and a1.k2_flag = '2') 
                                            order by a.requestpay_id", Esc(company_id));
            }
            else
            {
                // Returns non-weekplan approved requests (flag '0', null counted as '0') of that
                // object, with optional bounds on the request's k2_time.
                sql = string.Format(@"select a.account_cycle,a.obj_id, e.obj_name,a.requestpay_id request_id, a.requestpay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name,a.supply_sap_id,a.TAXRATE,a.TAXAMOUNT,a.fkzy
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum from contract_pay  where delete_flag = '0' group by requestpay_id )d, cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.delete_flag = '0'
                                              and a.obj_id = e.obj_id
                                              and a.obj_id = '{0}'
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and a.k2_flag = '2'", Esc(company_id));
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 根据周计划ID获得请款信息
        /// </summary>
        /// <param name="weekplan_id"></param>
        /// <returns></returns>
        public DataTable GetREQUESTINFOBYWPID(int weekplan_id)
        {
            string sql = "";

            // Two branches joined by UNION. The first takes the weekplan's approved requests with
            // no active payment-type row (left join, then payment_type_name IS NULL); fee is
            // real_sum and paid is the request's whole payment total. The second gives one row per
            // payment-type row; fee is that type's apply_sum, and paid is the payment total for
            // that payment_type_id. Each branch keeps a row only while real_sum exceeds its paid
            // amount.
            sql = string.Format(@"SELECT
	                                            a.account_cycle,
	                                            a.obj_id,
	                                            e.obj_name,
	                                            e.obj_display_id,
	                                            a.requestpay_id request_id,
	                                            a.requestpay_display_id request_display_id,
	                                            a.ispurchase,
	                                            a.purchase_id,
	                                            a.isprepaid,
	                                            a.no_contract_flag request_type,
	                                            a.k2_time,
	                                            a.partnerb_unit unitB,
	                                            a.bank_accountb BANKB,
	                                            a.partnerb_card_no CARDB,
	                                            a.remark pay_content,
	                                            decode( t4.apply_sum, NULL, a.real_sum, t4.apply_sum ) fee,
	                                            c.contract_display_id,
	                                            c.contract_name,
	                                            nvl ( d.pay_sum, 0 ) pay_sum,
	                                            a.hs_type,
	                                            a.hs_name,
	                                            a.sz_type,
	                                            a.sz_name,
	                                            a.supply_sap_id,
	                                            a.TAXRATE,
	                                            a.TAXAMOUNT,
	                                            a.fkzy,
	                                            t4.payment_type_name,
	                                            t4.payment_type_id 
                                            FROM
	                                            contract_requestpay a
	                                            INNER JOIN contract_info c ON a.contract_id = c.contract_id
	                                            INNER JOIN CONTRACT_WEEKPLAN_OUTCOME b ON b.REQUESTPAY_ID = a.REQUESTPAY_ID
	                                            INNER JOIN cost_obj e ON a.obj_id = e.obj_id
	                                            LEFT JOIN ( SELECT requestpay_id, nvl ( sum( pay_sum ), 0 ) pay_sum FROM contract_pay WHERE delete_flag = '0' GROUP BY requestpay_id ) d ON a.requestpay_id = d.requestpay_id
	                                            LEFT JOIN contract_requestpay_paytype t4 ON a.requestpay_id = t4.requestpay_id 
	                                            AND t4.delete_flag = 0 
                                            WHERE
	                                            a.delete_flag = '0' 
	                                            AND b.DELETE_FLAG = 0 
	                                            AND nvl ( a.weekplan_flag, '0' ) = '1' 
	                                            AND a.k2_flag = '2' 
	                                            AND t4.payment_type_name IS NULL 
	                                            AND b.WEEKPLAN_ID = {0}  
	                                            AND a.REAL_SUM > nvl ( d.pay_sum, 0 ) 
	                                            AND EXISTS (
	                                            SELECT
		                                            1 
	                                            FROM
		                                            contract_weekplan a1,
		                                            contract_weekplan_outcome b1 
	                                            WHERE
		                                            a1.weekplan_id = b1.weekplan_id 
		                                            AND b1.requestpay_id = a.requestpay_id 
		                                            AND a1.delete_flag = '0' 
		                                            AND a1.k2_flag = '2' 
	                                            ) 
                                            UNION
                                            SELECT
	                                            a.account_cycle,
	                                            a.obj_id,
	                                            e.obj_name,
	                                            e.obj_display_id,
	                                            a.requestpay_id request_id,
	                                            a.requestpay_display_id request_display_id,
	                                            a.ispurchase,
	                                            a.purchase_id,
	                                            a.isprepaid,
	                                            a.no_contract_flag request_type,
	                                            a.k2_time,
	                                            a.partnerb_unit unitB,
	                                            a.bank_accountb BANKB,
	                                            a.partnerb_card_no CARDB,
	                                            a.remark pay_content,
	                                            decode( t4.apply_sum, NULL, a.real_sum, t4.apply_sum ) fee,
	                                            c.contract_display_id,
	                                            c.contract_name,
	                                            nvl ( d.pay_sum, 0 ) pay_sum,
	                                            a.hs_type,
	                                            a.hs_name,
	                                            a.sz_type,
	                                            a.sz_name,
	                                            a.supply_sap_id,
	                                            a.TAXRATE,
	                                            a.TAXAMOUNT,
	                                            a.fkzy,
	                                            t4.payment_type_name,
	                                            t4.payment_type_id 
                                            FROM
	                                            contract_requestpay a
	                                            INNER JOIN contract_info c ON a.contract_id = c.contract_id
	                                            INNER JOIN CONTRACT_WEEKPLAN_OUTCOME b ON b.REQUESTPAY_ID = a.REQUESTPAY_ID
	                                            INNER JOIN cost_obj e ON a.obj_id = e.obj_id
                                                INNER JOIN contract_requestpay_paytype t4 ON a.requestpay_id = t4.requestpay_id   AND t4.delete_flag = 0 
                                                LEFT JOIN ( SELECT requestpay_id, nvl ( sum( pay_sum ), 0 ) pay_sum,payment_type_id  FROM contract_pay WHERE delete_flag = '0' GROUP BY requestpay_id,payment_type_id ) d ON t4.payment_type_id = d.payment_type_id
                                            WHERE
	                                            a.delete_flag = '0' 
	                                            AND b.DELETE_FLAG = 0 
	                                            AND nvl ( a.weekplan_flag, '0' ) = '1' 
	                                            AND a.k2_flag = '2' 
	                                            AND t4.payment_type_name IS NOT NULL 
	                                            AND b.WEEKPLAN_ID = {0} 
	                                            AND a.REAL_SUM > nvl ( d.pay_sum, 0 ) 
	                                            AND EXISTS (
	                                            SELECT
		                                            1 
	                                            FROM
		                                            contract_weekplan a1,
		                                            contract_weekplan_outcome b1 
	                                            WHERE
		                                            a1.weekplan_id = b1.weekplan_id 
		                                            AND b1.requestpay_id = a.requestpay_id 
		                                            AND a1.delete_flag = '0' 
		                                            AND a1.k2_flag = '2' 
	                                            ) ", weekplan_id);

            // UNION drops identical rows, which also collapses repeats from a request listed more
            // than once in the weekplan's outcomes. For example, real_sum 1000 split into types of
            // 600 and 400, with 600 paid on the first, gives two rows: 600 and 0 are both below
            // 1000, because the second branch compares real_sum, not apply_sum.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 根据单位ID和类型获得请款信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetREQUESTINFOBYCID_ZT(string type, string company_id, string begin_date, string end_date)
        {
            // Variant that finds requests by a substring of the contract's partnera_unit
            // (company_id is matched with LIKE) rather than by object.
            string sql = "";
            if (type.Equals("0"))
            {
                // b.code here is the text of sz_name before its last space, because INSTR with -1
                // searches from the end. GetREQUESTINFOBYCID_zzjjh uses the first space instead:
                // for "1001 Office Rent" this branch gives "1001 Office", while that method gives
                // "1001". f must have a company_name equal to the party name after '|', so unknown
                // party names drop out. Fee and checks follow GetREQUESTINFOBYCID type "0".
                sql = string.Format(@"select a.requestpay_type,a.subitem, a.obj_id,d.obj_name, d.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id, 
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB,  c.partnera_unit,a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.remark pay_content, (a.real_sum-nvl(e.pay_sum, 0)-nvl(g.pay_sum,0)) fee, c.contract_display_id, c.contract_name,0 pay_sum,
                                                decode(h.supply_type,'A','对内支付','B','对外支付') supply_type,
                                                nvl(b.plan_type,(select plan_type From bas_inputinfo where pk_inoutbusiclass = b.pk_parent and prj_sob = d.prj_sob)) plan_type,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name,a.supply_sap_id
                                            from contract_requestpay a,bas_inputinfo b, contract_info c,cost_obj d, bas_company f,
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_pay where delete_flag='0' group by requestpay_id) e,
                                                 (select requestpay_id, sum(pay_sum) pay_sum from contract_weekplan_outcome where delete_flag='0' group by requestpay_id) g,
                                                 (select supply_id||'|'||supply_name supply_id,supply_type From bas_supply where delete_flag = 0) h
                                            where a.contract_id = c.contract_id
                                              and a.obj_id = d.obj_id
                                              and b.prj_sob = d.prj_sob
                                              and b.code = substr(sz_name,1,INSTR(sz_name, ' ', -1, 1)-1)
                                              and a.partnerb_unit = h.supply_id(+)
                                              and a.requestpay_id = e.requestpay_id(+)
                                              and (a.real_sum-nvl(e.pay_sum,0))>0
                                              and a.requestpay_id = g.requestpay_id(+)
                                              and (a.real_sum-nvl(g.pay_sum,0))>=0
                                              and a.delete_flag = '0'
                                              and c.partnera_unit like '%{0}%'
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and substr(c.partnera_unit,INSTR(c.partnera_unit,'|',1,1)+1,length(c.partnera_unit)) = f.company_name
                                              and a.k2_flag = '2'", Esc(company_id));
                // Optional k2_time bounds on the request, padded as in the list methods.
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("1"))
            {
                // Returns urgent approved payments on contracts whose partnera_unit contains the
                // argument; as in the other type "1" branches, fee is the request's real_sum.
                sql = string.Format(@"select a.obj_id, e.obj_name, e.obj_display_id, d.pay_id request_id, d.pay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, 0 pay_sum
                                            from contract_requestpay a, contract_info c, contract_pay d, cost_obj e,  bas_company f
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0'
                                              and c.partnera_unit like '%{0}%'
                                              and substr(c.partnera_unit,INSTR(c.partnera_unit,'|',1,1)+1,length(c.partnera_unit)) = f.company_name
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and d.urgent_flag = '1'
                                              and d.k2_flag = '2'", Esc(company_id), begin_date, end_date);
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and d.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and d.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            else if (type.Equals("2"))
            {
                // Returns weekplan_flag '1' requests inside an approved weekplan, matched by
                // partnera_unit substring, with no date bounds.
                sql = string.Format(@"select a.obj_id, e.obj_name, e.obj_display_id, a.requestpay_id request_id, a.requestpay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name,a.supply_sap_id
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum 
                                                  from contract_pay  where delete_flag = '0' group by requestpay_id )d, cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.obj_id = e.obj_id
                                              and a.delete_flag = '0'
                                              and c.partnera_unit like '%{0}%'
                                              and nvl(a.weekplan_flag,'0') = '1'
                                              and a.k2_flag = '2'
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and exists(select 1 from contract_weekplan a1, contract_weekplan_outcome b1 
                                                         where a1.weekplan_id= b1.weekplan_id
                                                           and b1.requestpay_id = a.requestpay_id
                                                           and a1.delete_flag = '0'
                                                           and a1.k2_flag = '2') 
                                            order by a.requestpay_id", Esc(company_id));
            }
            else
            {
                // Returns approved non-weekplan requests matched by partnera_unit substring, with
                // optional k2_time bounds.
                sql = string.Format(@"select a.requestpay_id request_id, a.requestpay_display_id request_display_id, a.ispurchase,a.purchase_id,a.isprepaid,
                                                a.no_contract_flag request_type, a.k2_time, a.partnerb_unit unitB, a.bank_accountb BANKB, a.partnerb_card_no CARDB,
                                                a.remark pay_content, a.real_sum fee, c.contract_display_id, c.contract_name, nvl(d.pay_sum,0) pay_sum,
                                                a.hs_type, a.hs_name, a.sz_type, a.sz_name,a.obj_id,e.obj_name,a.supply_sap_id
                                            from contract_requestpay a, contract_info c,
                                                 (select requestpay_id, nvl(sum(pay_sum),0) pay_sum from contract_pay  where delete_flag = '0' group by requestpay_id )d,
                                                 cost_obj e
                                            where a.contract_id = c.contract_id
                                              and a.requestpay_id = d.requestpay_id(+)
                                              and a.delete_flag = '0'
                                              and a.obj_id = e.obj_id
                                              and c.partnera_unit like '%{0}%'
                                              and nvl(a.weekplan_flag,'0') = '0'
                                              and a.k2_flag = '2'", Esc(company_id));
                if (!string.IsNullOrEmpty(begin_date))
                    sql += string.Format(@"  and a.k2_time >= '{0}'||'000000'", Esc(begin_date));
                if (!string.IsNullOrEmpty(end_date))
                    sql += string.Format(@"  and a.k2_time <= '{0}'||'235959'", Esc(end_date));
                sql += "   order by a.requestpay_id";
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 根据单位ID和类型获得请款信息-NCC
        /// </summary>
        /// <param name="company_id"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetREQUESTINFO_NewBYCID(string type, string company_id, string begin_date, string end_date)
        {
            string sql = "";
            // Only types "2" and "3" build a query. Any other value returns null without running
            // SQL, so callers must check for null before reading rows.
            if (type.Equals("2"))
            {
                // Type "2" covers approved weekplan requests (flag '1', inside an approved
                // weekplan) of the object given in company_id. The first branch covers requests
                // with no active payment-type row, with fee real_sum. The second gives one row per
                // payment type, with fee apply_sum and a paid amount summed over every payment
                // carrying that payment_type_id. Both branches need real_sum above the paid
                // amount.
                sql = string.Format(@"SELECT
	                                        t.account_cycle,
	                                        t.obj_id,
	                                        t2.obj_name,
	                                        t.requestpay_id request_id,
	                                        t.requestpay_display_id request_display_id,
	                                        t.ispurchase,
	                                        t.purchase_id,
	                                        t.isprepaid,
	                                        t.no_contract_flag request_type,
	                                        t.k2_time,
	                                        t.partnerb_unit unitB,
	                                        t.bank_accountb BANKB,
	                                        t.partnerb_card_no CARDB,
	                                        t.remark pay_content,
	                                        t.real_sum fee,
	                                        t1.contract_display_id,
	                                        t1.contract_name,
	                                        nvl ( t3.pay_sum, 0 ) pay_sum,
	                                        t.hs_type,
	                                        t.hs_name,
	                                        t.sz_type,
	                                        t.sz_name,
	                                        t.supply_sap_id,
	                                        t.TAXRATE,
	                                        t.TAXAMOUNT,
	                                        t.fkzy,
	                                        t4.payment_type_name,
	                                        t4.payment_type_id 
                                        FROM
	                                        contract_requestpay t
	                                        INNER JOIN contract_info t1 ON t.contract_id = t1.contract_id
	                                        INNER JOIN cost_obj t2 ON t.obj_id = t2.obj_id
	                                        LEFT JOIN ( SELECT requestpay_id, nvl ( sum( pay_sum ), 0 ) pay_sum FROM contract_pay WHERE delete_flag = '0' GROUP BY requestpay_id ) t3 ON t.requestpay_id = t3.requestpay_id
	                                        LEFT JOIN contract_requestpay_paytype t4 ON t.requestpay_id = t4.requestpay_id and t4.delete_flag = 0
                                        WHERE
	                                        t.delete_flag = 0 
	                                        AND t.obj_id = '{0}' 
	                                        AND t.k2_flag = '2' 
	                                        AND t.real_sum > nvl ( t3.pay_sum, 0 ) 
	                                        AND t4.payment_type_name IS NULL 
	                                        AND nvl ( t.weekplan_flag, '0' ) = '1' 
	                                        AND EXISTS (SELECT 1 FROM contract_weekplan a1,contract_weekplan_outcome b1 
			                                                WHERE a1.weekplan_id = b1.weekplan_id  AND b1.requestpay_id = t.requestpay_id AND a1.delete_flag = '0'  AND a1.k2_flag = '2') 
                                        UNION
                                        SELECT
	                                        t.account_cycle,
	                                        t.obj_id,
	                                        t2.obj_name,
	                                        t.requestpay_id request_id,
	                                        t.requestpay_display_id request_display_id,
	                                        t.ispurchase,
	                                        t.purchase_id,
	                                        t.isprepaid,
	                                        t.no_contract_flag request_type,
	                                        t.k2_time,
	                                        t.partnerb_unit unitB,
	                                        t.bank_accountb BANKB,
	                                        t.partnerb_card_no CARDB,
	                                        t.remark pay_content,
	                                        t4.apply_sum fee,
	                                        t1.contract_display_id,
	                                        t1.contract_name,
	                                        nvl ( t3.pay_sum, 0 ) pay_sum,
	                                        t.hs_type,
	                                        t.hs_name,
	                                        t.sz_type,
	                                        t.sz_name,
	                                        t.supply_sap_id,
	                                        t.TAXRATE,
	                                        t.TAXAMOUNT,
	                                        t.fkzy,
	                                        t4.payment_type_name,
	                                        t4.payment_type_id 
                                        FROM
	                                        contract_requestpay t
	                                        INNER JOIN contract_info t1 ON t.contract_id = t1.contract_id
	                                        INNER JOIN cost_obj t2 ON t.obj_id = t2.obj_id
	                                        LEFT JOIN contract_requestpay_paytype t4 ON t.requestpay_id = t4.requestpay_id AND t4.delete_flag = 0
	                                        LEFT JOIN ( SELECT payment_type_id, nvl ( sum( pay_sum ), 0 ) pay_sum FROM contract_pay WHERE delete_flag = '0' AND payment_type_id IS NOT NULL GROUP BY payment_type_id ) t3 ON t3.payment_type_id = t4.payment_type_id 
                                        WHERE
	                                        t.delete_flag = 0 
	                                        AND t.obj_id = '{0}' 
	                                        AND nvl ( t.weekplan_flag, '0' ) = '1' 
	                                        AND t.k2_flag = '2' 
	                                        AND t.real_sum > nvl ( t3.pay_sum, 0 ) 
	                                        AND t4.payment_type_name IS NOT NULL 
	                                        AND EXISTS (SELECT 1 FROM contract_weekplan a1,contract_weekplan_outcome b1 
			                                                WHERE a1.weekplan_id = b1.weekplan_id AND b1.requestpay_id = t.requestpay_id AND a1.delete_flag = '0' AND a1.k2_flag = '2')", Esc(company_id));
            }
            else if (type.Equals("3"))
            {
                // Type "3" repeats type "2" for requests with weekplan_flag '0' (null counted as
                // '0'), without the weekplan existence check.
                sql = string.Format(@"SELECT
	                                        t.account_cycle,
	                                        t.obj_id,
	                                        t2.obj_name,
	                                        t.requestpay_id request_id,
	                                        t.requestpay_display_id request_display_id,
	                                        t.ispurchase,
	                                        t.purchase_id,
	                                        t.isprepaid,
	                                        t.no_contract_flag request_type,
	                                        t.k2_time,
	                                        t.partnerb_unit unitB,
	                                        t.bank_accountb BANKB,
	                                        t.partnerb_card_no CARDB,
	                                        t.remark pay_content,
	                                        t.real_sum fee,
	                                        t1.contract_display_id,
	                                        t1.contract_name,
	                                        nvl ( t3.pay_sum, 0 ) pay_sum,
	                                        t.hs_type,
	                                        t.hs_name,
	                                        t.sz_type,
	                                        t.sz_name,
	                                        t.supply_sap_id,
	                                        t.TAXRATE,
	                                        t.TAXAMOUNT,
	                                        t.fkzy,
                                            t4.payment_type_name,
                                            t4.payment_type_id
                                        FROM
	                                        contract_requestpay t
	                                        INNER JOIN contract_info t1 ON t.contract_id = t1.contract_id
	                                        INNER JOIN cost_obj t2 ON t.obj_id = t2.obj_id
	                                        LEFT JOIN ( SELECT requestpay_id, nvl ( sum( pay_sum ), 0 ) pay_sum FROM contract_pay WHERE delete_flag = '0' GROUP BY requestpay_id ) t3 ON t.requestpay_id = t3.requestpay_id
	                                        LEFT JOIN contract_requestpay_paytype t4 ON t.requestpay_id = t4.requestpay_id and t4.delete_flag = 0
                                        WHERE
	                                        t.delete_flag = 0 
	                                        AND t.obj_id = '{0}'  
	                                        AND nvl ( t.weekplan_flag, '0' ) = '0' 
	                                        AND t.k2_flag = '2' 
	                                        AND t.real_sum > nvl ( t3.pay_sum, 0 ) 
                                            and t4.payment_type_name is null
                                        union 
                                        SELECT
	                                        t.account_cycle,
	                                        t.obj_id,
	                                        t2.obj_name,
	                                        t.requestpay_id request_id,
	                                        t.requestpay_display_id request_display_id,
	                                        t.ispurchase,
	                                        t.purchase_id,
	                                        t.isprepaid,
	                                        t.no_contract_flag request_type,
	                                        t.k2_time,
	                                        t.partnerb_unit unitB,
	                                        t.bank_accountb BANKB,
	                                        t.partnerb_card_no CARDB,
	                                        t.remark pay_content,
                                            t4.apply_sum fee,
	                                        t1.contract_display_id,
	                                        t1.contract_name,
	                                        nvl ( t3.pay_sum, 0 ) pay_sum,
	                                        t.hs_type,
	                                        t.hs_name,
	                                        t.sz_type,
	                                        t.sz_name,
	                                        t.supply_sap_id,
	                                        t.TAXRATE,
	                                        t.TAXAMOUNT,
	                                        t.fkzy,
                                            t4.payment_type_name,
                                            t4.payment_type_id
                                        FROM
	                                        contract_requestpay t
	                                        INNER JOIN contract_info t1 ON t.contract_id = t1.contract_id
	                                        INNER JOIN cost_obj t2 ON t.obj_id = t2.obj_id
	                                        LEFT JOIN contract_requestpay_paytype t4 ON t.requestpay_id = t4.requestpay_id and t4.delete_flag = 0
	                                        LEFT JOIN ( SELECT payment_type_id, nvl ( sum( pay_sum ), 0 ) pay_sum FROM contract_pay WHERE delete_flag = '0' and payment_type_id is not null GROUP BY payment_type_id ) t3 ON t3.payment_type_id = t4.payment_type_id
                                        WHERE
	                                        t.delete_flag = 0 
	                                        AND t.obj_id = '{0}' 
	                                        AND nvl ( t.weekplan_flag, '0' ) = '0' 
	                                        AND t.k2_flag = '2' 
	                                        AND t.real_sum > nvl ( t3.pay_sum, 0 ) 
                                            and t4.payment_type_name is not null", Esc(company_id));
            }
            else
            {
                return null;
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 根据请款单ID获得请款信息
        /// </summary>
        /// <param name="requestpay_id"></param>
        /// <returns></returns>
        public DataTable GetREQUESTINFOBYID(string requestpay_id)
        {
            // Reads one undeleted request with all its columns, plus the contract's C_GUID and the
            // operator login. The contract must also be undeleted, or nothing comes back. bas_user
            // is outer-joined, so a missing operator only leaves login_name null. The id is a
            // string quoted into the SQL.
            string sql = string.Format(@"select b.C_GUID,c.login_name,a.* From contract_requestpay a,contract_info b,bas_user c
                                            where a.contract_id = b.contract_id and a.oper_id = c.user_id(+)
                                            and a.delete_flag = 0 and b.delete_flag = 0
                                            and a.requestpay_id = '{0}'", Esc(requestpay_id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 根据周计划id获得请款信息
        /// </summary>
        /// <param name="weekplan_id"></param>
        /// <returns></returns>
        public DataTable GetREQUESTPAYLstBYWPID(int weekplan_id)
        {
            // Returns every request linked to the weekplan through CONTRACT_WEEKPLAN_OUTCOME, one
            // row per outcome row. Neither table's delete_flag is tested, so deleted outcomes and
            // requests are included.
            string sql = string.Format("select t1.* From CONTRACT_WEEKPLAN_OUTCOME t, CONTRACT_REQUESTPAY t1 where t.REQUESTPAY_ID = t1.REQUESTPAY_ID and t.WEEKPLAN_ID = {0}",weekplan_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Builds the export row for one request, renaming columns to the Vdef and detail_ names.
        /// Nothing comes back unless the object has ncc_pay 1 and the request has a pay_source.
        /// </summary>
        public DataTable GetNCCREQUESTINFOBYID(int requestpay_id)
        {
            // Vdef18, Vdef9, Vdef19 and detail_pk_receiveunit each look up
            // BAS_SUPPLY.SUPPLY_SAP_ID by the code before the first '|' of a party unit; in
            // Oracle, SUBSTR from position 0 acts as 1. A unit without '|' gives null, and more
            // than one supplier with that code makes the scalar subquery raise an error. pk_org is
            // the type 'A' supplier matching the object's PAY_COMPANY_ID and is inner-joined.
            // SZ_NAME keeps the text before the first space. PAYMENT_TYPE passes through a fixed
            // DECODE table, with '-' for unlisted codes.
            string sql = string.Format(@"SELECT
	                                            t.REQUESTPAY_ID AS Vdef42,
	                                            t.REQUESTPAY_DISPLAY_ID AS vbillno,
	                                            t.obj_id AS Vdef38,
	                                            t3.SUPPLY_SAP_ID AS pk_org,
	                                            (select BAS_SUPPLY.SUPPLY_SAP_ID From BAS_SUPPLY where SUBSTR(t4.partnera_unit,0,INSTR(t4.partnera_unit,'|',1)-1) = BAS_SUPPLY.SUPPLY_ID) AS Vdef18,
	                                            (select BAS_SUPPLY.SUPPLY_SAP_ID From BAS_SUPPLY where SUBSTR(t4.partnerb_unit,0,INSTR(t4.partnerb_unit,'|',1)-1) = BAS_SUPPLY.SUPPLY_ID) AS Vdef9,
	                                            nvl(decode(INSTR(t4.partnerb_unit,'|',1),0,t4.partnerb_unit,SUBSTR(t4.partnerb_unit,INSTR(t4.partnerb_unit,'|',1)+1)),'-') AS partnerb_unit,
	                                            (select BAS_SUPPLY.SUPPLY_SAP_ID From BAS_SUPPLY where SUBSTR(t4.partnerc_unit,0,INSTR(t4.partnerc_unit,'|',1)-1) = BAS_SUPPLY.SUPPLY_ID) AS Vdef19,
	                                            t.REAL_SUM AS applysum,
	                                            t.PARTNERB_CARD_NO AS pk_bankacc_r,
	                                            t.FKZY AS remark,
	                                            decode(t.pay_source,1,'统付',2,'门店付','-') AS Vdef3,
	                                            t.HS_NAME AS Vdef12,
	                                            nvl(decode(INSTR(t.SZ_NAME,' ',1),0,t.SZ_NAME,SUBSTR(t.SZ_NAME,0,INSTR(t.SZ_NAME,' ',1)-1)),'-') AS SZ_NAME,
	                                            t.SUPPLY_SAP_ID AS Vdef13,
	                                            t4.CONTRACT_DISPLAY_ID AS Vdef14,
	                                            t4.CONTRACT_NAME AS Vdef15,
												decode(t4.no_contract_flag, '0', t10.TYPE_NO, t12.TYPE_NO) AS Vdef16,
                                                t4.contract_nature AS Vdef17,
	                                            t4.CONTRACT_SUM AS Vdef20,
	                                            (t4.usable_sum + nvl(t7.usable_sum,0)) AS Vdef21,
	                                            nvl(t8.authorize_sum, 0) AS Vdef22,
	                                            t5.TYPE_NO AS Vdef23,
	                                            t5.TYPE_NO||t6.SUB_TYPE_NO AS Vdef24,
	                                            t.TOTAL_PRODUCTION_VALUE AS Vdef25,
	                                            t.PRODUCTION_VALUE AS Vdef26,
	                                            t.TOTAL_REAL_SUM AS Vdef27,
	                                            t.TOTAL_WITHHOLD_SUM AS Vdef28,
	                                            t.TOTAL_PAY_SUM AS Vdef29,
	                                            t.APPLY_SUM AS Vdef30,
	                                            t.WITHHOLD_FLAG AS Vdef31,
	                                            t.WITHHOLD_SUM AS Vdef32,
	                                            t.TAXRATE AS Vdef33,
	                                            t.TAXAMOUNT AS Vdef34,
	                                            decode(t.no_contract_flag,'0','ERP合同请款','1','ERP无合同请款','-') AS Vdef39,
	                                            t4.USABLE_SUM AS detail_Vdef5,
	                                            DECODE(t.PAYMENT_TYPE, '0', '3','1','000','2','111','3','0','4','1','5','2','6','4','7','5','8','6','9','7','10','8','11','9','12','10','13','11','-') AS detail_pk_balatype,
                                                (select BAS_SUPPLY.SUPPLY_SAP_ID From BAS_SUPPLY where SUBSTR(t.partnerb_unit,0,INSTR(t.partnerb_unit,'|',1)-1) = BAS_SUPPLY.SUPPLY_ID) AS detail_pk_receiveunit,
	                                            t.BANK_ACCOUNTB AS detail_Vdef3,
	                                            t.PARTNERB_CARD_NO AS detail_pk_bankacc_r,
	                                            t.ncc_count,
												t14.LOGIN_NAME as Vdef36,
                                                DECODE(t.asset_type,'','4',t.asset_type) AS Vdef41,
                                                t.payment_type
                                            FROM
	                                            CONTRACT_REQUESTPAY t,
	                                            BAS_COMPANY t1,
	                                            COST_OBJ t2,
	                                            ( SELECT * FROM BAS_SUPPLY WHERE SUPPLY_TYPE = 'A' ) t3,
	                                            CONTRACT_INFO t4,
	                                            BAS_QK_TYPE t5,
	                                            BAS_QK_SUB_TYPE t6,
	                                            (SELECT main_contract_id, sum( contract_sum ) contract_sum, sum( usable_sum ) usable_sum 
		                                            FROM contract_info a WHERE a.main_contract_id <> 0 AND a.execute_flag = '0' AND a.delete_flag = '0' 
		                                            GROUP BY main_contract_id) t7,
	                                            (SELECT * FROM contract_settlement WHERE k2_flag = 2) t8,
												bas_control_type     t10,
												bas_control_sub_type t11,
												bas_no_contract_type t12,
												bas_no_contract_sub_type t13,
												BAS_USER t14
                                            where t.OBJ_ID = t2.OBJ_ID and t.COMPANY_ID = t1.COMPANY_ID
                                            and t2.PAY_COMPANY_ID = t3.SUPPLY_ID
                                            and t.CONTRACT_ID = t4.CONTRACT_ID
                                            and t.requestpay_type = t5.type_no
                                            and t.subitem = t6.sub_type_no
                                            and t5.type_no = t6.type_no
											and t4.contract_type = t10.type_no(+)
											and t4.contract_type = t12.type_no(+)
											and t4.contract_type = t11.type_no(+)
											and t4.contract_sub_type = t11.sub_type_no(+)
											and t4.contract_type = t13.type_no(+)
											and t4.contract_sub_type = t13.sub_type_no(+)
											and t.OPER_ID = t14.USER_ID
                                            and t2.ncc_pay = 1
                                            and t.pay_source is not null
                                            and t.contract_id = t7.main_contract_id(+)
                                            and t.contract_id = t8.contract_id(+)
                                            and t.requestpay_id = {0}", requestpay_id);

            // Vdef21 adds child-contract usable sums (t7, as in GetREQUESTPAY_K2ByID) to the
            // contract's own, while detail_Vdef5 keeps the contract's own usable_sum alone. Vdef22
            // counts only settlements with k2_flag 2. Vdef16 picks the control or no-contract type
            // code by no_contract_flag. BAS_USER is inner-joined, so an unknown operator removes
            // the row.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// Writes NCC_STATUS and NCC_COUNT for one request, deleted or not. Within this class only
        /// this method writes them, since UpdateREQUESTPAY leaves both alone. _FY reads both
        /// columns back, and GetNCCREQUESTINFOBYID reads ncc_count.
        /// </summary>
        public int UpdateREQUESTPAYNccStatus(int id, string nccStatus, int nccCount)
        {
            return (REQUESTPAY.requestpay_id == id).Edit<REQUESTPAY>(o =>
            {
                o.NCC_STATUS = nccStatus;
                o.NCC_COUNT = nccCount;
            });
        }
    }
}
