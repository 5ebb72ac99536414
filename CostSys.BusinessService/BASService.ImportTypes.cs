/*
 * Exposes SOAP web methods that import, export and maintain cost master data: standard accounts,
 * assessment items, mail users, contract plans, control types, control sub-types and first-level
 * cost types. Every method first runs the costHeader check and, when it fails, returns code -1
 * with the checker's message. Otherwise the method logs the call, then either validates an
 * incoming list entity by entity and hands the whole list to a business-layer class, or fetches
 * data from a business-layer class and wraps it in a response object. The resultCode follows one
 * scheme: "1" for success, "0" for a validation stop, a null result or zero affected rows, and
 * "-1" for a rejected header or a caught exception. Each call builds its own business-layer
 * object, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using CostSys.Common.Utility.Funtion;
using System.Web.Services.Protocols;
using CostSys.Common.Utility.Helper;
using CostSys.Common.BLL.BAS;
using CostSys.Business.Entities.BAS;
using System.Text.RegularExpressions;

namespace CostSys.BusinessService
{
    public partial class BASService : System.Web.Services.WebService
    {
        /// <summary>
        /// 导入标准科目信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public IMPORTACCOUNTQuery ImportAccount(List<IMPORTACCOUNTEntity> list)
        {
            // The response object is created before the try, so both the validation messages
            // written in the loop and the catch branch fill the same object that is returned at
            // the end.
            IMPORTACCOUNTQuery query = new IMPORTACCOUNTQuery();
            COST_ACCOUNTBLL bll = new COST_ACCOUNTBLL();
            try
            {
                string MSG = "";
                // A failed header check returns code -1 with the checker's message at once, so no
                // logging, validation or import happens.
                if (!costHeader.IsValid(ref MSG))
                {
                    query.resultCode = "-1";
                    query.resultMsg = MSG;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService),"调用ImportAccount:传入参数list="+list);
                // count starts at 1 and is raised before each entity's checks, so a reported row
                // number is the list index plus two. The entity at index 0 is reported as row 2,
                // and the one at index 3 as row 5.
                int count = 1;
                // Validation stops at the first failing entity, because each failed check writes
                // resultMsg and breaks. Later entities are not examined, so a call reports at most
                // one error. A non-empty resultMsg after the loop is what blocks the import.
                foreach (IMPORTACCOUNTEntity entity in list)
                { 
                  count += 1;
                  // The pattern accepts only digit strings that contain at least one non-zero
                  // digit. "1", "10" and "007" pass, while "0", "00", "-1", "1.5" and " 1" fail.
                  Regex ra = new Regex(@"^[0-9]*[1-9][0-9]*$"); //非零正整数的正则表达式
                  // Code, name and parent code are mandatory. Null and empty both fail here, but a
                  // value made only of spaces passes.
                  if(string.IsNullOrEmpty(entity.ACCOUNT_DISPLAY_ID))
                  {
                      query.resultMsg = "第" + count.ToString() + "行，标准科目编码为空。";
                      break;
                  }
                  if(string.IsNullOrEmpty(entity.ACCOUNT_NAME))
                  {
                      query.resultMsg = "第" + count.ToString() + "行，标准科目名称为空。";
                      break;
                  }
                  if (string.IsNullOrEmpty(entity.ACCOUNT_PAR_ID))
                  {
                      query.resultMsg = "第" + count.ToString() + "行，上级科目编码为空。";
                      break;
                  }
                  // The three flag fields are optional: an empty value skips the check, and only a
                  // non-empty value must match the positive-integer pattern.
                  if (!string.IsNullOrEmpty(entity.PLAN_FLAG))
                  {
                      if (!ra.IsMatch(entity.PLAN_FLAG))
                      {
                          query.resultMsg = "第" + count.ToString() + "行，是否合约规划请输入正整数。";
                          break;
                      }
                  }
                  if (!string.IsNullOrEmpty(entity.CONTROL_FLAG))
                  {
                      if (!ra.IsMatch(entity.CONTROL_FLAG))
                      {
                          query.resultMsg = "第" + count.ToString() + "行，是否控制请输入正整数。";
                          break;
                      }
                  }
                  if (!string.IsNullOrEmpty(entity.CONTROL_TYPE))
                  {
                      if (!ra.IsMatch(entity.CONTROL_TYPE))
                      {
                          query.resultMsg = "第" + count.ToString() + "行，控制方式请输入正整数。";
                          break;
                      }
                  }
                }

                // resultMsg is still empty only when every entity passed, and that is the only
                // path to the business import. An empty list produces no message, so it also
                // reaches the import, with zero rows.
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // Success is judged by a positive return value from the business layer. Zero
                    // or a negative value gives code 0 with an empty message.
                    if (bll.ImportAccount(list) > 0)
                    {
                        query.resultCode = "1";
                        query.resultMsg = "导入成功";
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = string.Empty;
                    }
                }
                else
                {
                    // A validation failure keeps the row message set in the loop and reports code
                    // 0 rather than -1, which lets callers tell bad input apart from an exception.
                    query.resultCode  = "0";
                }
               
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into code -1 with an empty message, so the
                // exception text does not reach the caller. A null list ends here, because
                // enumerating it throws.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                query.resultMsg = string.Empty;
            }
            return query;
        }
        /// <summary>
        /// 导入标准考核项目信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public IMPORTASSESSQuery ImportAssess(List<IMPORTASSESSEntity> list)
        {
            // Same header-check, validate, then import flow as ImportAccount, applied to
            // assessment items.
            IMPORTASSESSQuery query = new IMPORTASSESSQuery();
            ASSESSBLL bll = new ASSESSBLL();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    query.resultCode = "-1";
                    query.resultMsg = MSG;
                    return query;
                }
                // This log line reads list.Count, so a null list throws here, before the loop, and
                // ends in the catch with code -1.
                LogHelper.WriteLog(typeof(BASService),"调用ImportAssess:传入参数list="+list.Count.ToString());
                // Rows are numbered as in ImportAccount, with the first entity reported as row 2.
                int count = 1;
                foreach (IMPORTASSESSEntity entity in list)
                {
                    count += 1;
                    // Only the code, name and parent code are required here. There is no numeric
                    // flag check for assessment items.
                    if (string.IsNullOrEmpty(entity.ASSESS_DISPLAY_ID))
                    {
                        query.resultMsg = "第" + count.ToString() + "行，标准考核项目编码为空。";
                        break;
                    }
                    if (string.IsNullOrEmpty(entity.ASSESS_NAME))
                    {
                        query.resultMsg = "第" + count.ToString() + "行，标准考核项目名称为空。";
                        break;
                    }
                    if (string.IsNullOrEmpty(entity.PAR_ID))
                    {
                        query.resultMsg = "第" + count.ToString() + "行，上级考核项编码为空。";
                        break;
                    }
                    
                }

                // When every entity passed, the whole list goes to ASSESSBLL.ImportAssess in one
                // call, and a positive return is reported as success.
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    if (bll.ImportAssess(list) > 0)
                    {
                        query.resultCode = "1";
                        query.resultMsg = "导入成功";
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = string.Empty;
                    }
                }
                else
                {
                    query.resultCode = "0";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                query.resultMsg = string.Empty;
            }
            return query;
        }

        /// <summary>
        /// 导出标准科目信息
        /// </summary>
        /// <returns>标准科目,返回 ResultMsg 对象</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public IMPORTACCOUNTList ExportAccount(string main_id)
       {
            // Export returns data inside a list response rather than a plain list, so that header
            // failures and errors can travel in the same shape.
            IMPORTACCOUNTList resultlist = new IMPORTACCOUNTList();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    resultlist.resultCode = "-1";
                    resultlist.resultMsg = MSG;
                    return resultlist;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ExportAccount");
                // main_id is passed through unchecked. A null result from the business layer gives
                // code 0 and leaves resultData unset, while any non-null list, including an empty
                // one, gives code 1.
                List<IMPORTACCOUNTEntity> list = new COST_ACCOUNTBLL().ExportAccount(main_id);
                if (list != null)
                {
                    resultlist.resultData =  list;
                    resultlist.resultCode = "1";
                }
                else
                {
                    resultlist.resultCode = "0";
                }
                // resultMsg is cleared on both the data and the null branch. The catch branch only
                // sets the code.
                resultlist.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultlist.resultCode = "-1";
            }
            return resultlist;
        }

        /// <summary>
        /// 导出标准考核项目
        /// </summary>
        /// <returns>标准考核项目,返回 ResultMsg 对象</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public IMPORTASSESSList ExportAssess()
        {
            IMPORTASSESSList resultlist = new IMPORTASSESSList();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    resultlist.resultCode = "-1";
                    resultlist.resultMsg = MSG;
                    return resultlist;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ExportAssess");
                // Takes no filter and returns whatever ASSESSBLL.ExportAssess yields. Null maps to
                // code 0, and any list, empty or not, maps to code 1.
                List<IMPORTASSESSEntity> list = new ASSESSBLL().ExportAssess();
                if (list != null)
                {
                    resultlist.resultData =  list;
                    resultlist.resultCode = "1";
                }
                else
                {
                    resultlist.resultCode = "0";
                }
                resultlist.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultlist.resultCode = "-1";
            }
            return resultlist;
        }
        /// <summary>
        /// 导入邮箱用户信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public MAILUSERQuery ImportMailUser(List<MAILUSEREntity> list)
        {
            MAILUSERQuery query = new MAILUSERQuery();
            MAILUSERBLL bll = new MAILUSERBLL();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    query.resultCode = "-1";
                    query.resultMsg = MSG;
                    return query;
                }
                // Reading list.Count in the log means a null list throws here and is reported as
                // code -1.
                LogHelper.WriteLog(typeof(BASService), "调用ImportMailUser:传入参数list=" + list.Count.ToString());
                int count = 1;
                foreach (MAILUSEREntity entity in list)
                {
                    count += 1;
                    // Each mail user needs a phone number and a department. The first entity
                    // missing either one stops the loop and is reported with the same row-plus-two
                    // numbering.
                    if (string.IsNullOrEmpty(entity.PHONE))
                    {
                        query.resultMsg = "第"+count.ToString()+"行，手机号为空。";
                        break;
                    }
                    if (string.IsNullOrEmpty(entity.DEPT))
                    {
                        query.resultMsg = "第" + count.ToString() + "行，部门为空。";
                        break;
                    }
                }

                // Only a fully valid list reaches MAILUSERBLL.ImportMailUser. A positive return is
                // success, and anything else is code 0 with an empty message.
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    if (bll.ImportMailUser(list) > 0)
                    {
                        query.resultCode = "1";
                        query.resultMsg = "导入成功";
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = string.Empty;
                    }
                }
                else
                {
                    query.resultCode = "0";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                query.resultMsg = string.Empty;
            }
            return query;
        }
        /// <summary>
        /// 导入合约规划（通用）信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CONTRACT_PLANQuery ImportCONTRACT_PLAN(List<CONTRACT_PLANEntity> list)
        {
            CONTRACT_PLANQuery query = new CONTRACT_PLANQuery();
            CONTRACT_PLANBLL bll = new CONTRACT_PLANBLL();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    query.resultCode = "-1";
                    query.resultMsg = MSG;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ImportCONTRACT_PLAN:传入参数list=" + list);
                int count = 1;
                foreach (CONTRACT_PLANEntity entity in list)
                {
                    count += 1;
                    // Plan code and plan name are required for every entity. The first gap stops
                    // validation and blocks the import.
                    if (string.IsNullOrEmpty(entity.PLAN_DISPLAY_ID))
                    {
                        query.resultMsg = "第" + count.ToString() + "行，合约规划编码为空。";
                        break;
                    }
                    if (string.IsNullOrEmpty(entity.PLAN_NAME))
                    {
                        query.resultMsg = "第" + count.ToString() + "行，合约规划名称为空。";
                        break;
                    }
                }

                // The gate is the same as in the other imports: with no row message, the whole
                // list goes to CONTRACT_PLANBLL in one call.
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    if (bll.ImportCONTRACT_PLAN(list) > 0)
                    {
                        query.resultCode = "1";
                        query.resultMsg = "导入成功";
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = string.Empty;
                    }
                }
                else
                {
                    query.resultCode = "0";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                query.resultMsg = string.Empty;
            }
            return query;
        }

        /// <summary>
        /// 导入通用合约规划信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_CONTRACT_PLANQuery ImportCOST_CONTRACT_PLAN(COST_CONTRACT_PLAN_MAINEntity model)
        {
            // Unlike the list imports, this method takes one main record and validates the detail
            // entries it carries.
            COST_CONTRACT_PLANQuery query = new COST_CONTRACT_PLANQuery();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    query.resultCode = "-1";
                    query.resultMsg = MSG;
                    return query;
                }
                // The log reads model.PLAN_ID, so a null model throws here. It then ends in the
                // catch, which for this method reports ex.Message instead of an empty string.
                LogHelper.WriteLog(typeof(BASService), "调用ImportCOST_CONTRACT_PLAN:传入参数PLAN_ID=" + model.PLAN_ID.ToString());
                // The detail list must hold at least one entry. A null or empty list returns code
                // -1, with resultMsg set to whatever MSG holds after the header check.
                if (model.COST_CONTRACT_PLANLst == null || model.COST_CONTRACT_PLANLst.Count <= 0)
                {
                    query.resultCode = "-1";
                    query.resultMsg = MSG;
                    return query;
                }
                // Rows are numbered over the detail list, with the first detail reported as row 2.
                int count = 1;
                foreach (COST_CONTRACT_PLANEntity entity in model.COST_CONTRACT_PLANLst)
                {
                    count += 1;
                    if (string.IsNullOrEmpty(entity.PLAN_DETAIL_DISPLAY_ID))
                    {
                        query.resultMsg = "第" + count.ToString() + "行，科目编码为空。";
                        break;
                    }
                    if (string.IsNullOrEmpty(entity.PLAN_DETAIL_NAME))
                    {
                        query.resultMsg = "第" + count.ToString() + "行，科目名称为空。";
                        break;
                    }
                }

                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // MSG is passed by ref so that the business layer can hand back its own
                    // failure reason. That reason becomes resultMsg when the return value is not
                    // positive.
                    if (bll.ImportCOST_CONTRACT_PLAN(model, ref MSG) > 0)
                    {
                        query.resultCode = "1";
                        query.resultMsg = "导入成功";
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = MSG;
                    }
                }
                else
                {
                    query.resultCode = "0";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                // This catch forwards the exception message, so callers of this method see the
                // error text, which the other imports drop.
                query.resultMsg = ex.Message;
            }
            return query;
        }

        /// <summary>
        /// 获取所有控制必输项信息
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CONTROL_SUB_TYPEList GetAllCONTROL_SUB_TYPEList()
        {
            CONTROL_SUB_TYPEList entity = new CONTROL_SUB_TYPEList();
            CONTROL_SUB_TYPEBLL bll = new CONTROL_SUB_TYPEBLL();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = MSG;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCONTROL_SUB_TYPEList");
                // A null list yields code 0. Any list, empty or not, yields code 1 with the list
                // as resultData.
                List<CONTROL_SUB_TYPEEntity> list = bll.GetAllCONTROL_SUB_TYPEList();
                if (list != null)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }
                entity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                entity.resultCode = "-1";
            }
            return entity;
        }
        /// <summary>
        /// 根据子类型是否可用及父类型编号查询
        /// </summary>
        /// <param name="usable_flag"></param>
        /// <param name="type_no">类型编号</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CONTROL_SUB_TYPEList GetAllCONTROL_SUB_TYPEListByUT(string usable_flag, string type_no)
        {
            CONTROL_SUB_TYPEList entity = new CONTROL_SUB_TYPEList();
            CONTROL_SUB_TYPEBLL bll = new CONTROL_SUB_TYPEBLL();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = MSG;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCONTROL_SUB_TYPEListByUT:传入参数usable_flag="+usable_flag+"&type_no="+type_no);
                // Both filters are forwarded as plain strings with no checks, so their meaning and
                // allowed values belong to CONTROL_SUB_TYPEBLL.
                List<CONTROL_SUB_TYPEEntity> list = bll.GetAllCONTROL_SUB_TYPEListByUT(usable_flag, type_no);
                if (list != null)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }
                entity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                entity.resultCode = "-1";
            }
            return entity;
        }
        /// <summary>
        /// 根据主键查询控制子类型
        /// </summary>
        /// <param name="sub_type_no">子类型编号</param>
        /// <param name="type_no">类型编号</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CONTROL_SUB_TYPEList GetCONTROL_SUB_TYPEByID(string sub_type_no,string type_no)
        {
            CONTROL_SUB_TYPEList list = new CONTROL_SUB_TYPEList();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    list.resultCode = "-1";
                    list.resultMsg = MSG;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService),"调用GetCONTROL_SUB_TYPEByID:传入参数sub_type_no=" + sub_type_no + "&type_no=" + type_no);
                // The single record is wrapped in a one-element list to fit the list-shaped
                // response. The null test on result[0] therefore checks whether the lookup found
                // anything, and a miss gives code 0.
                List<CONTROL_SUB_TYPEEntity> result = new List<CONTROL_SUB_TYPEEntity>();
                result.Add(new CONTROL_SUB_TYPEBLL().GetCONTROL_SUB_TYPEByID(sub_type_no, type_no));
                if (result[0] != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        /// <summary>
        /// 新增与修改控制子类型信息
        /// </summary>
        /// <param name="_entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public MANAGEMENTSYSTEMQuery1 UpdateCONTROL_SUB_TYPE(MSTypeEntity _entity)
        {
            // The incoming MSTypeEntity is copied field by field into a CONTROL_SUB_TYPEEntity,
            // with NAME going to SUB_TYPE_NAME. This copy runs before the try, so a null _entity
            // throws out of the method instead of returning code -1.
            CONTROL_SUB_TYPEEntity entity = new CONTROL_SUB_TYPEEntity();
            entity.TYPE_NO = _entity.TYPE_NO;
            entity.SUB_TYPE_NO = _entity.SUB_TYPE_NO;
            entity.SUB_TYPE_NAME = _entity.NAME;
            entity.USABLE_FLAG = _entity.USABLE_FLAG;
            entity.OPER_NAME = _entity.OPER_NAME;
            entity.MANAGEMENTSYSTEMID = _entity.MANAGEMENTSYSTEMID;
            MANAGEMENTSYSTEMQuery1 list = new MANAGEMENTSYSTEMQuery1();
            CONTROL_SUB_TYPEBLL bll = new CONTROL_SUB_TYPEBLL();
            // cost_sub_type_id starts as null and is filled through ref by the business layer. It
            // is returned as resultData only when the update reports a positive count.
            string cost_sub_type_id = null;
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    list.resultCode = "-1";
                    list.resultMsg = MSG;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService),"调用UpdateCONTROL_SUB_TYPE:传入参数entity="+entity);
                if (bll.UpdateCONTROL_SUB_TYPE(entity, ref cost_sub_type_id) > 0)
                {
                    list.resultCode = "1";
                    list.resultData = cost_sub_type_id;
                }
                else
                {
                    // On failure neither resultMsg nor resultData is set, so the caller receives
                    // only code 0.
                    list.resultCode = "0";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        /// <summary>
        /// 获取所有控制类型信息
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CONTROL_TYPEList GetAllCONTROL_TYPEList()
        {
            CONTROL_TYPEList entity = new CONTROL_TYPEList();
            CONTROL_TYPEBLL bll = new CONTROL_TYPEBLL();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = MSG;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCONTROL_TYPEList");
                // A null list gives code 0, and any list gives code 1 with the list attached.
                List<CONTROL_TYPEEntity> list = bll.GetAllCONTROL_TYPEList();
                if (list != null)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }
                entity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                entity.resultCode = "-1";
            }
            return entity;
        }
        /// <summary>
        /// 根据类型是否可用查询
        /// </summary>
        /// <param name="usable_flag"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CONTROL_TYPEList GetAllCONTROL_TYPEListByU(string usable_flag)
        {
            CONTROL_TYPEList entity = new CONTROL_TYPEList();
            CONTROL_TYPEBLL bll = new CONTROL_TYPEBLL();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = MSG;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCONTROL_TYPEListByU:传入参数usable_flag=" + usable_flag);
                 // usable_flag is forwarded unchanged to CONTROL_TYPEBLL, which decides how it
                 // filters.
                 List<CONTROL_TYPEEntity> list = bll.GetAllCONTROL_TYPEListByU(usable_flag);
                if (list != null)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }
                entity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                entity.resultCode = "-1";
            }
            return entity;
        }
        /// <summary>
        /// 根据主键查询控制类型
        /// </summary>
        /// <param name="type_no">控制类型编号</param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CONTROL_TYPEList GetCONTROL_TYPEByID(string type_no)
        {
            CONTROL_TYPEList list = new CONTROL_TYPEList();
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    list.resultCode = "-1";
                    list.resultMsg = MSG;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTROL_TYPEByID:传入参数type_no="+type_no);
                // The record is wrapped in a one-element list. A null lookup result at index 0
                // gives code 0.
                List<CONTROL_TYPEEntity> result = new List<CONTROL_TYPEEntity>();
                result.Add(new CONTROL_TYPEBLL().GetCONTROL_TYPEByID(type_no));
                if (result[0] != null)
                {
                    list.resultData =  result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        /// <summary>
        /// 新增控制类型
        /// </summary>
        /// <param name="_entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public MANAGEMENTSYSTEMQuery1 UpdateCONTROL_TYPE(MSTypeEntity _entity)
        {
            // The mapping matches UpdateCONTROL_SUB_TYPE without SUB_TYPE_NO, and NAME goes to
            // TYPE_NAME. It also runs before the try, so a null argument is not caught.
            CONTROL_TYPEEntity entity = new CONTROL_TYPEEntity();
            entity.TYPE_NO = _entity.TYPE_NO;
            entity.TYPE_NAME = _entity.NAME;
            entity.USABLE_FLAG = _entity.USABLE_FLAG;
            entity.OPER_NAME = _entity.OPER_NAME;
            entity.MANAGEMENTSYSTEMID = _entity.MANAGEMENTSYSTEMID;
            MANAGEMENTSYSTEMQuery1 list = new MANAGEMENTSYSTEMQuery1();
            CONTROL_TYPEBLL bll = new CONTROL_TYPEBLL();
            string cost_type_id = null;
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    list.resultCode = "-1";
                    list.resultMsg = MSG;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService),"调用UpdateCONTROL_TYPE:传入参数entity="+entity);
                // The type id comes back through ref and is returned as resultData only on a
                // positive count.
                if (bll.UpdateCONTROL_TYPE(entity, ref cost_type_id) > 0)
                {
                    list.resultCode = "1";
                    list.resultData = cost_type_id;
                }
                else
                {
                    list.resultCode = "0";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// 新增成本费用类型（一级）
        /// </summary>
        /// <param name="_entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public MANAGEMENTSYSTEMQuery1 UpdateQK_TYPE(MSTypeEntity _entity)
        {
            // Maps MSTypeEntity into QK_TYPEEntity. This is the only mapping in this part that
            // also carries TYPE_DESC, and it runs before the try like the other update methods.
            QK_TYPEEntity entity = new QK_TYPEEntity();
            entity.TYPE_NO = _entity.TYPE_NO;
            entity.TYPE_NAME = _entity.NAME;
            entity.USABLE_FLAG = _entity.USABLE_FLAG;
            entity.OPER_NAME = _entity.OPER_NAME;
            entity.TYPE_DESC = _entity.TYPE_DESC;
            entity.MANAGEMENTSYSTEMID = _entity.MANAGEMENTSYSTEMID;
            MANAGEMENTSYSTEMQuery1 list = new MANAGEMENTSYSTEMQuery1();
            QK_TYPEBLL bll = new QK_TYPEBLL();
            string cost_type_id = null;
            try
            {
                string MSG = "";
                if (!costHeader.IsValid(ref MSG))
                {
                    list.resultCode = "-1";
                    list.resultMsg = MSG;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateQK_TYPE:传入参数entity=" + entity);
                // As in the control-type updates, a positive count returns code 1 with the id
                // filled through ref, and any other count returns code 0 with no message.
                if (bll.UpdateQK_TYPE(entity, ref cost_type_id) > 0)
                {
                    list.resultCode = "1";
                    list.resultData = cost_type_id;
                }
                else
                {
                    list.resultCode = "0";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
    }
}
