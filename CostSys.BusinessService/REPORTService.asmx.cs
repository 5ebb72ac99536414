/*
 * Exposes ten SOAP web methods that return report rows for a company or project, all guarded by
 * the same CostSoapHeader check. Every method follows one path: validate the header, log the
 * incoming id, ask a per-report BLL object for a list, then map the outcome to a string
 * resultCode. The code is "1" when a list comes back (possibly empty), "0" when the BLL returns
 * null, and "-1" when the header is rejected or any exception occurs. The only field is
 * costHeader, which the framework fills from the request for each call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Web.Services.Protocols;

using CostSys.Business.Entities.COST;
using CostSys.Common.BLL.COST;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;

using CostSys.Business.Entities.HOUSES;
using CostSys.Common.BLL.HOUSES;
using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.PRO;
using CostSys.Business.Entities.REPORT;
using CostSys.Common.BLL.REPORT;
using CostSys.Business.Entities.SUMARYDATA;
using CostSys.Common.BLL.SUMARYDATA;

namespace CostSys.BusinessService
{
    /// <summary>
    /// REPORTService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class REPORTService : System.Web.Services.WebService
    {
        #region 报表-中间接口

        /// <summary>
        /// Receives the incoming SOAP header. Each method's SoapHeader("costHeader") attribute
        /// binds to this public field by its name, so renaming the field breaks that binding on
        /// every method at once.
        /// </summary>
        public CostSoapHeader costHeader = new CostSoapHeader();
        /// <summary>
        /// 报表-NC调用 动态成本计算表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public DTCBDBBList GetDTCBList(string company_id)
        {
            // Created before the try so that the early return and the catch block can both fill
            // and return the same wrapper, instead of letting a fault escape to the SOAP caller.
            DTCBDBBList lstData = new DTCBDBBList();
            try
            {
                // IsValid writes its failure text into strReturn. Because the check sits inside
                // the try, an exception thrown by the header check itself also ends as resultCode
                // "-1" through the catch.
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    // A rejected header returns at once with "-1" and the validation text, before
                    // any logging or database work.
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                // Records the raw company_id before the lookup, so the id is logged even when the
                // BLL call later throws.
                LogHelper.WriteLog(typeof(PROService), "调用GetDTCBList:" + "传入参数company_id=" + company_id);
                // A fresh DTCBDBBLL is created per call. GetDTCBInfo receives company_id
                // unchanged, with no null or format check here, so any validation of the id is
                // left to that call.
                List<DTCBDBBEntity> _list = new DTCBDBBLL().GetDTCBInfo(company_id);
                // Only null counts as no data. An empty list still gets resultCode "1" with an
                // empty resultData, so callers must check the list length as well as the code.
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    // resultData is not assigned on this path, so it keeps whatever the wrapper
                    // was constructed with.
                    lstData.resultCode = "0";
                }
                // resultMsg is cleared on both the "1" and "0" paths; only the header-failure path
                // carries a message.
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The exception is logged but its text is not copied into resultMsg. The caller
                // therefore sees "-1" without details, and header failures and internal errors
                // share the same code.
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }


        /// <summary>
        /// 报表-NC调用 目标成本变化表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public DTCBDBBList GetMBCBList(string company_id)
        {
            // Same flow, wrapper and entity type as GetDTCBList, but the rows come from
            // GetMBCBInfo on a new DTCBDBBLL; the result codes mean the same.
            DTCBDBBList lstData = new DTCBDBBList();
            try
            {
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetMBCBList:" + "传入参数company_id=" + company_id);
                List<DTCBDBBEntity> _list = new DTCBDBBLL().GetMBCBInfo(company_id);
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    lstData.resultCode = "0";
                }
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }

        /// <summary>
        /// 报表-NC调用 楼面成本统计表（框架）
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CBJCQKTJBList GetKFList(string company_id)
        {
            // GetKFList and GetJAList share the CBJCQKTJBList wrapper and differ only in calling
            // GetKFInfo or GetJAInfo on CBJCQKTJBBLL.
            CBJCQKTJBList lstData = new CBJCQKTJBList();
            try
            {
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                // The log text names the BLL call GetKFInfo rather than this web method, so a log
                // search for GetKFList will not find these entries.
                LogHelper.WriteLog(typeof(PROService), "调用GetKFInfo:" + "传入参数company_id=" + company_id);
                List<CBJCQKTJBEntity> _list = new CBJCQKTJBBLL().GetKFInfo(company_id);
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    lstData.resultCode = "0";
                }
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }

        /// <summary>
        /// 报表-NC调用 楼面成本统计表（结案）
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CBJCQKTJBList GetJAList(string company_id)
        {
            CBJCQKTJBList lstData = new CBJCQKTJBList();
            try
            {
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                // Logged under the BLL method name GetJAInfo, not as GetJAList.
                LogHelper.WriteLog(typeof(PROService), "调用GetJAInfo:" + "传入参数company_id=" + company_id);
                List<CBJCQKTJBEntity> _list = new CBJCQKTJBBLL().GetJAInfo(company_id);
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    lstData.resultCode = "0";
                }
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }

        /// <summary>
        /// 报表-NC调用 月度动态成本信息表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public YDDTCBXXBList GetYDDTCBXXBList(string obj_id)
        {
            // From here on the methods take obj_id instead of company_id and pass it straight to
            // their BLL call. The string is not parsed or checked anywhere in this class.
            YDDTCBXXBList lstData = new YDDTCBXXBList();
            try
            {
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetYDDTCBXXBList:" + "传入参数obj_id=" + obj_id);
                List<YDDTCBXXBEntity> _list = new YDDTCBXXBBLL().GetYDDTCBXXBInfo(obj_id);
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    lstData.resultCode = "0";
                }
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }

        /// <summary>
        /// 报表-NC调用 月度目标成本信息表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public YDMBCBXXBList GetYDMBCBXXBList(string obj_id)
        {
            // Mirrors GetYDDTCBXXBList with the YDMBCBXXB wrapper, entity and BLL types; only the
            // data source differs.
            YDMBCBXXBList lstData = new YDMBCBXXBList();
            try
            {
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetYDMBCBXXBList:" + "传入参数obj_id=" + obj_id);
                List<YDMBCBXXBEntity> _list = new YDMBCBXXBBLL().GetYDMBCBXXBInfo(obj_id);
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    lstData.resultCode = "0";
                }
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }

        /// <summary>
        /// 报表-NC调用 费用付账明细（月度动态）
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public FYFTList GetFYFTList(string obj_id)
        {
            // Returns FYFTEntity rows from FYFTBLL.GetFYFTInfo under the same header check and
            // code mapping.
            FYFTList lstData = new FYFTList();
            try
            {
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetFYFTList:" + "传入参数obj_id=" + obj_id);
                List<FYFTEntity> _list = new FYFTBLL().GetFYFTInfo(obj_id);
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    lstData.resultCode = "0";
                }
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }

        /// <summary>
        /// 报表-NC调用 楼面成本明细表（中间）
        /// 仅取小据，期间：月度动态
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CBJSMXList GetCBJSMXList(string obj_id)
        {
            // Wraps CBJSMXBLL.GetCBJSMXInfo. Since obj_id is the only input passed, any period or
            // level filtering has to happen inside that call.
            CBJSMXList lstData = new CBJSMXList();
            try
            {
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetCBJSMXList:" + "传入参数obj_id=" + obj_id);
                List<CBJSMXEntity> _list = new CBJSMXBLL().GetCBJSMXInfo(obj_id);
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    lstData.resultCode = "0";
                }
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }


        /// <summary>
        /// 报表-NC调用 动态成本表（明细表）
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public DTCBMXBList GetDTCBMXBList(string obj_id)
        {
            // Wraps DTCBMXBBLL.GetDTCBMXBInfo; the result codes follow the same rules as in
            // GetDTCBList.
            DTCBMXBList lstData = new DTCBMXBList();
            try
            {
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetDTCBMXBList:" + "传入参数obj_id=" + obj_id);
                List<DTCBMXBEntity> _list = new DTCBMXBBLL().GetDTCBMXBInfo(obj_id);
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    lstData.resultCode = "0";
                }
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }


        /// <summary>
        /// 报表-NC调用 过程变更台账
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public GCBGTZList GetGCBGTZList(string obj_id)
        {
            // Returns GCBGTZEntity rows from GCBGTZBLL.GetGCBGTZInfo under the shared header
            // check.
            GCBGTZList lstData = new GCBGTZList();
            try
            {
                string strReturn = "";
                //检查因Soapheader产生的格式错误
                if (!costHeader.IsValid(ref strReturn))
                {
                    lstData.resultCode = "-1";
                    lstData.resultMsg = strReturn;
                    return lstData;
                }

                // Logged under the BLL method name GetGCBGTZInfo rather than GetGCBGTZList.
                LogHelper.WriteLog(typeof(PROService), "调用GetGCBGTZInfo:" + "传入参数obj_id=" + obj_id);
                List<GCBGTZEntity> _list = new GCBGTZBLL().GetGCBGTZInfo(obj_id);
                if (_list != null)
                {
                    lstData.resultData = _list;
                    lstData.resultCode = "1";
                }
                else
                {
                    lstData.resultCode = "0";
                }
                lstData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                lstData.resultCode = "-1";
            }
            return lstData;
        }
        #endregion 报表-中间接口
    }
}
