/*
 * Exposes contract-related records through ASMX SOAP web methods: payment requests and their
 * detail lines, purchase lists, allotments, contract plans and SXFYQR records. Each method builds
 * an empty response object and, in most methods, first checks the shared costHeader with IsValid.
 * It then logs the call, passes the arguments to a business-layer object, and turns the outcome
 * into a string resultCode. The codes are "1" for a returned list (for the SXFYQR lists, a
 * non-empty one), a positive count or a positive write result; "0" for a null, empty or
 * non-positive outcome; and "-1" for a rejected header or an exception raised inside the try
 * block. The methods share no state beyond costHeader, and each call builds its own business-layer
 * instance, so calls can arrive in any order.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;

namespace CostSys.BusinessService
{
    using CostSys.Common.BLL;


    /// <summary>
    /// Summary description for CONTRACTService
    /// </summary>
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        /// <summary>
        /// SOAP header bound to every method marked [SoapHeader("costHeader")]; ASP.NET matches the
        /// attribute's string to this member name, so renaming the field breaks the binding. It
        /// starts as a new instance so it is not null before binding, and IsValid on it decides
        /// whether a call goes on.
        /// </summary>
        public CostSoapHeader costHeader = new CostSoapHeader();

        /// <summary>
        /// Returns the payment-request rows for one numeric id wrapped in a REQUESTPAY_HRList. A
        /// non-null list, even an empty one, counts as success, so "1" does not promise that a row
        /// was found.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_HRList GetREQUESTPAY_HRByID(int _id)
        {
            // Built before the try block so that the catch can still set resultCode on it and the
            // same object is returned on every path.
            REQUESTPAY_HRList retList = new REQUESTPAY_HRList();
            try
            {
                // 验证soap头
                string strError = "";
                // IsValid fills strError through ref; on failure that text becomes resultMsg and
                // the method returns before any logging or database work. For example, a call
                // whose header fails validation gets resultCode "-1" with the validator's message.
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetREQUESTPAY_HRByID:传入参数_id=" + _id.ToString());
                REQUESTPAY_HRBLL bll = new REQUESTPAY_HRBLL();
                // The BLL decides what null means; only null maps to "0", while an empty list maps
                // to "1" with no rows.
                List<REQUESTPAY_HREntity> list = bll.GetREQUESTPAY_HRByID(_id);
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported only through resultCode "-1"; resultMsg is
                // not set here, so the caller gets no error text.
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
        /// <summary>
        /// Deletes one payment request whose id arrives as a string. The business object is created
        /// outside the try block, so an exception from its constructor is not turned into "-1" but
        /// reaches the SOAP layer.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_HRQuery RemoveREQUESTPAY_HR(string id)
        {
            REQUESTPAY_HRQuery retList = new REQUESTPAY_HRQuery();
            REQUESTPAY_HRBLL bll = new REQUESTPAY_HRBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveREQUESTPAY_HR:传入参数id=" + id);
                // int.Parse throws for null, empty or non-numeric text such as "12a"; the catch
                // below then returns "-1". A parsed id passes to the BLL, and only a positive
                // return value gives "1", so zero or a negative value gives "0".
                if (bll.RemoveREQUESTPAY_HR(int.Parse(id)) > 0)
                {
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        /// <summary>
        /// Writes the fields of the supplied entity back through the BLL, with the same result
        /// mapping as the removal above.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_HRQuery UpdateREQUESTPAY_HR(REQUESTPAY_HREntity entity)
        {
            REQUESTPAY_HRQuery retList = new REQUESTPAY_HRQuery();
            REQUESTPAY_HRBLL bll = new REQUESTPAY_HRBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                // The log line reads entity.REQUESTPAY_ID, so a null entity throws here, before
                // the update runs, and the catch reports "-1".
                LogHelper.WriteLog(typeof(BASService), "调用UpdateREQUESTPAY_HR:传入参数id=" + entity.REQUESTPAY_ID.ToString()); 
                // A positive return from UpdateREQUESTPAY_HR gives "1"; zero or less gives "0".
                // Nothing else about the update is passed back to the caller.
                if (bll.UpdateREQUESTPAY_HR(entity) > 0)
                {
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        /// <summary>
        /// Lists the detail lines of one payment request, whose id comes in as a string. The method
        /// does not call costHeader.IsValid and goes straight to logging and the lookup.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_DETAIL_HRList GetREQUESTPAY_DETAIL_HRList(string requestpay_id)
        {
            REQUESTPAY_DETAIL_HRList retList = new REQUESTPAY_DETAIL_HRList();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAY_DETAIL_HRList:传入参数requestpay_id=" + requestpay_id);
                REQUESTPAY_HRBLL bll = new REQUESTPAY_HRBLL();
                // The string id is parsed before the BLL call, so text that is not a valid int
                // makes int.Parse throw and ends in "-1" rather than an empty result. A null list
                // gives "0"; any other list, empty or not, gives "1".
                List<REQUESTPAY_DETAIL_HREntity> list = bll.GetREQUESTPAY_DETAIL_HRListByID(int.Parse(requestpay_id));
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        /// <summary>
        /// Reports on one detail line by id, using the same header check and the same shape of
        /// response as the other detail methods.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_DETAIL_HRList GetREQUESTPAY_DETAIL_HRByID(int requestpay_detail_id)
        {
            REQUESTPAY_DETAIL_HRList retList = new REQUESTPAY_DETAIL_HRList();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetREQUESTPAY_DETAIL_HRByID:传入参数requestpay_detail_id=" + requestpay_detail_id.ToString());
                List<REQUESTPAY_DETAIL_HREntity> list = null;
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
        /// <summary>
        /// Deletes one detail line by string id, parsed with int.Parse inside the try block so that
        /// bad text yields "-1".
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_DETAIL_HRQuery RemoveREQUESTPAY_DETAIL_HR(string id)
        {
            REQUESTPAY_DETAIL_HRQuery retList = new REQUESTPAY_DETAIL_HRQuery();
            REQUESTPAY_HRBLL bll = new REQUESTPAY_HRBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveREQUESTPAY_DETAIL_HR:传入参数id=" + id);
                // The removal goes through REQUESTPAY_HRBLL, the same business class as the header
                // rows, and a positive return means success.
                if (bll.RemoveREQUESTPAY_DETAIL_HR(int.Parse(id)) > 0)
                {
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        /// <summary>
        /// Updates one detail line from the supplied entity; the header check runs first, and the
        /// entity is read only after the check passes.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_DETAIL_HRQuery UpdateREQUESTPAY_DETAIL_HR(REQUESTPAY_DETAIL_HREntity entity)
        {
            REQUESTPAY_DETAIL_HRQuery retList = new REQUESTPAY_DETAIL_HRQuery();
            REQUESTPAY_HRBLL bll = new REQUESTPAY_HRBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateREQUESTPAY_DETAIL_HR:传入参数id=" + entity.REQUESTPAY_DETAIL_ID.ToString());
                // A null entity throws at the REQUESTPAY_DETAIL_ID read in the log line just
                // above, so the update is never attempted and the caller sees "-1".
                if (bll.UpdateREQUESTPAY_DETAIL_HR(entity) > 0)
                {
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
         
        #region PURCHASE
        /***********************************PURCHASE**************************************/
        [SoapHeader("costHeader")]
        [WebMethod]
        public PURCHASEList GetPURCHASEList(string purchase_id, string partner_unit, string purchaser, string obj_id,bool ISPREPAID)
        {
            // Searches purchase records by several optional filters plus a prepaid flag, through
            // INFOBLL. No header check is made before the query.
            PURCHASEList retList = new PURCHASEList();
            try
            {
                // The filters are concatenated into the log text as given, so a null string
                // argument shows up as nothing in the message and does not throw here.
                LogHelper.WriteLog(typeof(BASService), "调用GetPURCHASEList:传入参数ISPREPAID=" + ISPREPAID.ToString() + "&;purchase_id=" + purchase_id + "&partner_unit=" + partner_unit + "&purchaser=" + purchaser + "&obj_id=" + obj_id);
                INFOBLL bll = new INFOBLL();
                // The filters and the flag go to INFOBLL unchanged; how empty or null filters
                // narrow the search is up to the BLL. A null result gives "0", and any other list
                // gives "1".
                List<PURCHASEEntity> list = bll.GetPURCHASEList(purchase_id, partner_unit, purchaser, obj_id,ISPREPAID);
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        /// <summary>
        /// Same search as GetPURCHASEList, but keyed on a contract display id instead of a purchase
        /// id. Its log line still names GetPURCHASEList, so log searches by method name will mix
        /// the two.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PURCHASEList GetPURCHASEListByContract(string contract_display_id, string partner_unit, string purchaser, string obj_id,bool ISPREPAID)
        {
            PURCHASEList retList = new PURCHASEList();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetPURCHASEList:传入参数ISPREPAID=" + ISPREPAID.ToString() + "&;contract_display_id=" + contract_display_id + "&partner_unit=" + partner_unit + "&purchaser=" + purchaser + "&obj_id=" + obj_id);
                INFOBLL bll = new INFOBLL();
                // The arguments keep their order: contract id, partner unit, purchaser, object id,
                // flag. Reordering them here would silently search on the wrong columns, because
                // most are strings.
                List<PURCHASEEntity> list = bll.GetPURCHASEListByContract(contract_display_id, partner_unit, purchaser, obj_id,ISPREPAID);
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        /// <summary>
        /// Looks up purchases by purchase id together with an object id. It returns a PURCHASEList,
        /// so the caller gets a list even when it expects one record.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PURCHASEList GetPURCHASEByID(string purchase_id, string obj_id)
        {
            PURCHASEList retList = new PURCHASEList();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetPURCHASEByID:传入参数purchase_id=" + purchase_id + "&obj_id=" + obj_id);
                INFOBLL bll = new INFOBLL();
                // Null from the BLL gives "0", and a non-null list gives "1" whatever its length.
                List<PURCHASEEntity> list = bll.GetPURCHASEByID(purchase_id, obj_id);
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
          
        /// <summary>
        /// Returns the purchases linked to one payment request. The log message names
        /// GetPURCHASEByID, not this method.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PURCHASEList GetPURCHASEByREQUESTPAYID(string requestpay_id)
        {
            PURCHASEList retList = new PURCHASEList();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetPURCHASEByID:传入参数requestpay_id=" + requestpay_id);
                INFOBLL bll = new INFOBLL();
                // The request id stays a string and is passed on without parsing. Unlike the
                // numeric lookups above, non-numeric text therefore does not fail at this layer.
                List<PURCHASEEntity> list = bll.GetPURCHASEByREQUESTPAYID(requestpay_id, "");
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
        /// <summary>
        /// Returns the purchases linked to one payment id, built the same way as the request-id
        /// lookup above.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PURCHASEList GetPURCHASEByPAYID(string pay_id)
        {
            PURCHASEList retList = new PURCHASEList();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetPURCHASEByID:传入参数pay_id=" + pay_id);
                INFOBLL bll = new INFOBLL();
                // The pay id is passed through as a string, as in GetPURCHASEByREQUESTPAYID, with
                // the same fixed second argument.
                List<PURCHASEEntity> list = bll.GetPURCHASEByPAYID(pay_id, "");
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
        /// <summary>
        /// Looks up order records by the ddh value and object id through CGDDBLL. It maps them onto
        /// the same PURCHASEList response used by the other purchase queries.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PURCHASEList GetCGDDListByDDH(string ddh, string obj_id)
        {
            PURCHASEList retList = new PURCHASEList();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetCGDDListByDDH:传入参数ddh=" + ddh);
                CGDDBLL bll = new CGDDBLL();
                // The BLL returns PURCHASEEntity items, so callers can handle this result the same
                // way as the INFOBLL purchase lists. obj_id is passed on but does not appear in
                // the log line.
                List<PURCHASEEntity> list = bll.GetCGDDListByDDH(ddh, obj_id);
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
            
        }
  
        #endregion

        #region ALLOT
        
        /// <summary>
        /// Lists allotment rows for a numeric contract id. There is no header check, so the only
        /// failure code comes from exceptions.
        /// </summary>
        [SoapHeader("costHeader")]
         [WebMethod]
        public ALLOTList GetALLOTList(int contract_id)
        {
            ALLOTList retList = new ALLOTList();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetALLOTList:传入参数contract_id=" + contract_id.ToString());
                ALLOTBLL bll = new ALLOTBLL();
                // A null list gives "0", and any other list gives "1".
                List<ALLOTEntity> list = bll.GetALLOTList(contract_id);
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
        
        /// <summary>
        /// Deletes one allotment by string id after the header check. The id is parsed inside the
        /// try block, so bad input returns "-1".
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ALLOTQuery RemoveALLOT(string id)
        {
            ALLOTQuery retList = new ALLOTQuery();
            ALLOTBLL bll = new ALLOTBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveALLOT:传入参数id=" + id);
                // A positive BLL return gives "1". For example, an id of "7" that the BLL reports
                // as removed with a return of 1 yields "1", while a return of 0 yields "0".
                if (bll.RemoveALLOT(int.Parse(id)) > 0)
                {
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;

        }
        
        /// <summary>
        /// Creates allotment rows for one contract from the supplied list in a single BLL call. The
        /// result is one code for the whole batch, with no per-item outcome.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ALLOTQuery CreateALLOT(int contract_id,List<ALLOTEntity> lst)
        {
            ALLOTQuery retList = new ALLOTQuery();
            ALLOTBLL bll = new ALLOTBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用CreateALLOT:传入参数CONTRACT_ID=" + contract_id.ToString());
                // The list is passed through without a null or empty check here; whether an empty
                // or null lst returns 0 or throws depends on ALLOTBLL. A positive return gives
                // "1", and anything else gives "0".
                if (bll.CreateALLOT(contract_id,lst) > 0)
                {
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;

            
        }
        

        #endregion

        #region HTPLAN(合同表规划)

        /// <summary>
        /// Loads the plan rows for a contract, filtered by source_flag and obj_id, after the header
        /// check.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PLANList3 GetHTPLANByCID(int contract_id,string source_flag, int obj_id)
        {
            PLANList3 retList = new PLANList3();

            PLAN_NEWBLL bll = new PLAN_NEWBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetHTPLANByCID:传入参数contract_id=" + contract_id.ToString()+ "&source_flag="+source_flag);
                List<PLANEntity3> list = new List<PLANEntity3>();
                    // The empty list built on the line above is replaced by the BLL result, so a
                    // null from GetHTPlanByCID still reaches the null test and gives "0".
                    list = bll.GetHTPlanByCID(contract_id, source_flag,obj_id);
                if (list != null)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
         
        /// <summary>
        /// Saves the supplied plan rows for a contract whose id arrives as a string. Only one code
        /// comes back for the whole save.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public NEW_PLANQuery UpdateHTPLAN(string contract_id,List<NEW_PLANEntity> list,int obj_id)
        {
            NEW_PLANQuery retList = new NEW_PLANQuery();
            PLAN_NEWBLL bll = new PLAN_NEWBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdateHTPLAN:传入参数contract_id="+contract_id);

                // resultMsg is tested on the freshly built response object, which nothing earlier
                // in this method writes to, so the save runs only when that field starts out null
                // or empty.
                if (string.IsNullOrEmpty(retList.resultMsg))
                {
                    // SavePLAN receives the contract id as a string, together with the list and
                    // obj_id. A positive return gives "1", and zero or less gives "0".
                    if (bll.SavePLAN( contract_id,  list, obj_id) > 0)
                    {
                        retList.resultCode = "1";
                    }
                    else
                    {
                        retList.resultCode = "0";
                    }
                    retList.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        
        #endregion

        #region [CONTRACT_SXFYQR]合同工程签证（物资增加） 

        /// <summary>
        /// Returns one page of SXFYQR records matching the given filters, after the header check.
        /// pageIndex and pageSize are passed to the BLL, which applies the paging.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTRACT_SXFYQRList GetCONTRACT_SXFYQRLst(int obj_id, string contract_display_id, string contract_change_display_id, string contact_display_id, string change_unit, string wf_state,  string date_begin, string date_end, string user_id,int pageIndex,int pageSize)
        {
            CONTRACT_SXFYQRList retList = new CONTRACT_SXFYQRList();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTRACT_SXFYQRLst");
                // A new CONTRACT_SXFYQRBLL is built inline for this single call. The log line
                // above records only the method name and none of the filter values.
                List<CONTRACT_SXFYQREntity> list = new CONTRACT_SXFYQRBLL().GetCONTRACT_SXFYQRLst(obj_id,   contract_display_id, contract_change_display_id,  contact_display_id,  change_unit,  wf_state,  date_begin,  date_end, user_id,pageIndex,pageSize);
                // Unlike most lists in this class, an empty result counts as "0" here, not "1".
                // For example, a page past the last record returns an empty list and gives "0"
                // with no resultData.
                if (list != null && list.Count>0)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        /// <summary>
        /// Returns SXFYQR records for the TZ query, using a shorter filter set than the paged list:
        /// no state, date range, user or paging arguments.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTRACT_SXFYQRList GetCONTRACT_SXFYQR_TZLst(int obj_id, string contract_display_id, string contract_change_display_id, string contact_display_id, string change_unit)
        {
            CONTRACT_SXFYQRList retList = new CONTRACT_SXFYQRList();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTRACT_SXFYQR_TZLst");
                List<CONTRACT_SXFYQREntity> list = new CONTRACT_SXFYQRBLL().GetCONTRACT_SXFYQR_TZLst(obj_id, contract_display_id, contract_change_display_id, contact_display_id, change_unit);
                // As in the paged list, both a null and an empty list give "0", so "1" here means
                // at least one record came back.
                if (list != null && list.Count > 0)
                {
                    retList.resultData = list;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        /// <summary>
        /// Counts the SXFYQR records matching the paged list's filters, without pageIndex and
        /// pageSize. Callers can pair it with GetCONTRACT_SXFYQRLst to work out the number of
        /// pages.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTRACT_SXFYQRQuery GetCONTRACT_SXFYQR_COUNT(int obj_id, string contract_display_id, string contract_change_display_id, string contact_display_id, string change_unit, string wf_state, string date_begin, string date_end, string user_id)
        {
            CONTRACT_SXFYQRQuery retList = new CONTRACT_SXFYQRQuery();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTRACT_SXFYQR_COUNT");
                // The count comes back as a plain int, and its filters match those of the paged
                // list in the same order.
                int iCount = new CONTRACT_SXFYQRBLL().GetCONTRACT_SXFYQR_COUNT(obj_id, contract_display_id, contract_change_display_id, contact_display_id, change_unit, wf_state, date_begin, date_end, user_id);
                // resultData is set only when the count is positive. A count of 0 gives "0" and
                // leaves resultData unset, so callers must read "0" as no records rather than
                // reading resultData.
                if (iCount > 0)
                {
                    retList.resultData = iCount;
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
        
        
        /// <summary>
        /// Updates one SXFYQR record from the supplied entity after the header check. The log text
        /// names SaveCONTRACT_SXFYQR and reads CONTRACT_CONTACT_ID, so a null entity throws there
        /// and gives "-1".
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTRACT_SXFYQRQuery UpdateCONTRACT_SXFYQR(CONTRACT_SXFYQREntity entity)
        {
            CONTRACT_SXFYQRQuery retList = new CONTRACT_SXFYQRQuery();
            CONTRACT_SXFYQRBLL bll = new CONTRACT_SXFYQRBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用SaveCONTRACT_SXFYQR:传入参数CONTRACT_CONTACT_ID=" + entity.CONTRACT_CONTACT_ID.ToString());

                // n is handed to the BLL by ref; after the call the method reads only the BLL's
                // return value.
                int n = 0;
                // A positive return from UpdateCONTRACT_SXFYQR gives "1", and zero or less gives
                // "0".
                if (bll.UpdateCONTRACT_SXFYQR(entity,ref n) > 0)
                {
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }

        /// <summary>
        /// Deletes one SXFYQR record by fee_confirm_id, given as a string. Unlike most members of
        /// this class, it logs under CONTRACTService.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTRACT_SXFYQRQuery RemoveCONTRACT_SXFYQR(string fee_confirm_id)
        {
            CONTRACT_SXFYQRQuery retList = new CONTRACT_SXFYQRQuery();
            CONTRACT_SXFYQRBLL bll = new CONTRACT_SXFYQRBLL();
            try
            {
                // 验证soap头
                string strError = "";
                if (!this.costHeader.IsValid(ref strError))
                {
                    retList.resultCode = "-1";
                    retList.resultMsg = strError;
                    return retList;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用RemoveCONTRACT_SXFYQR:传入参数fee_confirm_id=" + fee_confirm_id);
                // int.Parse runs inside the try block, so a null or non-numeric id is caught and
                // reported as "-1". A parsed id that the BLL removes with a positive return gives
                // "1".
                if (bll.RemoveCONTRACT_SXFYQR(int.Parse(fee_confirm_id)) > 0)
                {
                    retList.resultCode = "1";
                }
                else
                {
                    retList.resultCode = "0";
                }
                retList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retList.resultCode = "-1";
            }
            return retList;
        }
         

        #endregion

    }
}
