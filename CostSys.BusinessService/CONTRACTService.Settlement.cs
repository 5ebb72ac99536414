/*
 * Exposes settlement data as SOAP web methods: settlement headers, their contract-detail and
 * plan-detail lines, and a set of yes/no checks answered by INFOBLL, plus two JSON lookups for
 * supplier data. Every method except the last two takes its credentials from the SOAP header bound
 * to the costHeader member and calls IsValid before doing anything else. A method that passes this
 * check logs its input, creates a fresh BLL object for that single call, and turns the BLL result
 * into a response whose resultCode is "1" for success, "0" for no result or no effect, and "-1"
 * for a failed header check or a caught exception. No state is kept between calls apart from the
 * header member that the framework fills in for each request. The two methods at the end skip the
 * header check and return a JSON string, or an empty string when there is no data or an error
 * occurs.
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
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns the contract-detail rows of one settlement through SETTLEMENTBLL. Only a null
        /// list from the BLL gives "0"; an empty but non-null list still counts as success, with
        /// "1" and an empty resultData. When an exception occurs, the method logs it and sets "-1",
        /// and resultMsg is not assigned on that path.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_CDETAILList2 GetSettlementCdetailBySettlementId(string settlement_id)
        {
            SETTLEMENT_CDETAILList2 data = new SETTLEMENT_CDETAILList2();
            try
            {
                string message = "";
                // IsValid writes its reason into message through the ref argument. A failed check
                // returns before anything is logged or any BLL is created, so the reason is the
                // only output.
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetSettlementCdetailBySettlementId:传入参数settlement_id=" + settlement_id);
                SETTLEMENTBLL bll = new SETTLEMENTBLL();
                var list = bll.GetSettlementCdetailBySettlementId(settlement_id);
                // Success is judged only on null. A settlement that has no detail rows is still
                // answered with "1".
                if (list != null)
                {
                    data.resultData = list;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Counterpart of the contract-detail lookup for plan-detail rows of one settlement. It
        /// uses the same header check and the same null-means-"0" rule, and returns
        /// SETTLEMENT_PLANDETAILList2.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_PLANDETAILList2 GetSettlementPlanBySettlementId(string settlement_id)
        {
            SETTLEMENT_PLANDETAILList2 data = new SETTLEMENT_PLANDETAILList2();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetSettlementPlanBySettlementId:传入参数settlement_id=" + settlement_id);
                SETTLEMENTBLL bll = new SETTLEMENTBLL();
                var list = bll.GetSettlementPlanBySettlementId(settlement_id);
                if (list != null)
                {
                    data.resultData = list;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Deletes settlements given as a comma-separated id string such as "3,5,8". Every id is
        /// checked before anything is removed, so the batch is all-or-nothing at this level. If any
        /// record has a K2_FLAG other than "0", the method stops with "0" and a permission message,
        /// and nothing is deleted.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTQuery RemoveSETTLEMENT(string settlement_ids)
        {
            SETTLEMENTQuery data = new SETTLEMENTQuery();
            SETTLEMENTBLL bll = new SETTLEMENTBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                // From here on, log entries in this file are written under the BASService type
                // rather than CONTRACTService.
                LogHelper.WriteLog(typeof(BASService), "调用RemoveSETTLEMENT:传入参数settlement_ids=" + settlement_ids);
                // Each piece is passed to int.Parse below. An empty piece, for example from "3,5,"
                // or an empty string, throws FormatException and the whole call ends with "-1"
                // before any delete happens.
                var list = settlement_ids.Split(',').ToList();
                foreach (var item in list)
                {
                    var entity = bll.GetSETTLEMENTByID(int.Parse(item));
                    // The first record whose flag is not "0" ends the loop. Records after it are
                    // not checked, and no record in the list is removed.
                    if (entity.K2_FLAG != "0")
                    {
                        data.resultMsg = "您无权删除该记录。";
                        data.resultCode = "0";
                        return data;
                    }
                }


                // The BLL receives the original string pieces, not the parsed integers. A return
                // greater than zero counts as success, so removing any one record gives "1" even
                // if others were not affected.
                if (bll.RemoveSETTLEMENT(list) > 0)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Saves a settlement header together with its contract-detail list and plan-detail list in
        /// one BLL call. A positive return gives "1" and anything else gives "0"; no id is returned
        /// to the caller.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTQuery UpdateSETTLEMENT(SETTLEMENTEntity entity, List<SETTLEMENT_CDETAILEntity> list1, List<SETTLEMENT_PLANDETAILEntity> list2)
        {
            SETTLEMENTQuery data = new SETTLEMENTQuery();
            SETTLEMENTBLL bll = new SETTLEMENTBLL();
            int id;
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                // The log line reads SETTLEMENT_ID and CONTRACT_SUM from entity before the BLL is
                // called. A null entity therefore throws here and the caller gets "-1".
                LogHelper.WriteLog(typeof(BASService), "调用UpdateSETTLEMENT:传入参数entity=" + entity + "&settlement_id=" + entity.SETTLEMENT_ID + "&contract_sum=" + entity.CONTRACT_SUM);
                if (bll.UpdateSETTLEMENT(entity, list1, list2) > 0)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }


        /// <summary>
        /// Saves a list of plan-detail rows on their own, without a settlement header. The outcome
        /// is reported only as "1" or "0".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTQuery UpdateSETTLEMENT_PLAN(List<SETTLEMENT_PLANDETAILEntity> list)
        {
            SETTLEMENTQuery data = new SETTLEMENTQuery();
            SETTLEMENTBLL bll = new SETTLEMENTBLL();
            int id;
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                // Only the method name is logged. The contents of the list never reach the log.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateSETTLEMENT_PLAN");
                if (bll.UpdateSETTLEMENT_PLAN(list) > 0)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Lists the contract-detail rows of a settlement through SETTLEMENT_CDETAILBLL rather than
        /// SETTLEMENTBLL, and returns the SETTLEMENT_CDETAILList type instead of the List2 variant.
        /// Only a null result gives "0".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_CDETAILList GetAllSETTLEMENT_CDETAILList(string settlement_id)
        {
            SETTLEMENT_CDETAILList data = new SETTLEMENT_CDETAILList();
            SETTLEMENT_CDETAILBLL bll = new SETTLEMENT_CDETAILBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllSETTLEMENT_CDETAILList 参数：settlement_id=" + settlement_id);
                var list = bll.GetAllSETTLEMENT_CDETAILList(settlement_id);
                if (list != null)
                {
                    data.resultData = list;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Looks up a single contract-detail row by id and wraps it in a one-element list, so the
        /// response has the same shape as the list methods.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_CDETAILList GetSETTLEMENT_CDETAILByID(int contractdetail_id)
        {
            SETTLEMENT_CDETAILList data = new SETTLEMENT_CDETAILList();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetSETTLEMENT_CDETAILByID:传入参数contractdetail_id=" + contractdetail_id.ToString());
                var list = new List<SETTLEMENT_CDETAILEntity>();
                list.Add(new SETTLEMENT_CDETAILBLL().GetSETTLEMENT_CDETAILByID(contractdetail_id));
                // The list was created just above, so this test always passes. The caller gets "1"
                // whenever the lookup does not throw, and resultData holds exactly one element:
                // whatever the BLL returned for that id.
                if (list != null)
                {
                    data.resultData = list;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Removes contract-detail rows given as a comma-separated id string. Unlike
        /// RemoveSETTLEMENT, no flag is checked and the ids are not parsed here; the string pieces
        /// go straight to the BLL. A null argument throws on Split and gives "-1".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_CDETAILQuery RemoveSETTLEMENT_CDETAIL(string contractdetail_ids)
        {
            SETTLEMENT_CDETAILQuery data = new SETTLEMENT_CDETAILQuery();
            SETTLEMENT_CDETAILBLL bll = new SETTLEMENT_CDETAILBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveSETTLEMENT_CDETAIL:传入参数contractdetail_ids=" + contractdetail_ids);
                var list = contractdetail_ids.Split(',').ToList();
                if (bll.RemoveSETTLEMENT_CDETAIL(list) > 0)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Saves one contract-detail row. The BLL reports the row id through a ref argument, and on
        /// success that id is sent back as resultData.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_CDETAILQuery UpdateSETTLEMENT_CDETAIL(SETTLEMENT_CDETAILEntity entity)
        {
            SETTLEMENT_CDETAILQuery data = new SETTLEMENT_CDETAILQuery();
            SETTLEMENT_CDETAILBLL bll = new SETTLEMENT_CDETAILBLL();
            int id = 0;
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateSETTLEMENT_CDETAIL:传入参数entity=" + entity);
                // id starts at 0 and is whatever the BLL assigned by the time it returns. It is
                // only copied to the response when the return value is positive, so a "0" response
                // carries no id.
                if (bll.UpdateSETTLEMENT_CDETAIL(entity, ref id) > 0)
                {
                    data.resultCode = "1";
                    data.resultData = id;
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Plan-detail counterpart of GetAllSETTLEMENT_CDETAILList. It uses
        /// SETTLEMENT_PLANDETAILBLL and applies the same rule: null gives "0", anything else gives
        /// "1".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_PLANDETAILList GetAllSETTLEMENT_PLANDETAILList(string settlement_id)
        {
            SETTLEMENT_PLANDETAILList data = new SETTLEMENT_PLANDETAILList();
            SETTLEMENT_PLANDETAILBLL bll = new SETTLEMENT_PLANDETAILBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllSETTLEMENT_PLANDETAILList 参数：settlement_id=" + settlement_id);
                var list = bll.GetAllSETTLEMENT_PLANDETAILList(settlement_id);
                if (list != null)
                {
                    data.resultData = list;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Fetches one plan-detail row by id and returns it as a one-element list. As with the
        /// contract-detail lookup, the null test is on the freshly built list, so a lookup that
        /// does not throw is always reported as "1".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_PLANDETAILList GetSETTLEMENT_PLANDETAILByID(int plandetail_id)
        {
            SETTLEMENT_PLANDETAILList data = new SETTLEMENT_PLANDETAILList();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetSETTLEMENT_PLANDETAILByID:传入参数plandetail_id=" + plandetail_id.ToString());
                var list = new List<SETTLEMENT_PLANDETAILEntity>();
                list.Add(new SETTLEMENT_PLANDETAILBLL().GetSETTLEMENT_PLANDETAILByID(plandetail_id));
                if (list != null)
                {
                    data.resultData = list;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Removes plan-detail rows from a comma-separated id string. There is no flag check, and
        /// the pieces are forwarded unparsed. A BLL count greater than zero means "1".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_PLANDETAILQuery RemoveSETTLEMENT_PLANDETAIL(string plandetail_ids)
        {
            SETTLEMENT_PLANDETAILQuery data = new SETTLEMENT_PLANDETAILQuery();
            SETTLEMENT_PLANDETAILBLL bll = new SETTLEMENT_PLANDETAILBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveSETTLEMENT_PLANDETAIL:传入参数plandetail_ids=" + plandetail_ids);
                var list = plandetail_ids.Split(',').ToList();
                if (bll.RemoveSETTLEMENT_PLANDETAIL(list) > 0)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Saves one plan-detail row and returns the id the BLL writes through the ref argument.
        /// The id is returned only when the BLL reports a positive count.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENT_PLANDETAILQuery UpdateSETTLEMENT_PLANDETAIL(SETTLEMENT_PLANDETAILEntity entity)
        {
            SETTLEMENT_PLANDETAILQuery data = new SETTLEMENT_PLANDETAILQuery();
            SETTLEMENT_PLANDETAILBLL bll = new SETTLEMENT_PLANDETAILBLL();
            int id = 0;
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateSETTLEMENT_PLANDETAIL:传入参数entity=" + entity);
                if (bll.UpdateSETTLEMENT_PLANDETAIL(entity, ref id) > 0)
                {
                    data.resultCode = "1";
                    data.resultData = id;
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                data.resultCode = "-1";
            }
            return data;
        }


        /// <summary>
        /// Asks INFOBLL a yes/no question for a contract type, filtered by no_contract_flag, and
        /// sends back only the answer: true becomes "1" and false becomes "0". No list is placed in
        /// the response. no_contract_flag is passed to the BLL but left out of the log line.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public INFOQuery GetALlInfoListByContractType(string contract_type, string no_contract_flag)
        {
            INFOQuery data = new INFOQuery();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetALlInfoListByContractType:传入参数contract_type=" + contract_type);
                bool InfoData = new INFOBLL().GetALlInfoListByContractType(contract_type, no_contract_flag);
                if (InfoData)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Same as the contract-type check, narrowed by contract_sub_type as well. The BLL's bool
        /// is mapped to "1" or "0" with no data attached.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public INFOQuery GetALlInfoListByContractSUBType(string contract_type, string contract_sub_type, string no_contract_flag)
        {
            INFOQuery data = new INFOQuery();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetALlInfoListByContractSUBType:传入参数contract_type=" + contract_type + ",contract_sub_type=" + contract_sub_type);
                bool InfoData = new INFOBLL().GetALlInfoListByContractSUBType(contract_type, contract_sub_type, no_contract_flag);
                if (InfoData)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Yes/no check by contract type alone through INFOBLL.GetAllQKListByContractType. Only the
        /// code carries the answer.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public INFOQuery GetAllQKListByContractType(string contract_type)
        {
            INFOQuery data = new INFOQuery();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllQKListByContractType:传入参数contract_type=" + contract_type);
                bool InfoData = new INFOBLL().GetAllQKListByContractType(contract_type);
                if (InfoData)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Yes/no check by contract type and sub-type together through
        /// GetAllQKListByContractSUBType. Both arguments are logged.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public INFOQuery GetAllQKListByContractSUBType(string contract_type, string contract_sub_type)
        {
            INFOQuery data = new INFOQuery();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllQKListByContractSUBType:传入参数contract_type=" + contract_type + ",contract_sub_type=" + contract_sub_type);
                bool InfoData = new INFOBLL().GetAllQKListByContractSUBType(contract_type, contract_sub_type);
                if (InfoData)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Yes/no check keyed by weekplan_type. true becomes "1" and false becomes "0", with
        /// nothing else returned.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public INFOQuery GetAllWeerkplanListByContractType(string weekplan_type)
        {
            INFOQuery data = new INFOQuery();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllWeerkplanListByContractType:传入参数weekplan_type=" + weekplan_type);
                bool InfoData = new INFOBLL().GetAllWeerkplanListByContractType(weekplan_type);
                if (InfoData)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), e);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// Yes/no check keyed by htjs_type, mapped to "1" or "0" the same way as the other INFOBLL
        /// checks.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public INFOQuery GetAllSettlementListByContractSUBType(string htjs_type)
        {
            INFOQuery data = new INFOQuery();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    data.resultCode = "-1";
                    data.resultMsg = message;
                    return data;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllSettlementListByContractSUBType:传入参数htjs_type=" + htjs_type);
                bool InfoData = new INFOBLL().GetAllSettlementListByContractSUBType(htjs_type);
                if (InfoData)
                {
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), e);
                data.resultCode = "-1";
            }
            return data;
        }


        /// <summary>
        /// Returns the INFOBLL rows for one supplier id as a JSON string. This method has no
        /// SoapHeader attribute and does not call IsValid. A null or empty result and any exception
        /// all produce an empty string, so a caller cannot tell "no rows" from "failed", and the
        /// exception is not logged.
        /// </summary>
        [WebMethod]
        public string GetAllINFOListByPARTNERB_UNIT(string supper_sap_id)
        {
            string message = "";
            try
            {
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByPARTNERB_UNIT:传入参数supper_sap_id=" + supper_sap_id);
                CostSys.Business.Entities.CONTRACT.INFOEntity_ZC_LIST entity1 = new CostSys.Business.Entities.CONTRACT.INFOEntity_ZC_LIST();
                entity1.ZC_INFOList = new INFOBLL().GetAllINFOListByPARTNERB_UNIT(supper_sap_id);
                if (entity1.ZC_INFOList != null && entity1.ZC_INFOList.Count > 0)
                {
                    // The wrapper object is serialized rather than the bare list, so the JSON is
                    // an object with a ZC_INFOList property rather than an array.
                    message = JsonConvert.SerializeObject(entity1);


                }
                else
                {
                    message = "";
                }


            }
            catch (Exception)
            {
                message = "";
            }
            return message;
        }

        /// <summary>
        /// Returns the CONTACT_FLOWBLL rows for one supplier as a JSON array. It has no header
        /// check, and it returns an empty string when there is no data or an error occurs.
        /// </summary>
        [WebMethod]
        public string GetCONTACT_LISTBySUPPLYID(string unit_id)
        {
            string message = "";
            try
            {
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONTACT_LISTBySUPPLYID:传入参数unit_id=" + unit_id);
                // unit_id must be an integer string. A non-numeric or null value makes int.Parse
                // throw, and the catch below turns that into an empty string without logging it.
                var list = new CONTACT_FLOWBLL().GetCONTACT_FLOWBySUPPLY_ID(int.Parse(unit_id));
                if (list != null && list.Count > 0)
                {
                    message = JsonConvert.SerializeObject(list); 

                }
                else
                {
                    message = "";
                }


            }
            catch (Exception)
            {
                message = "";
            }
            return message;
        }

    }
}
