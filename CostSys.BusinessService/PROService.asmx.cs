/*
 * Exposes SOAP web methods that read, update, delete and import contract plan rows, and read and
 * save plan change requests, each handing the work to a BLL object created fresh for the call.
 * Every method runs the same sequence: validate the costHeader SOAP header, log the inputs, call
 * the BLL, then turn its list or row count into resultCode and resultMsg on a new response object.
 * A failed header check returns Error with the validator's message before any logging or data
 * access. Any exception inside the try block is logged and becomes Error with resultMsg left
 * unset, so callers get a coded response rather than a SOAP fault. The only state the methods
 * share is the costHeader field, which the ASMX runtime fills for each request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using CostSys.Business.Entities.PRO;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.BLL.PRO;
using COST_CONTRACT_PLANBLL = CostSys.Common.BLL.PRO.COST_CONTRACT_PLANBLL;


namespace CostSys.BusinessService
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PROService : System.Web.Services.WebService
    {
        /// <summary>
        /// The ASMX runtime fills this field from the incoming SOAP header because every web
        /// method's [SoapHeader("costHeader")] names it. The field must stay public, and renaming
        /// it without changing every attribute string breaks that binding. The initializer gives
        /// the field an instance before any header is read.
        /// </summary>
        public CostSoapHeader costHeader = new CostSoapHeader();

        /// <summary>
        /// 根据合同分类查询预算划分表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_detail_name"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public HYGHWHList GetCOST_CONTRACT_PLANByHY(int obj_id, string plan_detail_name)
        {
            // The response object is created first, so every exit path returns this same instance,
            // including the header rejection. Only the fields set along that path are filled.
            HYGHWHList result = new HYGHWHList();
            // The BLL is constructed outside the try block, so an exception from its constructor
            // is not turned into an Error code and reaches the caller as a SOAP fault.
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                // msg starts empty and is only read when validation fails.
                string msg = "";
                // IsValid reports the reason for rejection through the ref msg, which is copied
                // into resultMsg. The check runs before logging, so a rejected call leaves no
                // parameter log entry.
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTRACT_PLANByHY:传入参数obj_id=" + obj_id + ";plan_detail_name=" + plan_detail_name);
                List<HYGHWHEntity> lst = bll.GetCOST_CONTRACT_PLANByHY(obj_id, plan_detail_name);
                // Each returned row gets a fresh FTLst, filled by a second BLL call keyed on the
                // row's PLAN_DETAIL_ID, obj_id converted to a string, and the row's TYPE. A result
                // of 20 rows therefore costs 21 BLL calls in total.
                foreach (var item in lst)
                {
                    item.FTLst = new List<YT_ACCOUNTEntity>();
                    item.FTLst.AddRange(bll.GetFTLstByHYGH(item.PLAN_DETAIL_ID, obj_id.ToString(), item.TYPE));
                }
                // A non-null list counts as Success even when it is empty; only a null list maps
                // to NoData.
                if (lst != null)
                {
                    result.resultData = lst;
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = CstResultCode.NoData;
                }
                // resultMsg is cleared on both the Success and NoData paths; the catch below does
                // not touch it.
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The exception goes only to the log; the response carries just the Error code,
                // with no detail of the failure.
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;

        }

        /// <summary>
        /// 根据合同分类ID查询合同内容Service
        /// </summary>
        /// <param name="obj_id"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public HYGHWHList GetCOST_CONTRACT_PLAN_HT(int obj_id)
        {
            HYGHWHList result = new HYGHWHList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTRACT_PLAN_HT:传入参数obj_id=" + obj_id);
                List<HYGHWHEntity> lst = bll.GetCOST_CONTRACT_PLAN_HT(obj_id);
                // The rows are returned exactly as the BLL built them, with no per-row FTLst
                // lookup, unlike GetCOST_CONTRACT_PLANByHY. An empty but non-null list is still
                // Success.
                if (lst != null)
                {
                    result.resultData = lst;
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = CstResultCode.NoData;
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;

        }

        /// <summary>
        /// 根据合同名称查询预算划分表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="plan_detail_name"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public HYGHWHQuery GetHYGHWHByHYMC(int obj_id, int account_id, string plan_detail_name)
        {
            // This response type carries only a code and a message here; no data is attached on
            // any path.
            HYGHWHQuery result = new HYGHWHQuery();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetHYGHWHByHYMC:传入参数plan_detail_name=" + plan_detail_name);
                // cnt is the integer the BLL returns for this name within obj_id and account_id.
                int cnt = bll.GetHYGHWHByHYMC(obj_id, account_id, plan_detail_name);
                // This mapping runs the opposite way from the update methods below. A positive
                // count, say 3, yields the literal code "0", while a count of 0 or below yields
                // Success. Callers must read the two codes accordingly.
                if (cnt > 0)
                {
                    result.resultCode = "0";
                }
                else
                {
                    result.resultCode = CstResultCode.Success;
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;

        }

        /// <summary>
        /// 修改合约划分表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="lst"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public HYGHWHQuery UpdateHYGHWH(int obj_id, List<HYGHWHEntity> lst)
        {
            HYGHWHQuery result = new HYGHWHQuery();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(PROService), "调用UpdateHYGHWH:传入参数obj_id=" + obj_id);
                // The whole list goes to the BLL in a single call. A positive return, for example
                // 5, gives Success, and 0 or a negative value gives the literal code "0".
                int cnt = bll.UpdateHYGHWH(obj_id, lst);
                if (cnt > 0)
                {
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;

        }

        /// <summary>
        /// 删除合约划分表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_detail_id"></param>
        /// <param name="account_id"></param>
        /// <param name="cost_sum"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public HYGHWHQuery DeleteHYGHWH(int obj_id, int plan_detail_id, int account_id, double cost_sum)
        {
            HYGHWHQuery result = new HYGHWHQuery();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(PROService), "调用DeleteHYGHWH:传入参数plan_detail_id=" + plan_detail_id);
                // All four values, including cost_sum, are passed to the BLL unchanged. A positive
                // return is Success, and 0 or less becomes "0".
                int cnt = bll.DeleteHYGHWH(obj_id, plan_detail_id, account_id, cost_sum);
                if (cnt > 0)
                {
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;

        }

        /// <summary>
        /// 根据合约规划ID查询合同内容
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_detail_id"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public HYGHWHList GetCOST_CONTRACT_PLAN_HTBYKM(int obj_id, string plan_detail_id)
        {
            HYGHWHList result = new HYGHWHList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTRACT_PLAN_HTBYKM:传入参数obj_id=" + obj_id + ";plan_detail_id=" + plan_detail_id);
                // Here plan_detail_id arrives as a string, whereas DeleteHYGHWH takes it as an
                // int. It is passed to the BLL as received.
                List<HYGHWHEntity> lst = bll.GetCOST_CONTRACT_PLAN_HTBYKM(obj_id, plan_detail_id);
                // As in the other list queries, only a null list becomes NoData.
                if (lst != null)
                {
                    result.resultData = lst;
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = CstResultCode.NoData;
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;
        }

        /// <summary>
        /// 导入合约规划明细
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_id"></param>
        /// <param name="oper_id"></param>
        /// <param name="lst"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public HYGHWHQuery ImportHYGHWH(int obj_id, int plan_id, int oper_id, List<HYGHWHEntity> lst)
        {
            HYGHWHQuery result = new HYGHWHQuery();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(PROService), "调用UpdateHYGHWH:传入参数obj_id=" + obj_id);
                // obj_id, plan_id, oper_id and the row list go to the BLL together. The same
                // positive-count rule used by UpdateHYGHWH decides between Success and "0".
                int cnt = bll.ImportHYGHWH(obj_id, plan_id, oper_id, lst);
                if (cnt > 0)
                {
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;
        }


        /// <summary>
        /// 根据条件查询变更申请记录
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="oper_name"></param>
        /// <param name="k2_flag"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_C_PLAN_CHANGEList GetPLAN_CHANGELstByParam(int obj_id, string oper_name, string k2_flag,
            string beginDate, string endDate)
        {
            COST_C_PLAN_CHANGEList result = new COST_C_PLAN_CHANGEList();
            COST_C_PLAN_CHANGEBLL bll = new COST_C_PLAN_CHANGEBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetPLAN_CHANGELstByParam");
                // The filter strings, including both date bounds, are passed through as received;
                // this method does not parse or check them.
                List<COST_C_PLAN_CHANGEEntity> lst = bll.GetPLAN_CHANGELstByParam(obj_id, oper_name, k2_flag, beginDate, endDate);
                if (lst != null)
                {
                    result.resultData = lst;
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = CstResultCode.NoData;
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;
        }

        /// <summary>
        /// 根据条件查询变更申请记录
        /// </summary>
        /// <param name="change_id"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_C_PLAN_CHANGEList GetPLAN_CHANGEByID(int change_id)
        {
            COST_C_PLAN_CHANGEList result = new COST_C_PLAN_CHANGEList();
            COST_C_PLAN_CHANGEBLL bll = new COST_C_PLAN_CHANGEBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetPLAN_CHANGELstByID");
                // The change records come back as a list even though a single change_id is
                // requested.
                List<COST_C_PLAN_CHANGEEntity> lst = bll.GetPLAN_CHANGEByID(change_id);
                if (lst != null)
                {
                    // Only the first record gets DETAILLst, which is loaded by a separate detail
                    // BLL using the same change_id. Any further records in the list are left
                    // without this detail lookup.
                    lst[0].DETAILLst = new List<COST_C_PLAN_CHANGE_DETAILEntity>();
                    lst[0].DETAILLst = new COST_C_PLAN_CHANGE_DETAILBLL().GetPLAN_CHANGEDETAILByID(change_id);
                    result.resultData = lst;
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = CstResultCode.NoData;
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;
        }

        /// <summary>
        /// 保存合约规划变更申请
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="lst"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_C_PLAN_CHANGEQuery SavePLAN_CHANGE(COST_C_PLAN_CHANGEEntity entity, List<COST_C_PLAN_CHANGE_DETAILEntity> lst)
        {
            COST_C_PLAN_CHANGEQuery result = new COST_C_PLAN_CHANGEQuery();
            COST_C_PLAN_CHANGEBLL bll = new COST_C_PLAN_CHANGEBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(PROService), "调用SavePLAN_CHANGE:传入参数entity=" + entity.CHANGE_REASON);
                // The change header entity and its detail list are handed to the BLL together in
                // one insert call. A positive return is Success; otherwise the code is the literal
                // "0", and no data is returned.
                int cnt = bll.InsertCOST_C_PLAN_CHANGE(entity, lst);
                if (cnt > 0)
                {
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;

        }

        /// <summary>
        /// 获取合约规划变更表
        /// </summary>
        /// <param name="obj_id">变更ID</param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_C_PLAN_CHANGE_DETAILList GetPLAN_CHANGE_DETAILLst(int obj_id)
        {
            COST_C_PLAN_CHANGE_DETAILList result = new COST_C_PLAN_CHANGE_DETAILList();
            COST_C_PLAN_CHANGE_DETAILBLL bll = new COST_C_PLAN_CHANGE_DETAILBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetPLAN_CHANGE_DETAILLst");
                // These rows come back without any FT_LST lookup, unlike the rows from
                // GetPLAN_DETAILLstByCID below.
                List<COST_C_PLAN_CHANGE_DETAILEntity> lst = bll.GetPLAN_CHANGEDETAILLst(obj_id);
                if (lst != null)
                {
                    result.resultData = lst;
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = CstResultCode.NoData;
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;
        }

        /// <summary>
        /// 获取合约规划变更前的数据
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="obj_id"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_C_PLAN_CHANGE_DETAILList GetPLAN_DETAILLstByCID(int contract_id, int obj_id)
        {
            // Both contract_id and obj_id go to the main lookup, but only contract_id is reused
            // for the per-row lookups below.
            COST_C_PLAN_CHANGE_DETAILList result = new COST_C_PLAN_CHANGE_DETAILList();
            COST_C_PLAN_CHANGE_DETAILBLL bll = new COST_C_PLAN_CHANGE_DETAILBLL();

            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = CstResultCode.Error;
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetPLAN_CHANGE_DETAILLst");
                List<COST_C_PLAN_CHANGE_DETAILEntity> lst = bll.GetPLAN_DETAILLstByCID(contract_id, obj_id);
                if (lst != null)
                {
                    // For each detail row, FT_LST is replaced with a new list filled by
                    // GetFTLstByHYGH, keyed on contract_id and the row's PLAN_DETAIL_ID. A 10-row
                    // result makes 11 BLL calls. The loop sits inside the null check, so a null
                    // list goes straight to NoData.
                    foreach (var item in lst)
                    {
                        item.FT_LST = new List<YT_ACCOUNTEntity>();
                        item.FT_LST.AddRange(bll.GetFTLstByHYGH(contract_id, item.PLAN_DETAIL_ID));
                    }
                    result.resultData = lst;
                    result.resultCode = CstResultCode.Success;
                }
                else
                {
                    result.resultCode = CstResultCode.NoData;
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                result.resultCode = CstResultCode.Error;
            }
            return result;
        }

    }
}
