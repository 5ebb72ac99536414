using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Configuration;
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.Utility.Helper;
using CostSys.Business.Entities;
using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.WORKFLOW;
using System.Text;
using System.Web.Caching;
using CostSys.BusinessService.K2CostService;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.BLL.PRO;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL.MID;
using System.Configuration;
using PLANBLL = CostSys.Common.BLL.CONTRACT.PLANBLL;

namespace CostSys.BusinessService
{
    public partial class K2Service : System.Web.Services.WebService
    {
        #region K2工作流


        /// <summary>
        /// 工作流 审核同步合同执行 完成
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        [WebMethod]
        public REQUESTQuery NccContractInfoService(int contract_id)
        {
            REQUESTQuery request = new REQUESTQuery();
            try
            {
                string NCC_ADDRESS = ConfigurationManager.AppSettings["NccConnect_KF"].ToString();
                INFOEntity3 model = new INFOBLL().GetINFO_NccByID(contract_id);
                INFOJson nccEntity = new INFOJson
                {
                    code = "RE_OA_HTH",
                    data = new INFODATAJson
                    {
                        pk_org = model.OBJ_NAME,                     //组织编码
                        code = model.CONTRACT_DISPLAY_ID,            //合同编号
                        name = model.CONTRACT_NAME,                  //合同名称
                        yfname = model.PARTNERB_UNIT,                //合同乙方
                        htje = model.CONTRACT_SUM.ToString("f2"),      //合同金额
                        enddate = "",                                //合同终止日期
                        flag = model.NO_CONTRACT_FLAG                //无合同金额标识 Y是N否
                    }
                };

                string param = Newtonsoft.Json.JsonConvert.SerializeObject(nccEntity);
                LogHelper.WriteLog(typeof(K2Service), "【用友合同同步】入参：" + param);
                string strResult = HttpClientHelper.HttpPostRequestAsync(NCC_ADDRESS, param);
                LogHelper.WriteLog(typeof(K2Service), "【用友合同同步】返回：" + strResult); 
                if (string.IsNullOrEmpty(strResult))
                {
                    request.resultCode = "-1";
                    request.resultMsg = "【用友合同同步】同步失败！";
                    LogHelper.WriteLog(typeof(K2Service), request.resultMsg);
                    return request;
                }
                else
                {
                    var nccReturn = Newtonsoft.Json.JsonConvert.DeserializeObject<NccContractReturnEntity>(strResult);
                    //合同同步成功
                    if (nccReturn.flag == "success")
                    {
                        request.resultCode = "1";
                        request.resultMsg = "【用友合同同步】同步成功！";
                        LogHelper.WriteLog(typeof(K2Service), request.resultMsg);
                        return request;
                    }
                    else
                    {
                        request.resultCode = "-1";
                        request.resultMsg = "【用友合同同步】同步失败！返回信息：" + nccReturn.msg;
                        LogHelper.WriteLog(typeof(K2Service), request.resultMsg);
                        return request;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), "【用友合同同步】同步异常！原因：" + ex.ToString());
                request.resultCode = "-1";
                request.resultMsg = "【用友合同同步】同步异常！原因：" + ex.ToString();
                return request;
            }
           
        }


        
        /// <summary>
        /// 工作流 获取工作流状态
        /// </summary>
        /// <param name="type">单据类型</param>
        /// <param name="id">单据ID</param>
        [SoapHeader("costHeader")]
        [WebMethod]
        public DataSet k2GetdsFolioStatusService(string type,string id)
        {
            string message = "";

            if (!costHeader.IsValid(ref message))
            {
                return null;
            }

            return K2CostService.GetdsFolioStatus(type, id);
        }


        /// <summary>
        /// 工作流 提交成本目标审批
        /// </summary>
        /// <param name="id">成本目标ID</param>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalSubmitCOST_TARGETByID(DataTable dt_user,int id)
        {
            REQUESTQuery request = new REQUESTQuery(); //返回参数
            CostSys.Common.BLL.PRO.COST_TARGETBLL cost_targetBLL = new CostSys.Common.BLL.PRO.COST_TARGETBLL();
            
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    request.resultCode = "-1";
                    request.resultMsg = message;
                    return request;
                }

                
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitCOST_TARGETByID:传入参数id=" + id.ToString());

