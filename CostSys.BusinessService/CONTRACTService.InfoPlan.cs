/*
 * Exposes contract header (INFO) and contract-detail (PLAN) operations as SOAP web methods. Each
 * method checks the SOAP header bound to costHeader, logs its inputs, hands the work to a
 * business-layer object created for that call, and wraps the result in a list or query envelope.
 * Every method reports its outcome through resultCode as a string: "1" is success; "0" means the
 * business call returned null or a zero count, or a rule refused the request; "-1" means header
 * validation failed or an exception was caught. UpdateINFO_WHT also uses "-1" for one refusal. No
 * state is kept between calls, but the delete and update methods read stored flags and totals that
 * other calls change, such as the K2_FLAG reset done by UpdateINFO_WHT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.COST;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.BLL.COST;
using CostSys.Common.BLL.PRO;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;

namespace CostSys.BusinessService
{
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        #region Common
        /// <summary>
        /// 根据对象ID获取最新合同集合基本信息
        /// </summary>
        /// <param name="obj_id">对象ID</param>
        /// <param name="change_id">合同变更次数</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByID4(int obj_id, int change_id)
        {
            // The envelope is created before the try so that the early return, the normal path and
            // the catch block all fill in and return the same object.
            INFOList2 infolst = new INFOList2();
            try
            {
                string reqMsg = "";
                // IsValid checks the SOAP header bound to costHeader and writes its reason into
                // reqMsg. On failure that reason becomes resultMsg with code "-1", and nothing is
                // logged or queried.
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                // Parameters are logged before the query so a failing call can still be traced,
                // since the catch block records only the exception.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID4:传入参数obj_id=" + obj_id.ToString() + "&change_id=" + change_id);
                List<INFOEntity2> infoFlex = new INFOBLL().GetAllINFOListByID4(obj_id, change_id);
                // A null list from the business layer is reported as "0" with no data, while an
                // empty but non-null list still counts as success "1".
                if (infoFlex != null)
                {
                    infolst.resultData = infoFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                // The message is cleared on both the "1" and "0" paths, so callers must read
                // resultCode to tell success from a null result.
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The exception is logged and turned into code "-1". resultMsg is not filled here,
                // so the caller receives no description of the error.
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }

        /// <summary>
        /// 根据对象名称获取合同集合基本信息
        /// </summary>
        /// <param name="obj_name">对象名称</param>
        /// <param name="change_id">合同变更次数</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByPCID(string obj_name, int change_id)
        {
            INFOList2 infolst = new INFOList2();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByPCID:传入参数obj_name=" + obj_name + "&change_id=" + change_id);
                // Looks up by object name rather than numeric ID and passes the name through
                // unchanged. The envelope follows the same 1/0/-1 pattern as GetAllINFOListByID4.
                List<INFOEntity2> infoFlex = new INFOBLL().GetAllINFOListByPCID(obj_name, change_id);
                if (infoFlex != null)
                {
                    infolst.resultData = infoFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }

        /// <summary>
        /// 根据对象OA相关ID获取合同集合基本信息
        /// </summary>
        /// <param name="obj_id">对象ID</param>
        /// <param name="account_id">科目ID</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOList5 GetAllINFOListByOAID(int obj_id, int account_id, string no_contract_flag, bool IsYT)
        {
            // INFOList5 carries INFOEntity5 rows, a different shape from the INFOList2 returned by
            // the ID and name lookups.
            INFOList5 infolst = new INFOList5();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByOAID:传入参数IsYT=" + IsYT + "&obj_id=" + obj_id.ToString() + "&account_id=" + account_id.ToString() + "&no_contract_flag=" + no_contract_flag);
                // Delegates to the _new variant of the business method and passes no_contract_flag
                // and IsYT through without checking them. Both appear in the log line above, so a
                // call can be reproduced from the log.
                List<INFOEntity5> infoFlex = new INFOBLL().GetAllINFOListByOAID_new(obj_id, account_id, no_contract_flag, IsYT);
                if (infoFlex != null)
                {
                    infolst.resultData = infoFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }

        /// <summary>
        /// 根据对象OA相关ID获取合同集合基本信息
        /// </summary>
        /// <param name="obj_id">对象ID</param>
        /// <param name="account_id">科目ID</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOList6 GetAllINFOListByOAID2(int obj_id, int account_id, bool isYT)
        {
            INFOList6 infolst = new INFOList6();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByOAID2:传入参数isYT=" + isYT + "&obj_id=" + obj_id.ToString() + "&account_id=" + account_id.ToString());
                // Takes the same inputs as GetAllINFOListByOAID minus no_contract_flag, but calls
                // a different business method and returns INFOEntity6 rows. Clients choose among
                // the OAID methods by the row shape they need.
                List<INFOEntity6> infoFlex = new INFOBLL().GetAllINFOListByOAID2_new(obj_id, account_id, isYT);
                if (infoFlex != null)
                {
                    infolst.resultData = infoFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }


        /// <summary>
        /// 根据对象OA相关ID获取合同集合基本信息,临时使用。
        /// </summary>
        /// <param name="obj_id">对象ID</param>
        /// <param name="account_id">科目ID</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOList7 GetAllINFOListByOAID3(int obj_id, int account_id, bool isYT)
        {
            INFOList7 infolst = new INFOList7();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByOAID3:传入参数isYT=" + isYT + "&obj_id=" + obj_id.ToString() + "&account_id=" + account_id.ToString());
                // Returns INFOEntity7 rows from GetAllINFOListByOAID3_new. Apart from the types
                // and the business method, its flow matches GetAllINFOListByOAID2.
                List<INFOEntity7> infoFlex = new INFOBLL().GetAllINFOListByOAID3_new(obj_id, account_id, isYT);
                if (infoFlex != null)
                {
                    infolst.resultData = infoFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }

        /// <summary>
        /// 根据对象OA相关ID获取合同集合基本信息,临时使用。
        /// </summary>
        /// <param name="obj_id">对象ID</param>
        /// <param name="account_id">科目ID</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOList_appr GetAllINFOListByOAID4(int obj_id, int account_id, bool isYT)
        {
            INFOList_appr infolst = new INFOList_appr();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByOAID4:传入参数isYT=" + isYT + "&obj_id=" + obj_id.ToString() + "&account_id=" + account_id.ToString());
                // Returns INFOEntity_appr rows wrapped in INFOList_appr, following the same
                // validate, log, query and wrap sequence as the other lookups.
                List<INFOEntity_appr> infoFlex = new INFOBLL().GetAllINFOListByOAID4_new(obj_id, account_id, isYT);
                if (infoFlex != null)
                {
                    infolst.resultData = infoFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }

        /// <summary>
        /// 根据对象OA相关ID获取集合出账账户基本信息,临时使用。
        /// </summary>
        /// <param name="obj_id">对象ID</param>
        /// <param name="account_id">科目ID</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_TRANSFERList GetAllINFOListByOAID5(int obj_id, int account_id, bool isYT)
        {
            FEE_TRANSFERList infolst = new FEE_TRANSFERList();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByOAID5:传入参数isYT=" + isYT + "&obj_id=" + obj_id.ToString() + "&account_id=" + account_id.ToString());
                // Unlike the other OAID lookups, this one queries FEE_TRANSFERBLL and returns
                // FEE_TRANSFEREntity rows, even though its name follows the INFO series.
                List<FEE_TRANSFEREntity> infoFlex = new FEE_TRANSFERBLL().GetAllINFOListByOAID5(obj_id, account_id, isYT);
                if (infoFlex != null)
                {
                    infolst.resultData = infoFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }
        #endregion

        #region INFO
        /// <summary>
        /// 根据合同ID删除合同基本信息
        /// </summary>
        /// <param name="contract_ids">合同ID</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOQuery RemoveINFO(string contract_ids)
        {
            INFOQuery infoQuery = new INFOQuery();
            // One INFOBLL instance serves both the per-contract reads and the final delete.
            INFOBLL bll = new INFOBLL();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infoQuery.resultCode = "-1";
                    infoQuery.resultMsg = reqMsg;
                    return infoQuery;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用RemoveINFO:传入参数contract_ids=" + contract_ids);
                // contract_ids is a comma-separated list such as "12,15". Each piece is parsed
                // with int.Parse below, so an empty string or a non-numeric piece throws and ends
                // up as code "-1" in the catch.
                List<string> ids = contract_ids.Split(',').ToList<string>();

                // Contracts are read and checked in list order. The first one that breaks the flag
                // rules sets code "0" with a refusal message and stops the loop, so no contract in
                // the batch is deleted.
                foreach (string contract_id in ids)
                {
                    var info =bll.GetINFOByCID(int.Parse(contract_id));
                    // A contract with GH_FLAG "3" needs only K2_FLAG "0"; any other contract needs
                    // both GH_FLAG and K2_FLAG to be "0". For example, GH_FLAG "3" with K2_FLAG
                    // "0" passes, while GH_FLAG "1" with K2_FLAG "0" is refused. A null GH_FLAG
                    // makes Equals throw, which the catch reports as "-1".
                    if (info.GH_FLAG.Equals("3"))
                    {
                        if (info.K2_FLAG != "0")
                        {
                            infoQuery.resultMsg = "您无权删除该记录。";
                            infoQuery.resultCode = "0";
                            break;
                        }
                    }
                    else
                    {
                        if (info.K2_FLAG != "0" || info.GH_FLAG != "0")
                        {
                            infoQuery.resultMsg = "您无权删除该记录。";
                            infoQuery.resultCode = "0";
                            break;
                        }
                    }
                }
                // The loop signals a refusal by setting resultMsg, and this test reads that signal
                // to decide whether to go on toward the delete.
                if (string.IsNullOrEmpty(infoQuery.resultMsg))
                {
                    // Only the first ID in the list is read again here. It is tested against the
                    // same GH_FLAG and K2_FLAG rule, and a failure returns code "0" with a
                    // different message.
                    var info = bll.GetINFOByCID(int.Parse(ids.First()));
                    if ((info.GH_FLAG != "0" && info.GH_FLAG != "3") || info.K2_FLAG != "0")
                    {
                        infoQuery.resultMsg = "合同无法删除。";
                        infoQuery.resultCode = "0";
                    }
                    if (string.IsNullOrEmpty(infoQuery.resultMsg))
                    {
                        // All IDs go to RemoveINFO in one call as the original strings. A positive
                        // count gives "1" and zero gives "0".
                        if (bll.RemoveINFO(ids) > 0)
                        {
                            infoQuery.resultCode = "1";
                        }
                        else
                        {
                            infoQuery.resultCode = "0";
                        }
                        infoQuery.resultMsg = string.Empty;
                    }
                    
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infoQuery.resultCode = "-1";
            }
            return infoQuery;
        }

        /// <summary>
        /// 根据合同基本信息修改记录
        /// </summary>
        /// <param name="infoEntity">合同基本信息</param>
        /// <param name="pay_planList">付款计划信息集合</param>
        /// <param name="yzlxh_lst">往来流程信息集合</param>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOQuery UpdateINFO(INFOEntity infoEntity, List<PAY_PLANEntity> pay_planList, List<CONTACT_FLOWEntity> yzlxh_lst)
        {
            INFOQuery infoQuery = new INFOQuery();
            INFOBLL bll = new INFOBLL();
            // contract_id starts at 0 and is filled by UpdateINFO2 through its ref parameter. It
            // is returned as resultData only when the update reports a positive count.
            int contract_id = 0;
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infoQuery.resultCode = "-1";
                    infoQuery.resultMsg = reqMsg;
                    return infoQuery;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdateINFO:传入参数infoEntity=" + infoEntity + "&pay_planList=" + pay_planList);

                // The contract, its payment plans and its contact-flow records are handed to the
                // business layer in one call. This method does no checks of its own on any of the
                // three inputs.
                if (bll.UpdateINFO2(infoEntity, pay_planList, yzlxh_lst, ref contract_id) > 0)
                {

                    infoQuery.resultCode = "1";
                    infoQuery.resultData = contract_id;
                }
                else
                {
                    infoQuery.resultCode = "0";
                }
                infoQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infoQuery.resultCode = "-1";
            }
            return infoQuery;
        }

        /// <summary>
        /// 无需提交K2，成本系统自身启动流程修改记录
        /// </summary>
        /// <param name="Entity">合同基本信息</param>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOQuery UpdateINFO_WHT(INFOEntity Entity)
        {
            INFOQuery infoQuery = new INFOQuery();
            INFOBLL bll = new INFOBLL();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infoQuery.resultCode = "-1";
                    infoQuery.resultMsg = reqMsg;
                    return infoQuery;
                }
                // Only CONTRACT_ID is taken from the incoming Entity. The stored record is
                // reloaded, and that reloaded object is what gets passed to UpdateInfo_WHT, so
                // other fields the client sent have no effect.
                INFOEntity infoEntity = bll.GetINFOByCID(Entity.CONTRACT_ID);
                // A non-empty K2_TIME refuses the change with code "-1" and a message. Here "-1"
                // is a business refusal, not a header or exception failure.
                if (!string.IsNullOrEmpty(infoEntity.K2_TIME))
                {
                    infoQuery.resultCode = "-1";
                    infoQuery.resultMsg = "当前无合同已提交K2审核,无法取消审核";
                    return infoQuery;
                }
                // K2_FLAG "0" is the value RemoveINFO's rules require. After this call succeeds, a
                // contract whose GH_FLAG is "0" or "3" passes the delete check.
                infoEntity.K2_FLAG = "0";
                if (bll.UpdateInfo_WHT(infoEntity) > 0)
                {

                    infoQuery.resultCode = "1";
                    // The reloaded record's ID is echoed back as resultData so the caller can
                    // confirm which contract was reset.
                    infoQuery.resultData = infoEntity.CONTRACT_ID;
                }
                else
                {
                    infoQuery.resultCode = "0";
                }
                infoQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infoQuery.resultCode = "-1";
            }
            return infoQuery;
        }

        /// <summary>
        /// 查询主合同
        /// </summary>
        /// <param name="mcid"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFOList2 GetContractByMainContractID(string mcid)
        {
            INFOList2 infolst = new INFOList2();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用getContractByMainContractID:传入参数mcid=" + mcid);
                // mcid is passed on as a string without parsing, so no format check happens in
                // this method. Results use the same INFOList2 shape as the ID and name lookups.
                List<INFOEntity2> pLANFlex = new INFOBLL().GetContractByMainContractID(mcid);
                if (pLANFlex != null)
                {
                    infolst.resultData = pLANFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }
        #endregion

        #region PLAN
        /// <summary>
        /// 获取所有合同明细集合信息
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public PLANList GetAllPLANList()
        {
            PLANList infolst = new PLANList();
            PLANBLL bll = new PLANBLL();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllPLANList");
                // No filter is applied here; whatever list the business layer returns is passed
                // back whole.
                List<PLANEntity> pLANFlex = bll.GetAllPLANList();
                if (pLANFlex != null)
                {
                    infolst.resultData = pLANFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }

        /// <summary>
        /// 根据合同ID获取合同明细集合信息
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <param name="source_flag">合同明细来源标记</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public PLANList3 GetPLANByCID(int contract_id, string source_flag, int obj_id)
        {
            PLANList3 infolst = new PLANList3();
            PLANBLL bll = new PLANBLL();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetPLANByCID:传入参数contract_id=" + contract_id.ToString()+ "&source_flag=" + source_flag);

                List<PLANEntity3> pLANFlex = new List<PLANEntity3>();
                // The list created on the previous line is replaced by the result of
                // GetPLANByCID_new, which also receives obj_id. A null return is still possible
                // and is reported as "0".
                pLANFlex = bll.GetPLANByCID_new(contract_id, source_flag,obj_id);

                if (pLANFlex != null)
                {
                    infolst.resultData = pLANFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }

        /// <summary>
        /// 根据合同ID获取合同明细集合信息(取消关键字加锁和其后的更新动作)
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <param name="source_flag">合同明细来源标记</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public PLANList3 GetPLANByCID2(int contract_id, string source_flag)
        {
            PLANList3 infolst = new PLANList3();
            PLANBLL bll = new PLANBLL();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetPLANByCID2:传入参数contract_id=" + contract_id.ToString() + "&source_flag=" + source_flag);

                // Takes only contract_id and source_flag and calls GetPLANByCID2 instead of the
                // _new variant used by GetPLANByCID, returning the same PLANEntity3 row shape.
                List<PLANEntity3> pLANFlex = bll.GetPLANByCID2(contract_id, source_flag);

                if (pLANFlex != null)
                {
                    infolst.resultData = pLANFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }

        /// <summary>
        /// 根据合同ID获取合同明细集合信息
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <param name="type">类别</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public PLANList4 GetPLANByCTID(int contract_id,int type)
        {
            PLANList4 infolst = new PLANList4();
            PLANBLL bll = new PLANBLL();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetPLANByCTID:传入参数contract_id=" + contract_id.ToString() + "&type=" + type.ToString());
                // type is passed straight to the business layer; no range check on it happens in
                // this method.
                List<PLANEntity4> pLANFlex = bll.GetPLANByCTID(contract_id,type);
                if (pLANFlex != null)
                {
                    infolst.resultData = pLANFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }

        /// <summary>
        /// 根据ID获取合同明细集合信息
        /// </summary>
        /// <param name="glide_no">归集码</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public PLANList GetPLANByID(int glide_no)
        {
            PLANList infolst = new PLANList();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    infolst.resultCode = "-1";
                    infolst.resultMsg = reqMsg;
                    return infolst;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetPLANByID:传入参数glide_no=" + glide_no.ToString());
                List<PLANEntity> pLANFlex = new List<PLANEntity>();
                // The single record found for glide_no is wrapped in a one-element list so the
                // reply fits the PLANList shape shared with GetAllPLANList.
                pLANFlex.Add(new PLANBLL().GetPLANByID(glide_no));
                if (pLANFlex != null)
                {
                    infolst.resultData = pLANFlex;
                    infolst.resultCode = "1";
                }
                else
                {
                    infolst.resultCode = "0";
                }
                infolst.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                infolst.resultCode = "-1";
            }
            return infolst;
        }



        /// <summary>
        /// 根据归集码删除合同明细记录
        /// </summary>
        /// <param name="glide_nos">归集码</param>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public PLANQuery RemovePLAN(string glide_nos)
        {
            PLANQuery planQuery = new PLANQuery();
            PLANBLL bll = new PLANBLL();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    planQuery.resultCode = "-1";
                    planQuery.resultMsg = reqMsg;
                    return planQuery;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用RemovePLAN:传入参数glide_nos=" + glide_nos);
                // glide_nos is split on commas, and the strings go unparsed to RemovePLAN. Unlike
                // RemoveINFO, no per-record flag checks run before the delete.
                List<string> ids = glide_nos.Split(',').ToList<string>();

                // A positive count from the business layer gives "1" and zero gives "0"; the
                // message is cleared either way.
                if (bll.RemovePLAN(ids) > 0)
                {
                    planQuery.resultCode = "1";
                }
                else
                {
                    planQuery.resultCode = "0";
                }
                planQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                planQuery.resultCode = "-1";
            }
            return planQuery;
        }

        /// <summary>
        /// 根据合同ID和读取类别删除合同明细记录
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <param name="source_flag">合同明细来源标记</param>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public PLANQuery RemovePLANByCID(int contract_id, string source_flag)
        {
            PLANQuery planQuery = new PLANQuery();
            PLANBLL bll = new PLANBLL();
            // The fee-confirmation business object is used only to guard deletions whose
            // source_flag is "1".
            FEE_CONFIRM_FLOWBLL feeConfirmFlowBll=new FEE_CONFIRM_FLOWBLL();
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    planQuery.resultCode = "-1";
                    planQuery.resultMsg = reqMsg;
                    return planQuery;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用RemovePLANByCID:传入参数contract_id=" + contract_id.ToString() + "&source_flag=" + source_flag);

                // Only source_flag "1" is guarded. If any fee-confirmation flow exists for the
                // contract, the details may not be re-collected, and the call returns "0" with a
                // message before anything is deleted. Other flag values go straight to the delete.
                if (source_flag == "1")
                {
                    var feeConfirmFlowLst = feeConfirmFlowBll.GetAllFEE_CONFIRM_FLOWListByCID(contract_id);

                    // Count is read directly, so a null list from the business layer would throw a
                    // NullReferenceException and be reported as "-1".
                    if (feeConfirmFlowLst.Count > 0)
                    {
                        planQuery.resultMsg = "已做费用确认，不允许进行重新归集。";
                        planQuery.resultCode = "0";
                        return planQuery;
                    }
                }
                // Both contract_id and source_flag go to RemovePLANByCID. A positive count gives
                // "1" and zero gives "0".
                if (bll.RemovePLANByCID(contract_id, source_flag) > 0)
                {
                    planQuery.resultCode = "1";
                }
                else
                {
                    planQuery.resultCode = "0";
                }
                planQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                planQuery.resultCode = "-1";
            }
            return planQuery;
        }


        /// <summary>
        /// 根据合同明细基本信息修改记录
        /// </summary>
        /// <param name="entity">合同明细基本实体</param>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public PLANQuery UpdatePLAN(PLANEntity entity)
        {
            // Four business objects are created per call. PLANBLL performs the save, while
            // INFOBLL, COST_PLANBLL and COST_CONTROLBLL supply the figures for the budget check.
            PLANQuery planQuery = new PLANQuery();
            PLANBLL bll = new PLANBLL();
            INFOBLL infoBll = new INFOBLL();
            COST_PLANBLL planBll = new COST_PLANBLL();
            COST_CONTROLBLL controlBll = new COST_CONTROLBLL();
            // Glide_NO is filled by UpdatePLAN through its ref parameter and returned as
            // resultData on success.
            int Glide_NO = 0;
            try
            {
                string reqMsg = "";
                if (!this.costHeader.IsValid(ref reqMsg))
                {
                    planQuery.resultCode = "-1";
                    planQuery.resultMsg = reqMsg;
                    return planQuery;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdatePLAN:传入参数entity=" + entity);

                //检查分解情况
                var info = infoBll.GetINFOByCID(entity.CONTRACT_ID);
                // The contract supplies OBJ_ID. Together with the detail's PRO_PLAN_ID, it locates
                // the cost plan, whose ACCOUNT_ID with the same OBJ_ID then locates the
                // cost-control setting. Each lookup needs the result of the one before, so their
                // order is fixed.
                var cost_plan = planBll.GetCOST_PLANByOPID(info.OBJ_ID, entity.PRO_PLAN_ID);
                var cost_control = controlBll.GetCOST_CONTROLByABID(cost_plan.ACCOUNT_ID, info.OBJ_ID);
                // Only CONTROL_TYPE "2" enforces the budget check; any other control type lets the
                // amount through unchecked.
                if (cost_control.CONTROL_TYPE == "2")
                {
                    // The available amount is PLAN_SUM minus EXPECT_SUM, USE_SUM and ACTIVE_SUM.
                    // With 1000, 200, 300 and 100 the limit is 400. A CURR_PLAN_SUM of 400 passes
                    // because the test is strictly greater-than, while 450 is refused with code
                    // "0" and nothing is saved.
                    if (entity.CURR_PLAN_SUM > cost_plan.PLAN_SUM - cost_plan.EXPECT_SUM - cost_plan.USE_SUM - cost_plan.ACTIVE_SUM)
                    {
                        planQuery.resultCode = "0";
                        planQuery.resultMsg = "分解金额超出可用规划金额。";
                        return planQuery;
                    }
                }

                // The save runs only when resultMsg is empty at this point. The budget refusal
                // above returns directly and never reaches this test.
                if (string.IsNullOrEmpty(planQuery.resultMsg))
                {
                    // A positive count from UpdatePLAN gives "1" with the glide number it reported
                    // as resultData; zero gives "0" with no data.
                    if (bll.UpdatePLAN(entity, ref Glide_NO) > 0)
                    {
                        planQuery.resultCode = "1";
                        planQuery.resultData = Glide_NO;
                    }
                    else
                    {
                        planQuery.resultCode = "0";
                    }
                    planQuery.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                planQuery.resultCode = "-1";
            }
            return planQuery;
        }
        #endregion
    }

}
