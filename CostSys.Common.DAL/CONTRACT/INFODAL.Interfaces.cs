/*
 * Builds Oracle SQL text for contract and purchase-order records and runs it through CommonDAL,
 * returning the first DataTable of a query or the int from an update. Each public method assembles
 * one complete statement by string formatting and then creates its own CommonDAL, so none of these
 * methods keeps state between calls. Integer ids are formatted straight into the text. String ids
 * that should be numbers go through ToSqlNumber, and free text goes through EscapeSql inside
 * single quotes. The purchase queries join v_cgddzxqkb with summed request-pay amounts and then
 * append optional filters in a fixed order.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Data;

using CostSys.Common.DAL;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.CONTRACT
{
    public partial class INFODAL
    {
        /// <summary>
        /// Returns text that can stand in a SQL value position. A value that parses as an
        /// invariant-culture decimal is returned unquoted; anything else is escaped and quoted. For
        /// example, "125.50" comes back as 125.50, while "12a" comes back as '12a'. A null value
        /// skips the parse and takes the quoted path.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            decimal number;
            // NumberStyles.Number accepts a sign, a decimal point and thousands separators, so
            // parsing here does not depend on the server's culture settings.
            if (value != null && decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                // The original string is returned rather than the parsed decimal, so its exact
                // spelling reaches the SQL unchanged.
                return value;
            }
            // A value that is not numeric is never left bare in the SQL; it goes through EscapeSql
            // and is wrapped in quotes.
            return "'" + EscapeSql(value) + "'";
        }

        /// <summary>
        /// 根据合同ID获取k2合同
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetINFO_K2ByID(int id)
        {
            // The id is an int, so formatting it straight into the SQL needs no quoting. The (+)
            // marks are Oracle outer joins on t3–t6, so a contract is kept even when its type or
            // sub-type has no matching row. Each type name is chosen by no_contract_flag: '0'
            // takes the control-type tables t3/t4, and any other value takes the no-contract
            // tables t5/t6. The main contract's name and sum come from scalar subqueries and are
            // null when main_contract_id is null. DISTINCT drops duplicate rows produced by the
            // joins.
            string sql =
                string.Format(@"select distinct t1.contract_id,
                                                            t1.obj_id,
                                                            t2.obj_display_id,
                                                            t2.obj_name,
                                                            t1.contract_display_id,
                                                            t1.contract_name,
                                                            t1.contract_date,
                                                            t1.contract_pages,
                                                            t1.contract_type contract_type_id,
                                                            decode(t1.no_contract_flag, '0', t3.type_name, t5.type_name) contract_type_name,
                                                            t1.contract_sub_type contract_sub_type_id,
                                                            decode(t1.no_contract_flag,'0', t4.sub_type_name, t6.sub_type_name) contract_sub_type_name,
                                                            t1.contract_nature,
                                                            t1.execute_flag,
                                                            t1.cross_flag,
                                                            t1.isMain,
                                                            t1.main_contract_id,
                                                            (select t.contract_name
                                                               from contract_info t
                                                              where t.contract_id = t1.main_contract_id) as main_contract_name,
                                                            (select t.contract_sum
                                                               from contract_info t
                                                              where t.contract_id = t1.main_contract_id) as main_contract_sum,
                                                            t1.partnera_unit,
                                                            t1.partnerb_unit,
                                                            t1.partnerc_unit,
                                                            t1.no_contract_flag,
                                                            t1.contract_sum,
                                                            t1.noCost_sum,
                                                            t1.plan_payfee_date,
                                                            t1.usable_sum,
                                                            t1.remark,t1.temp_flag,
                                                            decode(t1.period,'0','0|无期限','1','1|固定期限','-') period,
                                                            t1.begindate,t1.enddate,t1.tax,
                                                            decode(t1.bill_type,'1','1|普票','2','2|专票','-') bill_type,
                                                            t1.deposit
                                              from contract_info        t1,
                                                   cost_obj             t2,
                                                   bas_control_type     t3,
                                                   bas_control_sub_type t4,
                                                   bas_no_contract_type t5,
                                                   bas_no_contract_sub_type t6
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_type = t3.type_no(+)
                                               and t1.contract_type = t4.type_no(+)
                                               and t1.contract_sub_type = t4.sub_type_no(+)
                                               and t1.contract_type = t5.type_no(+)
                                               and t1.contract_type = t6.type_no(+)
                                               and t1.contract_sub_type = t6.sub_type_no(+)
                                               and t1.delete_flag='0'
                                               and t2.delete_flag='0'
                                               and t1.contract_id = {0}
                                            ", id);

            // GetDataSet runs the query, and only its first table is returned. With no match, that
            // table has columns but no rows.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据合同ID获取EC合同
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetINFO_ECByID(int id)
        {
            // This query reads the same contract as GetINFO_K2ByID but returns display values.
            // Stored codes are turned into labels through decode, with '-' or the "no" label as
            // the fallback. Date strings are read as yyyy-mm-dd and written back in that format.
            // deposit becomes 0 when null, and the object's ec_prj_sob is exposed as company_code.
            // Party units keep only the text after the first '|': 'S01|Name' gives INSTR = 4 and
            // SUBSTR from position 5 = 'Name'. A value without '|' is returned whole, and a null
            // becomes '-'. The join to bas_company t7 is an inner join, so a contract whose object
            // has no company row is not returned.
            string sql =
                string.Format(@"select distinct t1.contract_id,
                                                            t1.obj_id,
                                                            t2.obj_display_id,
                                                            t2.obj_name,
                                                            t1.contract_display_id,
                                                            t1.contract_name,
                                                            to_char(to_date(t1.contract_date,'yyyy-mm-dd'),'yyyy-mm-dd') contract_date,
                                                            t1.contract_pages,
                                                            t1.contract_type contract_type_no,
                                                            decode(t1.no_contract_flag, '0', t3.type_name, t5.type_name) contract_type_name,
                                                            t1.contract_sub_type contract_sub_type_no,
                                                            decode(t1.no_contract_flag,'0', t4.sub_type_name, t6.sub_type_name) contract_sub_type_name,
                                                            decode(t1.contract_nature,0,'直接合同',1,'三方合同',2,'补充合同',3,'备案合同','-') contract_nature,                                                            
                                                            decode(t1.execute_flag,0,'否',1,'是','-') execute_flag,
                                                            decode(t1.cross_flag,0,'否',1,'是','-') cross_flag,
                                                            (select t.contract_name from contract_info t where t.contract_id = t1.main_contract_id) as main_contract_name,
                                                            (select t.contract_sum from contract_info t where t.contract_id = t1.main_contract_id) as main_contract_sum,
                                                            nvl(decode(INSTR(t1.partnera_unit,'|',1),0,t1.partnera_unit,SUBSTR(t1.partnera_unit,INSTR(t1.partnera_unit,'|',1)+1)),'-') partnera_unit,
                                                            nvl(decode(INSTR(t1.partnerb_unit,'|',1),0,t1.partnerb_unit,SUBSTR(t1.partnerb_unit,INSTR(t1.partnerb_unit,'|',1)+1)),'-') partnerb_unit,
                                                            nvl(decode(INSTR(t1.partnerc_unit,'|',1),0,t1.partnerc_unit,SUBSTR(t1.partnerc_unit,INSTR(t1.partnerc_unit,'|',1)+1)),'-') partnerc_unit,
                                                            decode(t1.no_contract_flag,0,'合同','1','无合同','-') no_contract_flag,
                                                            t1.contract_sum,
                                                            t1.noCost_sum,
                                                            to_char(to_date(t1.plan_payfee_date,'yyyy-mm-dd'),'yyyy-mm-dd') plan_payfee_date,
                                                            t1.usable_sum,
                                                            t1.remark,
                                                            decode(t1.isframe,'1','是','否') isframe,
                                                            decode(t1.temp_flag,'1','是','否') temp_flag,
                                                            decode(t1.period,'0','0|无期限','1','1|固定期限','-') period,
                                                            to_char(to_date(t1.begindate,'yyyy-mm-dd'),'yyyy-mm-dd') begindate,
                                                            to_char(to_date(t1.enddate,'yyyy-mm-dd'),'yyyy-mm-dd') enddate,
                                                            t1.tax,
                                                            decode(t1.bill_type,'1','1|普票','2','2|专票','-') bill_type,
                                                            nvl(t1.deposit,0) deposit,
                                                            decode(t1.purchase_flag,'1','是','否') purchase_flag,
                                                            decode(t1.ispurchase,'1','是','否') ispurchase,
                                                            decode(t1.purchase_type,'1','线上招标','2','密封比价','3','直委','4','不适用','-') purchase_type,
                                                            t2.ec_prj_sob company_code
                                              from contract_info        t1,
                                                   cost_obj             t2,
                                                   bas_control_type     t3,
                                                   bas_control_sub_type t4,
                                                   bas_no_contract_type t5,
                                                   bas_no_contract_sub_type t6,
                                                   bas_company t7
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_type = t3.type_no(+)
                                               and t1.contract_type = t4.type_no(+)
                                               and t1.contract_sub_type = t4.sub_type_no(+)
                                               and t1.contract_type = t5.type_no(+)
                                               and t1.contract_type = t6.type_no(+)
                                               and t1.contract_sub_type = t6.sub_type_no(+)
                                               and t2.company_id = t7.company_id
                                               and t1.delete_flag='0'
                                               and t2.delete_flag='0'
                                               and t1.contract_id = {0}
                                            ", id);

            // Only the first table of the result set is returned, and it is empty when the id does
            // not match.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        //根据supply_sap_id获取该供应商的所有合同
        public DataTable GetAllINFOListByPARTNERB_UNIT(string supper_sap_id)
        {
            // The SAP id is escaped and quoted. The subquery rebuilds the stored
            // "supply_id|supply_name" form from BAS_SUPPLY, and partnerb_unit must equal that
            // string exactly. Separately, the part of partnera_unit before its first '|' is joined
            // to bas_supply.supply_id to supply supply_sap_id. Rows are limited to live records,
            // to contracts whose no_contract_flag is 0 and k2_flag is 2, and to contract_nature 0
            // or 1.
            string sql = string.Format(@"select d.company_display_id as k2_code, c.supply_sap_id,b.obj_display_id,b.obj_name,a.contract_id, a.contract_display_id,a.contract_name,a.partnera_unit,a.partnerb_unit,a.contract_sum,a.contract_date 
                                            From contract_info a,cost_obj b ,bas_supply c,bas_company d 
                                            where a.obj_id = b.obj_id
                                                and a.company_id = d.company_id
                                                and substr(a.partnera_unit,1,instr(a.partnera_unit,'|',1,1)-1) = c.supply_id
                                                and a.delete_flag = 0
                                                and b.delete_flag = 0
                                                and d.delete_flag = 0
                                                and a.no_contract_flag = 0
                                                and a.k2_flag = 2
                                                and (a.contract_nature = 0 or a.contract_nature = 1)
                                                and a.partnerb_unit = (select t.supply_id||'|'||t.supply_name from BAS_SUPPLY t where t.supply_sap_id = '{0}')", EscapeSql(supper_sap_id));
            // Each call creates its own CommonDAL, and the first table of the result is returned.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        //根据付款申请ID获取合同信息
        public DataTable GetINFOListByRequestPay_ID(string requestpay_id)
        {
            // The request-pay id goes through ToSqlNumber, so a numeric string is compared as a
            // number. The query returns every column of the linked contract, skipping request-pay
            // or contract rows whose delete_flag is not 0.
            string sql = string.Format(@"select b.* From contract_requestpay a,contract_info b
                                            where a.contract_id = b.contract_id
                                            and a.delete_flag = 0 and b.delete_flag = 0
                                            and a.requestpay_id = {0}", ToSqlNumber(requestpay_id));
            // The result is the first table of the set, which holds at most the contracts joined
            // to this request-pay id.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Searches purchase orders in v_cgddzxqkb. The left join adds real_sum and apply_sum
        /// totals per purchase_id from undeleted contract_requestpay rows; orders with no
        /// request-pay rows keep null totals.
        /// </summary>
        public DataTable GetPURCHASEList(string purchase_id, string partner_unit, string purchaser, string obj_id, bool ISPREPAID)
        {
            // The base query ends with "where 1=1", so every filter appended later can start with
            // " and" whether or not an earlier filter was added.
            string sql = string.Format(@"select a.*,b.real_sum,b.apply_sum From v_cgddzxqkb a left join 
(select purchase_id,sum(real_sum) real_sum,sum(apply_sum) apply_sum from contract_requestpay b where purchase_id is not null and delete_flag = 0 group by purchase_id) b
on a.ddh = b.purchase_id where 1=1 ");
            //是否预付采购单
            if (ISPREPAID)
            {
                // When ISPREPAID is true, the query keeps orders where FPJE is 0 and DDWSQ is
                // positive.
                sql += @" and (FPJE = 0 and DDWSQ > 0)";                
            }
            else
            {
                // When ISPREPAID is false, the query instead keeps orders where FPWSQ and ZJE are
                // both positive.
                sql += @" and (FPWSQ > 0 and ZJE > 0)";
            }

            // Empty or null filter arguments are skipped. xmid is matched exactly, while the ddh,
            // gys and cgy filters are substring matches through LIKE '%…%'.
            if (!string.IsNullOrEmpty(obj_id))
            {
                sql = sql + string.Format(" and xmid = '{0}'", EscapeSql(obj_id));
            }
            if (!string.IsNullOrEmpty(purchase_id))
            {
                sql = sql + string.Format(" and ddh like '%{0}%'", EscapeSql(purchase_id));
            }
            if (!string.IsNullOrEmpty(partner_unit))
            {
                sql = sql + string.Format(" and gys like '%{0}%'", EscapeSql(partner_unit));
            }
            if (!string.IsNullOrEmpty(purchaser))
            {
                sql = sql + string.Format(" and cgy like '%{0}%'", EscapeSql(purchaser));
            }

            // The sort is appended last because ORDER BY must follow every WHERE condition; rows
            // come back by ddrq in descending order.
            sql = sql + " order by ddrq desc";

            // The complete SQL string runs once, and its first table is returned.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Similar to GetPURCHASEList, but the totals come from contract_cgdd lines joined to
        /// request-pays flagged ispurchase = 1. real_sum is the sum of ddbcqkje minus ddbckkje, and
        /// apply_sum is the sum of ddbcqkje. For example, lines with 100/10 and 50/0 give real_sum
        /// 140 and apply_sum 150. nvl turns missing totals into 0. No ORDER BY is added.
        /// </summary>
        public DataTable GetPURCHASEListByContract(string contract_display_id, string partner_unit, string purchaser, string obj_id, bool ISPREPAID)
        {
            // When obj_id is given, sql1 limits the rows that feed the totals to the same t1.xmid.
            // The outer query is filtered on xmid again further down.
            string sql1 = "";
            if (!string.IsNullOrEmpty(obj_id))
            {
                sql1 = string.Format(" and t1.xmid = '{0}' ", EscapeSql(obj_id));
            }

            // This base query ends in a bare "where ", so the next appended text must be a
            // condition without a leading "and". The ISPREPAID branch below supplies that
            // condition and has to stay first.
            string sql = string.Format(@"select a.*,nvl(b.real_sum,0) real_sum,nvl(b.apply_sum,0) apply_sum
From v_cgddzxqkb a left join 
(select t1.ddh,sum(t1.ddbcqkje-t1.ddbckkje) real_sum,sum(t1.ddbcqkje) apply_sum from contract_requestpay t,contract_cgdd t1 
where t.requestpay_id = t1.requestpay_id and t.ispurchase = 1 and t.delete_flag = 0 and nvl(t1.delete_flag,'0') = '0' {0} group by t1.ddh) b
on a.ddh = b.ddh where ", sql1);

            //是否预付采购单
            if (ISPREPAID)
            {
                // Prepaid orders are those where FPJE is 0 and DDWSQ is positive; this condition
                // completes the open WHERE clause.
                sql += @" (FPJE = 0 and DDWSQ > 0)";
            }
            else
            {
                // Non-prepaid orders are those where FPWSQ and ZJE are both positive; this
                // condition likewise completes the open WHERE clause.
                sql += @" (FPWSQ > 0 and ZJE > 0)";
            }


            // Optional filters follow the ISPREPAID condition. xmid and hth are exact matches, and
            // gys and cgy are substring matches.
            if (!string.IsNullOrEmpty(obj_id))
            {
                sql = sql + string.Format(" and xmid = '{0}'", EscapeSql(obj_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql = sql + string.Format(" and hth = '{0}'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(partner_unit))
            {
                sql = sql + string.Format(" and gys like '%{0}%'", EscapeSql(partner_unit));
            }
            if (!string.IsNullOrEmpty(purchaser))
            {
                sql = sql + string.Format(" and cgy like '%{0}%'", EscapeSql(purchaser));
            }

            // The finished SQL string runs once, and its first table is returned.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Looks up one purchase order by its exact ddh, adding the same per-purchase_id
        /// request-pay totals as GetPURCHASEList. The totals stay null when no request-pay rows
        /// exist.
        /// </summary>
        public DataTable GetPURCHASEByID(string purchase_id, string obj_id)
        {
            string sql = string.Format(@"select a.*,b.real_sum,b.apply_sum From v_cgddzxqkb a left join 
(select purchase_id,sum(real_sum) real_sum,sum(apply_sum) apply_sum from contract_requestpay b where purchase_id is not null and delete_flag = 0 group by purchase_id) b
on a.ddh = b.purchase_id where ddh = '{0}'", EscapeSql(purchase_id));

            // The optional xmid filter narrows the result further, and an order whose xmid differs
            // returns no rows.
            if (!string.IsNullOrEmpty(obj_id))
            {
                sql = sql + string.Format(" and xmid = '{0}'", EscapeSql(obj_id));
            }

            // The first table of the result set is returned.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// The request-pay id goes through ToSqlNumber. A null delete_flag is treated as '0', so
        /// rows that were never flagged still count as live.
        /// </summary>
        public DataTable GetPURCHASEByREQUESTPAYID(string requestpay_id, string xmid)
        {
            string sql = string.Format(@"select * From contract_cgdd where requestpay_id = {0} and nvl(delete_flag,'0') = '0'  ", ToSqlNumber(requestpay_id));

            // When xmid is given, rows are also limited to that exact value.
            if (!string.IsNullOrEmpty(xmid))
            {
                sql = sql + string.Format(" and xmid = '{0}'", EscapeSql(xmid));
            }

            // The first table of the result set is returned.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Same filter as GetPURCHASEByREQUESTPAYID, but it returns a fixed column list, with
        /// ntotalastnum renamed to zsl.
        /// </summary>
        public DataTable GetPURCHASEByREQUESTPAY_ECByID(string requestpay_id, string xmid)
        {
            string sql = string.Format(@"select t.ddh,t.ddrq,t.gys,t.cgy,t.cgbm,t.zje,t.dhje,t.rkje,t.fpje,t.wkp,t.sqje,t.ddwsq,t.fpwsq,t.fkje,t.ddwfk,t.fpwfk,t.ntotalastnum zsl
                                                    From contract_cgdd t where t.requestpay_id = {0} and nvl(t.delete_flag,'0') = '0'  ", ToSqlNumber(requestpay_id));

            // When xmid is given, rows are also limited to that exact value.
            if (!string.IsNullOrEmpty(xmid))
            {
                sql = sql + string.Format(" and xmid = '{0}'", EscapeSql(xmid));
            }

            // The first table of the result set is returned.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Joins order lines to their pay rows on both requestpay_id and ddh, and keeps only live
        /// rows where a.ddbcfkje is not zero. Because the test is &lt;&gt;, rows with a null
        /// ddbcfkje are dropped too. pay_id goes through ToSqlNumber.
        /// </summary>
        public DataTable GetPURCHASEByPAYID(string pay_id, string xmid)
        {
            string sql = string.Format(@"select a.requestpay_id, a.ddh, ddrq, gys, cgy, cgbm, zje, dhje, rkje, fpje, wkp, sqje, ddwsq, fpwsq, fkje, ddwfk, fpwfk, gsid, xmid, 
apply_sum, real_sum, ddbcqkje, ddwqkje, ddfpwqkje, ddbckkje, b.ddbcfkje, b.ddyfje
From contract_cgdd a,contract_cgdd_pay b
where a.requestpay_id = b.requestpay_id and a.ddh = b.ddh
and nvl(a.delete_flag,'0') = '0' and nvl(b.delete_flag,'0') = '0'
and a.ddbcfkje <> 0
and pay_id = {0}", ToSqlNumber(pay_id));

            // When xmid is given, rows are also limited to that exact value.
            if (!string.IsNullOrEmpty(xmid))
            {
                sql = sql + string.Format(" and xmid = '{0}'", EscapeSql(xmid));
            }

            // The first table of the result set is returned.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        //--更新合同结算关系
        public int UpdateContractJSFlag(string settlement_id)
        {
            // Resets js_flag on the one contract that the settlement points to. The subquery uses
            // "=", so it expects at most one settlement row per settlement_id; when none matches,
            // no contract is updated.
            string sql = string.Format(@"update contract_info set js_flag = '' where contract_id =(select contract_id from CONTRACT_SETTLEMENT t where t.settlement_id = {0})", ToSqlNumber(settlement_id));
            // The update runs through ExeSQLOperate, and its int result is returned unchanged.
            CommonDAL commonDal = new CommonDAL();
            return commonDal.ExeSQLOperate(sql);
        }


        /// <summary>
        /// Returns a short contract summary: the text after the first '|' in partnerb_unit (or '-'
        /// when null), no_contract_flag mapped to 'Y' for 0 and 'N' for '1', and the object's
        /// prj_sob under the name obj_name.
        /// </summary>
        public DataTable GetINFO_NccByID(int id)
        {
            string sql = string.Format(@"SELECT
	                                            t1.contract_id,
	                                            t1.contract_display_id,
	                                            t1.contract_name,
	                                            nvl(decode(INSTR(t1.partnerb_unit,'|',1),0,t1.partnerb_unit,SUBSTR(t1.partnerb_unit,INSTR(t1.partnerb_unit,'|',1)+1)),'-') partnerb_unit,
	                                            t1.contract_sum,
	                                            decode( t1.no_contract_flag, 0, 'Y', '1', 'N', '' ) no_contract_flag,
	                                            t2.prj_sob obj_name
                                            FROM
	                                            contract_info t1,
	                                            cost_obj t2 
                                            WHERE
	                                            t1.obj_id = t2.obj_id 
	                                            AND t1.delete_flag = '0' 
	                                            AND t2.delete_flag = '0'
                                               and t1.contract_id = {0}
                                            ", id);

            // The first table of the result set is returned.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据结算ID获取暂存付款信息
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetInfo_ZCByID(int contract_id)
        {
            // The int argument is matched against CONTRACT_SETTLEMENT.settlement_id, and the
            // contract is reached through that settlement row. decode treats NULL as a match in
            // Oracle, so a null js_flag comes back as 0.
            string sql = string.Format(@"SELECT
	                                            t.contract_id,
	                                            t.contract_display_id,
	                                            t.contract_name,
	                                            t.partnera_unit,
	                                            t.partnerb_unit,
	                                            t.contract_sum,
	                                            t.contract_date,
	                                            t.obj_id,
	                                            t1.obj_name,
	                                            t1.ec_prj_sob prj_sob,
	                                            decode( t.js_flag, NULL, 0, t.js_flag ) js_flag 
                                            FROM
	                                            contract_info t,
	                                            cost_obj t1,
	                                            CONTRACT_SETTLEMENT t2 
                                            WHERE
	                                            t.contract_id = t2.contract_id 
	                                            AND t.obj_id = t1.obj_id 
	                                            AND t.delete_flag = 0 
	                                            AND t2.settlement_id = {0}",contract_id );
            // The first table of the result set is returned.
            CommonDAL commonDal = new CommonDAL();
            DataSet ds = commonDal.GetDataSet(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Writes the four zc_ fields onto one contract. The placeholders are numbered out of
        /// order, so {0} is contract_id, {1} zc_flag, {2} fee, {3} remark and {4} processId. The
        /// fee goes through ToSqlNumber and is stored as a number when it parses, or as quoted text
        /// when it does not. The other strings are escaped and quoted.
        /// </summary>
        public int UpdateInfo_ZCByID(int contract_id, string zc_flag, string zc_settlement_fee, string zc_remark,string zc_processId)
        {
            string sql = string.Format(@"UPDATE contract_info 
                                            SET zc_processId = '{4}',
                                                zc_settlement_fee = {2},
                                                zc_flag = '{1}',
                                                zc_remark = '{3}' 
                                            WHERE
	                                            contract_id = {0}", contract_id, EscapeSql(zc_flag), ToSqlNumber(zc_settlement_fee), EscapeSql(zc_remark), EscapeSql(zc_processId));
            // The update runs through ExeSQLOperate, and its int result is returned unchanged.
            CommonDAL commonDal = new CommonDAL();
            return commonDal.ExeSQLOperate(sql);
        }
    }
}