                //审核中状态
                if (cost_targetBLL.ApprovalCOST_TARGETByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    request.resultCode = "1"; //状态码

                    DataTable dt_header = cost_targetBLL.GetCOST_TARGET_K2ByID(id);//表头
                    DataTable dt_items = cost_targetBLL.GetCOST_TARGET_DETAIL_K2ByID(id);//表体

                    string user_id = "";
                    string company_id = "";
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr_User = dt_user.Rows[0];
                        user_id = dr_User["oper_id"].ToString();
                        company_id = dr_User["company_id"].ToString();
                    }

                    StringBuilder strData = new StringBuilder();
                    strData.Append("<?xml version='1.0' encoding='utf-16'?>");


                    strData.Append("<document>");
                    //startuserno
                    strData.Append("<startuserno>" + user_id + "</startuserno>");
                    strData.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    strData.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    strData.Append("<pkid>" + id.ToString() + "</pkid>");
                    strData.Append("<companyno>" + company_id + "</companyno>");

                    strData.Append("<header>");
                    for (int i = 0; i < dt_header.Rows.Count; i++)
                    {
                        DataRow dr_header = dt_header.Rows[i];
                        strData.Append("<target_id>" + dr_header["target_id"].ToString() + "</target_id>");
                        strData.Append("<company_name>" + dr_header["company_name"].ToString() + "</company_name>");
                        strData.Append("<obj_id>" + dr_header["obj_id"].ToString() + "</obj_id>");
                        strData.Append("<obj_display_id>" + dr_header["obj_display_id"].ToString() + "</obj_display_id>");
                        strData.Append("<obj_name>" + dr_header["obj_name"].ToString() + "</obj_name>");
                        strData.Append("<building_area>" + dr_header["building_area"].ToString() + "</building_area>");
                        strData.Append("<floor_area>" + dr_header["floor_area"].ToString() + "</floor_area>");
                        strData.Append("<sale_area>" + dr_header["sale_area"].ToString() + "</sale_area>");
                        strData.Append("<comprising_area>" + dr_header["comprising_area"].ToString() + "</comprising_area>");
                        string version_type = dr_header["version_type"].ToString();
                        switch (version_type)
                        {
                            case "1":
                                version_type = "土地版";
                                break;
                            case "2":
                                version_type = "启动版";
                                break;
                            case "3":
                                version_type = "基准版";
                                break;
                        }
                        strData.Append("<version_type>" + version_type + "</version_type>");
                    }
                    strData.Append("</header>");

                    strData.Append("<items>");
                    for (int j = 0; j < dt_items.Rows.Count; j++)
                    {
                        DataRow dr_items = dt_items.Rows[j];
                        strData.Append("<item1>");
                        strData.Append("<id>" + dr_items["id"].ToString() + "</id>");
                        strData.Append("<target_id>" + dr_items["target_id"].ToString() + "</target_id>");
                        strData.Append("<account_id>" + dr_items["account_id"].ToString() + "</account_id>");
                        strData.Append("<account_display_id>" + dr_items["account_display_id"].ToString() + "</account_display_id>");
                        strData.Append("<account_name>" + dr_items["account_name"].ToString() + "</account_name>");
                        strData.Append("<account_par_id>" + dr_items["account_par_id"].ToString() + "</account_par_id>");
                        strData.Append("<cost_sum>" + dr_items["cost_sum"].ToString() + "</cost_sum>");
                        strData.Append("<remark>" + dr_items["remark"].ToString() + "</remark>");
                        strData.Append("</item1>");
                    }
                    strData.Append("</items>");
                    strData.Append("</document>");

                    string returnData = K2CostService.CostEntranceService("IFS_Cost_K2_02", strData.ToString());

                    if (returnData.Equals("0"))
                    {
                        cost_targetBLL.ApprovalCOST_TARGETByID(id, "0", "");
                        request.resultCode = "0";
                        request.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return request;
                    }
                    
                }
                else
                {
                    request.resultCode = "0";                   
                }

