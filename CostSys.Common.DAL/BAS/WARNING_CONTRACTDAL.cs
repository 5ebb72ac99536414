/*
 * Builds Oracle SQL text for contract warning records and runs it through CommonDAL: one method
 * reads warnings visible to the logged-in user with optional filters, the other sets a warning's
 * status and its audit columns. Both methods build the statement by string concatenation and pass
 * every free-text value through Quote before it is placed inside single quotes.
 */
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.Querying;
using System;
using System.Data;
using System.Data.OracleClient;
using System.Linq;

namespace CostSys.Common.DAL.BAS
{
    public class WARNING_CONTRACTDAL
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL string literal; for example,
        /// it's becomes it''s. A null value is returned as null, and string.Format writes it as
        /// empty text.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the first table of the result set. Each non-empty string argument adds one AND
        /// filter. Name and id arguments match as substrings, and the rest match exactly.
        /// </summary>
        public DataTable getWARNING_CONTRACTByParam(string managementsystem,string condition_type,string company_name,string condition_level,string DateB,string DateE,string user_name,string contract_display_id,string contract_name,int status,string login_user)
        {
            // Joins each warning to its contract, company, condition detail and condition, and
            // keeps only rows not flagged deleted. The EXISTS clause keeps a row only when an
            // active role links this condition, the login user and the contract's company. Role
            // company ids sit 50000 above contract company ids, so role company 50012 matches
            // contract company 12. The DECODE calls turn codes into display labels; codes not
            // listed show '-', and unlisted levels give null.
            string sql = string.Format(@"select t.id,
                                                   t1.contract_display_id,
                                                   t3.condition_detail_id,
                                                   decode(t2.managementsystem,'01','房产','02','物业','03','酒店','04','零售','05','健康','06','科技','-') managementsystem,
                                                   decode(t4.condition_type,'1','合同有效期','-') condition_type,
                                                   t2.company_name,
                                                   t1.dept DEPT_NAME,
                                                   t3.condition_level,
                                                   decode(t3.condition_level,'1','一级预警','2','二级预警','3','三级预警','4','四级预警') condition_level_dis,
                                                   t.warning_content,
                                                   to_char(to_date(t1.enddate,'yyyy-mm-dd HH24:MI:SS'),'yyyy-mm-dd') end_date,
                                                   to_char(to_date(t.warning_date,'yyyy-mm-dd HH24:MI:SS'),'yyyy-mm-dd') warning_date,
                                                   t.user_name,
                                                   t.status,
                                                   t.oper_id,
                                                   to_char(to_date(t.oper_time,'yyyy-mm-dd HH24:MI:SS'),'yyyy-mm-dd HH24:MI:SS') oper_time,
                                                   t.close_username,
                                                   to_char(to_date(t.close_time,'yyyy-mm-dd HH24:MI:SS'),'yyyy-mm-dd HH24:MI:SS') close_time,
                                                   t.new_contractid,
                                                   t.close_description
                                            from WARNING_CONTRACT t,contract_info t1,bas_company t2,warning_condition_detail t3,warning_condition t4
                                            where t.contract_id = t1.contract_id and t1.company_id = t2.company_id and t.condition_detail_id = t3.condition_detail_id and t3.condition_id = t4.condition_id
                                            and t.delete_flag = 0 and t1.delete_flag = 0
                                            and exists (select 1 from warning_condition_role r, warning_role_user ru, warning_role_company rc
                                                        where r.condition_id = t4.condition_id and ru.role_id = r.role_id and rc.role_id = r.role_id
                                                          and r.delete_flag = 0 and ru.delete_flag = 0 and rc.delete_flag = 0
                                                          and ru.user_id = {0} and rc.company_id - 50000 = t1.company_id) ", DALHelper.ToNumber(login_user));
            if (!string.IsNullOrEmpty(managementsystem))
            {
                sql += string.Format(" and t2.managementsystem = '{0}'",  Quote(managementsystem));
            }
            if (!string.IsNullOrEmpty(condition_type))
            {
                sql += string.Format(" and t4.condition_type = '{0}'", Quote(condition_type));
            }
            if (!string.IsNullOrEmpty(company_name))
            {
                sql += string.Format(" and t2.company_name like '%{0}%'", Quote(company_name));
            }
            if (!string.IsNullOrEmpty(condition_level))
            {
                sql += string.Format(" and t3.condition_level = '{0}'", Quote(condition_level));
            }
            // warning_date is compared as text, so DateB and DateE must share the stored value's
            // format for the range to hold.
            if (!string.IsNullOrEmpty(DateB))
            {
                sql += string.Format(" and t.warning_date >= '{0}'", Quote(DateB));
            }
            if (!string.IsNullOrEmpty(DateE))
            {
                sql += string.Format(" and t.warning_date <= '{0}'", Quote(DateE));
            }
            if (!string.IsNullOrEmpty(user_name))
            {
                sql += string.Format(" and t.user_name like '%{0}%'", Quote(user_name));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" and t1.contract_display_id like '%{0}%'", Quote(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                sql += string.Format(" and t1.contract_name like '%{0}%'", Quote(contract_name));
            }
            // status is a bit mask: 1 selects stored status 0, 2 selects 1, and 4 selects 2. For
            // example, 5 = 1 + 4 gives status in (0,1,2)'s subset (0,2). Zero or a value outside 1
            // to 7 adds no status filter.
            if (status != 0)
            {
                switch (status)
                {
                    case 1: sql += " and t.status = 0"; break;
                    case 2: sql += " and t.status = 1"; break;
                    case 4: sql += " and t.status = 2"; break;
                    case 3: sql += " and t.status in(0,1)"; break;
                    case 5: sql += " and t.status in(0,2)"; break;
                    case 6: sql += " and t.status in(1,2)"; break;
                    case 7: sql += " and t.status in(0,1,2)"; break;
                }
            }
            // Sorts by business line, then company, with the highest warning level first within
            // each company.
            sql += "order by t2.managementsystem,t2.company_name,t3.condition_level desc";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        /// <summary>
        /// Returns whatever CommonDAL.ExeSQLOperate reports for the single update keyed by id.
        /// </summary>
        public int UpdateWARNING_CONTRACT(int id, int status, string oper_id, string contract_display_id, string description)
        {
            string sql = string.Format("update warning_contract set status = {0} ",status);
            // Status 1 records who handled the warning and when. Any other status is treated as a
            // close: it records the closing user and time in the same columns that the read method
            // formats as close_time.
            if (status == 1)
            {
                // The timestamp is written as fourteen digits, year through seconds, with no
                // separators.
                sql += string.Format(" ,oper_id = '{0}',oper_time = '{1}' ", Quote(oper_id), DateTime.Now.ToString("yyyyMMddHHmmss"));
            }
            else
            {
                sql += string.Format(" ,CLOSE_USERNAME = '{0}',close_time = '{1}' ", Quote(oper_id), DateTime.Now.ToString("yyyyMMddHHmmss"));
                // The replacement contract id and the close description are set only when given,
                // so empty arguments keep their existing column values.
                if (!string.IsNullOrEmpty(contract_display_id))
                {
                    sql += string.Format(" ,new_contractid='{0}' ", Quote(contract_display_id));
                }
                if (!string.IsNullOrEmpty(description))
                {
                    sql += string.Format(" ,close_description = '{0}' ", Quote(description));
                }
            }
            sql += string.Format(" where id = {0}",id);
            return new CommonDAL().ExeSQLOperate(sql);

        }

    }
}
