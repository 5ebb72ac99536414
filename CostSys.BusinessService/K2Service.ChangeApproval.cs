using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.BLL.WORKFLOW;
using System.ServiceModel.Dispatcher;
using CostSys.Common.Utility.Helper;
using System.Data;
using System.Text;
using CostSys.Common.BLL.COST;
using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.PRO;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common;
using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.REPORT;
using COST_CONTRACT_PLANBLL = CostSys.Common.BLL.PRO.COST_CONTRACT_PLANBLL;

namespace CostSys.BusinessService
{
    /// <summary>
    /// K2Service 的摘要说明
    /// </summary>
    public partial class K2Service : System.Web.Services.WebService
    {
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalCHANGEByID(DataTable dt_user, int id)
        {
            REQUESTQuery re = new REQUESTQuery();
            CostSys.Common.BLL.CONTRACT.CHANGEBLL cBLL = new CostSys.Common.BLL.CONTRACT.CHANGEBLL();
            try
            {
                string msg = "";
                bool b = costHeader.IsValid(ref msg);
                if (!b)
                {
                    re.resultCode = "-1";
                    re.resultMsg = msg;
                    return re;
                }

                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalCHANGEByID:传入参数id=" + id);
                if (cBLL.ApprovalCHANGEByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)  //1提交(审批中)
                {
                    re.resultCode = "1";

                    DataTable dt = cBLL.GetCHANGE_K2ByID(id);

                    string operID = "";
                    string companyID = "";

                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr = dt_user.Rows[0];
                        operID = dr["oper_id"].ToString();
                        companyID = dr["company_id"].ToString();
                    }
                    StringBuilder strDoc = new StringBuilder();
                    strDoc.Append("<?xml version='1.0' encoding='utf-16'?>");
                    strDoc.Append("<document>");
                    strDoc.Append("<startuserno>" + operID + "</startuserno>");
                    strDoc.Append("<starttime>" + DateTime.Now + " </starttime>");
                    strDoc.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    strDoc.Append("<pkid>" + id + "</pkid>");
                    strDoc.Append("<companyno>" + companyID + "</companyno>");
                    strDoc.Append("<header>");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        strDoc.Append("<contract_change_id>" + dr["contract_change_id"].ToString() + "</contract_change_id>");
                        strDoc.Append("<obj_display_id>" + dr["obj_display_id"].ToString() + "</obj_display_id>");
                        strDoc.Append("<obj_name>" + dr["obj_name"].ToString() + "</obj_name>");
                        string type = dr["contract_change_type"].ToString();
                        switch (type)
                        {
                            case "0": type = "设计变更"; break;
                            case "1": type = "现场签证"; break;
                            case "2": type = "金工建对内签证"; break;
                            case "3": type = "金工建对外签证"; break;
                            default: type = ""; break;
                        }
                        strDoc.Append("<contract_change_type>" + type + "</contract_change_type>");
                        strDoc.Append("<contract_change_display_id>" + dr["contract_change_display_id"].ToString() + "</contract_change_display_id>");
                        strDoc.Append("<remark>" + dr["remark"].ToString() + "</remark>");
                        strDoc.Append("<professional>" + dr["professional"].ToString() + "</professional>");
                        string reasontype = dr["reasontype"].ToString();
                        if (reasontype == "其他")
                        {
                            reasontype = "其它";
                        }
                        strDoc.Append("<reasontype>" + reasontype + "</reasontype>");
                        strDoc.Append("<change_unit>" + dr["change_unit"].ToString() + "</change_unit>");
                        strDoc.Append("<contract_change_reason>" + dr["contract_change_reason"].ToString() + "</contract_change_reason>");
                        strDoc.Append("<change_range>" + dr["change_range"].ToString() + "</change_range>");
                        strDoc.Append("<cost_vest>" + dr["cost_vest"].ToString() + "</cost_vest>");
                        string stage = dr["stage"].ToString();
                        switch (stage)
                        {
                            case "0": stage = "未进行施工"; break;
                            case "1": stage = "正在进行施工"; break;
                            case "2": stage = "已完成施工"; break;
                            default: stage = ""; break;
                        }
                        strDoc.Append("<stage>" + stage + "</stage>");
                        strDoc.Append("<process_impact>" + dr["process_impact"].ToString() + "</process_impact>");
                        strDoc.Append("<change_declear_sum>" + dr["change_declear_sum"].ToString() + "</change_declear_sum>");
                        strDoc.Append("<fee_return>" + dr["fee_return"].ToString() + "</fee_return>");
                        strDoc.Append("<fee_add>" + dr["fee_add"].ToString() + "</fee_add>");
                        strDoc.Append("<xmsp>" + dr["xmsp"].ToString() + "</xmsp>");
                        strDoc.Append("<syqk>" + dr["syqk"].ToString() + "</syqk>");
                        strDoc.Append("<syje>" + dr["syje"].ToString() + "</syje>");

                    }
                    strDoc.Append("</header>");
                    strDoc.Append("</document>");

                    //调用Kservice
                    string result = this.K2CostService.CostEntranceService("IFS_Cost_K2_07", strDoc.ToString());
                    if (result.Equals("0"))
                    {
                        cBLL.ApprovalCHANGEByID(id, "0", "");
                        re.resultCode = "0";
                        re.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return re;
                    }
                }
                else
                {
                    re.resultCode = "0";//标志审批中

                }

