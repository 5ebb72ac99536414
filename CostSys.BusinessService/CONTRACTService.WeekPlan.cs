/*
 * Serves week-plan income, outcome, urgent and header records as SOAP web methods, each a thin
 * wrapper around a business-logic (BLL) object created for that call. Each method runs the same
 * steps in the same order: validate the costHeader SOAP header, write a log line, call the BLL,
 * then fill a result envelope and clear resultMsg. The envelope's resultCode is "-1" when header
 * validation fails (with the validation text in resultMsg) or when an exception is caught inside
 * the try. It is "1" when the BLL gives data or a positive count, and "0" otherwise. The get
 * methods put BLL data into resultData. The remove methods return only a code, and the update
 * methods also return a glide number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Routing;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

using System.ServiceModel.Activation;
using System.ServiceModel;

using CostSys.Common.BLL;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Business.Entities.CONTRACT;

using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;

namespace CostSys.BusinessService
{
    public partial class CONTRACTService : System.Web.Services.WebService
    {


        #region CONTRACT

        /// <summary>
        /// The SoapHeader attribute binds the incoming SOAP header to the costHeader member before
        /// the body runs, which is what IsValid inspects. The BLL returns one entity, and it is
        /// placed in a one-element list so callers read the same list envelope as
        /// GetWEEKPLAN_INCOMEByWID.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_INCOMEList GetWEEKPLAN_INCOMEByID(int glide_no)
        {
            // Created before the try so that the early return, the normal path and the catch block
            // all fill and return this one envelope.
            WEEKPLAN_INCOMEList result = new WEEKPLAN_INCOMEList();
            try
            {
                string msg = "";
                // The header check comes before logging and before any BLL work, so a rejected
                // call leaves no parameter log and touches no data. msg is passed by ref, and
                // whatever it holds afterwards becomes resultMsg.
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // The log text records the called method and its argument, e.g. glide_no 42
                // appears in the entry. It is written under the BASService type.
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLAN_INCOMEByID:" +
                      "传入参数glide_no=" + glide_no); 
                var data = new List<WEEKPLAN_INCOMEEntity>();
                // A fresh BLL instance is made inline for this single lookup. For glide_no 42,
                // resultData becomes a list holding whatever the BLL returned for 42.
                data.Add(new WEEKPLAN_INCOMEBLL().GetWEEKPLAN_INCOMEByID(glide_no));
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                // Cleared on both the code 1 and code 0 paths, so only a header rejection returns
                // message text.
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                // Catches failures from header validation, logging or the BLL alike. The exception
                // goes to the log, and the caller gets only code -1 because resultMsg is not set
                // on this path.
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Returns all income rows tied to one wid. The BLL list is handed over unchanged, so an
        /// empty list still gives code 1 with an empty resultData, while a null from the BLL gives
        /// code 0 with no data.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_INCOMEList GetWEEKPLAN_INCOMEByWID(int wid)
        {
            WEEKPLAN_INCOMEList result = new WEEKPLAN_INCOMEList();

            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLAN_INCOMEByWID:" +
                      "传入参数wid=" + wid);
                // Unlike the by-ID lookup, the BLL already returns a list here, so no wrapping is
                // needed.
                List<WEEKPLAN_INCOMEEntity> data = new WEEKPLAN_INCOMEBLL().GetWEEKPLAN_INCOMEByWID(wid);
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Deletes the income rows named in a comma-separated string of glide numbers. It reports
        /// code 1 when the BLL returns a positive value and code 0 otherwise.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_INCOMEQuery RemoveWEEKPLAN_INCOME(string glide_nos)
        {

            WEEKPLAN_INCOMEQuery result = new WEEKPLAN_INCOMEQuery();
            // This constructor call sits outside the try, so an exception thrown while building
            // the BLL is not turned into code -1. It reaches the SOAP layer instead.
            WEEKPLAN_INCOMEBLL bll = new WEEKPLAN_INCOMEBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService),
                 "调用RemoveWEEKPLAN_INCOME:" +
                     "传入参数glide_nos=" + glide_nos);
                // Split does no trimming and drops no blanks. "3,7" gives ["3","7"], "3, 7" gives
                // ["3"," 7"], and "" gives a single empty entry. A null glide_nos throws here and
                // ends as code -1 through the catch.
                List<string> ids = glide_nos.Split(',').ToList<string>();
                // Any positive return from the BLL counts as success, and zero or a negative value
                // gives code 0. The ids stay strings, so the BLL decides how each entry is parsed.
                if (bll.RemoveWEEKPLAN_INCOME(ids) > 0)
                {
                    result.resultCode = "1";

                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Saves an income entity through the BLL, which also returns a glide number through an out
        /// parameter. That number goes back as resultData only when the BLL's return value is
        /// positive.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_INCOMEQuery UpdateWEEKPLAN_INCOME(WEEKPLAN_INCOMEEntity entity)
        {

            WEEKPLAN_INCOMEQuery result = new WEEKPLAN_INCOMEQuery();
            WEEKPLAN_INCOMEBLL bll = new WEEKPLAN_INCOMEBLL();
            // Filled by the BLL call. On code 0, on code -1, or on a header rejection it is never
            // copied into the result, so resultData keeps its initial value.
            int newGlideNo;
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // The entity is concatenated into the log text, so the logged value is whatever
                // the entity type's ToString produces.
                LogHelper.WriteLog(typeof(BASService),
                   "调用UpdateWEEKPLAN_INCOME:" +
                       "传入参数entity=" + entity);
                // The out value is read only inside this positive branch. For example, a BLL
                // return of 1 with newGlideNo 108 yields code 1 and resultData 108.
                if (bll.UpdateWEEKPLAN_INCOME(entity,out newGlideNo) > 0)
                {
                    result.resultCode = "1";
                    result.resultData = newGlideNo;
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }






        /// <summary>
        /// Loads every outcome row with no filter or paging, so the response grows with the table.
        /// A null from the BLL gives code 0, and an empty list gives code 1.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_OUTCOMEList GetAllWEEKPLAN_OUTCOMEList()
        {
            WEEKPLAN_OUTCOMEList result = new WEEKPLAN_OUTCOMEList();
            // Built outside the try, like the other BLL fields here, so a constructor failure
            // escapes the -1 handling.
            WEEKPLAN_OUTCOMEBLL bll = new WEEKPLAN_OUTCOMEBLL();

            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                   "调用GetAllWEEKPLAN_OUTCOMEList");
                List<WEEKPLAN_OUTCOMEEntity> data = bll.GetAllWEEKPLAN_OUTCOMEList();
                if (data != null)
                {
                    
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Single-row outcome lookup keyed by glide_no, returned as a one-element list to keep the
        /// list envelope shape.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_OUTCOMEList GetWEEKPLAN_OUTCOMEByID(int glide_no)
        {
            WEEKPLAN_OUTCOMEList result = new WEEKPLAN_OUTCOMEList();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLAN_OUTCOMEByID:" +
                      "传入参数glide_no=" + glide_no);
                var data = new List<WEEKPLAN_OUTCOMEEntity>();
                // For glide_no 7 the list holds exactly one item, the BLL's answer for 7.
                data.Add(new WEEKPLAN_OUTCOMEBLL().GetWEEKPLAN_OUTCOMEByID(glide_no));
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Returns all outcome rows for one wid. The BLL list is passed through, so an empty list
        /// is code 1 and null is code 0.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_OUTCOMEList GetWEEKPLAN_OUTCOMEByWID(int wid)
        {
            WEEKPLAN_OUTCOMEList result = new WEEKPLAN_OUTCOMEList();

            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLAN_OUTCOMEByWID:" +
                      "传入参数wid=" + wid);
                List<WEEKPLAN_OUTCOMEEntity> data = new WEEKPLAN_OUTCOMEBLL().GetWEEKPLAN_OUTCOMEByWID(wid);
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Removes outcome rows named by a comma-separated string of glide numbers, using the same
        /// split and count rule as the income removal.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_OUTCOMEQuery RemoveWEEKPLAN_OUTCOME(string glide_nos)
        {

            WEEKPLAN_OUTCOMEQuery result = new WEEKPLAN_OUTCOMEQuery();
            WEEKPLAN_OUTCOMEBLL bll = new WEEKPLAN_OUTCOMEBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService),
                 "调用RemoveWEEKPLAN_OUTCOME:" +
                     "传入参数glide_nos=" + glide_nos);
                // "12,13" yields ["12","13"]. Whitespace and empty segments are passed to the BLL
                // as they are.
                List<string> ids = glide_nos.Split(',').ToList<string>();
                // The success test is a positive BLL return, not a check that every listed id was
                // removed.
                if (bll.RemoveWEEKPLAN_OUTCOME(ids) > 0)
                {
                    result.resultCode = "1";

                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Saves an outcome entity. The glide number the BLL reports through out is returned only
        /// when the BLL's return value is positive.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_OUTCOMEQuery UpdateWEEKPLAN_OUTCOME(WEEKPLAN_OUTCOMEEntity entity)
        {

            WEEKPLAN_OUTCOMEQuery result = new WEEKPLAN_OUTCOMEQuery();
            WEEKPLAN_OUTCOMEBLL bll = new WEEKPLAN_OUTCOMEBLL();
            int newGlideNo;
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                   "调用UpdateWEEKPLAN_OUTCOME:" +
                       "传入参数entity=" + entity);
                // newGlideNo is assigned by this call, and resultData is set from it only on the
                // success branch below.
                if (bll.UpdateWEEKPLAN_OUTCOME(entity,out newGlideNo) > 0)
                {
                    result.resultCode = "1";
                    result.resultData = newGlideNo;
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }






        /// <summary>
        /// Loads every urgent row with no filter or paging. A null list gives code 0, and any
        /// non-null list, including an empty one, gives code 1.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_URGENTList GetAllWEEKPLAN_URGENTList()
        {
            WEEKPLAN_URGENTList result = new WEEKPLAN_URGENTList();
            WEEKPLAN_URGENTBLL bll = new WEEKPLAN_URGENTBLL();

            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                   "调用GetAllWEEKPLAN_URGENTList");
                // The BLL instance created above is used only for this one call.
                List<WEEKPLAN_URGENTEntity> data = bll.GetAllWEEKPLAN_URGENTList();
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Single urgent row by glide_no, wrapped in a one-element list so its resultData matches
        /// the by-wid lookup.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_URGENTList GetWEEKPLAN_URGENTByID(int glide_no)
        {
            WEEKPLAN_URGENTList result = new WEEKPLAN_URGENTList();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLAN_URGENTByID:" +
                      "传入参数glide_no=" + glide_no);
                var data = new List<WEEKPLAN_URGENTEntity>();
                // The wrapped value is the BLL's single result, whatever it returns for the given
                // glide_no.
                data.Add(new WEEKPLAN_URGENTBLL().GetWEEKPLAN_URGENTByID(glide_no));
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Returns all urgent rows linked to a wid. The list is handed through unchanged.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_URGENTList GetWEEKPLAN_URGENTByWID(int wid)
        {
            WEEKPLAN_URGENTList result = new WEEKPLAN_URGENTList();

            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLAN_URGENTByWID:" +
                      "传入参数wid=" + wid);
                List<WEEKPLAN_URGENTEntity> data = new WEEKPLAN_URGENTBLL().GetWEEKPLAN_URGENTByWID(wid);
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Removes urgent rows named by comma-separated glide numbers, so "4,9" becomes two string
        /// ids for the BLL.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_URGENTQuery RemoveWEEKPLAN_URGENT(string glide_nos)
        {

            WEEKPLAN_URGENTQuery result = new WEEKPLAN_URGENTQuery();
            WEEKPLAN_URGENTBLL bll = new WEEKPLAN_URGENTBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService),
                 "调用RemoveWEEKPLAN_URGENT:" +
                     "传入参数glide_nos=" + glide_nos);
                // A null argument throws on Split and ends as code -1 through the catch. An empty
                // string sends one empty id.
                List<string> ids = glide_nos.Split(',').ToList<string>();
                // A positive BLL result gives code 1, and zero or less gives code 0, with
                // resultMsg cleared in both cases.
                if (bll.RemoveWEEKPLAN_URGENT(ids) > 0)
                {
                    result.resultCode = "1";

                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Saves an urgent entity and returns the glide number from the BLL's out parameter when
        /// the BLL's return value is positive.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLAN_URGENTQuery UpdateWEEKPLAN_URGENT(WEEKPLAN_URGENTEntity entity)
        {

            WEEKPLAN_URGENTQuery result = new WEEKPLAN_URGENTQuery();
            WEEKPLAN_URGENTBLL bll = new WEEKPLAN_URGENTBLL();
            int newGlideNo;
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                   "调用UpdateWEEKPLAN_URGENT:" +
                       "传入参数entity=" + entity);
                // A non-positive return leaves newGlideNo unused and resultData unset.
                if (bll.UpdateWEEKPLAN_URGENT(entity,out newGlideNo) > 0)
                {
                    result.resultCode = "1";
                    result.resultData = newGlideNo;
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }














        /// <summary>
        /// Loads every week-plan header row with no filtering or paging. A null list gives code 0,
        /// and a non-null list, even an empty one, gives code 1.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLANList GetAllWEEKPLANList()
        {
            WEEKPLANList result = new WEEKPLANList();
            WEEKPLANBLL bll = new WEEKPLANBLL();

            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                   "调用GetAllWEEKPLANList");
                List<WEEKPLANEntity> data = bll.GetAllWEEKPLANList();
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Single week-plan lookup keyed by weekplan_id rather than glide_no, wrapped in a
        /// one-element list to reuse the list envelope.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLANList GetWEEKPLANByID(int weekplan_id)
        {
            WEEKPLANList result = new WEEKPLANList();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLANByID:" +
                      "传入参数weekplan_id=" + weekplan_id);
                var data = new List<WEEKPLANEntity>();
                // For weekplan_id 3 the result list holds the one entity the BLL returned for 3.
                data.Add(new WEEKPLANBLL().GetWEEKPLANByID(weekplan_id));
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Filters week plans by company, display id and a date range. It returns the
        /// WEEKPLANEntity2 shape inside a WEEKPLANList2 envelope instead of the plain week-plan
        /// list. The dates arrive as strings and are passed to the BLL unparsed, so any format
        /// rules live in the BLL.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLANList2 GetWEEKPLANByCID(int company_id, string weekplan_display_id, string begin_date, string end_date)
        {
            WEEKPLANList2 result = new WEEKPLANList2();

            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLANByID:" +
                      "传入参数company_id=" + company_id + "&weekplan_display_id=" + weekplan_display_id + "&begin_date=" + begin_date + "&end_date=" + end_date);
                // All four filters go to the BLL exactly as received, with no null or empty checks
                // at this layer.
                List<WEEKPLANEntity2> data = new WEEKPLANBLL().GetWEEKPLANByCID(company_id, weekplan_display_id, begin_date, end_date);
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Counts the week plans matching the same four filters used by GetWEEKPLANByCID and
        /// GetWEEKPLANByCID_FY.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLANQuery2 GetWEEKPLANByCID_COUNT(int company_id, string weekplan_display_id, string begin_date, string end_date)
        {
            WEEKPLANQuery2 result = new WEEKPLANQuery2();

            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLANByCID_COUNT:" +
                      "传入参数company_id=" + company_id + "&weekplan_display_id=" + weekplan_display_id + "&begin_date=" + begin_date + "&end_date=" + end_date);
                // The count decides the code on its own. A count of 12 gives code 1 with
                // resultData 12, while a count of 0 gives code 0 and leaves resultData unset. This
                // differs from the list methods, where an empty match still returns code 1.
                int data = new WEEKPLANBLL().GetWEEKPLANByCID_COUNT(company_id, weekplan_display_id, begin_date, end_date);
                if (data > 0)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// Paged form of GetWEEKPLANByCID that takes the same filters plus pageIndex and pageSize,
        /// both passed to the BLL unchanged. How page numbers are counted is decided by the BLL. A
        /// caller that needs a page total can take the count from GetWEEKPLANByCID_COUNT with
        /// identical filters.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WEEKPLANList2 GetWEEKPLANByCID_FY(int company_id, string weekplan_display_id, string begin_date, string end_date, int pageIndex, int pageSize)
        {
            WEEKPLANList2 result = new WEEKPLANList2();

            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // The log line records the four filters but not pageIndex or pageSize.
                LogHelper.WriteLog(typeof(BASService),
                  "调用GetWEEKPLANByCID_FY:" +
                      "传入参数company_id=" + company_id + "&weekplan_display_id=" + weekplan_display_id + "&begin_date=" + begin_date + "&end_date=" + end_date);
                // The BLL returns only the requested page. A null gives code 0, and an empty page
                // gives code 1 with an empty list.
                List<WEEKPLANEntity2> data = new WEEKPLANBLL().GetWEEKPLANByCID_FY(company_id, weekplan_display_id, begin_date, end_date, pageIndex, pageSize);
                if (data != null)
                {

                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }

            return result;
        }
        #endregion
    }
}
