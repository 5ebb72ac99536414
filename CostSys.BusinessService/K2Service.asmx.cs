using CostSys.BusinessService.NCService;
using CostSys.BusinessService.XBService;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.K2;
using CostSys.Business.Entities.PRO;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.BLL.COST;
using CostSys.Common.BLL.HOUSES;
using CostSys.Common.BLL.PRO;
using CostSys.Common.BLL.MSG;
using CostSys.Common.BLL.WORKFLOW;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Web.Services;
using System.Xml;
using CostSys.Business.Entities.BAS;
using PLANBLL = CostSys.Common.BLL.CONTRACT.PLANBLL;
using costDocument = CostSys.Business.Entities.XB.costDocument;

namespace CostSys.BusinessService
{
    /// <summary>
    /// K2Service 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class K2Service : System.Web.Services.WebService
    {
        [WebMethod]
        public bool k2CallBackEntranceService(CallBackInfo info)
        {
            try
            {
                LogHelper.WriteLog(typeof(K2Service), "K2回调函数： MethodCode=" + info.MethodCode + ";PKID=" + info.pkid + ";K2_FLAG=" + info.K2_Flag + ";MESSAGE=" + info.MESSAGE);
                #region 消息中心增加status筛选框
                if (info.K2_Flag == "3")
                {
                    new CENTERBLL().UpdateCENTER_STATE(info.STATE, info.Url, info.UserName);
                    info.K2_Flag = "0";
                }
                #endregion

                #region 非同意状态清空审批时间
                if (info.K2_Flag != "2")
                {
                    info.K2_Time = "";
                }
                #endregion
                #region 根据不同的methodCode，进入不同的业务处理
                switch (info.MethodCode)
                {
                    case "IFS_K2_Cost_02":
                        //成本认定单回调函数
                        COST_TARGETBLL bll = new COST_TARGETBLL();
                        bll.ApprovalCOST_TARGETByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);

                        //根据主合同判断是否需要创建施工计划
                        COST_TARGETEntity target_entity = bll.GetCOST_TARGETByID(int.Parse(info.pkid));
                        string ret = string.Empty;
                        new COST_PLANBLL().CreateCost_planByOID(target_entity.OBJ_ID, target_entity.OPER_ID, ref ret);

                        break;
                    case "IFS_K2_Cost_03":
                        //设计变更单回调函数
                        COST_TARGET_CHANGE_HORTBLL bll122 = new COST_TARGET_CHANGE_HORTBLL();
                        bll122.ApprovalCOST_TARGET_CHANGE_HORTByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_06":
                        //合同录入回调函数
                        try
                        {
                            if (info.K2_Flag == "0")
                            {
                                var bl = new PLANBLL();
                                bl.RemovePLANByCID(int.Parse(info.pkid), "0");
                            }
                            INFOBLL bll2 = new INFOBLL();
                            bll2.ApprovalINFOByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            ApprovalContract_change(int.Parse(info.pkid));
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(typeof(CONTRACTService), "合同回写异常：" + ex.ToString());
                        }
                        break;
                    case "IFS_K2_Cost_07":
                        //合同变更回调函数
                        CHANGEBLL bll3 = new CHANGEBLL();
                        CHANGE_DETAILBLL detailbll = new CHANGE_DETAILBLL();
                        INFOBLL _infobll = new INFOBLL();
                        if (info.K2_Flag.Equals("2") && !string.IsNullOrEmpty(info.MESSAGE))
                        {
                            //核准解析MESSAGE 更新合同签约价格、楼栋、房号等信息
                            string XMLinfo = info.MESSAGE;
                            XmlDocument doc = new XmlDocument();
                            doc.XmlResolver = null;
                            doc.LoadXml(XMLinfo);
                            CHANGEEntity entity = new CHANGEEntity();
                            List<CHANGE_DETAILEntity> detail_list = new List<CHANGE_DETAILEntity>();
                            CommonFunction.XMLSerializeToDataContract<CHANGEEntity, CHANGE_DETAILEntity>(doc, ref entity, ref detail_list);
                            for (int i = 0; i < detail_list.Count; i++)
                            {
                                #region
                                //状态修改
                                LogHelper.WriteLog(typeof(K2Service), "entity_info.CONTRACT_DISPLAY_ID：" + detail_list[i].CONTRACT_DISPLAY_ID);
                                int _result3 = 0;
                                detail_list[i].GLIDE_NO = 0;
                                detail_list[i].CONTRACT_CHANGE_ID = int.Parse(info.pkid);
                                var entity_info = _infobll.GetINFOByDisplayId(detail_list[i].CONTRACT_DISPLAY_ID);
                                detail_list[i].CONTRACT_ID = entity_info.CONTRACT_ID;
                                USP_UPDATE_STATUS_RESULT r = detailbll.UpdateCHANGE_DETAIL(detail_list[i], ref _result3);
                                LogHelper.WriteLog(typeof(K2Service), "entity_info.CONTRACT_ID：" + entity_info.CONTRACT_ID);
                                #endregion
                            }
                            bll3.ApprovalCHANGESUMByID(int.Parse(info.pkid), entity.CHANGE_DECLEAR_SUM, entity.FEE_RETURN, entity.FEE_ADD, entity.COST_VEST, entity.REASONTYPE);
                        }
                        bll3.ApprovalCHANGEByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_08":
                        //确认单回调函数
                        CONFIRM_FLOWBLL bll4 = new CONFIRM_FLOWBLL();
                        bll4.ApprovalCONFIRM_FLOWByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_09":
                        //创建付款批复单
                        if (info.K2_Flag == "0")
                        {
                            var bl = new PLANBLL();
                            bl.RemovePLANByCID(int.Parse(info.pkid), "2");
                        }
                        FEE_CONFIRM_FLOWBLL bll5 = new FEE_CONFIRM_FLOWBLL();
                        bll5.ApprovalFEE_CONFIRM_FLOWByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_10":
                        //代扣企业回调函数
                        WITHHOLDBLL bll6 = new WITHHOLDBLL();
                        bll6.ApprovalWITHHOLDByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_11":
                        try
                        {
                            //合同付款
                            REQUESTPAYBLL bll7 = new REQUESTPAYBLL();
                            if (bll7.ApprovalREQUESTPAYByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time) > 0)
                            {
                                if (info.K2_Flag == "2")
                                {
                                    //获取请款单数据
                                    REQUESTPAYEntity3 pay_entity = new REQUESTPAYBLL().GetREQUESTINFOByID(info.pkid);
                                    if (!string.IsNullOrEmpty(pay_entity.C_GUID))
                                    {
                                        CostCallBack(pay_entity.C_GUID);
                                    }
                                    if (!string.IsNullOrEmpty(pay_entity.ISPURCHASE))
                                    {
                                        //发起请款单NCC接口
                                        NccCallBack(pay_entity);
                                    }
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(typeof(CONTRACTService), "请款回写异常：" + ex.ToString());
                        }
                        break;
                    case "IFS_K2_Cost_12":
                        //补充工作联系单回调函数
                        WEEKPLANBLL bll8 = new WEEKPLANBLL();
                        bll8.ApprovalWEEKPLANByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_13":
                        if (info.K2_Flag == "0")
                        {
                            var bl = new PLANBLL();
                            bl.RemovePLANByCID(int.Parse(info.pkid), "1");
                        }
                        CONTACT_FLOWBLL bllContact = new CONTACT_FLOWBLL();
                        bllContact.ApprovalCONTACTByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_14":
                        //验工计价回调函数
                        SETTLEMENTBLL bll9 = new SETTLEMENTBLL();
                        bll9.ApprovalSETTLEMENTByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_15":
                        //创建付款通知单
                        if (info.K2_Flag == "0")
                        {
                            var bl = new PLANBLL();
                            bl.RemovePLANByCID(int.Parse(info.pkid), "3");
                        }
                        FEE_APPROVAL_FLOWBLL bll10 = new FEE_APPROVAL_FLOWBLL();
                        bll10.ApprovalFEE_APPROVAL_FLOWByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_16":
                        if (info.K2_Flag == "2")
                        {
                            new ACCOUNT_UPDATEBLL().UpdateK2Info(int.Parse(info.pkid));
                        }
                        ACCOUNT_UPDATEBLL bll11 = new ACCOUNT_UPDATEBLL();
                        bll11.ApprovalACCOUNT_UPDATEByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_17":
                        REQUESTPAY_HRBLL bll_pay = new REQUESTPAY_HRBLL();
                        if (info.K2_Flag == "2")
                        {
                            new REQUESTPAY_HRBLL().CreateXZInfo(int.Parse(info.pkid));
                        }
                        bll_pay.ApprovalREQUESTPAY_HRByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_Cost_18":
                        WEEKPLANBLL bll_weekPlan = new WEEKPLANBLL();
                        bll_weekPlan.ApprovalWEEKPLANByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_CRM_01":
                        //认购审批单
                        var pricebll = new PRICEBLL();
                        if (info.K2_Flag == "2")
                        {
                            new HOUSESBLL().UpdateHousesStatusByPID(int.Parse(info.pkid));
                        }
                        pricebll.ApprovalPRICEByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_CRM_02":
                        //签约审批单
                        var subscriptionbll = new SUBSCRIPTIONBLL();
                        subscriptionbll.ApprovalSUBSCRIPTIONByID2(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_CRM_03":
                        //签约遗留资料
                        var signbll = new SIGNBLL();
                        signbll.ApprovalSIGNByID2(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_CRM_04":
                        //认售变更
                        var houses_changebll = new HOUSES_CHANGEBLL();
                        houses_changebll.ApprovalHOUSES_CHANGEByID2(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    case "IFS_K2_CRM_05":
                        //退款
                        var returnbll = new RETURNBLL();
                        returnbll.ApprovalRETURNByID2(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                        break;
                    default:
                        break;
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                return false;
            }
        }

        /// <summary>
        /// 成本系统流程结束回调
        /// </summary>
        /// <param name="_guid"></param>
        public void CostCallBack(string _guid)
        {
            string costStatus = "1";
            callbackServiceClient proxy = new callbackServiceClient();
            costDocument doc = new costDocument();
            doc.guid = _guid;
            doc.status = costStatus;
            proxy.costCallback(doc);
        }

        /// <summary>
        /// NCC付款推送
        /// </summary>
        /// <param name="model"></param>
        public void NccCallBack(REQUESTPAYEntity3 model)
        {
            REQUESTQuery result = new REQUESTQuery();
            NCWebReceiverPortTypeClient proxy = new NCWebReceiverPortTypeClient();
            INFOEntity info = new INFOBLL().GetINFOByCID(model.CONTRACT_ID);
            List<PURCHASEEntity> plist = new INFOBLL().GetPURCHASEByREQUESTPAYID(model.REQUESTPAY_ID.ToString(), "");
            string PARTNERA_UNIT = "";
            if (info.OBJ_ID != model.OBJ_ID)
            {
                var obj = new OBJBLL().GetOBJByOID(model.OBJ_ID).FirstOrDefault();
                if (obj != null && !string.IsNullOrEmpty(obj.PAY_COMPANY_NAME))
                {
                    var unit_entity = new SUPPLYBLL().GetSUPPLYByID(int.Parse(obj.PRJ_COMPANY_NAME.Split('|')[0]));
                    PARTNERA_UNIT = unit_entity.SUPPLY_SAP_ID;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(info.PARTNERA_UNIT))
                {
                    var unit_entity = new SUPPLYBLL().GetSUPPLYByID(int.Parse(info.PARTNERA_UNIT.Split('|')[0]));
                    PARTNERA_UNIT = unit_entity.SUPPLY_SAP_ID;
                }
            }
            string PARTNERB_UNIT = "";
            if (!string.IsNullOrEmpty(model.PARTNERB_UNIT))
            {
                var unit_entity = new SUPPLYBLL().GetSUPPLYByID(int.Parse(model.PARTNERB_UNIT.Split('|')[0]));
                PARTNERB_UNIT = unit_entity.SUPPLY_SAP_ID;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("<document>");
            sb.Append("<header>");
            sb.Append("<vbillno>" + model.REQUESTPAY_DISPLAY_ID + "</vbillno>");
            sb.Append("<creator>第三方系统</creator>");
            sb.Append("<billmaker>第三方系统</billmaker>");
            sb.Append("<creationtime>" + model.OPER_TIME + "</creationtime>");
            sb.Append("<applydate>" + model.OPER_TIME + "</applydate>");
            sb.Append("<billmakedate>" + model.OPER_TIME + "</billmakedate>");
            sb.Append("<pk_supplier>" + PARTNERB_UNIT + "</pk_supplier>");
            sb.Append("<vbillstatus>2</vbillstatus>");
            sb.Append("<approver>第三方系统</approver>");
            sb.Append("<dapprovedate>" + model.OPER_TIME + "</dapprovedate>");
            sb.Append("<pk_acceptorg>" + PARTNERA_UNIT + "</pk_acceptorg>");
            sb.Append("<pk_acceptorg_v>" + PARTNERA_UNIT + "</pk_acceptorg_v>");
            sb.Append("<pk_resuser>第三方系统</pk_resuser>");
            sb.Append("<pk_decidedept>" + model.SUPPLY_SAP_ID.Split('|')[0] + "</pk_decidedept>");
            sb.Append("<pk_busitype>cmp806</pk_busitype>");
            sb.Append("<remark>" + model.REMARK + "</remark>");
            sb.Append("<pk_currtype>人民币</pk_currtype>");
            sb.Append("</header>");
            sb.Append("<bodys>");
            for (int i = 1; i <= plist.Count; i++)
            {
                if ((plist[i - 1].DDBCQKJE - plist[i - 1].DDBCKKJE) == 0)
                {
                    continue;
                }
                sb.Append("<body>");
                sb.Append("<rowno>" + i.ToString() + "</rowno>");
                sb.Append("<vbdef5>" + info.CONTRACT_DISPLAY_ID + "</vbdef5>");
                sb.Append("<orderno>" + plist[i - 1].DDH + "</orderno>");
                sb.Append("<applymny>" + (plist[i - 1].DDBCQKJE - plist[i - 1].DDBCKKJE).ToString("f2") + "</applymny>");
                sb.Append("</body>");
            }
            sb.Append("</bodys>");
            sb.Append("</document>");
            string send_str = sb.ToString();
            LogHelper.WriteLog(typeof(BASService), "调用用友XChangeServlet：传入xml=" + send_str);
            string ret = proxy.SRMMainService("CB", "INT_CB_NC_21", "", send_str);
            LogHelper.WriteLog(typeof(BASService), "用友XChangeServlet返回结果：" + ret);
            int index = ret.IndexOf("<succ>");
            string retSTR = ret.Substring(index + 6, 1);
            LogHelper.WriteLog(typeof(BASService), "用友XChangeServlet返回SUCC：" + retSTR);
            if (retSTR.Equals("N"))
            {
                //接口调用失败
                int indexMessage = ret.IndexOf("<message>");
                int indexMessageLast = ret.IndexOf("</message>");
                string retMessage = ret.Substring(indexMessage + 9, indexMessageLast - (indexMessage + 9));
                LogHelper.WriteLog(typeof(BASService), "用友XChangeServlet返回MESSAGE：" + retMessage);
                result.resultCode = "0";
                result.resultMsg = retMessage;
            }
            else
            {
                //接口调用成功
                result.resultCode = "1";
                result.resultMsg = string.Empty;
            }
        }

        /// <summary>
        /// 用友接口，生成付款申请单
        /// </summary>
        /// <param name="requestpay_id"></param>
        [WebMethod]
        public REQUESTQuery NccPayService(int requestpay_id)
        {
            REQUESTQuery result = new REQUESTQuery();
            try
            {
                string url = System.Configuration.ConfigurationManager.AppSettings["NccConnect"].ToString();
                REQUESTPAYParentJson old_requestpayentity = new REQUESTPAYBLL().GetNCCREQUESTINFOBYID(requestpay_id);
                List<REQUESTPAY_PAYTYPEEntity> paytypelist = new REQUESTPAY_PAYTYPEBLL().GetREQUESTPAY_PAYTYPEByRID(requestpay_id);
                List<REQUESTPAY_PAYDETAILEntity> paydetaillist = new REQUESTPAY_PAYDETAILBLL().GetREQUESTPAY_PAYDETAILByRID(requestpay_id);

                string display_id = old_requestpayentity.vbillno;
                if (old_requestpayentity.ncc_count != 0)
                {
                    display_id += old_requestpayentity.ncc_count.ToString("D3");
                }
                else
                {
                    old_requestpayentity.vbillno = "";
                }

                REQUESTPAYParentJson parent = new REQUESTPAYParentJson()
                {
                    Vdef42 = old_requestpayentity.Vdef42,
                    pk_org = old_requestpayentity.pk_org,
                    pk_acceptorg = old_requestpayentity.pk_org,
                    applydate = DateTime.Now.ToString("yyyy-MM-dd"),
                    vbillno = display_id,
                    pk_busitype = "",
                    pk_trantypeid = "",
                    pk_currtype = "CNY",
                    pk_supplier = old_requestpayentity.Vdef9,
                    customer = "",
                    applysum = old_requestpayentity.applysum,
                    pk_resuser = "",
                    pk_decidedept = "",
                    pk_bankacc_p = "",
                    pk_bankacc_r = old_requestpayentity.pk_bankacc_r,
                    remark = old_requestpayentity.remark,
                    Vdef1 = old_requestpayentity.Vdef1,
                    Vdef3 = old_requestpayentity.Vdef3,
                    Vdef7 = old_requestpayentity.vbillno,
                    Vdef9 = old_requestpayentity.Vdef9,
                    Vdef11 = "",
                    Vdef12 = !string.IsNullOrEmpty(old_requestpayentity.Vdef12)?old_requestpayentity.Vdef12.Split(' ')[0]:"",
                    Vdef13 = !string.IsNullOrEmpty(old_requestpayentity.Vdef13) ? old_requestpayentity.Vdef13.Split('|')[0]:"",
                    Vdef14 = old_requestpayentity.Vdef14,
                    Vdef15 = old_requestpayentity.Vdef15,
                    Vdef16 = old_requestpayentity.Vdef16,
                    Vdef17 = old_requestpayentity.Vdef17,
                    Vdef18 = old_requestpayentity.Vdef18,
                    Vdef19 = old_requestpayentity.Vdef19,
                    Vdef20 = old_requestpayentity.Vdef20,
                    Vdef21 = old_requestpayentity.Vdef21,
                    Vdef22 = old_requestpayentity.Vdef22,
                    Vdef23 = old_requestpayentity.Vdef23,
                    Vdef24 = old_requestpayentity.Vdef24,
                    Vdef25 = old_requestpayentity.Vdef25,
                    Vdef26 = old_requestpayentity.Vdef26,
                    Vdef27 = old_requestpayentity.Vdef27,
                    Vdef28 = old_requestpayentity.Vdef28,
                    Vdef29 = old_requestpayentity.Vdef29,
                    Vdef30 = old_requestpayentity.Vdef30,
                    Vdef31 = old_requestpayentity.Vdef31,
                    Vdef32 = old_requestpayentity.Vdef32,
                    Vdef33 = old_requestpayentity.Vdef33,
                    Vdef34 = old_requestpayentity.Vdef34,
                    Vdef35 = "",
                    Vdef36 = old_requestpayentity.Vdef36,
                    Vdef37 = "",
                    Vdef38 = old_requestpayentity.Vdef38,
                    Vdef39 = old_requestpayentity.Vdef39,
                    Vdef41 = old_requestpayentity.Vdef41
                };

                List<REQUESTPAYChildrens1Json> childrens1 = new List<REQUESTPAYChildrens1Json>();
                if (paytypelist != null && paytypelist.Count > 0)
                {
                    foreach (var x in paytypelist)
                    {
                        REQUESTPAYChildrens1Json child1 = new REQUESTPAYChildrens1Json()
                        {
                            pk_receiveunit = old_requestpayentity.detail_pk_receiveunit,
                            Vdef3 = old_requestpayentity.detail_Vdef3,
                            pk_bankacc_r = old_requestpayentity.pk_bankacc_r,
                            pk_balatype = GetPayTypeCode(x.PAYMENT_TYPE_NAME),
                            summary = "",
                            Vdef5 = x.APPLY_SUM.ToString("f2"),
                            applymny = x.APPLY_SUM.ToString("f2")
                        };
                        childrens1.Add(child1);
                    }
                }
                else
                {
                    string 付款方式 = "";
                    switch (old_requestpayentity.payment_type)
                    {
                        case 0:
                            付款方式 = "网银";
                            break;
                        case 1:
                            付款方式 = "代扣";
                            break;
                        case 2:
                            付款方式 = "现金支票";
                            break;
                        case 3:
                            付款方式 = "现金支票";
                            break;
                        case 4:
                            付款方式 = "转账支票";
                            break;
                        case 5:
                            付款方式 = "电汇";
                            break;
                        case 6:
                            付款方式 = "信汇";
                            break;
                        case 7:
                            付款方式 = "银行承兑汇票";
                            break;
                        case 8:
                            付款方式 = "商业承兑汇票";
                            break;
                        case 9:
                            付款方式 = "银行汇票";
                            break;
                        case 10:
                            付款方式 = "委托收付款";
                            break;
                        case 11:
                            付款方式 = "银企直联";
                            break;
                        case 12:
                            付款方式 = "银行本票";
                            break;
                    }

                    REQUESTPAYChildrens1Json child1 = new REQUESTPAYChildrens1Json()
                    {
                        pk_receiveunit = old_requestpayentity.detail_pk_receiveunit,
                        Vdef3 = old_requestpayentity.detail_Vdef3,
                        pk_bankacc_r = old_requestpayentity.pk_bankacc_r,
                        pk_balatype = GetPayTypeCode(付款方式),
                        summary = "",
                        Vdef5 = (double.Parse(old_requestpayentity.Vdef30) - double.Parse(old_requestpayentity.Vdef32)).ToString("f2"),
                        applymny = (double.Parse(old_requestpayentity.Vdef30) - double.Parse(old_requestpayentity.Vdef32)).ToString("f2"),
                    };
                    childrens1.Add(child1);
                }

                List<REQUESTPAYChildrens2Json> childrens2 = new List<REQUESTPAYChildrens2Json>();
                if (paydetaillist == null || paydetaillist.Count <= 0)
                {
                    childrens2.Add(new REQUESTPAYChildrens2Json()
                    {
                        contcode = old_requestpayentity.Vdef14,
                        contname = old_requestpayentity.Vdef15,
                        isupplement = "否",
                        paycond = "",
                        paymoney = old_requestpayentity.Vdef30,
                        Vdef1 = old_requestpayentity.Vdef9,
                        Vdef2 = old_requestpayentity.sz_name,
                        Vdef3 = "",
                        Vdef4 = ""
                    });
                }
                else
                {
                    childrens2.Add(new REQUESTPAYChildrens2Json()
                    {
                        contcode = old_requestpayentity.Vdef14,
                        contname = old_requestpayentity.Vdef15,
                        isupplement = "否",
                        paycond = "",
                        paymoney = (double.Parse(old_requestpayentity.Vdef30) - double.Parse(old_requestpayentity.Vdef32)).ToString("f2"),
                        Vdef1 = old_requestpayentity.Vdef9,
                        Vdef2 = old_requestpayentity.sz_name,
                        Vdef3 = "",
                        Vdef4 = ""
                    });
                }

                REQUESTPAYJson json = new REQUESTPAYJson()
                {
                    parent = parent,
                    childrens1 = childrens1,
                    childrens2 = childrens2
                };

                string txt = Newtonsoft.Json.JsonConvert.SerializeObject(json);
                LogHelper.WriteLog(typeof(K2Service), "【用友付款申请单】入参：" + txt);
                string r = HttpClientHelper.HttpPostRequestAsync(url, txt);
                LogHelper.WriteLog(typeof(K2Service), "【用友付款申请单】返回：" + r);
                if (string.IsNullOrEmpty(r))
                {
                    result.resultCode = "-1";
                    result.resultMsg = "【用友付款申请单】生成失败！";
                    return result;
                }
                NccReturnEntity nccentity = Newtonsoft.Json.JsonConvert.DeserializeObject<NccReturnEntity>(r);
                if (nccentity.success)
                {
                    new REQUESTPAYBLL().UpdateREQUESTPAYNccStatus(old_requestpayentity.Vdef42, "1", old_requestpayentity.ncc_count + 1);
                    result.resultCode = "1";
                    result.resultMsg = "【用友付款申请单】生成成功！";
                    return result;
                }
                new REQUESTPAYBLL().UpdateREQUESTPAYNccStatus(old_requestpayentity.Vdef42, "2", old_requestpayentity.ncc_count + 1);
                result.resultCode = "-1";
                result.resultMsg = "【用友付款申请单】生成失败！返回信息：" + Newtonsoft.Json.JsonConvert.SerializeObject(nccentity.data);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), "【用友付款申请单】生成异常！原因：" + ex.ToString());
                result.resultCode = "-1";
                result.resultMsg = "【用友付款申请单】生成异常！原因：" + ex.ToString();
                return result;
            }
        }

        /// <summary>
        /// 获取付款方式的CODE
        /// </summary>
        /// <param name="payTypeName"></param>
        /// <returns></returns>
        public string GetPayTypeCode(string payTypeName)
        {
            switch (payTypeName)
            {
                case "现金":
                    return "0";
                case "现金支票":
                    return "1";
                case "转账支票":
                    return "2";
                case "网银":
                    return "3";
                case "卡付":
                    return "16";
                case "电汇":
                    return "4";
                case "信汇":
                    return "5";
                case "银行承兑汇票":
                    return "6";
                case "商业承兑汇票":
                    return "7";
                case "银行汇票":
                    return "8";
                case "委托收付款":
                    return "9";
                case "银企直联":
                    return "10";
                case "银行本票":
                    return "11";
                case "礼包":
                    return "17";
                case "购物":
                    return "18";
                case "工抵房":
                    return "19";
                case "代扣":
                    return "20";
                default:
                    return "-1";
            }
        }
    }
}
