/*
 * Exchanges document approvals between the cost system's records and a remote EC workflow service,
 * in both directions. Outbound, ApprovalByHYGH picks a handler by subType. That handler advances
 * the document's GH_FLAG planning stage and, when a workflow is due, calls UpdateK2_FlagByID.
 * UpdateK2_FlagByID refuses documents whose K2 flag is already above 0, resolves the initiator's
 * remote login id, and routes by k2Type to a starter that marks the record, flattens its EC views
 * into form JSON and posts it through CONNECTBLL.ECSendData. Inbound, ECCallBackEntranceService
 * receives the verdict keyed by the same IF_Cost method codes and pkid, writes flag and time back
 * through the matching BLL, and runs follow-up work such as plan clearing, settlement updates and
 * pushes to other systems. Records live behind the BLL classes; the only instance state is
 * costHeader, the SOAP header that most entry points validate before touching data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data;
using System.Data.SqlClient;
using CostSys.Common.Utility.Funtion;
using System.Configuration;
using CostSys.Common.Utility.Helper;
using Newtonsoft.Json;
using CostSys.Common.BLL.PRO;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility;
using System.Xml;
using CostSys.Business.Entities.EC;
using CostSys.Business.Entities.COST;
using CostSys.Common.BLL.ECCONNECT;
using CostSys.Common.BLL;
using CostSys.Common.BLL.COST;
using CostSys.Common.BLL.MID;
using CostSys.Common.BLL.MSG;
using CostSys.Common.BLL.WORKFLOW;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Business.Entities.BAS;
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.BLL.HOUSES;
using CostSys.Business.Entities.WORKFLOW;
using COST_CONTRACT_PLANBLL = CostSys.Common.BLL.PRO.COST_CONTRACT_PLANBLL;
using PLANBLL = CostSys.Common.BLL.CONTRACT.PLANBLL;



namespace CostSys.BusinessService
{
    /// <summary>
    /// ECService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ECService : System.Web.Services.WebService
    {

        /// <summary>
        /// Filled from the incoming SOAP header on methods marked [SoapHeader("costHeader")]. The
        /// private handlers and starters run inside the same request and read this same instance,
        /// so an internal call to UpdateK2_FlagByID or a starter validates the header of the outer
        /// call, not a new one.
        /// </summary>
        public CostSoapHeader costHeader = new CostSoapHeader();

        /// <summary>
        /// Validates costHeader and reports failure through the caller's query rather than an
        /// exception: resultCode becomes "-1" and resultMsg the text IsValid wrote into error, then
        /// false is returned so the caller can return that query unchanged. On success query is
        /// left untouched and true is returned.
        /// </summary>
        public bool checkHeader(ref REQUESTQuery query)
        {
            string error = "";
            if (!costHeader.IsValid(ref error))
            {
                query.resultCode = "-1";
                query.resultMsg = error;
                return false;
            }
            return true;
        }

        /// <summary>
        /// EC回调函数 更改EC流程状态及下一步办理人
        /// </summary>
        /// <param name="info"></param>
        /// <returns>true：处理成功；false：处理异常</returns>
        [WebMethod]
        public bool ECCallBackEntranceService(ECCallBackInfo info)
        {
            // A parse failure of pkid, malformed MESSAGE XML or a throwing BLL call anywhere
            // outside the inner try blocks lands in the outer catch and yields false. Writes made
            // by earlier calls in the same case have already gone through their BLL calls, and
            // this method does nothing to reverse them.
            try
            {
                // Logged before any branching, so the raw MethodCode, pkid, flag and payload are
                // on record even when the case later throws.
                LogHelper.WriteLog(typeof(K2Service), "EC回调函数： MethodCode=" + info.MethodCode + ";PKID=" + info.pkid + ";K2_FLAG=" + info.K2_Flag + ";MESSAGE=" + info.MESSAGE);
                #region
                // Flag "3" is rewritten to "0" before dispatch, so every case below treats it
                // exactly like a rejection, including the plan clearing in the 10200, 10400, 10500
                // and 10600 cases and the CONTACT_RETURN deletion in the 12500 case.
                if (info.K2_Flag == "3")
                {
                    CENTERBLL msgCenterBLL = new CENTERBLL();
                    info.K2_Flag = "0";
                }
                // K2_Time is stamped in yyyyMMddHHmmss form and then blanked for any flag other
                // than "2", so the Approval...ByID calls below receive a time only on approval.
                // For example, a callback at 14:05:09 with flag "2" passes a 14-character stamp
                // ending in 140509, while flag "0" passes "".
                info.K2_Time = DateTime.Now.ToString("yyyyMMddHHmmss");
                if (info.K2_Flag != "2")
                {
                    info.K2_Time = "";//审核通过才记录审核通过时间
                }
                // MethodCode is the methodCode that UpdateK2_FlagByID stamped on the outgoing
                // ECSendEntity, so each case here is the return leg of the starter that sent the
                // same code. pkid arrives as a string and is parsed with int.Parse in every case;
                // a non-numeric value throws into the outer catch.
                switch (info.MethodCode)
                {
                    case "IF_Cost_10100"://变更签证
                        {
                            CHANGEBLL changeBLL = new CHANGEBLL();
                            CHANGE_DETAILBLL change_detailBLL = new CHANGE_DETAILBLL();
                            INFOBLL contimfbll = new INFOBLL();
                            // On approval with a non-empty payload, each detail row of the change
                            // is passed by its GLIDE_NO to GenerateContact before the change's own
                            // flag is written. An exception inside this loop skips the status
                            // write below, leaving the change in its launched state.
                            if (info.K2_Flag.Equals("2") && !string.IsNullOrEmpty(info.MESSAGE))
                            {
                                List<CHANGE_DETAILEntity2> changedetaillst = new CHANGE_DETAILBLL().GetCHANGE_DETAILByCID(int.Parse(info.pkid));
                                foreach (CHANGE_DETAILEntity2 item in changedetaillst)
                                {
                                    new CHANGEBLL().GenerateContact(item.GLIDE_NO.ToString());
                                }
                            }
                            // Runs for every flag, so both rejection and approval reach the change
                            // record, after any contact generation above.
                            changeBLL.ApprovalCHANGEByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_10200"://业主联系函
                        {
                            if (info.K2_Flag == "0")//打回时，清空计划
                            {
                                // Rejection removes this contact's plan rows of type "1", the same
                                // type ApprovalContactFlow_HYGH sums with GetPLANSUMByCID. A
                                // resubmission therefore starts from GH_FLAG checks with no split
                                // on record and has to be split again before the sum can match
                                // ACCEPT_SUM.
                                new PLANBLL().RemovePLANByCID(int.Parse(info.pkid), "1");
                            }
                            if (info.K2_Flag == "2")
                            {
                                // On approval the reply attachments are gathered from the payload
                                // and the contact is pushed to SyncContactToZhaoCai before the
                                // flow status is written. An empty payload still pushes, with an
                                // empty attachment list.
                                List<CONTACT_RETURN_FILEEntity> fileLst = new List<CONTACT_RETURN_FILEEntity>();
                                if (!string.IsNullOrEmpty(info.MESSAGE))
                                {
                                    XmlDocument xdoc = new XmlDocument();
                                    // XmlResolver is null, so LoadXml does not fetch external DTDs
                                    // or entities named in the callback payload; a payload that is
                                    // not well-formed XML throws and ends the callback with false.
                                    xdoc.XmlResolver = null;
                                    xdoc.LoadXml(info.MESSAGE);

                                    XmlNode xnodett = xdoc.SelectSingleNode("//qrzt");
                                    string addr = "";
                                    if (xnodett != null)
                                    {
                                        addr = xnodett.InnerText;
                                    }
                                    // Each nbqrfjbt element anywhere in the document becomes one
                                    // attachment built from its filename and fileurl children.
                                    // Both children must be present: SelectSingleNode returns null
                                    // for a missing child and reading InnerText on it throws,
                                    // which aborts the whole callback before the status write.
                                    XmlNodeList xnpcbarray = xdoc.SelectNodes("//nbqrfjbt");
                                    if (xnpcbarray != null)
                                    {
                                        foreach (XmlNode node in xnpcbarray)
                                        {
                                            XmlNode fname = node.SelectSingleNode("filename");
                                            XmlNode furl = node.SelectSingleNode("fileurl");
                                            fileLst.Add(new CONTACT_RETURN_FILEEntity
                                            {
                                                FILE_NAME = fname.InnerText,
                                                FILE_PATH = furl.InnerText
                                            });
                                        }
                                    }
                                }
                                // The sync reply is kept in query but not examined, so a failed or
                                // empty reply from the sync endpoint does not prevent the flow
                                // status update that follows.
                                ZCREQUESTQuery query = SyncContactToZhaoCai(int.Parse(info.pkid), fileLst);
                            }
                            CONTACT_FLOWBLL cONTACT_FLOWBLL = new CONTACT_FLOWBLL();
                            // Written for every flag, after the plan clearing or sync above has
                            // run.
                            cONTACT_FLOWBLL.ApprovalCONTACTByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_10300"://变更签证确认单
                        {
                            // This document type needs only the status write; no payload is read
                            // and no follow-up runs.
                            CONFIRM_FLOWBLL cONFIRM_FLOWBLL = new CONFIRM_FLOWBLL();
                            cONFIRM_FLOWBLL.ApprovalCONFIRM_FLOWByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_10400"://费用确认单
                        {
                            if (info.K2_Flag == "0")//打回时，清空计划
                            {
                                // Rejection clears type "2" plans, the type
                                // ApprovalFeeConfirmFlow_HYGH compares against CONFIRM_FEE, so a
                                // resubmitted fee confirmation needs a fresh split.
                                new PLANBLL().RemovePLANByCID(int.Parse(info.pkid), "2");
                            }
                            FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
                            // Written for every flag after the optional plan clearing.
                            fEE_CONFIRM_FLOWBLL.ApprovalFEE_CONFIRM_FLOWByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_10500"://核价费用审批单
                        {
                            if (info.K2_Flag == "0")//打回时，清空计划
                            {
                                // Rejection clears type "3" plans, the type
                                // ApprovalFeeApprovalFlow_HYGH compares against CONFIRM_FEE minus
                                // HT_FEE.
                                new PLANBLL().RemovePLANByCID(int.Parse(info.pkid), "3");
                            }
                            FEE_APPROVAL_FLOWBLL fEE_APPROVAL_FLOWBLL = new FEE_APPROVAL_FLOWBLL();
                            // Written for every flag after the optional plan clearing.
                            fEE_APPROVAL_FLOWBLL.ApprovalFEE_APPROVAL_FLOWByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_10600"://合同
                        {
                            int num = 0;
                            // This inner try keeps a failure in the contract follow-ups away from
                            // the outer catch: the error is logged and the callback still returns
                            // true. Steps that completed before the failure are not reversed.
                            try
                            {
                                if (info.K2_Flag == "0")//打回时，清空计划
                                {
                                    // Type "0" is the contract plan type that
                                    // ApprovalContract_HYGH sums against USABLE_SUM, so a rejected
                                    // contract loses its split.
                                    new PLANBLL().RemovePLANByCID(int.Parse(info.pkid), "0");
                                }
                                INFOBLL iNFOBLL = new INFOBLL();
                                // Order is status write, ledger update through
                                // ApprovalContract_change, group push through ContractInfoToNcc,
                                // then the sync on approval. An exception at any step skips the
                                // steps after it.
                                iNFOBLL.ApprovalINFOByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                                num++;
                                //合同更新时更新合同台账
                                new K2Service().ApprovalContract_change(int.Parse(info.pkid));
                                num++;
                                //系统间接口 对集团推送
                                INFOEntity info_entity = new INFOBLL().GetINFOByCID(int.Parse(info.pkid));
                                ContractInfoToNcc(info_entity, info.K2_Flag);
                                //系统间接口 
                                if (info.K2_Flag == "2")
                                {
                                    // Only approvals reach the sync; the value passed is the
                                    // contract id from pkid, which SyncContractToZhaoCai hands
                                    // unchanged to GetInfo_ZCByID.
                                    SyncContractToZhaoCai(int.Parse(info.pkid));
                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog(typeof(CONTRACTService), "合同回写异常：" + ex.ToString());
                                break;
                            }
                            break;
                        }
                    case "IF_Cost_10700"://合同结算
                        {
                            SETTLEMENTBLL sETTLEMENTBLL = new SETTLEMENTBLL();
                            // The settlement status is written first for every flag; the detail
                            // updates, sync and price-difference plan below run only on approval
                            // with a non-empty payload.
                            sETTLEMENTBLL.ApprovalSETTLEMENTByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            if (info.K2_Flag.Equals("2") && !string.IsNullOrEmpty(info.MESSAGE))
                            {
                                // sett and lst are read before the payload updates below, so the
                                // price-difference amount is computed from the detail values as
                                // they stood before this callback wrote anything. A missing
                                // settlement makes sett null and the next line throws into the
                                // outer catch.
                                SETTLEMENTEntity sett = sETTLEMENTBLL.GetSETTLEMENTByID(int.Parse(info.pkid));
                                List<SETTLEMENT_CDETAILEntity2> lst = sETTLEMENTBLL.GetSettlementCdetailBySettlementId(sett.SETTLEMENT_ID.ToString());

                                string xmlStr = info.MESSAGE;
                                XmlDocument xdoc = new XmlDocument();
                                xdoc.XmlResolver = null;
                                xdoc.LoadXml(xmlStr);
                                SETTLEMENTEntity entity = new SETTLEMENTEntity();
                                List<SETTLEMENT_CDETAILEntity> list = new List<SETTLEMENT_CDETAILEntity>();
                                // XMLSerializeToDataContractEC fills entity and list from the
                                // payload. Each detail entity is written back by its own id, then
                                // the settlement's AUTHORIZE_SUM is replaced with the payload
                                // value.
                                CommonFunction.XMLSerializeToDataContractEC(xdoc, ref entity, ref list);
                                //进行更新
                                for (int i = 0; i < list.Count; i++)
                                {
                                    sETTLEMENTBLL.UpdateSETTLEMENTDETAILById(list[i]);
                                }
                                sETTLEMENTBLL.UpdateSETTLEMENTById(int.Parse(info.pkid), entity.AUTHORIZE_SUM);
                                // Here the value passed is the settlement id from pkid, whereas
                                // the 10600 case passes a contract id; GetInfo_ZCByID receives it
                                // as is.
                                SyncContractToZhaoCai(int.Parse(info.pkid));


                                // A price-difference pay plan is added only when the settlement
                                // has detail rows. PAY_SUM is the total AUTHORIZE_SUM minus the
                                // total USABLE_SUM of those rows, rounded to 2 places: authorised
                                // 105000.456 against usable 100000 gives 5000.46, and a smaller
                                // authorised total gives a negative PAY_SUM.
                                if (lst != null && lst.Count > 0)
                                {
                                    double authsum = lst.Sum(p => p.AUTHORIZE_SUM);
                                    double useSum = lst.Sum(p => p.USABLE_SUM);

                                    // PAY_DATE "00010101" and PAY_PERCENT 100 are constant for
                                    // this generated row; only CONTRACT_ID and PAY_SUM depend on
                                    // the settlement.
                                    PAY_PLANEntity pay = new PAY_PLANEntity
                                    {
                                        CONTRACT_ID = sett.CONTRACT_ID,
                                        REMARK = "结算金额价差",
                                        PAY_DATE = "00010101",
                                        PAY_PERCENT = 100,
                                        PAY_SUM = Math.Round(authsum - useSum, 2)
                                    };
                                    // Runs on each approved callback that carries a payload, so a
                                    // repeated callback for the same settlement adds another row.
                                    new PAY_PLANBLL().CreatePAY_PLAN(pay);
                                }

                            }
                            break;
                        }
                    case "IF_Cost_10800"://扣款单
                        {
                            WITHHOLDBLL wITHHOLDBLL = new WITHHOLDBLL();
                            // On approval with a payload the withhold type carried in the XML
                            // replaces the stored type before the status write, so the approved
                            // record holds the payload's type. Without a payload only the status
                            // changes.
                            if (info.K2_Flag.Equals("2") && !string.IsNullOrEmpty(info.MESSAGE))
                            {
                                string xmlStr = info.MESSAGE;
                                XmlDocument xdoc = new XmlDocument();
                                xdoc.XmlResolver = null;
                                xdoc.LoadXml(xmlStr);
                                WITHHOLDEntity entity = new WITHHOLDEntity();
                                CommonFunction.XMLSerializeToDataContractEC(xdoc, ref entity);
                                wITHHOLDBLL.UpdateWITHHOLDTYPEByID(int.Parse(info.pkid), entity.WITHHOLD_TYPE);//更改单据类型
                            }
                            // Written for every flag, after the optional type change.
                            wITHHOLDBLL.ApprovalWITHHOLDByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_10900"://请款单
                        {
                            // Inner try as in the contract case: failures in the request
                            // follow-ups are logged and the callback still returns true.
                            try
                            {
                                REQUESTPAYBLL requestPAYBLL = new REQUESTPAYBLL();
                                // The follow-ups run only when the status write reports a positive
                                // count. A count of 0 skips them silently and the callback returns
                                // true.
                                if (requestPAYBLL.ApprovalREQUESTPAYByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time) > 0)
                                {
                                    // reqpay is read after the status write and supplies
                                    // CONTRACT_ID, C_GUID, ISPURCHASE and OBJ_ID to the steps
                                    // below. A missing request makes it null and the next line
                                    // throws into the inner catch.
                                    REQUESTPAYEntity3 reqpay = new REQUESTPAYBLL().GetREQUESTINFOByID(info.pkid);
                                    //对应请款关联的扣款单失效
                                    new WITHHOLDBLL().ApprovalWITHHOLDByCID(reqpay.CONTRACT_ID, info.K2_Flag, DateTime.Now.ToString("yyyyMMddHHmmss"));
                                    //处理类型和金额
                                    if (info.K2_Flag == "2")//审核通过之后，处理请款单
                                    {
                                        // The payload decides how the subject fields are stored. A
                                        // non-empty SZ_TYPE writes type, names, supplier, tax
                                        // rate, tax amount and summary through UpdateByEC, each
                                        // optional field only when present. An empty SZ_TYPE falls
                                        // back to a lookup by SZ_CODE and OBJ_ID whose result is
                                        // written by display id.
                                        if (!string.IsNullOrEmpty(info.MESSAGE))
                                        {
                                            string xmlStr = info.MESSAGE;
                                            XmlDocument xdoc = new XmlDocument();
                                            xdoc.XmlResolver = null;
                                            xdoc.LoadXml(xmlStr);
                                            REQUESTPAYEntity3 entity = new REQUESTPAYEntity3();
                                            CommonFunction.XMLSerializeToDataContractEC(xdoc, ref entity);
                                            REQUESTPAYEntity req = new REQUESTPAYEntity();
                                            req.REQUESTPAY_ID = int.Parse(info.pkid);
                                            if (!string.IsNullOrEmpty(entity.SZ_TYPE))
                                            {
                                                req.SZ_TYPE = entity.SZ_TYPE;
                                                req.SZ_NAME = entity.SZ_NAME;
                                                // HS_TYPE governs both the type and, on the next
                                                // condition, the name, so HS_NAME is copied only
                                                // when HS_TYPE is present.
                                                if (!string.IsNullOrEmpty(entity.HS_TYPE))
                                                    req.HS_TYPE = entity.HS_TYPE;
                                                if (!string.IsNullOrEmpty(entity.HS_TYPE))
                                                    req.HS_NAME = entity.HS_NAME;
                                                if (!string.IsNullOrEmpty(entity.SUPPLY_SAP_ID))
                                                    req.SUPPLY_SAP_ID = entity.SUPPLY_SAP_ID;
                                                if (!string.IsNullOrEmpty(entity.TAXRATE))
                                                    req.TAXRATE = entity.TAXRATE;
                                                // A TAXAMOUNT of 0 counts as absent, so this path
                                                // never writes zero over a stored tax amount.
                                                if (entity.TAXAMOUNT != 0)
                                                    req.TAXAMOUNT = entity.TAXAMOUNT;
                                                if (!string.IsNullOrEmpty(entity.FKZY))
                                                {
                                                    req.FKZY = entity.FKZY;
                                                }
                                                new REQUESTPAYBLL().UpdateByEC(req);
                                            }
                                            else
                                            {
                                                //单元格没有保存进来，从科目表中取
                                                PROINFOEntity pEntity = new PROINFOBLL().GetInputInfoByID(entity.SZ_CODE, entity.OBJ_ID);
                                                // When the subject lookup finds nothing, no subject
                                                // update is made and the callback carries on with
                                                // the pushes below.
                                                if (pEntity != null)
                                                {
                                                    new REQUESTPAYBLL().UpdateSZCodeByRID(entity.REQUESTPAY_DISPLAY_ID, pEntity.NAME, pEntity.PID);

                                                }

                                            }
                                        }
                                        //推送对成本推送请款
                                        if (!string.IsNullOrEmpty(reqpay.C_GUID))
                                        {
                                            new K2Service().CostCallBack(reqpay.C_GUID);//NCC
                                        }
                                        //系统间接口 对集团推送
                                        if (!string.IsNullOrEmpty(reqpay.ISPURCHASE))//采购订单
                                        {
                                            new K2Service().NccCallBack(reqpay);
                                        }

                                        // The project record decides the payment-document push:
                                        // NCC_PAY "1" sends the request id to NccPayService. A
                                        // missing project makes objModel null and the check throws
                                        // into the inner catch after the earlier pushes have run.
                                        CostSys.Business.Entities.COST.OBJEntity objModel = new CostSys.Common.BLL.COST.OBJBLL().GetOBJByID(reqpay.OBJ_ID);
                                        if (objModel.NCC_PAY == "1")//NCC付款单
                                        {
                                            new K2Service().NccPayService(int.Parse(info.pkid));
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog(typeof(CONTRACTService), "请款回写异常：" + ex.ToString());
                                break;
                            }
                            break;
                        }
                    case "IF_Cost_11100"://薪资请款单
                        {
                            if (info.K2_Flag == "2")
                            {
                                // On approval the salary data is created from the request before
                                // the status write; other flags only update the status.
                                new REQUESTPAY_HRBLL().CreateXZInfo(int.Parse(info.pkid));//审核通过之后处理成本系统的薪资信息
                            }
                            REQUESTPAY_HRBLL rEQUESTPAY_HRBLL = new REQUESTPAY_HRBLL();
                            // Written for every flag, after the optional salary creation.
                            rEQUESTPAY_HRBLL.ApprovalREQUESTPAY_HRByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_11200"://周进度计划
                        {
                            WEEKPLANBLL wEEKPLANBLL = new WEEKPLANBLL();
                            // Only the status write is needed for the weekly plan.
                            wEEKPLANBLL.ApprovalWEEKPLANByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_11300"://目标成本
                        {
                            COST_TARGETBLL cOST_TARGETBLL = new COST_TARGETBLL();
                            // The status is written first; the target is then reloaded for its
                            // OBJ_ID and OPER_ID.
                            cOST_TARGETBLL.ApprovalCOST_TARGETByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            COST_TARGETEntity tEntity = cOST_TARGETBLL.GetCOST_TARGETByID(int.Parse(info.pkid));
                            string perror = "";
                            // The cost plan is regenerated from the target on every callback,
                            // whatever the flag. Any error text comes back in perror and is not
                            // examined; only an exception would reach the outer catch.
                            new COST_PLANBLL().CreateCost_planByOID(tEntity.OBJ_ID, tEntity.OPER_ID, ref perror);
                            break;
                        }
                    case "IF_Cost_11400"://成本调整
                        {
                            COST_TARGET_CHANGE_HORTBLL cOST_TARGET_CHANGE_HORTBLL = new COST_TARGET_CHANGE_HORTBLL();
                            // Only the status write is needed for a cost adjustment.
                            cOST_TARGET_CHANGE_HORTBLL.ApprovalCOST_TARGET_CHANGE_HORTByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_11600"://合约规划调整
                        {
                            COST_PLAN_CHANGE_HORTBLL plan = new COST_PLAN_CHANGE_HORTBLL();
                            // Only the status write is needed for a plan adjustment;
                            // ApprovalPlanChange takes the same id, flag and time as the other
                            // status writers.
                            plan.ApprovalPlanChange(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_11700"://价格方案
                        {
                            PRICEBLL pRICEBLL = new PRICEBLL();
                            // On approval the houses linked to this price plan have their status
                            // updated before the price plan's own status write.
                            if (info.K2_Flag == "2")
                            {
                                new HOUSESBLL().UpdateHousesStatusByPID(int.Parse(info.pkid));
                            }
                            // Written for every flag, after the optional houses update.
                            pRICEBLL.ApprovalPRICEByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_11800"://认购单
                        {
                            SUBSCRIPTIONBLL sUBSCRIPTIONBLL = new SUBSCRIPTIONBLL();
                            // The callback uses the ...ByID2 variant while the starter
                            // ApprovalSUBSCRIPTIONByID uses the plain method; the sign and return
                            // cases below follow the same split.
                            sUBSCRIPTIONBLL.ApprovalSUBSCRIPTIONByID2(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_11900"://签约单
                        {
                            SIGNBLL sIGNBLL = new SIGNBLL();
                            // ...ByID2 variant, as for subscriptions.
                            sIGNBLL.ApprovalSIGNByID2(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_12000"://退房
                        {
                            RETURNBLL rETURNBLL = new RETURNBLL();
                            // ...ByID2 variant, as for subscriptions.
                            rETURNBLL.ApprovalRETURNByID2(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_12200"://收款账号修改单
                        {
                            // On approval the account details are applied before the update
                            // document's own status write.
                            if (info.K2_Flag == "2")
                            {
                                //审核通过时，更新账户信息 2021年7月15日
                                new ACCOUNT_UPDATEBLL().UpdateK2Info(int.Parse(info.pkid));
                            }
                            ACCOUNT_UPDATEBLL aCCOUNT_UPDATEBLL = new ACCOUNT_UPDATEBLL();
                            // Written for every flag, after the optional account update.
                            aCCOUNT_UPDATEBLL.ApprovalACCOUNT_UPDATEByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_12300"://付款单
                        {
                            PAYBLL pAYBLL = new PAYBLL();
                            // Only the status write is needed for the payment document.
                            pAYBLL.ApprovalPAYByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_12400"://事项费用确认单（原签证确认）
                        {
                            CONTRACT_SXFYQRBLL cONTRACT_SXFYQRBLL = new CONTRACT_SXFYQRBLL();
                            // Only the status write is needed for the matter fee confirmation.
                            cONTRACT_SXFYQRBLL.ApprovalSXFYQRByID(int.Parse(info.pkid), info.K2_Flag, info.K2_Time);
                            break;
                        }
                    case "IF_Cost_12500"://业主联系函
                        {
                            // This case works on the CONTACT_RETURN row that ApprovalQRLXHByID
                            // created at launch, and makes no Approval...ByID status call.
                            // Approval with a payload stores the confirmation unit and attachments
                            // on that row; approval without a payload leaves it untouched; any
                            // other flag deletes it.
                            CONTACT_RETURNBLL cONTACT_RETURNBLL = new CONTACT_RETURNBLL();
                            if (info.K2_Flag == "2")
                            {
                                if (!string.IsNullOrEmpty(info.MESSAGE))
                                {
                                    XmlDocument xdoc = new XmlDocument();
                                    xdoc.XmlResolver = null;
                                    xdoc.LoadXml(info.MESSAGE);
                                    List<CONTACT_RETURN_FILEEntity> flst = new List<CONTACT_RETURN_FILEEntity>();

                                    // The qrzt text, when present, becomes CHANGE_UNIT below; a
                                    // missing node leaves it "".
                                    XmlNode xnodett = xdoc.SelectSingleNode("//qrzt");
                                    string addr = "";
                                    if (xnodett != null)
                                    {
                                        addr = xnodett.InnerText;
                                    }
                                    // Attachments are parsed exactly as in the 10200 case; each
                                    // nbqrfjbt element needs both filename and fileurl children or
                                    // the callback fails.
                                    XmlNodeList xnpcbarray = xdoc.SelectNodes("//nbqrfjbt");
                                    if (xnpcbarray != null)
                                    {
                                        foreach (XmlNode node in xnpcbarray)
                                        {
                                            XmlNode fname = node.SelectSingleNode("filename");
                                            XmlNode furl = node.SelectSingleNode("fileurl");
                                            flst.Add(new CONTACT_RETURN_FILEEntity
                                            {
                                                FILE_NAME = fname.InnerText,
                                                FILE_PATH = furl.InnerText
                                            });
                                        }
                                    }
                                    // CONTACT_ID is pkid, the same key ApprovalQRLXHByID used when
                                    // creating the row, so the update lands on that row.
                                    CONTACT_RETURNEntity conEntity = new CONTACT_RETURNEntity
                                    {
                                        CONTACT_ID = int.Parse(info.pkid),
                                        CHANGE_UNIT = addr,
                                        FILE_Lst = flst
                                    };
                                    cONTACT_RETURNBLL.UpdateCONTACT_RETURN(conEntity);
                                }
                            }
                            else
                            {
                                // Rejection deletes the pending row, which lets a new confirmation
                                // be launched later through ApprovalQRLXHByID.
                                cONTACT_RETURNBLL.DelCONTACT_RETURN(int.Parse(info.pkid));
                            }
                            break;
                        }
                    default:
                        // An unknown MethodCode matches nothing and still reports true to the
                        // caller.
                        break;
                }
                #endregion
                // true means the case finished, or its inner catch absorbed the error; only
                // exceptions outside the inner try blocks produce false.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                return false;
            }
        }

        /// <summary>
        /// 合同信息推送集团系统
        /// </summary>
        /// <param name="info_entity"></param>
        /// <param name="k2_flag"></param>
        private static void ContractInfoToNcc(INFOEntity info_entity, string k2_flag)
        {
            //系统间接口 对集团推送
            CostSys.Business.Entities.COST.OBJEntity objModel = new CostSys.Common.BLL.COST.OBJBLL().GetOBJByID(info_entity.OBJ_ID);
            // Both conditions are required: the contract's project has NCC_PAY "1" and the flag
            // passed in is "2". The callback passes its own flag; ApprovalContract_HYGH passes the
            // "2" it has just stored on direct approval.
            if (objModel.NCC_PAY == "1" && k2_flag == "2")
            {
                new K2Service().NccContractInfoService(info_entity.CONTRACT_ID);//NCC
            }
        }

        /// <summary>
        /// 启动工作流
        /// </summary>
        /// <param name="strID">单据ID</param>
        /// <param name="user_id">用户ID</param>
        /// <param name="menu_type">1:总部，0:项目</param>
        /// <param name="subType">单据类型</param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalByHYGH(int strID, int user_id, string menu_type, string subType)
        {
            // Each document type has a plain handler and a _BFJ handler. The plain one runs the
            // planning check; the _BFJ one forces GH_FLAG "3" and launches at once. An unknown
            // subType returns "-1" with no message and changes nothing.
            REQUESTQuery query = new REQUESTQuery();
            // The header is not checked at this level; each handler checks costHeader itself
            // before reading any data.
            switch (subType)
            {
                case "HT":
                    query = ApprovalContract_HYGH(strID, user_id, menu_type);
                    break;
                case "HT_BFJ":
                    query = ApprovalContract_BFJ(strID, user_id, menu_type);
                    break;
                case "YZLXH":
                    query = ApprovalContactFlow_HYGH(strID, user_id, menu_type);
                    break;
                case "YZLXH_BFJ":
                    query = ApprovalContactFlow_BFJ(strID, user_id, menu_type);
                    break;
                case "BGFYQR":
                    query = ApprovalFeeConfirmFlow_HYGH(strID, user_id, menu_type);
                    break;
                case "BGFYQR_BFJ":
                    query = ApprovalFeeConfirmFlow_BFJ(strID, user_id, menu_type);
                    break;
                case "HJFYSP":
                    query = ApprovalFeeApprovalFlow_HYGH(strID, user_id, menu_type);
                    break;
                case "HJFYSP_BFJ":
                    query = ApprovalFeeApprovalFlow_BFJ(strID, user_id, menu_type);
                    break;
                default:
                    query.resultCode = "-1";
                    break;
            }
            return query;
        }

        /// <summary>
        /// 合同
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="user_id"></param>
        /// <param name="menu_type">1:总部，0:项目</param>
        /// <returns></returns>
        private REQUESTQuery ApprovalContract_HYGH(int contract_id, int user_id, string menu_type)
        {
            // Returns "1" with the reloaded gh/k2 flags when the step succeeded, or when a launch
            // attempt returned "1". It returns "0" with a message when the plan split does not
            // match or the contract is already submitted, and "-1" on header failure or exception.
            // A failed launch passes through UpdateK2_FlagByID's result.
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL reqBLL = new REQUESTBLL();
            INFOBLL info_bll = new INFOBLL();
            PLANBLL planBLL = new PLANBLL();
            OBJBLL objBLL = new OBJBLL();
            ACCOUNT_FLOWBLL aflowBLL = new ACCOUNT_FLOWBLL();
            int num = 0; int num2 = 0;

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))//日志写入不影响
                {
                    query.resultCode = "-1";
                    query.resultMsg = error;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalContract_HYGH:传入参数contract_id=" + contract_id.ToString() + "&user_id=" + user_id.ToString());
                #region 流转前处理合同状态
                // The contract and project lookups are not null-checked; a missing record throws
                // and the catch returns "-1".
                INFOEntity info_entity = info_bll.GetINFOByCID(contract_id);
                OBJEntity obj_entity = objBLL.GetOBJByID(info_entity.OBJ_ID);
                // b_startk2 decides whether UpdateK2_FlagByID is called below. b_startrtx decides
                // whether the contract's REQUEST row of type "0" is marked STATE "2" after a
                // successful launch. Only the no-planning path clears b_startrtx.
                bool b_startk2 = false;//合同是否启动k2
                bool b_startrtx = true;//合同是否启动rtx
                // GH_FLAG "0" is the first submission. With planning enabled on the project the
                // contract moves to "1" and nothing is launched; the caller gets "1" with the new
                // flags and must split the amount and submit again. Without planning the contract
                // jumps to "3" and the workflow starts on this call.
                if (info_entity.GH_FLAG == "0")//待提交
                {
                    if (obj_entity.ENABLE_PLAN == "1")//合约规划
                    {
                        info_entity.GH_FLAG = "1";
                        info_bll.UpdateINFO(info_entity, ref num);
                    }
                    else//无合约规划
                    {
                        info_entity.GH_FLAG = "3";//直接走完
                        info_bll.UpdateINFO(info_entity, ref num);
                        b_startk2 = true;
                        b_startrtx = false;
                    }
                }
                else if (info_entity.GH_FLAG == "1")//合约规划提交
                {
                    // GH_FLAG "1": the split must equal the contract amount. The type "0" plan
                    // total plus the intermediary account total, rounded to 2 places, must equal
                    // USABLE_SUM exactly. Plans 80000 with accounts 19999.999 round to 100000.00
                    // and pass against 100000, while 80000 with 19999.99 gives 99999.99 and is
                    // refused.
                    double schemesum = planBLL.GetPLANSUMByCID(contract_id, "0");
                    // No-contract items (NO_CONTRACT_FLAG "1") look up intermediary accounts with
                    // type "4", all other contracts with "0".
                    string check_no_contract_flag = info_entity.NO_CONTRACT_FLAG == "1" ? "4" : "0";//无合同类 类型 不一致 退款类型为4无合同退款
                    double midAccountSum = aflowBLL.GetMidAccountSumByCID(contract_id, check_no_contract_flag, info_entity.OBJ_ID);//报批结算中介合同 available_sum 类型为4
                    LogHelper.WriteLog(typeof(BASService), schemesum.ToString() + midAccountSum.ToString() + info_entity.USABLE_SUM.ToString());
                    if (Math.Round(schemesum + midAccountSum, 2) == info_entity.USABLE_SUM)//金额与合约规划拆分一致
                    {
                        info_entity.GH_FLAG = "2";
                        // A contract already approved (K2_FLAG "2") gets GH_FLAG "2" through two
                        // saves, first with K2_FLAG "6" and then with "2". No workflow is
                        // launched, and the caller receives "1" with the stored flags.
                        if (info_entity.K2_FLAG == "2")//一级审核，直接进入第二步骤
                        {
                            info_entity.K2_FLAG = "6";//已删除
                            info_bll.UpdateINFO(info_entity, ref num);
                            info_entity.K2_FLAG = "2";//通过
                            info_bll.UpdateINFO(info_entity, ref num);
                        }
                        else
                        {
                            // Otherwise GH_FLAG "2" is saved and the workflow is launched below.
                            info_bll.UpdateINFO(info_entity, ref num);
                            b_startk2 = true;
                        }
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据存在金额尚未拆分，无法提交！";
                        return query;
                    }
                }
                else//暂存
                {
                    // Any other GH_FLAG reaches this branch. Only K2_FLAG "0" may continue; any
                    // other K2 flag reports that the document is already under review, and nothing
                    // is written.
                    if (info_entity.K2_FLAG == "0")//申请暂存
                    {
                        // Head office (menu_type "1"): a contract with EFT_FLAG or REFUND_FLAG "1"
                        // is approved directly with K2_FLAG "2" and pushed through
                        // ContractInfoToNcc, with no workflow. Otherwise the workflow starts.
                        if (menu_type == "1")//总部
                        {
                            //存在报批流程
                            if (info_entity.EFT_FLAG == "1" || info_entity.REFUND_FLAG == "1")
                            {
                                //报批启动，合同直接审核通过，本身不再走流程
                                info_entity.K2_FLAG = "2";
                                info_bll.UpdateINFO(info_entity, ref num);
                                ContractInfoToNcc(info_entity, info_entity.K2_FLAG);
                                b_startk2 = false;
                            }
                            else
                            {
                                b_startk2 = true;
                            }
                        }
                        else//项目
                        {
                            // Project side: a no-contract item whose CREATE_K2_FLAG is not "1" is
                            // approved directly and pushed in the same way. Any other contract
                            // starts the workflow.
                            if (info_entity.NO_CONTRACT_FLAG == "1" && info_entity.CREATE_K2_FLAG != "1")//无合同类
                            {
                                info_entity.K2_FLAG = "2";
                                info_bll.UpdateINFO(info_entity, ref num);
                                ContractInfoToNcc(info_entity, info_entity.K2_FLAG);
                                b_startk2 = false;
                            }
                            else
                            {
                                b_startk2 = true;
                            }
                        }
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据已提交审核！";
                        return query;
                    }
                }
                #endregion

                // Launch path. An alert is attempted first through SendMessage_new and logged when
                // it returns true; its result does not affect whether the launch goes ahead.
                if (b_startk2)//合同启动K20步骤
                {
                    //发送警示
                    if (info_entity != null)
                    {
                        string terror = string.Empty;
                        if (new K2Service().SendMessage_new(info_entity.OBJ_ID, contract_id, ref terror))
                            LogHelper.WriteLog(typeof(BASService), $"发送合同预警:传入参数contract_id={contract_id.ToString()}；报警信息:{terror}");
                    }
                    #region 状态修改
                    // UpdateK2_FlagByID validates the header again and refuses a contract whose K2
                    // flag is already above 0. Otherwise it launches with method code
                    // IF_Cost_10600 through ApprovalCONTRACTByID; its query becomes this method's
                    // result.
                    query = UpdateK2_FlagByID("HT", "contract_info", "contract_id", info_entity.CONTRACT_ID.ToString());
                    if (query.resultCode == "1")
                    {
                        // Only after a successful launch, and only on the planning paths, is the
                        // REQUEST row of type "0" marked STATE "2" with the current time. A
                        // missing row is skipped.
                        if (b_startrtx)
                        {
                            REQUESTBLL rbll = new REQUESTBLL();
                            REQUESTEntity entity = new REQUESTEntity();
                            entity = rbll.GetREQUESTByRID(info_entity.CONTRACT_ID, "0");//0：普通合同
                            if (entity != null)
                            {
                                entity.STATE = "2";
                                entity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                                rbll.UpdateREQUEST(entity, ref num2);
                            }
                        }
                    }
                    #endregion

                    // Flags are reloaded from storage so the caller sees what the starter wrote,
                    // not this method's local copy.
                    info_entity = info_bll.GetINFOByCID(contract_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
                else
                {
                    // This branch covers paths that changed state without launching: the planning
                    // stage entered, the flag toggle, or a direct approval. It reports success
                    // with the stored flags.
                    query.resultCode = "1";
                    query.resultMsg = "";

                    info_entity = info_bll.GetINFOByCID(contract_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
            }
            catch (Exception ex)
            {
                // Exceptions here come from this method's own lookups and updates, because
                // UpdateK2_FlagByID catches its own. Saves already made, such as the GH_FLAG
                // change, stay in place.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }
        }

        /// <summary>
        /// 合同报批接口
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="user_id"></param>
        /// <param name="menu_type">1:总部，0:项目</param>
        /// <returns></returns>
        private REQUESTQuery ApprovalContract_BFJ(int contract_id, int user_id, string menu_type)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL reqBLL = new REQUESTBLL();
            INFOBLL info_bll = new INFOBLL();
            PLANBLL planBLL = new PLANBLL();
            OBJBLL objBLL = new OBJBLL();
            CONTACT_FLOWBLL cf_info_bll = new CONTACT_FLOWBLL();
            FEE_CONFIRM_FLOWBLL fc_flow_bll = new FEE_CONFIRM_FLOWBLL();
            ACCOUNT_FLOWBLL aflowBLL = new ACCOUNT_FLOWBLL();
            int num = 0;
            int num2 = 0;

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))//日志写入不影响
                {
                    query.resultCode = "-1";
                    query.resultMsg = error;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitContract_BFJ:传入参数contract_id=" + contract_id.ToString() + "&user_id=" + user_id.ToString());
                #region 流转前处理合同状态
                // There is no planning check here. GH_FLAG is set to "3" and saved before anything
                // looks at K2_FLAG, so a contract already in review still gets that save and then
                // has its launch refused by UpdateK2_FlagByID with "0".
                INFOEntity info_entity = info_bll.GetINFOByCID(contract_id);
                OBJEntity obj_entity = objBLL.GetOBJByID(info_entity.OBJ_ID);
                bool b_startk2 = false;//合同是否启动k2
                bool b_startrtx = true;//合同是否启动rtx
                info_entity.GH_FLAG = "3";//报批走完Rtx/Erp
                info_bll.UpdateINFO(info_entity, ref num);
                b_startk2 = true;
                b_startrtx = false;

                #endregion

                if (b_startk2)//合同启动K20步骤
                {
                    //发送警示
                    INFOEntity info_K2 = new INFOBLL().GetINFOByCID(contract_id);
                    if (info_K2 != null)
                    {
                        string terror = string.Empty;
                        if (new K2Service().SendMessage_new(info_K2.OBJ_ID, contract_id, ref terror))
                            LogHelper.WriteLog(typeof(BASService), $"发送合同预警:传入参数contract_id={contract_id.ToString()}；报警信息:{terror}");
                    }
                    #region 状态修改
                    // Same launch as the plain handler: code IF_Cost_10600 through
                    // ApprovalCONTRACTByID.
                    query = UpdateK2_FlagByID("HT", "contract_info", "contract_id", info_entity.CONTRACT_ID.ToString());
                    // Here the type "0" REQUEST row is marked after any successful launch, since
                    // this path does not consult b_startrtx.
                    if (query.resultCode == "1")
                    {
                        REQUESTBLL rbll = new REQUESTBLL();
                        REQUESTEntity entity = new REQUESTEntity();
                        entity = rbll.GetREQUESTByRID(info_entity.CONTRACT_ID, "0");//0：普通合同
                        if (entity != null)
                        {
                            entity.STATE = "2";
                            entity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                            rbll.UpdateREQUEST(entity, ref num2);
                        }
                    }
                    #endregion

                    // Flags are reloaded after the launch for the caller.
                    info_entity = info_bll.GetINFOByCID(contract_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
                else
                {
                    query.resultCode = "1";
                    query.resultMsg = "";

                    info_entity = info_bll.GetINFOByCID(contract_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookups or the GH_FLAG save return "-1"; the save may
                // already have happened.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }
        }

        /// <summary>
        /// 启动业主联系函
        /// </summary>
        /// <param name="contact_id"></param>
        /// <param name="user_id"></param>
        /// <param name="menu_type">1:总部，0:项目</param>
        /// <returns></returns>
        private REQUESTQuery ApprovalContactFlow_HYGH(int contact_id, int user_id, string menu_type)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL reqBLL = new REQUESTBLL();
            CONTACT_FLOWBLL info_bll = new CONTACT_FLOWBLL();
            PLANBLL planBLL = new PLANBLL();
            OBJBLL objBLL = new OBJBLL();
            int num = 0;
            int num2 = 0;

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    query.resultCode = "-1";
                    query.resultMsg = error;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitContactFlow:传入参数contact_id=" + contact_id.ToString() + "&user_id=" + user_id.ToString());
                #region 流转前处理合同状态
                // Same state machine as ApprovalContract_HYGH applied to a contact flow, with plan
                // type "1" and ACCEPT_SUM as the amount to match. The stored-state branch has no
                // head office or project split: K2_FLAG "0" always launches, and any other flag is
                // refused.
                CONTACT_FLOWEntity info_entity = info_bll.GetCONTACT_FLOWByID(contact_id);
                OBJEntity obj_entity = objBLL.GetOBJByID(info_entity.OBJ_ID);
                bool b_startk2 = false;//合同是否启动k2
                bool b_startrtx = true;//合同是否启动rtx
                if (info_entity.GH_FLAG == "0")//待提交
                {
                    if (obj_entity.ENABLE_PLAN == "1")//合约规划
                    {
                        info_entity.GH_FLAG = "1";
                        info_bll.UpdateCONTACT_FLOW(info_entity, ref num);
                    }
                    else//无合约规划
                    {
                        info_entity.GH_FLAG = "3";//直接走完
                        info_bll.UpdateCONTACT_FLOW(info_entity, ref num);
                        b_startk2 = true;
                        b_startrtx = false;
                    }
                }
                else if (info_entity.GH_FLAG == "1")//合约规划提交
                {
                    double schemesum = planBLL.GetPLANSUMByCID(contact_id, "1");
                    // Intermediary accounts use type "1". The sum with the type "1" plan total
                    // must equal ACCEPT_SUM after rounding to 2 places: plans 3000 with accounts
                    // 2000.004 round to 5000.00 and pass against 5000.
                    double midAccountSum = new ACCOUNT_FLOWBLL().GetMidAccountSumByCID(contact_id, "1", info_entity.OBJ_ID);
                    if (Math.Round(schemesum + midAccountSum, 2) == info_entity.ACCEPT_SUM)//金额与合约规划拆分一致
                    {
                        info_entity.GH_FLAG = "2";
                        if (info_entity.K2_FLAG == "2")//一级审核，直接进入第二步骤
                        {
                            // An already approved contact gets GH_FLAG "2" through two saves, with
                            // K2_FLAG "6" and then "2", and no launch.
                            info_entity.K2_FLAG = "6";//已删除
                            info_bll.UpdateCONTACT_FLOW(info_entity, ref num);
                            info_entity.K2_FLAG = "2";//通过
                            info_bll.UpdateCONTACT_FLOW(info_entity, ref num);
                        }
                        else
                        {
                            info_bll.UpdateCONTACT_FLOW(info_entity, ref num);
                            b_startk2 = true;
                        }
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据存在金额尚未拆分，无法提交！";
                        return query;
                    }
                }
                else//暂存
                {
                    if (info_entity.K2_FLAG == "0")
                    {
                        b_startk2 = true;
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据已提交审核！";
                        return query;
                    }
                }
                #endregion
                //启动流程
                if (b_startk2)//合同启动K20步骤
                {
                    //发送警示
                    CONTACT_FLOWEntity cflow = new CONTACT_FLOWBLL().GetCONTACT_FLOWByID(contact_id);
                    if (cflow != null)
                    {
                        string terror = string.Empty;
                        if (new K2Service().SendMessage_new(cflow.OBJ_ID, contact_id, ref terror))
                            LogHelper.WriteLog(typeof(BASService), $"发送业主联系函预警:传入参数contact_id={contact_id.ToString()}；报警信息:{terror}");
                    }
                    #region 状态修改
                    // k2Type "YZLXH" launches IF_Cost_10200 through ApprovalCONTACTByID; on
                    // rejection the callback for that code clears the type "1" plans checked
                    // above.
                    query = UpdateK2_FlagByID("YZLXH", "contract_contact_flow", "contact_id", info_entity.CONTACT_ID.ToString());
                    if (query.resultCode == "1")
                    {
                        if (b_startrtx)
                        {
                            REQUESTBLL rbll = new REQUESTBLL();
                            REQUESTEntity entity = new REQUESTEntity();
                            // The contact's REQUEST row of type "1" is marked STATE "2" only on
                            // the planning paths after a successful launch.
                            entity = rbll.GetREQUESTByRID(info_entity.CONTACT_ID, "1");//1：业主联系函
                            if (entity != null)
                            {
                                entity.STATE = "2";
                                entity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                                rbll.UpdateREQUEST(entity, ref num2);
                            }
                        }
                        //这里不需要与合同同步
                    }
                    #endregion

                    // Flags are reloaded so the caller sees the stored state after the launch.
                    info_entity = info_bll.GetCONTACT_FLOWByID(contact_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;

                }
                else
                {
                    query.resultCode = "1";
                    query.resultMsg = "";

                    info_entity = info_bll.GetCONTACT_FLOWByID(contact_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;

                }
            }
            catch (Exception ex)
            {
                // Any exception returns "-1"; saves already made stay in place.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }

        }

        /// <summary>
        /// 业主联系函报批接口
        /// </summary>
        /// <param name="contact_id"></param>
        /// <param name="user_id"></param>
        /// <param name="menu_type">1:总部，0:项目</param>
        /// <returns></returns>
        private REQUESTQuery ApprovalContactFlow_BFJ(int contact_id, int user_id, string menu_type)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL reqBLL = new REQUESTBLL();
            CONTACT_FLOWBLL info_bll = new CONTACT_FLOWBLL();
            PLANBLL planBLL = new PLANBLL();
            OBJBLL objBLL = new OBJBLL();
            int num = 0;
            int num2 = 0;

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    query.resultCode = "-1";
                    query.resultMsg = error;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitContactFlow_BFJ:传入参数contact_id=" + contact_id.ToString() + "&user_id=" + user_id.ToString());
                #region 流转前处理合同状态
                // Forces GH_FLAG "3" and launches without a plan check. The save happens before
                // the launch, so a contact already in review is saved and then refused with "0".
                CONTACT_FLOWEntity info_entity = info_bll.GetCONTACT_FLOWByID(contact_id);
                OBJEntity obj_entity = objBLL.GetOBJByID(info_entity.OBJ_ID);
                bool b_startk2 = false;//合同是否启动k2
                bool b_startrtx = true;//合同是否启动rtx
                //默认流程走完，报批
                info_entity.GH_FLAG = "3";//报批走完Rtx/Erp
                info_bll.UpdateCONTACT_FLOW(info_entity, ref num);
                b_startk2 = true;
                b_startrtx = false;
                #endregion
                //启动flow流程
                if (b_startk2)//合同启动K20步骤
                {
                    //发送警示
                    CONTACT_FLOWEntity cflow = new CONTACT_FLOWBLL().GetCONTACT_FLOWByID(contact_id);
                    if (cflow != null)
                    {
                        string terror = string.Empty;
                        if (new K2Service().SendMessage_new(cflow.OBJ_ID, contact_id, ref terror))
                            LogHelper.WriteLog(typeof(BASService), $"发送业主联系函预警:传入参数contact_id={contact_id.ToString()}；报警信息:{terror}");
                    }
                    #region 状态修改
                    // Same launch as the plain contact handler: code IF_Cost_10200.
                    query = UpdateK2_FlagByID("YZLXH", "contract_contact_flow", "contact_id", info_entity.CONTACT_ID.ToString());
                    if (query.resultCode == "1")
                    {
                        REQUESTBLL rbll = new REQUESTBLL();
                        REQUESTEntity entity = new REQUESTEntity();
                        // The type "1" REQUEST row is marked after any successful launch on this
                        // path.
                        entity = rbll.GetREQUESTByRID(info_entity.CONTACT_ID, "1");
                        if (entity != null)
                        {
                            entity.STATE = "2";
                            entity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                            rbll.UpdateREQUEST(entity, ref num2);
                        }
                        //这里不需要与合同同步
                    }
                    #endregion

                    info_entity = info_bll.GetCONTACT_FLOWByID(contact_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;

                }
                else
                {
                    query.resultCode = "1";
                    query.resultMsg = "";

                    info_entity = info_bll.GetCONTACT_FLOWByID(contact_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;

                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookups or the GH_FLAG save return "-1".
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }

        }

        /// <summary>
        /// 变更签证/费用确认单启动工作流 V2 2023年03月01日
        /// </summary>
        /// <param name="fee_confirm_id">费用确认单ID</param>
        /// <param name="user_id">用户ID</param>
        /// <param name="menu_type">1:总部，0:项目</param>
        /// <returns></returns>
        private REQUESTQuery ApprovalFeeConfirmFlow_HYGH(int fee_confirm_id, int user_id, string menu_type)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL reqBLL = new REQUESTBLL();
            FEE_CONFIRM_FLOWBLL info_bll = new FEE_CONFIRM_FLOWBLL();
            PLANBLL planBLL = new PLANBLL();
            OBJBLL objBLL = new OBJBLL();
            int num = 0;
            int num2 = 0;

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    query.resultCode = "-1";
                    query.resultMsg = error;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitFeeConfirmFlow:传入参数fee_confirm_id=" + fee_confirm_id.ToString() + "&user_id=" + user_id.ToString());
                #region 流转前处理合同状态
                // Same state machine for a fee confirmation, with plan type "2" and CONFIRM_FEE as
                // the amount the split must reach. The stored-state branch launches only from
                // K2_FLAG "0".
                FEE_CONFIRM_FLOWEntity info_entity = info_bll.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                OBJEntity obj_entity = objBLL.GetOBJByID(info_entity.OBJ_ID);
                bool b_startk2 = false;//合同是否启动k2
                bool b_startrtx = true;//合同是否启动rtx
                if (info_entity.GH_FLAG == "0")//待提交
                {
                    if (obj_entity.ENABLE_PLAN == "1")//合约规划
                    {
                        info_entity.GH_FLAG = "1";
                        info_bll.UpdateFEE_CONFIRM_FLOW(info_entity, ref num);
                    }
                    else//无合约规划
                    {
                        info_entity.GH_FLAG = "3";//直接走完
                        info_bll.UpdateFEE_CONFIRM_FLOW(info_entity, ref num);
                        b_startk2 = true;
                        b_startrtx = false;
                    }
                }
                else if (info_entity.GH_FLAG == "1")//合约规划提交
                {
                    // Plans and intermediary accounts of type "2", summed and rounded to 2 places,
                    // must equal CONFIRM_FEE exactly: 1500 plus 500 passes against 2000, and 1500
                    // plus 499.99 is refused.
                    double schemesum = planBLL.GetPLANSUMByCID(fee_confirm_id, "2");
                    double midAccountSum = new ACCOUNT_FLOWBLL().GetMidAccountSumByCID(fee_confirm_id, "2", info_entity.OBJ_ID);
                    if (Math.Round(schemesum + midAccountSum, 2) == info_entity.CONFIRM_FEE)//金额与合约规划拆分一致
                    {
                        info_entity.GH_FLAG = "2";
                        if (info_entity.K2_FLAG == "2")//一级审核，直接进入第二步骤
                        {
                            // An already approved confirmation gets GH_FLAG "2" through two saves,
                            // with K2_FLAG "6" and then "2", and no launch.
                            info_entity.K2_FLAG = "6";//已删除
                            info_bll.UpdateFEE_CONFIRM_FLOW(info_entity, ref num);
                            info_entity.K2_FLAG = "2";//通过
                            info_bll.UpdateFEE_CONFIRM_FLOW(info_entity, ref num);
                        }
                        else
                        {
                            info_bll.UpdateFEE_CONFIRM_FLOW(info_entity, ref num);
                            b_startk2 = true;
                        }
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据存在金额尚未拆分，无法提交！";
                        return query;
                    }
                }
                else//暂存
                {
                    if (info_entity.K2_FLAG == "0")
                    {
                        b_startk2 = true;
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据已提交审核！";
                        return query;
                    }
                }
                #endregion

                if (b_startk2)//合同启动K20步骤
                {
                    //发送警示
                    FEE_CONFIRM_FLOWEntity flow = new FEE_CONFIRM_FLOWBLL().GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    if (flow != null)
                    {
                        string terror = string.Empty;
                        //发送预警信息
                        if (new K2Service().SendMessage_new(flow.OBJ_ID, fee_confirm_id, ref terror))
                            LogHelper.WriteLog(typeof(BASService), $"发送费用确认单预警:传入参数fee_confirm_id={fee_confirm_id.ToString()}；报警信息:{terror}");
                    }
                    #region 状态修改
                    // "BGFYQR" launches IF_Cost_10400 through ApprovalSubmitFEE_CONFIRM_FLOWByID,
                    // which sends the confirmation details and its type "2" plan rows.
                    query = UpdateK2_FlagByID("BGFYQR", "contract_fee_confirm_flow", "fee_confirm_id", info_entity.FEE_CONFIRM_ID.ToString());
                    if (query.resultCode == "1")
                    {
                        if (b_startrtx)
                        {
                            REQUESTBLL rbll = new REQUESTBLL();
                            REQUESTEntity entity = new REQUESTEntity();
                            // The type "2" REQUEST row is marked only on the planning paths after
                            // a successful launch.
                            entity = rbll.GetREQUESTByRID(info_entity.FEE_CONFIRM_ID, "2");//2:费用确认单
                            if (entity != null)
                            {
                                entity.STATE = "2";
                                entity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                                rbll.UpdateREQUEST(entity, ref num2);
                            }
                        }
                        //这里不需要与合同同步
                    }
                    #endregion

                    // Flags are reloaded for the caller after the launch.
                    info_entity = info_bll.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
                else
                {
                    query.resultCode = "1";
                    query.resultMsg = "";

                    info_entity = info_bll.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
            }
            catch (Exception ex)
            {
                // Any exception returns "-1"; saves already made stay in place.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }
        }

        /// <summary>
        /// 变更签证/费用确认单流程报批接口
        /// 更新单据状态，启动相应工作流
        /// </summary>
        /// <param name="fee_confirm_id">费用确认单ID</param>
        /// <param name="user_id">用户ID</param>
        /// <param name="menu_type">1:总部，0:项目</param>
        /// <returns></returns>
        private REQUESTQuery ApprovalFeeConfirmFlow_BFJ(int fee_confirm_id, int user_id, string menu_type)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL reqBLL = new REQUESTBLL();
            FEE_CONFIRM_FLOWBLL info_bll = new FEE_CONFIRM_FLOWBLL();
            PLANBLL planBLL = new PLANBLL();
            OBJBLL objBLL = new OBJBLL();
            int num = 0;
            int num2 = 0;

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    query.resultCode = "-1";
                    query.resultMsg = error;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitFeeConfirmFlow_BFJ:传入参数fee_confirm_id=" + fee_confirm_id.ToString() + "&user_id=" + user_id.ToString());
                #region 流转前处理合同状态
                // No plan check: GH_FLAG "3" is saved and the launch is attempted.
                // UpdateK2_FlagByID still refuses a confirmation whose K2 flag is above 0.
                FEE_CONFIRM_FLOWEntity info_entity = info_bll.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                OBJEntity obj_entity = objBLL.GetOBJByID(info_entity.OBJ_ID);
                bool b_startk2 = false;//合同是否启动k2
                bool b_startrtx = true;//合同是否启动rtx
                info_entity.GH_FLAG = "3";//报批走完Rtx/Erp
                info_bll.UpdateFEE_CONFIRM_FLOW(info_entity, ref num);
                b_startk2 = true;
                b_startrtx = false;
                #endregion

                if (b_startk2)//合同启动K20步骤
                {
                    //发送警示
                    FEE_CONFIRM_FLOWEntity flow = new FEE_CONFIRM_FLOWBLL().GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    if (flow != null)
                    {
                        string terror = string.Empty;
                        //发送预警信息
                        if (new K2Service().SendMessage_new(flow.OBJ_ID, fee_confirm_id, ref terror))
                            LogHelper.WriteLog(typeof(BASService), $"发送费用确认单预警:传入参数fee_confirm_id={fee_confirm_id.ToString()}；报警信息:{terror}");
                    }
                    #region 状态修改
                    // Same launch code IF_Cost_10400 as the plain handler.
                    query = UpdateK2_FlagByID("BGFYQR", "contract_fee_confirm_flow", "fee_confirm_id", info_entity.FEE_CONFIRM_ID.ToString());
                    if (query.resultCode == "1")
                    {
                        REQUESTBLL rbll = new REQUESTBLL();
                        REQUESTEntity entity = new REQUESTEntity();
                        // The type "2" REQUEST row is marked after any successful launch here.
                        entity = rbll.GetREQUESTByRID(info_entity.FEE_CONFIRM_ID, "2");//2:费用确认单
                        if (entity != null)
                        {
                            entity.STATE = "2";
                            entity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                            rbll.UpdateREQUEST(entity, ref num2);
                        }
                    }
                    #endregion

                    info_entity = info_bll.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
                else
                {
                    query.resultCode = "1";
                    query.resultMsg = "";

                    info_entity = info_bll.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookups or the save return "-1".
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }
        }

        /// <summary>
        /// 项目核价费用审批单 V2 2023年03月01日
        /// </summary>
        /// <param name="fee_approval_id"></param>
        /// <param name="user_id"></param>
        /// <param name="menu_type"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalFeeApprovalFlow_HYGH(int fee_approval_id, int user_id, string menu_type)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL reqBLL = new REQUESTBLL();
            FEE_APPROVAL_FLOWBLL info_bll = new FEE_APPROVAL_FLOWBLL();
            PLANBLL planBLL = new PLANBLL();
            OBJBLL objBLL = new OBJBLL();
            int num = 0;
            int num2 = 0;

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    query.resultCode = "-1";
                    query.resultMsg = error;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitContactFlow:传入参数fee_approval_id=" + fee_approval_id.ToString() + "&user_id=" + user_id.ToString());
                #region 流转前处理合同状态
                // Same state machine for a price-check fee approval, with plan type "3". The
                // amount to match is the difference between CONFIRM_FEE and HT_FEE rather than a
                // single field.
                FEE_APPROVAL_FLOWEntity info_entity = info_bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                OBJEntity obj_entity = objBLL.GetOBJByID(info_entity.OBJ_ID);
                // As in the other handlers, b_startk2 gates the launch and b_startrtx gates the
                // REQUEST row update; only the no-planning path clears b_startrtx.
                bool b_startk2 = false;
                //合同是否启动k2
                bool b_startrtx = true;
                if (info_entity.GH_FLAG == "0")//待提交
                {
                    if (obj_entity.ENABLE_PLAN == "1")//合约规划
                    {
                        info_entity.GH_FLAG = "1";
                        info_bll.UpdateFEE_APPROVAL_FLOW(info_entity, ref num);
                    }
                    else//无合约规划
                    {
                        info_entity.GH_FLAG = "3";//直接走完
                        info_bll.UpdateFEE_APPROVAL_FLOW(info_entity, ref num);
                        b_startk2 = true;
                        b_startrtx = false;
                    }
                }
                else if (info_entity.GH_FLAG == "1")//合约规划
                {
                    // Plans and intermediary accounts of type "3" are summed for the comparison
                    // below.
                    double schemesum = planBLL.GetPLANSUMByCID(fee_approval_id, "3");

                    double midAccountSum = new ACCOUNT_FLOWBLL().GetMidAccountSumByCID(fee_approval_id, "3", info_entity.OBJ_ID);

                    // Both sides are rounded to 2 places before the exact comparison. CONFIRM_FEE
                    // 12000 and HT_FEE 10000 need plans plus accounts totalling 2000.00; 1999.994
                    // rounds to 1999.99 and is refused.
                    if (Math.Round(schemesum + midAccountSum, 2) == Math.Round(info_entity.CONFIRM_FEE - info_entity.HT_FEE, 2))//金额与合约规划拆分一致
                    {
                        info_entity.GH_FLAG = "2";
                        if (info_entity.K2_FLAG == "2")//一级审核，直接进入第二步骤
                        {
                            // An already approved approval document gets GH_FLAG "2" through two
                            // saves, with K2_FLAG "6" and then "2", and no launch.
                            info_entity.K2_FLAG = "6";//已删除
                            info_bll.UpdateFEE_APPROVAL_FLOW(info_entity, ref num);
                            info_entity.K2_FLAG = "2";//通过
                            info_bll.UpdateFEE_APPROVAL_FLOW(info_entity, ref num);
                        }
                        else
                        {
                            info_bll.UpdateFEE_APPROVAL_FLOW(info_entity, ref num);
                            b_startk2 = true;
                        }
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据存在金额尚未拆分，无法提交！";
                        return query;
                    }
                }
                else//暂存
                {
                    if (info_entity.K2_FLAG == "0")
                    {
                        b_startk2 = true;
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据已提交审核！";
                        return query;
                    }
                }
                #endregion

                if (b_startk2)//合同启动K20步骤
                {
                    //发送警示
                    FEE_APPROVAL_FLOWEntity flow = new FEE_APPROVAL_FLOWBLL().GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    if (flow != null)
                    {
                        string terror = string.Empty;
                        if (new K2Service().SendMessage_new(flow.OBJ_ID, fee_approval_id, ref terror))
                            LogHelper.WriteLog(typeof(BASService), $"发送核价费用单预警:传入参数fee_approval_id={fee_approval_id.ToString()}；报警信息:{terror}");
                    }
                    #region 状态修改
                    // "HJFYSP" launches IF_Cost_10500 through ApprovalFEE_APPROVAL_FLOWByID; on
                    // rejection the callback for that code clears the type "3" plans.
                    query = UpdateK2_FlagByID("HJFYSP", "contract_fee_approval_flow", "fee_approval_id", info_entity.FEE_APPROVAL_ID.ToString());
                    if (query.resultCode == "1")
                    {
                        if (b_startrtx)
                        {
                            REQUESTBLL rbll = new REQUESTBLL();
                            REQUESTEntity entity = new REQUESTEntity();
                            // The type "3" REQUEST row is marked only on the planning paths after
                            // a successful launch.
                            entity = rbll.GetREQUESTByRID(info_entity.FEE_APPROVAL_ID, "3");//3:核价费用审批单
                            if (entity != null)
                            {
                                entity.STATE = "2";
                                entity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                                rbll.UpdateREQUEST(entity, ref num2);
                            }
                        }
                        //这里不需要与合同同步
                    }
                    #endregion

                    // Flags are reloaded for the caller after the launch.
                    info_entity = info_bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;

                }
                else
                {
                    query.resultCode = "1";
                    query.resultMsg = "";

                    info_entity = info_bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;

                }
            }
            catch (Exception ex)
            {
                // Any exception returns "-1"; saves already made stay in place.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }

        }

        /// <summary>
        /// 项目核价费用审批单报批接口
        /// 更改单据状态，启动相应工作流
        /// </summary>
        /// <param name="fee_approval_id"></param>
        /// <param name="user_id"></param>
        /// <param name="menu_type"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalFeeApprovalFlow_BFJ(int fee_approval_id, int user_id, string menu_type)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL reqBLL = new REQUESTBLL();
            FEE_APPROVAL_FLOWBLL info_bll = new FEE_APPROVAL_FLOWBLL();
            PLANBLL planBLL = new PLANBLL();
            OBJBLL objBLL = new OBJBLL();
            int num = 0;
            int num2 = 0;

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    query.resultCode = "-1";
                    query.resultMsg = error;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitFeeApprvoalFlow_BFJ:传入参数fee_approval_id=" + fee_approval_id.ToString() + "&user_id=" + user_id.ToString());
                #region 流转前处理合同状态
                // No plan check: GH_FLAG "3" is saved and the launch is attempted. An approval
                // document already in review is saved and then refused by UpdateK2_FlagByID.
                FEE_APPROVAL_FLOWEntity info_entity = info_bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                OBJEntity obj_entity = objBLL.GetOBJByID(info_entity.OBJ_ID);
                bool b_startk2 = false;
                //合同是否启动k2
                bool b_startrtx = true;
                info_entity.GH_FLAG = "3";//报批走完Rtx/Erp
                info_bll.UpdateFEE_APPROVAL_FLOW(info_entity, ref num);
                b_startk2 = true;
                b_startrtx = false;
                #endregion

                if (b_startk2)//合同启动K20步骤
                {
                    //发送警示
                    FEE_APPROVAL_FLOWEntity flow = new FEE_APPROVAL_FLOWBLL().GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    if (flow != null)
                    {
                        string terror = string.Empty;
                        if (new K2Service().SendMessage_new(flow.OBJ_ID, fee_approval_id, ref terror))
                            LogHelper.WriteLog(typeof(BASService), $"发送核价费用单预警:传入参数fee_approval_id={fee_approval_id.ToString()}；报警信息:{terror}");
                    }
                    #region 状态修改
                    // Same launch code IF_Cost_10500 as the plain handler.
                    query = UpdateK2_FlagByID("HJFYSP", "contract_fee_approval_flow", "fee_approval_id", info_entity.FEE_APPROVAL_ID.ToString());
                    if (query.resultCode == "1")
                    {
                        REQUESTBLL rbll = new REQUESTBLL();
                        REQUESTEntity entity = new REQUESTEntity();
                        // The type "3" REQUEST row is marked after any successful launch here.
                        entity = rbll.GetREQUESTByRID(info_entity.FEE_APPROVAL_ID, "3");//3:核价费用审批单
                        if (entity != null)
                        {
                            entity.STATE = "2";
                            entity.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                            rbll.UpdateREQUEST(entity, ref num2);
                        }
                        //这里不需要与合同同步
                    }
                    #endregion

                    info_entity = info_bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
                else
                {
                    query.resultCode = "1";
                    query.resultMsg = "";

                    info_entity = info_bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    FLAGEntity fEntity = new FLAGEntity();
                    fEntity.gh_flag = info_entity.GH_FLAG;
                    fEntity.k2_flag = info_entity.K2_FLAG;
                    query.flagEntity = fEntity;

                    return query;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookups or the save return "-1".
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }
        }

        /// <summary>
        /// 根据ID更新状态及启动流程
        /// </summary>
        /// <param name="k2Type"></param>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <param name="keyvalue"></param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery UpdateK2_FlagByID(string k2Type, string tablename, string keyname, string keyvalue)
        {
            REQUESTQuery query = new REQUESTQuery();
            USERBLL userBLL = new USERBLL();
            try
            {
                // As a web method of its own, it validates costHeader; when a handler calls it
                // internally it sees the same header the handler already accepted.
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateK2_FlagByID:传入参数k2_type=" + k2Type + "tablename=" + tablename + "&keyname=" + keyname + "&keyvalue=" + keyvalue);
                // GetK2_FlagByID reads the current K2 flag of row keyvalue in tablename. Only a
                // value of 0 or less lets the launch proceed; anything higher reports the document
                // as in or past review, and nothing is changed.
                int K2_FlagByID = userBLL.GetK2_FlagByID(tablename, keyname, keyvalue);
                if (K2_FlagByID <= 0)
                {
                    DataTable userTable = new DataTable();//根据不同类型获取审核人名称
                    // The initiator's oper_id comes from a lookup chosen by k2Type. The house
                    // types RG, QY, HF and TF use the houses lookup, and ZJJH and HYGH_NEW use
                    // their own variants. QRLXH always reads CONTRACT_CONTACT_FLOW by contact_id,
                    // whatever tablename says; every other type uses the generic lookup.
                    if (k2Type == "RG" || k2Type == "QY" || k2Type == "HF" || k2Type == "TF")
                    {
                        userTable = userBLL.GetOPER_IDByHOUSESID(tablename, keyname, keyvalue);//楼盘字典用
                    }
                    else if (k2Type == "ZJJH")
                    {
                        userTable = userBLL.GetOPER_IDByID2(tablename, keyname, keyvalue);
                    }
                    else if (k2Type == "HYGH_NEW")
                    {
                        userTable = userBLL.GetOPER_IDByID3(tablename, keyname, keyvalue);
                    }
                    else if (k2Type == "QRLXH")
                    {
                        //业主联系函确认
                        userTable = userBLL.GetOPER_IDByID("CONTRACT_CONTACT_FLOW", "contact_id", keyvalue);
                    }
                    else
                    {
                        userTable = userBLL.GetOPER_IDByID(tablename, keyname, keyvalue);
                    }
                    // No initiator row stops the launch with "0" before any status is touched.
                    if (userTable == null || userTable.Rows.Count <= 0)
                    {
                        query.resultCode = "0";
                        query.resultMsg = "发起人异常，请联系信息部确认发起人信息！";
                        return query;
                    }
                    ECSendEntity model = new ECSendEntity();
                    // keyvalue must parse as an int; a non-numeric value throws and the catch
                    // returns "-1". Only the first row's oper_id is used.
                    model.pkid = int.Parse(keyvalue);
                    model.loginCode = userTable.Rows[0]["oper_id"].ToString();
                    // The initiator's login code is translated into the remote login id. An empty
                    // result or "-1" stops with "0" before any document status changes.
                    ECInfoService.WeaverForCostServicePortTypeClient eCClient = new ECInfoService.WeaverForCostServicePortTypeClient();
                    model.loginID = eCClient.GetLoginIdByLoginCode(model.loginCode).ToString();
                    if (string.IsNullOrEmpty(model.loginID) || model.loginID == "-1")
                    {
                        query.resultCode = "0";
                        query.resultMsg = "发起人ID查询失败，请联系管理员检查成本系统工号维护是否正确!";
                        return query;
                    }
                    // Each k2Type sets the methodCode that ECCallBackEntranceService later
                    // dispatches on, then calls the matching starter, whose query becomes the
                    // result. HYGH, HF and HYGH_NEW set nothing and return the query with its
                    // fields as constructed. An unknown type returns "0".
                    switch (k2Type)
                    {
                        case "BGLX"://变更签证
                            {
                                model.methodCode = "IF_Cost_10100";
                                query = ApprovalCHANGEByID(model);
                                break;
                            }
                        case "YZLXH"://业主联系函
                            {
                                model.methodCode = "IF_Cost_10200";
                                query = ApprovalCONTACTByID(model);
                                break;
                            }
                        case "BGQR"://变更签证确认单
                            {
                                model.methodCode = "IF_Cost_10300";
                                query = ApprovalCONFIRM_FLOWByID(model);
                                break;
                            }
                        case "BGFYQR"://费用确认单
                            {
                                model.methodCode = "IF_Cost_10400";
                                query = ApprovalSubmitFEE_CONFIRM_FLOWByID(model);
                                break;
                            }
                        case "HJFYSP"://核价费用审批单
                            {
                                model.methodCode = "IF_Cost_10500";
                                query = ApprovalFEE_APPROVAL_FLOWByID(model);
                                break;
                            }
                        case "HT"://合同
                            {
                                model.methodCode = "IF_Cost_10600";
                                query = ApprovalCONTRACTByID(model);
                                break;
                            }
                        case "HTJS"://合同结算
                            {
                                model.methodCode = "IF_Cost_10700";
                                query = ApprovalSETTLEMENTByID(model);
                                break;
                            }
                        case "KQD"://扣款单
                            {
                                model.methodCode = "IF_Cost_10800";
                                query = ApprovalWITHHOLDByID(model);
                                break;
                            }
                        case "QKD"://请款单
                            {
                                model.methodCode = "IF_Cost_10900";
                                query = ApprovalREQUESTPAYByID(model);
                                break;
                            }
                        case "XZQKD"://薪资请款单
                            {
                                model.methodCode = "IF_Cost_11100";
                                query = ApprovalREQUESTPAY_HRByID(model);
                                break;
                            }
                        case "ZJJH"://周进度计划
                            {
                                model.methodCode = "IF_Cost_11200";
                                query = ApprovalWEEKPLANByID(model);
                                break;
                            }
                        case "MBCB"://目标成本
                            {
                                model.methodCode = "IF_Cost_11300";
                                query = ApprovalCOST_TARGETByID(model);
                                break;
                            }
                        case "CBTZ"://成本调整
                            {
                                model.methodCode = "IF_Cost_11400";
                                query = ApprovalCOST_TARGET_CHANGE_HORTByID(model);
                                break;
                            }
                        case "HYGH"://合约规划
                            {
                                break;
                            }
                        case "GHTZ":
                            {
                                model.methodCode = "IF_Cost_11600";
                                query = ApprovalPlanChange(model);
                                break;
                            }
                        case "JGFA"://价格方案
                            {
                                model.methodCode = "IF_Cost_11700";
                                query = ApprovalPRICEByID(model);
                                break;
                            }
                        case "RG"://认购单
                            {
                                model.methodCode = "IF_Cost_11800";
                                query = ApprovalSUBSCRIPTIONByID(model);
                                break;
                            }
                        case "QY"://签约单
                            {
                                model.methodCode = "IF_Cost_11900";
                                query = ApprovalSIGNByID(model);
                                break;
                            }
                        case "TF"://退房单
                            {
                                model.methodCode = "IF_Cost_12000";
                                query = ApprovalRETURNByID(model);
                                break;
                            }
                        case "HF":
                            {
                                break;
                            }
                        case "SKZHXGD"://收款账号修改单
                            {
                                model.methodCode = "IF_Cost_12200";
                                query = ApprovalACCOUNT_UPDATEByID(model);
                                break;
                            }
                        case "HYGH_NEW"://合约规划
                            {
                                break;
                            }
                        case "FKD":
                            {
                                model.methodCode = "IF_Cost_12300";
                                query = ApprovalPayByID(model);
                                break;
                            }
                        case "SXFYQR":
                            {
                                model.methodCode = "IF_Cost_12400";
                                query = ApprovalSXFYQRByID(model);
                                break;
                            }
                        case "QRLXH":
                            {
                                model.methodCode = "IF_Cost_12500";
                                query = ApprovalQRLXHByID(model);
                                break;
                            }
                        default:
                            query.resultCode = "0";
                            query.resultMsg = "无此工作流！";
                            break;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "当前单据审核中或已审核。";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CostSys.BusinessService.BASService), ex);
                // Any exception from the lookups, the login-id call or a starter that escapes it
                // yields "-1" with no message.
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 将DataTable转化为数据实体
        /// </summary>
        /// <param name="item">基本数据</param>
        /// <param name="_dt">数据表存储DataTable</param>
        /// <returns></returns>
        private void GetMainData(ECSendEntity item, DataTable _dt, List<FD_Main> main)
        {
            // Only row 0 of _dt is read, so callers pass a one-row main view and must have at
            // least one row. COMPANY_CODE is not sent as a form field; it is copied to
            // item.yw_companycode. Every other column becomes a fieldName/fieldValue pair in
            // column order, so columns A, COMPANY_CODE, B give two fields.
            for (int j = 0; j < _dt.Columns.Count; j++)//输出各行
            {
                if (_dt.Columns[j].ColumnName == "COMPANY_CODE")
                {
                    item.yw_companycode = _dt.Rows[0][j].ToString();
                }
                else
                {
                    FD_Main ms = new FD_Main();
                    ms.fieldName = _dt.Columns[j].ColumnName;
                    // ToString on a DBNull cell gives "", so database nulls are sent as empty
                    // strings.
                    ms.fieldValue = _dt.Rows[0][j].ToString();
                    main.Add(ms);
                }
            }
        }

        private void GetDetailData(DataTable DetailDT, ECFormDataDetailEntity mainEntity, int tableDBName)
        {
            // Builds one detail table labelled with tableDBName. Each row becomes a record whose
            // recordOrder counts from 1, carrying all its columns as name/value strings, so a
            // 3-row table yields records "1", "2" and "3". The table is appended even with zero
            // rows, and a null DetailDT throws. Callers number tables consecutively from 1.
            FD_Detail detail = new FD_Detail();
            detail.tableDBName = tableDBName.ToString();
            detail.workflowRequestTableRecords = new List<wf_RTR>();
            for (int i = 0; i < DetailDT.Rows.Count; i++)
            {
                wf_RTR rtr = new wf_RTR();
                rtr.recordOrder = (i + 1).ToString();
                rtr.workflowRequestTableFields = new List<FD_Main>();

                for (int j = 0; j < DetailDT.Columns.Count; j++)//输出各行
                {
                    FD_Main ms = new FD_Main();
                    ms.fieldName = DetailDT.Columns[j].ColumnName;
                    ms.fieldValue = DetailDT.Rows[i][j].ToString();
                    rtr.workflowRequestTableFields.Add(ms);
                }
                detail.workflowRequestTableRecords.Add(rtr);
            }
            // mainEntity.detail must already be initialised; callers create it just before the
            // first call.
            mainEntity.detail.Add(detail);
        }

        #region EC接口启动的业务流程V2 20230301月
        /// <summary>
        /// 变更签证立项单EC流程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalCHANGEByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            CHANGEBLL cHANGEBLL = new CHANGEBLL();
            // Pattern shared by the starters below. The document flag is set to "1" with the
            // current time, and only a positive update count leads on to building form JSON from
            // its EC views. After a send that returns resultCode 1, most starters write "1" again
            // with the returned flowId as a fourth argument. After a failed send they reset the
            // flag to "0" and return "0" with the remote message.
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalCHANGEByID:传入参数id=" + item.pkid.ToString());

                // A count of 0 means the status did not change; nothing is built or sent and the
                // method returns "0".
                if (cHANGEBLL.ApprovalCHANGEByID(item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    DataTable dt_main = cHANGEBLL.GetCHANGE_ECByID(item.pkid);
                    DataTable dt_detail = new CHANGE_DETAILBLL().GetCHANGE_DETAIL_ECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // dt_detail goes in without a null or row check, so a change with no
                        // details still carries an empty table 1, and a null table throws into the
                        // catch.
                        GetDetailData(dt_detail, formData, 1);

                        // The serialised form travels in item.formData together with pkid,
                        // loginCode, loginID, methodCode and the company code that GetMainData
                        // copied.
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        cHANGEBLL.ApprovalCHANGEByID(item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        // A send the remote side refused puts the change back to "0", so it can be
                        // launched again.
                        cHANGEBLL.ApprovalCHANGEByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "变更签证立项单状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // An exception also resets the change to "0".
                cHANGEBLL.ApprovalCHANGEByID(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动业主联系函EC流程 --更改 合约规划下面
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalCONTACTByID(ECSendEntity item)
        {
            CONTACT_FLOWBLL cONTACT_FLOWBLL = new CONTACT_FLOWBLL();
            REQUESTQuery query = new REQUESTQuery();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalCONTACTByID:传入参数id=" + item.pkid.ToString());
                // The contact flow is marked "1"; the rest runs only when that update touched
                // rows.
                if (cONTACT_FLOWBLL.ApprovalCONTACTByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = cONTACT_FLOWBLL.getContactFlowECByID(item.pkid);
                    //根据计划表类型区分取值
                    DataTable dt_detail = new System.Data.DataTable();
                    // The project id is read from dt_main's first row to pick the plan source. If
                    // GetCOST_CONTRACT_PLAN_HT returns entries for the project, plan rows come
                    // from PLAN_NEWBLL, otherwise from PLANBLL, in both cases with plan type "1".
                    List<HYGHWHEntity> models = new COST_CONTRACT_PLANBLL().GetCOST_CONTRACT_PLAN_HT(Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    //获取计划明细表,采购规划存在 老计划废除
                    if (models != null && models.Count > 0)
                    {
                        dt_detail = new PLAN_NEWBLL().GetHTPlanECByCID(item.pkid, "1", Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    }
                    else
                    {
                        dt_detail = new PLANBLL().GetPLANECByCID_new(item.pkid, "1", Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    }
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // Detail table 1 is added only when plan rows exist, so a contact without
                        // a split sends main fields alone.
                        if (dt_detail != null && dt_detail.Rows.Count > 0)
                        {
                            GetDetailData(dt_detail, formData, 1);
                        }
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        cONTACT_FLOWBLL.ApprovalCONTACTByID(
                            item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        // A refused send resets the contact to "0".
                        cONTACT_FLOWBLL.ApprovalCONTACTByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "业主联系函状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // The catch resets the contact to "4", where a refused send resets it to "0".
                cONTACT_FLOWBLL.ApprovalCONTACTByID(item.pkid, "4", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// EC启动变更签证确认单流程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalCONFIRM_FLOWByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            CostSys.Common.BLL.CONTRACT.CONFIRM_FLOWBLL cONFIRM_FLOWBLL = new CONFIRM_FLOWBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalCONFIRM_FLOWByID:传入参数id=" + item.pkid.ToString());
                // The confirmation is marked "1"; the rest runs only when that update touched
                // rows.
                if (cONFIRM_FLOWBLL.ApprovalCONFIRM_FLOWByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = cONFIRM_FLOWBLL.GetCONFIRM_FLOW_ECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        // Only main fields are filled, so this form carries no detail tables.
                        ECFormDataEntity formData = new ECFormDataEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        cONFIRM_FLOWBLL.ApprovalCONFIRM_FLOWByID(
                            item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        cONFIRM_FLOWBLL.ApprovalCONFIRM_FLOWByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "变更签证单(事项确认单)状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // An exception resets the confirmation to "0".
                cONFIRM_FLOWBLL.ApprovalCONFIRM_FLOWByID(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动费用确认单EC流程 --更改 合约规划下面
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalSubmitFEE_CONFIRM_FLOWByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
            FEE_CONFIRM_DETAILBLL fEE_CONFIRM_DETAILBLL = new FEE_CONFIRM_DETAILBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSubmitFEE_CONFIRM_FLOWByID:传入参数id=" + item.pkid.ToString());
                // The fee confirmation is marked "1"; the rest runs only when that update touched
                // rows.
                if (fEE_CONFIRM_FLOWBLL.ApprovalFEE_CONFIRM_FLOWByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    DataTable dt_main = fEE_CONFIRM_FLOWBLL.GetFEE_CONFIRM_FLOW_ECByID(item.pkid);
                    DataTable dt_detail = fEE_CONFIRM_DETAILBLL.GetFEE_CONFIRM_DETAIL_ECByID(item.pkid);
                    //根据计划表类型区分取值
                    DataTable dt_detail2 = new System.Data.DataTable();
                    // Plan rows of type "2" come from PLAN_NEWBLL when the project has
                    // contract-plan entries, otherwise from PLANBLL; the project id comes from
                    // dt_main row 0.
                    List<HYGHWHEntity> models = new COST_CONTRACT_PLANBLL().GetCOST_CONTRACT_PLAN_HT(Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    //获取计划明细表,采购规划存在 老计划废除
                    if (models != null && models.Count > 0)
                    {
                        dt_detail2 = new PLAN_NEWBLL().GetHTPlanECByCID(item.pkid, "2", Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    }
                    else
                    {
                        dt_detail2 = new PLANBLL().GetPLANECByCID_new(item.pkid, "2", Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    }
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // Two tables in fixed numbering: 1 for the confirmation details and 2 for
                        // the plan rows. Neither is row-checked, so either may go out empty.
                        GetDetailData(dt_detail, formData, 1);
                        GetDetailData(dt_detail2, formData, 2);

                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        fEE_CONFIRM_FLOWBLL.ApprovalFEE_CONFIRM_FLOWByID(item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        fEE_CONFIRM_FLOWBLL.ApprovalFEE_CONFIRM_FLOWByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "变更费用确认单状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // The catch resets the confirmation to "4"; a refused send resets it to "0".
                fEE_CONFIRM_FLOWBLL.ApprovalFEE_CONFIRM_FLOWByID(item.pkid, "4", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动核价费用审批单 --更改 合约规划下面
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalFEE_APPROVAL_FLOWByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            CostSys.Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL fEE_APPROVAL_FLOWBLL = new FEE_APPROVAL_FLOWBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalFEE_APPROVAL_FLOWByID:传入参数id=" + item.pkid.ToString());
                // The fee approval is marked "1"; the rest runs only when that update touched
                // rows.
                if (fEE_APPROVAL_FLOWBLL.ApprovalFEE_APPROVAL_FLOWByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = fEE_APPROVAL_FLOWBLL.getFEE_APPROVAL_FLOWECByID(item.pkid);
                    //根据计划表类型区分取值
                    DataTable dt_detail = new System.Data.DataTable();
                    // Plan rows of type "3" are picked from PLAN_NEWBLL or PLANBLL the same way as
                    // for contacts.
                    List<HYGHWHEntity> models = new COST_CONTRACT_PLANBLL().GetCOST_CONTRACT_PLAN_HT(Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    //获取计划明细表,采购规划存在 老计划废除
                    if (models != null && models.Count > 0)
                    {
                        dt_detail = new PLAN_NEWBLL().GetHTPlanECByCID(item.pkid, "3", Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    }
                    else
                    {
                        dt_detail = new PLANBLL().GetPLANECByCID_new(item.pkid, "3", Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    }
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // Detail table 1 is sent only when plan rows exist.
                        if (dt_detail != null && dt_detail.Rows.Count > 0)
                        {
                            GetDetailData(dt_detail, formData, 1);
                        }
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        fEE_APPROVAL_FLOWBLL.ApprovalFEE_APPROVAL_FLOWByID(
                            item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        fEE_APPROVAL_FLOWBLL.ApprovalFEE_APPROVAL_FLOWByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "核价费用审批单状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // The catch resets the fee approval to "4"; a refused send resets it to "0".
                fEE_APPROVAL_FLOWBLL.ApprovalFEE_APPROVAL_FLOWByID(item.pkid, "4", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动合同EC流程 --更改 合约规划下面
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalCONTRACTByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            CostSys.Common.BLL.CONTRACT.INFOBLL infoBLL = new CostSys.Common.BLL.CONTRACT.INFOBLL();
            CostSys.Common.BLL.CONTRACT.PLANBLL planBLL = new CostSys.Common.BLL.CONTRACT.PLANBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalCONTACTByID:传入参数id=" + item.pkid.ToString());
                // The contract is marked "1"; the rest runs only when that update touched rows.
                if (infoBLL.ApprovalINFOByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = infoBLL.GetINFO_ECByID(item.pkid);
                    //根据计划表类型区分取值
                    DataTable dt_detail = new System.Data.DataTable();
                    // Plan rows of type "0" come from PLAN_NEWBLL when the project has
                    // contract-plan entries, otherwise from PLANBLL.
                    List<HYGHWHEntity> models = new COST_CONTRACT_PLANBLL().GetCOST_CONTRACT_PLAN_HT(Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    //获取计划明细表,采购规划存在 老计划废除
                    if (models != null && models.Count > 0)
                    {
                        dt_detail = new PLAN_NEWBLL().GetHTPlanECByCID(item.pkid, "0", Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    }
                    else
                    {
                        dt_detail = new PLANBLL().GetPLANECByCID_new(item.pkid, "0", Convert.ToInt32(dt_main.Rows[0]["obj_id"]));
                    }
                    DataTable dt_detail2 = new ACCOUNT_FLOWBLL().GetACCOUNT_FLOW_ECByID(item.pkid);
                    DataTable dt_detail3 = new PAY_PLANBLL().GetPAY_PLAN_ECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // Three tables in fixed numbering, none row-checked: 1 for the type "0"
                        // plan rows, 2 for the account flow rows and 3 for the pay plan rows.
                        GetDetailData(dt_detail, formData, 1);
                        GetDetailData(dt_detail2, formData, 2);
                        GetDetailData(dt_detail3, formData, 3);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        infoBLL.ApprovalINFOByID(
                            item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        // A refused send resets the contract to "0", which lets
                        // ApprovalContract_HYGH launch it again from its stored state.
                        infoBLL.ApprovalINFOByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "合同状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // The catch resets the contract to "4"; a refused send resets it to "0".
                infoBLL.ApprovalINFOByID(item.pkid, "4", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动合同结算流程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalSETTLEMENTByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            SETTLEMENTBLL sETTLEMENTBLL = new SETTLEMENTBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSETTLEMENTByID:传入参数id=" + item.pkid.ToString());
                // The settlement is marked "1"; the rest runs only when that update touched rows.
                if (sETTLEMENTBLL.ApprovalSETTLEMENTByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = sETTLEMENTBLL.GetSETTLEMENT_ECByID(item.pkid);
                    DataTable dt_detail = sETTLEMENTBLL.GetSETTLEMENT_CDETAIL_ECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // The settlement details become table 1 only when rows exist.
                        if (dt_detail != null && dt_detail.Rows.Count > 0)
                        {
                            GetDetailData(dt_detail, formData, 1);
                        }
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        sETTLEMENTBLL.ApprovalSETTLEMENTByID(
                            item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        sETTLEMENTBLL.ApprovalSETTLEMENTByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "合同结算单状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // An exception resets the settlement to "0" and, unlike most starters, returns the
                // exception message to the caller.
                sETTLEMENTBLL.ApprovalSETTLEMENTByID(item.pkid, "0", "");
                query.resultCode = "-1";
                query.resultMsg = ex.Message;
            }
            return query;
        }

        /// <summary>
        /// 启动扣款单EC流程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalWITHHOLDByID(ECSendEntity item)
        {
            COMPANYBLL compBLL = new COMPANYBLL();//公司
            REQUESTQuery query = new REQUESTQuery();
            WITHHOLDBLL wITHHOLDBLL = new WITHHOLDBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalWITHHOLDByID:传入参数id=" + item.pkid.ToString());
                // The withhold is marked "1"; only main fields are sent, so the form carries no
                // detail tables.
                if (wITHHOLDBLL.ApprovalWITHHOLDByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    DataTable dt_main = wITHHOLDBLL.GetWITHHOLD_ECByID(item.pkid);

                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataEntity formData = new ECFormDataEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        wITHHOLDBLL.ApprovalWITHHOLDByID(
                            item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        wITHHOLDBLL.ApprovalWITHHOLDByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "扣款单状态更改失败，请联系信息部！";
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here; the withhold is then reset to "0" and
                // the message returned.
                LogHelper.WriteLog(typeof(K2Service), ex.Message);
                wITHHOLDBLL.ApprovalWITHHOLDByID(item.pkid, "0", "");
                query.resultCode = "-1";
                query.resultMsg = ex.Message;
            }
            return query;
        }
        #endregion

        #region EC接口启动的业务流程V1/V2 20221201
        /// <summary>
        /// 启动请款单EC流程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalREQUESTPAYByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTPAYBLL rEQUESTPAYBLL = new REQUESTPAYBLL();
            WITHHOLDBLL wITHHOLDBLL = new WITHHOLDBLL();
            //查询请款对应合同
            REQUESTPAYEntity reqModel = rEQUESTPAYBLL.GetREQUESTPAYByID(item.pkid);
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalREQUESTPAYByID:传入参数id=" + item.pkid.ToString());
                // The request and the withhold documents of its contract move to "1" together.
                // Each failure path below puts both back to "0", so they stay in step.
                if (rEQUESTPAYBLL.ApprovalREQUESTPAYByID(
                item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    //处理请款对应合同扣款单
                    wITHHOLDBLL.ApprovalWITHHOLDByCID(reqModel.CONTRACT_ID, "1", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    query.resultCode = "1";
                    DataTable dt_main = rEQUESTPAYBLL.GetREQUESTPAY_ECByID(item.pkid);
                    DataTable dt_detail = new REQUESTPAY_PAYDETAILBLL().GetREQUESTPAY_PAYDETAIL_ECByID(item.pkid);
                    DataTable dt_detail2 = new REQUESTPAY_WITHHOLDBLL().GetREQUESTPAY_WITHHOLD_ECByID(item.pkid);
                    DataTable dt_detail3 = new REQUESTPAY_PAYTYPEBLL().GetREQUESTPAY_PAYTYPE_ECByRID(item.pkid);
                    // An empty main view rolls both the request and its withholds back to "0" and
                    // returns "0".
                    if (dt_main == null || dt_main.Rows.Count <= 0)
                    {
                        rEQUESTPAYBLL.ApprovalREQUESTPAYByID(item.pkid, "0", "");
                        //处理请款对应合同扣款单
                        wITHHOLDBLL.ApprovalWITHHOLDByCID(reqModel.CONTRACT_ID, "0", DateTime.Now.ToString("yyyyMMddHHmmss"));
                        query.resultCode = "0";
                        query.resultMsg = "未查到单据信息！";
                        return query;
                    }
                    // Lookup fields are rewritten in place on each main row before sending. The
                    // code before the first space of SZ_NAME resolves SZ_TYPE and SZ_CODE, and a
                    // SUPPLY_SAP_ID of the form a|b resolves the department key. HS_NAME resolves
                    // HS_TYPE_ID when HS_TYPE is set. A SZ_NAME of "A100 Salary" is looked up by
                    // "A100".
                    for (int i = 0; i < dt_main.Rows.Count; i++)
                    {
                        //科目必填编辑
                        if (!string.IsNullOrEmpty(dt_main.Rows[i]["SZ_NAME"].ToString()))
                        {
                            //1.解析请款科目标
                            string tempSZNAME = dt_main.Rows[i]["SZ_NAME"].ToString();
                            //2.根据项目id  和 科目名称\科目编码 查询   科目ID
                            INPUTINFOEntity iModel = new USERBLL().GetInputInfoByCode(dt_main.Rows[i]["OBJ_ID"].ToString(), tempSZNAME.Split(' ')[0]);
                            // The lookup result is not null-checked; an unknown subject throws,
                            // and the catch rolls the request and withholds back.
                            dt_main.Rows[i]["SZ_TYPE"] = iModel.PK_ID;
                            dt_main.Rows[i]["SZ_CODE"] = iModel.PK_ID;//防止请款单无科目编码之前的默认值
                        }
                        //供应商必填编辑
                        if (!string.IsNullOrEmpty(dt_main.Rows[i]["SUPPLY_SAP_ID"].ToString()))
                        {
                            //1.解析供应商
                            string tempSZNAME = dt_main.Rows[i]["SUPPLY_SAP_ID"].ToString();
                            //2.根据编码查询部门信息
                            NCDEPT_INFOEntity dEntity = new USERBLL().GetNCDeptInfo(tempSZNAME.Split('|')[0], tempSZNAME.Split('|')[1]);
                            // SUPPLY_SAP_ID needs a '|' separator; with none, Split yields one
                            // part and index 1 throws into the catch.
                            dt_main.Rows[i]["SUPPLY_SAP_ID"] = dEntity.PK_DEPT;
                        }
                        //核算科目项目比较时
                        if (!string.IsNullOrEmpty(dt_main.Rows[i]["HS_TYPE"].ToString()))
                        {
                            //1.解析核算科目
                            string tempSZNAME = dt_main.Rows[i]["HS_NAME"].ToString();
                            //2.根据项目id 和 核算科目名称 查询 ID
                            PROINFOEntity proInfoEntity = new USERBLL().GetProInfo(dt_main.Rows[i]["OBJ_ID"].ToString(), tempSZNAME);
                            dt_main.Rows[i]["HS_TYPE_ID"] = proInfoEntity.PK_ID;
                        }
                    }
                    // ISPURCHASE is read from row 0 only. A purchase request must have order rows,
                    // which become table 3; with none, both flags go back to "0" and "0" is
                    // returned. For other requests dtPurchase stays an empty table, so table 3 is
                    // sent empty.
                    string ISPURCHASE = dt_main.Rows[0]["ISPURCHASE"].ToString();//首先判断单据类型
                    DataTable dtPurchase = new DataTable();
                    if (!string.IsNullOrEmpty(ISPURCHASE))
                    {
                        string OBJ_ID = dt_main.Rows[0]["OBJ_ID"].ToString();//项目ID

                        dtPurchase = new INFOBLL().GetPURCHASEByREQUESTPAY_ECByID(item.pkid.ToString(), "");
                        if (dtPurchase == null || dtPurchase.Rows.Count <= 0)
                        {
                            //处理回退请款状态
                            rEQUESTPAYBLL.ApprovalREQUESTPAYByID(item.pkid, "0", "");
                            //处理关联扣款单
                            new WITHHOLDBLL().ApprovalWITHHOLDByCID(reqModel.CONTRACT_ID, "0", DateTime.Now.ToString("yyyyMMddHHmmss"));

                            query.resultCode = "0";
                            query.resultMsg = "采购订单请款未找到具体订单信息，请确认！";
                            return query;
                        }
                    }
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // Four tables in fixed numbering: 1 for the pay details, 2 for the
                        // withholds, 3 for the purchase orders and 4 for the pay types.
                        GetDetailData(dt_detail, formData, 1);
                        GetDetailData(dt_detail2, formData, 2);
                        GetDetailData(dtPurchase, formData, 3);//采购订单
                        GetDetailData(dt_detail3, formData, 4);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        rEQUESTPAYBLL.ApprovalREQUESTPAYByID(item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        // A refused send rolls the request and its contract's withholds back to
                        // "0".
                        rEQUESTPAYBLL.ApprovalREQUESTPAYByID(item.pkid, "0", "");
                        //处理请款对应合同扣款单
                        new WITHHOLDBLL().ApprovalWITHHOLDByCID(reqModel.CONTRACT_ID, "0", DateTime.Now.ToString("yyyyMMddHHmmss"));
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "请款单状态更改失败，请联系信息部！";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // The catch rolls back both, and returns the exception message.
                rEQUESTPAYBLL.ApprovalREQUESTPAYByID(item.pkid, "0", "");
                //处理请款对应合同扣款单
                new WITHHOLDBLL().ApprovalWITHHOLDByCID(reqModel.CONTRACT_ID, "0", DateTime.Now.ToString("yyyyMMddHHmmss"));
                query.resultCode = "-1";
                query.resultMsg = ex.Message;
            }
            return query;
        }

        /// <summary>
        /// 启动薪资请款单EC流程 --更改 合约规划下面
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalREQUESTPAY_HRByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTPAY_HRBLL rEQUESTPAY_HRBLL = new REQUESTPAY_HRBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalREQUESTPAY_HRByID:传入参数id=" + item.pkid.ToString());
                // The salary request is marked "1"; the rest runs only when that update touched
                // rows.
                if (rEQUESTPAY_HRBLL.ApprovalREQUESTPAY_HRByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = rEQUESTPAY_HRBLL.GetREQUESTPAY_HRECByID(item.pkid);
                    DataTable dt_detail = rEQUESTPAY_HRBLL.GetREQUESTPAY_DETAIL_HRECListByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        int num = 0;
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        if (dt_detail != null && dt_detail.Rows.Count > 0)
                        {
                            // num only ever reaches 1, so the details are table 1 when rows exist
                            // and no table is sent otherwise.
                            num++;
                            GetDetailData(dt_detail, formData, num);
                        }
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        rEQUESTPAY_HRBLL.ApprovalREQUESTPAY_HRByID(
                            item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        rEQUESTPAY_HRBLL.ApprovalREQUESTPAY_HRByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "薪资请款单状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // The catch resets the salary request to "4"; a refused send resets it to "0".
                rEQUESTPAY_HRBLL.ApprovalREQUESTPAY_HRByID(item.pkid, "4", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动周汇报EC流程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalWEEKPLANByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            WEEKPLANBLL wEEKPLANBLL = new WEEKPLANBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalWEEKPLANByID:传入参数id=" + item.pkid.ToString());
                // The weekly plan is marked "1"; the rest runs only when that update touched rows.
                if (wEEKPLANBLL.ApprovalWEEKPLANByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    DataTable dt_main = wEEKPLANBLL.GetWEEKPLAN_ECByID(item.pkid);
                    DataTable dt_detail = new WEEKPLAN_BANKBLL().GetWEEKPLAN_BAND_ECByID(item.pkid);
                    DataTable dt_detail2 = new WEEKPLAN_INCOMEBLL().GetWEEKPLAN_INCOMEECById(item.pkid);
                    DataTable dt_detail3 = new WEEKPLAN_OUTCOMEBLL().GetWEEKPLAN_OUTCOMEECByID(item.pkid);
                    DataTable dt_detail4 = new WEEKPLAN_URGENTBLL().GetWEEKPLAN_URGENTECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // Four tables in fixed numbering, none row-checked: 1 for the bank rows, 2
                        // for income, 3 for outcome and 4 for urgent items.
                        GetDetailData(dt_detail, formData, 1);
                        GetDetailData(dt_detail2, formData, 2);
                        GetDetailData(dt_detail3, formData, 3);
                        GetDetailData(dt_detail4, formData, 4);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        wEEKPLANBLL.ApprovalWEEKPLANByID(item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        wEEKPLANBLL.ApprovalWEEKPLANByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "变更费用确认单状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // An exception resets the weekly plan to "0".
                wEEKPLANBLL.ApprovalWEEKPLANByID(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动目标成本生成报批工作流V2 20221201
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalCOST_TARGETByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            COST_TARGETBLL cOST_TARGETBLL = new COST_TARGETBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalCOST_TARGETByID:传入参数id=" + item.pkid.ToString());
                // The cost target is marked "1"; the rest runs only when that update touched rows.
                if (cOST_TARGETBLL.ApprovalCOST_TARGETByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = cOST_TARGETBLL.GetCOST_TARGET_ECByID(item.pkid);
                    DataTable dt_detail = cOST_TARGETBLL.GetCOST_TARGET_DETAIL_ECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        int num = 0;
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        if (dt_detail != null && dt_detail.Rows.Count > 0)
                        {
                            num++;
                            // Target details become table 1 only when rows exist.
                            GetDetailData(dt_detail, formData, num);
                        }
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    // On success the flag is not written again and no flowId is passed back,
                    // unlike the contract and request starters; only a refused send or an
                    // exception touches the flag again.
                    if (query1.resultCode == 1)
                    {
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        cOST_TARGETBLL.ApprovalCOST_TARGETByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "目标成本状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // The catch resets the target to "4"; a refused send resets it to "0".
                cOST_TARGETBLL.ApprovalCOST_TARGETByID(item.pkid, "4", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动成本调整工作流
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalCOST_TARGET_CHANGE_HORTByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            COST_TARGET_CHANGE_HORTBLL cOST_TARGET_CHANGE_HORTBLL = new COST_TARGET_CHANGE_HORTBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalCOST_TARGET_CHANGE_HORTByID:传入参数id=" + item.pkid.ToString());
                // The adjustment is marked "1"; the rest runs only when that update touched rows.
                if (cOST_TARGET_CHANGE_HORTBLL.ApprovalCOST_TARGET_CHANGE_HORTByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = cOST_TARGET_CHANGE_HORTBLL.GetCOST_TARGET_CHANGE_HORT_ECByID(item.pkid);
                    DataTable dt_detail = cOST_TARGET_CHANGE_HORTBLL.GetCOST_TARGET_CHANGE_FLOW_ECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        int num = 0;
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        if (dt_detail != null && dt_detail.Rows.Count > 0)
                        {
                            num++;
                            // Adjustment flow rows become table 1 only when rows exist.
                            GetDetailData(dt_detail, formData, num);
                        }
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    // Success leaves the flag at "1" with no flowId passed back.
                    if (query1.resultCode == 1)
                    {
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        cOST_TARGET_CHANGE_HORTBLL.ApprovalCOST_TARGET_CHANGE_HORTByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "成本调整更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // The catch resets the adjustment to "4"; a refused send resets it to "0".
                cOST_TARGET_CHANGE_HORTBLL.ApprovalCOST_TARGET_CHANGE_HORTByID(item.pkid, "4", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动合约规划调整--更改 合约规划下面
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalPlanChange(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            COST_PLAN_CHANGE_HORTBLL info_bll = new COST_PLAN_CHANGE_HORTBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "ApprovalPlanChange:传入参数id=" + item.pkid.ToString());
                // The plan adjustment is marked "1"; the rest runs only when that update touched
                // rows.
                if (info_bll.ApprovalPlanChange(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = info_bll.GetCOST_PLAN_CHANGE_HORT_ECByID(item.pkid);
                    DataTable dt_detail = new COST_PLAN_CHANGE_FLOWBLL().GetCOST_PLAN_CHANGE_FLOW_NEWECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        if (dt_detail != null && dt_detail.Rows.Count > 0)
                        {
                            // Adjustment flow rows become table 1 only when rows exist.
                            GetDetailData(dt_detail, formData, 1);
                        }
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        info_bll.ApprovalPlanChange(item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        info_bll.ApprovalPlanChange(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "合约规划调整状态更改失败，请联系信息部！";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // An exception resets the plan adjustment to "0".
                info_bll.ApprovalPlanChange(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动价格方案
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalPRICEByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            PRICEBLL pRICEBLL = new PRICEBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalPRICEByID:传入参数id=" + item.pkid.ToString());
                // The price plan is marked "1"; price details become table 1 only when rows exist.
                if (pRICEBLL.ApprovalPRICEByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = pRICEBLL.GetPRICEECByID(item.pkid);
                    DataTable dt_detail = pRICEBLL.GetPRICE_DETAILECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        if (dt_detail != null && dt_detail.Rows.Count > 0)
                        {
                            GetDetailData(dt_detail, formData, 1);
                        }
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    // Success leaves the flag at "1" with no flowId passed back; a refused send
                    // resets it to "0".
                    if (query1.resultCode == 1)
                    {
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        pRICEBLL.ApprovalPRICEByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "价格方案状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                pRICEBLL.ApprovalPRICEByID(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动认购单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalSUBSCRIPTIONByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            SUBSCRIPTIONBLL sUBSCRIPTIONBLL = new SUBSCRIPTIONBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSUBSCRIPTIONByID:传入参数id=" + item.pkid.ToString());
                // pkid is passed to the ...ByHOUSES_ID and ...ByHouses_ID lookups, so the
                // subscription's main and detail views are fetched with that key.
                if (sUBSCRIPTIONBLL.ApprovalSUBSCRIPTIONByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = sUBSCRIPTIONBLL.GetSUBSCRIPTIONECByHOUSES_ID(item.pkid);
                    DataTable dt_detail = sUBSCRIPTIONBLL.GetHOUSESDISCOUNTECByHouses_ID(item.pkid);
                    DataTable dt_detail2 = sUBSCRIPTIONBLL.GetHOUSESCLIENTECByHouses_ID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // Two tables, not row-checked: 1 for the discounts and 2 for the clients.
                        GetDetailData(dt_detail, formData, 1);
                        GetDetailData(dt_detail2, formData, 2);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    // Success leaves the flag at "1" with no flowId passed back; a refused send or
                    // an exception resets it to "0".
                    if (query1.resultCode == 1)
                    {
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        sUBSCRIPTIONBLL.ApprovalSUBSCRIPTIONByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "认购单状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                sUBSCRIPTIONBLL.ApprovalSUBSCRIPTIONByID(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动签约单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalSIGNByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            SIGNBLL sIGNBLL = new SIGNBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSIGNByID:传入参数id=" + item.pkid.ToString());
                if (sIGNBLL.ApprovalSIGNByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    // The discount and client tables come from SUBSCRIPTIONBLL with the same pkid,
                    // so a sign sends the same two detail blocks as a subscription.
                    DataTable dt_main = sIGNBLL.GetSIGNECByHOUSES_ID(item.pkid);
                    DataTable dt_detail = new SUBSCRIPTIONBLL().GetHOUSESDISCOUNTECByHouses_ID(item.pkid);
                    DataTable dt_detail2 = new SUBSCRIPTIONBLL().GetHOUSESCLIENTECByHouses_ID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        GetDetailData(dt_detail, formData, 1);
                        GetDetailData(dt_detail2, formData, 2);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    // Success leaves the flag at "1" with no flowId passed back; a refused send or
                    // an exception resets it to "0".
                    if (query1.resultCode == 1)
                    {
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        sIGNBLL.ApprovalSIGNByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "签约单状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                sIGNBLL.ApprovalSIGNByID(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动退房单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalRETURNByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();

            RETURNBLL rETURNBLL = new RETURNBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalRETURNByID:传入参数id=" + item.pkid.ToString());
                if (rETURNBLL.ApprovalRETURNByID(item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    // The return reuses the subscription's discount and client lookups for tables
                    // 1 and 2.
                    DataTable dt_main = rETURNBLL.GetRETURN_ECByHOUSES_ID(item.pkid);
                    DataTable dt_detail = new SUBSCRIPTIONBLL().GetHOUSESDISCOUNTECByHouses_ID(item.pkid);
                    DataTable dt_detail2 = new SUBSCRIPTIONBLL().GetHOUSESCLIENTECByHouses_ID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);

                        formData.detail = new List<FD_Detail>();
                        GetDetailData(dt_detail, formData, 1);
                        GetDetailData(dt_detail2, formData, 2);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    // Success leaves the flag at "1" with no flowId passed back; a refused send or
                    // an exception resets it to "0".
                    if (query1.resultCode == 1)
                    {
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        rETURNBLL.ApprovalRETURNByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "退房状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                rETURNBLL.ApprovalRETURNByID(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动收款账号修改工作流
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalACCOUNT_UPDATEByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            ACCOUNT_UPDATEBLL aCCOUNT_UPDATEBLL = new ACCOUNT_UPDATEBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalACCOUNT_UPDATEByID:传入参数id=" + item.pkid.ToString());
                // The account update is marked "1"; only main fields are sent.
                if (aCCOUNT_UPDATEBLL.ApprovalACCOUNT_UPDATEByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    DataTable dt_main = aCCOUNT_UPDATEBLL.GetACCOUNT_UPDATE_ECByAUID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataEntity formData = new ECFormDataEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        aCCOUNT_UPDATEBLL.ApprovalACCOUNT_UPDATEByID(
                            item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        aCCOUNT_UPDATEBLL.ApprovalACCOUNT_UPDATEByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "收款账号修改单状态更改失败，请联系信息部！";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                aCCOUNT_UPDATEBLL.ApprovalACCOUNT_UPDATEByID(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动付款单的流程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalPayByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            PAYBLL pAYBLL = new PAYBLL();
            // payEntity is read before the try, so a failing lookup there escapes to
            // UpdateK2_FlagByID's catch.
            PAYEntity payEntity = pAYBLL.GetPAYByID(item.pkid);
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalPayByID:传入参数id=" + item.pkid.ToString());
                if (pAYBLL.ApprovalPAYByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    DataTable dt_main = pAYBLL.GetPAY_ECByID(item.pkid);
                    DataTable dt_detail = pAYBLL.GetPAYBILL_ECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        formData.detail = new List<FD_Detail>();
                        // Payment bill rows become table 1 with no row check.
                        GetDetailData(dt_detail, formData, 1);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        pAYBLL.ApprovalPAYByID(item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        pAYBLL.ApprovalPAYByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "付款单状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // An exception resets the payment to "0" and returns its message.
                pAYBLL.ApprovalPAYByID(item.pkid, "0", "");
                query.resultCode = "-1";
                query.resultMsg = ex.Message;
            }
            return query;
        }

        /// <summary>
        /// 启动事项费用确认单的流程 原变更签证确认单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalSXFYQRByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            CONTRACT_SXFYQRBLL cONTRACT_SXFYQRBLL = new CONTRACT_SXFYQRBLL();
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "调用ApprovalSXFYQRByID:传入参数id=" + item.pkid.ToString());
                // The matter fee confirmation is marked "1"; only main fields are sent.
                if (cONTRACT_SXFYQRBLL.ApprovalSXFYQRByID(
                    item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss")) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = cONTRACT_SXFYQRBLL.GetCONFIRM_SXFYQR_ECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataEntity formData = new ECFormDataEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        cONTRACT_SXFYQRBLL.ApprovalSXFYQRByID(item.pkid, "1", System.DateTime.Now.ToString("yyyyMMddHHmmss"), query1.flowId);
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        cONTRACT_SXFYQRBLL.ApprovalSXFYQRByID(item.pkid, "0", "");
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "变更签证单(事项确认单)状态更改失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                // An exception resets it to "0".
                cONTRACT_SXFYQRBLL.ApprovalSXFYQRByID(item.pkid, "0", "");
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 启动确认业主联系函的流程
        /// 将传入的ID记录至contract_return，再启动确认流程
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private REQUESTQuery ApprovalQRLXHByID(ECSendEntity item)
        {
            REQUESTQuery query = new REQUESTQuery();
            CONTACT_FLOWBLL cONTACT_FLOWBLL = new CONTACT_FLOWBLL();
            CONTACT_RETURNBLL cONTACT_RETURNBLL = new CONTACT_RETURNBLL();
            int num = 0;
            try
            {
                if (!checkHeader(ref query))
                {
                    return query;
                }
                LogHelper.WriteLog(typeof(K2Service), "ApprovalQRLXHByID:传入参数id=" + item.pkid.ToString());
                // No flag on the contact is changed. A new CONTACT_RETURN row with the pending
                // status literal and SOURCE_FLAG 1 is created instead, and a positive result lets
                // the launch continue. The main form reuses the contact flow's EC view.
                if (cONTACT_RETURNBLL.CreateCONTACT_RETURN(new CONTACT_RETURNEntity { CONTACT_ID = item.pkid, RETURN_STATUS = "待确认", SOURCE_FLAG = 1 }, ref num) > 0)
                {
                    query.resultCode = "1";
                    DataTable dt_main = cONTACT_FLOWBLL.getContactFlowECByID(item.pkid);
                    if (dt_main != null && dt_main.Rows.Count > 0)
                    {
                        ECFormDataDetailEntity formData = new ECFormDataDetailEntity();
                        formData.main = new List<FD_Main>();
                        GetMainData(item, dt_main, formData.main);
                        item.formData = Newtonsoft.Json.JsonConvert.SerializeObject(formData);
                    }
                    else
                    {
                        query.resultCode = "-1";
                        query.resultMsg = "无数据";
                        return query;
                    }
                    ECREQUESTQuery query1 = new CONNECTBLL().ECSendData(item);
                    if (query1.resultCode == 1)
                    {
                        //提交成功更改发起状态为已发起
                        cONTACT_RETURNBLL.ApprovalCONTACT_RETURN(new CONTACT_RETURNEntity { CONTACT_ID = item.pkid, PROCESSID = query1.flowId });
                        query.resultCode = "1";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                    else
                    {
                        // A refused send deletes the row again, so a later attempt can create a
                        // fresh one; the exception path below does the same.
                        cONTACT_RETURNBLL.DelCONTACT_RETURN(item.pkid);
                        query.resultCode = "0";
                        query.resultMsg = query1.resultMsg;
                        return query;
                    }
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "确认业主联系函失败，请联系信息部！";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(K2Service), ex);
                cONTACT_RETURNBLL.DelCONTACT_RETURN(item.pkid);
                query.resultCode = "-1";
            }
            return query;
        }
        #endregion

        /// <summary>
        /// EC回调函数测试
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public void ECCallBackTest(string methodCode, string pkid, string k2_flag)
        {
            try
            {
                // An invalid header returns silently with nothing run.
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    return;
                }
                // Builds a callback from the arguments and a fixed sample payload, then runs it
                // through ECCallBackEntranceService. Every BLL write of the chosen case happens
                // for real. The K2_Time set here is replaced inside the callback, and its boolean
                // result is discarded.
                CostSys.Business.Entities.EC.ECCallBackInfo info = new CostSys.Business.Entities.EC.ECCallBackInfo();
                info.MethodCode = methodCode;
                info.pkid = pkid;
                info.K2_Flag = k2_flag;
                info.K2_Time = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The payload's root is COST_REQUESTPAY_BASICINFO, which the 10900 case reads
                // through XMLSerializeToDataContractEC when k2_flag is "2".
                info.MESSAGE = "<?xml version=\"1.0\" encoding=\"gbk\" standalone=\"yes\"?><COST_REQUESTPAY_BASICINFO><REQUESTPAY_DISPLAY_ID>XM-DEMO/HTQK230090</REQUESTPAY_DISPLAY_ID><OBJ_ID>144</OBJ_ID><OBJ_DISPLAY_ID>XM-DEMO</OBJ_DISPLAY_ID><OBJ_NAME>示例科技实业有限公司示例酒店</OBJ_NAME><NO_CONTRACT_FLAG>合同</NO_CONTRACT_FLAG><CONTRACT_DISPLAY_ID>XM-DEMO/GLZC-22-0002</CONTRACT_DISPLAY_ID><CONTRACT_NAME>示例人力资源有限公司小时工服务外包协议</CONTRACT_NAME><CONTRACT_TYPE_NAME>管理支出合同</CONTRACT_TYPE_NAME><CONTRACT_SUB_TYPE_NAME>成员酒店</CONTRACT_SUB_TYPE_NAME><CONTRACT_NATURE>直接合同</CONTRACT_NATURE><EXECUTE_FLAG>否</EXECUTE_FLAG><CROSS_FLAG>否</CROSS_FLAG><WEEKPLAN_FLAG>否</WEEKPLAN_FLAG><PARTNERA_UNIT>示例科技实业有限公司示例酒店</PARTNERA_UNIT><PARTNERB_UNIT>示例人力资源有限公司</PARTNERB_UNIT><PARTNERC_UNIT>-</PARTNERC_UNIT><PARTNER_UNIT>示例人力资源有限公司</PARTNER_UNIT><BANK_ACCOUNT>示例银行示例支行营业部</BANK_ACCOUNT><PARTNER_CARD_NO>0000000000000000000</PARTNER_CARD_NO><CONTRACT_SUM>500000.0</CONTRACT_SUM><USABLE_SUM>500000.0</USABLE_SUM><AUTHORIZE_SUM>0.0</AUTHORIZE_SUM><REQUESTPAY_TYPE_NO>79</REQUESTPAY_TYPE_NO><REQUESTPAY_TYPE_NAME>外包人员服务费</REQUESTPAY_TYPE_NAME><SUBITEM_NO>02</SUBITEM_NO><SUBITEM_NAME>成员酒店</SUBITEM_NAME><TOTAL_PRODUCTION_VALUE>0.0</TOTAL_PRODUCTION_VALUE><PRODUCTION_VALUE>0.0</PRODUCTION_VALUE><WITHHOLD_FLAG>否</WITHHOLD_FLAG><TOTAL_APPLY_SUM>315253.15</TOTAL_APPLY_SUM><TOTAL_WITHHOLD_SUM>0.0</TOTAL_WITHHOLD_SUM><TOTAL_PAY_SUM>236387.75</TOTAL_PAY_SUM><APPLY_SUM>121535.75</APPLY_SUM><WITHHOLD_SUM>0.0</WITHHOLD_SUM><REAL_SUM>121535.75</REAL_SUM><REMARK>示例劳务公司23年1月小时工费用121535.75元</REMARK><ISPREPAID>-</ISPREPAID><SZ_NAME>0206010101 基本工资</SZ_NAME><SZ_CODE>1001V8100000000FEUTS</SZ_CODE><ISPURCHASE></ISPURCHASE></COST_REQUESTPAY_BASICINFO>";

                ECCallBackEntranceService(info);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(K2Service), e);
            }
        }

        /// <summary>
        /// 根据流程ID获取EC流程信息
        /// </summary>
        /// <param name="processID"></param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.EC.EC_Info GetdsFolioStatus(string processID)
        {
            EC_Info info = new EC_Info();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetdsFolioStatus:传入参数processID=" + processID);
                // Any exception from GetEcInfo is only logged, and the caller receives the empty
                // EC_Info created above.
                info = new CONNECTBLL().GetEcInfo(processID);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
            }
            return info;
        }

        /// <summary>
        /// Looks the flow up by folioCode and serchNo through GetEcInfo_k2. Errors are logged and
        /// the empty EC_Info is returned, as in GetdsFolioStatus.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public EC_Info GetdsFolioStatus_k2(string folioCode, string serchNo)
        {
            EC_Info info = new EC_Info();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetdsFolioStatus:传入参数serchNo=" + serchNo);
                info = new CONNECTBLL().GetEcInfo_k2(folioCode, serchNo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                return info;
            }
            return info;
        }

        /// <summary>
        /// 接口保存
        /// </summary>
        /// <param name="contact_id"></param>
        /// <param name="fileLst"></param>
        /// <returns></returns>
        public ZCREQUESTQuery SyncContactToZhaoCai(int contact_id, List<CONTACT_RETURN_FILEEntity> fileLst)
        {
            // Posts a contact flow as form fields to the sync endpoint under the ZCConnect app
            // setting and returns the parsed JSON reply. An empty reply gives a query with only
            // msg set; an exception gives code -1 with the message.
            ZCREQUESTQuery query = new ZCREQUESTQuery();
            // Read before the try, so a missing ZCConnect setting throws to the caller instead of
            // returning code -1.
            string path = System.Configuration.ConfigurationManager.AppSettings["ZCConnect"].ToString();
            CONTACT_FLOW_ZCEntity model = new CONTACT_FLOW_ZCEntity();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用SyncContactToZhaoCai:传入参数contact_id=" + contact_id.ToString());
                model = new CONTACT_FLOWBLL().GetCONTACT_FLOW_ZCByID(contact_id);
                // The token is EncryptePassword applied to the contact id, a fixed marker and
                // today's yyyyMMdd date, so its value changes with the date.
                string yzlxTemp = CommonFunction.EncryptePassword(contact_id.ToString() + "QZBG" + DateTime.Now.ToString("yyyyMMdd"));
                KeyValuePair<string, string> token = new KeyValuePair<string, string>("token", yzlxTemp);
                KeyValuePair<string, string> CONTACT_ID = new KeyValuePair<string, string>("CONTACT_ID", model.CONTACT_ID.ToString());
                KeyValuePair<string, string> CONTACT_DISPLAY_ID = new KeyValuePair<string, string>("CONTACT_DISPLAY_ID", model.CONTACT_DISPLAY_ID.ToString());
                KeyValuePair<string, string> CONTRACT_CHANGE_DISPLAY_ID = new KeyValuePair<string, string>("CONTRACT_CHANGE_DISPLAY_ID", model.CONTRACT_CHANGE_DISPLAY_ID.ToString());
                KeyValuePair<string, string> OBJ_ID = new KeyValuePair<string, string>("OBJ_ID", model.OBJ_ID.ToString());
                KeyValuePair<string, string> OBJ_NAME = new KeyValuePair<string, string>("OBJ_NAME", model.OBJ_NAME);
                KeyValuePair<string, string> OBJ_DISPLAY_ID = new KeyValuePair<string, string>("OBJ_DISPLAY_ID", model.OBJ_DISPLAY_ID);
                KeyValuePair<string, string> REMARK = new KeyValuePair<string, string>("REMARK", model.REMARK);
                KeyValuePair<string, string> CONTRACT_ID = new KeyValuePair<string, string>("CONTRACT_ID", model.CONTRACT_ID.ToString());
                KeyValuePair<string, string> CONTRACT_DISPLAY_ID = new KeyValuePair<string, string>("CONTRACT_DISPLAY_ID", model.CONTRACT_DISPLAY_ID);
                KeyValuePair<string, string> CONTRACT_NAME = new KeyValuePair<string, string>("CONTRACT_NAME", model.CONTRACT_NAME);
                KeyValuePair<string, string> CC_UNIT = new KeyValuePair<string, string>("CC_UNIT", model.CC_UNIT);
                KeyValuePair<string, string> PROFESSIONAL = new KeyValuePair<string, string>("PROFESSIONAL", model.PROFESSIONAL);
                KeyValuePair<string, string> CHANGE_UNIT = new KeyValuePair<string, string>("CHANGE_UNIT", model.CHANGE_UNIT);
                KeyValuePair<string, string> OPER_NAME = new KeyValuePair<string, string>("OPER_NAME", model.OPER_NAME);
                KeyValuePair<string, string> OPER_TIME = new KeyValuePair<string, string>("OPER_TIME", model.OPER_TIME);

                // SX_TYPE codes "0", "1" and "2" are replaced by their display labels before
                // sending; any other code becomes "".
                model.SX_TYPE = model.SX_TYPE == "0" ? "设计变更" : model.SX_TYPE == "1" ? "现场签证" : model.SX_TYPE == "2" ? "事务类" : "";

                KeyValuePair<string, string> SX_TYPE = new KeyValuePair<string, string>("SX_TYPE", model.SX_TYPE);
                KeyValuePair<string, string> CHANGE_RANGE = new KeyValuePair<string, string>("CHANGE_RANGE", model.CHANGE_RANGE);
                KeyValuePair<string, string> UNIT_TYPE = new KeyValuePair<string, string>("UNIT_TYPE", model.UNIT_TYPE);
                if (fileLst != null && fileLst.Count > 0)
                {
                    model.FILES = JsonConvert.SerializeObject(fileLst);
                }
                // FILES is a flat string. Each attachment is name|path, with '|' and ';' stripped
                // from the name, and the entries are joined by ';'. Files "a;b.pdf" at /x and
                // "c.doc" at /y give "ab.pdf|/x;c.doc|/y". Paths are not altered, and an empty
                // list gives "". A null list throws into the catch.
                string[] fileStr = new string[fileLst.Count];
                for (int i = 0; i < fileLst.Count; i++)
                {
                    fileStr[i] = fileLst[i].FILE_NAME.Replace("|", "").Replace(";", "") + "|" + fileLst[i].FILE_PATH;
                }
                string filestring = string.Join(";", fileStr);
                KeyValuePair<string, string> FILES = new KeyValuePair<string, string>("FILES", filestring);
                // A list of pairs keeps the field order of the post.
                List<KeyValuePair<string, string>> paramDictionary = new List<KeyValuePair<string, string>>();
                paramDictionary.Add(token);
                paramDictionary.Add(CONTACT_ID);
                paramDictionary.Add(CONTACT_DISPLAY_ID);
                paramDictionary.Add(CONTRACT_CHANGE_DISPLAY_ID);
                paramDictionary.Add(OBJ_ID);
                paramDictionary.Add(OBJ_NAME);
                paramDictionary.Add(OBJ_DISPLAY_ID);
                paramDictionary.Add(REMARK);
                paramDictionary.Add(CONTRACT_ID);
                paramDictionary.Add(CONTRACT_DISPLAY_ID);
                paramDictionary.Add(CONTRACT_NAME);
                paramDictionary.Add(CC_UNIT);
                paramDictionary.Add(PROFESSIONAL);
                paramDictionary.Add(CHANGE_UNIT);
                paramDictionary.Add(OPER_NAME);
                paramDictionary.Add(OPER_TIME);
                paramDictionary.Add(SX_TYPE);
                paramDictionary.Add(CHANGE_RANGE);
                paramDictionary.Add(UNIT_TYPE);
                paramDictionary.Add(FILES);
                // The token pair is filtered out before the parameters are logged.
                LogHelper.WriteLog(typeof(BASService), "【同步招采】入参：" + JsonConvert.SerializeObject(paramDictionary.Where(p => p.Key != "token").ToList()));
                // The form-url-encoded POST goes to path + "sync", and the reply body comes back
                // as a string.
                string resultStr = CostSys.Common.Utility.Helper.HttpClientHelper.HttpPostRequestAsync(path + "sync", null, paramDictionary, "application/x-www-form-urlencoded");
                if (string.IsNullOrEmpty(resultStr))
                {
                    query.msg = "【同步招采】失败！";
                    LogHelper.WriteLog(typeof(BASService), query.msg);
                    return query;
                }

                // A non-empty reply is deserialised as is; malformed JSON throws and returns code
                // -1.
                return JsonConvert.DeserializeObject<CostSys.Business.Entities.WORKFLOW.ZCREQUESTQuery>(resultStr);

            }
            catch (Exception ex)
            {
                query.msg = "【同步招采】失败，错误原因：" + ex.Message;
                LogHelper.WriteLog(typeof(BASService), query.msg);
                query.code = -1;
                return query;
            }
        }

        /// <summary>
        /// 接口保存
        /// </summary>
        /// <param name="settlement_id"></param>
        /// <returns></returns>
        public ZCREQUESTQuery SyncContractToZhaoCai(int settlement_id)
        {
            ZCREQUESTQuery query = new ZCREQUESTQuery();
            // Read before the try, so a missing ZCConnect setting throws to the caller.
            string path = System.Configuration.ConfigurationManager.AppSettings["ZCConnect"].ToString();
            try
            {
                // The id goes to GetInfo_ZCByID unchanged. The 10600 callback passes a contract id
                // and the 10700 callback a settlement id, and a missing record makes model null
                // and throws into the catch.
                INFOEntityToZC model = new CostSys.Common.BLL.CONTRACT.INFOBLL().GetInfo_ZCByID(settlement_id);
                LogHelper.WriteLog(typeof(BASService), "调用SyncContractToZhaoCai:CONTRACT_ID=" + model.CONTRACT_ID.ToString());
                // The token uses the contract id, a different fixed marker and today's yyyyMMdd
                // date.
                string yzlxTemp = CommonFunction.EncryptePassword(model.CONTRACT_ID.ToString() + "HT" + DateTime.Now.ToString("yyyyMMdd"));
                KeyValuePair<string, string> token = new KeyValuePair<string, string>("token", yzlxTemp);
                KeyValuePair<string, string> CONTRACT_ID = new KeyValuePair<string, string>("CONTRACT_ID", model.CONTRACT_ID.ToString());
                KeyValuePair<string, string> CONTRACT_DISPLAY_ID = new KeyValuePair<string, string>("CONTRACT_DISPLAY_ID", model.CONTRACT_DISPLAY_ID);
                KeyValuePair<string, string> CONTRACT_NAME = new KeyValuePair<string, string>("CONTRACT_NAME", model.CONTRACT_NAME);
                KeyValuePair<string, string> OBJ_ID = new KeyValuePair<string, string>("OBJ_ID", model.OBJ_ID.ToString());
                KeyValuePair<string, string> OBJ_NAME = new KeyValuePair<string, string>("OBJ_NAME", model.OBJ_NAME);
                KeyValuePair<string, string> CONTRACT_DATE = new KeyValuePair<string, string>("CONTRACT_DATE", model.CONTRACT_DATE);
                KeyValuePair<string, string> PARTNERA_UNIT = new KeyValuePair<string, string>("PARTNERA_UNIT", model.PARTNERA_UNIT);
                KeyValuePair<string, string> PARTNERB_UNIT = new KeyValuePair<string, string>("PARTNERB_UNIT", model.PARTNERB_UNIT);
                // CONTRACT_SUM is formatted with two decimals, so 500000 becomes "500000.00"; the
                // decimal separator follows the current culture.
                KeyValuePair<string, string> CONTRACT_SUM = new KeyValuePair<string, string>("CONTRACT_SUM", model.CONTRACT_SUM.ToString("f2"));
                // SETTLEMENT_STATUS carries JS_FLAG unchanged.
                KeyValuePair<string, string> SETTLEMENT_STATUS = new KeyValuePair<string, string>("SETTLEMENT_STATUS", model.JS_FLAG);

                List<KeyValuePair<string, string>> paramDictionary = new List<KeyValuePair<string, string>>();
                paramDictionary.Add(token);
                paramDictionary.Add(CONTRACT_ID);
                paramDictionary.Add(CONTRACT_DISPLAY_ID);
                paramDictionary.Add(CONTRACT_NAME);
                paramDictionary.Add(OBJ_ID);
                paramDictionary.Add(OBJ_NAME);
                paramDictionary.Add(CONTRACT_DATE);
                paramDictionary.Add(PARTNERA_UNIT);
                paramDictionary.Add(PARTNERB_UNIT);
                paramDictionary.Add(CONTRACT_SUM);
                paramDictionary.Add(SETTLEMENT_STATUS);

                LogHelper.WriteLog(typeof(BASService), "【同步合同—招采】入参：" + JsonConvert.SerializeObject(paramDictionary.Where(p => p.Key != "token").ToList()));
                // The form-url-encoded POST goes to path + "syncSettle", and the reply body comes
                // back as a string.
                string resultStr = CostSys.Common.Utility.Helper.HttpClientHelper.HttpPostRequestAsync(path + "syncSettle", null, paramDictionary, "application/x-www-form-urlencoded");
                // The raw reply is logged before the empty check, so failures still leave the
                // response text on record.
                LogHelper.WriteLog(typeof(BASService), "【同步合同—招采】返回：" + resultStr);
                if (string.IsNullOrEmpty(resultStr))
                {
                    query.msg = "【同步合同—招采】失败！";
                    LogHelper.WriteLog(typeof(BASService), query.msg);
                    return query;
                }
                // A non-empty reply is deserialised as is; malformed JSON returns code -1 through
                // the catch.
                return JsonConvert.DeserializeObject<CostSys.Business.Entities.WORKFLOW.ZCREQUESTQuery>(resultStr);
            }
            catch (Exception ex)
            {
                query.msg = "【同步合同—招采】失败，错误原因：" + ex.Message;
                LogHelper.WriteLog(typeof(BASService), query.msg);
                query.code = -1;
                return query;
            }
        }
    }
}
