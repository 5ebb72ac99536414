using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Services.Protocols;

using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.BAS;
using CostSys.Business.Entities.CONTRACT;

namespace CostSys.BusinessService
{
    public partial class K2Service : System.Web.Services.WebService
    {
        /// <summary>
        /// 头文件
        /// </summary>
        public CostSoapHeader costHeader = new CostSoapHeader();
        private K2CostService.CostServiceSoapClient K2CostService = new K2CostService.CostServiceSoapClient();

        [WebMethod]
        [SoapHeader("costHeader")]
        public REQUESTQuery ApprovalSubmitREQUESTPAY_HRByID(DataTable dt_user, int id)
        {
            REQUESTQuery requestResult = new REQUESTQuery();
            REQUESTPAY_HRBLL requestBLL = new REQUESTPAY_HRBLL();
            COMPANYBLL companyBLL = new COMPANYBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    requestResult.resultCode = "-1";
                    requestResult.resultMsg = message;
                    return requestResult;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitREQUESTPAY_HRByID:传入参数id=" + id);

                if (requestBLL.ApprovalREQUESTPAY_HRByID(id, "1", DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    requestResult.resultCode = "1";
                    REQUESTPAY_HREntity requestEntity = requestBLL.GetREQUESTPAY_HRByID(id).FirstOrDefault();
                    List<REQUESTPAY_DETAIL_HREntity> detailList = requestBLL.GetREQUESTPAY_DETAIL_HRListByID(id);
                    INFO_HREntity contractEntity = new INFO_HRBLL().GetINFO_HRByID(requestEntity.CONTRACT_ID).FirstOrDefault();
                    string useId = "";
                    string companyNo = "";
                    string managementsystem = "";
                    if (dt_user != null && dt_user.Rows.Count > 0)
                    {
                        DataRow row = dt_user.Rows[0];
                        useId = row["oper_id"].ToString();
                        companyNo = row["company_id"].ToString();
                        try
                        {
                            managementsystem = companyBLL.GetCOMPANYByID(companyNo).MANAGEMENTSYSTEM;
                            managementsystem = managementsystem == "01" ? "02" :
                                               managementsystem == "02" ? "03" :
                                               managementsystem == "03" ? "09" :
                                               managementsystem == "04" ? "08" :
                                               managementsystem == "05" ? "13" :
                                               managementsystem == "06" ? "14" : "";
                        }
                        catch
                        {
                            managementsystem = "";
                        }
                    }
                    #region 拼接审批
                    StringBuilder strXML = new StringBuilder();
                    strXML.Append("<?xml version='1.0' encoding='utf-16'?>");
                    strXML.Append("<document>");
                    strXML.Append("<startuserno>" + useId + "</startuserno>");
                    strXML.Append("<starttime>" + DateTime.Now.ToString() + " </starttime>");
                    strXML.Append("<guid>" + Guid.NewGuid().ToString() + "</guid>");
                    strXML.Append("<pkid>" + id + "</pkid>");
                    strXML.Append("<companyno>" + companyNo + "</companyno>");
                    strXML.Append("<managementsystem>" + managementsystem + "</managementsystem>");
                    strXML.Append("<header>");
                    strXML.Append("<contract_display_id>" + contractEntity.CONTRACT_DISPLAY_ID + "</contract_display_id>");
                    strXML.Append("<contract_requestpay_display_id>" + requestEntity.REQUESTPAY_DISPLAY_ID + "</contract_requestpay_display_id>");
                    strXML.Append("<jblx>" + requestEntity.JBLX + "</jblx>");
                    strXML.Append("<usable_sum>" + requestEntity.REAL_SUM.ToString() + "</usable_sum>");
                    strXML.Append("<remark>" + requestEntity.REMARK + "</remark>");
                    strXML.Append("<contract_date>" + CommonFunction.getUserDateTime(contractEntity.CONTRACT_DATE)+ "</contract_date>");
                    strXML.Append("<contract_name>" + contractEntity.CONTRACT_NAME + "</contract_name>");
                    strXML.Append("<requestpay_type>" + requestEntity.TYPE_NAME + "</requestpay_type>");
                    strXML.Append("<subitem>" + requestEntity.SUB_TYPE_NAME + "</subitem>");
                    strXML.Append("</header>");
                    strXML.Append("<items>");
                    foreach (REQUESTPAY_DETAIL_HREntity detail in detailList)
                    {
                        strXML.Append("<item1>");
                        strXML.Append("<obj_display_id>"+ detail.DY_OBJ_NAME + "</obj_display_id>");
                        strXML.Append("<obj_name>"+detail.DY_OBJ_NAME+"</obj_name>");
                        strXML.Append("<partnera_unit>" + detail.PARTNER_UNIT + "</partnera_unit>");
                        strXML.Append("<partnerb_unit>" + detail.PARTNERB_UNIT + "</partnerb_unit>");
                        strXML.Append("<partner_unit>" + detail.PARTNERB_UNIT + "</partner_unit>");
                        strXML.Append("<partnerb_card_no>" + detail.PARTNERB_CARD_NO + "</partnerb_card_no>");
                        strXML.Append("<bank_accountb>" + detail.BANK_ACCOUNTB + "</bank_accountb>");
                        strXML.Append("<requestpay_sum>"+detail.REAL_SUM.ToString()+"</requestpay_sum>");
                        strXML.Append("<real_sum>" + detail.REAL_SUM.ToString() + "</real_sum>");
                        strXML.Append("<remark>" + detail.REMARK + "</remark>");
                        strXML.Append("</item1>");
                    }
                    strXML.Append("</items>");
                    strXML.Append("</document>");
                    #endregion
                    string result = K2CostService.CostEntranceService("IFS_Cost_K2_17", strXML.ToString());
                    if (result.Equals("0"))
                    {
                        requestBLL.ApprovalREQUESTPAY_HRByID(id, "0", "");
                        requestResult.resultCode = "0";
                        requestResult.resultMsg = "工作流单据生成失败，请联系信息部！";
                        return requestResult;
                    }
                }
                else
                {
                    requestResult.resultCode = "0";
                }

                requestResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                requestBLL.ApprovalREQUESTPAY_HRByID(id, "0", "");
                requestResult.resultCode = "-1";
            }

            return requestResult;
        }
    }
}
