using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.PRO;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.BusinessService.K2CostService;
using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.BLL.PRO;
using CostSys.Common.BLL.WORKFLOW;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using COST_CONTRACT_PLANBLL = CostSys.Common.BLL.PRO.COST_CONTRACT_PLANBLL;

namespace CostSys.BusinessService
{
    /// <summary>
    /// K2Service 的摘要说明
    /// </summary>
    public partial class K2Service : System.Web.Services.WebService
    {
        /// <summary>
        /// 变更确认单单据流程
        /// </summary>
        /// <param name="id">实体id</param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalSubmitFEE_CONFIRM_FLOWByID(int id)
        {
            REQUESTQuery result = new REQUESTQuery();
            FEE_CONFIRM_FLOWBLL bll = new FEE_CONFIRM_FLOWBLL();
            FEE_CONFIRM_DETAILBLL bll_2 = new FEE_CONFIRM_DETAILBLL();
            USERBLL busbll = new USERBLL();

            try
            {
                string _strErr = "";
                //校验
                if (!costHeader.IsValid(ref _strErr))
                {
                    result.resultCode = "-1";
                    result.resultMsg = _strErr;
                    return result;
                }

                LogHelper.WriteLog(typeof(K2Service), string.Format("调用ApprovalSubmitFEE_CONFIRM_FLOWByID:传入参数id={0}", id.ToString()));
                if (bll.ApprovalFEE_CONFIRM_FLOWByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    result.resultCode = "1";//1-成功
                    DataTable dt = bll.GetFEE_CONFIRM_FLOW_K2ByID(id);
                    DataTable dt_detail = bll_2.GetFEE_CONFIRM_DETAIL_K2ByID(id);
                    DataTable dt_Plan = new DataTable();
                    List<HYGHWHEntity> listHY = new COST_CONTRACT_PLANBLL().GetCOST_CONTRACT_PLAN_HT(Convert.ToInt32(dt.Rows[0]["obj_id"]));
                    if (listHY != null && listHY.Count > 0)//计划为合约规划，取出合约规划变更后的值
                    {
                        dt_Plan = bll.GetFEE_CONFIRM_FLOW_PLAN_K2ByID(id, Convert.ToInt32(dt.Rows[0]["obj_id"]));
                    }
                    else
                    {
                        dt_Plan = bll.GetFEE_CONFIRM_FLOW_PLAN_K2ByID(id);
                    }
                    DataTable dt_user = busbll.GetOPER_IDByID("contract_fee_confirm_flow", "fee_confirm_id", id.ToString());

                    string oper_id = "";
                    string company_id = "";
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr_user = dt_user.Rows[0];
                        oper_id = dr_user["oper_id"].ToString();
                        company_id = dr_user["company_id"].ToString();
                    }

                    StringBuilder CostSBXMLData = new StringBuilder();
                    CostSBXMLData.Append("<?xml version='1.0' encoding='utf-16'?>");

                    //构建工作流XML文档
                    CostSBXMLData.Append("<document>");
                    CostSBXMLData.Append("<startuserno>" + oper_id + "</startuserno>");
                    CostSBXMLData.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    CostSBXMLData.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    CostSBXMLData.Append("<pkid>" + id.ToString() + "</pkid>");
                    CostSBXMLData.Append("<companyno>" + company_id + "</companyno>");

                    //构建主表信息
                    CostSBXMLData.Append("<header>");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        CostSBXMLData.Append("<fee_confirm_id>" + dr["fee_confirm_id"].ToString() + "</fee_confirm_id>");//变更确认单主表ID

                        CostSBXMLData.Append("<obj_display_id>" + dr["obj_display_id"].ToString() + "</obj_display_id>");//合同ID
                        CostSBXMLData.Append("<obj_name>" + dr["obj_name"].ToString() + "</obj_name>");//合同名称

                        CostSBXMLData.Append("<fee_display_id>" + dr["fee_display_id"].ToString() + "</fee_display_id>");//成本分析单ID
                        CostSBXMLData.Append("<contract_confirm_display_id>" + dr["contract_confirm_display_id"].ToString() + "</contract_confirm_display_id>");//变更确认单ID
                        CostSBXMLData.Append("<contract_display_id>" + dr["contract_display_id"].ToString() + "</contract_display_id>");//变更指令ID
                        CostSBXMLData.Append("<contact_display_id>" + dr["contact_display_id"].ToString() + "</contact_display_id>");//设计变更单ID
                        CostSBXMLData.Append("<contract_name>" + dr["contract_name"].ToString() + "</contract_name>");//变更确认单名称

                        string change_unit = dr["change_unit"].ToString() == "" ? "" : (dr["change_unit"].ToString().Split('|').Length == 2 ? dr["change_unit"].ToString().Split('|')[1] : dr["change_unit"].ToString());
                        CostSBXMLData.Append("<change_unit>" + change_unit + "</change_unit>");//变更单位 
                        CostSBXMLData.Append("<contract_sum>" + dr["contract_sum"].ToString() + "</contract_sum>");//合同含税价
                        CostSBXMLData.Append("<content>" + dr["content"].ToString() + "</content>");//变更工程量摘要

                        CostSBXMLData.Append("<declear_fee>" + dr["declear_fee"].ToString() + "</declear_fee>");//变更确认单申报金额
                        string change_result = dr["change_result"].ToString();
                        switch (change_result)
                        {
                            case "0": change_result = "已全部完成变更内容"; break;
                            case "1": change_result = "完成部分变更内容"; break;
                            case "2": change_result = "未完成变更内容"; break;
                            default: change_result = ""; break;
                        }
                        CostSBXMLData.Append("<change_result>" + change_result + "</change_result>");//变更确认单变更结果
                        CostSBXMLData.Append("<confirm_fee>" + dr["confirm_fee"].ToString() + "</confirm_fee>");//变更确认单确认金额
                        CostSBXMLData.Append("<remark>" + dr["remark"].ToString() + "</remark>");//变更确认单备注
                    }
                    CostSBXMLData.Append("</header>");

                    //构建明细单表信息
                    CostSBXMLData.Append("<items>");
                    for (int i = 0; i < dt_detail.Rows.Count; i++)
                    {
                        DataRow dr = dt_detail.Rows[i];
                        CostSBXMLData.Append("<item1>");
                        CostSBXMLData.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                        CostSBXMLData.Append("<fee_confirm_id>" + dr["fee_confirm_id"].ToString() + "</fee_confirm_id>");//变更确认单主表ID
                        CostSBXMLData.Append("<contract_display_id>" + dr["contract_display_id"].ToString() + "</contract_display_id>");//变更指令ID

                        string build_unit = dr["build_unit"].ToString() == "" ? "" : (dr["build_unit"].ToString().Split('|').Length == 2 ? dr["build_unit"].ToString().Split('|')[1] : dr["build_unit"].ToString());
                        CostSBXMLData.Append("<bulid_unit>" + build_unit + "</bulid_unit>");//施工单位名称

                        CostSBXMLData.Append("<cut_fee>" + dr["cut_fee"].ToString() + "</cut_fee>");//核减金额
                        CostSBXMLData.Append("<remark>" + dr["remark"].ToString() + "</remark>");//备注
                        CostSBXMLData.Append("</item1>");
                    }
                    for (int i = 0; i < dt_Plan.Rows.Count; i++)
                    {
                        DataRow dr = dt_Plan.Rows[i];
                        CostSBXMLData.Append("<item2>");
                        CostSBXMLData.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                        CostSBXMLData.Append("<fee_confirm_id>" + dr["fee_confirm_id"].ToString() + "</fee_confirm_id>");//变更确认单主表ID
                        CostSBXMLData.Append("<plan_name>" + dr["plan_name"].ToString() + "</plan_name>");//计划名称
                        CostSBXMLData.Append("<curr_plan_sum>" + dr["curr_plan_sum"].ToString() + "</curr_plan_sum>");//计划金额

                        CostSBXMLData.Append("</item2>");
                    }
                    CostSBXMLData.Append("</items>");

                    CostSBXMLData.Append("</document>");
                    //发送工作流
                    string sResult = K2CostService.CostEntranceService("IFS_Cost_K2_09", CostSBXMLData.ToString());
                    if (sResult.Equals("0"))
                    {
                        //订单变更表主表
                        REQUESTBLL bllrequest = new REQUESTBLL();
                        REQUESTEntity modelrequest = new REQUESTEntity();
                        modelrequest = bllrequest.GetREQUESTByRID(id, "2");
                        modelrequest.STATE = "1";//暂存状态
                        modelrequest.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                        int nUpdateRequestRows = 0;
                        bllrequest.UpdateREQUEST(modelrequest, ref nUpdateRequestRows);

                        bll.ApprovalFEE_CONFIRM_FLOWByID(id, "4", "");//更新为未送审状态

                        result.resultCode = "0";//0-失败
                        result.resultMsg = "工作流单据生成失败，请联系信息部！";

                        return result;
                    }
                }
                else
                {
                    result.resultCode = "0";//0-失败
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                bll.ApprovalFEE_CONFIRM_FLOWByID(id, "4", "");//更新为未送审状态
                result.resultCode = "-1";//-1-异常
            }

