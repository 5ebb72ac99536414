using CostSys.Business.Entities.BAS;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.PRO;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.BLL.COST;
using CostSys.Common.BLL.MSG;
using CostSys.Common.BLL.PRO;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CostSys.BusinessService
{
    public partial class K2Service : System.Web.Services.WebService
    {
        /// <summary>
        /// 付款单传送用友NC
        /// </summary>
        /// <param name="pay_id"></param>
        /// <returns></returns>
        [WebMethod, SoapHeader("costHeader")]
        public REQUESTQuery ApprovalsubmitNC(int pay_id)
        {
            REQUESTQuery result = new REQUESTQuery();

            //判断付款单是否为已提交ERP状态
            var payentity = new PAYBLL().GetPAYByID(pay_id);
            if (payentity.ERP_FLAG.Equals("1") && payentity.K2_FLAG.Equals("2"))
            {
                string checkmsg = string.Empty;
                if (!costHeader.IsValid(ref checkmsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = checkmsg;
                    return result;
                }
                NCService.NCWebReceiverPortTypeClient client = new NCService.NCWebReceiverPortTypeClient();
                var requestpayentity = new REQUESTPAYBLL().GetREQUESTPAYByID(payentity.REQUESTPAY_ID);
                if (requestpayentity.ISPURCHASE == "1")
                {
                    //采购时调用用用友服务传入xml
                    string payxml = getPayXml_YF(payentity, requestpayentity);
                    LogHelper.WriteLog(typeof(BASService), "调用用友XChangeServlet：传入xml=" + payxml);

                    string retxml = client.SRMMainService("CB", "INT_CB_NC_22", "", payxml);
                    LogHelper.WriteLog(typeof(BASService), "用友XChangeServlet返回结果：" + retxml);

                    //判断是否有成功标记
                    int pos = retxml.IndexOf("<succ>");
                    string succ = retxml.Substring(pos + 6, 1);
                    LogHelper.WriteLog(typeof(BASService), "用友XChangeServlet返回SUCC：" + succ);
                    if (succ.Equals("N"))
                    {
                        //获取MESSAGE
                        int pos1 = retxml.IndexOf("<message>");
                        int pos2 = retxml.IndexOf("</message>");
                        string msgstr = retxml.Substring(pos1 + 9, pos2 - pos1 - 9);
                        LogHelper.WriteLog(typeof(BASService), "用友XChangeServlet返回MESSAGE：" + msgstr);
                        result.resultCode = "0";
                        result.resultMsg = msgstr;
                    }
                    else {
                        result.resultCode = "1";
                        result.resultMsg = string.Empty;
                    }
                }
                else {
                    //工装费用合同付款单调用此类传入字符串部分
                    string returnMsg = "";
                    string payxml = getPayXml(payentity, ref returnMsg);
                    if (string.IsNullOrEmpty(payxml))
                    {
                        result.resultCode = "0";
                        result.resultMsg = returnMsg;
                        return result;
                    }
                    LogHelper.WriteLog(typeof(BASService), "调用用友XChangeServlet：传入xml=" + payxml);
                    var retxml = string.Empty;
                    if (!string.IsNullOrEmpty(payentity.CONTRACTCODE))
                    {
                        retxml = client.SRMMainService("CB", "INT_OA_NC_13", "", payxml);
                    }
                    else {
                        retxml = client.SRMMainService("CB", "INT_OA_NC_02", "", payxml);
                    }
                    LogHelper.WriteLog(typeof(BASService), "用友XChangeServlet返回结果：" + retxml);

                    //判断是否有成功标记
                    int pos = retxml.IndexOf("<succ>");
                    string succ = retxml.Substring(pos + 6, 1);
                    LogHelper.WriteLog(typeof(BASService), "用友XChangeServlet返回SUCC：" + succ);
                    if (succ.Equals("N"))
                    {
                        //获取MESSAGE
                        int pos1 = retxml.IndexOf("<message>");
                        int pos2 = retxml.IndexOf("</message>");
                        string msgstr = retxml.Substring(pos1 + 9, pos2 - pos1 - 9);
                        LogHelper.WriteLog(typeof(BASService), "用友XChangeServlet返回MESSAGE：" + msgstr);
                        result.resultCode = "0";
                        result.resultMsg = msgstr;
                    }
                    else
                    {
                        result.resultCode = "1";
                        result.resultMsg = string.Empty;
                    }
                }
            }
            else {
                result.resultCode = "0";
                result.resultMsg = "该单据不在可传范围内！";
            }
            return result;
        }

        /// <summary>
        /// 拼装付款申请单发送ERP报文工装费用
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private string getPayXml(PAYEntity entity, ref string returnMsg)
        {
            var requestpay = new REQUESTPAYBLL().GetREQUESTPAYByID(entity.REQUESTPAY_ID);
            if (!string.IsNullOrEmpty(entity.DK_PARTNER_UNIT))
            {
                requestpay.PARTNERB_UNIT = entity.DK_PARTNER_UNIT;
                requestpay.PARTNERB_CARD_NO = entity.DK_PARTNER_CARD_NO;
                requestpay.BANK_ACCOUNTB = entity.DK_BANK_ACCOUNT;
            }
            var supply = new SUPPLYBLL().GetSUPPLYByID(int.Parse(requestpay.PARTNERB_UNIT.Split('|')[0]));
            if (supply == null)
            {
                LogHelper.WriteLog(typeof(BASService), "Error:供应商查询失败!");
                returnMsg = "供应商查询失败！";
                return "";
            }
            StringBuilder sb = new StringBuilder();

            //公司按照公司代码传值
            returnMsg = entity.PARTNER_UNIT_CODE;
            #region 付款单传ERP正文信息
            sb.Append("<document>");
            sb.Append("<header><org_code>" + returnMsg + "</org_code>");
            if (!string.IsNullOrEmpty(entity.CONTRACTCODE))
            {
                sb.Append("<pk_billtypecode>F5-Cxx-99</pk_billtypecode>");
            }
            else {
                sb.Append("<pk_billtypecode>F5-Cxx-03</pk_billtypecode>");
            }
            sb.Append(
                     "<bill_date>"+System.DateTime.Now.ToString("yyyy-MM-dd")+"</bill_date>"
                   + "<objecttype>1</objecttype>"
                   + "<memo>"+entity.PAY_DISPLAY_ID+"</memo>"
                   + "<def1>"+entity.TAXAMOUNT.ToString()+"</def1>"
                   + "<def2>" + entity.HS_NAME.Split(' ')[0] + "</def2>"
                   + "<balatype_code>" + entity.JS_TYPE+ "</balatype_code>"
                   + "<accnum>"+entity.PARTNER_CARD_NO+"</accnum>"
                   + "<def27>" + entity.CONTRACTCODE + "</def27></header>");
            #endregion
            #region 添加body节点
            sb.Append("<bodys>");
            sb.Append("<body>");
            if (entity.BANK_ACCOUNT.Contains("农业银行"))
            {
                entity.REMARK = string.IsNullOrEmpty(entity.REMARK) ? "" : entity.REMARK.Length > 9 ? entity.REMARK.Substring(0, 9) : entity.REMARK;
            }
            sb.Append("<memo>" + entity.REMARK +"</memo>");         //表头备注
            string fundtypestr = entity.FUND_TYPE;
            switch (fundtypestr)
            {
                case "活期资金":
                    fundtypestr = "01";
                    break;
                case "受限资金":
                    fundtypestr = "02";
                    break;
                case "不可动用资金":
                    fundtypestr = "03";
                    break;
            }
            sb.Append("<def3>" + fundtypestr + "</def3>");   //资金来源类型
            sb.Append("<inoutbusiclass_code>" + entity.INOUT_NAME.Split(' ')[0] + "</inoutbusiclass_code>");
            sb.Append("<supplier_code>" + supply.SUPPLY_SAP_ID + "</supplier_code>");
            if (requestpay.PARTNERB_CARD_NO.Equals("代扣") || requestpay.PARTNERB_CARD_NO.Equals("支票"))
            {
                sb.Append("<accountcode></accountcode>");
            }
            else {
                sb.Append("<accountcode>" + requestpay.PARTNERB_CARD_NO+"</accountcode>"); 
            }
            if (entity.DEPTCODE.IndexOf("|")>0)
            {
                entity.DEPTCODE = entity.DEPTCODE.Split('|')[0];
            }
            sb.Append("<deptcode>"+entity.DEPTCODE+"</deptcode>");
            sb.Append("<pay_primal>" + entity.PAY_SUM.ToString() + "</pay_primal>");
            sb.Append("</body>");
            sb.Append("</bodys>");
            #endregion
            sb.Append("</document>");
            return sb.ToString();
        }

        private string getPayXml_YF(PAYEntity entity, REQUESTPAYEntity requestpay)
        {
            var supply = new SUPPLYBLL().GetSUPPLYByID(int.Parse(requestpay.PARTNERB_UNIT.Split('|')[0]));
            var payDList = new INFOBLL().GetPURCHASEByPAYID(entity.PAY_ID.ToString(), "");
            StringBuilder sb = new StringBuilder();
            #region 付款单传ERP正文信息
            sb.Append("<document>");
            sb.Append("<header>");
            sb.Append("<pk_org>"+entity.PARTNER_UNIT_CODE+"</pk_org>");
            sb.Append("<billno>" + entity.PAY_DISPLAY_ID + "</billno>");
            sb.Append("<billdate>" + System.DateTime.Now.ToString("yyyy-MM-dd") + "</billdate>");
            sb.Append("<pk_tradetypeid>付款单</pk_tradetypeid>");
            sb.Append("<pk_currtype>人民币</pk_currtype>");
            sb.Append("<money>" + entity.PAY_SUM.ToString() + "</money>");
            sb.Append("<approvestatus>-1</approvestatus>");
            //插入创建人，审批人,审批日期
            sb.Append("<creator>第三方系统</creator>");
            sb.Append("<approver>第三方系统</approver>");
            sb.Append("<approvedate>" + System.DateTime.Now.ToString("yyyy-MM-dd") + "</approvedate>");
   
            sb.Append("<objtype>1</objtype>");
            if (entity.BANK_ACCOUNT.Contains("农业银行"))
            {
                entity.REMARK = String.IsNullOrEmpty(entity.REMARK)? "" : entity.REMARK.Length > 9 ? entity.REMARK.Substring(0,9) : entity.REMARK;
            }
            sb.Append("<def4>"+entity.REMARK+"</def4>");
            sb.Append("</header>");

            #endregion
            #region 添加body节点
            sb.Append("<bodys>");
            foreach (var entity2 in payDList)
            {
                sb.Append("<body>");
                //插入单据类型
                sb.Append("<def4>250</def4>");

                string fundtypestr = entity.FUND_TYPE;
                switch (fundtypestr)
                {
                    case "活期资金":
                        fundtypestr = "01";
                        break;
                    case "受限资金":
                        fundtypestr = "02";
                        break;
                    case "不可动用资金":
                        fundtypestr = "03";
                        break;
                }
                sb.Append("<def1>" + fundtypestr + "</def1>");
                sb.Append("<supplier>" + supply.SUPPLY_SAP_ID + "</supplier>");
                sb.Append("<pk_deptid_v>" + entity.DEPTCODE.Split(' ')[0] + "</pk_deptid_v>");
                //插入经办人
                sb.Append("<pk_psndoc>第三方系统</pk_psndoc>");
                sb.Append("<recaccount>" + requestpay.PARTNERB_CARD_NO + "</recaccount>");
                sb.Append("<pk_balatype>"+entity.JS_TYPE+"</pk_balatype>");
                sb.Append("<payaccount>" + entity.PARTNER_CARD_NO + "</payaccount>");
                sb.Append("<def5>" + entity.CONTRACTCODE + "</def5>");
                sb.Append("<purchaseorder>" + entity2.DDH + "</purchaseorder>");
                sb.Append("<pk_recpaytype>货款</pk_recpaytype>");
                sb.Append("<taxrate>0</taxrate>");
                sb.Append("<money_de>" + entity2.DDBCFKJE.ToString() + "</money_de>");
                sb.Append("<local_money_de>" + entity2.DDBCFKJE.ToString() + "</local_money_de>");
                sb.Append("<notax_de>" + entity2.DDBCFKJE.ToString() + "</notax_de>");
                sb.Append("<groupnotax_de>" + entity2.DDBCFKJE.ToString() + "</groupnotax_de>");
                sb.Append("<globalnotax_de>" + entity2.DDBCFKJE.ToString() + "</globalnotax_de>");
                sb.Append("<prepay>"+requestpay.ISPREPAID+"</prepay>");

                sb.Append("<objtype>1</objtype>");
                if (!string.IsNullOrEmpty(entity.INOUT_NAME))
                {
                    sb.Append("<pk_subjcode>" + entity.INOUT_NAME.Split(' ')[0] + "</pk_subjcode>");
                }
                else {
                    sb.Append("<pk_subjcode></pk_subjcode>");
                }
                sb.Append("</body>");
            }
            sb.Append("</bodys>");
            #endregion
            sb.Append("</document>");
            return sb.ToString();
        }
        /// <summary>
        /// NC修改Flag值
        /// </summary>
        /// <param name="k2Type"></param>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <param name="keyvalue"></param>
        /// <returns></returns>
        [WebMethod, SoapHeader("costHeader")]
        public REQUESTQuery UpdateK2_FlagByID(string k2Type, string tablename, string keyname, string keyvalue)
        {
            REQUESTQuery result = new REQUESTQuery();
            USERBLL man = new USERBLL();
            try
            {
                string checkmsg = string.Empty;
                if (!costHeader.IsValid(ref checkmsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = checkmsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateK2_FlagByID:" +
                    "传入参数k2_type=" + k2Type + "tablename=" + tablename + "&keyname=" + keyname + "&keyvalue=" + keyvalue); //输出日志

                //判断工作流状态
                int k2_flag = man.GetK2_FlagByID(tablename, keyname, keyvalue);
                if (k2_flag <= 0)//最初Flag
                {
                    DataTable dt = new DataTable();
                    if (k2Type == "RG" || k2Type == "QY" || k2Type == "HF" || k2Type == "TF")
                    {
                        dt = man.GetOPER_IDByHOUSESID(tablename, keyname, keyvalue);
                    }
                    else if (k2Type == "ZJJH")
                    {
                        dt = man.GetOPER_IDByID2(tablename, keyname, keyvalue);
                    }
                    else if (k2Type == "HYGH_NEW")
                    {
                        dt = man.GetOPER_IDByID3(tablename, keyname, keyvalue);
                    }
                    else
                    {
                        dt = man.GetOPER_IDByID(tablename, keyname, keyvalue);
                    }
                    switch (k2Type)
                    {
                        case "MBCB":
                            result = ApprovalSubmitCOST_TARGETByID(dt, int.Parse(keyvalue));
                            break;
                        case "CBTZ":
                            result = ApprovalSubmitCOST_TARGET_CHANGE_HORTByID(dt, int.Parse(keyvalue));
                            break;
                        case "HYGH":
                            result = ApprovalSubmitConfirm(tablename, keyname, keyvalue);
                            break;
                        case "GHTZ":
                            result = ApprovalSubmitConfirm(tablename, keyname, keyvalue);
                            break;
                        case "BGLX": //合同变更类型
                            result = ApprovalCHANGEByID(dt, int.Parse(keyvalue));
                            break;
                        case "BGQR":  //合同变更确认
                            result = ApprovalCONFIRM_FLOWByID(dt, int.Parse(keyvalue));
                            break;
                        case "KQD": //合同预提单
                            result = ApprovalWITHHOLDByID(dt, int.Parse(keyvalue));
                            break;
                        case "QKD": //付款申请单
                            result = ApprovalSubmitREQUESTPAYByID(dt, int.Parse(keyvalue));
                            break;
                        case "ZJJH"://阶段资金计划流程
                            result = ApprovalSubmitWEEKPLANByID(dt, int.Parse(keyvalue));
                            break;
                        case "FKD": //付款确认单
                            result = ApprovalSubmitConfirm(tablename, keyname, keyvalue);
                            break;
                        case "HTJS": //合同结算审批
                            result = ApprovalSubmitSETTLEMENTByID(dt, int.Parse(keyvalue));
                            break;
                        case "JGFA":
                            result = ApprovalSubmitPRICEByID(dt, int.Parse(keyvalue));
                            break;
                        case "RG":  //房屋认购工作流
                            result = ApprovalSubmitSUBSCRIPTIONByID(dt, int.Parse(keyvalue));
                            break;
                        case "QY":  //房屋签约工作流
                            result = ApprovalSubmitSIGNByID(dt, int.Parse(keyvalue));
                            break;
                        case "HF":
                            result = ApprovalSubmitHOUSES_CHANGEByID(dt, int.Parse(keyvalue));
                            break;
                        case "TF":
                            result = ApprovalSubmitRETURNByID(dt, int.Parse(keyvalue));
                            break;
                        case "HYGH_NEW":
                            result = ApprovalSubmitConfirm_HYGH(tablename, keyname, keyvalue);
                            break;
                        case "SKZHXGD":
                            result = ApprovalSubmitACCOUNT_UPDATEByID(dt, int.Parse(keyvalue));
                            break;
                        case "XZQKD":  //工装费用申请单
                            result = ApprovalSubmitREQUESTPAY_HRByID(dt, int.Parse(keyvalue));
                            break;
                        default:
                            result.resultCode = "0";
                            result.resultMsg = "无此工作流！";
                            break;
                    }
                }
                else
                {
                    result.resultCode = "0";
                    result.resultMsg = "当前单据审核中或已审核。";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }

            return result;
        }

        /// <summary>
        /// 格式化时间
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static string getUserDateTime(string datetime)
        {
            if (datetime.Contains("/"))
            {
                return Convert.ToDateTime(datetime).ToString("yyyy-MM-dd");
            }
            else
            {
                string _strYear = "";
                string _strMonth = "";
                string _strDay = "";
                string _strHour = "";
                string _strMin = "";
                string _strSecond = "";
                switch (datetime.Length)
                {
                    case 8:
                        _strYear = datetime.Substring(0, 4);
                        _strMonth = datetime.Substring(4, 2);
                        _strDay = datetime.Substring(6, 2);
                        return _strYear + "-" + _strMonth + "-" + _strDay;
                    case 10:
                        return datetime;
                    case 14:
                        _strYear = datetime.Substring(0, 4);
                        _strMonth = datetime.Substring(4, 2);
                        _strDay = datetime.Substring(6, 2);
                        _strHour = datetime.Substring(8, 2);
                        _strMin = datetime.Substring(10, 2);
                        _strSecond = datetime.Substring(12, 2);
                        return _strYear + "-" + _strMonth + "-" + _strDay + " " + _strHour + ":" + _strMin + ":" + _strSecond;
                    default:
                        return "";
                }
            }

        }



        /// <summary>
        /// 调用消息中心发送提示信息
        /// </summary>
        /// <param name="obj_id">项目id(c_obj)</param>
        /// <param name="pkid">成本计划目标科目代码（c_cost_plan:account_code+obj_id）</param>
        /// <param name="MethodCode"></param>
        /// <param name="k2_flag"></param>
        /// <returns></returns>
        public bool SendMessage(int obj_id, int pkid, string MethodCode, string k2_flag)
        {
            bool retBool = false;

            bool isOk = false;
            int IMG_INDEX = 0;
            List<COST_PLANEntity3> clist = new List<COST_PLANEntity3>();
            COST_PLANEntity3 cpa = new COST_PLANEntity3();
            double ycz = 0;
            string[] param = new string[8];
            if (k2_flag == "2")
            {
                var objlist = new OBJBLL().GetObjByID(0, obj_id);
                if (objlist != null && objlist.Count > 0)
                {
                    var objentity = objlist.First();
                    param[0] = (objentity.OBJ_SORT == "1" ? "商业" : (objentity.OBJ_SORT == "2" ? "住宅" : "其他"));

                    string compname = objentity.COMPANY_NAME.IndexOf("公司") > 0 ? objentity.COMPANY_NAME.Substring(0, objentity.COMPANY_NAME.IndexOf("公司")) : objentity.COMPANY_NAME;
                    param[1] = compname;
                    param[2] = objentity.OBJ_NAME;
                    clist = new COST_PLANBLL().GetCOST_PLANByCID(pkid);
                    cpa = new COST_PLANEntity3();
                    if (clist != null && clist.Count > 0)
                    {
                        cpa = clist.FirstOrDefault();
                    }
                    if (cpa != null && cpa.PLAN_SUM > 0)
                    {
                        if (cpa.USE_SUM > cpa.PLAN_SUM)
                        {
                            param[3] = cpa.ACCOUNT_NAME;
                            param[4] = (cpa.PLAN_SUM / 10000.0).ToString("f2");
                            param[5] = (cpa.USE_SUM / 10000.0).ToString("f2");
                            param[6] = ((cpa.USE_SUM - cpa.PLAN_SUM) / 10000.0).ToString("f2");
                            ycz = (cpa.USE_SUM - cpa.PLAN_SUM) / cpa.PLAN_SUM;
                            param[7] = (ycz * 100.0).ToString("f2");
                            if (objentity.OBJ_SORT == "1")
                            {
                                if (ycz > 0 && ycz <= 0.05)
                                {
                                    IMG_INDEX = 1;
                                    isOk = true;
                                }
                                else if (ycz > 0.05 && ycz <= 0.07)
                                {
                                    IMG_INDEX = 2;
                                    isOk = true;
                                }
                                else if (ycz > 0.07)
                                {
                                    IMG_INDEX = 3;
                                    isOk = true;
                                }
                                else
                                {
                                    IMG_INDEX = 0;
                                }
                            }
                            else if (objentity.OBJ_SORT == "2")
                            {
                                if (ycz > 0 && ycz <= 0.02)
                                {
                                    IMG_INDEX = 1;
                                    isOk = true;
                                }
                                else if (ycz > 0.02 && ycz <= 0.04)
                                {
                                    IMG_INDEX = 2;
                                    isOk = true;
                                }
                                else if (ycz > 0.04)
                                {
                                    IMG_INDEX = 3;
                                    isOk = true;
                                }
                                else
                                {
                                    IMG_INDEX = 0;
                                }
                            }


                        }
                    }
                    #region 发送消息至消息中心
                    if (isOk)
                    {
                        //消息I9000--科目超预算提醒s
                        CostSys.Business.Entities.MSG.CENTEREntity cEntity = new CostSys.Business.Entities.MSG.CENTEREntity();
                        cEntity.SEE_FLAG = "0";
                        cEntity.MSG_CONTENT = objentity.COMPANY_NAME + "--" + param[2] + "--" + param[3] + "科目,原目标成本" + param[4] + "万元,累计已发生" + param[5] + "万元,已超额" + param[6] + "万元，超额" + param[7] + "%";
                        cEntity.IMG_INDEX = IMG_INDEX.ToString();
                        cEntity.SEND_PERSON = objentity.COST_MANAGE;
                        new CENTERBLL().CreateCENTER(cEntity);
                        //消息I9000--科目超预算提醒e

                        retBool = new SENDMESSAGEBLL()._contract_info_Warnning(obj_id, IMG_INDEX, param);
                    }
                    #endregion
                    return retBool;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        public bool SendMessage_new(int obj_id, int pkid,ref string MSG)
        {
            bool retBool = false;

            bool isOk = false;
            int IMG_INDEX = 0;
            List<COST_PLANEntity3> clist = new List<COST_PLANEntity3>();
            COST_PLANEntity3 cpa = new COST_PLANEntity3();
            double ycz = 0;
            string[] param = new string[8];
            var objlist = new OBJBLL().GetObjByID(0, obj_id);
            if (objlist != null && objlist.Count > 0)
            {
                var objentity = objlist.First();
                param[0] = (objentity.OBJ_SORT == "1" ? "商业" : (objentity.OBJ_SORT == "2" ? "住宅" : "其他"));

                string compname = objentity.COMPANY_NAME.IndexOf("公司") > 0 ? objentity.COMPANY_NAME.Substring(0, objentity.COMPANY_NAME.IndexOf("公司")) : objentity.COMPANY_NAME;
                param[1] = compname;
                param[2] = objentity.OBJ_NAME;
                clist = new COST_PLANBLL().GetCOST_PLANByCID(pkid);
                cpa = new COST_PLANEntity3();
                if (clist != null && clist.Count > 0)
                {
                    cpa = clist.FirstOrDefault();
                }
                if (cpa != null && cpa.PLAN_SUM > 0)
                {
                    if (cpa.ACTIVE_SUM > cpa.PLAN_SUM)
                    {
                        param[3] = cpa.ACCOUNT_NAME;
                        param[4] = (cpa.PLAN_SUM / 10000.0).ToString("f2");
                        param[5] = (cpa.ACTIVE_SUM / 10000.0).ToString("f2");
                        param[6] = ((cpa.ACTIVE_SUM - cpa.PLAN_SUM) / 10000.0).ToString("f2");
                        ycz = (cpa.ACTIVE_SUM - cpa.PLAN_SUM) / cpa.PLAN_SUM;
                        param[7] = (ycz * 100.0).ToString("f2");
                        if (objentity.OBJ_SORT == "1")
                        {
                            if (ycz > 0 && ycz <= 0.05)
                            {
                                IMG_INDEX = 1;
                                isOk = true;
                            }
                            else if (ycz > 0.05 && ycz <= 0.07)
                            {
                                IMG_INDEX = 2;
                                isOk = true;
                            }
                            else if (ycz > 0.07)
                            {
                                IMG_INDEX = 3;
                                isOk = true;
                            }
                            else
                            {
                                IMG_INDEX = 0;
                            }
                        }
                        else if (objentity.OBJ_SORT == "2")
                        {
                            if (ycz > 0 && ycz <= 0.02)
                            {
                                IMG_INDEX = 1;
                                isOk = true;
                            }
                            else if (ycz > 0.02 && ycz <= 0.04)
                            {
                                IMG_INDEX = 2;
                                isOk = true;
                            }
                            else if (ycz > 0.04)
                            {
                                IMG_INDEX = 3;
                                isOk = true;
                            }
                            else
                            {
                                IMG_INDEX = 0;
                            }
                        }


                    }
                }
                #region 发送消息至消息中心
                if (isOk)
                {
                    //消息I9000--科目超预算提醒s
                    CostSys.Business.Entities.MSG.CENTEREntity cEntity = new CostSys.Business.Entities.MSG.CENTEREntity();
                    cEntity.SEE_FLAG = "0";
                    cEntity.MSG_CONTENT = objentity.COMPANY_NAME + "--" + param[2] + "--" + param[3] + "科目,原目标成本" + param[4] + "万元,累计已发生" + param[5] + "万元,已超额" + param[6] + "万元，超额" + param[7] + "%";
                    MSG = cEntity.MSG_CONTENT;
                    cEntity.IMG_INDEX = IMG_INDEX.ToString();
                    cEntity.SEND_PERSON = objentity.COST_MANAGE;
                    new CENTERBLL().CreateCENTER(cEntity);
                    //消息I9000--科目超预算提醒e

                    retBool = new SENDMESSAGEBLL()._contract_info_Warnning(obj_id, IMG_INDEX, param);
                }
                #endregion
                return retBool;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 【新单】工装费用合同提交工作流验证时调用
        /// </summary>
        /// <param name="id"></param>
        /// <param name="k2_flag"></param>
        /// <returns></returns>
        [WebMethod, SoapHeader("costHeader")]
        public INFO_HRQuery ApprovalSubmitINFO_HRByID(int id, string k2_flag)
        {
            INFO_HRQuery result = new INFO_HRQuery();
            INFO_HRBLL bll = new INFO_HRBLL();

            try
            {
                string checkmsg = string.Empty;
                if (!costHeader.IsValid(ref checkmsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = checkmsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitXZContractByID:" +
                    "传入参数id=" + id.ToString()); //输出日志
                if (bll.ApprovalINFO_HRByID(id, k2_flag, System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    result.resultCode = "1";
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
                bll.ApprovalINFO_HRByID(id, "4", "");
                result.resultCode = "-1";
            }
            return result;
        }
    }
}
