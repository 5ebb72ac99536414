using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Business.Entities.HOUSES;
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.HOUSES;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using CostSys.BusinessService.K2CostService;

namespace CostSys.BusinessService
{
    public partial class K2Service : System.Web.Services.WebService
    {
        /// <summary>
        /// 销控定价同步方法（k2工作流请求报文接口服务）
        /// </summary>
        /// <param name="dt_user">客户端用户信息（首行需含oper_id、company_id列）</param>
        /// <param name="id">传入K2的价格表ID</param>
        /// <returns>返回REQUESTQuery 定义的变量</returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalSubmitPRICEByID(DataTable dt_user,Int32 id)
        {
            REQUESTQuery objEntity = new REQUESTQuery();
            COMPANYBLL bll = new COMPANYBLL();
            PRICEBLL priceBll=new PRICEBLL();
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    objEntity.resultCode = "-1";
                    objEntity.resultMsg = strMsg;
                    return objEntity;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitPRICEByID:传入参数id=" + id.ToString());

                //首先修改价格表审核状态为已提交审批状态
                if (priceBll.ApprovalPRICEByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    objEntity.resultCode = "1";

                    //获取数据并组织xml进行传输
                    List<PRICEEntity> price_list = priceBll.GetPRICEByID(id);
                    List<PRICE_DETAILEntity> price_detail_list = priceBll.GetPRICE_DETAILByID(id);

                    string oper_id = "";
                    string company_id = "";
                    string managementsystem = "";
                    //处理传入client工号对应的体系、公司信息
                    if (dt_user != null)
                    {
                        if (dt_user.Rows.Count > 0)
                        {
                            DataRow dr_user = dt_user.Rows[0];
                            oper_id = dr_user["oper_id"].ToString();
                            company_id = dr_user["company_id"].ToString();
                            try
                            {
                                //根据company_id取得managementsystem信息
                                string ms = bll.GetCOMPANYByID(company_id).MANAGEMENTSYSTEM;
                                //将系统内用ams作为标记的ms，转换成数字写入xml，
                                managementsystem = ms == "01" ? "02" : ms == "02" ? "03" : ms == "03" ? "09" : ms == "04" ? "08" : ms == "05" ? "13" : ms == "06" ? "14" : "";
                            }
                            catch
                            {
                                managementsystem = "";
                            }
                        }
                    }

                    StringBuilder sb = new StringBuilder();
                    sb.Append("<?xml version='1.0' encoding='utf-16'?>");
                    sb.Append("<document>");
                    sb.Append("<startuserno>" + oper_id + "</startuserno>");//取CRM登陆工号
                    sb.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    sb.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    sb.Append("<pkid>" + id.ToString() + "</pkid>");

                    sb.Append("<companyno>" + company_id + "</companyno>");//项目工号
                    sb.Append("<managementsystem>" + managementsystem + "</managementsystem>");//管理体系

                    sb.Append("<header>");
                    if (price_list != null && price_list.Count > 0)
                    {
                        string price_type = price_list[0].PRICE_TYPE;
                        switch (price_type)
                        {
                            case "1": price_type = "定价"; break;
                            case "2": price_type = "调价"; break;
                            case "3": price_type = "其他"; break;
                            default: price_type = ""; break;
                        }
                        sb.Append("<price_type>" + price_type + "</price_type>");
                        sb.Append("<price_name>" + price_list[0].PRICE_NAME + "</price_name>");
                        sb.Append("<obj_display_id>" + price_list[0].OBJ_DISPLAY_ID + "</obj_display_id>");
                        sb.Append("<obj_name>" + price_list[0].OBJ_NAME + "</obj_name>");
                        sb.Append("<price_date>" + (string.IsNullOrEmpty(price_list[0].PRICE_DATE) ? "" : getUserDateTime(price_list[0].PRICE_DATE)) + "</price_date>");
                    }
                    sb.Append("</header>");

                    sb.Append("<items>");
                    foreach (PRICE_DETAILEntity entity in price_detail_list)
                    {
                        sb.Append("<item1>");
                        sb.Append("<houses_name>" + entity.HOUSES_NAME + "</houses_name>");
                        sb.Append("<balcony_name>" + entity.BALCONY_NAME + "</balcony_name>");
                        sb.Append("<element>" + entity.ELEMENT + "</element>");
                        sb.Append("<room_no>" + entity.ROOM_NO + "</room_no>");
                        sb.Append("<houses_type>" + entity.HOUSES_TYPE + "</houses_type>");
                        sb.Append("<building_area>" + entity.BUILDING_AREA.ToString() + "</building_area>");
                        sb.Append("<sales_area>" + entity.SALES_AREA.ToString() + "</sales_area>");
                        sb.Append("<old_unit_price>" + entity.OLD_UNIT_PRICE.ToString() + "</old_unit_price>");
                        sb.Append("<old_total_price>" + entity.OLD_TOTAL_PRICE.ToString() + "</old_total_price>");
                        sb.Append("<unit_price>" + entity.UNIT_PRICE.ToString() + "</unit_price>");
                        sb.Append("<total_price>" + entity.TOTAL_PRICE.ToString() + "</total_price>");
                        sb.Append("</item1>");
                    }
                    sb.Append("</items>");
                    sb.Append("</document>");

                    //调用K2提供的方法接口 
                    string resultMsg = K2CostService.CostEntranceService("IFS_CRM_K2_01", sb.ToString());//交给K2审批后，会回调修改价格表审批状态为已通过／已驳回
                    if (resultMsg.Equals("0"))
                    {
                        priceBll.ApprovalPRICEByID(id, "0", "");//工作流报文请求生成失败后，需将价格表状态改回为未提交
                        objEntity.resultCode = "0";
                        objEntity.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return objEntity;
                    }
                }
                else
                {
                    objEntity.resultCode = "0";//更新状态为已提交记录不存在
                }
                objEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                priceBll.ApprovalPRICEByID(id, "0", "");
                objEntity.resultCode = "-1";//程序内部错误
            }
            return objEntity;
        }

