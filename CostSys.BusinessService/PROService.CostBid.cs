/*
 * SOAP web methods of PROService that expose target cost assessments, bid units, post-bid
 * department comparisons and contract plan (合约规划) data to remote callers. Most methods check the
 * costHeader SOAP header with IsValid, write a log line and pass the work to a BLL object created
 * for that call. They return a response whose resultCode is "1" for success, "0" when the BLL
 * reports no affected rows or returns null, and "-1" when the header is rejected or an exception
 * is caught. GetOverMessage instead turns a contract's plan account balance into an overrun
 * message, and GetCOST_CONTRACT_PLAN attaches matching account rows to each plan row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.PRO;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.COST;
using CostSys.Common.BLL.COST;
using CostSys.Business.Entities.BAS;
using COST_CONTRACT_PLANList = CostSys.Business.Entities.PRO.COST_CONTRACT_PLANList;
using COST_CONTRACT_PLANQuery = CostSys.Business.Entities.PRO.COST_CONTRACT_PLANQuery;
using COST_CONTRACT_PLANEntity = CostSys.Business.Entities.PRO.COST_CONTRACT_PLANEntity;
using PLANEntity = CostSys.Business.Entities.CONTRACT.PLANEntity;



namespace CostSys.BusinessService
{
    public partial class PROService : System.Web.Services.WebService
    {
        /// <summary>
        /// 批量添加目标成本测算表
        /// </summary>
        /// <param name="entity">实体表</param>
        /// <returns>真假</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ASSESSQuery CREATECOST_ASSESSList( List<COST_ASSESSEntity> entity,int obj_id)
        {
            // The response is built before the try block so the catch block can still set
            // resultCode on it and return it to the caller.
            COST_ASSESSQuery r = new COST_ASSESSQuery();
            COST_ASSESSBLL bll = new COST_ASSESSBLL();
            try
            {
                String strMsg = "";
                // On failure IsValid fills strMsg with the reason, which goes back as resultMsg
                // with code "-1", and no BLL work is done.
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                // Reading entity.Count means a null list throws here, and the catch turns that
                // into resultCode "-1" with an empty message.
                LogHelper.WriteLog(typeof(PROService), "调用CREATECOST_ASSESSList:传入参数entity=" + entity.Count);
                if (String.IsNullOrEmpty(r.resultMsg))
                {
                    // The BLL receives the whole list together with the project id. Any positive
                    // return value counts as success, so a call that reports 0 rows gives "0"
                    // rather than an error.
                    if (bll.CreateCOST_ASSESSList(entity,obj_id) > 0)
                    {
                        r.resultCode = "1";
                    }
                    else
                    {
                        r.resultCode = "0";
                    }
                    // resultMsg is cleared for both outcomes, so callers tell a success from a
                    // zero-count result by resultCode alone.
                    r.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                // The exception detail is only written to the log. resultMsg keeps its earlier
                // value, which is empty at this point, so the caller sees just "-1".
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 根据ID得到该目标成本中标单位
        /// </summary>
        /// <param name="int">实体表id</param>
        /// <returns>true or false</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_BIDList GetCOST_BIDByID(int id)
        {
            COST_BIDList r = new COST_BIDList();

            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetASSESS_CHECKByID:传入参数id=" + id);
                List<COST_BIDEntity> lst = new List<COST_BIDEntity>();
                // The single entity from the BLL is wrapped in a one-element list, so this method
                // returns the same COST_BIDList shape as the list lookups below.
                lst.Add(new COST_BIDBLL().GetCOST_BIDByID(id));
                if (lst != null)
                {
                    r.resultData = lst;
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 根据项目ID得到目标成本中标单位列表
        /// </summary>
        /// <param name="int">项目id</param>
        /// <returns>true or false</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_BIDList GetCOST_BIDListByOID(int obj_id)
        {
            COST_BIDList r = new COST_BIDList();
            COST_BIDBLL bll = new COST_BIDBLL();
            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_BIDListByOID:传入参数obj_id="+obj_id);
                // All bid-unit rows for the project are requested. A null from the BLL maps to
                // "0", while an empty list still counts as success "1" with empty resultData.
                List<COST_BIDEntity> lst = bll.GetCOST_BIDListByOID(obj_id);
                if (lst != null)
                {
                    r.resultData = lst;
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 删除目标成本中标单位
        /// </summary>
        /// <param name="pkid">实体表ids</param>
        /// <returns>true or false</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_BIDQuery RemoveCOST_BID(String ids)
        {
            COST_BIDQuery r = new COST_BIDQuery();
            COST_BIDBLL bll = new COST_BIDBLL();
            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用RemoveCOST_BID:传入参数ids=" + ids);
                // Ids arrive as one comma-separated string, so "3,7,12" becomes ["3","7","12"]. No
                // trimming or filtering is done: "3,,7" passes an empty string and " 7" keeps its
                // space. A null ids string throws and the call returns "-1".
                List<String> lst = ids.Split(',').ToList();
                if (String.IsNullOrEmpty(r.resultMsg))
                {
                    // A positive count from the BLL gives "1". Zero or a negative count gives "0",
                    // so the caller cannot tell how many of the listed ids were affected.
                    if (bll.RemoveCOST_BID(lst) > 0)
                    {
                        r.resultCode = "1";
                    }
                    else
                    {
                        r.resultCode = "0";
                    }
                    r.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 添加目标成本中标单位
        /// </summary>
        /// <param name="entity">实体表</param>
        /// <returns>true or false</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_BIDQuery CREATECOST_BID(COST_BIDEntity entity)
        {
            COST_BIDQuery r = new COST_BIDQuery();
            COST_BIDBLL bll = new COST_BIDBLL();
            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                // A null entity does not throw in this log line, because string concatenation
                // treats null as empty. Any failure then comes from the BLL call and is caught as
                // "-1".
                LogHelper.WriteLog(typeof(PROService), "调用CREATECOST_BID:传入参数entity=" + entity);
                if (String.IsNullOrEmpty(r.resultMsg))
                {
                    // This is the single-entity insert. Success is any positive count returned by
                    // CreateCOST_BID.
                    if (bll.CreateCOST_BID(entity) > 0)
                    {
                        r.resultCode = "1";
                    }
                    else
                    {
                        r.resultCode = "0";
                    }
                    r.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 批量添加目标成本中标单位
        /// </summary>
        /// <param name="entity">实体表</param>
        /// <returns>真假</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_BIDQuery CREATECOST_BIDList(List<COST_BIDEntity> entity)
        {
            COST_BIDQuery r = new COST_BIDQuery();
            COST_BIDBLL bll = new COST_BIDBLL();
            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                // A null list throws on Count here and the call returns "-1".
                LogHelper.WriteLog(typeof(PROService), "调用CREATECOST_BIDList:传入参数entity=" + entity.Count);
                if (String.IsNullOrEmpty(r.resultMsg))
                {
                    // The whole list goes to CreateCOST_BIDList in one call. The single resultCode
                    // reflects the batch as a whole, not each entity in it.
                    if (bll.CreateCOST_BIDList(entity) > 0)
                    {
                        r.resultCode = "1";
                    }
                    else
                    {
                        r.resultCode = "0";
                    }
                    r.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 插入成本中标后的项目部门对比
        /// </summary>
        /// <param name="obj_id">项目id</param>
        /// <returns>真假</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ASSESS_BIDQuery BindCOST_ASSESS_BID(int obj_id)
        {
            COST_ASSESS_BIDQuery r = new COST_ASSESS_BIDQuery();
            COST_ASSESS_BIDBLL bll = new COST_ASSESS_BIDBLL();
            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用BindCOST_ASSESS_BID:传入参数obj_id=" + obj_id);
                if (String.IsNullOrEmpty(r.resultMsg))
                {
                    // Only the project id is sent. BindCOST_ASSESS_BID builds the comparison rows
                    // on the BLL side, and a positive count from it is reported as "1".
                    if (bll.BindCOST_ASSESS_BID(obj_id) > 0)
                    {
                        r.resultCode = "1";
                    }
                    else
                    {
                        r.resultCode = "0";
                    }
                    r.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 根据ID得到项目部门对比
        /// </summary>
        /// <param name="int">实体表id</param>
        /// <returns>true or false</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ASSESS_BIDList GetASSESS_BIDListByCheckID(int check_id)
        {
            COST_ASSESS_BIDList r = new COST_ASSESS_BIDList();
            COST_ASSESS_BIDBLL bll = new COST_ASSESS_BIDBLL();
            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTROLByOAID:传入参数check_id=" + check_id);
                // Rows are selected by check_id rather than by project id. A null from the BLL
                // gives "0", and an empty list gives "1" with no rows.
                List<COST_ASSESS_BIDEntity> lst = bll.getASSESS_BIDListByCheckID(check_id);
                if (lst != null)
                {
                    r.resultData = lst;
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 根据ID得到目标成本项目部门对比
        /// </summary>
        /// <param name="int">实体表id</param>
        /// <returns>true or false</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ASSESS_BIDList getALLASSESS_BIDListByOID(int obj_id)
        {
            COST_ASSESS_BIDList r = new COST_ASSESS_BIDList();
            COST_ASSESS_BIDBLL bll = new COST_ASSESS_BIDBLL();
            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTROLByOAID:传入参数obj_id=" + obj_id);
                // The response has the same shape as GetASSESS_BIDListByCheckID, but here the rows
                // are selected by project id.
                List<COST_ASSESS_BIDEntity> lst = bll.getALLASSESS_BIDListByOID(obj_id);
                if (lst != null)
                {
                    r.resultData = lst;
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        ///<summary>
        ///修改成本中标后的项目部门对比
        /// </summary>
        /// <param name="list">实体表</param>
        /// <returns>true or false</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ASSESS_BIDQuery UpdateCOST_ASSESS_BID(List<COST_ASSESS_BIDEntity> list)
        {
            COST_ASSESS_BIDQuery r = new COST_ASSESS_BIDQuery();
            COST_ASSESS_BIDBLL bll = new COST_ASSESS_BIDBLL();
            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_ASSESS_BID:传入参数list=" + list.Count);
                // The edited rows go to the BLL in one call. A null list throws on Count above and
                // returns "-1", and a positive count from the update gives "1".
                if (bll.UpdateCOST_ASSESS_BID(list) > 0)
                {
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

		/// <summary>
        /// 判断是否超额，然后生成相应消息
        /// </summary>
        /// <param name="obj_id">项目ID</param>
        /// <param name="pkid">合同ID</param>
        /// <returns>消息</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANQuery GetOverMessage(int obj_id, int pkid)
        {
            // These BLL objects cover the record kinds a plan entry can come from (contract info,
            // contact flow, fee confirmation, fee approval), plus the cost control and plan
            // account lookups. The SOURCE_FLAG check below decides which ones are used.
            INFOBLL bll = new INFOBLL();
            CONTACT_FLOWBLL cfbll=new CONTACT_FLOWBLL();
            FEE_CONFIRM_FLOWBLL fcflow=new FEE_CONFIRM_FLOWBLL();
            FEE_APPROVAL_FLOWBLL ffbll=new FEE_APPROVAL_FLOWBLL();
            CONTRACT_PLAN_ACCOUNTBLL cpbll = new CONTRACT_PLAN_ACCOUNTBLL();
            COST_CONTROLBLL ccbll = new COST_CONTROLBLL();
            COST_PLANQuery r = new COST_PLANQuery();
            String strMsg = "";
            // Unlike the other methods, this one checks for a missing header before IsValid and
            // has no try/catch. Exceptions from the lookups below therefore leave the method
            // instead of becoming "-1".
            if (costHeader == null || !costHeader.IsValid(ref strMsg))
            {
                r.resultCode = "-1";
                r.resultMsg = strMsg;
                return r;
            }
            // Here "1" means no overrun was found. It changes to "0" only when an overrun is
            // detected, and it stays "1" when the project or the plan cannot be found.
            r.resultCode = "1";
            Boolean flag = false;
            List<COST_PLANEntity3> planlist = new List<COST_PLANEntity3>();
            COST_PLANEntity3 plan = new COST_PLANEntity3();
            // The slots hold, in order: project type, shortened company name, project name,
            // account name, plan total in 万元, plan name, overrun in 万元 and overrun percent.
            string[] param=new string[8];
            double ptl = 0;

            List<OBJEntity2> objModel = new OBJBLL().GetObjByID(0, obj_id);
            // An unknown project ends the call with code "1" and no message, which is the same
            // answer as "within budget".
            if (objModel == null || objModel.Count() <= 0)
            {
                r.resultCode = "1";
                return r;
            }
            OBJEntity2 objModel2 = objModel.First();

            // OBJ_SORT "1" maps to 商业, "2" maps to 住宅, and any other value, including null, maps
            // to 其他.
            param[0]=objModel2.OBJ_SORT=="1"?"商业":objModel2.OBJ_SORT=="2"?"住宅":"其他";
            // The name is cut before the first "公司" only when that text appears after index 0. For
            // example, "华东建设公司" gives "华东建设", while a name that starts with "公司" or lacks it is
            // kept whole. A null COMPANY_NAME throws here.
            string companyname= (objModel2.COMPANY_NAME.IndexOf("公司")>0)?objModel2.COMPANY_NAME.Substring(0,objModel2.COMPANY_NAME.IndexOf("公司")):objModel2.COMPANY_NAME;
            param[1]=companyname;
            param[2]=objModel2.OBJ_NAME;


            PLANBLL PLANbll=new PLANBLL();
            // pkid is the contract id. Only the first plan entry returned is examined, and any
            // further entries are ignored.
            List<PLANEntity> planentitylist = PLANbll.GetAllPLANListByCID_new(pkid);
            if (planentitylist != null && planentitylist.Count > 0)
            {
                int obj_id1 = 0;
                PLANEntity planmodel = planentitylist.FirstOrDefault();
                COST_CONTROLEntity ccmodel = new COST_CONTROLEntity();
                // SOURCE_FLAG names the record behind the plan: "0" for contract info, "1" for
                // contact flow and "2" for fee confirmation, each looked up by CONTRACT_ID, and
                // "3" for fee approval, looked up by FEE_APPROVAL_ID. Each branch takes the
                // project id from that record, which can differ from the obj_id argument. If a
                // lookup returns null, reading OBJ_ID throws.
                if (planmodel.SOURCE_FLAG == "0")
                {
                    INFOEntity model = bll.GetINFOByCID(planmodel.CONTRACT_ID);
                    obj_id1 = model.OBJ_ID;
                    ccmodel = ccbll.GetCOST_CONTROLByOPID(planmodel.PRO_PLAN_ID, model.OBJ_ID);
                }
                if (planmodel.SOURCE_FLAG == "1")
                {
                    CONTACT_FLOWEntity model = cfbll.GetCONTACT_FLOWByID(planmodel.CONTRACT_ID);
                    obj_id1 = model.OBJ_ID;
                    ccmodel = ccbll.GetCOST_CONTROLByOPID(planmodel.PRO_PLAN_ID, model.OBJ_ID);
                }
                if (planmodel.SOURCE_FLAG == "2")
                {
                    FEE_CONFIRM_FLOWEntity model = fcflow.GetFEE_CONFIRM_FLOWByID(planmodel.CONTRACT_ID);
                    obj_id1 = model.OBJ_ID;
                    ccmodel = ccbll.GetCOST_CONTROLByOPID(planmodel.PRO_PLAN_ID, model.OBJ_ID);
                }
                if (planmodel.SOURCE_FLAG == "3")
                {
                    FEE_APPROVAL_FLOWEntity model = ffbll.GetFEE_APPROVAL_FLOWByID(planmodel.FEE_APPROVAL_ID);
                    obj_id1 = model.OBJ_ID;
                    ccmodel = ccbll.GetCOST_CONTROLByOPID(planmodel.PRO_PLAN_ID, model.OBJ_ID);
                }
                // For any other SOURCE_FLAG value, ccmodel is still the empty entity created
                // above. This check then passes, and the account lookup runs with obj_id1 still 0.
                if (ccmodel != null)
                {
                    // The account row is fetched by plan id and by the source record's project id.
                    // ccmodel is only tested for null; none of its fields are read.
                    CONTRACT_PLAN_ACCOUNTEntity cpmodel = cpbll.GetCONTRACT_PLAN_ACCOUNTByPCPA_ID(planmodel.PRO_PLAN_ID, obj_id1).FirstOrDefault();
                    if (cpmodel != null)
                    {
                        // A negative COST_ACTIVE is the overrun case, and its magnitude is the
                        // amount spent beyond the plan.
                        if (cpmodel.COST_ACTIVE < 0)
                        {
                            flag = true;
                            param[3] = cpmodel.ACCOUNT_NAME;
                            // Amounts are divided by 10000 to express them in 万元 with two
                            // decimals, so a PLAN_ALL_SUM of 1,000,000 gives "100.00".
                            param[4] = (cpmodel.PLAN_ALL_SUM / 10000).ToString("f2");
                            param[6] = ((cpmodel.COST_ACTIVE * (-1)) / 10000).ToString("f2");
                            // For example, COST_ACTIVE -250,000 and PLAN_ALL_SUM 1,000,000 give
                            // param[6] "25.00" and ptl 0.25, so param[7] is "25.00" percent.
                            ptl = (cpmodel.COST_ACTIVE * (-1)) / cpmodel.PLAN_ALL_SUM;
                            param[7] = (ptl*100).ToString("f2");
                            param[5] = cpmodel.PLAN_NAME;
                        }
                    }
                }
            }


            if (flag)
            {
                r.resultCode = "0";
                // The message uses the full COMPANY_NAME instead of param[1], and param[0] does
                // not appear in it. The example values above give a message ending in
                // "原目标成本100.00万元,已超额25.00万元，超额25.00%".
                r.resultMsg = objModel2.COMPANY_NAME + "--" + param[2] + "--" + param[5] + "合约规划--" + param[3] + "科目,原目标成本" + param[4] + "万元,已超额" + param[6] + "万元，超额" + param[7] + "%";
            }
            return r;
        }

        /// <summary>
        /// 根据项目id得到该项目自研情况表
        /// </summary>
        /// <param name="int">项目id</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_CONTRACT_PLANList GetCOST_CONTRACT_PLANByOID(int obj_id)
        {
            COST_CONTRACT_PLANList r = new COST_CONTRACT_PLANList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTRACT_PLANByOID:传入参数obj_id=" + obj_id);
                // All plan rows for the project are returned. A null from the BLL gives "0", and
                // an empty list gives "1".
                List<COST_CONTRACT_PLANEntity> lst = bll.GetCOST_CONTRACT_PLANByOID(obj_id);
                if (lst != null)
                {
                    r.resultData = lst;
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }


        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_CONTRACT_PLANQuery InsertCOST_CONTRACT_PLAN(List<COST_CONTRACT_PLANEntity> lst)
        {
            COST_CONTRACT_PLANQuery r = new COST_CONTRACT_PLANQuery();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();
            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                // A null list throws on Count and the call returns "-1". An empty list still
                // reaches the BLL, and the code then follows the count it returns.
                LogHelper.WriteLog(typeof(PROService), "调用InsertCOST_CONTRACT_PLAN:传入参数lst数量=" + lst.Count);
                // The whole list is inserted through one BLL call, and a positive count is
                // reported as "1".
                if (bll.InsertCOST_CONTRACT_PLAN(lst) > 0)
                {
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 根据项目id删除该项目自研情况表
        /// </summary>
        /// <param name="int">项目id</param>
        /// <returns>true or false</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_CONTRACT_PLANQuery deleteCOST_CONTRACT_PLAN(int obj_id)
        {
            COST_CONTRACT_PLANQuery r = new COST_CONTRACT_PLANQuery();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用deleteCOST_CONTRACT_PLAN:传入参数obj_id=" + obj_id);
                // Rows are deleted by project id. A count of zero or less from the BLL gives "0"
                // rather than an error.
                if (bll.deleteCOST_CONTRACT_PLAN(obj_id) > 0)
                {
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }







        /// <summary>
        /// 根据ID得到该合约规划
        /// </summary>
        /// <param name="int">实体表id</param>
        /// <returns>true or false</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_CONTRACT_PLANList GetCOST_CONTRACT_PLANByPID(Int32 plan_id, Int32 obj_id)
        {
            COST_CONTRACT_PLANList r = new COST_CONTRACT_PLANList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_CONTRACT_PLANByPID");
                // The rows are selected by both plan_id and obj_id, and the log line above records
                // neither value.
                List<COST_CONTRACT_PLANEntity> lst = bll.GetCOST_CONTRACT_PLANByID(plan_id, obj_id);
                if (lst != null)
                {
                    r.resultData = lst;
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

        /// <summary>
        /// 根据项目ID，得到该项目的合约规划对比情况。（白表导入）
        /// </summary>
        /// <param name="int">项目ID</param>
        /// <returns>成功与否</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public HYGHWHList GetCOST_CONTRACT_PLAN(Int32 obj_id)
        {
            HYGHWHList r = new HYGHWHList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTRACT_PLAN:传入参数obj_id="+obj_id);
                               
                // The plan rows and the account rows are each fetched once per call. The account
                // list is loaded with the project id passed as a string.
                List<HYGHWHEntity> lst = bll.GetCOST_CONTRACT_PLAN(obj_id);
                List<YT_ACCOUNTEntity> FTLst = bll.GetFTLstByOBJ_ID(obj_id.ToString());
                // Each plan row gets a fresh FTLst holding the account rows whose ACCOUNT_ID
                // equals the row's PLAN_DETAIL_ID and whose PAR_ID equals the row's PAR_ID, both
                // converted with Convert.ToInt32. For example, PLAN_DETAIL_ID "15" and PAR_ID "3"
                // select accounts with ACCOUNT_ID 15 and PAR_ID 3. A non-numeric value throws, and
                // the call returns "-1".
                foreach (HYGHWHEntity item in lst)
                {
                    item.FTLst = new List<YT_ACCOUNTEntity>();
                    item.FTLst.AddRange(FTLst.Where(p=>p.ACCOUNT_ID== Convert.ToInt32(item.PLAN_DETAIL_ID) && p.PAR_ID== Convert.ToInt32(item.PAR_ID)));
                }                
                if (lst != null)
                {
                    r.resultData = lst;
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }


        /// <summary>
        /// 根据ID，得到该项目的附设规划（白表导入）
        /// </summary>
        /// <param name="int">项目ID</param>
        /// <returns>成功与否</returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public HYGHWH_DTCBList GetCOST_CONTRACT_PLAN_DTCB( int obj_id)
        {
            HYGHWH_DTCBList r = new HYGHWH_DTCBList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();

            try
            {
                String strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    r.resultCode = "-1";
                    r.resultMsg = strMsg;
                    return r;
                }

                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTRACT_PLAN_DTCB:传入参数obj_id=" + obj_id);
                // The DTCB rows come straight from the BLL with no account rows attached, unlike
                // GetCOST_CONTRACT_PLAN. A null result gives "0".
                List<HYGHWH_DTCBEntity> lst = bll.GetCOST_CONTRACT_PLAN_DTCB(obj_id);
                if (lst != null)
                {
                    r.resultData = lst;
                    r.resultCode = "1";
                }
                else
                {
                    r.resultCode = "0";
                }
                r.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                r.resultCode = "-1";
            }
            return r;
        }

    }
}
