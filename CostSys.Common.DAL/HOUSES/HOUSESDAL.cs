/*
 * Reads and writes house (room) rows of bas_houses, returning DataTables from Oracle SQL built
 * with string.Format and run through a fresh CommonDAL per call, and entity lists or edit results
 * through Smark.Data expressions. Removal never deletes a row; it sets delete_flag to 1, and many
 * queries keep only rows whose flag is 0. Text placed inside SQL quotes passes through
 * EscapeSqlText. Comma-separated building id lists pass through ToIdList, which rebuilds them from
 * parsed integers before they enter an IN clause. The planning-report queries share one pattern: a
 * base query on obj_id that drops status 1 houses, an optional building filter, then grouping per
 * building.
 */
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using Smark.Data.Mappings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 楼栋管理
    /// </summary>
    public class HOUSESDAL
    {
        /// <summary>
        /// Connection setup happens once here through CommonDAL.InitConnection, while each method
        /// below creates its own CommonDAL for its query.
        /// </summary>
        public HOUSESDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取HOUSESID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // NEXTVAL advances the Oracle sequence on every call, so each call yields a new id
            // even if no row is ever saved with it, leaving gaps.
            string strSql = "select S_BAS_HOUSES.NEXTVAL from dual";
            // The sequence value arrives as a decimal, is turned to text and parsed, so a value
            // above int.MaxValue throws OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 根据房间ID ，获取房间信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESByID(int houses_id)
        {
            // Inner joins to bas_user, cost_obj and bas_balcony mean a house whose operator,
            // project or building row is missing returns no row at all, not a row with blanks;
            // OPER_NAME carries the operator's login name.
            string strSql =string.Format( @"select a.*,b.Login_Name OPER_NAME,c.obj_display_id,c.obj_name,d.balcony_name From bas_houses a,bas_user b ,cost_obj c,bas_balcony d
                                            where a.balcony_id = d.balcony_id and a.oper_id = b.user_id and a.obj_id = c.obj_id and a.delete_flag = '0' and a.houses_id ={0}",houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据房间ID ，获取房间特征
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESByID_TZ(int houses_id)
        {
            // One row comes back per houses_price_detail row of the house, so a house priced in
            // several batches yields several rows and an unpriced house yields none.
            string strSql = string.Format(@"select b.room_no ,b.houses_type ,d.balcony_name ,c.total_price  
                                            from bas_houses b,houses_price_detail c,bas_balcony d
                                            where c.houses_id = b.houses_id and b.balcony_id = d.balcony_id
                                                and b.delete_flag = 0 and d.delete_flag = 0
                                                and b.houses_id = {0}", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据房间NAME ，获取房间信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESByNAME(string name,string obj_id)
        {
            // Only for obj_id "768" is the name rewritten before lookup: the single character
            // right after the first '-' becomes 甲, 乙, 丙 or 丁 when it is 1 to 4, and stays as is
            // otherwise.
            if (obj_id == "768")
            {
                // Example: "5-2-301" splits into "5-", "2" and "-301", giving "5-乙-301". With no
                // '-' IndexOf gives -1, so str1 is empty and the first character is mapped, e.g.
                // "1203" becomes "甲203"; an empty name or one ending in '-' makes Substring throw
                // ArgumentOutOfRangeException.
                string str1 = name.Substring(0, name.IndexOf("-") + 1);
                string str2 = name.Substring(name.IndexOf("-") + 1,1);
                string str3 = name.Substring(name.IndexOf("-") + 2);
                switch (str2)
                {
                    case "1":
                        str2 = "甲";
                        break;
                    case "2":
                        str2 = "乙";
                        break;
                    case "3":
                        str2 = "丙";
                        break;                    
                    case "4":
                        str2 = "丁";
                        break;
                }

                name = str1 + str2 + str3;
            }
            // Both values sit inside quotes, so both go through EscapeSqlText; obj_id is compared
            // as text here, and a null value formats as empty text.
            string strSql = string.Format(@"select a.*,b.Login_Name OPER_NAME From bas_houses a,bas_user b 
                                            where a.oper_id = b.user_id and a.delete_flag = '0' and a.houses_name = '{0}' and a.obj_id = '{1}'", EscapeSqlText(name), EscapeSqlText(obj_id));
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据element ，咨询单位ID 获取数据
        /// </summary>
        /// <param name="element_id"></param>
        /// <param name="balcony_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESByEID(int element_id, int balcony_id)
        {
            // The house's element column is matched to bas_balcony_element.element_display_id, so
            // element_id is the element table's key while the house stores the display id;
            // element_id fills {0} and balcony_id fills {1}.
            string strSql = string.Format(@"select a.*,b.balcony_name||'楼' balcony_name From bas_houses a,bas_balcony b,bas_balcony_element c 
                                            where a.balcony_id = b.balcony_id and b.balcony_id = c.balcony_id and a.element = c.element_display_id
                                              and a.balcony_id = {1} and a.delete_flag = 0 and b.delete_flag = 0 and c.element_id = {0}", element_id, balcony_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 获取房间列表
        /// </summary>
        /// <param name="balcony_id"></param>
        /// <param name="element"></param>
        /// <param name="houses_name"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESList(int obj_id, int balcony_id, int element, string houses_name)
        {
            // The base query always filters by project and keeps only live houses, buildings and
            // operators; SQL appends 楼 to each building name.
            string strSql = string.Format(@"select a.*,b.balcony_name||'楼' balcony_name,c.login_name OPER_NAME From bas_houses a,bas_balcony b ,bas_user c
                                                where a.balcony_id = b.balcony_id
                                                    and a.oper_id = c.user_id
                                                    and a.delete_flag = 0
                                                    and b.delete_flag = 0
                                                    and c.delete_flag = 0
                                                    and a.obj_id = {0} ", obj_id);

            // A zero balcony_id or element means no filter on that column, so GetHOUSESList(5, 0,
            // 0, null) lists every live house of project 5.
            if (balcony_id != 0)
            {
                strSql += string.Format(" and a.balcony_id = {0}", balcony_id);
            }

            if (element != 0)
            {
                strSql += string.Format(" and a.element = {0}", element);
            }

            if (!string.IsNullOrEmpty(houses_name))
            {
                // Substring match: "A1" becomes like '%A1%'. Quotes are doubled first, but % and _
                // in the text still act as LIKE wildcards.
                strSql += string.Format(" and a.houses_name like '%{0}%'", EscapeSqlText(houses_name));
            }

            // The ordering is appended last so it follows whichever optional filters were added.
            strSql += " order by a.balcony_id,a.element,a.houses_id,a.houses_name";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 获取房间列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESListByBID(int obj_id, string balcony_id)
        {
            // Same shape as GetHOUSESList, adding the building's is_park column, but filtered by a
            // list of building ids rather than single values.
            string strSql = string.Format(@"select a.*,b.is_park,b.balcony_name||'楼' balcony_name,c.login_name OPER_NAME From bas_houses a,bas_balcony b ,bas_user c
                                                where a.balcony_id = b.balcony_id
                                                    and a.oper_id = c.user_id
                                                    and a.delete_flag = 0
                                                    and b.delete_flag = 0
                                                    and c.delete_flag = 0
                                                    and a.obj_id = {0} ", obj_id);            

            if (!string.IsNullOrEmpty(balcony_id))
            {
                // ToIdList rebuilds the ids from parsed integers, e.g. " 3, 7" becomes "3,7" for
                // in (3,7); a non-numeric entry throws FormatException before any SQL runs.
                strSql += string.Format(" and a.balcony_id in ({0})", ToIdList(balcony_id));
            }
            
            strSql += " order by a.balcony_id,a.element,a.houses_id,a.houses_name";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }


        /// <summary>
        /// 根据HOUSES_ID 获取客户信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESCLIENTByHouses_ID(int houses_id)
        {
            // Matches houses_client_id against the passed houses_id value.
            string strSql = string.Format("select * From houses_client where delete_flag = 0 and houses_client_id = {0}", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据HOUSES_ID 获取导出错误记录客户信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESCLIENTECByHouses_ID(int houses_id)
        {
            // Returns only name, ID number and phone, renamed client_name, client_cidno and
            // client_phone, the narrower column set for the export rows.
            string strSql = string.Format(@"select name client_name,
                                                   cidno client_cidno,
                                                   phone client_phone
                                            From houses_client where delete_flag = 0 and houses_client_id = {0}", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据HOUSES_ID 获取优惠信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESDISCOUNTByHouses_ID(int houses_id)
        {
            // Matches houses_discount_id against the passed value, in the same way as the client
            // lookup above.
            string strSql = string.Format("select * From houses_discount where delete_flag = 0 and houses_discount_id = {0}", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据HOUSES_ID 获取导出错误记录优惠信息
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESDISCOUNTECByHouses_ID(int houses_id)
        {
            // Returns only the four discount columns for the export rows, with no ids.
            string strSql = string.Format(@"select discount_item,
                                                   discount_type,
                                                   discount_fee,
                                                   remark
                                             From houses_discount where delete_flag = 0 and houses_discount_id = {0}", houses_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据认购ID获取房间信息
        /// </summary>
        /// <param name="sub_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESBySUB_ID(int sub_id)
        {
            // These lookups by order id check delete_flag on none of the joined tables, so a
            // deleted house, building or order row is still found.
            string strSql = string.Format(@"select b.*,c.balcony_name From houses_subscription a,bas_houses b ,bas_balcony c
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id and a.subscription_id = {0}", sub_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据网上签约ID获取房间信息
        /// </summary>
        /// <param name="sign_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESBySIGN_ID(int sign_id)
        {
            string strSql = string.Format(@"select b.*,c.balcony_name From houses_sign a,bas_houses b ,bas_balcony c
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id and a.sign_id = {0}", sign_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据退房ID获取房间信息
        /// </summary>
        /// <param name="return_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESByRETURN_ID(int return_id)
        {
            string strSql = string.Format(@"select b.*,c.balcony_name From houses_return a,bas_houses b ,bas_balcony c
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id and a.return_id = {0}", return_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据换房ID获取房间信息
        /// </summary>
        /// <param name="change_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESByCHANGE_ID(int change_id)
        {
            // For a room change the join uses old_houses_id, so the house returned is the one
            // being left, not the one taken.
            string strSql = string.Format(@"select b.*,c.balcony_name From houses_change a,bas_houses b ,bas_balcony c
                                            where a.old_houses_id = b.houses_id and b.balcony_id = c.balcony_id and a.change_id = {0}", change_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 根据收款ID获取房间信息
        /// </summary>
        /// <param name="receipt_id"></param>
        /// <returns></returns>
        public DataTable GetHOUSESByRECEIPT_ID(int receipt_id)
        {
            string strSql = string.Format(@"select b.*,c.balcony_name From houses_receipt a,bas_houses b ,bas_balcony c
                                            where a.houses_id = b.houses_id  and b.balcony_id = c.balcony_id and a.receipt_id ={0}", receipt_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }



        /// <summary>
        /// 规划报表-获取房号数量
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_ids"></param>
        /// <returns></returns>
        public DataTable GetHOUHOUSESCOUNTS(int obj_id, string balcony_ids)
        {
            // ToIdList runs first so the emptiness test below sees the rebuilt list; null or empty
            // comes back unchanged and skips the filter.
            balcony_ids = ToIdList(balcony_ids);
            // Houses with status 1 are left out; count(a.balcony_id) gives houses per building,
            // and a building with no counted house has no row.
            string strSql = string.Format(@"select b.balcony_id,b.balcony_name, count(a.balcony_id) housescounts
                                            from bas_houses a,bas_balcony b 
                                            where a.balcony_id = b.balcony_id and a.obj_id = {0} and a.status <> 1", obj_id);

            if (!string.IsNullOrEmpty(balcony_ids))
            {
                strSql += string.Format(" and b.balcony_id in ({0})", balcony_ids);
            }

            strSql += " group by  b.balcony_id,b.balcony_name order by b.balcony_id";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 规划报表-获取房间营销面积
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_ids"></param>
        /// <returns></returns>
        public DataTable GetHOUSESAREAS(int obj_id, string balcony_ids)
        {
            balcony_ids = ToIdList(balcony_ids);
            // sum(sales_area) per building; Oracle's sum skips houses whose sales_area is null.
            string strSql = string.Format(@"select b.balcony_id, b.balcony_name, sum(a.sales_area) sales_area
                                            from bas_houses a,bas_balcony b 
                                            where a.balcony_id = b.balcony_id and a.obj_id = {0} and a.status <> 1", obj_id);

            if (!string.IsNullOrEmpty(balcony_ids))
            {
                strSql += string.Format(" and b.balcony_id in ({0})", balcony_ids);
            }

            strSql += " group by b.balcony_id, b.balcony_name order by b.balcony_id";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 规划报表-获取平均房价
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_ids"></param>
        /// <returns></returns>
        public DataTable GetHOUSEAVGPRICE(int obj_id, string balcony_ids)
        {
            balcony_ids = ToIdList(balcony_ids);
            // Average price per building is summed total price over summed sales area for houses
            // with a price detail row, rounded to 4 places: 3,000,000 over 250 gives 12000.0000. A
            // building whose summed area is 0 makes Oracle raise a divide-by-zero error.
            string strSql = string.Format(@"select  b.balcony_id,b.balcony_name, round(sum(c.total_price) /sum(a.sales_area),4) unit_price
                                            from bas_houses a,bas_balcony b ,houses_price_detail c
                                            where a.balcony_id = b.balcony_id and c.houses_id = a.houses_id
                                            and a.obj_id = {0} and a.status <> 1", obj_id);

            if (!string.IsNullOrEmpty(balcony_ids))
            {
                strSql += string.Format(" and b.balcony_id in ({0})", balcony_ids);
            }

            strSql += " group by b.balcony_id, b.balcony_name order by b.balcony_id";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 规划报表-获取整体平均房价
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_ids"></param>
        /// <returns></returns>
        public DataTable GetHOUSEAVGPRICE2(int obj_id, string balcony_ids)
        {
            // Without group by, one row covers every selected building: 5,000,000 over 400 gives
            // 12500.0000, unlike the per-building rows of GetHOUSEAVGPRICE.
            string strSql = string.Format(@"select   round(sum(c.total_price) /sum(a.sales_area),4) unit_price_total
                                            from bas_houses a,bas_balcony b ,houses_price_detail c
                                            where a.balcony_id = b.balcony_id and c.houses_id = a.houses_id
                                            and a.obj_id = {0} and a.status <> 1", obj_id);

            if (!string.IsNullOrEmpty(balcony_ids))
            {
                // ToIdList is applied inline because balcony_ids is tested for emptiness before it
                // is rebuilt.
                strSql += string.Format(" and b.balcony_id in ({0})", ToIdList(balcony_ids));
            }

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 规划报表-获取总价
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_ids"></param>
        /// <returns></returns>
        public DataTable GetHOUSESSUMPRICE(int obj_id, string balcony_ids)
        {
            balcony_ids = ToIdList(balcony_ids);
            // Summed houses_price_detail.total_price per building; a house with several detail
            // rows adds each of them.
            string strSql = string.Format(@"select b.balcony_id, b.balcony_name, sum(c.total_price) total_price
                                            from bas_houses a,bas_balcony b ,houses_price_detail c
                                            where a.balcony_id = b.balcony_id and c.houses_id = a.houses_id
                                            and a.obj_id = {0} and a.status <> 1", obj_id);

            if (!string.IsNullOrEmpty(balcony_ids))
            {
                strSql += string.Format(" and b.balcony_id in ({0})", balcony_ids);
            }

            strSql += "group by b.balcony_id, b.balcony_name order by b.balcony_id";

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 规划报表-获取认购率
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_ids"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetHOUSESSALERATE(int obj_id, string balcony_ids, string date)
        {
            balcony_ids = ToIdList(balcony_ids);
            // Subscription rate per building: live subscriptions divided by a correlated subquery
            // counting that building's non-status-1 houses, matched by building name, rounded to 4
            // places; 30 subscriptions over 120 houses gives 0.25.
            string strSql = string.Format(@"select  b.balcony_id,b.balcony_name, round(count(d.subscription_id) /
                                                (select count(bb.balcony_name)
                                                from bas_houses aa,bas_balcony bb
                                                where bb.balcony_name = b.balcony_name and aa.balcony_id = bb.balcony_id and aa.obj_id = {0} and aa.status <> 1 ", obj_id);
            // The SQL grows in text order: the subquery's id filter and its closing group by must
            // be appended before the outer from clause, so these steps cannot be reordered.
            if (!string.IsNullOrEmpty(balcony_ids))
            {
                strSql += string.Format(" and bb.balcony_id in ({0}) ", balcony_ids);
            }

            strSql += " group by  bb.balcony_id,bb.balcony_name),4) subscription_count";
            strSql += string.Format(@"  From houses_subscription d,bas_houses a,bas_balcony b
                                            where a.houses_id = d.houses_id and d.delete_flag = 0 and a.balcony_id = b.balcony_id
                                                and a.obj_id = {0} and a.status <> 1", obj_id);
            if (!string.IsNullOrEmpty(balcony_ids))
            {
                strSql += string.Format(" and b.balcony_id in ({0}) ", balcony_ids);
            }

            // The cut-off date is inclusive and must be yyyy-mm-dd text; both it and
            // subscription_date pass through to_date, so text in another format makes Oracle raise
            // an error.
            if (!string.IsNullOrEmpty(date))
            {
                strSql += string.Format(" and to_date(d.subscription_date,'yyyy-mm-dd') <= to_date('{0}','yyyy-mm-dd')", EscapeSqlText(date));
            }

            strSql += "  group by  b.balcony_id,b.balcony_name order by b.balcony_id";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 规划报表-获取认购率
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="balcony_ids"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetHOUSESSALEINFO(int obj_id, string balcony_ids, string date)
        {
            balcony_ids = ToIdList(balcony_ids);
            // Per building: summed subscription totals, plus two correlated subqueries matched by
            // building name giving summed sign totals and summed received fees (real_fee).
            string strSql = string.Format(@"select  b.balcony_id,b.balcony_name, sum(d.subscription_total) subscription_total,
                                             (select sum(dd.sign_total)
                                                from bas_houses aa,bas_balcony bb,houses_sign dd
                                                where aa.balcony_id = bb.balcony_id and aa.houses_id = dd.houses_id and dd.delete_flag = 0 and aa.obj_id = {0} and aa.status <> 1 and bb.balcony_name = b.balcony_name ", obj_id);
            // As in the rate query, each subquery's filters are appended before its closing group
            // by and alias, so the appends follow the final statement's text order.
            if (!string.IsNullOrEmpty(balcony_ids))
            {
                strSql += string.Format(" and b.balcony_id in ({0}) ", balcony_ids);
            }
            if (!string.IsNullOrEmpty(date))
            {
                // The date cut-off applies to each part's own date column: sign_date here, then
                // receive_date and subscription_date below.
                strSql += string.Format(" and to_date(dd.sign_date,'yyyy-mm-dd') <= to_date('{0}','yyyy-mm-dd')", EscapeSqlText(date));
            }
            strSql += string.Format(@" group by bb.balcony_id,bb.balcony_name) sign_total,
                                             (select sum(ddd.real_fee)
                                                from bas_houses aaa,bas_balcony bbb,houses_receipt ddd
                                                where aaa.balcony_id = bbb.balcony_id and aaa.houses_id = ddd.houses_id and ddd.delete_flag = 0 and aaa.obj_id = {0} and aaa.status <> 1 and bbb.balcony_name = b.balcony_name ", obj_id);
            if (!string.IsNullOrEmpty(balcony_ids))
            {
                strSql += string.Format(" and b.balcony_id in ({0}) ", balcony_ids);
            }
            if (!string.IsNullOrEmpty(date))
            {
                strSql += string.Format(" and to_date(ddd.receive_date,'yyyy-mm-dd') <= to_date('{0}','yyyy-mm-dd')", EscapeSqlText(date));
            }
            strSql += string.Format(@" group by bbb.balcony_id,bbb.balcony_name) real_fee
                                            From houses_subscription d,bas_houses a,bas_balcony b
                                            where a.houses_id = d.houses_id and a.balcony_id = b.balcony_id and d.delete_flag = 0 and a.obj_id = {0} and a.status <> 1 ", obj_id);
            if (!string.IsNullOrEmpty(balcony_ids))
            {
                strSql += string.Format(" and b.balcony_id in ({0})  ", balcony_ids);
            }

            if (!string.IsNullOrEmpty(date))
            {
                strSql += string.Format(" and to_date(d.subscription_date,'yyyy-mm-dd') <= to_date('{0}','yyyy-mm-dd')", EscapeSqlText(date));
            }

            strSql += " group by  b.balcony_id,b.balcony_name order by b.balcony_id";
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 获取所有房间列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public IList<CostSys.DataAccess.Entities.BAS.HOUSES> GetAllHOUSESListByOID(int obj_id)
        {
            // In Smark.Data the & joins the two column conditions, and List loads every matching
            // row as a HOUSES entity; delete_flag is compared as the text "0".
            var expr = CostSys.DataAccess.Entities.BAS.HOUSES.delete_flag == "0" & CostSys.DataAccess.Entities.BAS.HOUSES.obj_id == obj_id;
            return expr.List<CostSys.DataAccess.Entities.BAS.HOUSES>();
        }

        /// <summary>
        /// 获取所有房间列表
        /// </summary>
        /// <param name="balcony_id"></param>
        /// <returns></returns>
        public IList<CostSys.DataAccess.Entities.BAS.HOUSES> GetAllHOUSESListByBID(int balcony_id)
        {
            // Same as GetAllHOUSESListByOID, but keyed by building instead of project.
            var expr = CostSys.DataAccess.Entities.BAS.HOUSES.delete_flag == "0" & CostSys.DataAccess.Entities.BAS.HOUSES.balcony_id == balcony_id;
            return expr.List<CostSys.DataAccess.Entities.BAS.HOUSES>();
        }

        /// <summary>
        /// 修改HOUSES
        /// </summary>
        /// <param name="houses"></param>
        /// <returns></returns>
        public int UpdateHOUSES(CostSys.DataAccess.Entities.BAS.HOUSES houses)
        {
            // Edit applies the assignments to the row matched by houses_id and returns its result;
            // every listed field is overwritten, so any field the caller left unset is written
            // with whatever the entity holds.
            var expr = CostSys.DataAccess.Entities.BAS.HOUSES.houses_id == houses.HOUSES_ID;
            return expr.Edit<CostSys.DataAccess.Entities.BAS.HOUSES>(o =>
            {
                o.HOUSES_ID = houses.HOUSES_ID;
                o.HOUSES_DISPLAY_ID = houses.HOUSES_DISPLAY_ID;
                o.HOUSES_NAME = houses.HOUSES_NAME;
                o.BALCONY_ID = houses.BALCONY_ID;
                o.ROOM_NO = houses.ROOM_NO;
                o.ELEMENT = houses.ELEMENT;
                o.HOUSES_TYPE = houses.HOUSES_TYPE;
                o.BUILDING_AREA = houses.BUILDING_AREA;
                o.INNER_AREA = houses.INNER_AREA;
                o.POOL_AREA = houses.POOL_AREA;
                o.SALES_AREA = houses.SALES_AREA;
                o.UNIT_PRICE = houses.UNIT_PRICE;
                o.TOTAL_PRICE = houses.TOTAL_PRICE;
                o.STATUS = houses.STATUS;
                o.DELETE_FLAG = houses.DELETE_FLAG;
                o.OPER_ID = houses.OPER_ID;
                o.OPER_TIME = houses.OPER_TIME;
                o.OLD_UNIT_PRICE = houses.OLD_UNIT_PRICE;
                o.OLD_TOTAL_PRICE = houses.OLD_TOTAL_PRICE;
                o.OBJ_ID = houses.OBJ_ID;
            });
        }


        /// <summary>
        /// 根据NAME 修改HOUSES
        /// </summary>
        /// <param name="houses"></param>
        /// <returns></returns>
        public int UpdateHOUSESByName(CostSys.DataAccess.Entities.BAS.HOUSES houses)
        {
            // Matches by house name, narrowed to the project only when OBJ_ID is above 0; with
            // OBJ_ID 0 every house of that name in any project is updated.
            var expr = CostSys.DataAccess.Entities.BAS.HOUSES.houses_name == houses.HOUSES_NAME;
            if (houses.OBJ_ID > 0)
                expr = expr & CostSys.DataAccess.Entities.BAS.HOUSES.obj_id == houses.OBJ_ID;
            return expr.Edit<CostSys.DataAccess.Entities.BAS.HOUSES>(o =>
            {
                // Only the type and area fields change; prices, status and ids keep their stored
                // values.
                o.HOUSES_TYPE = houses.HOUSES_TYPE;
                o.BUILDING_AREA = houses.BUILDING_AREA;
                o.INNER_AREA = houses.INNER_AREA;
                o.POOL_AREA = houses.POOL_AREA;
                o.SALES_AREA = houses.SALES_AREA;
            });
        }

        /// <summary>
        /// 插入HOUSES
        /// </summary>
        /// <param name="houses"></param>
        /// <returns></returns>
        public int CreateHOUSES(CostSys.DataAccess.Entities.BAS.HOUSES houses)
        {
            // Each property is assigned its own value, so the entity reaches DBContext.Save as
            // passed in; no id is drawn here, and GetSequence supplies ids from S_BAS_HOUSES.
            houses.HOUSES_ID = houses.HOUSES_ID;
            houses.HOUSES_DISPLAY_ID = houses.HOUSES_DISPLAY_ID;
            houses.HOUSES_NAME = houses.HOUSES_NAME;
            houses.BALCONY_ID = houses.BALCONY_ID;
            houses.ROOM_NO = houses.ROOM_NO;
            houses.ELEMENT = houses.ELEMENT;
            houses.HOUSES_TYPE = houses.HOUSES_TYPE;
            houses.BUILDING_AREA = houses.BUILDING_AREA;
            houses.INNER_AREA = houses.INNER_AREA;
            houses.POOL_AREA = houses.POOL_AREA;
            houses.SALES_AREA = houses.SALES_AREA;
            houses.UNIT_PRICE = houses.UNIT_PRICE;
            houses.TOTAL_PRICE = houses.TOTAL_PRICE;
            houses.STATUS = houses.STATUS;
            houses.DELETE_FLAG = houses.DELETE_FLAG;
            houses.OPER_ID = houses.OPER_ID;
            houses.OPER_TIME = houses.OPER_TIME;
            houses.OLD_UNIT_PRICE = houses.OLD_UNIT_PRICE;
            houses.OLD_TOTAL_PRICE = houses.OLD_TOTAL_PRICE;
            houses.OBJ_ID = houses.OBJ_ID;
            return DBContext.Save(houses);
        }

        /// <summary>
        /// 根据HOUSESID删除一条数据
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public int RemoveHOUSES(int houses_id)
        {
            var expr = CostSys.DataAccess.Entities.BAS.HOUSES.houses_id == houses_id;
            // The row stays with DELETE_FLAG "1": queries filtering delete_flag 0 stop returning
            // it, while lookups by order id such as GetHOUSESBySUB_ID still do.
            return expr.Edit<CostSys.DataAccess.Entities.BAS.HOUSES>(o => o.DELETE_FLAG = "1");
        }


        #region 存储过程
        /// <summary>
        /// 自动构建房间账户、账户参数、账户指标(未健全)
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <param name="oper_id">操作员ID</param>
        /// <param name="balcony_id">楼栋ID</param>
        /// <returns></returns>
        public int PRC_HOUSES(int obj_id, int oper_id, int balcony_id)
        {           
            // Passes the project, operator and building ids to CommonDAL.ExecPro in that order and
            // returns its result.
            return new CommonDAL().ExecPro(obj_id, oper_id, balcony_id);
        }
        #endregion

        /// <summary>
        /// 根据价格ID更改房间状态
        /// </summary>
        /// <param name="price_id">价格ID</param>
        /// <returns></returns>
        public int UpdateHousesStatusByPID(int price_id)
        {
            // error only gathers the message here; the caller sees 1 for success and -1 for a
            // reported or thrown failure.
            var error = string.Empty;
            OracleOperator op = new OracleOperator();
            try
            {
                // The connection opens inside try so the finally block closes it on every path,
                // including the early returns.
                op.OpenConn();
                // Resets status to 0 for every house listed in the batch's detail rows; status 0
                // houses count in the report queries, which drop only status 1.
                string sqlstr = string.Format(@"update bas_houses
                                            set status = 0
                                           where houses_id in(select houses_id From houses_price_detail where price_id = {0})", price_id);
                OracleOperator.ExecuteNonQuery(op, sqlstr, ref error);

                if (!string.IsNullOrEmpty(error))
                    return -1;
                return 1;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return -1;
            }
            finally
            {
                op.CloseConn();
            }

        }

        /// <summary>
        /// Doubles single quotes so the text stays one SQL literal: O'Neil becomes O''Neil. Null
        /// stays null, which string.Format renders as empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Null or empty comes back unchanged so callers can test emptiness afterwards. Otherwise
        /// each comma-separated part is trimmed, parsed and rejoined: " 4, 07,9" gives "4,7,9"; an
        /// empty part, as in "4,,9" or a trailing comma, throws FormatException.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
                return ids;
            return string.Join(",", ids.Split(',').Select(s => int.Parse(s.Trim()).ToString()).ToArray());
        }
    }
}
