/*
 * Exposes payment, payment-plan, WEEKPLAN_BANK and WEEKPLAN_INCOME operations as SOAP web methods,
 * each one a thin wrapper over business-layer objects. Every method runs the same sequence. It
 * creates an empty result envelope, checks the costHeader SOAP header, writes a log line, calls
 * the BLL, and then maps the outcome onto resultCode. A code of "1" means data was returned or
 * rows were affected, "0" means null data, a zero count or a refused request, and "-1" means a
 * failed header check or an exception. Exceptions never reach the SOAP caller: each method
 * catches, logs and reports them as "-1". Each call creates its own BLL instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using CostSys.Business.Entities;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using CostSys.Common.BLL;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL.CONTRACT;

namespace CostSys.BusinessService
{
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        #region PAY付款单接口

        /// <summary>
        /// Returns one page of payment records for an obj_id, filtered by payment and request
        /// display ids, K2 flag, a K2 date range and unit; pageIndex and pageSize go to PAYBLL
        /// unchecked, so their base and valid range are whatever the BLL expects.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取付款单列表
        /// </summary>      
        public PAYList2 GetPAYByOID_FY(int obj_id, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, int pageIndex, int pageSize)
        {
            // The envelope is created before the try so the catch block can still return it,
            // carrying resultCode "-1".
            PAYList2 result = new PAYList2();
            try
            {
                // IsValid receives err by reference, and whatever it leaves there becomes
                // resultMsg with code "-1"; the BLL is not called on this path.
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                // Only obj_id and the two display ids are logged; the K2 filters, unit and paging
                // values are not written to the log.
                LogHelper.WriteLog(typeof(BASService), "调用GetPAYByOID_FY:传入参数obj_id=" + obj_id + "&pay_display_id=" + pay_display_id + "&requestpay_display_id=" + requestpay_display_id + "");

                List<PAYEntity2> data = new PAYBLL().GetPAYByOID_FY(obj_id, pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e, unit,
                    pageIndex, pageSize);
                // A null list maps to "0", but an empty non-null list still counts as success:
                // code "1" with an empty resultData.
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                // resultMsg is cleared on both the "1" and "0" paths, so on these paths callers
                // must read resultCode, not the message, to tell data from no data.
                result.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                // Any exception from the header check, the log call or the BLL ends here; it is
                // passed to the log and the caller sees only "-1", with no message set on this
                // path.
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// Returns the matching row count for the same filters as GetPAYByOID_FY, without paging,
        /// so a caller can combine the two to size a pager.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取付款单列表
        /// </summary>      
        public PAYQuery2 GetPAYByOID_COUNT(int obj_id, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit)
        {
            PAYQuery2 result = new PAYQuery2();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetPAYByOID_COUNT:传入参数obj_id=" + obj_id + "&pay_display_id=" + pay_display_id + "&requestpay_display_id=" + requestpay_display_id + "");
                int data = new PAYBLL().GetPAYByOID_COUNT(obj_id, pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e, unit);
                // Only a positive count is success: 25 matching rows gives code "1" with
                // resultData 25, while 0 gives code "0" and leaves resultData unset.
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
        /// Unpaged payment list for a partnera_unit value, with the same display-id, K2 and unit
        /// filters as the obj_id variants; the whole matching set is returned in one response.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取付款单列表
        /// </summary>      
        public PAYList2 GetPAYByPARTNERA_UNIT(string partnera_unit, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit)
        {
            PAYList2 result = new PAYList2();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetPAYByPARTNERA_UNIT:传入参数partnera_unit=" + partnera_unit
                    + "&pay_display_id=" + pay_display_id + "&requestpay_display_id=" + requestpay_display_id + "");
                List<PAYEntity2> data = new PAYBLL().GetPAYByPARTNERA_UNIT(partnera_unit, pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e, unit);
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
        /// Paged form of GetPAYByPARTNERA_UNIT; pageIndex and pageSize pass straight through to
        /// PAYBLL.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取付款单列表
        /// </summary>      
        public PAYList2 GetPAYByPARTNERA_UNIT_FY(string partnera_unit, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, int pageIndex, int pageSize)
        {
            PAYList2 result = new PAYList2();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetPAYByPARTNERA_UNIT_FY:传入参数partnera_unit=" + partnera_unit + "&pay_display_id=" + pay_display_id + "&requestpay_display_id=" + requestpay_display_id + "");
                List<PAYEntity2> data = new PAYBLL().GetPAYByPARTNERA_UNIT_FY(partnera_unit, pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e, unit, pageIndex, pageSize);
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
        /// Count companion of GetPAYByPARTNERA_UNIT_FY, taking the same filters without paging.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取付款单列表
        /// </summary>      
        public PAYQuery2 GetPAYByPARTNERA_UNIT_COUNT(string partnera_unit, string pay_display_id, string requestpay_display_id, string k2_flag, string k2_date_b, string k2_date_e, string unit)
        {
            PAYQuery2 result = new PAYQuery2();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetPAYByPARTNERA_UNIT_COUNT:传入参数partnera_unit=" + partnera_unit + "&pay_display_id=" + pay_display_id + "&requestpay_display_id=" + requestpay_display_id + "");
                int data = new PAYBLL().GetPAYByPARTNERA_UNIT_COUNT(partnera_unit, pay_display_id, requestpay_display_id, k2_flag, k2_date_b, k2_date_e, unit);
                // As in GetPAYByOID_COUNT, a count of zero or less is reported as "0" and is not
                // copied into resultData.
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
        /// Payment list by obj_id and unit only, without the display-id, K2 or paging filters that
        /// the other list methods take; the log line records obj_id but not unit.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取付款单列表
        /// </summary>      
        public PAYList2 GetPAYByOID_TZ(int obj_id, string unit)
        {
            PAYList2 result = new PAYList2();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetPAYByOID_TZ:传入参数obj_id=" + obj_id);
                List<PAYEntity2> data = new PAYBLL().GetPAYByOID_TZ(obj_id, unit);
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
        /// Payment list for one obj_id and contract_id pair; both ids are logged before the lookup.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取付款单列表
        /// </summary>      
        public PAYList2 GetPAYByOCID(int obj_id, int contract_id)
        {
            PAYList2 result = new PAYList2();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetPAYByOCID:传入参数obj_id=" + obj_id + "&contract_id=" + contract_id + "");
                List<PAYEntity2> data = new PAYBLL().GetPAYByOCID(obj_id, contract_id);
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
        /// Deletes several payments given as a comma-separated id string, but only when every
        /// listed payment has K2_FLAG equal to "0"; otherwise none of them are removed.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 删除付款单
        /// </summary>
        public PAYQuery RemovePAY(string pay_ids)
        {
            PAYQuery result = new PAYQuery();
            // One PAYBLL instance serves both the per-id lookups in the loop and the final
            // removal.
            PAYBLL bll = new PAYBLL();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用RemovePAY:传入参数pay_ids=" + pay_ids + "");
                // Split does no trimming or filtering: "3,7" gives two ids, while an empty string
                // or "3,,7" yields an empty item that int.Parse rejects with a FormatException,
                // which the catch turns into "-1" before anything is deleted.
                List<string> id_list = pay_ids.Split(',').ToList<string>();

                // Every id is checked before any delete, and the loop stops at the first refused
                // record: for ids "3,7" where 7 has flag "1", the result is code "0" with the
                // refusal message, and payment 3 is left in place too.
                foreach(string item in id_list)
                {
                    PAYEntity payEntity = bll.GetPAYByID(int.Parse(item));
                    // The test compares against the string "0", so a null K2_FLAG also differs
                    // from "0" and blocks the delete.
                    if(payEntity.K2_FLAG != "0")
                    {
                        result.resultMsg = "您无权删除该记录。";
                        result.resultCode = "0";
                        break;
                    }             
                }

                // The refusal message doubles as a flag: the removal runs only when the loop left
                // resultMsg empty, so a refused batch never reaches bll.RemovePAY.
                if (string.IsNullOrEmpty(result.resultMsg))
                {
                    // The BLL receives the split input strings, not the parsed ints; a return of
                    // zero affected rows is reported as "0".
                    if (bll.RemovePAY(id_list) > 0)
                    {
                        result.resultCode = "1";
                    }
                    else
                    {
                        result.resultCode = "0";
                    }
                    result.resultMsg = string.Empty;
                }               
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// Updates a payment together with its bill lines and purchase list, after checking that
        /// GetPAYSUMByRID for its request and payment id, plus this payment's PAY_SUM, does not
        /// exceed the request's REAL_SUM.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 修改付款单
        /// </summary>
        public PAYQuery UpdatePAY(PAYEntity entity, List<PAY_BILLEntity> list, List<PURCHASEEntity> cgddLst)
        {
            PAYQuery result = new PAYQuery();
            PAYBLL bll = new PAYBLL();
            REQUESTPAYBLL requestpaybll = new REQUESTPAYBLL();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用UpdatePAY:传入参数entity=" + entity);

                // paySum is the amount PAYBLL reports for this REQUESTPAY_ID and PAY_ID plus the
                // incoming PAY_SUM; for example, 600 reported and a new PAY_SUM of 300 gives 900.
                double paySum = bll.GetPAYSUMByRID(entity.REQUESTPAY_ID, entity.PAY_ID) + entity.PAY_SUM;
                REQUESTPAYEntity requestpayEntity = requestpaybll.GetREQUESTPAYByID(entity.REQUESTPAY_ID);
                // This log entry is written under CONTRACTService, while the other entries in
                // these methods use BASService.
                LogHelper.WriteLog(typeof(CONTRACTService), "real_sum=" + requestpayEntity.REAL_SUM + "&usePaySum=" + paySum);

                // Rounding both sides to two decimals means differences below the second decimal
                // cannot cause a refusal: with REAL_SUM 1000, a paySum of 1000.004 rounds to
                // 1000.00 and passes, while 1000.01 is refused with code "0" before anything is
                // written; equal amounts are allowed.
                if (Math.Round(requestpayEntity.REAL_SUM, 2) < Math.Round(paySum, 2))
                {
                    result.resultCode = "0";
                    result.resultMsg = "付款金额超过该单据申请金额！";
                    return result;
                }

                // Reached only when the amount check passes; a positive return from UpdatePAY
                // counts as success and zero as "0".
                if (bll.UpdatePAY(entity, list, cgddLst) > 0)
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
        /// Looks up HTDK contract records by code and name; neither argument is written to the log.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取贷款合同列表
        /// </summary>
        public HTDKList GetDKHTList(string code, string name)
        {
            HTDKList result = new HTDKList();
            PAYBLL bll = new PAYBLL();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetDKHTList");

                List<HTDKEntity> data = bll.GetDKHTList(code, name);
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
        /// Fetches the payment-plan rows for one payment request id through a PAY_SETTLEMENTBLL
        /// that is created for this call.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 根据付款申请单id获取付款计划列表
        /// </summary>
        public PAY_SETTLEMENTList GetPAY_SETTLEMENTLstByRID(int requestPay_id)
        {
            PAY_SETTLEMENTList result = new PAY_SETTLEMENTList();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "GetPAY_SETTLEMENTLstByRID:requestPay_id=" + requestPay_id);

                List<PAY_SETTLEMENTEntity> data = new PAY_SETTLEMENTBLL().GetPAY_SETTLEMENTListByRequestPayID(requestPay_id);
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
        /// Creates one payment-plan row; a positive BLL return means success and zero means "0".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 添加付款计划
        /// </summary>
        public PAY_SETTLEMENTQuery CreatePAY_SETTLEMENT(PAY_SETTLEMENTEntity entity)
        {
            PAY_SETTLEMENTQuery result = new PAY_SETTLEMENTQuery();
            PAY_SETTLEMENTBLL bll = new PAY_SETTLEMENTBLL();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                // Only SETTLEMENT_ID is logged; a null entity makes this line throw, so the
                // request ends with "-1" and no insert is attempted.
                LogHelper.WriteLog(typeof(BASService), "CreatePAY_SETTLEMENT:传入参数entity=" + entity.SETTLEMENT_ID);

                if (bll.CreatePAY_SETTLEMENT(entity) > 0)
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
        /// Removes payment-plan rows using the id string exactly as received; unlike RemovePAY, no
        /// splitting or per-record flag check happens here, so the BLL alone decides how the string
        /// is read.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 删除付款计划
        /// </summary>
        public PAY_SETTLEMENTQuery RemovePAY_SETTLEMENT(string pay_settlement_id)
        {
            PAY_SETTLEMENTQuery result = new PAY_SETTLEMENTQuery();
            PAY_SETTLEMENTBLL bll = new PAY_SETTLEMENTBLL();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用RemovePAY_SETTLEMENT:pay_settlement_id=" + pay_settlement_id + "");

                if (bll.RemovePAY_SETTLEMENT(pay_settlement_id) > 0)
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
        /// Returns payments for a typeId, using the PAYList and PAYEntity types rather than the
        /// PAYList2 and PAYEntity2 types of the query methods above.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 根据类型获取付款列表
        /// </summary>
        public PAYList GetPayListByTypeId(int typeId)
        {
            PAYList result = new PAYList();
            PAYBLL bll = new PAYBLL();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "GetPayListByTypeId typeId=" + typeId.ToString());
                List<PAYEntity> data = bll.GetPayListByTypeId(typeId);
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

        #region WEEKPLANBANK接口

        /// <summary>
        /// Returns all WEEKPLAN_BANK rows with no filter or paging; a null list maps to "0".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取所有WEEKPLANBANK列表
        /// </summary>
        public WEEKPLAN_BANKList GetAllWEEKPLAN_BANKList()
        {
            WEEKPLAN_BANKList result = new WEEKPLAN_BANKList();
            WEEKPLAN_BANKBLL bll = new WEEKPLAN_BANKBLL();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetAllWEEKPLAN_BANKList");
                List<WEEKPLAN_BANKEntity> data = bll.GetAllWEEKPLAN_BANKList();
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
        /// Wraps the single record for glide_no in a one-element list, so the response has the same
        /// WEEKPLAN_BANKList shape as the list methods; the element is whatever the BLL returns for
        /// that key.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 通过glide_no获取WEEKPLANBANK
        /// </summary>
        public WEEKPLAN_BANKList GetWEEKPLAN_BANKByID(int glide_no)
        {
            WEEKPLAN_BANKList result = new WEEKPLAN_BANKList();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetWEEKPLAN_BANKByID:传入参数glide_no=" + glide_no + "");

                List<WEEKPLAN_BANKEntity> data = new List<WEEKPLAN_BANKEntity>();
                data.Add(new WEEKPLAN_BANKBLL().GetWEEKPLAN_BANKByID(glide_no));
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
        /// Returns the WEEKPLAN_BANK rows linked to a wid value as a list, using the same
        /// null-to-"0" mapping as the other list methods.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 通过wid获取WEEKPLANBANK
        /// </summary>
        public WEEKPLAN_BANKList GetWEEKPLAN_BANKByWID(int wid)
        {
            WEEKPLAN_BANKList result = new WEEKPLAN_BANKList();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetWEEKPLAN_BANKByWID:传入参数wid=" + wid + "");
                List<WEEKPLAN_BANKEntity> data = new WEEKPLAN_BANKBLL().GetWEEKPLAN_BANKByWID(wid);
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
        /// Deletes WEEKPLAN_BANK rows named in a comma-separated glide_nos string; the pieces are
        /// passed to the BLL as strings without parsing, so empty or non-numeric pieces are not
        /// caught here.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 删除WEEKPLANBANK
        /// </summary>
        public WEEKPLAN_BANKQuery RemoveWEEKPLAN_BANK(string glide_nos)
        {
            WEEKPLAN_BANKQuery result = new WEEKPLAN_BANKQuery();
            WEEKPLAN_BANKBLL bll = new WEEKPLAN_BANKBLL();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveWEEKPLAN_BANK:传入参数glide_nos=" + glide_nos + "");
                // For example, "5,9" becomes the list "5" and "9"; a null glide_nos throws on
                // Split, and the catch returns "-1".
                List<string> id_list = glide_nos.Split(',').ToList<string>();
                if (bll.RemoveWEEKPLAN_BANK(id_list) > 0)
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
        /// Updates a WEEKPLAN_BANK entity; the BLL also reports a count through recount, which is
        /// sent back as resultData.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 修改WEEKPLANBANK
        /// </summary>
        public WEEKPLAN_BANKQuery UpdateWEEKPLAN_BANK(WEEKPLAN_BANKEntity entity)
        {
            WEEKPLAN_BANKQuery result = new WEEKPLAN_BANKQuery();
            WEEKPLAN_BANKBLL bll = new WEEKPLAN_BANKBLL();
            // recount starts at 0 and the BLL fills it through ref; it is copied into resultData
            // only when the update returns a positive value, so a "0" response carries no count.
            int recount = 0;
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateWEEKPLAN_BANK:传入参数entity=" + entity);

                if (bll.UpdateWEEKPLAN_BANK(entity, ref recount) > 0)
                {
                    result.resultCode = "1";
                    result.resultData = recount;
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

        #region WEEKPLANINCOME接口

        /// <summary>
        /// Returns every WEEKPLAN_INCOME row, unfiltered, with the same envelope and code mapping
        /// as the WEEKPLAN_BANK list.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取所有WEEKPLANINCOME列表
        /// </summary>
        public WEEKPLAN_INCOMEList GetAllWEEKPLAN_INCOMEList()
        {
            WEEKPLAN_INCOMEList result = new WEEKPLAN_INCOMEList();
            WEEKPLAN_INCOMEBLL bll = new WEEKPLAN_INCOMEBLL();
            try
            {
                string err = "";
                if (!costHeader.IsValid(ref err))
                { result.resultCode = "-1"; result.resultMsg = err; return result; }

                LogHelper.WriteLog(typeof(BASService), "调用GetAllWEEKPLAN_INCOMEList");
                List<WEEKPLAN_INCOMEEntity> data = bll.GetAllWEEKPLAN_INCOMEList();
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
