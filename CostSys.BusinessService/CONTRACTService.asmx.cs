/*
 * Exposes withholding (扣款), pay-detail (付款到账号), settlement-bill (结算单) and payment (付款) records as
 * SOAP web methods, each a thin wrapper around a new BLL object. Every method runs the same
 * sequence: it checks the costHeader SOAP header with IsValid, logs the call, calls one BLL
 * method, then turns the outcome into a response. The response's resultCode is "1" for data or
 * affected rows, "0" for a null list or no rows, and "-1" for a rejected header or a caught
 * exception. Read methods return entity lists in resultData, Remove methods take comma-separated
 * ids, and Update methods return the glide_no set by the BLL. Calls share no state, since each
 * request builds its own response and BLL.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CostSys.BusinessService
{
    /// <summary>
    /// COST合同管理 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class CONTRACTService : System.Web.Services.WebService
    {


        /// <summary>
        /// 通过合同ID得到扣款列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_WITHHOLDList GetAllREQUESTPAY_WITHHOLDListCID(int contract_id)
        {
            // The response is created before anything else, so every exit path returns this same
            // typed envelope and never null. That includes the header rejection and the catch
            // block.
            var response = new REQUESTPAY_WITHHOLDList();
            // Created outside the try block, so an exception from this constructor is not turned
            // into resultCode "-1". It leaves the web method as a SOAP fault instead.
            REQUESTPAY_WITHHOLDBLL bll = new REQUESTPAY_WITHHOLDBLL();
            try
            {
                // IsValid takes this by ref and fills in the rejection reason. That reason is
                // copied to resultMsg when validation fails.
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    // A rejected header uses the same "-1" code as a caught exception. Callers can
                    // tell the two apart only by resultMsg, which carries errMsg on this path and
                    // is not assigned in the catch path.
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                // Logging happens only after the header check passes, so this method leaves no log
                // entry for rejected calls. Every method in the class logs under
                // typeof(BASService).
                LogHelper.WriteLog(typeof(BASService), "调用GetAllREQUESTPAY_WITHHOLDListCID:传入参数contract_id=" + contract_id.ToString());
                // A null list maps to "0". Any non-null list maps to "1", including an empty one,
                // so "1" with zero rows means the contract has no withholding records.
                List<REQUESTPAY_WITHHOLDEntity> list = bll.GetAllREQUESTPAY_WITHHOLDListCID(contract_id);
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                // Reached on both the "1" and "0" paths, so only the header-rejection path returns
                // text in resultMsg.
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The exception is logged and then swallowed. The caller gets resultCode "-1" with
                // no exception detail, and resultData is not assigned on this path.
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 通过扣款ID得到扣款信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_WITHHOLDList GetREQUESTPAY_WITHHOLDByID(int glide_no)
        {
            // Single-record lookups keep no BLL variable; the BLL is created inline where it is
            // called.
            var response = new REQUESTPAY_WITHHOLDList();
            try
            {
                var errMsg = "";
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAY_WITHHOLDByID:传入参数glide_no=" + glide_no.ToString());
                List<REQUESTPAY_WITHHOLDEntity> list = new List<REQUESTPAY_WITHHOLDEntity>();
                // The single entity is wrapped in a one-element list so the response uses the same
                // list-shaped envelope as the list queries. The list is created here, so the
                // non-null test below always passes. resultCode is "1" whenever the lookup does
                // not throw, and a null lookup result is carried as one null element.
                list.Add(new REQUESTPAY_WITHHOLDBLL().GetREQUESTPAY_WITHHOLDByID(glide_no));
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 通过请款ID得到扣款信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_WITHHOLDList GetREQUESTPAY_WITHHOLByRID(int requestpay_id)
        {
            var response = new REQUESTPAY_WITHHOLDList();
            try
            {
                var errMsg = "";
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAY_WITHHOLByRID:传入参数requestpay_id=" + requestpay_id.ToString());
                // This returns the BLL's list as is, unlike the by-ID lookup above. A null from
                // the BLL therefore reaches the else branch and reports "0".
                List<REQUESTPAY_WITHHOLDEntity> list = new REQUESTPAY_WITHHOLDBLL().GetREQUESTPAY_WITHHOLByRID(requestpay_id);
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 删除扣款数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_WITHHOLDQuery RemoveREQUESTPAY_WITHHOLD(string glide_nos)
        {
            // Remove methods return the Query envelope rather than a List envelope. Only
            // resultCode and resultMsg are set on it, never resultData.
            var response = new REQUESTPAY_WITHHOLDQuery();
            REQUESTPAY_WITHHOLDBLL bll = new REQUESTPAY_WITHHOLDBLL();
            try
            {
                var errMsg = "";
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveREQUESTPAY_WITHHOLD:传入参数glide_nos=" + glide_nos);
                // Splits on commas without trimming or dropping empty entries. "12,15" gives
                // ["12","15"], "12, 15" gives ["12"," 15"], and "" gives one empty string. A null
                // glide_nos throws here inside the try and comes back as "-1".
                List<string> lst = glide_nos.Split(',').ToList();
                // The BLL result is compared only against zero. Any positive value reports "1",
                // and zero or a negative value reports "0"; how many ids were actually removed
                // does not otherwise affect the response.
                if (bll.RemoveREQUESTPAY_WITHHOLD(lst) > 0)
                {
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 修改扣款数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_WITHHOLDQuery UpdateREQUESTPAY_WITHHOLD(REQUESTPAY_WITHHOLDEntity entity)
        {
            var response = new REQUESTPAY_WITHHOLDQuery();
            REQUESTPAY_WITHHOLDBLL bll = new REQUESTPAY_WITHHOLDBLL();
            // Starts at 0 because a ref argument must be definitely assigned before the call. The
            // BLL can overwrite it through the ref parameter.
            int glide_no = 0;
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                // Concatenation calls the entity's ToString, so what the log shows depends on the
                // entity type. A null entity concatenates as an empty string.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateREQUESTPAY_WITHHOLD:传入参数entity=" + entity);
                // Only a positive return copies glide_no into resultData. On the "0" path the
                // caller gets no glide_no, even if the BLL changed it.
                if (bll.UpdateREQUESTPAY_WITHHOLD(entity, ref glide_no) > 0)
                {
                    response.resultCode = "1";
                    // The Query response carries a single value instead of a list. Here that value
                    // is the integer glide_no taken from the ref parameter after the BLL call.
                    response.resultData = glide_no;
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 得到请款/标扣的付款到账号信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYDETAILList GetAllREQUESTPAY_PAYDETAILList()
        {
            var response = new REQUESTPAY_PAYDETAILList();
            // Same header-check, log, call and result-code sequence as the withholding methods,
            // applied to pay-detail entities.
            REQUESTPAY_PAYDETAILBLL bll = new REQUESTPAY_PAYDETAILBLL();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllREQUESTPAY_PAYDETAILList");
                // No filter, paging or limit is applied here. Every record the BLL yields is
                // returned in one response.
                List<REQUESTPAY_PAYDETAILEntity> list = bll.GetAllREQUESTPAY_PAYDETAILList();
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 通过合同得到对应的付款到账号信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYDETAILList GetAllREQUESTPAY_PAYDETAILListByCID(int contract_id)
        {
            var response = new REQUESTPAY_PAYDETAILList();
            REQUESTPAY_PAYDETAILBLL bll = new REQUESTPAY_PAYDETAILBLL();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllREQUESTPAY_PAYDETAILListByCID:传入参数contract_id=" + contract_id.ToString());
                // Filters pay-detail records by contract_id, mirroring
                // GetAllREQUESTPAY_WITHHOLDListCID. A null result reports "0" and an empty list
                // reports "1".
                List<REQUESTPAY_PAYDETAILEntity> list = bll.GetAllREQUESTPAY_PAYDETAILListByCID(contract_id);
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 通过请款/标扣ID得到付款信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYDETAILList GetREQUESTPAY_PAYDETAILByID(int glide_no)
        {
            var response = new REQUESTPAY_PAYDETAILList();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAY_PAYDETAILByID:传入参数glide_no=" + glide_no.ToString());
                List<REQUESTPAY_PAYDETAILEntity> list = new List<REQUESTPAY_PAYDETAILEntity>();
                // Same single-entity wrapping as the withholding lookup. The result code is "1"
                // whenever this call does not throw, whatever the BLL returns.
                list.Add(new REQUESTPAY_PAYDETAILBLL().GetREQUESTPAY_PAYDETAILByID(glide_no));
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// Fetches pay-detail records by rid. Unlike GetREQUESTPAY_PAYDETAILByID, it passes the
        /// BLL's result straight to resultData, so a null result reports "0".
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYDETAILList GetREQUESTPAY_PAYDETAIL_ByRID(int rid)
        {
            var response = new REQUESTPAY_PAYDETAILList();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAY_PAYDETAIL_ByRID:传入参数rid=" + rid.ToString());
                // The local takes whatever type the BLL method returns. It is assigned to
                // resultData, so that type has to match the envelope's list type.
                var list = new REQUESTPAY_PAYDETAILBLL().GetREQUESTPAY_PAYDETAILByRID(rid);
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 删除请款/标扣付款数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYDETAILQuery RemoveREQUESTPAY_PAYDETAIL(string glide_nos)
        {
            var response = new REQUESTPAY_PAYDETAILQuery();
            REQUESTPAY_PAYDETAILBLL bll = new REQUESTPAY_PAYDETAILBLL();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveREQUESTPAY_PAYDETAIL:传入参数glide_nos=" + glide_nos);
                // Same comma splitting as RemoveREQUESTPAY_WITHHOLD: no trimming, empty input
                // yields one empty id, and null input ends in "-1" through the catch.
                List<string> lst = glide_nos.Split(',').ToList();
                // Any positive count from the BLL reports "1"; zero or less reports "0".
                if (bll.RemoveREQUESTPAY_PAYDETAIL(lst) > 0)
                {
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 修改请款/标扣付款数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYDETAILQuery UpdateREQUESTPAY_PAYDETAIL(REQUESTPAY_PAYDETAILEntity entity)
        {
            var response = new REQUESTPAY_PAYDETAILQuery();
            REQUESTPAY_PAYDETAILBLL bll = new REQUESTPAY_PAYDETAILBLL();
            // Passed by ref to the BLL and returned as resultData only on a positive result. It
            // starts at 0 to satisfy definite assignment.
            int glide_no = 0;
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                // The entity is concatenated into the log through its ToString, and a null entity
                // logs as empty.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateREQUESTPAY_PAYDETAIL:传入参数entity=" + entity);
                if (bll.UpdateREQUESTPAY_PAYDETAIL(entity, ref glide_no) > 0)
                {
                    response.resultCode = "1";
                    // On success the caller receives the glide_no from the BLL, not the whole
                    // updated entity.
                    response.resultData = glide_no;
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 得到内外结算单数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PAY_BILLList GetAllPAY_BILLList()
        {
            var response = new PAY_BILLList();
            // The settlement-bill methods below follow the same sequence, with PAY_BILLList for
            // reads and PAY_BILLQuery for writes.
            PAY_BILLBLL bll = new PAY_BILLBLL();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllPAY_BILLList");
                // An unfiltered read of all settlement bills, with no limit applied here.
                List<PAY_BILLEntity> list = bll.GetAllPAY_BILLList();
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 通过ID得到内外结算单数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PAY_BILLList GetPAY_BILLByID(int glide_no)
        {
            var response = new PAY_BILLList();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetPAY_BILLByID:传入参数glide_no=" + glide_no.ToString());
                List<PAY_BILLEntity> list = new List<PAY_BILLEntity>();
                // The single bill is wrapped in a one-element list, so a lookup that does not
                // throw always reports "1".
                list.Add(new PAY_BILLBLL().GetPAY_BILLByID(glide_no));
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 通过请款ID得到内外结算单数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PAY_BILLList GetPAY_BILLByPID(int pid)
        {
            var response = new PAY_BILLList();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetPAY_BILLByPID:传入参数pid=" + pid.ToString());
                // Filters by pid, which this method's summary describes as the request-payment
                // (请款) id. The BLL's list is returned as is, so null reports "0".
                List<PAY_BILLEntity> list = new PAY_BILLBLL().GetPAY_BILLByPID(pid);
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 删除结算数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PAY_BILLQuery RemovePAY_BILL(string glide_nos)
        {
            var response = new PAY_BILLQuery();
            PAY_BILLBLL bll = new PAY_BILLBLL();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemovePAY_BILL:传入参数glide_nos=" + glide_nos);
                // The comma-separated ids are split as written. "7,8" becomes ["7","8"], and a
                // trailing comma as in "7," adds an empty entry.
                List<string> lst = glide_nos.Split(',').ToList();
                // Success is judged only by a positive return from the BLL.
                if (bll.RemovePAY_BILL(lst) > 0)
                {
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 修改结算数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PAY_BILLQuery UpdatePAY_BILL(PAY_BILLEntity entity)
        {
            var response = new PAY_BILLQuery();
            PAY_BILLBLL bll = new PAY_BILLBLL();
            // Initialized for the ref call. Its value after the call is returned only when the
            // update reports a positive result.
            int glide_no = 0;
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdatePAY_BILL:传入参数entity=" + entity);
                if (bll.UpdatePAY_BILL(entity, ref glide_no) > 0)
                {
                    response.resultCode = "1";
                    // resultData gets the glide_no set through the ref argument, so callers can
                    // read back the key of the affected settlement bill.
                    response.resultData = glide_no;
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 得到付款数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PAYList GetAllPAYList()
        {
            var response = new PAYList();
            // The payment methods below use PAYList for their results, except GetPAYByOID, which
            // uses PAYList2.
            PAYBLL bll = new PAYBLL();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllPAYList");
                // Returns every payment record from the BLL in one response, with no paging here.
                List<PAYEntity> list = bll.GetAllPAYList();
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 按合同得到付款数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PAYList GetPAYListByCID(int cid)
        {
            var response = new PAYList();
            PAYBLL bll = new PAYBLL();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetPAYListByCID 参数cid=" + cid.ToString());
                // The BLL's GetPAYByCID returns a list for contract id cid. Null reports "0" and
                // an empty list reports "1".
                List<PAYEntity> list = bll.GetPAYByCID(cid);
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 通过ID得到付款数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PAYList GetPAYByID(int pay_id)
        {
            var response = new PAYList();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetPAYByID:传入参数pay_id=" + pay_id.ToString());
                List<PAYEntity> list = new List<PAYEntity>();
                // The payment is wrapped in a one-element list, so resultCode is "1" whenever
                // GetPAYByID does not throw.
                list.Add(new PAYBLL().GetPAYByID(pay_id));
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }

        /// <summary>
        /// 按条件查询付款数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PAYList2 GetPAYByOID(string obj_id, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit)
        {
            // Uses PAYList2 and PAYEntity2 instead of PAYList and PAYEntity, so this query returns
            // a different entity shape from the other payment reads.
            var response = new PAYList2();
            try
            {
                var errMsg = ""; 
                //验证IP并授权调用
                if (!costHeader.IsValid(ref errMsg))
                {
                    response.resultCode = "-1";
                    response.resultMsg = errMsg;
                    return response;
                }
                // Only obj_id, pay_display_id and requestpay_display_id go into the log. k2_flag,
                // the two dates and unit reach the BLL but are not logged, and null strings
                // concatenate as empty.
                LogHelper.WriteLog(typeof(BASService), "调用GetPAYByOID:传入参数obj_id=" + obj_id + "&pay_display_id=" + pay_display_id + "&requestpay_display_id=" + requestpay_display_id);
                // All seven filters are passed on as unparsed strings. No format check on
                // k2_date_b or k2_date_e happens here, so a malformed date is not rejected by this
                // method.
                List<PAYEntity2> list = new PAYBLL().GetPAYByOID(obj_id, pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e,unit);
                if (list != null)
                {
                    response.resultData = list;
                    response.resultCode = "1";
                }
                else
                {
                    response.resultCode = "0";
                }
                // Cleared on both the data and no-data paths, so the query succeeds or reports "0"
                // without a message.
                response.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                response.resultCode = "-1";
            }

            return response;
        }
    }
}
