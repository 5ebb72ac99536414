/*
 * Business logic for weekly fund plans. Plans are read through WEEKPLANDAL and either converted
 * one by one between the data-access WEEKPLAN class and WEEKPLANEntity, or turned from a DataTable
 * into WEEKPLANEntity2/WEEKPLANEntity3 with the DataTableToEntity helper. Saving a plan writes the
 * header first and then its bank, income, outcome and urgent child rows. An existing plan has all
 * four child sets removed by plan ID before the passed lists are written again. Removal deletes
 * child rows before the plan rows. CreatePay turns selected request-pay items into pay records
 * using per-project rule settings, stopping at the first missing setting or failed save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.DAL.CONTRACT;
using CostSys.Business.Entities.CONTRACT;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Data;

namespace CostSys.Common.BLL.CONTRACT
{
    /// <summary>
    /// Has no fields. Each method creates its own DAL and BLL objects, so nothing is kept between
    /// calls.
    /// </summary>
    public class WEEKPLANBLL
    {
        #region 获取WEEKPLAN列表

        /// <summary>
        /// 获取所有WEEKPLAN列表
        /// </summary>
        /// <returns>WEEKPLAN列表</returns>
        public List<WEEKPLANEntity> GetAllWEEKPLANList()
        {
            var dal = new WEEKPLANDAL();
            var lstWEEKPLAN = dal.GetAllWEEKPLANList();
            // A null result from the DAL is passed on as null rather than as an empty list.
            if (lstWEEKPLAN != null)
            {
                // Each record goes through DataAccessToBussiness, which also runs one user lookup
                // per record to fill OPER_NAME.
                return lstWEEKPLAN.Select(DataAccessToBussiness).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据ID获取WEEKPLAN对象
        /// </summary>
        /// <returns>WEEKPLAN对象</returns>
        public WEEKPLANEntity GetWEEKPLANByID(int weekplan_id)
        {
            WEEKPLANDAL dal = new WEEKPLANDAL();
            // The DAL lookup runs here for the null test and again below for the conversion, so a
            // found plan costs two queries.
            if (dal.GetWEEKPLANByID(weekplan_id) != null)
            {
                return DataAccessToBussiness(dal.GetWEEKPLANByID(weekplan_id));
            }
            return null;
        }

        /// <summary>
        /// Filters by company, display ID and a date range, all passed to the DAL as given. The
        /// DataTable is converted to WEEKPLANEntity2 with DataTableToEntity, and null is returned
        /// when the DAL gives null.
        /// </summary>
        public List<WEEKPLANEntity2> GetWEEKPLANByCID(int company_id, string weekplan_display_id, string begin_date, string end_date)
        {
            WEEKPLANDAL dal = new WEEKPLANDAL();
            if (dal.GetWEEKPLANByCID(company_id,weekplan_display_id,begin_date,end_date) != null)
            {
                return dal.GetWEEKPLANByCID(company_id, weekplan_display_id, begin_date, end_date).DataTableToEntity<WEEKPLANEntity2>();
            }
            return null;
        }

        /// <summary>
        /// Takes the same four filters as GetWEEKPLANByCID_FY, so a total row count can be paired
        /// with one page of rows.
        /// </summary>
        public int GetWEEKPLANByCID_COUNT(int company_id, string weekplan_display_id, string begin_date, string end_date)
        {
            WEEKPLANDAL dal = new WEEKPLANDAL();
            var iCount = dal.GetWEEKPLANByCID_COUNT(company_id, weekplan_display_id, begin_date, end_date);
            return iCount;
        }

        /// <summary>
        /// pageIndex and pageSize go to the DAL unchanged, so whether pages count from 0 or 1 is
        /// decided there.
        /// </summary>
        public List<WEEKPLANEntity2> GetWEEKPLANByCID_FY(int company_id, string weekplan_display_id, string begin_date, string end_date, int pageIndex,int pageSize)
        {
            WEEKPLANDAL dal = new WEEKPLANDAL();
            if (dal.GetWEEKPLANByCID_FY(company_id, weekplan_display_id, begin_date, end_date, pageIndex, pageSize) != null)
            {
                return dal.GetWEEKPLANByCID_FY(company_id, weekplan_display_id, begin_date, end_date, pageIndex, pageSize).DataTableToEntity<WEEKPLANEntity2>();
            }
            return null;
        }

        #endregion

        #region 新增或修改

        /// <summary>
        /// 新增或修改WEEKPLAN
        /// </summary>
        /// <returns>WEEKPLAN对象</returns>
        public int UpdateWEEKPLAN(WEEKPLANEntity weekplanEntity, List<WEEKPLAN_BANKEntity> bankList, List<WEEKPLAN_INCOMEEntity> incomeList, List<WEEKPLAN_OUTCOMEEntity> outcomeList, List<WEEKPLAN_URGENTEntity> urgentList)
        {
            var dal = new WEEKPLANDAL();
            var wurgentdal = new WEEKPLAN_URGENTDAL();
            var woutdal = new WEEKPLAN_OUTCOMEDAL();
            var windal = new WEEKPLAN_INCOMEDAL();
            var wbdal = new WEEKPLAN_BANKDAL();
            var wblBLL = new WEEKPLAN_URGENTBLL();
            var woBLL = new WEEKPLAN_OUTCOMEBLL();
            var wiBLL = new WEEKPLAN_INCOMEBLL();
            var wbBLL = new WEEKPLAN_BANKBLL();
            // iRCount holds only the header write result. iRCount2 is overwritten by each child
            // save and is never returned.
            int iRCount = 0;
            int iRCount2 = 0;
            int iWeekplanId = 0;

            // An ID of 0 marks a new plan. The ID is taken from the sequence before the insert so
            // that new child rows below can carry it.
            if (weekplanEntity.WEEKPLAN_ID == 0)
            {
                weekplanEntity.WEEKPLAN_ID = new WEEKPLANDAL().GetSequence();
                iWeekplanId = weekplanEntity.WEEKPLAN_ID;
                iRCount = dal.CreateWEEKPLAN(BussinessToDataAccess(weekplanEntity));
            }
            else
            {
                // On update, every existing child row of the plan is deleted, so rows left out of
                // the four lists are gone after the save.
                iWeekplanId = weekplanEntity.WEEKPLAN_ID;
                iRCount = dal.UpdateWEEKPLAN(BussinessToDataAccess(weekplanEntity));
                wurgentdal.RemoveWEEKPLAN_URGENTByRID(weekplanEntity.WEEKPLAN_ID);
                woutdal.RemoveWEEKPLAN_OUTCOMEByRID(weekplanEntity.WEEKPLAN_ID);
                windal.RemoveWEEKPLAN_INCOMEByRID(weekplanEntity.WEEKPLAN_ID);
                wbdal.RemoveWEEKPLAN_BANKByRID(weekplanEntity.WEEKPLAN_ID);
            }

            // Rows with a nonzero GLIDE_NO are passed to UpdateeWEEKPLAN_BANKByGN and keep the
            // WEEKPLAN_ID they already carry. Rows with GLIDE_NO 0 are given this plan's ID. Both
            // kinds are then saved through the child BLL.
            foreach (WEEKPLAN_BANKEntity b in bankList)
            {
                if (b.GLIDE_NO != 0)
                {
                    wbdal.UpdateeWEEKPLAN_BANKByGN(b.GLIDE_NO);
                }
                else
                {
                    b.WEEKPLAN_ID = iWeekplanId;
                }
                // The bank save takes the counter by ref, while the other three child saves below
                // take it by out.
                wbBLL.UpdateWEEKPLAN_BANK(b, ref iRCount2);
            }
            foreach (WEEKPLAN_INCOMEEntity i in incomeList)
            {
                if (i.GLIDE_NO != 0)
                {
                    windal.UpdateeWEEKPLAN_INCOMEByGN(i.GLIDE_NO);
                }
                else
                {
                    i.WEEKPLAN_ID = iWeekplanId;
                }
                wiBLL.UpdateWEEKPLAN_INCOME(i, out iRCount2);
            }
            foreach (WEEKPLAN_OUTCOMEEntity o in outcomeList)
            {
                if (o.GLIDE_NO != 0)
                {
                    woutdal.UpdateeWEEKPLAN_OUTCOMEByGN(o.GLIDE_NO);
                }
                else
                {
                    o.WEEKPLAN_ID = iWeekplanId;
                }
                // Logs the plan ID and the request-pay IDs of each outcome row before it is saved.
                LogHelper.WriteLog(typeof(WEEKPLANBLL), "调用UpdateWEEKPLAN:传入参数weekplan_id=" + iWeekplanId + "&requestpay_id=" + o.REQUESTPAY_ID + "&requestpay_display_id=" + o.REQUESTPAY_DISPLAY_ID);
                woBLL.UpdateWEEKPLAN_OUTCOME(o, out iRCount2);
            }
            foreach (WEEKPLAN_URGENTEntity u in urgentList)
            {
                if (u.GLIDE_NO != 0)
                {
                    wurgentdal.UpdateeWEEKPLAN_URGENTByGN(u.GLIDE_NO);
                }
                else
                {
                    u.WEEKPLAN_ID = iWeekplanId;
                }
                // A remark longer than 500 characters is cut to its first 490 and given "...", so
                // a 600-character remark is stored as 493 characters.
                if(u.PAY_REMARK != null && u.PAY_REMARK.Length > 500)
                {
                    u.PAY_REMARK = u.PAY_REMARK.Substring(0, 490) + "...";
                }
                wblBLL.UpdateWEEKPLAN_URGENT(u, out iRCount2);
            }
            // The count returned comes only from the header insert or update.
            return iRCount;
        }

        /// <summary>
        /// 审批重置
        /// </summary>
        /// <returns>影响行数</returns>
        public int ApprovalWEEKPLANByID(int id, string k2_flag, string k2_time)
        {
            // Passes the flag and time strings through to the DAL and returns its affected-row
            // count.
            var dal = new WEEKPLANDAL();
            return dal.ApprovalWEEKPLANByID(id, k2_flag, k2_time);
        }

        /// <summary>
        /// Same as the three-argument overload, but flowId is also passed to the DAL.
        /// </summary>
        public int ApprovalWEEKPLANByID(int id, string k2_flag, string k2_time, string flowId)
        {
            var dal = new WEEKPLANDAL();
            return dal.ApprovalWEEKPLANByID(id, k2_flag, k2_time, flowId);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <returns>影响行数</returns>
        public int CreateWEEKPLAN(WEEKPLANEntity weekplanEntity )
        {
            var dal = new WEEKPLANDAL();
            // The entity's ID is always replaced with a new sequence value, and no child rows are
            // written.
            weekplanEntity.WEEKPLAN_ID = new WEEKPLANDAL().GetSequence();
            return dal.CreateWEEKPLAN(BussinessToDataAccess(weekplanEntity));
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns>成功返回删除行数，失败返回0</returns>
        public int RemoveWEEKPLAN(List<string> weekplan_idList)
        {
            // Child rows are deleted for each ID before the plan rows. Each ID is parsed with
            // int.Parse, so a non-numeric string throws before the plan rows are removed.
            if (weekplan_idList != null && weekplan_idList.Count > 0)
            {
                var wurgentdal = new WEEKPLAN_URGENTDAL();
                var woutdal = new WEEKPLAN_OUTCOMEDAL();
                var windal = new WEEKPLAN_INCOMEDAL();
                var wbdal = new WEEKPLAN_BANKDAL();
                foreach (string weekplan_id in weekplan_idList)
                {
                    wurgentdal.RemoveWEEKPLAN_URGENTByRID(int.Parse(weekplan_id));
                    woutdal.RemoveWEEKPLAN_OUTCOMEByRID(int.Parse(weekplan_id));
                    windal.RemoveWEEKPLAN_INCOMEByRID(int.Parse(weekplan_id));
                    wbdal.RemoveWEEKPLAN_BANKByRID(int.Parse(weekplan_id));
                }
            }
            // This runs even when the list is null or empty. What happens then is left to the DAL.
            return new WEEKPLANDAL().RemoveWEEKPLAN(weekplan_idList);
        }

        /// <summary>
        /// Returns the DAL's DataTable for the plan as is, without mapping it to an entity.
        /// </summary>
        public DataTable GetWEEKPLAN_K2ByID(int id)
        {
            WEEKPLANDAL dal = new WEEKPLANDAL();
            return dal.GetWEEKPLAN_K2ByID(id);
        }

        /// <summary>
        /// Like GetWEEKPLAN_K2ByID, this returns the DAL's DataTable unmapped.
        /// </summary>
        public DataTable GetWEEKPLAN_ECByID(int id)
        {
            WEEKPLANDAL dal = new WEEKPLANDAL();
            return dal.GetWEEKPLAN_ECByID(id);
        }

        public List<WEEKPLANEntity3> GetWEEKPLANTZByDate(string b_date ,string e_date)
        {
            WEEKPLANDAL dal = new WEEKPLANDAL();
            
            // The date-range result is converted to WEEKPLANEntity3 rows with DataTableToEntity.
            return dal.GetWEEKPLANTZByDate(b_date, e_date).DataTableToEntity<WEEKPLANEntity3>();
        }

        /// <summary>
        /// Returns 1 when every item is saved. It returns 0 when a rule is missing or a pay save
        /// fails, and -1 for an empty SUPPLY_SAP_ID or any exception. msg is set on each non-1
        /// result. Pays saved for earlier items are not undone when a later item stops the run.
        /// </summary>
        public int CreatePay(int weekplan_id,int oper_id,List<REQUESTPAYEntity3> requestpayList,ref string msg)
        {
            

            try
            {
                List<WEEKPLAN_CONDITION_DETAILEntity> wkdetailList = new List<WEEKPLAN_CONDITION_DETAILEntity>();
                //查找请款单的所有项目，检查是否已经配置自动生成规则，如果没有，则退出
                List<int> rOBJIds =   requestpayList.GroupBy(p=>p.OBJ_ID).Select(p=>p.Key).ToList();
                
                // Each distinct project must have at least one rule row. Otherwise the run stops
                // before any pay is written.
                foreach (var rOBJId in rOBJIds)
                {
                    List<WEEKPLAN_CONDITION_DETAILEntity> wkd = new WEEKPLAN_CONDITIONBLL().GetWEEKPLAN_CONDITIONByOBJID(rOBJId);
                    if (wkd == null || wkd.Count <= 0)
                    {
                        msg = "项目未配置自动生成规则，无法生成。项目ID：" + rOBJId;
                        return 0;
                    }
                    else
                    {
                        wkdetailList.AddRange(wkd);
                    }
                }

                // Loads the plan's request-pay records once. Each item is matched to one of them
                // by parsing its REQUEST_ID as an int.
                List<REQUESTPAYEntity> requestpaylist = new REQUESTPAYBLL().GetREQUESTPAYLstBYWPID(weekplan_id);
                foreach (var item in requestpayList)
                {
                    // Six rule keys are needed per item: JS_TYPE, PARTNER_UNIT, PARTNER_UNIT_CODE,
                    // BANK_ACCOUNT, PARTNER_CARD_NO and FUND_TYPE. If a key appears more than
                    // once, the first match wins. A missing key returns 0 with a message naming
                    // it.
                    var condition = wkdetailList.Where(p => p.OBJ_ID == item.OBJ_ID).ToList();
                    WEEKPLAN_CONDITION_DETAILEntity conditionEntity = new WEEKPLAN_CONDITION_DETAILEntity();
                    conditionEntity = condition.Where(p => p.CONDITION_KEY == "JS_TYPE").FirstOrDefault();
                    if (conditionEntity == null)
                    {
                        msg = "【结算方式】未配置，请先维护自动生成规则";
                        return 0;
                    }
                    string JS_TYPE = conditionEntity.CONDITION_VALUE;

                    conditionEntity = condition.Where(p => p.CONDITION_KEY == "PARTNER_UNIT").FirstOrDefault();
                    if (conditionEntity == null)
                    {
                        msg = "【实际付款单位】未配置，请先维护自动生成规则";
                        return 0;
                    }
                    string PARTNER_UNIT = conditionEntity.CONDITION_VALUE;

                    conditionEntity = condition.Where(p => p.CONDITION_KEY == "PARTNER_UNIT_CODE").FirstOrDefault();
                    if (conditionEntity == null)
                    {
                        msg = "【实际付款单位组织编码】未配置，请先维护自动生成规则";
                        return 0;
                    }
                    string PARTNER_UNIT_CODE = conditionEntity.CONDITION_VALUE;

                    conditionEntity = condition.Where(p => p.CONDITION_KEY == "BANK_ACCOUNT").FirstOrDefault();
                    if (conditionEntity == null)
                    {
                        msg = "【本方开户银行】未配置，请先维护自动生成规则";
                        return 0;
                    }
                    string BANK_ACCOUNT = conditionEntity.CONDITION_VALUE;

                    conditionEntity = condition.Where(p => p.CONDITION_KEY == "PARTNER_CARD_NO").FirstOrDefault();
                    if (conditionEntity == null)
                    {
                        msg = "【本方银行账户】未配置，请先维护自动生成规则";
                        return 0;
                    }
                    string PARTNER_CARD_NO = conditionEntity.CONDITION_VALUE;

                    conditionEntity = condition.Where(p => p.CONDITION_KEY == "FUND_TYPE").FirstOrDefault();
                    if (conditionEntity == null)
                    {
                        msg = "【资金类型】未配置，请先维护自动生成规则";
                        return 0;
                    }
                    string FUND_TYPE = conditionEntity.CONDITION_VALUE;

                    REQUESTPAYEntity reqentity = requestpaylist.Where(p => p.REQUESTPAY_ID == int.Parse(item.REQUEST_ID)).FirstOrDefault();
                    // An empty accounting-department value stops the run with -1, unlike the 0
                    // returned for missing rules.
                    if (string.IsNullOrEmpty(reqentity.SUPPLY_SAP_ID))
                    {
                        msg = "请款单：【" + reqentity.REQUESTPAY_DISPLAY_ID + "】生成付款单失败，原因：核算部门为空！";
                        
                        return -1;
                    }

                        // PAY_SUM is the amount left to pay: FEE 1000 with PAY_SUM 400 gives 600.
                        // DEPTCODE is the text before the first '|' in SUPPLY_SAP_ID, so
                        // "D01|Name" gives "D01". If there is no '|' or it is the first character,
                        // IndexOf gives -1 or 0 and DEPTCODE is empty. OPER_TIME is local time as
                        // 14 digits.
                        PAYEntity payentity = new PAYEntity()
                        {
                            PAY_ID = 0,
                            OBJ_ID = reqentity.OBJ_ID,
                            COMPANY_ID = reqentity.COMPANY_ID,
                            URGENT_FLAG = "0",
                            CONTRACT_REQUEST_FLAG = reqentity.NO_CONTRACT_FLAG,
                            REQUESTPAY_ID = reqentity.REQUESTPAY_ID,
                            ERP_FLAG = "1",
                            PARTNER_UNIT = PARTNER_UNIT,
                            BANK_ACCOUNT = BANK_ACCOUNT,
                            PARTNER_CARD_NO = PARTNER_CARD_NO,
                            FUND_TYPE = FUND_TYPE,
                            INOUT_ACCOUNT = reqentity.SZ_TYPE,
                            REMARK = reqentity.FKZY,
                            OPER_ID = oper_id,
                            OPER_TIME = DateTime.Now.ToString("yyyyMMddHHmmss"),
                            K2_FLAG = "0",
                            PAY_SUM = item.FEE - item.PAY_SUM,
                            HS_TYPE = reqentity.HS_TYPE,
                            HS_NAME = reqentity.HS_NAME,
                            JS_TYPE = JS_TYPE,
                            INOUT_NAME = reqentity.SZ_NAME,
                            PARTNER_UNIT_CODE = PARTNER_UNIT_CODE,
                            DEPTCODE = reqentity.SUPPLY_SAP_ID.IndexOf('|') > 0 ? reqentity.SUPPLY_SAP_ID.Split('|')[0] : "",
                            TAXRATE = reqentity.TAXRATE,
                            TAXAMOUNT = reqentity.TAXAMOUNT,
                            PAYMENT_TYPE_ID = item.PAYMENT_TYPE_ID.ToString()
                        };

                        // For card payment, the DK_ fields come from the first pay-type row, with
                        // partner unit stored as code and name joined by '|'. If no row is found,
                        // they stay unset.
                        if (item.PAYMENT_TYPE_NAME == "卡付")
                            {
                                List<REQUESTPAY_PAYTYPEEntity> typelist = new REQUESTPAY_PAYTYPEBLL().GetREQUESTPAY_PAYTYPEByTypeID(item.PAYMENT_TYPE_ID);
                                if (typelist != null && typelist.Count > 0)
                                {
                                    var type = typelist.FirstOrDefault();
                                    payentity.DK_PARTNER_UNIT = type.PARTNER_UNIT + "|" + type.PARTNER_UNIT_NAME;
                                    payentity.DK_BANK_ACCOUNT = type.BANK_ACCOUNT;
                                    payentity.DK_PARTNER_CARD_NO = type.PARTNER_CARD_NO;
                                }
                            }
                            

                        List<PURCHASEEntity> partList = new List<PURCHASEEntity>();
                        // For purchase requests, each line's pay amount is requested minus
                        // deducted, so DDBCQKJE 500 and DDBCKKJE 120 give DDBCFKJE 380. Other
                        // requests pass an empty list.
                        if (reqentity.ISPURCHASE == "1")
                        {
                            partList = new INFOBLL().GetPURCHASEByREQUESTPAYID(item.REQUEST_ID.ToString(), "");
                            foreach (PURCHASEEntity part in partList)
                            {
                                part.DDBCFKJE = part.DDBCQKJE - part.DDBCKKJE;
                            }
                        }


                  

                        // A result of zero or less stops the whole run at this item.
                        if (new PAYBLL().UpdatePAY(payentity, null, partList) <= 0)
                        {
                            msg = "请款单：【" + reqentity.REQUESTPAY_DISPLAY_ID + "】生成付款单失败,中断生成！";
                            return 0;
                        }
                    
                }

                // Reached only after every item has been saved.
                return 1;
            }
            catch (Exception ex)
            {
                // Any exception, including one from parsing or a lookup, is turned into -1 with
                // its message.
                msg = "处理异常，原因："+ex.Message;
                return -1;
            }

        }
        #endregion

        #region 转换函数

        /// <summary>
        /// 将数据存储类转换为实体类
        /// </summary>
        /// <param name="weekplan">数据存储类</param>
        /// <returns>实体类</returns>
        private WEEKPLANEntity DataAccessToBussiness(CostSys.DataAccess.Entities.CONTRACT.WEEKPLAN weekplan)
        {
            // Copies the stored fields one for one. OPER_NAME is not stored on the plan and is
            // looked up from the user table by OPER_ID.
            WEEKPLANEntity entity = new WEEKPLANEntity()
            {
                WEEKPLAN_ID = weekplan.WEEKPLAN_ID,
                WEEKPLAN_DISPLAY_ID = weekplan.WEEKPLAN_DISPLAY_ID,
                OBJ_ID = weekplan.OBJ_ID,
                COMPANY_ID = weekplan.COMPANY_ID,
                BEGIN_DATE = weekplan.BEGIN_DATE,
                END_DATE = weekplan.END_DATE,
                BANK_SAVE = weekplan.BANK_SAVE,
                PLAN_IN = weekplan.PLAN_IN,
                PLAN_OUT = weekplan.PLAN_OUT,
                LASTWEEK_PAID = weekplan.LASTWEEK_PAID,
                PLAN_BALANCE = weekplan.PLAN_BALANCE,
                OPER_ID = weekplan.OPER_ID,
                OPER_TIME = weekplan.OPER_TIME,
                K2_FLAG = weekplan.K2_FLAG,
                K2_TIME = weekplan.K2_TIME,
                OPER_NAME = new USERDAL().GetUSERByID(weekplan.OPER_ID).LOGIN_NAME,
                REMARK = weekplan.REMARK,
                WEEKPLAN_TYPE = weekplan.WEEKPLAN_TYPE

            };
            return entity;
        }
        /// <summary>
        /// 将实体类转换为数据存储类
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>数据存储类</returns>
        private CostSys.DataAccess.Entities.CONTRACT.WEEKPLAN BussinessToDataAccess(WEEKPLANEntity entity)
        {
            // Reverse of DataAccessToBussiness. OPER_NAME is not copied back because only the
            // stored fields are set.
            CostSys.DataAccess.Entities.CONTRACT.WEEKPLAN weekplan = new CostSys.DataAccess.Entities.CONTRACT.WEEKPLAN()
            {
                WEEKPLAN_ID = entity.WEEKPLAN_ID,
                WEEKPLAN_DISPLAY_ID = entity.WEEKPLAN_DISPLAY_ID,
                OBJ_ID = entity.OBJ_ID,
                COMPANY_ID = entity.COMPANY_ID,
                BEGIN_DATE = entity.BEGIN_DATE,
                END_DATE = entity.END_DATE,
                BANK_SAVE = entity.BANK_SAVE,
                PLAN_IN = entity.PLAN_IN,
                PLAN_OUT = entity.PLAN_OUT,
                LASTWEEK_PAID = entity.LASTWEEK_PAID,
                PLAN_BALANCE = entity.PLAN_BALANCE,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                REMARK = entity.REMARK,
                WEEKPLAN_TYPE = entity.WEEKPLAN_TYPE,
                K2_FLAG = entity.K2_FLAG,
                K2_TIME = entity.K2_TIME
            };
            return weekplan;
        }
        #endregion
    }
}
