/*
 * Reads summary data for one project id and turns each DataTable into a typed list through
 * CommonFunction.DataTableToEntity. The data comes from SUMMARYDATADAL, COST_TARGETDAL or
 * HOUSESBLL: cost indicators, contracts, payments, target costs, changes, leases and sales. Each
 * public method creates the data object it needs, so the class holds no state and its methods can
 * be called in any order. Most methods return null rather than a list when nothing is found, so
 * callers must check for null. The lease query is limited to the current calendar month by two
 * private helpers. The room report merges several per-building lists into one by BALCONY_NAME.
 */
using CostSys.Business.Entities.COST;
using CostSys.Business.Entities.HOUSES;
using CostSys.Business.Entities.PRO;
using CostSys.Business.Entities.SUMARYDATA;
using CostSys.Common.BLL.HOUSES;
using CostSys.Common.DAL.PRO;
using CostSys.Common.DAL.SUMARYDATA;
using CostSys.Common.Utility.Funtion;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.BLL.SUMARYDATA
{
    /// <summary>
    /// 汇总数据
    /// </summary>
    public class SUMARYDATABLL
    {
        /// <summary>
        /// 投资及成本经济指标
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<YTEntity> GetYTInfoByOID(int obj_id)
        {
            SUMMARYDATADAL SUMMARYDATADAL = new SUMMARYDATADAL();
            // A null table from the DAL is the only case that returns null here. An empty table
            // still goes through DataTableToEntity, and the same holds for the next two methods
            // and GetObjByHouses.
            DataTable dt_YT = SUMMARYDATADAL.GetObj_YTByOID(obj_id);
            if (dt_YT != null)
            {
                // The empty list created here is replaced by the result of the conversion on the
                // next line.
                List<YTEntity> SDList = new List<YTEntity>();
                SDList = CommonFunction.DataTableToEntity<YTEntity>(dt_YT);
                return SDList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 合同信息
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<CONTRACTList> GetContract_ByOID(int obj_id)
        {
            SUMMARYDATADAL SUMMARYDATADAL = new SUMMARYDATADAL();
            DataTable dt_YT = SUMMARYDATADAL.GetContract_ByOID(obj_id);
            if (dt_YT != null)
            {
                List<CONTRACTList> SDList = new List<CONTRACTList>();
                SDList = CommonFunction.DataTableToEntity<CONTRACTList>(dt_YT);
                return SDList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取付款信息
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<REQUESTPAYList> GetRequestPayByOID(int obj_id)
        {
            SUMMARYDATADAL SUMMARYDATADAL = new SUMMARYDATADAL();
            DataTable dt_YT = SUMMARYDATADAL.GetRequestPayByOID(obj_id);
            if (dt_YT != null)
            {
                List<REQUESTPAYList> SDList = new List<REQUESTPAYList>();
                SDList = CommonFunction.DataTableToEntity<REQUESTPAYList>(dt_YT);
                return SDList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 目标成本
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<TARGETEntity4> GetCOST_TARGETByOID3(int obj_id)
        {
            COST_TARGETDAL COST_TARGETDAL = new COST_TARGETDAL();
            DataTable dt_YT = COST_TARGETDAL.GetCOST_TARGETByOID3(obj_id);
            // This method tests the row count rather than the table reference, so an empty table
            // returns null instead of a list.
            if (dt_YT.Rows.Count > 0)
            {
                List<TARGETEntity4> SDList = new List<TARGETEntity4>();
                SDList = CommonFunction.DataTableToEntity<TARGETEntity4>(dt_YT);
                return SDList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 目标成本(summary为历史成本帐)
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<TARGETEntity4> GetCOST_TARGETByOID3_summary(int obj_id)
        {
            COST_TARGETDAL COST_TARGETDAL = new COST_TARGETDAL();
            DataTable dt_YT = COST_TARGETDAL.GetCOST_TARGETByOID3_summary(obj_id);
            // Same mapping as GetCOST_TARGETByOID3; only the DAL query differs, so both results
            // share the TARGETEntity4 shape.
            if (dt_YT.Rows.Count > 0)
            {
                List<TARGETEntity4> SDList = new List<TARGETEntity4>();
                SDList = CommonFunction.DataTableToEntity<TARGETEntity4>(dt_YT);
                return SDList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取合同变更
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<CONTRACT_CHANGEList> GetChangeByOID(int obj_id)
        {
            SUMMARYDATADAL SUMMARYDATADAL = new SUMMARYDATADAL();
            DataTable dt_YT = SUMMARYDATADAL.GetChangeByOID(obj_id);
            // An empty result gives null, as with the target cost methods.
            if (dt_YT.Rows.Count > 0)
            {
                List<CONTRACT_CHANGEList> SDList = new List<CONTRACT_CHANGEList>();
                SDList = CommonFunction.DataTableToEntity<CONTRACT_CHANGEList>(dt_YT);
                return SDList;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// 获取目标成本背景说明
        /// </summary>
        /// <param name="obj_name"></param>
        /// <returns></returns>
        public List<MBCB_MSGList> GetMsgcontentByObj(string obj_name)
        {//MBCB_MSG
            SUMMARYDATADAL SUMMARYDATADAL = new SUMMARYDATADAL();
            // The lookup uses the object's name rather than its id, and no rows gives null.
            DataTable dt_YT = SUMMARYDATADAL.GetMsgcontentByObj(obj_name);
            if (dt_YT.Rows.Count > 0)
            {
                List<MBCB_MSGList> SDList = new List<MBCB_MSGList>();
                SDList = CommonFunction.DataTableToEntity<MBCB_MSGList>(dt_YT);
                return SDList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取租赁情况
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<ZF_MSGList> GetZFByOID(int obj_id)
        {
            SUMMARYDATADAL SUMMARYDATADAL = new SUMMARYDATADAL();
            // Both bounds are strings of the form yyyyMMdd followed by six zeros, handed to the
            // DAL as the current month's window.
            string str_start = FirstDayOfMonth();
            string str_end = LastDayOfMonth();
            DataTable dt_YT = SUMMARYDATADAL.GetZFByOID(obj_id, str_start, str_end);
            if (dt_YT.Rows.Count > 0)
            {
                List<ZF_MSGList> list = new List<ZF_MSGList>();
          
                // Each row becomes one text line built from its first three columns by position,
                // so the DAL's column order matters here.
                for (int i = 0; i < dt_YT.Rows.Count; i++)
                {
                    
                    ZF_MSGList item = new ZF_MSGList();
                    string s1 = dt_YT.Rows[i][0].ToString();
                    string s2 = dt_YT.Rows[i][1].ToString();
                    // When the second column holds a '|'-separated value, only the part after the
                    // first '|' and before any second one is kept: 'x|y|z' becomes 'y'. A value
                    // without '|' is used unchanged.
                    if (!string.IsNullOrEmpty(s2) && s2.Contains('|'))
                    {
                        s2 = s2.Split('|')[1];
                    }
                    
                    string s3 = dt_YT.Rows[i][2].ToString();
                    // Example: column values a, b and 12 give 'a,b,12元'. A database null becomes
                    // an empty string through DBNull.ToString, leaving an empty slot between the
                    // commas.
                    item.ZF_MSG = s1 + "," + s2 + "," + s3 + "元";
                    list.Add(item);
                }
                return list;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取新增成本信息(汇总表)
        /// </summary>
        /// <returns></returns>
        public List<OBJEntity2> GetObjByHouses()
        {
            // No project id is passed, since the DAL call takes no arguments.
            SUMMARYDATADAL SUMMARYDATADAL = new SUMMARYDATADAL();
            DataTable dt_YT = SUMMARYDATADAL.GetObjByHouses();
            if (dt_YT != null)
            {
                List<OBJEntity2> list = new List<OBJEntity2>();
                list = CommonFunction.DataTableToEntity<OBJEntity2>(dt_YT);
                return list;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 房间情况
        /// </summary>
        /// <returns></returns>
        public List<HOUSESEntity_Report> GetSALES_REPORTByOID(int obj_id)
        {
            // The empty list is replaced by the room counts, which form the base of the report.
            // Every later list is merged into this one by BALCONY_NAME.
            List<HOUSESEntity_Report> HouseList=new List<HOUSESEntity_Report>();
            HOUSESBLL HOUSESBLL = new HOUSESBLL();
            HouseList = HOUSESBLL.GetHOUHOUSESCOUNTS(obj_id, "");
            // If the base counts are null or empty, that value is returned unchanged and none of
            // the other queries run.
            if (HouseList != null && HouseList.Count > 0)
            {
                List<HOUSESEntity_Report> HouseList2 = HOUSESBLL.GetHOUSESAREAS(obj_id, "");//计容面积
                 
                #region 计容面积
                if (HouseList2 != null && HouseList2.Count > 0)
                {
                    foreach (HOUSESEntity_Report item in HouseList2)
                    {
                        // Each merge block follows the same rule. A building already in the list
                        // gets only the one field copied onto its first match. An unknown building
                        // is appended whole, with the fields its own source list filled. Appended
                        // rows can then be matched and updated by the later blocks.
                        if (HouseList.Exists(p => p.BALCONY_NAME == item.BALCONY_NAME))
                        {
                            HouseList.Where(p => p.BALCONY_NAME == item.BALCONY_NAME).First().SALES_AREA = item.SALES_AREA;
                        }
                        else
                        {
                            HouseList.Add(item);
                        }
                    }
                }
                #endregion

                #region 成交单价
                List<HOUSESEntity_Report> HouseList3 = HOUSESBLL.GetHOUSEAVGPRICE(obj_id, "");
                if (HouseList3 != null && HouseList3.Count > 0)
                {
                    foreach (HOUSESEntity_Report item in HouseList3)
                    {
                        if (HouseList.Exists(p => p.BALCONY_NAME == item.BALCONY_NAME))
                        {
                            HouseList.Where(p => p.BALCONY_NAME == item.BALCONY_NAME).First().UNIT_PRICE = item.UNIT_PRICE;
                        }
                        else
                        {
                            HouseList.Add(item);
                        }
                    }
                }
                #endregion

                #region 成交总价
                List<HOUSESEntity_Report> HouseList4 = HOUSESBLL.GetHOUSESSUMPRICE(obj_id, "");
                if (HouseList4 != null && HouseList4.Count > 0)
                {
                    foreach (HOUSESEntity_Report item in HouseList4)
                    {
                        if (HouseList.Exists(p => p.BALCONY_NAME == item.BALCONY_NAME))
                        {
                            HouseList.Where(p => p.BALCONY_NAME == item.BALCONY_NAME).First().TOTAL_PRICE = item.TOTAL_PRICE;
                        }
                        else
                        {
                            HouseList.Add(item);
                        }
                    }
                }
                #endregion

                #region 销售率
                // Called with two empty strings as its last arguments. Only SUBSCRIPTION_COUNT is
                // taken from matched rows.
                List<HOUSESEntity_Report> HouseList6 = HOUSESBLL.GetHOUSESSALERATE(obj_id, "","");
                if (HouseList6 != null && HouseList6.Count > 0)
                {
                    foreach (HOUSESEntity_Report item in HouseList6)
                    {
                        if (HouseList.Exists(p => p.BALCONY_NAME == item.BALCONY_NAME))
                        {
                            HouseList.Where(p => p.BALCONY_NAME == item.BALCONY_NAME).First().SUBSCRIPTION_COUNT = item.SUBSCRIPTION_COUNT;
                        }
                        else
                        {
                            HouseList.Add(item);
                        }
                    }
                }
                #endregion

                #region 认购数量 销售数量 应收公维
                List<HOUSESEntity_Report> HouseList7 = HOUSESBLL.GetHOUSESSALEINFO(obj_id, "", "");
                if (HouseList7 != null && HouseList7.Count > 0)
                {
                    foreach (HOUSESEntity_Report item in HouseList7)
                    {
                        // Three fields are copied, and each line looks up the same first entry
                        // again. With duplicate BALCONY_NAME values, only that first entry is
                        // updated.
                        if (HouseList.Exists(p => p.BALCONY_NAME == item.BALCONY_NAME))
                        {
                            HouseList.Where(p => p.BALCONY_NAME == item.BALCONY_NAME).First().SUBSCRIPTION_TOTAL = item.SUBSCRIPTION_TOTAL;
                            HouseList.Where(p => p.BALCONY_NAME == item.BALCONY_NAME).First().SIGN_TOTAL = item.SIGN_TOTAL;
                            HouseList.Where(p => p.BALCONY_NAME == item.BALCONY_NAME).First().REAL_FEE = item.REAL_FEE;
                        }
                        else
                        {
                            HouseList.Add(item);
                        }
                    }
                }
                #endregion

                #region 总建筑成交均价
                List<HOUSESEntity_Report> HouseList8 = HOUSESBLL.GetHOUSEAVGPRICE2(obj_id, "");
                // Only the first row of this result is used. Its UNIT_PRICE_TOTAL is written onto
                // every row, including appended ones, and without a result every row gets 0.
                double UNIT_PRICE_TOTAL = 0;
                if (HouseList8 != null && HouseList8.Count > 0)
                {
                    UNIT_PRICE_TOTAL = HouseList8.FirstOrDefault().UNIT_PRICE_TOTAL;
                }
                foreach (HOUSESEntity_Report item in HouseList)
                {
                    item.UNIT_PRICE_TOTAL = UNIT_PRICE_TOTAL;
                }
                #endregion
                return HouseList;
            }
            else
            {
                return HouseList;
            }
        }


        /// <summary>
        /// 获取销售情况类表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<HOUSESEntity> GetHOUSESListByOID(int obj_id)
        {
            HOUSESBLL HOUSESBLL = new HOUSESBLL();
            // Passes an empty string as the second argument and returns whatever HOUSESBLL gives,
            // null included.
            List<HOUSESEntity> HouseList = HOUSESBLL.GetHOUSESListByBID(obj_id, "");
            return HouseList;
        }

        #region 动态成本

        /// <summary>
        /// 动态成本批量导入
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="list"></param>
        public void CreateDTCB_SUMMARY(int obj_id,List<DTCBList> list,ref string ErrMsg)
        {
            SUMMARYDATADAL SUMMARYDATADAL = new SUMMARYDATADAL();
            // ErrMsg is passed by reference, so any message the DAL writes reaches the caller.
            // This method does no checks of its own on obj_id or list.
            SUMMARYDATADAL.CreateDTCB_SUMMARY(obj_id, list, ref ErrMsg);
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 当月第一天
        /// </summary>
        /// <returns></returns>
        private string FirstDayOfMonth()
        {
            DateTime d = DateTime.Now;
            // Moving back Day - 1 days lands on day 1 of the current month: day 17 goes back 16
            // days. The time of day is kept, but the format drops it.
            d = d.AddDays(1 - DateTime.Now.Day);
            return d.ToString("yyyyMMdd") + "000000";
        }

        /// <summary>
        /// 当月最后一天
        /// </summary>
        /// <returns></returns>
        private string LastDayOfMonth()
        {
            DateTime d = DateTime.Now;
            d = d.AddDays(1 - DateTime.Now.Day);
            // From day 1, one month forward and then one day back gives the last day of the
            // current month, whether it has 28, 29, 30 or 31 days. Starting from day 1 means
            // AddMonths never has to clamp a day such as 31 into a shorter month.
            d = d.AddMonths(1);
            d = d.AddDays(-1);
            // Like the start bound, the end string carries six zeros as its time part.
            return d.ToString("yyyyMMdd") + "000000";
        }

        #endregion
    }
}