            return result;
        }

        /// <summary>
        /// 扣款单单据流程
        /// </summary>
        /// <param name="dt_user">送审人员信息</param>
        /// <param name="id">实体id</param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalWITHHOLDByID(DataTable dt_user, int id)
        {
            COMPANYBLL companybll = new COMPANYBLL();
            REQUESTQuery result = new REQUESTQuery();
            WITHHOLDBLL bll = new WITHHOLDBLL();
            try
            {
                string _strErr = "";
                //校验
                if (!costHeader.IsValid(ref _strErr))
                {
                    result.resultCode = "-1";
                    result.resultMsg = _strErr;
                    return result;
                }

                LogHelper.WriteLog(typeof(K2Service), string.Format("调用ApprovalWITHHOLDByID:传入参数id={0}", id.ToString()));
                if (bll.ApprovalWITHHOLDByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    result.resultCode = "1";//1-成功
                    DataTable dt = bll.GetWITHHOLD_K2ByID(id);

                    string oper_id = "";
                    string company_id = "";
                    string management = "";
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr_user = dt_user.Rows[0];
                        oper_id = dr_user["oper_id"].ToString();
                        company_id = dr_user["company_id"].ToString();
                        try
                        {
                            string managementsystem = companybll.GetCOMPANYByID(company_id).MANAGEMENTSYSTEM;
                            management = managementsystem == "01" ? "02" : (managementsystem == "02" ? "03" : (managementsystem == "03" ? "09" : (managementsystem == "04" ? "08" : (managementsystem == "05" ? "13" : (managementsystem == "06" ? "14" : "")))));
                        }
                        catch
                        {
                            management = "";
                        }
                    }

                    StringBuilder CostSBXMLData = new StringBuilder();
                    CostSBXMLData.Append("<?xml version='1.0' encoding='utf-16'?>");

                    //构建工作流XML文档
                    CostSBXMLData.Append("<document>");
                    CostSBXMLData.Append("<startuserno>" + oper_id + "</startuserno>");
                    CostSBXMLData.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    CostSBXMLData.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    CostSBXMLData.Append("<pkid>" + id.ToString() + "</pkid>");
                    CostSBXMLData.Append("<companyno>" + company_id + "</companyno>");
                    CostSBXMLData.Append("<managementsystem>" + management + "</managementsystem>");

                    //构建主表信息
                    CostSBXMLData.Append("<header>");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        CostSBXMLData.Append("<withhold_id>" + dr["withhold_id"].ToString() + "</withhold_id>");//扣款单主表ID
                        CostSBXMLData.Append("<withhold_display_id>" + dr["withhold_display_id"].ToString() + "</withhold_display_id>");//扣款单ID
                        CostSBXMLData.Append("<obj_display_id>" + dr["obj_display_id"].ToString() + "</obj_display_id>");//合同ID
                        CostSBXMLData.Append("<obj_name>" + dr["obj_name"].ToString() + "</obj_name>");//合同名称
                        CostSBXMLData.Append("<contract_display_id>" + dr["contract_display_id"].ToString() + "</contract_display_id>");//扣款单ID
                        CostSBXMLData.Append("<contract_name>" + dr["contract_name"].ToString() + "</contract_name>");//扣款单名称

                        CostSBXMLData.Append("<contract_type_no>" + dr["contract_type_no"].ToString() + "</contract_type_no>");//合同编码
                        CostSBXMLData.Append("<contract_type>" + dr["contract_type"].ToString() + "</contract_type>");//合同类型
                        string contract_nature = dr["contract_nature"].ToString();
                        switch (contract_nature)
                        {
                            case "0": contract_nature = "直接合同"; break;
                            case "1": contract_nature = "三方合同"; break;
                            case "2": contract_nature = "补充合同"; break;
                            case "3": contract_nature = "备案合同"; break;
                            default: contract_nature = ""; break;
                        }
                        CostSBXMLData.Append("<contract_nature>" + contract_nature + "</contract_nature>");//合同性质
                        CostSBXMLData.Append("<final_flag>" + dr["final_flag"].ToString() + "</final_flag>");//是否最终版本标识
                        CostSBXMLData.Append("<cross_flag>" + dr["cross_flag"].ToString() + "</cross_flag>");//是否跨年度标识
                        string partnera_unit = dr["partnera_unit"].ToString() == "" ? "" : (dr["partnera_unit"].ToString().Split('|').Length == 2 ? dr["partnera_unit"].ToString().Split('|')[1] : dr["partnera_unit"].ToString());
                        string partnerb_unit = dr["partnerb_unit"].ToString() == "" ? "" : (dr["partnerb_unit"].ToString().Split('|').Length == 2 ? dr["partnerb_unit"].ToString().Split('|')[1] : dr["partnerb_unit"].ToString());
                        string partnerc_unit = dr["partnerc_unit"].ToString() == "" ? "" : (dr["partnerc_unit"].ToString().Split('|').Length == 2 ? dr["partnerc_unit"].ToString().Split('|')[1] : dr["partnerc_unit"].ToString());
                        CostSBXMLData.Append("<partnera_unit>" + partnera_unit + "</partnera_unit>");//甲方单位 
                        CostSBXMLData.Append("<partnerb_unit>" + partnerb_unit + "</partnerb_unit>");//乙方单位 
                        CostSBXMLData.Append("<partnerc_unit>" + partnerc_unit + "</partnerc_unit>");//丙方单位
                        CostSBXMLData.Append("<contract_sum>" + dr["contract_sum"].ToString() + "</contract_sum>");//含税合同价格
                        CostSBXMLData.Append("<withhold_type>" + dr["withhold_type"].ToString() + "</withhold_type>");//扣款类型
                        CostSBXMLData.Append("<withhold_sum>" + dr["withhold_sum"].ToString() + "</withhold_sum>");//扣款金额 
                        CostSBXMLData.Append("<remark>" + dr["remark"].ToString() + "</remark>");//备注
                        CostSBXMLData.Append("<htkq_type>" + dr["htkq_type"].ToString() + "</htkq_type>");//合同履约扣款 新增属性
                    }
                    CostSBXMLData.Append("</header>");
                    CostSBXMLData.Append("</document>");

                    //发送工作流
                    String sResult = K2CostService.CostEntranceService("IFS_Cost_K2_10", CostSBXMLData.ToString());

                    LogHelper.WriteLog(typeof(K2Service), string.Format("IFS_Cost_K2_10,调用ApprovalWITHHOLDByID:返回参数sResult={0}", sResult));
                    if (sResult.Equals("0"))
                    {
                        bll.ApprovalWITHHOLDByID(id, "0", "");//更新为未送审状态

                        result.resultCode = "0";//0-失败
                        result.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return result;
                    }
                }
                else
                {
                    result.resultCode = "0";//0-失败
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                bll.ApprovalWITHHOLDByID(id, "0", "");//更新为未送审状态
                result.resultCode = "-1";//-1-异常
            }

