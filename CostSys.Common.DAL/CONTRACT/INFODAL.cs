/*
 * Reads and writes contract records in contract_info and related tables on an Oracle database by
 * two routes. The typed INFO entity goes through the Smark.Data Expression API. Everything else
 * uses hand-built SQL strings run through CommonDAL.GetDataSet, and those methods hand back the
 * first DataTable. Records are never physically removed: DELETE_FLAG is "0" for live rows and "1"
 * for removed ones, CreateINFO sets "0", RemoveINFO sets "1", and the Expression read methods
 * filter on "0". Text values put into the SQL strings pass through EscapeSql, while integer ids
 * are formatted straight in. The two large list queries share nearly the same base SELECT and
 * optional filters, each appended only when its argument is non-empty.
 */
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities.CONTRACT;
using Smark.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace CostSys.Common.DAL.CONTRACT
{
    public partial class INFODAL
    {
        public INFODAL()
        {
            // Runs on every construction, so InitConnection is called before any method of the new
            // instance can run; the query methods themselves each create a fresh CommonDAL.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal: O'Brien becomes
        /// O''Brien, which the database reads back as O'Brien. Null stays null, and string.Format
        /// writes a null argument as nothing, giving ''. The % and _ characters are left as they
        /// are, so in the LIKE filters they still act as wildcards.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取下一个序列值
        /// </summary>
        /// <returns></returns>
        public Int32 GetSequence()
        {
            // Oracle returns NEXTVAL from the one-row dual table; each call advances
            // S_CONTRACT_INFO, so a value is used up even if the caller never saves a record with
            // it.
            string strSql = "select S_CONTRACT_INFO.NEXTVAL from dual";
            // The number comes back as decimal and is parsed through its string form into an int;
            // a sequence value above Int32.MaxValue makes Parse throw OverflowException.
            return Int32.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 获取所有INFO
        /// </summary>
        /// <returns>IList<INFO></returns>
        public IList<INFO> GetAllINFOList()
        {
            // Only live rows (delete_flag "0") are returned; removed ones stay in the table but
            // are skipped.
            Expression exp = INFO.delete_flag == "0";
            return exp.List<INFO>();
        }

        public IList<INFO> GetInfoByDisplayid(string contract_display_id)
        {
            // Both conditions must hold; unlike GetINFOByDISPLAYID this returns every live match,
            // so rows sharing a display id all appear.
            Expression exp = INFO.delete_flag == "0" & INFO.contract_display_id == contract_display_id;
            return exp.List<INFO>();
        }

        public DataTable GetALlInfoListByContractType(string contract_type, string no_contract_flag)
        {
            // These raw-SQL lookups apply no delete_flag condition, so removed rows are included;
            // both arguments are compared as exact string literals.
            string strSql = string.Format("select * From contract_info where contract_type = '{0}' and  no_contract_flag = '{1}'", EscapeSql(contract_type), EscapeSql(no_contract_flag));
            DataSet ds = new CommonDAL().GetDataSet(strSql);
            return ds.Tables[0];
        }

        public DataTable GetALlInfoListByContractSUBType(string contract_type, string contract_sub_type,string no_contract_flag)
        {
            // Same as the previous method with one more equality on contract_sub_type; all three
            // conditions must match.
            string strSql = string.Format("select * From contract_info where contract_type = '{0}'  and contract_sub_type = '{1}' and  no_contract_flag = '{2}'", EscapeSql(contract_type), EscapeSql(contract_sub_type), EscapeSql(no_contract_flag));
            DataSet ds = new CommonDAL().GetDataSet(strSql);
            return ds.Tables[0];
        }


        public DataTable GetAllQKListByContractType(string contract_type)
        {
            // Reads request-pay rows, matching the argument against requestpay_type rather than
            // any contract_info column.
            string strSql = string.Format("select * From contract_requestpay where requestpay_type = '{0}'", EscapeSql(contract_type));
            DataSet ds = new CommonDAL().GetDataSet(strSql);
            return ds.Tables[0];
        }

        public DataTable GetAllQKListByContractSUBType(string contract_type, string contract_sub_type)
        {
            // The contract_sub_type argument is matched against the subitem column; both
            // conditions must hold.
            string strSql = string.Format("select * From contract_requestpay where requestpay_type = '{0}'  and subitem = '{1}'", EscapeSql(contract_type), EscapeSql(contract_sub_type));
            DataSet ds = new CommonDAL().GetDataSet(strSql);
            return ds.Tables[0];
        }


        public DataTable GetAllWeerkplanListByContractType(string weekplan_type)
        {
            // Exact match on weekplan_type over all rows of contract_weekplan, removed or not.
            string strSql = string.Format("select * From contract_weekplan where weekplan_type = '{0}'", EscapeSql(weekplan_type));
            DataSet ds = new CommonDAL().GetDataSet(strSql);
            return ds.Tables[0];
        }

        public DataTable GetAllSettlementListByContractSUBType(string htjs_type)
        {
            // Substring match: the argument "A" matches htjs_type values such as "A", "BA" and
            // "A1".
            string strSql = string.Format("select * From contract_settlement where htjs_type like '%{0}%' ", EscapeSql(htjs_type));
            DataSet ds = new CommonDAL().GetDataSet(strSql);
            return ds.Tables[0];
        }

        public DataTable GetINFOByID(int contract_id)
        {
            // Builds one detail row for the contract. t1 is inner-joined to cost_obj and bas_user,
            // so a contract whose obj_id or oper_id has no match returns no row. t4 totals
            // contract_sum and usable_sum over live sub-contracts with execute_flag '0', grouped
            // by main contract: sub-contracts of 300 and 200 give all_contract_sum 500, and with
            // none the outer join leaves it null. t5 outer-joins settlements with k2_flag 2;
            // delete_flag(+) keeps that test inside the outer join, and nvl turns a missing
            // authorize_sum into 0. Several matching settlements repeat the contract row.
            string strSql = string.Format(@"select t1.*, t2.obj_name,t2.cost_manage, t3.login_name oper_name, t4.contract_sum all_contract_sum, t4.usable_sum all_usable_sum,nvl(t5.authorize_sum,0) authorize_sum
                                          from contract_info t1, cost_obj t2, bas_user t3,
                                               (select main_contract_id, sum(contract_sum) contract_sum, sum(usable_sum) usable_sum 
                                                from contract_info a
                                                where a.main_contract_id<>0 and a.execute_flag='0' and a.delete_flag = 0
                                                group by main_contract_id) t4,
                                                (select * From contract_settlement where k2_flag = 2) t5
                                         where t1.obj_id = t2.obj_id
                                           and t1.oper_id = t3.user_id
                                           and t1.contract_id = t4.main_contract_id(+)
                                           and t1.contract_id = t5.contract_id(+)
                                           and t5.delete_flag(+) = '0'
                                           and t1.contract_id = {0}", contract_id);
            DataSet ds = new CommonDAL().GetDataSet(strSql);
            return ds.Tables[0];
        }

        public DataTable GetInfoByOID(int obj_id)
        {
            // Summarises one cost object's live contracts (no_contract_flag '0') per type name:
            // two type rows with usable_sum 100 and 50 give one row with amount 2 and sum 150. The
            // inner join to bas_control_type drops contracts whose type has no entry there.
            string strSql = string.Format("select b.type_name, count(1) amount, sum(usable_sum) sum from contract_info a, bas_control_type b where a.contract_type = b.type_no and a.obj_id='{0}' and no_contract_flag='0' and delete_flag='0' group by b.type_name", obj_id);
            DataSet ds = new CommonDAL().GetDataSet(strSql);
            return ds.Tables[0];
        }

        public DataTable GetNoInfoByOID(int obj_id)
        {
            // Same summary for non-contract records (no_contract_flag '1'), with type names taken
            // from bas_no_contract_type instead.
            string strSql = string.Format("select b.type_name, count(1) amount, sum(usable_sum) sum from contract_info a, bas_no_contract_type b where a.contract_type = b.type_no and a.obj_id='{0}' and no_contract_flag='1' and delete_flag='0' group by b.type_name", obj_id);
            DataSet ds = new CommonDAL().GetDataSet(strSql);
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据ID获取INFO
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns>INFO</returns>
        public INFO GetINFOByCID(int contract_id)
        {
            // The delete_flag test keeps removed rows out; ListFirst takes the first row matching
            // both conditions.
            Expression exp = INFO.delete_flag == "0" & INFO.contract_id == contract_id;
            return exp.ListFirst<INFO>();

        }

        /// <summary>
        /// 根据编号获取INFO
        /// </summary>
        /// <param name="display_id"></param>
        /// <returns>INFO</returns>
        public INFO GetINFOByDISPLAYID(string display_id)
        {
            // Takes only the first live match, so if several live rows share a display id the
            // others are ignored.
            Expression exp = INFO.delete_flag == "0" & INFO.contract_display_id == display_id;
            return exp.ListFirst<INFO>();
        }

        /// <summary>
        /// 审批INFO
        /// </summary>
        /// <param name="id">合同ID</param>
        /// <returns>Int32</returns>
        public int ApprovalINFOByID(Int32 id, string k2_flag,string k2_time)
        {
            // The update is keyed on the id alone with no delete_flag test, so removed records can
            // be changed as well.
            Expression exp = INFO.contract_id == id;
            // Flag "0" resets both GH_FLAG and K2_FLAG to "0"; k2_time is not written in this
            // branch or the next.
            if (k2_flag == "0")
            {
                return exp.Edit<INFO>(u =>
                        {
                            u.GH_FLAG = "0";
                            u.K2_FLAG = "0";
                        });
            }
            else if (k2_flag == "4")
            {
                // Flag "4" is stored as K2_FLAG "0", and GH_FLAG keeps its value.
                return exp.Edit<INFO>(u =>
                        {
                            u.K2_FLAG = "0";
                        });
            }
            else
            {
                // Any other value, null included, is written as given together with k2_time; for
                // example k2_flag "2" stores "2" and the supplied time.
                return exp.Edit<INFO>(u =>
                        {
                            u.K2_FLAG = k2_flag;
                            u.K2_TIME = k2_time;
                        });
            }

        }

        /// <summary>
        /// 审批INFO
        /// </summary>
        /// <param name="id">合同ID</param>
        /// <returns>Int32</returns>
        public int ApprovalINFOByID(Int32 id, string k2_flag, string k2_time,string flowId)
        {
            // Same branching as the three-argument overload; flowId reaches PROCESSID only in the
            // last branch, so a "0" or "4" call leaves the stored process id as it was.
            Expression exp = INFO.contract_id == id;
            if (k2_flag == "0")
            {
                return exp.Edit<INFO>(u =>
                        {
                            u.GH_FLAG = "0";
                            u.K2_FLAG = "0";
                        });
            }
            else if (k2_flag == "4")
            {
                return exp.Edit<INFO>(u =>
                        {
                            u.K2_FLAG = "0";
                        });
            }
            else
            {
                return exp.Edit<INFO>(u =>
                        {
                            u.K2_FLAG = k2_flag;
                            u.K2_TIME = k2_time;
                            u.PROCESSID = flowId;
                        });
            }

        }

        /// <summary>
        /// 修改INFO
        /// </summary>
        /// <param name="info">INFO</param>
        /// <returns>Int32</returns>
        public Int32 UpdateINFO(INFO info)
        {
            // Copies each listed property from info onto the row with the same CONTRACT_ID.
            // DELETE_FLAG and PROCESSID are not in the list, so an update neither removes nor
            // restores a record and keeps the process id written by ApprovalINFOByID.
            Expression exp = INFO.contract_id == info.CONTRACT_ID;
            return exp.Edit<INFO>(u =>
                    {
                        u.C_GUID = info.C_GUID;
                        u.CONTRACT_DISPLAY_ID = info.CONTRACT_DISPLAY_ID;
                        u.OBJ_ID = info.OBJ_ID;
                        u.COMPANY_ID = info.COMPANY_ID;
                        u.CONTRACT_NAME = info.CONTRACT_NAME;
                        u.CONTRACT_TYPE = info.CONTRACT_TYPE;
                        u.PARTNERB_UNIT = info.PARTNERB_UNIT;
                        u.PARTNERB_PERSON = info.PARTNERB_PERSON;
                        u.PARTNERC_UNIT = info.PARTNERC_UNIT;
                        u.PARTNERC_PERSON = info.PARTNERC_PERSON;
                        u.CONTRACT_NATURE = info.CONTRACT_NATURE;
                        u.ISMAIN = info.ISMAIN;
                        u.MAIN_CONTRACT_ID = info.MAIN_CONTRACT_ID;
                        u.NO_CONTRACT_FLAG = info.NO_CONTRACT_FLAG;
                        u.CONTRACT_SUM = info.CONTRACT_SUM;
                        u.NOCOST_SUM = info.NOCOST_SUM;
                        u.SUPPLY_SUM = info.SUPPLY_SUM;
                        u.USABLE_SUM = info.USABLE_SUM;
                        u.CONTRACT_DATE = info.CONTRACT_DATE;
                        u.PLAN_DESC = info.PLAN_DESC;
                        u.K2_FLAG = info.K2_FLAG;
                        u.K2_TIME = info.K2_TIME;
                        u.REMARK = info.REMARK;
                        u.OPER_ID = info.OPER_ID;
                        u.OPER_TIME = info.OPER_TIME;
                        u.PARTNERA_UNIT = info.PARTNERA_UNIT;
                        u.PARTNERA_PERSON = info.PARTNERA_PERSON;
                        u.CONTRACT_SUB_TYPE = info.CONTRACT_SUB_TYPE;
                        u.PLAN_PAYFEE_DATE = info.PLAN_PAYFEE_DATE;
                        u.MID_ACCOUNT_ID = info.MID_ACCOUNT_ID;
                        u.GH_FLAG = info.GH_FLAG;
                        u.CROSS_FLAG = info.CROSS_FLAG;
                        u.EXECUTE_FLAG = info.EXECUTE_FLAG;
                        u.PARTNERB_CARD_NO = info.PARTNERB_CARD_NO;
                        u.PARTNERC_CARD_NO = info.PARTNERC_CARD_NO;
                        u.MAIN_CONTRACT_DISPLAY_ID = info.MAIN_CONTRACT_DISPLAY_ID;
                        u.CONTRACT_PAGES = info.CONTRACT_PAGES;
                        u.BANK_ACCOUNTB = info.BANK_ACCOUNTB;
                        u.BANK_ACCOUNTC = info.BANK_ACCOUNTC;
                        u.NOPAY_FLAG = info.NOPAY_FLAG;
                        u.EFT_FLAG = info.EFT_FLAG;
                        u.REFUND_FLAG = info.REFUND_FLAG;
                        u.CREATE_K2_FLAG = info.CREATE_K2_FLAG;
                        u.PAYMENT_TYPE = info.PAYMENT_TYPE;
                        u.CHANGE_FLAG = info.CHANGE_FLAG;
                        u.ISPURCHASE = info.ISPURCHASE;
                        u.PURCHASE_ID = info.PURCHASE_ID;
                        u.ISFRAME = info.ISFRAME;
                        u.TEMP_FLAG = info.TEMP_FLAG;
                        u.PURCHASE_FLAG = info.PURCHASE_FLAG;
                        u.DEPT = info.DEPT;
                        u.LINKUSER = info.LINKUSER;
                        u.LINKPHONE = info.LINKPHONE;
                        u.PERIOD = info.PERIOD;
                        u.BEGINDATE = info.BEGINDATE;
                        u.ENDDATE = info.ENDDATE;
                        u.WARNNING_FLAG = info.WARNNING_FLAG;
                        u.AMORTIZATION_FLAG = info.AMORTIZATION_FLAG;
                        u.TAX = info.TAX;
                        u.BILL_TYPE = info.BILL_TYPE;
                        u.DEPOSIT = info.DEPOSIT;
                        u.PURCHASE_TYPE = info.PURCHASE_TYPE;
                        u.COST_ATTR = info.COST_ATTR;
                    });
            
        }

        /// <summary>
        /// 创建INFO
        /// </summary>
        /// <param name="info">INFO</param>
        /// <returns>Int32</returns>
        public Int32 CreateINFO(INFO info)
        {

            // Forced to "0" whatever the caller set, so the new row shows up in the lookups that
            // filter on delete_flag "0".
            info.DELETE_FLAG = "0";
 
            return DBContext.Save(info);


        }

        /// <summary>
        /// 删除INFO
        /// </summary>
        /// <param name="contract_idList"></param>
        /// <returns>Int32</returns>
        public Int32 RemoveINFO(List<string> contract_idList)
        {
            // Removes many rows at once: the id array forms the condition for a single Edit call,
            // and the matched rows get DELETE_FLAG "1" but stay in the table.
            Expression exp = INFO.contract_id == contract_idList.ToArray();
            return exp.Edit<INFO>(u =>
                         {
                             u.DELETE_FLAG = "1";
                         });
            
        }

        /// <summary>
        /// 删除INFO
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns>Int32</returns>
        public Int32 RemoveINFO(int contract_id)
        {
            // Single-row removal; the row keeps all its data, and GetINFOByID and the raw-SQL type
            // lookups above still return it because they do not test delete_flag.
            Expression exp = INFO.contract_id == contract_id;
            return exp.Edit<INFO>(u =>
                    {
                        u.DELETE_FLAG = "1";

                    });
        }

        /// <summary>
        /// 根据obj_id和operName查询projectinfo列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="operName"></param>
        /// <returns></returns>
        public DataTable GetAllINFOListByID2_isP(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end,string wf_state,string user_id, string contract_flag,string k2_flag,string qk_flag, string partnerB, string operName,string js_flag)
        {
            // Builds a filtered contract list in stages: the fixed join, then the company scope,
            // the role check and the optional filters, each appended as an AND clause.
            StringBuilder strSql = new StringBuilder();
            // Type and sub-type names are outer-joined from both the contract tables (b, c) and
            // the non-contract tables (b1, c1); decode picks the pair by NO_CONTRACT_FLAG. For
            // example, flag '0', type A01 and b.type_name X show "A01|X", and a missing name
            // leaves "A01|". The usable_flag(+) tests sit inside the outer join, so an unusable
            // type blanks the name rather than dropping the row. bas_user and cost_obj are inner
            // joins that require live rows. rownum numbers rows in the order produced, with no
            // ORDER BY.
            strSql.AppendFormat(@"select rownum, a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.NO_CONTRACT_FLAG,'0',a.contract_type || '|' || b.type_name,a.contract_type || '|' || b1.type_name)  type_name,
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name,a.contract_sub_type || '|' || c1.sub_type_name) sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           e.cost_manage, 
                                           a.obj_id,
                                           e.obj_name,
                                           a.execute_flag,a.ispurchase
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type b1,
                                           bas_no_contract_sub_type c1,
                                           bas_user             d,
                                           cost_obj             e
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = b1.type_no(+)
                                       and a.contract_sub_type = c1.sub_type_no(+)
                                       and a.contract_type = c1.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.NO_CONTRACT_FLAG = '{0}'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'", EscapeSql(contract_flag));
            // Widens the scope from the given object to every cost object of the same company,
            // found through that object's company_id.
            strSql.AppendFormat(@" and a.obj_id in (select Obj_id From  cost_obj where company_id = (select company_id from cost_obj where obj_id = {0}))
                                            ", obj_id);
            // contract_flag must not be null, since Equals is called on it. "0" checks the user's
            // usable 'HT' role rows and any other value checks the 'WHT' rows; only contract types
            // listed there for the user pass.
            if (contract_flag.Equals("0"))
            {
                strSql.AppendFormat(@" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", EscapeSql(user_id));
            }else
            {
                strSql.AppendFormat(@" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", EscapeSql(user_id));
            }
            // Each optional filter below is skipped when its argument is null or empty; the LIKE
            // filters match substrings.
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSql.AppendFormat(@" and a.contract_display_id like '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                strSql.AppendFormat(@" and a.contract_name like '%{0}%'", EscapeSql(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                strSql.AppendFormat(@" and a.contract_type='{0}'", EscapeSql(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                strSql.AppendFormat(@" and a.contract_sub_type='{0}'", EscapeSql(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                strSql.AppendFormat(@" and a.contract_nature='{0}'", EscapeSql(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                strSql.AppendFormat(@" and a.ismain='{0}'", EscapeSql(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                // The main_contract_id argument is matched by substring against
                // main_contract_display_id, not against the numeric main_contract_id column.
                strSql.AppendFormat(@" and a.main_contract_display_id like '%{0}%'", EscapeSql(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                // The dates are passed as string literals, so they must be in a form the database
                // can compare with contract_date.
                strSql.AppendFormat(@" and a.contract_date>='{0}'", EscapeSql(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                strSql.AppendFormat(@" and a.contract_date<='{0}'", EscapeSql(contract_date_end));
            }
            if (!string.IsNullOrEmpty(js_flag))
            {
                // nvl counts a null js_flag as '0', so js_flag "0" also returns rows where the
                // column was never set.
                strSql.AppendFormat(@"  and nvl(a.js_flag,'0') = '{0}' ", EscapeSql(js_flag));
            }
            // wf_state "0" keeps rows where the user is the operator at gh_flag '0', or is the
            // object's cost_manage at gh_flag '1'. "1" moves both tests one stage on, to '1' and
            // '2'. Any other wf_state adds no condition.
            if(wf_state=="0")
                strSql.AppendFormat(@" and (( a.gh_flag='0' and a.oper_id='{0}') or ( a.gh_flag='1' and e.cost_manage='{0}')) ", EscapeSql(user_id));
            if(wf_state=="1")
                strSql.AppendFormat(@" and (( a.gh_flag='1' and a.oper_id='{0}') or ( a.gh_flag='2' and e.cost_manage='{0}')) ", EscapeSql(user_id));
            if (!string.IsNullOrEmpty(k2_flag))
            {
                strSql.AppendFormat(@" and a.k2_flag='{0}'", EscapeSql(k2_flag));
            }
            // Any non-empty qk_flag turns this on; its value is not otherwise used. For contracts
            // it drops nature '3' and keeps main contracts (main_contract_id '0') and
            // sub-contracts whose EXECUTE_FLAG is '1'.
            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    strSql.Append(@"  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");

                }
                else
                {
                    // For non-contract records it keeps rows with no live request-pay whose
                    // k2_flag differs from '3'. nvl makes a request with a null k2_flag count as
                    // not '3', so such a request excludes the record.
                    strSql.Append(@"  and not exists(select 1 from contract_requestpay where contract_id = a.contract_id and nvl(k2_flag,'0') <> '3' and delete_flag = '0')");
                }
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                strSql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSql(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                strSql.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSql(operName));
            }

            // The assembled string is run as one statement, and the first table of the result is
            // returned.
            DataSet ds = new CommonDAL().GetDataSet(strSql.ToString());
            return ds.Tables[0];
        }

        /// <summary>
        /// Variant of the list above limited to one object and to non-purchase rows, with an added
        /// payment-balance test; the role check and the optional filters work the same way.
        /// </summary>
        public DataTable GetAllINFOListByID2_WHTQK(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            StringBuilder strSql = new StringBuilder();
            // Same base SELECT as the company-wide list plus nvl(ispurchase,'0') = '0', which
            // keeps rows whose ispurchase is null or '0'.
            strSql.AppendFormat(@"select rownum, a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.NO_CONTRACT_FLAG,'0',a.contract_type || '|' || b.type_name,a.contract_type || '|' || b1.type_name)  type_name,
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name,a.contract_sub_type || '|' || c1.sub_type_name) sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           e.cost_manage, 
                                           a.obj_id,
                                           e.obj_name,
                                           a.execute_flag,a.ispurchase
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type b1,
                                           bas_no_contract_sub_type c1,
                                           bas_user             d,
                                           cost_obj             e
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = b1.type_no(+)
                                       and a.contract_sub_type = c1.sub_type_no(+)
                                       and a.contract_type = c1.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.NO_CONTRACT_FLAG = '{0}'
                                       and nvl(a.ispurchase,'0') = '0'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'", EscapeSql(contract_flag));
            // Scope is this object only. The IN list unions two sets of approved (k2_flag 2), live
            // rows with no_contract_flag 1. The first holds rows whose live request-pay real_sum
            // total is below usable_sum: usable 1000 with requests of 300 and 400 totals 700 and
            // stays, while a total of 1000 drops out. The second holds rows with no live
            // request-pay, found where the outer join leaves requestpay_id null. The -- lines are
            // SQL comments inside the literal that end at their line breaks, so the closing
            // parenthesis must stay on its own line.
            strSql.AppendFormat(@" and a.obj_id ={0}   
                                       and a.contract_id in(select t1.contract_id from (select contract_id,sum(real_sum) as sum from CONTRACT_REQUESTPAY where OBJ_ID = {0} and delete_flag =0 group by contract_id) t1,
(select contract_id,usable_sum as sum from contract_info where delete_flag=0 and no_contract_flag=1 and k2_flag =2 and OBJ_ID = {0}) t2
where t1.contract_id=t2.contract_id and t1.sum<t2.sum
union all
select t.contract_id From contract_info t,(select * From CONTRACT_REQUESTPAY where delete_flag = 0)t1
where t.contract_id = t1.contract_id(+)
and t.OBJ_ID = {0} and t.delete_flag =0 
and t.no_contract_flag=1 and t.k2_flag =2
and t1.requestpay_id is null
--select contract_id from contract_info where 
--delete_flag=0 and no_contract_flag=1 and k2_flag =2 and OBJ_ID = {0} and contract_id not in(select contract_id from CONTRACT_REQUESTPAY t where OBJ_ID = {0} and delete_flag =0)
)", obj_id);
            // contract_flag must not be null here either; "0" selects the 'HT' role rows and other
            // values the 'WHT' rows.
            if (contract_flag.Equals("0"))
            {
                strSql.AppendFormat(@" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", EscapeSql(user_id));
            }
            else
            {
                strSql.AppendFormat(@" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", EscapeSql(user_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                strSql.AppendFormat(@" and a.contract_display_id like '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                strSql.AppendFormat(@" and a.contract_name like '%{0}%'", EscapeSql(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                strSql.AppendFormat(@" and a.contract_type='{0}'", EscapeSql(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                strSql.AppendFormat(@" and a.contract_sub_type='{0}'", EscapeSql(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                strSql.AppendFormat(@" and a.contract_nature='{0}'", EscapeSql(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                strSql.AppendFormat(@" and a.ismain='{0}'", EscapeSql(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                strSql.AppendFormat(@" and a.main_contract_display_id like '%{0}%'", EscapeSql(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                strSql.AppendFormat(@" and a.contract_date>='{0}'", EscapeSql(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                strSql.AppendFormat(@" and a.contract_date<='{0}'", EscapeSql(contract_date_end));
            }
            if (!string.IsNullOrEmpty(js_flag))
            {
                strSql.AppendFormat(@"  and nvl(a.js_flag,'0') = '{0}' ", EscapeSql(js_flag));
            }
            // Same two-stage workflow test as in the company-wide list, keyed on gh_flag and the
            // user as operator or cost_manage.
            if (wf_state == "0")
                strSql.AppendFormat(@" and (( a.gh_flag='0' and a.oper_id='{0}') or ( a.gh_flag='1' and e.cost_manage='{0}')) ", EscapeSql(user_id));
            if (wf_state == "1")
                strSql.AppendFormat(@" and (( a.gh_flag='1' and a.oper_id='{0}') or ( a.gh_flag='2' and e.cost_manage='{0}')) ", EscapeSql(user_id));
            if (!string.IsNullOrEmpty(k2_flag))
            {
                strSql.AppendFormat(@" and a.k2_flag='{0}'", EscapeSql(k2_flag));
            }
            // A non-empty qk_flag adds a condition only when contract_flag is "0"; for other
            // values no request-pay clause is appended, and the IN list above is the only test on
            // request-pay totals.
            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    strSql.Append(@"  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");

                }
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                strSql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSql(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                strSql.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSql(operName));
            }

            // The assembled statement runs once, and its first table is returned.
            DataSet ds = new CommonDAL().GetDataSet(strSql.ToString());
            return ds.Tables[0];
        }
    }
}
