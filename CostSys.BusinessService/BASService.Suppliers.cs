/*
 * Exposes ASMX SOAP web methods that read and update several basic lookup tables:
 * purchase-contract supplier sub-types, non-contract types and sub-types, handler types,
 * management systems, suppliers and account-flow records. Each method runs the same steps. It
 * validates the costHeader SOAP header, logs the call, creates a new business-logic object and
 * delegates to it, then packs the outcome into a result envelope whose resultCode is "1" for
 * success, "0" when the business layer reports nothing and "-1" for a header failure or exception.
 * Update methods copy fields from the shared MSTypeEntity input onto a table-specific entity and
 * return the key that the business layer writes back through a ref parameter. ID lookups wrap
 * their single record in a one-element list so they can reuse the list envelopes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.MID;
using CostSys.Common.BLL.MID;

namespace CostSys.BusinessService
{
    /// <summary>
    /// 基础表服务
    /// </summary>
    public partial class BASService : System.Web.Services.WebService
    {
        #region [QK_SUB_TYPE]
                /// <summary>
        /// 更新专卡采购合同供应商类型
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MANAGEMENTSYSTEMQuery1 UpdateQK_SUB_TYPE(MSTypeEntity _entity)
        {
            // The mapping runs before the try block, so a null _entity throws a
            // NullReferenceException here and escapes the method rather than coming back as
            // resultCode "-1". Only these six fields reach the business layer. TYPE_DESC and
            // ITEM_FLAG, which other update methods in this class read from MSTypeEntity, are
            // dropped for this table, and NAME lands in SUB_TYPE_NAME.
            QK_SUB_TYPEEntity entity = new QK_SUB_TYPEEntity();
            entity.TYPE_NO = _entity.TYPE_NO;
            entity.SUB_TYPE_NO = _entity.SUB_TYPE_NO;
            entity.SUB_TYPE_NAME = _entity.NAME;
            entity.USABLE_FLAG = _entity.USABLE_FLAG;
            entity.OPER_NAME = _entity.OPER_NAME;
            entity.MANAGEMENTSYSTEMID = _entity.MANAGEMENTSYSTEMID;

            MANAGEMENTSYSTEMQuery1 retEntity = new MANAGEMENTSYSTEMQuery1();
            QK_SUB_TYPEBLL bll = new QK_SUB_TYPEBLL();
            // The sub-type number comes back from the business layer through this ref parameter.
            // It stays null unless the business layer assigns it, and the caller receives it only
            // on the success branch.
            string sub_type_no = default(string);
            try
            {
                string error = "";
                // The header check sits inside the try block, so an exception thrown while
                // validating also becomes "-1", with no message. A plain validation failure
                // instead returns at once with the validator's text in resultMsg, and neither
                // logging nor the update runs.
                if (!costHeader.IsValid(ref error))
                {
                    retEntity.resultCode = "-1";
                    retEntity.resultMsg = error;
                    return retEntity;
                }
                // This log line is tagged with the text UpdateCONTROL_TYPE rather than this
                // method's name, so log searches for this call must use that tag. The entity is
                // concatenated through its ToString, so the log holds whatever that produces.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCONTROL_TYPE:传入参数entity=" + entity);
                // Any positive return counts as success, and zero or a negative value falls to
                // "0". For example, a return of 1 with sub_type_no set to "05" gives resultCode
                // "1" and resultData "05".
                if (bll.UpdateQK_SUB_TYPE(entity, ref sub_type_no) > 0)
                {
                    retEntity.resultCode = "1";

                    retEntity.resultData = sub_type_no;

                }
                else
                {
                    // On this path resultMsg is never assigned, so callers can tell the outcome
                    // only from the code "0".
                    retEntity.resultCode = "0";//系统忙，请稍后操作！
                }
            }
            catch (Exception ex)
            {
                // The exception detail goes only to the log. The caller sees "-1" with no
                // resultMsg set, and that empty message is the only thing separating it from a
                // header failure, which carries text.
                LogHelper.WriteLog(typeof(BASService), ex);
                retEntity.resultCode = "-1";
            }
            return retEntity;
        }
        #endregion

        #region [NO_CONTRACT_TYPE]
                /// <summary>
        /// 更新非合同类别
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MANAGEMENTSYSTEMQuery1 UpdateNO_CONTRACT_TYPE(MSTypeEntity _entity)
        {
            // This mapping differs from the sub-type updates: it carries no SUB_TYPE_NO but does
            // carry TYPE_DESC. As above, a null _entity throws before the try block and is not
            // caught.
            NO_CONTRACT_TYPEEntity entity = new NO_CONTRACT_TYPEEntity();
            entity.TYPE_NO = _entity.TYPE_NO;
            entity.TYPE_NAME = _entity.NAME;
            entity.USABLE_FLAG = _entity.USABLE_FLAG;
            entity.OPER_NAME = _entity.OPER_NAME;
            entity.TYPE_DESC = _entity.TYPE_DESC;
            entity.MANAGEMENTSYSTEMID = _entity.MANAGEMENTSYSTEMID;
            MANAGEMENTSYSTEMQuery1 retEntity = new MANAGEMENTSYSTEMQuery1();
            NO_CONTRACT_TYPEBLL bll = new NO_CONTRACT_TYPEBLL();
            // Receives the type number assigned or confirmed by the business layer; it is copied
            // to resultData only when the update returns a positive value.
            string type_no = default(string);
            try
            {
                string error = "";
                // As in every method of this class, an invalid header returns before logging, so
                // rejected calls leave no log entry from this method.
                if (!costHeader.IsValid(ref error))
                {
                    retEntity.resultCode = "-1";
                    retEntity.resultMsg = error;
                    return retEntity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateNO_CONTRACT_TYPE:传入参数entity=" + entity);
                // A positive return yields "1" and the returned type number, and zero or less
                // yields "0" with resultData left unset.
                if (bll.UpdateNO_CONTRACT_TYPE(entity, ref type_no) > 0)
                {
                    retEntity.resultCode = "1";
                    retEntity.resultData = type_no;

                }
                else
                {
                    retEntity.resultCode = "0";//系统忙，请稍后操作！
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retEntity.resultCode = "-1";
            }
            return retEntity;
        }
        #endregion

        #region [NO_CONTRACT_SUB_TYPE]
                /// <summary>
        /// 更新非合同类别1
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MANAGEMENTSYSTEMQuery1 UpdateNO_CONTRACT_SUB_TYPE(MSTypeEntity _entity)
        {
            // The field set matches UpdateQK_SUB_TYPE, aimed at the non-contract sub-type entity.
            // TYPE_DESC and ITEM_FLAG are ignored, and a null _entity throws outside the try
            // block.
            NO_CONTRACT_SUB_TYPEEntity entity = new NO_CONTRACT_SUB_TYPEEntity();
            entity.TYPE_NO = _entity.TYPE_NO;
            entity.SUB_TYPE_NO = _entity.SUB_TYPE_NO;
            entity.SUB_TYPE_NAME = _entity.NAME;
            entity.USABLE_FLAG = _entity.USABLE_FLAG;
            entity.OPER_NAME = _entity.OPER_NAME;
            entity.MANAGEMENTSYSTEMID = _entity.MANAGEMENTSYSTEMID;

            MANAGEMENTSYSTEMQuery1 retEntity = new MANAGEMENTSYSTEMQuery1();
            NO_CONTRACT_SUB_TYPEBLL bll = new NO_CONTRACT_SUB_TYPEBLL();
            string sub_type_no = default(string);
            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    retEntity.resultCode = "-1";
                    retEntity.resultMsg = error;
                    return retEntity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateNO_CONTRACT_SUB_TYPE:传入参数entity=" + entity);
                // The business layer fills sub_type_no through ref, and it reaches the caller only
                // when the call returns a positive value.
                if (bll.UpdateNO_CONTRACT_SUB_TYPE(entity, ref sub_type_no) > 0)
                {
                    retEntity.resultCode = "1";

                    retEntity.resultData = sub_type_no;

                }
                else
                {
                    retEntity.resultCode = "0";//系统忙，请稍后操作！
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                // Unlike the header-failure branch, this branch leaves resultMsg unset.
                retEntity.resultCode = "-1";
            }
            return retEntity;
        }
        #endregion

        #region [HANDING_TYPE]
        /// <summary>
        /// 获取经手人类别全部信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public HANDING_TYPEList GetAllHANDING_TYPEList()
        {
            // HANDING_TYPEList serves as the response envelope, carrying resultCode, resultMsg and
            // the record list in resultData.
            HANDING_TYPEList entity = new HANDING_TYPEList();
            HANDING_TYPEBLL bll = new HANDING_TYPEBLL();


            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllHANDING_TYPEList");

                List<HANDING_TYPEEntity> retList = bll.GetAllHANDING_TYPEList();
                // Only a null list counts as failure. An empty list is not null, so a table with
                // no rows still yields "1" and an empty resultData.
                if (retList != null)
                {
                    entity.resultData = retList;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }
                // resultMsg is cleared on both the "1" and "0" paths, but the exception path never
                // reaches this line.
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
        /// 根据是否可用获取经手人类别信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public HANDING_TYPEList GetAllHANDING_TYPEListByU(string usable_flag)
        {
            HANDING_TYPEList entity = new HANDING_TYPEList();
            HANDING_TYPEBLL bll = new HANDING_TYPEBLL();


            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllHANDING_TYPEListByU:传入参数usable_flag=" + usable_flag);

                // usable_flag is passed through unchanged, including null or empty values, and any
                // filtering on it happens in the business layer.
                List<HANDING_TYPEEntity> retList = bll.GetAllHANDING_TYPEListByU(usable_flag);
                if (retList != null)
                {
                    entity.resultData = retList;
                    entity.resultCode = "1";
                }
                else
                {
                    // A null list from the business layer gives "0", leaving resultData unset.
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
        /// 根据经手人类别ID获取经手人类别详细信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public HANDING_TYPEList GetHANDING_TYPEByID(string type_no)
        {
            HANDING_TYPEList entity = new HANDING_TYPEList();

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetHANDING_TYPEByID:传入参数type_no=" + type_no);
                // The list is built fresh and filled with exactly one element, whatever the
                // business layer returns, even null. The null test below therefore always passes,
                // and a call that does not throw reports "1".
                List<HANDING_TYPEEntity> retList = new List<HANDING_TYPEEntity>();
                retList.Add(new HANDING_TYPEBLL().GetHANDING_TYPEByID(type_no));
                if (retList != null)
                {
                    entity.resultData = retList;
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
        /// 更新经手人类别
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MANAGEMENTSYSTEMQuery1 UpdateHANDING_TYPE(MSTypeEntity _entity)
        {
            HANDING_TYPEEntity entity = new HANDING_TYPEEntity();
            // The handler-type key comes from SUB_TYPE_NO, not TYPE_NO, so a caller that fills
            // only TYPE_NO sends a null key. OPER_NAME is not copied for this table, while
            // ITEM_FLAG is copied only here.
            entity.TYPE_NO = _entity.SUB_TYPE_NO;
            entity.TYPE_NAME = _entity.NAME;
            entity.USABLE_FLAG = _entity.USABLE_FLAG;
            entity.ITEM_FLAG = _entity.ITEM_FLAG;
            entity.MANAGEMENTSYSTEMID = _entity.MANAGEMENTSYSTEMID;

            MANAGEMENTSYSTEMQuery1 retEntity = new MANAGEMENTSYSTEMQuery1();
            HANDING_TYPEBLL bll = new HANDING_TYPEBLL();
            // The business layer returns the handler-type number through this ref parameter, and
            // it is sent back as resultData on success.
            string subTypeno = default(string);
            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    retEntity.resultCode = "-1";
                    retEntity.resultMsg = error;
                    return retEntity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateHANDING_TYPE:传入参数entity=" + entity);
                // As with the other updates, only a positive return counts as success.
                if (bll.UpdateHANDING_TYPE(entity, ref subTypeno) > 0)
                {
                    retEntity.resultCode = "1";
                    retEntity.resultData = subTypeno;
                }
                else
                {
                    retEntity.resultCode = "0";//系统忙，请稍后操作！
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retEntity.resultCode = "-1";
            }
            return retEntity;
        }
        #endregion

        #region [MANAGEMENTSYSTEM]
                /// <summary>
        /// 获取全部管理系统
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MANAGEMENTSYSTEMList GetAllList()
        {
            // MANAGEMENTSYSTEMList wraps the management-system records with the same resultCode,
            // resultMsg and resultData envelope as the other list methods.
            MANAGEMENTSYSTEMList entity = new MANAGEMENTSYSTEMList();
            MANAGEMENTSYSTEMBLL bll = new MANAGEMENTSYSTEMBLL();


            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllList");

                // The parameterless overload is called here. GetAllList_delete below reaches a
                // different overload that takes delete_flag.
                List<MANAGEMENTSYSTEMEntity> retList = bll.GetAllList();
                if (retList != null)
                {
                    entity.resultData = retList;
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
        /// 获取全部管理系统1
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MANAGEMENTSYSTEMList GetAllList_delete(string delete_flag)
        {
            MANAGEMENTSYSTEMList entity = new MANAGEMENTSYSTEMList();
            MANAGEMENTSYSTEMBLL bll = new MANAGEMENTSYSTEMBLL();


            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                // The log line names GetAllList, so entries from this method and the parameterless
                // one differ only by the delete_flag text appended.
                LogHelper.WriteLog(typeof(BASService), "调用GetAllList:传入参数delete_flag=" + delete_flag);

                // delete_flag is forwarded as given, including null or empty. A null list gives
                // "0", and an empty one gives "1".
                List<MANAGEMENTSYSTEMEntity> retList = bll.GetAllList(delete_flag);
                if (retList != null)
                {
                    entity.resultData = retList;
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
        /// 获取管理系统详细信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MANAGEMENTSYSTEMList GetMANAGEMENTSYSTEMByID(string id)
        {
            MANAGEMENTSYSTEMList entity = new MANAGEMENTSYSTEMList();

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetMANAGEMENTSYSTEMByID:传入参数id=" + id);
                List<MANAGEMENTSYSTEMEntity> retList = new List<MANAGEMENTSYSTEMEntity>();
                // The single lookup result is always wrapped as one element, so this method
                // returns "1" unless the lookup throws, even when the record is absent and the
                // element is null.
                retList.Add(new MANAGEMENTSYSTEMBLL().GetMANAGEMENTSYSTEMByID(id));
                if (retList != null)
                {
                    entity.resultData = retList;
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
        /// 更新管理系统
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MANAGEMENTSYSTEMQuery UpdateMANAGEMENTSYSTEM(MANAGEMENTSYSTEMEntity entity)
        {
            // This update takes the table entity directly, without mapping from MSTypeEntity. It
            // returns an int key in MANAGEMENTSYSTEMQuery, while the type updates above return a
            // string key in MANAGEMENTSYSTEMQuery1.
            MANAGEMENTSYSTEMQuery retEntity = new MANAGEMENTSYSTEMQuery();
            MANAGEMENTSYSTEMBLL bll = new MANAGEMENTSYSTEMBLL();
            // Starts at 0 and is set by the business layer through ref. It is copied to resultData
            // only after a positive return, so a failed update never exposes this initial 0.
            int _id = default(int);
            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    retEntity.resultCode = "-1";
                    retEntity.resultMsg = error;
                    return retEntity;
                }
                // entity is logged through its ToString. Because no mapping happens before the try
                // block, a null entity is handed to the business layer, and any exception it
                // raises is caught as "-1".
                LogHelper.WriteLog(typeof(BASService), "调用UpdateMANAGEMENTSYSTEM:传入参数entity=" + entity);
                if (bll.UpdateMANAGEMENTSYSTEM(entity, ref _id) > 0)
                {
                    retEntity.resultCode = "1";
                    retEntity.resultData = _id;
                }
                else
                {
                    retEntity.resultCode = "0";//系统忙，请稍后操作！
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retEntity.resultCode = "-1";
            }
            return retEntity;
        }
        #endregion

        #region [SUPPLY]
                /// <summary>
        /// 获取全部供应商信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public SUPPLYList GetAllSUPPLYList()
        {
            // SUPPLYList carries the supplier records using the same envelope fields as the other
            // list responses.
            SUPPLYList  entity = new SUPPLYList();
            SUPPLYBLL bll = new SUPPLYBLL();


            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllSUPPLYList");

                // A null result gives "0", and any non-null list, empty or not, gives "1".
                List<SUPPLYEntity> retList = bll.GetAllSUPPLYList();
                if (retList != null)
                {
                    entity.resultData = retList;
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
        /// 按类型获取全部供应商信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public SUPPLYList GetAllSUPPLYListByType(string supply_type, string supply_name)
        {
            SUPPLYList entity = new SUPPLYList();
            SUPPLYBLL bll = new SUPPLYBLL();


            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllSUPPLYListByType:传入参数supply_type=" + supply_type + "&supply_name=" + supply_name);

                // Both filters go to the business layer unchanged, and how supply_type and
                // supply_name are combined or matched is decided there. Null or empty values are
                // passed as they are.
                List<SUPPLYEntity> retList = bll.GetAllSUPPLYListByType(supply_type, supply_name);
                if (retList != null)
                {
                    entity.resultData = retList;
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
        /// 根据供应商ID获得供应商详细信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public SUPPLYList GetSUPPLYByID(int supply_id)
        {
            SUPPLYList entity = new SUPPLYList();

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetSUPPLYByID:传入参数supply_id=" + supply_id.ToString());
                List<SUPPLYEntity> retList = new List<SUPPLYEntity>();
                // As with the other ID lookups, the result is wrapped in a new one-element list,
                // so the null test that follows always passes.
                retList.Add(new SUPPLYBLL().GetSUPPLYByID(supply_id));
                if (retList != null)
                {
                    entity.resultData = retList;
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
        /// 删除供应商
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public SUPPLYQuery RemoveSUPPLY(string supply_ids)
        {
            SUPPLYQuery entity = new SUPPLYQuery();
            SUPPLYBLL bll = new SUPPLYBLL();


            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveSUPPLY:传入参数supply_ids=" + supply_ids);

                // The comma split does no trimming and keeps empty entries. For example, "3,7,12"
                // becomes ["3","7","12"], "3, 7" becomes ["3"," 7"], and "" becomes [""]. A null
                // supply_ids throws here, and the catch turns that into "-1".
                var list = supply_ids.Split(',').ToList();
                // All IDs go to the business layer in a single call. Any positive return reports
                // "1", so a request that removes only some of the listed suppliers can still
                // report success if the count is above zero.
                if (bll.RemoveSUPPLY(list) > 0)
                {
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                // resultMsg is cleared for both "1" and "0", but not when an exception was caught.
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
        /// 更新供应商
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public SUPPLYQuery UpdateSUPPLY(SUPPLYEntity entity)
        {
            SUPPLYQuery retEntity = new SUPPLYQuery();
            SUPPLYBLL bll = new SUPPLYBLL();
            // The supplier ID written back by the business layer through ref, returned as
            // resultData only on a positive result.
            int supply_id = default(int);
            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    retEntity.resultCode = "-1";
                    retEntity.resultMsg = error;
                    return retEntity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateSUPPLY:传入参数entity=" + entity);

                // Unlike most updates in this class, this method also clears resultMsg afterwards,
                // so both the success and "0" paths return an empty message.
                if (bll.UpdateSUPPLY(entity, ref supply_id) > 0)
                {
                    retEntity.resultCode = "1";
                    retEntity.resultData = supply_id;
                }
                else
                {
                    retEntity.resultCode = "0";//系统忙，请稍后操作！
                }
                retEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                retEntity.resultCode = "-1";
            }
            return retEntity;
        }
        #endregion

        #region [ACCOUNT_FLOW]
        /// <summary>
        /// 获取全部分信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public ACCOUNT_FLOWList GetAllACCOUNT_FLOWList()
        {
            // ACCOUNT_FLOWList is the list envelope for account-flow records.
            ACCOUNT_FLOWList entity = new ACCOUNT_FLOWList();
            ACCOUNT_FLOWBLL bll = new ACCOUNT_FLOWBLL();


            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllACCOUNT_FLOWList");

                // The full list is returned as the business layer gives it. Null maps to "0", and
                // an empty list maps to "1".
                List<ACCOUNT_FLOWEntity> retList = bll.GetAllACCOUNT_FLOWList();
                if (retList != null)
                {
                    entity.resultData = retList;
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
        /// 获取分详细信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public ACCOUNT_FLOWList GetACCOUNT_FLOWByID(int glide_no)
        {
            ACCOUNT_FLOWList entity = new ACCOUNT_FLOWList();

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetACCOUNT_FLOWByID:传入参数glide_no=" + glide_no.ToString());
                List<ACCOUNT_FLOWEntity> retList = new List<ACCOUNT_FLOWEntity>();
                // The record looked up by glide_no is wrapped as a single element, so a missing
                // record still returns "1" with one null entry rather than "0".
                retList.Add(new ACCOUNT_FLOWBLL().GetACCOUNT_FLOWByID(glide_no));
                if (retList != null)
                {
                    entity.resultData = retList;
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
        /// 根据合同id获取发货详细信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public ACCOUNT_FLOWList2 GetACCOUNT_FLOWByCID(int contract_id)
        {
            // This lookup uses the separate ACCOUNT_FLOWList2 envelope, whose resultData holds
            // ACCOUNT_FLOWEntity2 records keyed by contract.
            ACCOUNT_FLOWList2 entity = new ACCOUNT_FLOWList2();

            try
            {
                string error = "";
                if (!costHeader.IsValid(ref error))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = error;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetACCOUNT_FLOWByCID:传入参数contract_id=" + contract_id.ToString());
                // Unlike the ID lookups, this method keeps the business layer's list as returned.
                // A null result therefore really reaches the "0" branch, and a contract with no
                // records yields "1" with an empty list.
                List<ACCOUNT_FLOWEntity2> retList = new ACCOUNT_FLOWBLL().GetACCOUNT_FLOWByCID(contract_id);
                if (retList != null)
                {
                    entity.resultData = retList;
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
                // Exceptions thrown by the contract lookup are logged and reported as "-1",
                // leaving resultData and resultMsg unset.
                entity.resultCode = "-1";
            }
            return entity;
        }
        #endregion
    }
}
