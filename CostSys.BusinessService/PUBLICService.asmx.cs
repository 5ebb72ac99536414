/*
 * Exposes web methods that let outside systems create no-contract cost records and payment
 * requests, page through contracts for a purchasing system, and write back flow, payment and
 * settlement status. Each method takes plain parameters or a JSON string deserialized with
 * Json.NET, logs its input through LogHelper, calls business-layer classes created fresh per call,
 * and returns a hand-built JSON string carrying a code or error_code field. No state is shared
 * between calls. Inside xb_cost and CallBackContactFlow, a header record must be created first so
 * that its new ID can be copied into the dependent records. Exceptions raised inside each web
 * method's try block come back as a failure reply rather than a fault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using CostSys.Common.Utility.Helper;
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
using CostSys.Business.Entities.XB;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL.CONTRACT;
using Newtonsoft.Json;

namespace CostSys.BusinessService
{
    /// <summary>
    /// PUBLICService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class PUBLICService : System.Web.Services.WebService
    {
        /// <summary>
        /// 销帮合同&请款
        /// </summary>
        /// <param name="str_JSON"></param>
        /// <returns></returns>
        [WebMethod]
        public string xb_cost(string str_JSON)
        {
            string strR = "";
            //记录传入日志
            LogHelper.WriteLog(typeof(PUBLICService), "xb_cost传入参数： str_JSON=" + str_JSON);
            // The input log call above sits outside the try, so the raw JSON is recorded even when
            // parsing fails.
            try
            {
                // Malformed JSON throws and reaches the catch, which records error 50201; the null
                // branch below covers input that parses to nothing, such as an empty string or the
                // literal null.
                var model = JsonConvert.DeserializeObject<xb_PUBLICModel>(str_JSON);
                if (model == null)
                {
                    SaveError("50001", "传入JSON解析失败！", str_JSON);
                    return "{\"code\":-1,\"msg\":\"Error:保存失败\"}";
                }
                //最高权限用户,公司编码    
                COMPANYEntity currCompany = new COMPANYBLL().GetAllCOMPANYList().Where(p => p.COMPANY_DISPLAY_ID == model.xb_CONTRACT.COMPANY_ID.ToString()).FirstOrDefault();
                // Both lookups load the full company and user lists and filter them in memory. The
                // company is matched by COMPANY_DISPLAY_ID against the incoming COMPANY_ID as
                // text, and the user by USER_NO against OPER_ID, so the caller sends display codes
                // and the stored contract gets internal IDs.
                USEREntity currUser = new USERBLL().GetAllUSERList().Where(p => p.USER_NO == model.xb_CONTRACT.OPER_ID).FirstOrDefault();
                //创建无合同
                INFOEntity contractInfo = new INFOEntity();
                // Zero here; the new contract's ID is read back from the ref argument
                // OldContract_ID passed to CreateInfo_xb, not from this field.
                contractInfo.CONTRACT_ID = 0;
                contractInfo.C_GUID = model.xb_CONTRACT.C_GUID;
                contractInfo.COMPANY_ID = currCompany.COMPANY_ID;
                contractInfo.OBJ_ID = model.xb_CONTRACT.OBJ_ID;
                contractInfo.CONTRACT_NAME = model.xb_CONTRACT.CONTRACT_NAME;
                contractInfo.CONTRACT_TYPE = model.xb_CONTRACT.CONTRACT_TYPE;
                contractInfo.CONTRACT_SUB_TYPE = model.xb_CONTRACT.CONTRACT_SUB_TYPE;
                contractInfo.CONTRACT_DATE = model.xb_CONTRACT.CONTRACT_DATE;
                contractInfo.PARTNERA_UNIT = model.xb_CONTRACT.PARTNERA_UNIT;
                contractInfo.PARTNERB_UNIT = model.xb_CONTRACT.PARTNERB_UNIT;
                contractInfo.PARTNERB_PERSON = model.xb_CONTRACT.PARTNERB_PERSON;
                contractInfo.PARTNERB_CARD_NO = model.xb_CONTRACT.PARTNERB_CARD_NO;
                contractInfo.BANK_ACCOUNTB = model.xb_CONTRACT.BANK_ACCOUNTB;
                contractInfo.PAYMENT_TYPE = model.xb_CONTRACT.PAYMENT_TYPE;
                // Chained assignment, so the usable sum starts equal to the contract sum: a
                // CONTRACT_SUM of 5000 sets both fields to 5000.
                contractInfo.USABLE_SUM = contractInfo.CONTRACT_SUM = model.xb_CONTRACT.CONTRACT_SUM;
                contractInfo.PLAN_PAYFEE_DATE = model.xb_CONTRACT.PLAN_PAYFEE_DATE;
                contractInfo.REMARK = model.xb_CONTRACT.REMARK;
                contractInfo.OPER_ID = currUser.USER_ID;
                // OPER_TIME and K2_TIME each read DateTime.Now separately, as 14-digit local time
                // from year to second, so they can differ if a second boundary falls between the
                // two calls.
                contractInfo.OPER_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                // These fixed flag values are written for every contract created here, and
                // NCC_COST writes the same set.
                contractInfo.K2_FLAG = "2";
                contractInfo.K2_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                contractInfo.NO_CONTRACT_FLAG = "1";
                contractInfo.ISMAIN = "0";
                contractInfo.GH_FLAG = "3";//	合约规划状态　0：未匹配　1：已匹配　2：月度外　3：无合约规划
                //请款单
                REQUESTPAYEntity rp = new REQUESTPAYEntity();
                rp.REQUESTPAY_ID = 0;
                // The request keeps the caller's COMPANY_ID as sent, while the contract above uses
                // the internal ID found by the company lookup.
                rp.COMPANY_ID = model.xb_REQUEST.COMPANY_ID;
                rp.OBJ_ID = model.xb_REQUEST.OBJ_ID;
                // Temporary value only: it is replaced by the newly created contract's ID before
                // the request is saved.
                rp.CONTRACT_ID = model.xb_REQUEST.CONTRACT_ID;
                rp.REQUESTPAY_TYPE = model.xb_REQUEST.REQUESTPAY_TYPE;
                rp.SUBITEM = model.xb_REQUEST.SUBITEM;
                rp.HS_TYPE = model.xb_REQUEST.HS_TYPE;
                rp.HS_NAME = model.xb_REQUEST.HS_NAME;
                rp.SUPPLY_SAP_ID = model.xb_REQUEST.SUPPLY_SAP_ID;
                rp.SUPPLY_NMAE = model.xb_REQUEST.SUPPLY_NMAE;
                rp.SZ_TYPE = model.xb_REQUEST.SZ_TYPE;
                rp.SZ_NAME = model.xb_REQUEST.SZ_NAME;
                rp.PAYMENT_TYPE = model.xb_REQUEST.PAYMENT_TYPE;
                // Both the applied and the real amount come from the incoming REAL_SUM.
                rp.APPLY_SUM = rp.REAL_SUM = model.xb_REQUEST.REAL_SUM;
                rp.REMARK = model.xb_REQUEST.REMARK;
                rp.OPER_ID = currUser.USER_ID;
                rp.OPER_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                rp.NO_CONTRACT_FLAG = "1";
                rp.K2_FLAG = "0";
                rp.WEEKPLAN_FLAG = "0";
                // Receives the ID of the contract created below through the ref argument.
                int OldContract_ID = 0;
                //创建无合约
                int flag1 = new CostSys.Common.BLL.CONTRACT.INFOBLL().CreateInfo_xb(contractInfo, ref OldContract_ID);
                // A zero or negative result counts as failure, and the request step is then
                // skipped.
                if (flag1 <= 0)
                {
                    return "{\"code\":-1,\"msg\":\"Error:创建无合同失败！\"}";
                }
                //创建请款单
                rp.CONTRACT_ID = OldContract_ID;
                int flag = new CostSys.Common.BLL.CONTRACT.REQUESTPAYBLL().CreateREQUESTPAY(rp);
                // If this step fails, the contract from the first step stays stored, and the reply
                // text tells the caller that it already exists.
                if (flag <= 0) {
                    return "{\"code\":-1,\"msg\":\"Error:无合同已创建，创建请款单失败！\"}";
                }
                // Success is code 0 with an empty msg; every failure path returns code -1.
                strR = "{\"code\":0,\"msg\":\"\"}";
            }
            catch (Exception ex)
            {
                // The exception is logged twice: once as the exception object, once through
                // SaveError with code 50201 and the raw input.
                LogHelper.WriteLog(typeof(PUBLICService), ex);
                SaveError("50201", "处理异常，原因：" + ex.Message, str_JSON);
                strR = "{\"code\":-1,\"msg\":\"Error:" + ex.Message + "\"}";
            }
            return strR;
        }

        /// <summary>
        /// 保存错误日志
        /// </summary>
        /// <param name="ErrorCode"></param>
        /// <param name="ErrStr"></param>
        /// <param name="Json"></param>
        private void SaveError(string ErrorCode, string ErrStr, string Json)
        {           
            // Only writes a log line. Callers pass 50001 for a parse failure and 50201 for an
            // exception.
            LogHelper.WriteLog(typeof(PUBLICService), "错误日志： ErrorCode=【" + ErrorCode + "】;Msg=" + ErrStr + ";Json=【" + Json + "】");
        }

        //采购招投标
        /// <summary>
        /// 采购招投标-获取合约规划
        /// </summary>
        /// <param name="company_id">公司编码</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">一次获取大小</param>
        /// <returns></returns>
        [WebMethod]
        public string GetInfoByPurChase(string company_id, string pageIndex, string pageSize, string partnerB)
        {
            INFOEntityToZC infoEntity = new INFOEntityToZC();
            try
            {
                // The log entry is tagged with the CONTRACTService type rather than this class.
                CostSys.Common.Utility.Helper.LogHelper.WriteLog(typeof(CONTRACTService), "调用GetInfoByPurChase:传入参数parnterB_unit=" + partnerB + "&company_id=" + company_id);
                // Both paging values are required. Non-numeric values make int.Parse throw, and
                // the catch then returns error_code -1 with the exception message.
                if (string.IsNullOrEmpty(pageIndex) || string.IsNullOrEmpty(pageSize))
                {
                    return "{\"error_code\":-1,\"error_msg\":\"分页参数为空\",\"data\":\"\"}";
                }
                // The company and party filters are passed through as given; how paging is applied
                // is up to GetAllINFOListByIDToZC.
                List<INFOEntityToZC> list = new INFOBLL().GetAllINFOListByIDToZC(company_id, partnerB, int.Parse(pageIndex), int.Parse(pageSize));
                INFOEntityToZC infoEntity1 = new INFOEntityToZC();
                // Two fixed entries are appended after the query results, so every page ends with
                // them. A page of 10 contracts returns 12 entries, the last two with CONTRACT_ID
                // -9999 and -8888 and all other properties left at their defaults.
                infoEntity1.CONTRACT_ID = -9999;
                infoEntity1.CONTRACT_DISPLAY_ID = "9999";
                infoEntity1.CONTRACT_NAME = "成本系统无合同";
                list.Add(infoEntity1);
                INFOEntityToZC infoEntity2 = new INFOEntityToZC();
                infoEntity2.CONTRACT_ID = -8888;
                infoEntity2.CONTRACT_DISPLAY_ID = "8888";
                infoEntity2.CONTRACT_NAME = "仅物业代管业务使用";
                list.Add(infoEntity2);
                // The logged count already includes the two appended entries.
                LogHelper.WriteLog(typeof(CONTRACTService), "集合数量" + list.Count.ToString());
                if (list != null)
                {
                    // ObjectToJson wraps this name in quotes, which turns it into
                    // {"error_code":0,"error_msg":"","data":[...]}. The status fields and the data
                    // array are produced by that one call.
                    return ObjectToJson("error_code\":0,\"error_msg\":\"\",\"data",list);
                }
                else
                {
                    return "{\"error_code\":-1,\"error_msg\":\"查询集合为空\",\"data\":\"\"}";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                return "{\"error_code\":-1,\"error_msg\":\"查询异常，原因：" + ex.Message + "\",\"data\":\"\"}";
            }
        }


        /// <summary>
        /// 采购招投标-修改合约
        /// </summary>
        /// <param name="contract_id">合约规划ID</param>
        /// <returns></returns>
        [WebMethod]
        public string UpdateContractInfo(int contract_id)
        {
            INFOQuery contractQuery = new INFOQuery();
            INFOBLL contractInfoBLL = new INFOBLL();
            try
            {
                CostSys.Common.Utility.Helper.LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdateContractInfo:传入参数contract_id=" + contract_id.ToString());
                // Despite the method name, the record is removed through RemoveINFO, and a
                // positive result counts as success.
                if(contractInfoBLL.RemoveINFO(contract_id) > 0)
                {
                    return "{\"error_code\":0,\"error_msg\":\"删除成功！\"}";
                }
                else
                {
                    // A zero or negative result from RemoveINFO is reported as a failed delete.
                    return "{\"error_code\":-1,\"error_msg\":\"删除失败！\"}";
                }
            }
            catch (Exception ex)
            {
                // This catch returns the exception message without logging it.
                return "{\"error_code\":-1,\"error_msg\":\"删除失败,错误原因：" + ex.Message + "\"}";
            }
        }


        /// <summary>
        /// 合集转string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonName"></param>
        /// <param name="IL"></param>
        /// <returns></returns>
        public static string ObjectToJson<T>(String jsonName, IList<T> IL)
        {
            // Builds the JSON by hand with reflection, not with a serializer, so every property
            // value comes out as a JSON string.
            StringBuilder Json = new StringBuilder();
            // jsonName is inserted between quotes without escaping, which lets a caller place
            // extra fields before the array, as GetInfoByPurChase does.
            Json.Append("{\"" + jsonName + "\":[");
            // An empty list produces {"name":[]}.
            if (IL.Count > 0)
            {
                for (int i = 0; i < IL.Count; i++)
                {
                    // The instance exists only to get its type, so T needs a public parameterless
                    // constructor or Activator throws. Properties come from T itself, so extra
                    // properties on a derived element type are not written.
                    T obj = Activator.CreateInstance<T>();
                    Type type = obj.GetType();
                    System.Reflection.PropertyInfo[] pis = type.GetProperties();
                    Json.Append("{");
                    for (int j = 0; j < pis.Length; j++)
                    {
                            // The value is read from the list element, not from the throwaway
                            // instance.
                            Object value = pis[j].GetValue(IL[i], null);
                            if (value != null)
                            {
                                // Only "\n" is stripped; a "\r" in the value is kept and escaped
                                // by JsonConvert.ToString below.
                                value = value.ToString().Replace("\n", "");
                            }
                            // JsonConvert.ToString(string) quotes and escapes the text. A null
                            // becomes "", and numbers are quoted too, so CONTRACT_ID -9999 is
                            // written as "-9999".
                            Json.Append("\"" + pis[j].Name + "\":" + JsonConvert.ToString(value==null ? "":value.ToString()));
                            // A comma goes between fields but not after the last one; the same
                            // rule applies between objects below.
                            if (j < pis.Length - 1)
                            {
                                Json.Append(",");
                            }
                    }
                    Json.Append("}");
                    if (i < IL.Count - 1)
                    {
                        Json.Append(",");
                    }
                }
            }
            Json.Append("]}");
            return Json.ToString();
        }
        #region NCC
        /// <summary>
        /// 创建无合同（NCC合同）
        ///     1.传入CostSys.Business.Entities.CONTRACT.NCC_INFOEntity的json字符串
        ///     2.返回格式：{code=0,msg="",data="创建的合同ID"}
        /// </summary>
        /// <param name="str_json">json字符串</param>
        /// <returns></returns>
        [WebMethod]
        public string NCC_COST(string str_json)
        {
            string strR = "";
            //记录传入日志
            LogHelper.WriteLog(typeof(PUBLICService), "NCC_COST传入参数： str_json=" + str_json);
            try
            {
                // The payload is an NCC_INFOEntity whose ncc_CONTRACT holds the contract fields.
                var model = JsonConvert.DeserializeObject<NCC_INFOEntity>(str_json);
                if (model == null)
                {
                    SaveError("50001", "传入JSON解析失败！", str_json);
                    return "{\"code\":-1,\"msg\":\"Error:保存失败\",\"data\":\"\"}";
                }
                //查询供应商编码
                SUPPLYEntity supply = new SUPPLYBLL().GetSUPPLYBySAPID(model.ncc_CONTRACT.PARTNERA_UNIT);
                // Both party units are looked up as supplier SAP IDs. Either lookup failing
                // returns before anything is created.
                if (supply == null)
                {
                    return "{\"code\":-1,\"msg\":\"Error:甲方获取失败，请确认供应商编码！\",\"data\":\"\"}";
                }
                SUPPLYEntity supply2 = new SUPPLYBLL().GetSUPPLYBySAPID(model.ncc_CONTRACT.PARTNERB_UNIT);
                if (supply2 == null)
                {
                    return "{\"code\":-1,\"msg\":\"Error:乙方获取失败，请确认供应商编码！\",\"data\":\"\"}";
                }
                // The SAP codes on the model are rewritten as "ID|NAME": a supplier with SUPPLY_ID
                // 15 named A becomes "15|A". These rewritten values are then copied into the
                // contract.
                model.ncc_CONTRACT.PARTNERA_UNIT = supply.SUPPLY_ID.ToString() + "|" + supply.SUPPLY_NAME;
                model.ncc_CONTRACT.PARTNERB_UNIT = supply2.SUPPLY_ID.ToString() + "|" + supply2.SUPPLY_NAME;
                //创建无合同
                INFOEntity contractInfo = new INFOEntity();
                contractInfo.CONTRACT_ID = 0;
                // Unlike xb_cost, COMPANY_ID and OPER_ID are taken as sent, with no company or
                // user lookup.
                contractInfo.COMPANY_ID = model.ncc_CONTRACT.COMPANY_ID;
                contractInfo.OBJ_ID = model.ncc_CONTRACT.OBJ_ID;
                contractInfo.CONTRACT_NAME = model.ncc_CONTRACT.CONTRACT_NAME;
                contractInfo.CONTRACT_TYPE = model.ncc_CONTRACT.CONTRACT_TYPE;
                contractInfo.CONTRACT_SUB_TYPE = model.ncc_CONTRACT.CONTRACT_SUB_TYPE;
                contractInfo.CONTRACT_DATE = model.ncc_CONTRACT.CONTRACT_DATE;
                contractInfo.PARTNERA_UNIT = model.ncc_CONTRACT.PARTNERA_UNIT;
                contractInfo.PARTNERB_UNIT = model.ncc_CONTRACT.PARTNERB_UNIT;
                contractInfo.PARTNERB_PERSON = model.ncc_CONTRACT.PARTNERB_PERSON;
                contractInfo.PARTNERB_CARD_NO = model.ncc_CONTRACT.PARTNERB_CARD_NO;
                contractInfo.BANK_ACCOUNTB = model.ncc_CONTRACT.BANK_ACCOUNTB;
                contractInfo.PAYMENT_TYPE = model.ncc_CONTRACT.PAYMENT_TYPE;
                contractInfo.USABLE_SUM = contractInfo.CONTRACT_SUM = model.ncc_CONTRACT.CONTRACT_SUM;
                contractInfo.PLAN_PAYFEE_DATE = model.ncc_CONTRACT.PLAN_PAYFEE_DATE;
                contractInfo.REMARK = model.ncc_CONTRACT.REMARK;
                contractInfo.OPER_ID = model.ncc_CONTRACT.OPER_ID;
                contractInfo.OPER_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                contractInfo.K2_FLAG = "2";
                contractInfo.K2_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                contractInfo.NO_CONTRACT_FLAG = "1";
                contractInfo.ISMAIN = "0";
                contractInfo.GH_FLAG = "3";//	合约规划状态　0：未匹配　1：已匹配　2：月度外　3：无合约规划
                // Marks the contract as purchase-linked and stores the caller's purchase request
                // ID.
                contractInfo.ISPURCHASE = "1";
                contractInfo.PURCHASE_ID = model.ncc_CONTRACT.PURCHASE_ID;//采购申请ID
                int OldContract_ID = 0;
                //创建无合约
                int flag1 = new CostSys.Common.BLL.CONTRACT.INFOBLL().CreateInfo_xb(contractInfo, ref OldContract_ID);
                if (flag1 <= 0)
                {
                    return "{\"code\":-1,\"msg\":\"Error:创建无合同失败！\",\"data\":\"\"}";
                }
                else
                {
                    // data carries the new contract ID as a string, for example "123".
                    strR = "{\"code\":0,\"msg\":\"创建无合同成功\",\"data\":\"" + OldContract_ID.ToString() + "\"}";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PUBLICService), ex);
                // Unlike xb_cost, this catch does not call SaveError.
                strR = "{\"code\":-1,\"msg\":\"处理异常，原因：" + ex.Message + "\",\"data\":\"\"}";
            }
            return strR;
        }

        /// <summary>
        /// 提供对象获取
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetContract_Info(int contract_id)
        {
            try
            {
                //记录传入日志
                LogHelper.WriteLog(typeof(PUBLICService), "GetContract_Info传入参数： contract_id=" + contract_id.ToString());
                string strR = "";
                // Only the contract name is returned, not a full contract object.
                string contract_name = new INFOBLL().GetINFONameByCID(contract_id);
                // A null or empty name is treated as not found and returns code -1.
                if (!string.IsNullOrEmpty(contract_name))
                {
                    // The name is placed into data as a plain string.
                    strR = "{\"code\":0,\"msg\":\"\",\"data\":\"" + contract_name + "\"}";
                }
                else
                {
                    strR = "{\"code\":-1,\"msg\":\"Error:查询失败\",\"data\":\"\"}";
                }
                return strR;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                return "{\"code\":-1,\"msg\":\"Error:查询错误，错误原因：" + ex.Message + "\",\"data\":\"\"}";
            }
        }

        #endregion NCC

        /// <summary>
        /// 合同流程回写
        /// </summary>
        /// <param name="str_json"></param>
        /// <returns></returns>
        [WebMethod]
        public string CallBackContactFlow(string str_json)
        {
            try
            {
                //记录传入日志
                LogHelper.WriteLog(typeof(PUBLICService), "外部单位回调传入参数： str_json=" + str_json);
                // The payload holds the return header plus an optional FILE_Lst of attachments.
                var model = JsonConvert.DeserializeObject<CONTACT_RETURNEntity>(str_json);
                // Filled with the new header's ID, which every attachment below needs. This is why
                // the header must be created before any file.
                int newRETURN_ID = 0;
                //保存操作信息
                new CONTACT_RETURNBLL().CreateCONTACT_RETURN(model, ref newRETURN_ID);
                //保存附件
                if (model.FILE_Lst != null && model.FILE_Lst.Count > 0)
                {
                    foreach (CONTACT_RETURN_FILEEntity fileModel in model.FILE_Lst)
                    {
                        // Stamps each attachment with the header ID created above before saving
                        // it.
                        fileModel.RETURN_ID = newRETURN_ID;
                        new CONTACT_RETURN_FILEBLL().CreateCONTACT_RETURN_FILE(fileModel);
                    }
                }
                // Success here is code 1, while xb_cost and NCC_COST use 0. The create calls'
                // return values are not checked, so any run without an exception reports success.
                return "{\"code\":1,\"msg\":\"Error:回写成功！\",\"data\":\"\"}";
            }
            catch (Exception ex)
            {
                // Errors in this and the later callbacks are logged under the K2Service type.
                LogHelper.WriteLog(typeof(K2Service), ex);
                return "{\"code\":-1,\"msg\":\"Error:回写保存异常\",\"data\":\"\"}";
            }
        }

        /// <summary>
        /// NCC付款状态回调
        /// </summary>
        /// <param name="requestpayId"></param>
        /// <param name="nccStatus"></param>
        /// <param name="billNo"></param>
        /// <param name="parmalMoney"></param>
        /// <param name="billMaker"></param>
        /// <returns></returns>
        [WebMethod]
        public string CallBackNccPay(int requestpayId, string nccStatus, string billNo, double parmalMoney, string billMaker)
        {
            try
            {
                //记录传入日志
                LogHelper.WriteLog(typeof(PUBLICService), "NCC付款申请回调传入参数： requestpayId=" + requestpayId.ToString() + ",nccStatus=" + nccStatus + ",billNo=" + billNo + ",parmalMoney=" + parmalMoney.ToString() + ",billMaker=" + billMaker);
                REQUESTPAYBLL requestpay_Bll = new REQUESTPAYBLL();
                //更新请款单NCC状态
                REQUESTPAYEntity requestpay = requestpay_Bll.GetREQUESTPAYByID(requestpayId);
                if (requestpay == null)
                {
                    return "{\"code\":-1,\"msg\":\"Error:回写失败，请款单有误\",\"data\":\"\"}";
                }
                // NCC_COUNT counts callbacks whose status is "Z" or "8". A stored count of 2 with
                // status "8" saves 3, while any other status saves 2 unchanged.
                int ncc_count = requestpay.NCC_COUNT;
                if (nccStatus == "Z" || nccStatus =="8")
                {
                    ncc_count += 1;
                }
                // Status and count are written together, and only a positive result goes on to add
                // a settlement entry.
                if (requestpay_Bll.UpdateREQUESTPAYNccStatus(requestpayId, nccStatus, ncc_count) > 0)
                {
                    //添加到请款单付款单表中
                    PAY_SETTLEMENTEntity model = new PAY_SETTLEMENTEntity();
                    // A new settlement entity is built from the callback values on every
                    // successful status update, keyed to the request by REQUESTPAY_ID.
                    model.SETTLEMENT_DISPLAY_ID = billNo;
                    model.PARMAL_MONEY = parmalMoney;
                    model.BILL_MAKER = billMaker;
                    model.NCC_STATUS = nccStatus;
                    model.REQUESTPAY_ID = requestpayId;
                    model.DELETE_FLAG = "0";
                    model.OPER_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // The result of the settlement insert is not checked before success is
                    // returned.
                    new PAY_SETTLEMENTBLL().CreatePAY_SETTLEMENT(model);
                    return "{\"code\":1,\"msg\":\"Error:回写成功！\",\"data\":\"\"}";
                }
                else
                {
                    return "{\"code\":-1,\"msg\":\"Error:回写失败！\",\"data\":\"\"}";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                return "{\"code\":-1,\"msg\":\"Error:回写保存异常\",\"data\":\"\"}";
            }
        }

        /// <summary>
        /// 卡付付款条件状态回调
        /// </summary>
        /// <param name="pay_display_id"></param>
        /// <param name="payStatus"></param>
        /// <returns></returns>
        [WebMethod]
        public string CallBackGESOP(string pay_display_id,string payStatus)
        {
            try
            {
                //记录传入日志
                LogHelper.WriteLog(typeof(PUBLICService), "GESOP卡付回调传入参数： pay_display_id=" + pay_display_id + ",payStatus="+ payStatus);
                PAYBLL pay_Bll = new PAYBLL();
                REQUESTPAY_PAYTYPEBLL requestpay_paytype_Bll = new REQUESTPAY_PAYTYPEBLL();
                // The payment is found by its display ID; a missing one returns code -1.
                PAYEntity pay = pay_Bll.GetPAYByDisPlayID(pay_display_id);
                if (pay == null)
                {
                    return "{\"code\":-1,\"msg\":\"Error:回写失败，付款单有误\",\"data\":\"\"}";
                }
                // PAYMENT_TYPE_ID holds the payment condition's numeric ID as text. A non-numeric
                // value makes int.Parse below throw, and the catch returns the generic failure
                // reply.
                if (string.IsNullOrEmpty(pay.PAYMENT_TYPE_ID))
                {
                    return "{\"code\":-1,\"msg\":\"Error:回写失败，付款单未关联付款条件\",\"data\":\"\"}";
                }
                REQUESTPAY_PAYTYPEEntity requestpay_paytype = new REQUESTPAY_PAYTYPEBLL().GetREQUESTPAY_PAYTYPEByID(int.Parse(pay.PAYMENT_TYPE_ID));
                int result = 0;
                // Only "2" is kept as "2"; any other incoming status, such as "3" or an empty
                // string, is stored as "1".
                requestpay_paytype.PAY_STATUS = (payStatus== "2"?"2":"1");
                // The ref result is not inspected, so success is returned whenever no exception
                // occurs.
                requestpay_paytype_Bll.UpdateREQUESTPAY_PAYTYPE(requestpay_paytype, ref result);
                return "{\"code\":1,\"msg\":\"Error:回写成功！\",\"data\":\"\"}";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                return "{\"code\":-1,\"msg\":\"Error:回写保存异常\",\"data\":\"\"}";
            }
        }
        /// <summary>
        /// 招采合同结算回调接口
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="zc_flag"></param>
        /// <param name="zc_settlement_fee"></param>
        /// <param name="zc_remark"></param>
        /// <param name="zc_processId"></param>
        /// <returns></returns>
        [WebMethod]
        public string CallBackZCContract(int contract_id, string zc_flag, string zc_settlement_fee, string zc_remark, string zc_processId)
        {
            try
            {
                //记录传入日志
                LogHelper.WriteLog(typeof(PUBLICService), "招采合同结算回调传入参数： contract_id=" + contract_id.ToString() + ",zc_flag=" + zc_flag + ",zc_settlement_fee=" + zc_settlement_fee+ "，zc_processId=" +zc_processId);
                // All values pass straight through, with the settlement fee still as text. Success
                // is reported whenever the update does not throw.
                new INFOBLL().UpdateInfo_ZCByID(contract_id, zc_flag, zc_settlement_fee, zc_remark, zc_processId);
                return "{\"code\":1,\"msg\":\"Error:回写成功！\",\"data\":\"\"}";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                return "{\"code\":-1,\"msg\":\"Error:回写保存异常\",\"data\":\"\"}";
            }
        }
    }
}
