using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Text;
using CostSys.BusinessService.K2CostService;
using CostSys.Common.Utility;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace CostSys.BusinessService
{
    /// <summary>
    /// K2Service 的摘要说明
    /// </summary>
    public partial class K2Service : System.Web.Services.WebService
    {
        [WebMethod]
        [SoapHeader("costHeader")]
        public REQUESTQuery ApprovalSubmitACCOUNT_UPDATEByID(DataTable dt_user, int id)
        {
            REQUESTQuery mes = new REQUESTQuery();
            ACCOUNT_UPDATEBLL accountbll = new ACCOUNT_UPDATEBLL();
            COMPANYBLL cbll = new COMPANYBLL();
            try
            {
                string headmes = "";
                if (!costHeader.IsValid(ref headmes))
                {
                    mes.resultCode = "-1";
                    mes.resultMsg = headmes;
                    return mes;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitACCOUNT_UPDATEByID:传入参数id=" + id);
                if (accountbll.ApprovalACCOUNT_UPDATEByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    mes.resultCode = "1";
                    ACCOUNT_UPDATEEntity account_update = accountbll.GetACCOUNT_UPDATEByAUID(id);
                    List<PAYEntity2> paylist = new PAYBLL().GetPAYByRequestID(account_update.REQUESTPAY_ID);
                    string paylists = "";
                    if (paylist != null && paylist.Count > 0)
                    {
                        foreach (PAYEntity2 pa in paylist)
                        {
                            paylists += pa.PAY_DISPLAY_ID + ";";
                        }
                    }
                    string f_userno = "";
                    string f_companyno = "";
                    string f_managementsystem = "";
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr = dt_user.Rows[0];
                        f_userno = dr["oper_id"].ToString();
                        f_companyno = dr["company_id"].ToString();
                        try
                        {
                            string manger = cbll.GetCOMPANYByID(f_companyno).MANAGEMENTSYSTEM;
                            f_managementsystem = manger == "01" ? "02" : manger == "02" ? "03" : manger == "03" ? "09" : manger == "04" ? "08" : manger == "05" ? "13" : manger == "06" ? "14" : "";
                        }
                        catch ///其他情况
                        {
                            f_managementsystem = "";
                        }

                    }
                    StringBuilder xmlRelatedEmailSB = new StringBuilder();
                    xmlRelatedEmailSB.Append("<?xml version='1.0' encoding='utf-16'?>");
                    xmlRelatedEmailSB.Append("<document>");
                    xmlRelatedEmailSB.Append("<startuserno>" + f_userno + "</startuserno>");
                    xmlRelatedEmailSB.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    xmlRelatedEmailSB.Append("<guid>" + (Guid.NewGuid()).ToString() + "</guid>");
                    xmlRelatedEmailSB.Append("<pkid>" + id + "</pkid>");
                    xmlRelatedEmailSB.Append("<companyno>" + f_companyno + "</companyno>");
                    xmlRelatedEmailSB.Append("<managementsystem>" + f_managementsystem + "</managementsystem>");
                    xmlRelatedEmailSB.Append("<header>");
                    xmlRelatedEmailSB.Append("<request_revise_id>" + account_update.AU_ID.ToString() + "</request_revise_id>");
                    xmlRelatedEmailSB.Append("<request_revise_display_id>" + account_update.AU_DISPLAY_ID.ToString() + "</request_revise_display_id>");
                    xmlRelatedEmailSB.Append("<obj_id>" + account_update.OBJ_ID.ToString() + "</obj_id>");
                    xmlRelatedEmailSB.Append("<obj_display_id>" + account_update.OBJ_DISPLAY_ID.ToString() + "</obj_display_id>");
                    xmlRelatedEmailSB.Append("<obj_name>" + account_update.OBJ_NAME.ToString() + "</obj_name>");
                    xmlRelatedEmailSB.Append("<requestpay_id>" + paylists + "</requestpay_id>");
                    xmlRelatedEmailSB.Append("<requestpay_display_id>" + account_update.REQUESTPAY_DISPLAY_ID.ToString() + "</requestpay_display_id>");
                    xmlRelatedEmailSB.Append("<partner_unit>" + account_update.OLD_PARTNER_UNIT.ToString() + "</partner_unit>");
                    xmlRelatedEmailSB.Append("<bank_account>" + account_update.OLD_BANK_ACCOUNT.ToString() + "</bank_account>");
                    xmlRelatedEmailSB.Append("<partner_card_no>" + account_update.OLD_CARDNO.ToString() + "</partner_card_no>");
                    xmlRelatedEmailSB.Append("<remark>" + account_update.REMARK.ToString() + "</remark>");
                    xmlRelatedEmailSB.Append("<apply_sum>" + account_update.REAL_SUM.ToString() + "</apply_sum>");
                    xmlRelatedEmailSB.Append("<partner_revise_unit>" + account_update.PARTNER_UNIT.ToString() + "</partner_revise_unit>");
                    xmlRelatedEmailSB.Append("<partner_revisecard_no>" + account_update.PARTNER_CARD_NO.ToString() + "</partner_revisecard_no>");
                    xmlRelatedEmailSB.Append("<bank_revise_account>" + account_update.BANK_ACCOUNT.ToString() + "</bank_revise_account>");

                    xmlRelatedEmailSB.Append("<zhxgd_type>" + account_update.JBLX.ToString() + "</zhxgd_type>");
                    xmlRelatedEmailSB.Append("</header>");
                    xmlRelatedEmailSB.Append("</document>");
                    string result = this.K2CostService.CostEntranceService("IFS_Cost_K2_16", xmlRelatedEmailSB.ToString());
                    if (result.Equals("0"))
                    {
                        accountbll.ApprovalACCOUNT_UPDATEByID(id, "0", "");
                        mes.resultCode = "0";
                        mes.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return mes;
                    }
                }
                else
                {
                    mes.resultCode = "0";
                }
                mes.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(K2Service), e);
                accountbll.ApprovalACCOUNT_UPDATEByID(id, "0", "");
                mes.resultCode = "-1";
            }
            return mes;
        }
        [WebMethod]
        [SoapHeader("costHeader")]
        public REQUESTQuery ApprovalSubmitWEEKPLANByID(DataTable dt_user, int id)
        {
            REQUESTQuery mes = new REQUESTQuery();
            WEEKPLANBLL bll = new WEEKPLANBLL();
            COMPANYBLL cbll = new COMPANYBLL();
            WEEKPLAN_BANKBLL weekbankbll = new WEEKPLAN_BANKBLL();
            WEEKPLAN_INCOMEBLL weekinbll = new WEEKPLAN_INCOMEBLL();
            WEEKPLAN_OUTCOMEBLL weekoutbll = new WEEKPLAN_OUTCOMEBLL();
            WEEKPLAN_URGENTBLL weekurgbll = new WEEKPLAN_URGENTBLL();
            try
            {
                string headmes = "";
                if (!costHeader.IsValid(ref headmes))
                {
                    mes.resultCode = "-1";
                    mes.resultMsg = headmes;
                    return mes;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitWEEKPLANByID:传入参数id=" + id);
                if (bll.ApprovalWEEKPLANByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    mes.resultCode = "1";
                    DataTable dt = bll.GetWEEKPLAN_K2ByID(id);
                    DataTable dt1 = weekbankbll.GetWEEKPLAN_BAND_K2ByID(id);
                    DataTable dt2 = weekinbll.GetWEEKPLAN_INCOMEK2ById(id);
                    DataTable dt3 = weekoutbll.GetWEEKPLAN_OUTCOMEK2ByID(id);
                    DataTable dt4 = weekurgbll.GetWEEKPLAN_URGENTK2ByID(id);
                    string f_userno = "";
                    string f_companyno = "";
                    string f_managementsystem = "";
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr = dt_user.Rows[0];
                        f_userno = dr["oper_id"].ToString();
                        f_companyno = dr["company_id"].ToString();
                        try
                        {
                            string manger = cbll.GetCOMPANYByID(f_companyno).MANAGEMENTSYSTEM;
                            f_managementsystem = manger == "01" ? "02" : manger == "02" ? "03" : manger == "03" ? "09" : manger == "04" ? "08" : manger == "05" ? "13" : manger == "06" ? "14" : "";
                        }
                        catch ///其他情况
                        {
                            f_managementsystem = "";
                        }
                    }


                    StringBuilder xmlRelatedEmailSB = new StringBuilder();
                    xmlRelatedEmailSB.Append("<?xml version='1.0' encoding='utf-16'?>");
                    xmlRelatedEmailSB.Append("<document>");
                    xmlRelatedEmailSB.Append("<startuserno>" + f_userno + "</startuserno>");
                    xmlRelatedEmailSB.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    xmlRelatedEmailSB.Append("<guid>" + (Guid.NewGuid()).ToString() + "</guid>");
                    xmlRelatedEmailSB.Append("<pkid>" + id + "</pkid>");
                    xmlRelatedEmailSB.Append("<companyno>" + f_companyno + "</companyno>");
                    xmlRelatedEmailSB.Append("<managementsystem>" + f_managementsystem + "</managementsystem>");
                    xmlRelatedEmailSB.Append("<header>");
                    #region 头
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            xmlRelatedEmailSB.Append("<weekplan_id>" + dr["weekplan_id"].ToString() + "</weekplan_id>");
                            xmlRelatedEmailSB.Append("<weekplan_display_id>" + dr["weekplan_display_id"].ToString() + "</weekplan_display_id>");
                            xmlRelatedEmailSB.Append("<company_display_id>" + dr["company_display_id"].ToString() + "</company_display_id>");
                            xmlRelatedEmailSB.Append("<company_name>" + dr["company_name"].ToString() + "</company_name>");
                            xmlRelatedEmailSB.Append("<begin_date>" + dr["begin_date"].ToString() + "</begin_date>");
                            xmlRelatedEmailSB.Append("<end_date>" + dr["end_date"].ToString() + "</end_date>");
                            xmlRelatedEmailSB.Append("<bank_save>" + dr["bank_save"].ToString() + "</bank_save>");
                            xmlRelatedEmailSB.Append("<plan_in>" + dr["plan_in"].ToString() + "</plan_in>");
                            xmlRelatedEmailSB.Append("<plan_out>" + dr["plan_out"].ToString() + "</plan_out>");
                            xmlRelatedEmailSB.Append("<lastweek_paid>" + dr["lastweek_paid"].ToString() + "</lastweek_paid>");
                            xmlRelatedEmailSB.Append("<plan_balance>" + dr["plan_balance"].ToString() + "</plan_balance>");
                            xmlRelatedEmailSB.Append("<remark>" + dr["remark"].ToString() + "</remark>");
                            string weekplan_type = dr["weekplan_type"].ToString();
                            string weekplan_type_name = "";
                            switch (weekplan_type)
                            {
                                case "01":
                                    weekplan_type_name = "项目经办";
                                    break;
                                case "02":
                                    weekplan_type_name = "集团经办";
                                    break;
                                case "03":
                                    weekplan_type_name = "展泰经办";
                                    break;
                                case "04":
                                    weekplan_type_name = "金工建经办";
                                    break;
                            }
                            xmlRelatedEmailSB.Append("<weekplan_type>" + weekplan_type + "</weekplan_type>");
                            xmlRelatedEmailSB.Append("<weekplan_type_name>" + weekplan_type_name + "</weekplan_type_name>");
                        }
                    }
                    #endregion
                    xmlRelatedEmailSB.Append("</header>");
                    xmlRelatedEmailSB.Append("<items>");
                    #region item1
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            DataRow dr = dt1.Rows[i];
                            xmlRelatedEmailSB.Append("<item1>");
                            xmlRelatedEmailSB.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                            xmlRelatedEmailSB.Append("<weekplan_id>" + dr["weekplan_id"].ToString() + "</weekplan_id>");
                            xmlRelatedEmailSB.Append("<partner_card_no>" + dr["partner_card_no"].ToString() + "</partner_card_no>");
                            xmlRelatedEmailSB.Append("<bank_balance>" + dr["bank_balance"].ToString() + "</bank_balance>");
                            xmlRelatedEmailSB.Append("</item1>");
                        }
                    }
                    #endregion
                    #region item2
                    if (dt2 != null && dt2.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt2.Rows.Count; i++)
                        {
                            DataRow dr = dt2.Rows[i];
                            xmlRelatedEmailSB.Append("<item2>");
                            xmlRelatedEmailSB.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                            xmlRelatedEmailSB.Append("<weekplan_id>" + dr["weekplan_id"].ToString() + "</weekplan_id>");
                            xmlRelatedEmailSB.Append("<income_account>" + dr["income_account"].ToString() + "</income_account>");
                            xmlRelatedEmailSB.Append("<income_sum>" + dr["income_sum"].ToString() + "</income_sum>");
                            xmlRelatedEmailSB.Append("</item2>");
                        }
                    }
                    #endregion
                    #region item3
                    if (dt3 != null && dt3.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt3.Rows.Count; i++)
                        {
                            DataRow dr = dt3.Rows[i];
                            xmlRelatedEmailSB.Append("<item3>");
                            xmlRelatedEmailSB.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                            xmlRelatedEmailSB.Append("<weekplan_id>" + dr["weekplan_id"].ToString() + "</weekplan_id>");
                            xmlRelatedEmailSB.Append("<contract_request_flag>" + dr["contract_request_flag"].ToString() + "</contract_request_flag>");
                            xmlRelatedEmailSB.Append("<requestpay_display_id>" + dr["requestpay_display_id"].ToString() + "</requestpay_display_id>");
                            xmlRelatedEmailSB.Append("<check_date>" + dr["check_date"].ToString() + "</check_date>");
                            string comp=dr["company_name"].ToString() == "" ? "" : dr["company_name"].ToString().Split('|').Length == 2
                                            ? dr["company_name"].ToString().Split('|')[1]
                                            : dr["company_name"].ToString();
                            xmlRelatedEmailSB.Append("<company_name>" + comp + "</company_name>");
                            xmlRelatedEmailSB.Append("<pay_remark>" + dr["pay_remark"].ToString() + "</pay_remark>");
                            xmlRelatedEmailSB.Append("<pay_sum>" + dr["pay_sum"].ToString() + "</pay_sum>");
                            xmlRelatedEmailSB.Append("<remark>" + dr["remark"].ToString() + "</remark>");
                            xmlRelatedEmailSB.Append("<sz_name>" + dr["plan_type"].ToString() + "</sz_name>");
                            //增加供方类型
                            xmlRelatedEmailSB.Append("<supply_type>" + dr["supply_type"].ToString() + "</supply_type>");
                            xmlRelatedEmailSB.Append("</item3>");
                        }
                    }
                    #endregion
                    #region item4
                    if (dt4 != null && dt4.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt4.Rows.Count; i++)
                        {
                            DataRow dr = dt4.Rows[i];
                            xmlRelatedEmailSB.Append("<item4>");
                            xmlRelatedEmailSB.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                            xmlRelatedEmailSB.Append("<weekplan_id>" + dr["weekplan_id"].ToString() + "</weekplan_id>");
                            xmlRelatedEmailSB.Append("<pay_display_id>" + dr["pay_display_id"].ToString() + "</pay_display_id>");
                            xmlRelatedEmailSB.Append("<check_date>" + dr["check_date"].ToString() + "</check_date>");
                            string comp = dr["company_name"].ToString() == "" ? "" : dr["company_name"].ToString().Split('|').Length == 2
                                ? dr["company_name"].ToString().Split('|')[1]
                                : dr["company_name"].ToString();
                            xmlRelatedEmailSB.Append("<company_name>" + comp + "</company_name>");
                            xmlRelatedEmailSB.Append("<pay_remark>" + dr["pay_remark"].ToString() + "</pay_remark>");
                            xmlRelatedEmailSB.Append("<pay_sum>" + dr["pay_sum"].ToString() + "</pay_sum>");
                            xmlRelatedEmailSB.Append("</item4>");
                        }
                    }
                    #endregion
                    xmlRelatedEmailSB.Append("</items>");
                    xmlRelatedEmailSB.Append("</document>");
                    string result = this.K2CostService.CostEntranceService("IFS_Cost_K2_18", xmlRelatedEmailSB.ToString());
                    if (result.Equals("0"))
                    {
                        bll.ApprovalWEEKPLANByID(id, "0", "");
                        mes.resultCode = "0";
                        mes.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return mes;
                    }
                }
                else
                {
                    mes.resultCode = "0";
                }
                mes.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(K2Service), e);
                bll.ApprovalWEEKPLANByID(id, "0", "");
                mes.resultCode = "-1";
            }
            return mes;
        }
        [WebMethod]
        [SoapHeader("costHeader")]
        public REQUESTQuery ApprovalSubmitSETTLEMENTByID(DataTable dt_user, int id)
        {
            REQUESTQuery mes = new REQUESTQuery();
            COMPANYBLL cbll = new COMPANYBLL();
            SETTLEMENTBLL Settlementbll = new SETTLEMENTBLL();
            try
            {
                string headmes = "";
                if (!costHeader.IsValid(ref headmes))
                {
                    mes.resultCode = "-1";
                    mes.resultMsg = headmes;
                    return mes;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitSETTLEMENTByID:传入参数id=" + id);
                if (Settlementbll.ApprovalSETTLEMENTByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    mes.resultCode = "1";
                    DataTable dt = Settlementbll.GetSETTLEMENT_K2ByID(id);
                    DataTable dt3 = Settlementbll.GetSETTLEMENT_CDETAIL_K2ByID(id);
                    string f_userno = "";
                    string f_companyno = "";
                    string f_managementsystem = "";
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr = dt_user.Rows[0];
                        f_userno = dr["oper_id"].ToString();
                        f_companyno = dr["company_id"].ToString();
                        try
                        {
                            string manger = cbll.GetCOMPANYByID(f_companyno).MANAGEMENTSYSTEM;
                            f_managementsystem = manger == "01" ? "02" : manger == "02" ? "03" : manger == "03" ? "09" : manger == "04" ? "08" : manger == "05" ? "13" : manger == "06" ? "14" : "";
                        }
                        catch ///其他情況
                        {
                            f_managementsystem = "";
                        }
                    }
                    StringBuilder xmlRelatedEmailSB = new StringBuilder();
                    xmlRelatedEmailSB.Append("<?xml version='1.0' encoding='utf-16'?>");
                    xmlRelatedEmailSB.Append("<document>");
                    xmlRelatedEmailSB.Append("<startuserno>" + f_userno + "</startuserno>");
                    xmlRelatedEmailSB.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    xmlRelatedEmailSB.Append("<guid>" + (Guid.NewGuid()).ToString() + "</guid>");
                    xmlRelatedEmailSB.Append("<pkid>" + id + "</pkid>");
                    xmlRelatedEmailSB.Append("<companyno>" + f_companyno + "</companyno>");
                    xmlRelatedEmailSB.Append("<managementsystem>" + f_managementsystem + "</managementsystem>");
                    xmlRelatedEmailSB.Append("<header>");
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            xmlRelatedEmailSB.Append("<settlement_id>" + dr["settlement_id"].ToString() + "</settlement_id>");
                            xmlRelatedEmailSB.Append("<settlement_display_id>" + dr["settlement_display_id"].ToString() + "</settlement_display_id>");
                            xmlRelatedEmailSB.Append("<obj_id>" + dr["obj_id"].ToString() + "</obj_id>");
                            xmlRelatedEmailSB.Append("<obj_display_id>" + dr["obj_display_id"].ToString() + "</obj_display_id>");
                            xmlRelatedEmailSB.Append("<obj_name>" + dr["obj_name"].ToString() + "</obj_name>");
                            xmlRelatedEmailSB.Append("<contract_id>" + dr["contract_id"].ToString() + "</contract_id>");
                            xmlRelatedEmailSB.Append("<contract_display_id>" + dr["contract_display_id"].ToString() + "</contract_display_id>");
                            xmlRelatedEmailSB.Append("<contract_name>" + dr["contract_name"].ToString() + "</contract_name>");
                            xmlRelatedEmailSB.Append("<contract_type>" + dr["contract_type_name"].ToString() + "</contract_type>");
                            string contract_nature = dr["contract_nature"].ToString();
                            switch (contract_nature)
                            {
                                case "0":
                                    contract_nature = "直接合同";
                                    break;
                                case "1":
                                    contract_nature = "三方合同";
                                    break;
                                case "2":
                                    contract_nature = "补充合同";
                                    break;
                                case "3":
                                    contract_nature = "备案合同";
                                    break;
                                default:
                                    contract_nature = "";
                                    break;
                            }
                            xmlRelatedEmailSB.Append("<contract_nature>" + contract_nature + "</contract_nature>");
                            String htjs_type = dr["HTJS_TYPE"].ToString();
                            if (htjs_type != "")
                            {
                                try
                                {
                                    String htjs_type_id = htjs_type.Substring(0, htjs_type.IndexOf("|"));
                                    String htjs_type_name = htjs_type.Substring(htjs_type.IndexOf("|") + 1, htjs_type.Length - htjs_type.IndexOf("|") - 1);
                                    xmlRelatedEmailSB.Append("<htjs_type_id>" + htjs_type_id + "</htjs_type_id>");
                                    xmlRelatedEmailSB.Append("<htjs_type_name>" + htjs_type_name + "</htjs_type_name>");
                                }
                                catch (Exception)
                                {
                                    xmlRelatedEmailSB.Append("<htjs_type_id>" + "" + "</htjs_type_id>");
                                    xmlRelatedEmailSB.Append("<htjs_type_name>" + "" + "</htjs_type_name>");
                                }


                            }
                            else
                            {
                                xmlRelatedEmailSB.Append("<htjs_type_id>" + "" + "</htjs_type_id>");
                                xmlRelatedEmailSB.Append("<htjs_type_name>" + "" + "</htjs_type_name>");
                            }
                            xmlRelatedEmailSB.Append("<partnera_unit>" + dr["partnera_unit"].ToString() + "</partnera_unit>");
                            xmlRelatedEmailSB.Append("<partnerb_unit>" + dr["partnerb_unit"].ToString() + "</partnerb_unit>");
                            xmlRelatedEmailSB.Append("<partnerc_unit>" + dr["partnerc_unit"].ToString() + "</partnerc_unit>");
                            xmlRelatedEmailSB.Append("<contract_sum>" + dr["contract_sum"].ToString() + "</contract_sum>");
                            xmlRelatedEmailSB.Append("<nocost_sum>" + dr["nocost_sum"].ToString() + "</nocost_sum>");
                            xmlRelatedEmailSB.Append("<usable_sum>" + dr["usable_sum"].ToString() + "</usable_sum>");
                            xmlRelatedEmailSB.Append("<change_declear_sum>" + dr["change_declear_sum"].ToString() + "</change_declear_sum>");
                            xmlRelatedEmailSB.Append("<apply_sum>" + dr["apply_sum"].ToString() + "</apply_sum>");
                            xmlRelatedEmailSB.Append("<withhold_sum>" + dr["withhold_sum"].ToString() + "</withhold_sum>");
                            xmlRelatedEmailSB.Append("<real_sum>" + dr["real_sum"].ToString() + "</real_sum>");
                            xmlRelatedEmailSB.Append("<requestpay_sum>" + dr["requestpay_sum"].ToString() + "</requestpay_sum>");
                            xmlRelatedEmailSB.Append("<nopay_sum>" + dr["nopay_sum"].ToString() + "</nopay_sum>");
                            xmlRelatedEmailSB.Append("<noapply_sum_adjust>" + dr["noapply_sum_adjust"].ToString() + "</noapply_sum_adjust>");
                            xmlRelatedEmailSB.Append("<send_sum>" + dr["send_sum"].ToString() + "</send_sum>");
                            xmlRelatedEmailSB.Append("<authorize_sum>" + dr["authorize_sum"].ToString() + "</authorize_sum>");
                            xmlRelatedEmailSB.Append("<remark>" + dr["remark"].ToString() + "</remark>");
                        }
                    }
                    xmlRelatedEmailSB.Append("</header>");
                    xmlRelatedEmailSB.Append("<items>");
                    if (dt3 != null && dt3.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt3.Rows.Count; i++)
                        {
                            DataRow dr = dt3.Rows[i];
                            xmlRelatedEmailSB.Append("<item1>");
                            xmlRelatedEmailSB.Append("<contractdetail_id>" + dr["contractdetail_id"].ToString() + "</contractdetail_id>");
                            xmlRelatedEmailSB.Append("<settlement_id>" + dr["settlement_id"].ToString() + "</settlement_id>");
                            xmlRelatedEmailSB.Append("<contract_id>" + dr["contract_id"].ToString() + "</contract_id>");
                            xmlRelatedEmailSB.Append("<contract_display_id>" + dr["contract_display_id"].ToString() + "</contract_display_id>");
                            xmlRelatedEmailSB.Append("<contract_name>" + dr["contract_name"].ToString() + "</contract_name>");
                            xmlRelatedEmailSB.Append("<is_main>" + dr["is_main"].ToString() + "</is_main>");
                            xmlRelatedEmailSB.Append("<contract_sum>" + dr["contract_sum"].ToString() + "</contract_sum>");
                            xmlRelatedEmailSB.Append("<usable_sum>" + dr["usable_sum"].ToString() + "</usable_sum>");
                            xmlRelatedEmailSB.Append("<change_declear_sum>" + dr["change_declear_sum"].ToString() + "</change_declear_sum>");
                            xmlRelatedEmailSB.Append("<withhold_sum>" + dr["withhold_sum"].ToString() + "</withhold_sum>");
                            xmlRelatedEmailSB.Append("<real_sum>" + dr["real_sum"].ToString() + "</real_sum>");
                            xmlRelatedEmailSB.Append("<requestpay_sum>" + dr["requestpay_sum"].ToString() + "</requestpay_sum>");
                            xmlRelatedEmailSB.Append("<send_sum>" + dr["send_sum"].ToString() + "</send_sum>");
                            xmlRelatedEmailSB.Append("<authorize_sum>" + dr["authorize_sum"].ToString() + "</authorize_sum>");
                            xmlRelatedEmailSB.Append("</item1>");
                        }
                    }
                    xmlRelatedEmailSB.Append("</items>");
                    xmlRelatedEmailSB.Append("</document>");
                    string result = this.K2CostService.CostEntranceService("IFS_Cost_K2_14", xmlRelatedEmailSB.ToString());
                    if (result.Equals("0"))
                    {
                        Settlementbll.ApprovalSETTLEMENTByID(id, "0", "");
                        mes.resultCode = "0";
                        mes.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return mes;
                    }
                }
                else
                {
                    mes.resultCode = "0";
                }
                mes.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(K2Service), e);
                Settlementbll.ApprovalSETTLEMENTByID(id, "0", "");
                mes.resultCode = "-1";
            }
            return mes;
        }
        public REQUESTQuery ApprovalSubmitConfirm(string tablename, string keyname, string keyvalue)
        {
            REQUESTQuery mes = new REQUESTQuery();
            USERBLL userbll = new USERBLL();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitConfirm:传入参数tablename=" + tablename + "&keyname=" + keyname + "&keyvalue=" + keyvalue);
                if (userbll.UpdateK2_FlagByID(tablename, keyname, keyvalue) > 0)
                {
                    if (tablename.Equals("contract_pay"))
                    {
                        ApprovalsubmitNC(int.Parse(keyvalue));//调用接口
                    }
                    mes.resultCode = "1";
                    mes.resultMsg = string.Empty;
                }
                else
                {
                    mes.resultCode = "0";
                    mes.resultMsg = "当前单据审核中或已审核。";
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                mes.resultCode = "-1";
            }
            return mes;
        }
       
    }
}
