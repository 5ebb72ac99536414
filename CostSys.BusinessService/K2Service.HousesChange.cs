using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.COST;
using CostSys.Business.Entities.HOUSES;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.BLL.COST;
using CostSys.Common.BLL.HOUSES;
using CostSys.Common.BLL.MID;
using CostSys.Common.BLL.S;
using CostSys.Common.BLL.WORKFLOW;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using PLANBLL = CostSys.Common.BLL.CONTRACT.PLANBLL;

namespace CostSys.BusinessService
{
    /// <summary>
    /// K2Service 的摘要说明
    /// </summary>
    public partial class K2Service : System.Web.Services.WebService
    {
        #region 公用方法
        #region K2审核提交_退租
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public REQUESTQuery ApprovalSubmitRETURNByID(DataTable dt_user, int houses_id)
        {
            REQUESTQuery result = new REQUESTQuery();
            COMPANYBLL cBll = new COMPANYBLL();
            RETURNBLL bll = new RETURNBLL();
            try
            {
                string sMsg = "";
                if (!costHeader.IsValid(ref sMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = sMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitRETURNByID:传入参数id=" + houses_id.ToString());
                if (bll.ApprovalRETURNByID(houses_id, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    result.resultCode = "1";

                    List<PRICE_DETAILEntity> ylist_price = new PRICEBLL().GetPRICEByHOUSES_ID(houses_id);
                    List<HOUSESEntity> ylist = new HOUSESBLL().GetHOUSESByID(houses_id);
                    SUBSCRIPTIONList subList = new SUBSCRIPTIONBLL().GetSubInfoByHouses_ID(houses_id);
                    RETURNEntity RETURNEntity = bll.GetRETURNInfoByHouses_ID(houses_id);

                    string yisUserNo = "";
                    string yccompany_id = "";
                    string yccompany_no = "";

                    #region 获取发起人工名
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow row = dt_user.Rows[0];
                        yisUserNo = row["oper_id"].ToString();
                        yccompany_id = row["company_id"].ToString();
                        try
                        {
                            string gsgl = cBll.GetCOMPANYByID(yccompany_id).MANAGEMENTSYSTEM;
                            yccompany_no = gsgl == "01" ? "02" :
                                           gsgl == "02" ? "03" :
                                           gsgl == "03" ? "09" :
                                           gsgl == "04" ? "08" :
                                           gsgl == "05" ? "13" :
                                           gsgl == "06" ? "14" : "";
                        }
                        catch
                        {
                            yccompany_no = "";
                        }
                    }
                    #endregion

                    StringBuilder yisSb = new StringBuilder();
                    yisSb.Append("<?xml version='1.0' encoding='utf-16'?>");
                    yisSb.Append("<document>");

                    yisSb.Append("<startuserno>" + yisUserNo + "</startuserno>");
                    yisSb.Append("<starttime>" + System.DateTime.Now.ToString() + " </starttime>");
                    yisSb.Append("<guid>" + System.Guid.NewGuid().ToString() + "</guid>");
                    yisSb.Append("<pkid>" + houses_id.ToString() + "</pkid>");
                    yisSb.Append("<companyno>" + yccompany_id + "</companyno>");
                    yisSb.Append("<managementsystem>" + yccompany_no + "</managementsystem>");

                    yisSb.Append("<header>");
                    if (ylist != null && ylist.Count > 0)
                    {
                        yisSb.Append("<obj_display_id>" + ylist[0].OBJ_DISPLAY_ID + "</obj_display_id>");
                        yisSb.Append("<obj_name>" + ylist[0].OBJ_NAME + "</obj_name>");
                        yisSb.Append("<balcony_name>" + ylist[0].BALCONY_NAME + "</balcony_name>");
                        yisSb.Append("<element>" + ylist[0].ELEMENT.ToString() + "</element>");
                        yisSb.Append("<houses_name>" + ylist[0].HOUSES_NAME + "</houses_name>");
                        yisSb.Append("<room_no>" + ylist[0].ROOM_NO + "</room_no>");
                        yisSb.Append("<houses_type>" + ylist[0].HOUSES_TYPE + "</houses_type>");
                        yisSb.Append("<building_area>" + ylist[0].BUILDING_AREA.ToString() + "</building_area>");
                        yisSb.Append("<inner_area>" + ylist[0].INNER_AREA.ToString() + "</inner_area>");
                        yisSb.Append("<pool_area>" + ylist[0].POOL_AREA.ToString() + "</pool_area>");
                        yisSb.Append("<sales_area>" + ylist[0].SALES_AREA.ToString() + "</sales_area>");
                    }
                    if (ylist_price != null && ylist_price.Count > 0)
                    {
                        yisSb.Append("<unit_price>" + ylist_price[0].UNIT_PRICE.ToString() + "</unit_price>");
                        yisSb.Append("<total_price>" + ylist_price[0].TOTAL_PRICE.ToString() + "</total_price>");
                    }
                    if (subList.SUBSCRIPTION != null)
                    {
                        string pay_type = subList.SUBSCRIPTION.PAY_TYPE;
                        pay_type = GetPayType(pay_type);
                        yisSb.Append("<pay_type>" +pay_type + "</pay_type>");
                        yisSb.Append("<subscription_date>" + (string.IsNullOrEmpty(subList.SUBSCRIPTION.SUBSCRIPTION_DATE) ? "" : getUserDateTime(subList.SUBSCRIPTION.SUBSCRIPTION_DATE)) + "</subscription_date>");
                        yisSb.Append("<subscription_no>" + subList.SUBSCRIPTION.SUBSCRIPTION_NO + "</subscription_no>");
                        yisSb.Append("<subscription_discount>" + subList.SUBSCRIPTION.SUBSCRIPTION_DISCOUNT.ToString() + "</subscription_discount>");
                        yisSb.Append("<subscription_total>" + subList.SUBSCRIPTION.SUBSCRIPTION_TOTAL.ToString() + "</subscription_total>");
                    }
                    if(RETURNEntity!=null)
                    {
                        yisSb.Append("<receive_fee>" + RETURNEntity.RECEIVE_FEE.ToString() + "</receive_fee>");
                        yisSb.Append("<return_fee>" + RETURNEntity.RETURN_FEE.ToString() + "</return_fee>");
                        yisSb.Append("<transfer_fee>" + RETURNEntity.TRANSFER_FEE.ToString() + "</transfer_fee>");
                        yisSb.Append("<refund_fee>" + RETURNEntity.REFUND_FEE.ToString() + "</refund_fee>");
                        yisSb.Append("<remark>" + RETURNEntity.REMARK + "</remark>");
                    }
                    yisSb.Append("</header>");
                    

                    yisSb.Append("<items>");

                    foreach (HOUSES_CLIENTEntity item in subList.HOUSES_CLIENTList)
                    {
                        yisSb.Append("<item1>");
                        yisSb.Append("<client_name>" + item.NAME + "</client_name>");
                        yisSb.Append("<client_cidno>" + item.CIDNO + "</client_cidno>");
                        yisSb.Append("<client_phone>" + item.PHONE + "</client_phone>");
                        yisSb.Append("</item1>");
                    }
                    foreach (HOUSES_DISCOUNTEntity item in subList.HOUSES_DISCOUNTList)
                    {
                        yisSb.Append("<item2>");
                        yisSb.Append("<discount_item>" + item.DISCOUNT_ITEM + "</discount_item>");
                        yisSb.Append("<discount_type>" + item.DISCOUNT_TYPE + "</discount_type>");
                        yisSb.Append("<discount_fee>" + item.DISCOUNT_FEE.ToString() + "</discount_fee>");
                        yisSb.Append("<remark>" + item.REMARK + "</remark>");
                        yisSb.Append("</item2>");
                    }

                    yisSb.Append("</items>");
                    yisSb.Append("</document>");
                    string yisResult = K2CostService.CostEntranceService("IFS_CRM_K2_05", yisSb.ToString());

                    if (yisResult.Equals("0"))
                    {
                        bll.ApprovalRETURNByID(houses_id, "0", "");
                        result.resultCode = "0";
                        result.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return result;
                    }
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                bll.ApprovalRETURNByID(houses_id, "0", "");
                result.resultCode = "-1";
            }
            return result;
        }

        #endregion

        #region K2审核提交_变更类型
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public REQUESTQuery ApprovalSubmitHOUSES_CHANGEByID(DataTable dt_user, int houses_id)
        {
            REQUESTQuery result = new REQUESTQuery();
            COMPANYBLL cBll = new COMPANYBLL();
            HOUSES_CHANGEBLL bll = new HOUSES_CHANGEBLL();
            try
            {
                string sMsg = "";
                if (!costHeader.IsValid(ref sMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = sMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitHOUSES_CHANGEByID:传入参数id=" + houses_id.ToString());
                if (bll.ApprovalHOUSES_CHANGEByID(houses_id, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    result.resultCode = "1";
                    HOUSES_CHANGEList yList = bll.GetCHANGEInfoByHouses_ID(houses_id);

                    List<PRICE_DETAILEntity> OldList = new PRICEBLL().GetPRICEByHOUSES_ID(houses_id);
                    List<PRICE_DETAILEntity> NewList = new PRICEBLL().GetPRICEByHOUSES_ID(yList.HOUSES.HOUSES_ID);
                    string yisUserNo = "";
                    string yccompany_id = "";
                    string yccompany_no = "";

                    #region 获取发起人工名
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow row = dt_user.Rows[0];
                        yisUserNo = row["oper_id"].ToString();
                        yccompany_id = row["company_id"].ToString();
                        try
                        {
                            string gsgl = cBll.GetCOMPANYByID(yccompany_id).MANAGEMENTSYSTEM;
                            yccompany_no = gsgl == "01" ? "02" :
                                           gsgl == "02" ? "03" :
                                           gsgl == "03" ? "09" :
                                           gsgl == "04" ? "08" :
                                           gsgl == "05" ? "13" :
                                           gsgl == "06" ? "14" : "";
                        }
                        catch
                        {
                            yccompany_no = "";
                        }
                    }
                    #endregion

                    StringBuilder yisSb = new StringBuilder();
                    yisSb.Append("<?xml version='1.0' encoding='utf-16'?>");
                    yisSb.Append("<document>");

                    yisSb.Append("<startuserno>" + yisUserNo + "</startuserno>");
                    yisSb.Append("<starttime>" + System.DateTime.Now.ToString() + " </starttime>");
                    yisSb.Append("<guid>" + System.Guid.NewGuid().ToString() + "</guid>");
                    yisSb.Append("<pkid>" + houses_id.ToString() + "</pkid>");
                    yisSb.Append("<companyno>" + yccompany_id + "</companyno>");
                    yisSb.Append("<managementsystem>" + yccompany_no + "</managementsystem>");
                    yisSb.Append("<header>");
                    if (yList.OLDHOUSES != null)
                    {
                        yisSb.Append("<obj_display_id>" + yList.OLDHOUSES.OBJ_DISPLAY_ID + "</obj_display_id>");
                        yisSb.Append("<obj_name>" + yList.OLDHOUSES.OBJ_NAME + "</obj_name>");
                    }
                    if (yList.HOUSES_CHANGE != null)
                    {
                        yisSb.Append("<remark>" + yList.HOUSES_CHANGE.REMARK + "</remark>");
                    }
                    yisSb.Append("</header>");

                    yisSb.Append("<items>");
                    yisSb.Append("<item1>");
                    #region 更换前

                    yisSb.Append("<flag>0</flag>");
                    if (yList.OLDHOUSES != null)
                    {
                        yisSb.Append("<obj_display_id>" + yList.OLDHOUSES.OBJ_DISPLAY_ID + "</obj_display_id>");
                        yisSb.Append("<obj_name>" + yList.OLDHOUSES.OBJ_NAME + "</obj_name>");
                        yisSb.Append("<balcony_name>" + yList.OLDHOUSES.BALCONY_NAME + "</balcony_name>");
                        yisSb.Append("<element>" + yList.OLDHOUSES.ELEMENT.ToString() + "</element>");
                        yisSb.Append("<houses_name>" + yList.OLDHOUSES.HOUSES_NAME + "</houses_name>");
                        yisSb.Append("<room_no>" + yList.OLDHOUSES.ROOM_NO + "</room_no>");
                        yisSb.Append("<houses_type>" + yList.OLDHOUSES.HOUSES_TYPE + "</houses_type>");
                        yisSb.Append("<building_area>" + yList.OLDHOUSES.BUILDING_AREA.ToString() + "</building_area>");
                        yisSb.Append("<inner_area>" + yList.OLDHOUSES.INNER_AREA.ToString() + "</inner_area>");
                        yisSb.Append("<pool_area>" + yList.OLDHOUSES.POOL_AREA.ToString() + "</pool_area>");
                        yisSb.Append("<sales_area>" + yList.OLDHOUSES.SALES_AREA.ToString() + "</sales_area>");
                    }
                    if (OldList != null && OldList.Count > 0)
                    {
                        yisSb.Append("<unit_price>" + OldList[0].UNIT_PRICE.ToString() + "</unit_price>");
                        yisSb.Append("<total_price>" + OldList[0].TOTAL_PRICE.ToString() + "</total_price>");
                    }
                    if (yList.OLDSUBSCRIPTION != null)
                    {
                        string pay_type = yList.OLDSUBSCRIPTION.PAY_TYPE;
                        pay_type = GetPayType(pay_type);
                        yisSb.Append("<pay_type>" + pay_type + "</pay_type>");
                        yisSb.Append("<subscription_date>" + (string.IsNullOrEmpty(yList.OLDSUBSCRIPTION.SUBSCRIPTION_DATE) ? "" : getUserDateTime(yList.OLDSUBSCRIPTION.SUBSCRIPTION_DATE)) + "</subscription_date>");
                        yisSb.Append("<subscription_no>" + yList.OLDSUBSCRIPTION.SUBSCRIPTION_NO + "</subscription_no>");
                        yisSb.Append("<subscription_discount>" + yList.OLDSUBSCRIPTION.SUBSCRIPTION_DISCOUNT.ToString() + "</subscription_discount>");
                        yisSb.Append("<subscription_total>" + yList.OLDSUBSCRIPTION.SUBSCRIPTION_TOTAL.ToString() + "</subscription_total>");
                        yisSb.Append("<remark>" + yList.OLDSUBSCRIPTION.REMARK + "</remark>");
                    }

                    #endregion
                    yisSb.Append("</item1>");
                    yisSb.Append("<item1>");

                    #region 更换后
                    yisSb.Append("<flag>1</flag>");
                    if (yList.HOUSES!=null)
                    {
                        yisSb.Append("<obj_display_id>" + yList.HOUSES.OBJ_DISPLAY_ID + "</obj_display_id>");
                        yisSb.Append("<obj_name>" + yList.HOUSES.OBJ_NAME + "</obj_name>");
                        yisSb.Append("<balcony_name>" + yList.HOUSES.BALCONY_NAME + "</balcony_name>");
                        yisSb.Append("<element>" + yList.HOUSES.ELEMENT.ToString() + "</element>");
                        yisSb.Append("<houses_name>" + yList.HOUSES.HOUSES_NAME + "</houses_name>");
                        yisSb.Append("<room_no>" + yList.HOUSES.ROOM_NO + "</room_no>");
                        yisSb.Append("<houses_type>" + yList.HOUSES.HOUSES_TYPE + "</houses_type>");
                        yisSb.Append("<building_area>" + yList.HOUSES.BUILDING_AREA.ToString() + "</building_area>");
                        yisSb.Append("<inner_area>" + yList.HOUSES.INNER_AREA.ToString() + "</inner_area>");
                        yisSb.Append("<pool_area>" + yList.HOUSES.POOL_AREA.ToString() + "</pool_area>");
                        yisSb.Append("<sales_area>" + yList.HOUSES.SALES_AREA.ToString() + "</sales_area>");
                    }
                    if (NewList != null && NewList.Count > 0)
                    {
                        yisSb.Append("<unit_price>" + NewList[0].UNIT_PRICE.ToString() + "</unit_price>");
                        yisSb.Append("<total_price>" + NewList[0].TOTAL_PRICE.ToString() + "</total_price>");
                    }
                    if (yList.SUBSCRIPTION != null)
                    {
                        string pay_type = yList.SUBSCRIPTION.PAY_TYPE;
                        pay_type = GetPayType(pay_type);
                        yisSb.Append("<pay_type>" + pay_type + "</pay_type>");
                        yisSb.Append("<subscription_date>" + (string.IsNullOrEmpty(yList.SUBSCRIPTION.SUBSCRIPTION_DATE) ? "" : getUserDateTime(yList.SUBSCRIPTION.SUBSCRIPTION_DATE)) + "</subscription_date>");
                        yisSb.Append("<subscription_no>" + yList.SUBSCRIPTION.SUBSCRIPTION_NO + "</subscription_no>");
                        yisSb.Append("<subscription_discount>" + yList.SUBSCRIPTION.SUBSCRIPTION_DISCOUNT.ToString() + "</subscription_discount>");
                        yisSb.Append("<subscription_total>" + yList.SUBSCRIPTION.SUBSCRIPTION_TOTAL.ToString() + "</subscription_total>");
                        yisSb.Append("<remark>" + yList.SUBSCRIPTION.REMARK + "</remark>");
                    }
                    #endregion
                    yisSb.Append("</item1>");
                    foreach (HOUSES_CLIENTEntity item in yList.OLDHOUSES_CLIENTList)
                    {

                        yisSb.Append("<item2>");

                        yisSb.Append("<flag>0</flag>");
                        yisSb.Append("<client_name>" + item.NAME + "</client_name>");
                        yisSb.Append("<client_cidno>" + item.CIDNO + "</client_cidno>");
                        yisSb.Append("<client_phone>" + item.PHONE + "</client_phone>");
                        yisSb.Append("</item2>");
                    }
                    foreach (HOUSES_CLIENTEntity item in yList.HOUSES_CLIENTList)
                    {

                        yisSb.Append("<item2>");

                        yisSb.Append("<flag>1</flag>");
                        yisSb.Append("<client_name>" + item.NAME + "</client_name>");
                        yisSb.Append("<client_cidno>" + item.CIDNO + "</client_cidno>");
                        yisSb.Append("<client_phone>" + item.PHONE + "</client_phone>");
                        yisSb.Append("</item2>");
                    }
                    foreach (HOUSES_DISCOUNTEntity item in yList.OLDHOUSES_DISCOUNTList)
                    {
                        yisSb.Append("<item3>");

                        yisSb.Append("<flag>0</flag>");
                        yisSb.Append("<discount_item>" + item.DISCOUNT_ITEM + "</discount_item>");
                        yisSb.Append("<discount_type>" + item.DISCOUNT_TYPE + "</discount_type>");
                        yisSb.Append("<discount_fee>" + item.DISCOUNT_FEE.ToString() + "</discount_fee>");
                        yisSb.Append("<remark>" + item.REMARK + "</remark>");
                        yisSb.Append("</item3>");
                    }
                    foreach (HOUSES_DISCOUNTEntity item in yList.HOUSES_DISCOUNTList)
                    {
                        yisSb.Append("<item3>");
                        yisSb.Append("<flag>1</flag>");
                        yisSb.Append("<discount_item>" + item.DISCOUNT_ITEM + "</discount_item>");
                        yisSb.Append("<discount_type>" + item.DISCOUNT_TYPE + "</discount_type>");
                        yisSb.Append("<discount_fee>" + item.DISCOUNT_FEE.ToString() + "</discount_fee>");
                        yisSb.Append("<remark>" + item.REMARK + "</remark>");
                        yisSb.Append("</item3>");
                    }

                    yisSb.Append("</items>");
                    yisSb.Append("</document>");

                    string yisResult = K2CostService.CostEntranceService("IFS_CRM_K2_04", yisSb.ToString());

                    if (yisResult.Equals("0"))
                    {
                        bll.ApprovalHOUSES_CHANGEByID(houses_id, "0", "");
                        result.resultCode = "0";
                        result.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return result;
                    }
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                bll.ApprovalHOUSES_CHANGEByID(houses_id, "0", "");
                result.resultCode = "-1";
            }
            return result;
        }
        #endregion



        #region K2审核提交_合同为主提交
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public REQUESTQuery ApprovalSubmitContract(int contract_id, int user_id, string menu_type)
        {

            REQUESTQuery result = new REQUESTQuery();
            REQUESTBLL ocrBll = new REQUESTBLL();
            INFOBLL cBll = new INFOBLL();
            PLANBLL pBll = new PLANBLL();
            CURR_BILLNOBLL cubBll = new CURR_BILLNOBLL();
            OBJBLL objBll = new OBJBLL();
            CONTACT_FLOWBLL contactFlowBll = new CONTACT_FLOWBLL();
            FEE_CONFIRM_FLOWBLL confirmFlowBll = new FEE_CONFIRM_FLOWBLL();
            ACCOUNT_FLOWBLL accountFlowBll = new ACCOUNT_FLOWBLL();
            int yiCode = 0;
            try
            {
                string sMsg = "";
                if (!costHeader.IsValid(ref sMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = sMsg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitContract:传入参数contract_id=" + contract_id.ToString() + "&user_id=" + user_id.ToString());


                INFOEntity yiInfEntity = cBll.GetINFOByCID(contract_id);
                OBJEntity yiObjEntity = objBll.GetOBJByID(yiInfEntity.OBJ_ID);

                bool isSubmitK2 = false;
                bool isGHState = true;

                //加标志位判断
                if (yiInfEntity.GH_FLAG == "0")
                {
                    if (yiObjEntity.ENABLE_PLAN == "1")
                    {
                        yiInfEntity.GH_FLAG = "1";
                        cBll.UpdateINFO(yiInfEntity, ref yiCode);
                    }
                    else
                    {
                        yiInfEntity.GH_FLAG = "3";
                        cBll.UpdateINFO(yiInfEntity, ref yiCode);
                        isSubmitK2 = true;
                        isGHState = false;
                    }

                }
                else if (yiInfEntity.GH_FLAG == "1")
                {

                    double yi_planSum = pBll.GetPLANSUMByCID(contract_id, "0");
                    string yi_flag = yiInfEntity.NO_CONTRACT_FLAG == "1" ? "4" : "0";
                    double yi_midSum = accountFlowBll.GetMidAccountSumByCID(contract_id, yi_flag, yiInfEntity.OBJ_ID);
                    LogHelper.WriteLog(typeof(BASService), yi_planSum.ToString() + yi_midSum.ToString() + yiInfEntity.USABLE_SUM.ToString());
                    if (Math.Round(yi_planSum + yi_midSum, 2) == yiInfEntity.USABLE_SUM)
                    {
                        yiInfEntity.GH_FLAG = "2";

                        if (yiInfEntity.K2_FLAG == "2")
                        {
                            yiInfEntity.K2_FLAG = "6";
                            cBll.UpdateINFO(yiInfEntity, ref yiCode);
                            yiInfEntity.K2_FLAG = "2";
                            cBll.UpdateINFO(yiInfEntity, ref yiCode);
                        }
                        else
                        {
                            cBll.UpdateINFO(yiInfEntity, ref yiCode);
                            isSubmitK2 = true;
                        }


                    }
                    else
                    {
                        result.resultCode = "0";
                        result.resultMsg = "当前单据存在金额尚未拆分，无法提交！";
                        return result;
                    }

                }
                else
                {
                    if (yiInfEntity.K2_FLAG == "0")
                    {
                        //请款单
                        if (menu_type == "1")
                        {
                            if ((yiInfEntity.EFT_FLAG == "1" || yiInfEntity.REFUND_FLAG == "1"))
                            {
                                yiInfEntity.K2_FLAG = "2";
                                cBll.UpdateINFO(yiInfEntity, ref yiCode);
                                isSubmitK2 = false;
                            }
                            else
                            {
                                isSubmitK2 = true;

                            }

                        }
                        else
                        {
                            if (yiInfEntity.NO_CONTRACT_FLAG == "1" && yiInfEntity.CREATE_K2_FLAG != "1")
                            {
                                yiInfEntity.K2_FLAG = "2";
                                cBll.UpdateINFO(yiInfEntity, ref yiCode);
                                isSubmitK2 = false;
                            }
                            else
                            {
                                isSubmitK2 = true;

                            }
                        }

                    }
                    else
                    {
                        result.resultCode = "0";
                        result.resultMsg = "当前单据已提交审核！";
                        return result;
                    }
                }





                //预警发送消息
                if (isSubmitK2)
                {
                    INFOEntity yiEntity = new INFOBLL().GetINFOByCID(contract_id);
                    if (yiEntity != null)
                    {
                        string msgStr = string.Empty;

                        if (SendMessage_new(yiEntity.OBJ_ID, contract_id, ref msgStr))
                        {
                            LogHelper.WriteLog(typeof(BASService), "发送合同预警:传入参数contract_id=" + contract_id.ToString() + "；报警信息:" + msgStr);
                        }
                    }

                    result = ApprovalSubmitContractByID(yiInfEntity.CONTRACT_ID);
                    if (result.resultCode == "1")
                    {
                        if (isGHState)
                        {
                            REQUESTBLL reqBll = new REQUESTBLL();
                            REQUESTEntity yiMrEntity = new REQUESTEntity();

                            yiMrEntity = reqBll.GetREQUESTByRID(yiInfEntity.CONTRACT_ID, "0");
                            if (yiMrEntity != null)
                            {
                                yiMrEntity.STATE = "2";
                                yiMrEntity.CURR_TIME = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                                int yicode = 0;
                                reqBll.UpdateREQUEST(yiMrEntity, ref yicode);
                            }
                        }


                    }
                    yiInfEntity = cBll.GetINFOByCID(contract_id);
                    FLAGEntity flagEntity = new FLAGEntity();
                    flagEntity.gh_flag = yiInfEntity.GH_FLAG;
                    flagEntity.k2_flag = yiInfEntity.K2_FLAG;
                    result.flagEntity = flagEntity;

                    return result;
                }
                else
                {
                    result.resultCode = "1";
                    result.resultMsg = "";
                    yiInfEntity = cBll.GetINFOByCID(contract_id);
                    FLAGEntity flagEntity = new FLAGEntity();
                    flagEntity.gh_flag = yiInfEntity.GH_FLAG;
                    flagEntity.k2_flag = yiInfEntity.K2_FLAG;
                    result.flagEntity = flagEntity;
                    return result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
                return result;

            }
        }
        #endregion
        #endregion
    }
}