            return result;
        }

        /// <summary>
        /// 合同付款请款单流程
        /// </summary>
        /// <param name="dt_user">送审人员信息</param>
        /// <param name="id">实体id</param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalSubmitREQUESTPAYByID(DataTable dt_user, int id)
        {
            REQUESTQuery result = new REQUESTQuery();
            REQUESTPAYBLL bll = new REQUESTPAYBLL();
            COMPANYBLL companybll = new COMPANYBLL();
            REQUESTPAY_PAYDETAILBLL bll_2 = new REQUESTPAY_PAYDETAILBLL();
            REQUESTPAY_WITHHOLDBLL bll_3 = new REQUESTPAY_WITHHOLDBLL();

            try
            {
                string _strErr = "";
                //校验
                if (!costHeader.IsValid(ref _strErr))
                {
                    result.resultCode = "-1";
                    result.resultMsg = _strErr;
                    return result;
                }

                LogHelper.WriteLog(typeof(K2Service), string.Format("调用ApprovalSubmitREQUESTPAYByID:传入参数id={0}", id.ToString()));
                if (bll.ApprovalREQUESTPAYByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    result.resultCode = "1";//1-成功
                    DataTable dt = bll.GetREQUESTPAY_K2ByID(id);
                    DataTable dt_detail = bll_2.GetREQUESTPAY_PAYDETAIL_K2ByID(id);
                    DataTable dt_withhold = bll_3.GetREQUESTPAY_WITHHOLD_K2ByID(id);
                    string isPurchase = dt.Rows[0]["ISPURCHASE"].ToString();
                    List<PURCHASEEntity> listPurChase = new List<PURCHASEEntity>();
                    if (!string.IsNullOrEmpty(isPurchase))
                    {
                        string obj_id = dt.Rows[0]["OBJ_ID"].ToString();
                        listPurChase = new INFOBLL().GetPURCHASEByREQUESTPAYID(id.ToString(), "");
                        if (listPurChase == null || !(listPurChase.Count > 0))
                        {
                            bll.ApprovalREQUESTPAYByID(id, "0", "");
                            result.resultCode = "0";//0-失败
                            result.resultMsg = "采购订单请款未找到具体订单信息，请确认！";
                            return result;
                        }
                    }
                    string oper_id = "";
                    string company_id = "";
                    string management = "";
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr_user = dt_user.Rows[0];
                        oper_id = dr_user["oper_id"].ToString();
                        company_id = dr_user["company_id"].ToString();
                        try
                        {
                            string managementsystem = companybll.GetCOMPANYByID(company_id).MANAGEMENTSYSTEM;
                            management = managementsystem == "01" ? "02" : (managementsystem == "02" ? "03" : (managementsystem == "03" ? "09" : (managementsystem == "04" ? "08" : (managementsystem == "05" ? "13" : (managementsystem == "06" ? "14" : "")))));
                        }
                        catch
                        {
                            management = "";
                        }
                    }

                    StringBuilder CostSBXMLData = new StringBuilder();
                    CostSBXMLData.Append("<?xml version='1.0' encoding='utf-16'?>");

                    //构建工作流XML文档
                    CostSBXMLData.Append("<document>");
                    CostSBXMLData.Append("<startuserno>" + oper_id + "</startuserno>");
                    CostSBXMLData.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    CostSBXMLData.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    CostSBXMLData.Append("<pkid>" + id.ToString() + "</pkid>");
                    CostSBXMLData.Append("<companyno>" + company_id + "</companyno>");
                    CostSBXMLData.Append("<managementsystem>" + management + "</managementsystem>");

                    //构建主表信息
                    CostSBXMLData.Append("<header>");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        CostSBXMLData.Append("<requestpay_id>" + dr["requestpay_id"].ToString() + "</requestpay_id>");//请款单主表ID
                        CostSBXMLData.Append("<requestpay_display_id>" + dr["requestpay_display_id"].ToString() + "</requestpay_display_id>");//请款单ID
                        CostSBXMLData.Append("<obj_display_id>" + dr["obj_display_id"].ToString() + "</obj_display_id>");//合同ID
                        CostSBXMLData.Append("<obj_name>" + dr["obj_name"].ToString() + "</obj_name>");//合同名称
                        CostSBXMLData.Append("<no_contract_flag>" + dr["no_contract_flag"].ToString() + "</no_contract_flag>");//无合同付款标识


                        CostSBXMLData.Append("<contract_display_id>" + dr["contract_display_id"].ToString() + "</contract_display_id>");//请款单ID
                        CostSBXMLData.Append("<contract_name>" + dr["contract_name"].ToString() + "</contract_name>");//请款单名称

                        CostSBXMLData.Append("<contract_type_id>" + dr["contract_type_id"].ToString() + "</contract_type_id>");//合同类型
                        CostSBXMLData.Append("<contract_type_name>" + dr["contract_type_name"].ToString() + "</contract_type_name>");//合同类型
                        CostSBXMLData.Append("<contract_sub_type_id>" + dr["contract_sub_type_id"].ToString() + "</contract_sub_type_id>");//合同子类型ID
                        CostSBXMLData.Append("<contract_sub_type_name>" + dr["contract_sub_type_name"].ToString() + "</contract_sub_type_name>");//合同子类型名称
                        string contract_nature = dr["contract_nature"].ToString();
                        switch (contract_nature)
                        {
                            case "0": contract_nature = "直接合同"; break;
                            case "1": contract_nature = "三方合同"; break;
                            case "2": contract_nature = "补充合同"; break;
                            case "3": contract_nature = "备案合同"; break;
                            default: contract_nature = ""; break;
                        }
                        CostSBXMLData.Append("<contract_nature>" + contract_nature + "</contract_nature>");//合同性质
                        CostSBXMLData.Append("<execute_flag>" + dr["execute_flag"].ToString() + "</execute_flag>");//是否执行标识
                        CostSBXMLData.Append("<cross_flag>" + dr["cross_flag"].ToString() + "</cross_flag>");//是否跨年度标识
                        CostSBXMLData.Append("<weekplan_flag>" + dr["weekplan_flag"].ToString() + "</weekplan_flag>");//是否纳入滚动计划
                        string partnerA_unit = dr["partnerA_unit"].ToString() == "" ? "" : (dr["partnerA_unit"].ToString().Split('|').Length == 2 ? dr["partnerA_unit"].ToString().Split('|')[1] : dr["partnerA_unit"].ToString());
                        string partnerB_unit = dr["partnerB_unit"].ToString() == "" ? "" : (dr["partnerB_unit"].ToString().Split('|').Length == 2 ? dr["partnerB_unit"].ToString().Split('|')[1] : dr["partnerB_unit"].ToString());
                        string partnerC_unit = dr["partnerC_unit"].ToString() == "" ? "" : (dr["partnerC_unit"].ToString().Split('|').Length == 2 ? dr["partnerC_unit"].ToString().Split('|')[1] : dr["partnerC_unit"].ToString());
                        string partner_unit = dr["partner_unit"].ToString() == "" ? "" : (dr["partner_unit"].ToString().Split('|').Length == 2 ? dr["partner_unit"].ToString().Split('|')[1] : dr["partner_unit"].ToString());
                        CostSBXMLData.Append("<partnerA_unit>" + partnerA_unit + "</partnerA_unit>");//甲方单位 
                        CostSBXMLData.Append("<partnerB_unit>" + partnerB_unit + "</partnerB_unit>");//乙方单位 
                        CostSBXMLData.Append("<partnerC_unit>" + partnerC_unit + "</partnerC_unit>");//丙方单位
                        CostSBXMLData.Append("<partner_unit>" + partner_unit + "</partner_unit>");//单位名称
                        CostSBXMLData.Append("<bank_account>" + dr["bank_account"].ToString() + "</bank_account>");//开户名
                        CostSBXMLData.Append("<partner_card_no>" + dr["partner_card_no"].ToString() + "</partner_card_no>");//卡号
                        CostSBXMLData.Append("<contract_sum>" + dr["contract_sum"].ToString() + "</contract_sum>");//含税合同价格
                        CostSBXMLData.Append("<usable_sum>" + dr["usable_sum"].ToString() + "</usable_sum>");//累计可请金额 
                        CostSBXMLData.Append("<authorize_sum>" + dr["authorize_sum"].ToString() + "</authorize_sum>");//合同应授权金额
                        CostSBXMLData.Append("<requestpay_type_no>" + dr["requestpay_type_no"].ToString() + "</requestpay_type_no>");//付款分类ID
                        CostSBXMLData.Append("<requestpay_type_name>" + dr["requestpay_type_name"].ToString() + "</requestpay_type_name>");//付款分类名称
                        CostSBXMLData.Append("<subitem_no>" + dr["subitem_no"].ToString() + "</subitem_no>");//拨付账号ID
                        CostSBXMLData.Append("<subitem_name>" + dr["subitem_name"].ToString() + "</subitem_name>");//拨付账号名称
                        CostSBXMLData.Append("<total_production_value>" + dr["total_production_value"].ToString() + "</total_production_value>");//本期完成竣工产值
                        CostSBXMLData.Append("<production_value>" + dr["production_value"].ToString() + "</production_value>");//本期完成产值
                        CostSBXMLData.Append("<withhold_flag>" + dr["withhold_flag"].ToString() + "</withhold_flag>");//本次请款是否有扣款
                        CostSBXMLData.Append("<total_apply_sum>" + dr["total_apply_sum"].ToString() + "</total_apply_sum>");//本期累计送审金额
                        CostSBXMLData.Append("<total_withhold_sum>" + dr["total_withhold_sum"].ToString() + "</total_withhold_sum>");//本期累计扣款金额
                        CostSBXMLData.Append("<total_pay_sum>" + dr["total_pay_sum"].ToString() + "</total_pay_sum>");//本期累计已付款金额
                        CostSBXMLData.Append("<apply_sum>" + dr["apply_sum"].ToString() + "</apply_sum>"); //本期送审金额
                        CostSBXMLData.Append("<withhold_sum>" + dr["withhold_sum"].ToString() + "</withhold_sum>");//本期扣款金额
                        CostSBXMLData.Append("<real_sum>" + dr["real_sum"].ToString() + "</real_sum>");//本期实际应付金额
                        CostSBXMLData.Append("<remark>" + dr["remark"].ToString() + "</remark>"); //备注
                        CostSBXMLData.Append("<isprepaid>" + dr["isprepaid"].ToString() + "</isprepaid>");//是否预付款扣回

                        CostSBXMLData.Append("<sz_name>" + dr["sz_name"].ToString() + "</sz_name>");//水电标识

                    }
                    CostSBXMLData.Append("</header>");

                    //构建明细单表信息
                    CostSBXMLData.Append("<items>");

                    for (int i = 0; i < dt_detail.Rows.Count; i++)
                    {
                        DataRow dr = dt_detail.Rows[i];
                        CostSBXMLData.Append("<item1>");
                        CostSBXMLData.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                        CostSBXMLData.Append("<requestpay_id>" + dr["requestpay_id"].ToString() + "</requestpay_id>");//请款单主表ID
                        CostSBXMLData.Append("<pay_condition>" + dr["pay_condition"].ToString() + "</pay_condition>");//付款条件
                        CostSBXMLData.Append("<pay_scale>" + dr["pay_scale"].ToString() + "</pay_scale>");//付款比例
                        CostSBXMLData.Append("<pay_can_sum>" + dr["pay_can_sum"].ToString() + "</pay_can_sum>");//可付款金额
                        CostSBXMLData.Append("<pay_sum>" + dr["pay_sum"].ToString() + "</pay_sum>"); //本期请款金额

                        CostSBXMLData.Append("</item1>");
                    }

                    for (int i = 0; i < dt_withhold.Rows.Count; i++)
                    {
                        DataRow dr = dt_withhold.Rows[i];
                        CostSBXMLData.Append("<item2>");
                        CostSBXMLData.Append("<glide_no>" + dr["glide_no"].ToString() + "</glide_no>");
                        CostSBXMLData.Append("<requestpay_id>" + dr["requestpay_id"].ToString() + "</requestpay_id>");//请款单主表ID
                        CostSBXMLData.Append("<withhold_display_id>" + dr["withhold_display_id"].ToString() + "</withhold_display_id>");//扣款单ID
                        CostSBXMLData.Append("<withhold_id>" + dr["withhold_id"].ToString() + "</withhold_id>");//扣款单主表ID
                        CostSBXMLData.Append("<withhold_type>" + dr["withhold_type"].ToString() + "</withhold_type>");//扣款类型
                        CostSBXMLData.Append("<withhold_sum>" + dr["withhold_sum"].ToString() + "</withhold_sum>");//扣款金额 

                        CostSBXMLData.Append("</item2>");
                    }

                    if (listPurChase != null && listPurChase.Count > 0)
                    {
                        foreach (PURCHASEEntity m in listPurChase)
                        {
                            m.DDRQ = string.IsNullOrEmpty(m.DDRQ) ? "" : (m.DDRQ.Length > 10 ? m.DDRQ.Substring(0, 10) : "");
                            CostSBXMLData.Append("<item3>");
                            CostSBXMLData.Append("<ddh>" + m.DDH + "</ddh>");//订单号
                            CostSBXMLData.Append("<ddrq>" + m.DDRQ + "</ddrq>");//订单日期
                            CostSBXMLData.Append("<gys>" + m.GYS + "</gys>");//供应商
                            CostSBXMLData.Append("<cgy>" + m.CGY + "</cgy>");//采购员
                            CostSBXMLData.Append("<cgbm>" + m.CGBM + "</cgbm>");//采购部门
                            CostSBXMLData.Append("<zsl>" + m.NTOTALASTNUM.ToString() + "</zsl>");//总数量
                            CostSBXMLData.Append("<zje>" + m.ZJE.ToString() + "</zje>");//总金额
                            CostSBXMLData.Append("<dhje>" + m.DHJE.ToString() + "</dhje>");//到货金额
                            CostSBXMLData.Append("<rkje>" + m.RKJE.ToString() + "</rkje>");//入库金额
                            CostSBXMLData.Append("<fpje>" + m.FPJE.ToString() + "</fpje>");//发票金额
                            CostSBXMLData.Append("<wkp>" + m.WKP.ToString() + "</wkp>");//未开票
                            CostSBXMLData.Append("<sqje>" + m.SQJE.ToString() + "</sqje>");//请款金额
                            CostSBXMLData.Append("<ddwsq>" + (m.ZJE - m.SQJE).ToString() + "</ddwsq>");//订单未请款
                            CostSBXMLData.Append("<fpwsq>" + (m.FPJE - m.SQJE).ToString() + "</fpwsq>");//发票未请款
                            CostSBXMLData.Append("<fkje>" + m.FKJE.ToString() + "</fkje>");//付款金额
                            CostSBXMLData.Append("<ddwfk>" + m.DDWFK.ToString() + "</ddwfk>");//订单未付款
                            CostSBXMLData.Append("<fpwfk>" + m.FPWFK.ToString() + "</fpwfk>");//发票未付款
                            CostSBXMLData.Append("</item3>");
                        }

                    }

                    CostSBXMLData.Append("</items>");

                    CostSBXMLData.Append("</document>");
                    //发送工作流
                    string sResult = K2CostService.CostEntranceService("IFS_Cost_K2_11", CostSBXMLData.ToString());
                    if (sResult.Equals("0"))
                    {
                        bll.ApprovalREQUESTPAYByID(id, "0", "");//更新为未送审状态

                        result.resultCode = "0";//0-失败
                        result.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return result;
                    }
                }
                else
                {
                    result.resultCode = "0";//0-失败
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                bll.ApprovalREQUESTPAYByID(id, "0", "");//更新为未送审状态
                result.resultCode = "-1";//-1-异常
            }
            return result;
        }

    }


}