                request.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                cost_targetBLL.ApprovalCOST_TARGETByID(id, "0", "");
                request.resultCode = "-1";
            }

            return request;
        }

        /// <summary>
        /// 工作流 提交成本目标变更单
        /// </summary>
        /// <param name="id">成本目标变更ID</param>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalSubmitCOST_TARGET_CHANGE_HORTByID(DataTable dt_user, int id)
        {
            REQUESTQuery request = new REQUESTQuery(); //返回参数
            CostSys.Common.BLL.PRO.COST_TARGET_CHANGE_HORTBLL cost_target_change_hortBLL = new CostSys.Common.BLL.PRO.COST_TARGET_CHANGE_HORTBLL();
            
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    request.resultCode = "-1";
                    request.resultMsg = message;
                    return request;
                }

                
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitCOST_TARGET_CHANGE_HORTByID:传入参数id=" + id.ToString());

                //审核中状态
                if (cost_target_change_hortBLL.ApprovalCOST_TARGET_CHANGE_HORTByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    request.resultCode = "1"; //状态码

                    DataTable dt_header = cost_target_change_hortBLL.GetCOST_TARGET_CHANGE_HORT_K2ByID(id);//表头
                    DataTable dt_items = cost_target_change_hortBLL.GetCOST_TARGET_CHANGE_FLOW_K2ByID(id);//表体

                    string user_id = "";
                    string company_id = "";
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow dr_User = dt_user.Rows[0];
                        user_id = dr_User["oper_id"].ToString();
                        company_id = dr_User["company_id"].ToString();
                    }

                    #region 科目级数计算
                    //科目级数计算
                    int obj_level = 0;
                    string[] strLevel;
                    string account_display_id;
                    double this_changeSum = 0;
                    for (int j = 0; j < dt_items.Rows.Count; j++)
                    {
                        DataRow dr_items = dt_items.Rows[j];
                        account_display_id = dr_items["account_display_id"].ToString();
                        double this_changeSum1 = double.Parse(dr_items["change_sum"].ToString());
                        this_changeSum = this_changeSum + this_changeSum1;
                        //计算科目级数
                        strLevel = account_display_id.Split('-');
                        for (int i = 0; i < strLevel.Length; i++)
                        {
                            obj_level++;
                        }
                    }

                    if (this_changeSum == 0)
                    {
                        if (obj_level == -1)
                        {
                            obj_level = 1;
                        }
                    }

                    #endregion
                    StringBuilder strData = new StringBuilder();
                    strData.Append("<?xml version='1.0' encoding='utf-16'?>");


                    strData.Append("<document>");
                    //startuserno
                    strData.Append("<startuserno>" + user_id + "</startuserno>");
                    strData.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    strData.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    strData.Append("<pkid>" + id.ToString() + "</pkid>");
                    strData.Append("<companyno>" + company_id + "</companyno>");

                    strData.Append("<header>");
                    for (int i = 0; i < dt_header.Rows.Count; i++)
                    {
                        DataRow dr_header = dt_header.Rows[i];
                        strData.Append("<glide_no>" + dr_header["glide_no"].ToString() + "</glide_no>");
                        strData.Append("<target_id>" + dr_header["target_id"].ToString() + "</target_id>");
                        strData.Append("<company_name>" + dr_header["company_name"].ToString() + "</company_name>");
                        strData.Append("<obj_id>" + dr_header["obj_id"].ToString() + "</obj_id>");
                        strData.Append("<obj_display_id>" + dr_header["obj_display_id"].ToString() + "</obj_display_id>");
                        strData.Append("<obj_name>" + dr_header["obj_name"].ToString() + "</obj_name>");
                        strData.Append("<remark>" + dr_header["remark"].ToString() + "</remark>");
                        strData.Append("<obj_level>" + obj_level.ToString() + "</obj_level>");
                    }
                    strData.Append("</header>");

                    strData.Append("<items>");
                    for (int j = 0; j < dt_items.Rows.Count; j++)
                    {
                        DataRow dr_items = dt_items.Rows[j];
                        strData.Append("<item1>");
                        strData.Append("<glide_no>" + dr_items["glide_no"].ToString() + "</glide_no>");
                        strData.Append("<hort_glide_no>" + dr_items["hort_glide_no"].ToString() + "</hort_glide_no>");
                        strData.Append("<account_id>" + dr_items["account_id"].ToString() + "</account_id>");
                        strData.Append("<account_display_id>" + dr_items["account_display_id"].ToString() + "</account_display_id>");
                        strData.Append("<account_name>" + dr_items["account_name"].ToString() + "</account_name>");
                        strData.Append("<account_par_id>" + dr_items["account_par_id"].ToString() + "</account_par_id>");
                        strData.Append("<old_cost_sum>" + dr_items["old_cost_sum"].ToString() + "</old_cost_sum>");
                        strData.Append("<change_sum>" + dr_items["change_sum"].ToString() + "</change_sum>");
                        strData.Append("</item1>");
                    }
                    strData.Append("</items>");
                    strData.Append("</document>");

                    string returnData = K2CostService.CostEntranceService("IFS_Cost_K2_03", strData.ToString());

                    if (returnData.Equals("0"))
                    {
                        cost_target_change_hortBLL.ApprovalCOST_TARGET_CHANGE_HORTByID(id, "0", "");
                        request.resultCode = "0";
                        request.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return request;
                    }

                }
                else
                {
                    request.resultCode = "0";                   
                }

                request.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                cost_target_change_hortBLL.ApprovalCOST_TARGET_CHANGE_HORTByID(id, "0", "");
                request.resultCode = "-1";
            }

            return request;
        }
        
        /// <summary>
        /// 工作流 核准
        /// </summary>
        /// <param name="tablename">业务表名</param>
        /// <param name="keyname">主键字段名</param>
        /// <param name="keyvalue">主键值</param>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalSubmitConfirm_HYGH(string tablename, string keyname, string keyvalue)
        {
            REQUESTQuery request = new REQUESTQuery(); //返回参数
            CostSys.Common.BLL.BAS.USERBLL userBLL = new CostSys.Common.BLL.BAS.USERBLL();
            try
            {
                string message = "";
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitConfirm_HYGH:传入参数tablename=" + tablename + "&keyname=" + keyname + "&keyvalue=" + keyvalue);
                if (!costHeader.IsValid(ref message))
                {
                    request.resultCode = "-1";
                    request.resultMsg = message;
                    return request;
                }
                if (userBLL.UpdateK2_FlagHYGHByID(tablename, keyname, keyvalue) > 0)
                {
                    request.resultCode = "1"; //状态码
                    request.resultMsg = string.Empty;
                }
                else
                {
                    request.resultCode = "0";
                    request.resultMsg = "当前单据审核中或已审核。";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                request.resultCode = "-1";
            }

            return request;
        }


         /// <summary>
        /// 工作流 取消核准
        /// </summary>
        /// <param name="tablename">业务表名</param>
        /// <param name="keyname">主键字段名</param>
        /// <param name="keyvalue">主键值</param>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalSubmitConfirm_HYGH_Cancel(string tablename, string keyname, string keyvalue)
        {
            REQUESTQuery request = new REQUESTQuery(); //返回参数
            USERBLL userBLL = new USERBLL();
            PLANBLL planBLL = new PLANBLL();
            try
            {
                string message = "";
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitConfirm_HYGH_Cancel:传入参数tablename=" + tablename + "&keyname=" + keyname + "&keyvalue=" + keyvalue);
                if (!costHeader.IsValid(ref message))
                {
                    request.resultCode = "-1";
                    request.resultMsg = message;
                    return request;
                }
                if (planBLL.GetPLANByProPlanID(int.Parse(keyvalue)).Count > 0)
                {
                    request.resultCode = "0";
                    request.resultMsg = "当前科目已存在分解，无法取消核准。";
                    return request;
                }
                if (userBLL.UpdateK2_FlagHYGH_CancelByID(tablename, keyname, keyvalue) > 0)
                {
                    request.resultCode = "1"; //状态码
                    request.resultMsg = string.Empty;
                }
                else
                {
                    request.resultCode = "0";
                    request.resultMsg = "当前科目已核准。";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                request.resultCode = "-1";
            }

            return request;
        }

        



        /// <summary>
        /// 工作流 提交合同执行审批
        /// </summary>
        /// <param name="id">合同ID</param>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalSubmitContractByID(int id)
        {
            REQUESTQuery request = new REQUESTQuery(); //返回参数
            INFOBLL infoBLL = new INFOBLL();
            PLANBLL planBLL = new PLANBLL();
            COMPANYBLL companyBLL = new COMPANYBLL();
            CostSys.Common.BLL.MID.ACCOUNT_FLOWBLL account_flowBLL = new CostSys.Common.BLL.MID.ACCOUNT_FLOWBLL();
            CostSys.Common.BLL.CONTRACT.PAY_PLANBLL pay_planBLL = new CostSys.Common.BLL.CONTRACT.PAY_PLANBLL();
            USERBLL userBLL = new USERBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    request.resultCode = "-1";
                    request.resultMsg = message;
                    return request;
                }

                
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitCOST_TARGET_CHANGE_HORTByID:传入参数id=" + id.ToString());

                //审核中状态
                if (infoBLL.ApprovalINFOByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    request.resultCode = "1"; //状态码

                    DataTable dt_header = infoBLL.GetINFO_K2ByID(id);//表头
                    DataTable dt_items = new DataTable();//表体

                    List<HYGHWHEntity> list = new CostSys.Common.BLL.PRO.COST_CONTRACT_PLANBLL().GetCOST_CONTRACT_PLAN_HT(Convert.ToInt32(dt_header.Rows[0]["obj_id"]));
                    if (list != null && list.Count > 0)
                    {
                        dt_items = new CostSys.Common.BLL.CONTRACT.PLAN_NEWBLL().GetPLAN_K2ByID(id, dt_header.Rows[0]["obj_id"].ToString());
                    }
                    else
                    {
                        dt_items = planBLL.GetPLAN_K2ByID(id);
                    }

                    DataTable dt_items2 = account_flowBLL.GetACCOUNT_FLOW_K2ByID(id);//表体
                    DataTable dt_items3 = pay_planBLL.GetPAY_PLAN_K2ByID(id);//表体

                    DataTable dr_ware_type_name = userBLL.GetOPER_IDByID("contract_info","contract_id",id.ToString()); //通过业务单据表获取创建人

                    string user_id = "";
                    string company_id = "";
                    string managementsystem = ""; //判断经营体系:1昆明外采；2二分外采；3广州外采；4西南外采；5华北外采；6华东外采
                    if (dr_ware_type_name != null && dr_ware_type_name.Rows.Count > 0)
                    {
                        DataRow dr_User = dr_ware_type_name.Rows[0];
                        user_id = dr_User["oper_id"].ToString();
                        company_id = dr_User["company_id"].ToString();
                        try
                        {
                            string  str_managementsystem = companyBLL.GetCOMPANYByID(company_id).MANAGEMENTSYSTEM;
                            managementsystem = str_managementsystem == "01" ? "02" : str_managementsystem == "02" ? "03" : str_managementsystem == "03" ? "09" : str_managementsystem == "04" ? "08" : str_managementsystem == "05" ? "13" : str_managementsystem == "06" ? "14":"";
                        }
                        catch
                        {
                            managementsystem = "";
                        }

                    }

                    StringBuilder strData = new StringBuilder();
                    strData.Append("<?xml version='1.0' encoding='utf-16'?>");


                    strData.Append("<document>");
                    //startuserno
                    strData.Append("<startuserno>" + user_id + "</startuserno>");
                    strData.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    strData.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    strData.Append("<pkid>" + id.ToString() + "</pkid>");
                    strData.Append("<companyno>" + company_id + "</companyno>");
                    strData.Append("<managementsystem>" + managementsystem + "</managementsystem>");

                    strData.Append("<header>");
                    for (int i = 0; i < dt_header.Rows.Count; i++)
                    {
                        DataRow dr_header = dt_header.Rows[i];
                        strData.Append("<contract_id>" + dr_header["contract_id"].ToString() + "</contract_id>");
                        strData.Append("<obj_id>" + dr_header["obj_id"].ToString() + "</obj_id>");
                        strData.Append("<obj_display_id>" + dr_header["obj_display_id"].ToString() + "</obj_display_id>");
                        strData.Append("<obj_name>" + dr_header["obj_name"].ToString() + "</obj_name>");
                        strData.Append("<contract_display_id>" + dr_header["contract_display_id"].ToString() + "</contract_display_id>");
                        strData.Append("<contract_name>" + dr_header["contract_name"].ToString() + "</contract_name>");
                        strData.Append("<contract_date>" + dr_header["contract_date"].ToString() + "</contract_date>");
                        strData.Append("<contract_pages>" + dr_header["contract_pages"].ToString() + "</contract_pages>");

                        strData.Append("<contract_type_id>" + dr_header["contract_type_id"].ToString() + "</contract_type_id>");
                        strData.Append("<contract_type_name>" + dr_header["contract_type_name"].ToString() + "</contract_type_name>");
                        strData.Append("<contract_sub_type_id>" + dr_header["contract_sub_type_id"].ToString() + "</contract_sub_type_id>");
                        strData.Append("<contract_sub_type_name>" + dr_header["contract_sub_type_name"].ToString() + "</contract_sub_type_name>");

                        string contract_nature = dr_header["contract_nature"].ToString();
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
                        strData.Append("<contract_nature>" + contract_nature + "</contract_nature>");
                        strData.Append("<execute_flag>" + dr_header["execute_flag"].ToString() + "</execute_flag>");
                        strData.Append("<cross_flag>" + dr_header["cross_flag"].ToString() + "</cross_flag>");
                        strData.Append("<isMain>" + dr_header["isMain"].ToString() + "</isMain>");
                        strData.Append("<main_contract_id>" + dr_header["main_contract_id"].ToString() + "</main_contract_id>");
                        strData.Append("<main_contract_name>" + dr_header["main_contract_name"].ToString() + "</main_contract_name>");
                        strData.Append("<main_contract_sum>" + dr_header["main_contract_sum"].ToString() + "</main_contract_sum>");

                        string partnerA_unit = dr_header["partnerA_unit"].ToString() == "" ? "" : dr_header["partnerA_unit"].ToString().Split('|').Length == 2 ? dr_header["partnerA_unit"].ToString().Split('|')[1] : dr_header["partnerA_unit"].ToString();
                        string partnerB_unit = dr_header["partnerB_unit"].ToString() == "" ? "" : dr_header["partnerB_unit"].ToString().Split('|').Length == 2 ? dr_header["partnerB_unit"].ToString().Split('|')[1] : dr_header["partnerB_unit"].ToString();
                        string partnerC_unit = dr_header["partnerC_unit"].ToString() == "" ? "" : dr_header["partnerC_unit"].ToString().Split('|').Length == 2 ? dr_header["partnerC_unit"].ToString().Split('|')[1] : dr_header["partnerC_unit"].ToString();
                        strData.Append("<partnerA_unit>" + partnerA_unit + "</partnerA_unit>");//开发单位名称
                        strData.Append("<partnerB_unit>" + partnerB_unit + "</partnerB_unit>");//设计单位名称
                        strData.Append("<partnerC_unit>" + partnerC_unit + "</partnerC_unit>");//监理单位名称
                        strData.Append("<no_contract_flag>" + dr_header["no_contract_flag"].ToString() + "</no_contract_flag>");
                        

                        strData.Append("<contract_sum>" + dr_header["contract_sum"].ToString() + "</contract_sum>");
                        strData.Append("<noCost_sum>" + dr_header["noCost_sum"].ToString() + "</noCost_sum>");
                        strData.Append("<plan_payfee_date>" + dr_header["plan_payfee_date"].ToString() + "</plan_payfee_date>");
                        strData.Append("<usable_sum>" + dr_header["usable_sum"].ToString() + "</usable_sum>");
                        strData.Append("<remark>" + dr_header["remark"].ToString() + "</remark>");

                        strData.Append("<standard_contract>" + dr_header["temp_flag"].ToString() + "</standard_contract>");//合同文本
                        
                        //4表新增字段
                        strData.Append("<period>" + dr_header["period"].ToString() + "</period>");//工期
                        strData.Append("<begindate>" + dr_header["begindate"].ToString() + "</begindate>");//开工日期		
                        strData.Append("<enddate>" + dr_header["enddate"].ToString() + "</enddate>");//计划竣工日期		
                        strData.Append("<tax>" + dr_header["tax"].ToString() + "</tax>");//含税金额		
                        strData.Append("<bill_type>" + dr_header["bill_type"].ToString() + "</bill_type>");//票据类型		
                        strData.Append("<deposit>" + dr_header["deposit"].ToString() + "</deposit>");//押金押款		

                    }
                    strData.Append("</header>");

                    strData.Append("<items>");
                    for (int j = 0; j < dt_items.Rows.Count; j++)
                    {
                        DataRow dr_items = dt_items.Rows[j];
                        strData.Append("<item1>");
                        strData.Append("<glide_no>" + dr_items["glide_no"].ToString() + "</glide_no>");
                        strData.Append("<contract_id>" + dr_items["contract_id"].ToString() + "</contract_id>");
                        strData.Append("<prj_plan_id>" + dr_items["prj_plan_id"].ToString() + "</prj_plan_id>");
                        strData.Append("<plan_name>" + dr_items["plan_name"].ToString() + "</plan_name>");
                        strData.Append("<change_sum>" + dr_items["change_sum"].ToString() + "</change_sum>");
                        strData.Append("</item1>");
                    }
                    for (int k = 0; k < dt_items2.Rows.Count; k++)
                    {
                        DataRow dr_items2 = dt_items2.Rows[k];
                        strData.Append("<item2>");
                        strData.Append("<glide_no>" + dr_items2["glide_no"].ToString() + "</glide_no>");
                        strData.Append("<contract_id>" + dr_items2["contract_id"].ToString() + "</contract_id>");
                        strData.Append("<mid_account_id>" + dr_items2["mid_account_id"].ToString() + "</mid_account_id>");
                        strData.Append("<mid_account_name>" + dr_items2["mid_account_name"].ToString() + "</mid_account_name>");
                        strData.Append("<curr_sum>" + dr_items2["curr_sum"].ToString() + "</curr_sum>");
                        strData.Append("</item2>");
                    }
                    for (int k = 0; k < dt_items3.Rows.Count; k++)
                    {
                        DataRow dr_items3 = dt_items3.Rows[k];
                        strData.Append("<item3>");
                        strData.Append("<glide_no>" + dr_items3["glide_no"].ToString() + "</glide_no>");
                        strData.Append("<contract_id>" + dr_items3["contract_id"].ToString() + "</contract_id>");
                        strData.Append("<remark>" + dr_items3["remark"].ToString() + "</remark>");
                        strData.Append("<pay_percent>" + dr_items3["pay_percent"].ToString() + "</pay_percent>");
                        strData.Append("<pay_sum>" + dr_items3["pay_sum"].ToString() + "</pay_sum>");
                        strData.Append("</item3>");
                    }
                    strData.Append("</items>");
                    strData.Append("</document>");

                    string returnData = K2CostService.CostEntranceService("IFS_Cost_K2_06", strData.ToString());

                    if (returnData.Equals("0"))
                    {
                        //写入异常
                        REQUESTBLL requestBLL = new REQUESTBLL();
                        REQUESTEntity requestEntity = new REQUESTEntity();

                        requestEntity = requestBLL.GetREQUESTByRID(id,"0");
                        //规避设系统异常情况 系统异常取回成草稿
                        if (requestEntity != null)
                        {
                            requestEntity.STATE = "1";
                            requestEntity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                            int i = 0;
                            requestBLL.UpdateREQUEST(requestEntity, ref i);
                        }

                        infoBLL.ApprovalINFOByID(id, "4", "");
                        request.resultCode = "0";
                        request.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return request;
                    }
                }
                else
                {
                    request.resultCode = "0";
                }

                request.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                infoBLL.ApprovalINFOByID(id, "4", "");
                request.resultCode = "-1";
            }

            return request;
        }

        
        #endregion
    }
}
