/*
 * Maintains price batches, each a header row in houses_price with one houses_price_detail row per
 * priced house, keyed by ids from two Oracle sequences. Read methods return DataTables from
 * formatted SQL through CommonDAL, most of them skipping headers whose delete_flag is 1.
 * ImportPrice replaces a batch inside one OracleOperator transaction: it flags the old header
 * deleted, removes its detail rows, then inserts a new header and details under freshly drawn ids.
 * DeletePrice runs only the first two of those steps. Both commit when no error text was set and
 * roll back otherwise, while approval just edits the K2 fields.
 */
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.Utility.Helper;
using Smark.Data;
using System.Collections.Generic;
using System.Data;

namespace CostSys.Common.DAL.HOUSES
{
    /// <summary>
    /// 定价管理
    /// </summary>
    public class PRICEDAL
    {
        /// <summary>
        /// Connection setup runs here through CommonDAL.InitConnection before any query of this
        /// class.
        /// </summary>
        public PRICEDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取PRICEID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call advances S_HOUSES_PRICE; the decimal result is parsed into an int, so a
            // value beyond int range throws OverflowException.
            string strSql = "select S_HOUSES_PRICE.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 获取PRICEID_DETAIL
        /// </summary>
        /// <returns></returns>
        public int GetSequence_DETAIL()
        {
            // Same as GetSequence but on S_HOUSES_PRICE_DETAIL, for detail rows.
            string strSql = "select S_HOUSES_PRICE_DETAIL.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        /// <summary>
        /// 获取价格列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="price_name"></param>
        /// <param name="price_type"></param>
        /// <returns></returns>
        public DataTable GetPRICEList(int obj_id, string price_name, string price_type)
        {
            string strSql = string.Format(@"select * From houses_price a
                                            where a.delete_flag  = 0 and a.obj_id = {0}", obj_id);

            // An empty name adds no filter; otherwise a substring match with quotes doubled.
            if (!string.IsNullOrEmpty(price_name))
            {
                strSql += string.Format(" and a.price_name like '%{0}%'", EscapeSqlText(price_name));
            }
            // A price_type of "0" or empty means every type.
            if (!string.IsNullOrEmpty(price_type) && price_type != "0")
            {
                strSql += string.Format(" and a.price_type ='{0}'", EscapeSqlText(price_type));
            }

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 获取价格
        /// </summary>
        /// <param name="price_id"></param>
        /// <returns></returns>
        public DataTable GetPRICEByID(int price_id)
        {
            string strSql = string.Format(@"select a.*,b.obj_display_id,b.obj_name From houses_price a,cost_obj b
                                            where a.obj_id = b.obj_id
                                                and a.delete_flag  = 0 and b.delete_flag = 0
                                                and a.price_id = {0}", price_id);

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 获取导出错误记录价格填报
        /// </summary>
        /// <param name="price_id"></param>
        /// <returns></returns>
        public DataTable GetPRICEECByID(int price_id)
        {
            // Shapes the header for export: price_date is re-rendered as yyyy-mm-dd, codes 1, 2
            // and 3 become 定价, 调价 and 其他 with any other code shown as '-', and company_code comes
            // from bas_company through the project.
            string strSql = string.Format(@"select a.price_name,
                                                   to_char(to_date(a.price_date,'yyyy-mm-dd'),'yyyy-mm-dd') price_date,
                                                   decode(a.price_type, '1', '定价','2','调价','3','其他','-') price_type,
                                                   b.obj_display_id,
                                                   b.obj_name,
                                                   c.ec_display_id company_code
                                            From houses_price a,cost_obj b,bas_company c
                                            where a.obj_id = b.obj_id and b.company_id = c.company_id
                                                and a.delete_flag  = 0 and b.delete_flag = 0
                                                and a.price_id = {0}", price_id);

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 获取价格
        /// </summary>
        /// <param name="houses_id"></param>
        /// <returns></returns>
        public DataTable GetPRICEByHOUSES_ID(int houses_id)
        {
            // Returns detail rows only from batches whose header is not deleted, one per batch
            // that priced the house.
            string strSql = string.Format(@"select b.* From houses_price a, houses_price_detail b
                                            where a.price_id = b.price_id
                                                and a.delete_flag = 0
                                                and b.houses_id = {0}", houses_id);

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 获取价格明细
        /// </summary>
        /// <param name="price_id"></param>
        /// <returns></returns>
        public DataTable GetPRICE_DETAILByID(int price_id)
        {
            // Puts each detail's new unit and total price beside the house's current prices,
            // renamed old_unit_price and old_total_price, so both sit in one row.
            string strSql = string.Format(@"select a.price_detail_id,a.unit_price,a.total_price,c.balcony_name,
                                                    b.houses_name,  b.room_no, b.element, b.houses_type, 
                                                    b.building_area, b.sales_area, b.unit_price old_unit_price, b.total_price old_total_price
                                            From houses_price_detail a,bas_houses b ,bas_balcony c
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id
                                                and b.delete_flag = 0 and c.delete_flag = 0
                                                and a.price_id = {0}", price_id);

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 获取导出错误记录价格填报
        /// </summary>
        /// <param name="price_id"></param>
        /// <returns></returns>
        public DataTable GetPRICE_DETAILECByID(int price_id)
        {
            // Same pairing as GetPRICE_DETAILByID, adding the company code reached through the
            // building's project, for export.
            string strSql = string.Format(@"select b.houses_name,
                                                   c.balcony_name,
                                                   b.element,
                                                   b.room_no,
                                                   b.houses_type,
                                                   b.building_area,
                                                   b.sales_area,
                                                   b.unit_price old_unit_price,
                                                   b.total_price old_total_price,
                                                   a.unit_price,
                                                   a.total_price,
                                                   e.ec_display_id company_code
                                            From houses_price_detail a,bas_houses b ,bas_balcony c,cost_obj d,bas_company e
                                            where a.houses_id = b.houses_id and b.balcony_id = c.balcony_id
                                                and c.obj_id = d.obj_id and d.company_id = e.company_id
                                                and b.delete_flag = 0 and c.delete_flag = 0
                                                and a.price_id = {0}", price_id);

            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }



        /// <summary>
        /// 规划报表导入
        /// </summary>
        /// <param name="model"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public int ImportPrice(PRICEEntity model, List<PRICE_DETAILEntity> list)
        {
            OracleOperator op = new OracleOperator();
            string error = "";
            int ret = 0;
            try
            {
                // Every statement below runs in one transaction; the finally block commits or
                // rolls back depending only on whether error is empty.
                op.BeginTransaction();
                //修改原价格信息
                string str1 = string.Format("update houses_price set delete_flag = '1' where price_id = {0}", model.PRICE_ID);
                // The old header is only flagged as deleted, while its detail rows are removed
                // outright.
                OracleOperator.ExecuteNonQuery(op, str1, ref error);

                //修改原价格明细信息
                string str2 = string.Format("delete houses_price_detail where price_id = {0}", model.PRICE_ID);
                OracleOperator.ExecuteNonQuery(op, str2, ref error);

                // The new header gets a fresh id from S_HOUSES_PRICE rather than model.PRICE_ID,
                // and the method returns a row count, not that id.
                int ID = GetSequence();
                // Text fields pass through EscapeSqlText; delete_flag is written as '0', and the
                // quoted dates go in as given, with no format conversion.
                string str3 = string.Format(@"insert into houses_price(price_id, price_name, price_date, price_type, obj_id, balcony_name, k2_flag, k2_time, delete_flag, oper_id, oper_time)
                                                     values({0}, '{1}', '{2}', '{3}', {4}, '{5}', '{6}', '{7}', '{8}', {9}, '{10}')",
                                                      ID, EscapeSqlText(model.PRICE_NAME), EscapeSqlText(model.PRICE_DATE), EscapeSqlText(model.PRICE_TYPE), model.OBJ_ID, EscapeSqlText(model.BALCONY_NAME),
                                                      EscapeSqlText(model.K2_FLAG), EscapeSqlText(model.K2_TIME), '0', model.OPER_ID, EscapeSqlText(model.OPER_TIME));
                OracleOperator.ExecuteNonQuery(op, str3, ref error);
                // error is first tested here, after three statements; a non-empty value returns -1
                // and the finally block then rolls back all of them.
                if (!string.IsNullOrEmpty(error))
                {
                    return -1;
                }
                // One detail row per list entry, each with its own detail id; an empty list
                // inserts only the header and returns 0.
                foreach (PRICE_DETAILEntity entity in list)
                {
                    int ID1 = GetSequence_DETAIL();
                    string str4 = string.Format(@"insert into houses_price_detail (price_detail_id, price_id, houses_id, unit_price, total_price)
                                                            values ({0}, {1}, {2}, {3}, {4})",
                                                        ID1, ID, entity.HOUSES_ID, entity.UNIT_PRICE, entity.TOTAL_PRICE);
                    OracleOperator.ExecuteNonQuery(op, str4, ref error);
                    if (!string.IsNullOrEmpty(error))
                        return -1;
                    // ret counts inserted detail rows and is the success result, e.g. 12 for a
                    // 12-row import.
                    ret ++;
                }
                return ret;
            }
            catch (System.Exception ex)
            {
                // Setting error makes finally roll back; the -1 still reaches the caller after
                // finally has run.
                error = ex.Message;
                return -1;
            }
            finally
            {
                //提交事务(添加成功)/回滚事务(添加失败)
                if (string.IsNullOrEmpty(error))
                {
                    op.CommitTransaction();
                }
                else
                {
                    op.RollbackTransaction();
                }

                op.CloseConn();
            }
        }

        /// <summary>
        /// 删除价格
        /// </summary>
        /// <param name="price_id"></param>
        /// <returns></returns>
        public int DeletePrice(int price_id)
        {
            OracleOperator op = new OracleOperator();
            string error = "";
            int ret = 0;
            try
            {
                // Returns 2 on success, one count per statement, and -1 on any failure, with both
                // statements rolled back.
                op.BeginTransaction();
                //修改原价格信息
                string str1 = string.Format("update houses_price set delete_flag = '1' where price_id = {0}", price_id);
                OracleOperator.ExecuteNonQuery(op, str1, ref error);
                if (!string.IsNullOrEmpty(error))
                {
                    return -1;
                }
                ret++;

                //修改原价格明细信息
                string str2 = string.Format("delete houses_price_detail where price_id = {0}", price_id);
                OracleOperator.ExecuteNonQuery(op, str2, ref error);
                if (!string.IsNullOrEmpty(error))
                {
                    return -1;
                }
                ret++;
                return ret;
            }
            catch (System.Exception ex)
            {
                error = ex.Message;
                return -1;
            }
            finally
            {
                //提交事务(添加成功)/回滚事务(添加失败)
                if (string.IsNullOrEmpty(error))
                {
                    op.CommitTransaction();
                }
                else
                {
                    op.RollbackTransaction();
                }

                op.CloseConn();
            }
        }

        /// <summary>
        /// 审批价格
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <param name="k2_time"></param>
        /// <returns></returns>
        public int ApprovalPRICEByID(int id, string k2_flag, string k2_time)
        {
            // Sets only K2_FLAG and K2_TIME on the header matched by price_id, through Smark.Data
            // and outside any transaction; the header's delete flag is not checked.
            var expr = CostSys.DataAccess.Entities.HOUSES.PRICE.price_id == id;
            return expr.Edit<CostSys.DataAccess.Entities.HOUSES.PRICE>(o =>
            {
                o.K2_FLAG = k2_flag;
                o.K2_TIME = k2_time;
            });
        }

        /// <summary>
        /// Same quote doubling as in HOUSESDAL: "it's" becomes "it''s", and null stays null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