                re.resultMsg = string.Empty;

            }
            catch (Exception ee)
            {
                LogHelper.WriteLog(typeof(K2Service), ee);
                cBLL.ApprovalCHANGEByID(id, "0", "");
                re.resultCode = "-1";
            }
            return re;
        }

        //过程结算单
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalCONTACTByID(int id)
        {
            REQUESTQuery re = new REQUESTQuery();
            CostSys.Common.BLL.CONTRACT.CONTACT_FLOWBLL cBLL = new CostSys.Common.BLL.CONTRACT.CONTACT_FLOWBLL();
            CostSys.Common.BLL.BAS.USERBLL uBLL = new CostSys.Common.BLL.BAS.USERBLL();

            try
            {
                string msg = "";
                bool b = costHeader.IsValid(ref msg);

                if (!b)
                {
                    re.resultCode = "-1";
                    re.resultMsg = msg;
                    return re;
                }

                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalCONTACTByID:传入参数id=" + id);
                if (cBLL.ApprovalCONTACTByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)  //1提交(审批中)
                {
                    re.resultCode = "1";

                    DataTable dt = cBLL.getContactFlowK2ByID(id);
                    DataTable dt2 = new DataTable();

                    List<HYGHWHEntity> hyghwhList = new COST_CONTRACT_PLANBLL().GetCOST_CONTRACT_PLAN_HT(Convert.ToInt32(dt.Rows[0]["obj_id"]));
                    if (hyghwhList != null && hyghwhList.Count > 0)
                    {
                        dt2 = cBLL.GetCONTACT_FLOW_PLAN_K2ByID(id, Convert.ToInt32(dt.Rows[0]["obj_id"]));
                    }
                    else
                    {
                        dt2 = cBLL.GetCONTACT_FLOW_PLAN_K2ByID(id);
                    }


                    DataTable dt2_user = uBLL.GetOPER_IDByID("contract_contact_flow", "contact_id", id.ToString());

                    string operID = "";
                    string companyID = "";

                    if (dt2_user != null && dt2_user.Rows.Count > 0)
                    {
                        DataRow dr = dt2_user.Rows[0];
                        operID = dr["oper_id"].ToString();
                        companyID = dr["company_id"].ToString();
                    }
                    StringBuilder strDoc = new StringBuilder();
                    strDoc.Append("<?xml version='1.0' encoding='utf-16'?>");
                    strDoc.Append("<document>");
                    strDoc.Append("<startuserno>" + operID + "</startuserno>");
                    strDoc.Append("<starttime>" + DateTime.Now + " </starttime>");
                    strDoc.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    strDoc.Append("<pkid>" + id + "</pkid>");
                    strDoc.Append("<companyno>" + companyID + "</companyno>");
                    strDoc.Append("<header>");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        strDoc.Append("<contact_id>" + dr["contact_id"].ToString() + "</contact_id>");
                        strDoc.Append("<obj_display_id>" + dr["obj_display_id"].ToString() + "</obj_display_id>");
                        strDoc.Append("<obj_name>" + dr["obj_name"].ToString() + "</obj_name>");
                        strDoc.Append("<contract_change_display_id>" + dr["contract_change_display_id"].ToString() + "</contract_change_display_id>");
                        strDoc.Append("<contact_display_id>" + dr["contact_display_id"].ToString() + "</contact_display_id>");
                        strDoc.Append("<contract_display_id>" + dr["contract_display_id"].ToString() + "</contract_display_id>");
                        strDoc.Append("<remark>" + dr["remark"].ToString() + "</remark>");
                        strDoc.Append("<professional>" + dr["professional"].ToString() + "</professional>");
                        string changeUnitNo = (dr["change_unit"].ToString() == "" ? "" : dr["change_unit"].ToString().Split('|').Length == 2 ? dr["change_unit"].ToString().Split('|')[1] : dr["change_unit"].ToString());
                        strDoc.Append("<change_unit>" + changeUnitNo + "</change_unit>");
                        strDoc.Append("<cc_unit>" + dr["cc_unit"] + "</cc_unit>");
                        strDoc.Append("<accept_sum>" + dr["accept_sum"].ToString() + "</accept_sum>");
                        strDoc.Append("<finish_date>" + dr["finish_date"].ToString() + "</finish_date>");

                        string reviewType = dr["lx_type"].ToString();
                        switch (reviewType)
                        {
                            case "0": reviewType = "政府图审"; break;
                            case "1": reviewType = "整改意见"; break;
                            case "2": reviewType = "设计错漏碰缺"; break;
                            case "3": reviewType = "商贸已立项"; break;
                            case "4": reviewType = "房产已立项"; break;
                            case "5": reviewType = "健康已立项"; break;
                            default: reviewType = ""; break;
                        }
                        strDoc.Append("<lx_type>" + reviewType + "</lx_type>");
                        string wMode = dr["sx_type"].ToString();
                        switch (wMode)
                        {
                            case "0": wMode = "变更签证类"; break;
                            case "1": wMode = "通知事务类"; break;
                            case "2": wMode = "图纸技术类"; break;
                            default: wMode = ""; break;
                        }
                        strDoc.Append("<sx_type>" + wMode + "</sx_type>");
                    }
                    strDoc.Append("</header>");

                    strDoc.Append("<items>");
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        DataRow dr = dt2.Rows[i];
                        strDoc.Append("<item1>");
                        strDoc.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                        strDoc.Append("<contact_id>" + dr["contact_id"].ToString() + "</contact_id>");
                        strDoc.Append("<plan_name>" + dr["plan_name"].ToString() + "</plan_name>");
                        strDoc.Append("<curr_plan_sum>" + dr["curr_plan_sum"].ToString() + "</curr_plan_sum>");
                        strDoc.Append("</item1>");
                    }
                    strDoc.Append("</items>");
                    strDoc.Append("</document>");

                    //调用Kservice
                    string result = this.K2CostService.CostEntranceService("IFS_Cost_K2_13", strDoc.ToString());
                    if (result.Equals("0"))
                    {
                        REQUESTBLL reBLL = new REQUESTBLL();
                        REQUESTEntity reEntity = new REQUESTEntity();
                        reEntity = reBLL.GetREQUESTByRID(id, "1");
                        reEntity.STATE = "1";
                        reEntity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                        int i = 0;
                        reBLL.UpdateREQUEST(reEntity, ref i);

                        cBLL.ApprovalCONTACTByID(id, "4", "");
                        re.resultCode = "0";
                        re.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return re;
                    }
                }
                else
                {
                    re.resultCode = "0";//标志审批中

                }

                re.resultMsg = string.Empty;

            }
            catch (Exception ee)
            {
                LogHelper.WriteLog(typeof(K2Service), ee);
                cBLL.ApprovalCONTACTByID(id, "4", "");
                re.resultCode = "-1";
            }
            return re;
        }

        //预结算书审批

        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalFEE_APPROVAL_FLOWByID(int id, int contract_id)
        {
            REQUESTQuery re = new REQUESTQuery();
            CostSys.Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL cBLL = new CostSys.Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL();
            CostSys.Common.BLL.BAS.USERBLL uBLL = new CostSys.Common.BLL.BAS.USERBLL();

            try
            {
                string msg = "";
                bool b = costHeader.IsValid(ref msg);

                if (!b)
                {
                    re.resultCode = "-1";
                    re.resultMsg = msg;
                    return re;
                }

                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalFEE_APPROVAL_FLOWByID:传入参数id=" + id);
                if (cBLL.ApprovalFEE_APPROVAL_FLOWByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)  //1提交(审批中)
                {
                    re.resultCode = "1";

                    DataTable dt = cBLL.getFEE_APPROVAL_FLOWK2ByID(id);
                    DataTable dt2 = new DataTable();

                    List<HYGHWHEntity> hyghwhList = new COST_CONTRACT_PLANBLL().GetCOST_CONTRACT_PLAN_HT(Convert.ToInt32(dt.Rows[0]["obj_id"]));
                    if (hyghwhList != null && hyghwhList.Count > 0)
                    {
                        dt2 = cBLL.GetFEE_APPROVAL_FLOW_PLAN_K2ByID(contract_id, id, Convert.ToInt32(dt.Rows[0]["obj_id"]));
                    }
                    else
                    {
                        dt2 = cBLL.GetFEE_APPROVAL_FLOW_PLAN_K2ByID(contract_id, id);
                    }


                    DataTable dt2_user = uBLL.GetOPER_IDByID("CONTRACT_FEE_APPROVAL_FLOW", "fee_approval_id", id.ToString());

                    string operID = "";
                    string companyID = "";

                    if (dt2_user != null && dt2_user.Rows.Count > 0)
                    {
                        DataRow dr = dt2_user.Rows[0];
                        operID = dr["oper_id"].ToString();
                        companyID = dr["company_id"].ToString();
                    }
                    StringBuilder strDoc = new StringBuilder();
                    strDoc.Append("<?xml version='1.0' encoding='utf-16'?>");
                    strDoc.Append("<document>");
                    strDoc.Append("<startuserno>" + operID + "</startuserno>");
                    strDoc.Append("<starttime>" + DateTime.Now + " </starttime>");
                    strDoc.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    strDoc.Append("<pkid>" + id + "</pkid>");
                    strDoc.Append("<companyno>" + companyID + "</companyno>");
                    strDoc.Append("<header>");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        strDoc.Append("<fee_approval_id>" + id + "</fee_approval_id>");
                        strDoc.Append("<fee_appr_display_id>" + dr["fee_appr_display_id"].ToString() + "</fee_appr_display_id>");
                        strDoc.Append("<obj_name>" + dr["obj_name"].ToString() + "</obj_name>");
                        strDoc.Append("<contract_display_id>" + dr["contract_display_id"].ToString() + "</contract_display_id>");
                        strDoc.Append("<contract_name>" + dr["contract_name"].ToString() + "</contract_name>");
                        strDoc.Append("<usable_sum>" + dr["usable_sum"].ToString() + "</usable_sum>");
                        string changeUnitNo = (dr["change_unit"].ToString() == "" ? "" : dr["change_unit"].ToString().Split('|').Length == 2 ? dr["change_unit"].ToString().Split('|')[1] : dr["change_unit"].ToString());
                        strDoc.Append("<change_unit>" + changeUnitNo + "</change_unit>");
                        strDoc.Append("<remark>" + dr["remark"].ToString() + "</remark>");
                        strDoc.Append("<approval_type>" + dr["approval_type"].ToString() + "</approval_type>");

                        string priceType = dr["review_price_type"].ToString();
                        switch (priceType)
                        {
                            case "0": priceType = "合同内"; break;
                            case "1": priceType = "签证变更"; break;
                            default: priceType = ""; break;
                        }
                        strDoc.Append("<review_price_type>" + priceType + "</review_price_type>");
                        strDoc.Append("<declear_fee>" + dr["declear_fee"].ToString() + "</declear_fee>");
                        strDoc.Append("<confirm_fee>" + dr["confirm_fee"] + "</confirm_fee>");
                        strDoc.Append("<contract_sum>" + dr["ht_fee"].ToString() + "</contract_sum>");
                        strDoc.Append("<change_fee>" + dr["change_fee"].ToString() + "</change_fee>");
                        strDoc.Append("<review_instructions>" + dr["review_instructions"].ToString() + "</review_instructions>");
                    }
                    strDoc.Append("</header>");

                    //审批的明细
                    strDoc.Append("<items>");
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        DataRow dr = dt2.Rows[i];
                        strDoc.Append("<item1>");
                        strDoc.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                        strDoc.Append("<contact_id>" + dr["contact_id"].ToString() + "</contact_id>");
                        strDoc.Append("<plan_name>" + dr["plan_name"].ToString() + "</plan_name>");
                        strDoc.Append("<curr_plan_sum>" + dr["curr_plan_sum"].ToString() + "</curr_plan_sum>");
                        strDoc.Append("</item1>");
                    }
                    strDoc.Append("</items>");
                    strDoc.Append("</document>");

                    //调用Kservice

                    string result = this.K2CostService.CostEntranceService("IFS_Cost_K2_15", strDoc.ToString());
                    if (result.Equals("0"))
                    {
                        cBLL.ApprovalFEE_APPROVAL_FLOWByID(id, "4", "");
                        re.resultCode = "0";
                        re.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return re;
                    }
                }
                else
                {
                    re.resultCode = "0";//标志审批中

                }

                re.resultMsg = string.Empty;

            }
            catch (Exception ee)
            {
                LogHelper.WriteLog(typeof(K2Service), ee);
                cBLL.ApprovalFEE_APPROVAL_FLOWByID(id, "4", "");
                re.resultCode = "-1";
            }
            return re;
        }
        //跟踪审计
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalCONFIRM_FLOWByID(DataTable dt_user, int id)
        {
            REQUESTQuery re = new REQUESTQuery();
            CostSys.Common.BLL.CONTRACT.CONFIRM_FLOWBLL cBLL = new CostSys.Common.BLL.CONTRACT.CONFIRM_FLOWBLL();
            try
            {
                string msg = "";
                bool b = costHeader.IsValid(ref msg);
                if (!b)
                {
                    re.resultCode = "-1";
                    re.resultMsg = msg;
                    return re;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalCHANGEByID:传入参数id=" + id);
                if (cBLL.ApprovalCONFIRM_FLOWByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)  //1提交(审批中)
                {
                    re.resultCode = "1";

                    DataTable dt = cBLL.GetCONFIRM_FLOW_K2ByID(id);

                    string operID = "";
                    string companyID = "";

                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr = dt_user.Rows[0];
                        operID = dr["oper_id"].ToString();
                        companyID = dr["company_id"].ToString();
                    }
                    StringBuilder strDoc = new StringBuilder();
                    strDoc.Append("<?xml version='1.0' encoding='utf-16'?>");
                    strDoc.Append("<document>");
                    strDoc.Append("<startuserno>" + operID + "</startuserno>");
                    strDoc.Append("<starttime>" + DateTime.Now + " </starttime>");
                    strDoc.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    strDoc.Append("<pkid>" + id + "</pkid>");
                    strDoc.Append("<companyno>" + companyID + "</companyno>");
                    strDoc.Append("<header>");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        strDoc.Append("<contract_confirm_id>" + dr["contract_confirm_id"].ToString() + "</contract_confirm_id>");
                        strDoc.Append("<obj_display_id>" + dr["obj_display_id"].ToString() + "</obj_display_id>");
                        strDoc.Append("<obj_name>" + dr["obj_name"].ToString() + "</obj_name>");
                        strDoc.Append("<contract_confirm_display_id>" + dr["contract_confirm_display_id"].ToString() + "</contract_confirm_display_id>");
                        strDoc.Append("<contract_change_display_id>" + dr["contract_change_display_id"].ToString() + "</contract_change_display_id>");
                        strDoc.Append("<contact_display_id>" + dr["contact_display_id"].ToString() + "</contact_display_id>");
                        strDoc.Append("<remark>" + dr["remark"].ToString() + "</remark>");
                        strDoc.Append("<contract_display_id>" + dr["contract_display_id"].ToString() + "</contract_display_id>");
                        strDoc.Append("<contract_name>" + dr["contract_name"].ToString() + "</contract_name>");
                        string changeUnitNo = (dr["cc_unit"].ToString() == "" ? "" : dr["cc_unit"].ToString().Split('|').Length == 2 ? dr["cc_unit"].ToString().Split('|')[1] : dr["cc_unit"].ToString());
                        strDoc.Append("<cc_unit>" + changeUnitNo + "</cc_unit>");
                        string professional = dr["professional"].ToString();
                        strDoc.Append("<professional>" + professional + "</professional>");

                    }
                    strDoc.Append("</header>");
                    strDoc.Append("</document>");

                    //调用Kservice
                    string result = this.K2CostService.CostEntranceService("IFS_Cost_K2_08", strDoc.ToString());
                    if (result.Equals("0"))
                    {
                        cBLL.ApprovalCONFIRM_FLOWByID(id, "0", "");
                        re.resultCode = "0";
                        re.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return re;
                    }
                }
                else
                {
                    re.resultCode = "0";//标志审批中

                }

                re.resultMsg = string.Empty;

            }
            catch (Exception ee)
            {
                LogHelper.WriteLog(typeof(K2Service), ee);
                cBLL.ApprovalCONFIRM_FLOWByID(id, "0", "");
                re.resultCode = "-1";
            }
            return re;
        }

    }
}