        /// <summary>
        /// 认购审批同步方法（k2工作流请求报文接口服务）
        /// </summary>
        /// <param name="dt_user">客户端用户信息（首行需含oper_id、company_id列）</param>
        /// <param name="houses_id">传入K2的套房ID</param>
        /// <returns>返回REQUESTQuery 定义的变量</returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalSubmitSUBSCRIPTIONByID(DataTable dt_user,Int32 houses_id)
        {
            REQUESTQuery objEntity = new REQUESTQuery();
            COMPANYBLL bll = new COMPANYBLL();
            SUBSCRIPTIONBLL subscriptionBll = new SUBSCRIPTIONBLL();
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    objEntity.resultCode = "-1";
                    objEntity.resultMsg = strMsg;
                    return objEntity;
                }

                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitSUBSCRIPTIONByID:传入参数id=" + houses_id.ToString());

                //首先修改认购审核状态为已提交审批状态
                if (subscriptionBll.ApprovalSUBSCRIPTIONByID(houses_id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    objEntity.resultCode = "1";

                    //获取明细并组织xml进行传输
                    List<PRICE_DETAILEntity> price_detail_list = new PRICEBLL().GetPRICEByHOUSES_ID(houses_id);
                    List<HOUSESEntity> houses_list = new HOUSESBLL().GetHOUSESByID(houses_id);
                    SUBSCRIPTIONList subscription_list = subscriptionBll.GetSubInfoByHouses_ID(houses_id);

                    string oper_id = "";
                    string company_id = "";
                    string managementsystem = "";
                    //处理传入client工号对应的体系、公司信息
                    if (dt_user != null)
                    {
                        if (dt_user.Rows.Count > 0)
                        {
                            DataRow dr_user = dt_user.Rows[0];
                            oper_id = dr_user["oper_id"].ToString();
                            company_id = dr_user["company_id"].ToString();
                            try
                            {
                                //根据company_id取得managementsystem信息
                                COMPANYEntity company_entity = bll.GetCOMPANYByID(company_id);
                                string ms = company_entity.MANAGEMENTSYSTEM;
                                //将系统内用ams作为标记的ms，转换成数字写入xml，
                                managementsystem = ms == "01" ? "02" : ms == "02" ? "03" : ms == "03" ? "09" : ms == "04" ? "08" : ms == "05" ? "13" : ms == "06" ? "14" : "";
                            }
                            catch
                            {
                                managementsystem = "";
                            }
                        }
                    }

                    StringBuilder sb = new StringBuilder();
                    sb.Append("<?xml version='1.0' encoding='utf-16'?>");
                    sb.Append("<document>");
                    sb.Append("<startuserno>" + oper_id + "</startuserno>");//取CRM登陆工号
                    sb.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    sb.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    sb.Append("<pkid>" + houses_id.ToString() + "</pkid>");

                    sb.Append("<companyno>" + company_id + "</companyno>");//项目工号
                    sb.Append("<managementsystem>" + managementsystem + "</managementsystem>");//管理体系

                    sb.Append("<header>");
                  
                    if (houses_list != null && houses_list.Count > 0)
                    {
                        sb.Append("<obj_display_id>" + houses_list[0].OBJ_DISPLAY_ID + "</obj_display_id>");
                        sb.Append("<obj_name>" + houses_list[0].OBJ_NAME + "</obj_name>");
                        sb.Append("<balcony_name>" + houses_list[0].BALCONY_NAME + "</balcony_name>");
                        sb.Append("<element>" + houses_list[0].ELEMENT + "</element>");
                        sb.Append("<houses_name>" + houses_list[0].HOUSES_NAME + "</houses_name>");
                        sb.Append("<room_no>" + houses_list[0].ROOM_NO + "</room_no>");
                        sb.Append("<houses_type>" + houses_list[0].HOUSES_TYPE + "</houses_type>");
                        sb.Append("<building_area>" + houses_list[0].BUILDING_AREA + "</building_area>");
                        sb.Append("<inner_area>" + houses_list[0].INNER_AREA + "</inner_area>");
                        sb.Append("<pool_area>" + houses_list[0].POOL_AREA + "</pool_area>");
                        sb.Append("<sales_area>" + houses_list[0].SALES_AREA + "</sales_area>");
                    }
                    if (price_detail_list != null && price_detail_list.Count > 0)
                    {
                         sb.Append("<unit_price>" + price_detail_list[0].UNIT_PRICE + "</unit_price>");
                         sb.Append("<total_price>" + price_detail_list[0].TOTAL_PRICE + "</total_price>");

                    }
                    if (subscription_list.SUBSCRIPTION != null)
                    {
                        string pay_type = subscription_list.SUBSCRIPTION.PAY_TYPE;
                        pay_type = GetPayType(pay_type);
                        sb.Append("<pay_type>" + pay_type + "</pay_type>");
                        sb.Append("<subscription_date>" + (string.IsNullOrEmpty(subscription_list.SUBSCRIPTION.SUBSCRIPTION_DATE) ? "" : getUserDateTime(subscription_list.SUBSCRIPTION.SUBSCRIPTION_DATE)) + "</subscription_date>");
                        sb.Append("<subscription_no>" + subscription_list.SUBSCRIPTION.SUBSCRIPTION_NO + "</subscription_no>");
                        sb.Append("<subscription_discount>" + subscription_list.SUBSCRIPTION.SUBSCRIPTION_DISCOUNT + "</subscription_discount>");
                        sb.Append("<subscription_total>" + subscription_list.SUBSCRIPTION.SUBSCRIPTION_TOTAL + "</subscription_total>");
                        sb.Append("<remark>" + subscription_list.SUBSCRIPTION.REMARK + "</remark>");
                    }
                    sb.Append("</header>");

                    sb.Append("<items>");
                    foreach (HOUSES_CLIENTEntity entity in subscription_list.HOUSES_CLIENTList)
                    {
                        sb.Append("<item1>");
                        sb.Append("<client_name>" + entity.NAME + "</client_name>");
                        sb.Append("<client_cidno>" + entity.CIDNO + "</client_cidno>");
                        sb.Append("<client_phone>" + entity.PHONE + "</client_phone>");
                        sb.Append("</item1>");
                    }
                    foreach (HOUSES_DISCOUNTEntity entity1 in subscription_list.HOUSES_DISCOUNTList)
                    {
                        sb.Append("<item2>");
                        sb.Append("<discount_item>" + entity1.DISCOUNT_ITEM + "</discount_item>");
                        sb.Append("<discount_type>" + entity1.DISCOUNT_TYPE + "</discount_type>");
                        sb.Append("<discount_fee>" + entity1.DISCOUNT_FEE + "</discount_fee>");
                        sb.Append("<remark>" + entity1.REMARK + "</remark>");
                        sb.Append("</item2>");
                    }

                    sb.Append("</items>");
                    sb.Append("</document>");
                    //调用K2提供的方法接口
                    string resultMsg = K2CostService.CostEntranceService("IFS_CRM_K2_02", sb.ToString());//交给K2审批后，会回调修改认购审批状态为已通过／已驳回
                    if (resultMsg.Equals("0"))
                    {
                        subscriptionBll.ApprovalSUBSCRIPTIONByID(houses_id, "0", "");//工作流报文请求生成失败后，需将认购状态改回为未提交
                        objEntity.resultCode = "0";
                        objEntity.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return objEntity;
                    }
                }
                else
                {
                    objEntity.resultCode = "0";
                }
                objEntity.resultMsg = string.Empty;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                subscriptionBll.ApprovalSUBSCRIPTIONByID(houses_id, "0", "");
                objEntity.resultCode = "-1";//程序内部错误
            }
            return objEntity;
        }

        /// <summary>
        /// 签约审批同步方法（k2工作流请求报文接口服务）
        /// </summary>
        /// <param name="dt_user">客户端用户信息（首行需含oper_id、company_id列）</param>
        /// <param name="houses_id">传入K2的套房ID</param>
        /// <returns>返回REQUESTQuery 定义的变量</returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalSubmitSIGNByID(DataTable dt_user, Int32 houses_id)
        {
            REQUESTQuery objEntity = new REQUESTQuery();
            COMPANYBLL bll = new COMPANYBLL();
            SIGNBLL signBll = new SIGNBLL();
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    objEntity.resultCode = "-1";
                    objEntity.resultMsg = strMsg;
                    return objEntity;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitSIGNByID:传入参数id=" + houses_id.ToString());

                //首先修改签约审核状态为已提交审批状态
                if (signBll.ApprovalSIGNByID(houses_id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    objEntity.resultCode = "1";

                    //获取明细并组织xml进行传输
                    List<PRICE_DETAILEntity> price_detail_list = new PRICEBLL().GetPRICEByHOUSES_ID(houses_id);
                    List<HOUSESEntity> houses_list = new HOUSESBLL().GetHOUSESByID(houses_id);
                    SIGNList sign_list = signBll.GetSIGNInfoByHouses_ID(houses_id);

                    string oper_id = "";
                    string company_id = "";
                    string managementsystem = "";

                    //处理传入client工号对应的体系、公司信息
                    if (dt_user != null)
                    {
                        if (dt_user.Rows.Count > 0)
                        {
                            DataRow dr_user = dt_user.Rows[0];
                            oper_id = dr_user["oper_id"].ToString();
                            company_id = dr_user["company_id"].ToString();
                            try
                            {
                                //根据company_id取得managementsystem信息
                                COMPANYEntity company_entity = bll.GetCOMPANYByID(company_id);
                                string ms = company_entity.MANAGEMENTSYSTEM;
                                //将系统内用ams作为标记的ms，转换成数字写入xml，
                                managementsystem = ms == "01" ? "02" : ms == "02" ? "03" : ms == "03" ? "09" : ms == "04" ? "08" : ms == "05" ? "13" : ms == "06" ? "14" : "";
                            }
                            catch
                            {
                                managementsystem = "";
                            }
                        }
                    }

                    StringBuilder sb = new StringBuilder();
                    sb.Append("<?xml version='1.0' encoding='utf-16'?>");
                    sb.Append("<document>");
                    sb.Append("<startuserno>" + oper_id + "</startuserno>");//取CRM登陆工号
                    sb.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    sb.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    sb.Append("<pkid>" + houses_id.ToString() + "</pkid>");

                    sb.Append("<companyno>" + company_id + "</companyno>");//项目工号
                    sb.Append("<managementsystem>" + managementsystem + "</managementsystem>");//管理体系

                    sb.Append("<header>");
                  
                    if (houses_list != null && houses_list.Count > 0)
                    {
                        sb.Append("<obj_display_id>" + houses_list[0].OBJ_DISPLAY_ID + "</obj_display_id>");
                        sb.Append("<obj_name>" + houses_list[0].OBJ_NAME + "</obj_name>");
                        sb.Append("<balcony_name>" + houses_list[0].BALCONY_NAME + "</balcony_name>");
                        sb.Append("<element>" + houses_list[0].ELEMENT + "</element>");
                        sb.Append("<houses_name>" + houses_list[0].HOUSES_NAME + "</houses_name>");
                        sb.Append("<room_no>" + houses_list[0].ROOM_NO + "</room_no>");
                        sb.Append("<houses_type>" + houses_list[0].HOUSES_TYPE + "</houses_type>");
                        sb.Append("<building_area>" + houses_list[0].BUILDING_AREA + "</building_area>");
                        sb.Append("<inner_area>" + houses_list[0].INNER_AREA + "</inner_area>");
                        sb.Append("<pool_area>" + houses_list[0].POOL_AREA + "</pool_area>");
                        sb.Append("<sales_area>" + houses_list[0].SALES_AREA + "</sales_area>");
                    }
                    if (price_detail_list != null && price_detail_list.Count > 0)
                    {
                        sb.Append("<unit_price>" + price_detail_list[0].UNIT_PRICE + "</unit_price>");
                        sb.Append("<total_price>" + price_detail_list[0].TOTAL_PRICE + "</total_price>");

                    }
                    if (sign_list.SUBSCRIPTION != null)
                    {
                        string pay_type = sign_list.SUBSCRIPTION.PAY_TYPE;
                        pay_type = GetPayType(pay_type);
                        sb.Append("<pay_type>" + pay_type + "</pay_type>");
                        LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitSIGNByID【IFS_CRM_K2_03】SUBSCRIPTION_DATE:" + sign_list.SUBSCRIPTION.SUBSCRIPTION_DATE);
                        sb.Append("<subscription_date>" + (string.IsNullOrEmpty(sign_list.SUBSCRIPTION.SUBSCRIPTION_DATE) ? "" : getUserDateTime(sign_list.SUBSCRIPTION.SUBSCRIPTION_DATE)) + "</subscription_date>");
                        sb.Append("<subscription_no>" + sign_list.SUBSCRIPTION.SUBSCRIPTION_NO + "</subscription_no>");
                    }
                    if (sign_list.SIGN != null)
                    {
                        string pay_type = sign_list.SIGN.PAY_TYPE;
                        pay_type = GetPayType(pay_type);
                        sb.Append("<sign_pay_type>" + pay_type + "</sign_pay_type>");
                        LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitSIGNByID【IFS_CRM_K2_03】SIGN_DATE:" + sign_list.SIGN.SIGN_DATE);
                        sb.Append("<sign_date>" + (string.IsNullOrEmpty(sign_list.SIGN.SIGN_DATE) ? "" : getUserDateTime(sign_list.SIGN.SIGN_DATE)) + "</sign_date>");
                        sb.Append("<contract_display_id>" + sign_list.SIGN.CONTRACT_DISPLAY_ID + "</contract_display_id>");
                        sb.Append("<sign_discount>" + sign_list.SIGN.SIGN_DISCOUNT + "</sign_discount>");
                        sb.Append("<sign_total>" + sign_list.SIGN.SIGN_TOTAL + "</sign_total>");
                        sb.Append("<remark>" + sign_list.SIGN.REMARK + "</remark>");
                    }
                    sb.Append("</header>");

                    sb.Append("<items>");
                    foreach (HOUSES_CLIENTEntity entity in sign_list.HOUSES_CLIENTList)
                    {
                        sb.Append("<item1>");
                        sb.Append("<client_name>" + entity.NAME + "</client_name>");
                        sb.Append("<client_cidno>" + entity.CIDNO + "</client_cidno>");
                        sb.Append("<client_phone>" + entity.PHONE + "</client_phone>");
                        sb.Append("</item1>");
                    }
                    foreach (HOUSES_DISCOUNTEntity entity1 in sign_list.HOUSES_DISCOUNTList)
                    {
                        sb.Append("<item2>");
                        sb.Append("<discount_item>" + entity1.DISCOUNT_ITEM + "</discount_item>");
                        sb.Append("<discount_type>" + entity1.DISCOUNT_TYPE + "</discount_type>");
                        sb.Append("<discount_fee>" + entity1.DISCOUNT_FEE + "</discount_fee>");
                        sb.Append("<remark>" + entity1.REMARK + "</remark>");
                        sb.Append("</item2>");
                    }
                    sb.Append("</items>");
                    sb.Append("</document>");
                    LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitSIGNByID【IFS_CRM_K2_03】:" + sb.ToString());
                    //调用K2提供的方法接口
                    string resultMsg = K2CostService.CostEntranceService("IFS_CRM_K2_03", sb.ToString());//交给K2审批后，会回调修改签约审批状态为已通过／已驳回
                    if (resultMsg.Equals("0"))
                    {
                        signBll.ApprovalSIGNByID(houses_id, "0", "");//工作流报文请求生成失败后，需将签约状态改回为未提交
                        objEntity.resultCode = "0";
                        objEntity.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return objEntity;
                    }
                }
                else
                {
                    objEntity.resultCode = "0";
                }
                objEntity.resultMsg = string.Empty;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                signBll.ApprovalSIGNByID(houses_id, "0", "");
                objEntity.resultCode = "-1";//程序内部错误
            }
            return objEntity;
        }


        private static string GetPayType(string PAY_TYPE)
{
            switch (PAY_TYPE)
            {
                case "1":
                    PAY_TYPE = "一次性付款";
                    break;
                case "2":
                    PAY_TYPE = "组合贷款";
                    break;
                case "3":
                    PAY_TYPE = "商业贷款";
                    break;
                case "4":
                    PAY_TYPE = "住房公积金贷款";
                    break;
                default:
                    PAY_TYPE = "";
                    break;
            }
            return PAY_TYPE;
        }
    }
}
