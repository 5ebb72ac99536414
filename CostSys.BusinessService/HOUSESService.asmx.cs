/*
 * Exposes ASMX SOAP operations for balconies, balcony elements, houses, price strategies and the
 * subscription, signing, return, change and receipt records tied to a house, plus several report
 * queries. Every web method follows the same path: it builds a fresh result wrapper, checks the
 * caller with costHeader.IsValid, writes a log line, hands the arguments to a newly created BLL
 * object and turns the outcome into a string resultCode. "-1" means the header check failed or an
 * exception was caught, and "1" means success. Most read and remove methods set "0" when the BLL
 * returns null or no rows, while create and update methods leave the code unset in that case. The
 * only state the methods share is the costHeader field, which the runtime fills from each
 * request's SOAP header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Business.Entities;
using CostSys.Business.Entities.BAS;
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.BLL;
using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.HOUSES;
using CostSys.Common.DAL;
using CostSys.Common.DAL.BAS;
using CostSys.Common.DAL.HOUSES;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;

namespace CostSys.BusinessService
{
    /// <summary>
    /// HOUSESService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class HOUSESService : System.Web.Services.WebService
    {
        /// <summary>
        /// Each method carries [SoapHeader("costHeader")], so the ASMX runtime deserializes the
        /// incoming SOAP header into this field before the method body runs. IsValid is then called
        /// on it as the first step inside every try block. ASMX creates a service instance per
        /// request, so the field holds only the current caller's header values.
        /// </summary>
        public CostSoapHeader costHeader = new CostSoapHeader();


        #region BALCONY

        /// <summary>
        ///获取阳台对象
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public BALCONYList GetBALCONYBYID(int balcony_id)
        {
            // The wrapper is created before the try block, so both the authentication branch and
            // the catch block can set a code on it. Whatever happens, the method returns this
            // wrapper rather than throwing, and callers must read resultCode to tell success from
            // failure.
            BALCONYList resultData = new BALCONYList();
            // The BLL object is created per call and holds no state across requests. In this
            // method it is built before the try block, so a constructor failure would not be
            // caught by the handler below.
            BALCONYBLL DAO = new BALCONYBLL();
            try
            {
                // IsValid fills msg through its out parameter. On failure msg is copied into
                // resultMsg, so the caller sees the rejection reason instead of an empty message.
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    // "-1" is shared by a rejected header and a caught exception. In this method
                    // the two can be told apart only by resultMsg: it carries the validation
                    // message here, and it is not set in the catch block.
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    // Returning here, before the log call, means a rejected request writes no log
                    // entry and never reaches the BLL or the database.
                    return resultData;
                }
                // The logged text names GetAllBALCONYLists, not GetBALCONYBYID, so log searches
                // for calls to this method have to look for that string and the balcony_id value.
                LogHelper.WriteLog(typeof(COSTService), "调用GetAllBALCONYLists,balcony_id:" + balcony_id.ToString());
                // The lookup by a single id still comes back as a List, so the SOAP response
                // always carries a collection and the caller takes the balcony from it.
                List<BALCONYEntity> returnData = DAO.GetBALCONYByID(balcony_id);
                // Only a null list maps to "0". A non-null but empty list still gives "1" with an
                // empty resultData, so a caller checking whether a balcony exists must look at the
                // list count as well as the code.
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                // resultMsg is cleared on both the "1" and "0" branches, so a successful or empty
                // response never carries text. It is not reached when an exception is thrown
                // above.
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The whole exception object goes to the log, but the caller only receives "-1".
                // Unlike the create and update methods further down, read methods do not copy the
                // exception text into resultMsg.
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///获取阳台列表,块块类型为阳台
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public BALCONYList GetBALCONYLISTBYOID(int obj_id)
        {
            // Unlike GetBALCONYBYID, no BLL variable is declared up front. The BLL is built inline
            // at the call below, so its construction happens inside the try block and any failure
            // there also maps to "-1".
            BALCONYList resultData = new BALCONYList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetBALCONYLISTBYOID:传入参数obj_id=" + obj_id.ToString());

                // Returns every balcony row held for the given obj_id. The summary describes these
                // as blocks of balcony type, and the filtering is done inside BALCONYBLL, not
                // here.
                List<BALCONYEntity> returnData = new BALCONYBLL().GetAllBALCONYListBYOID(obj_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///获取阳台元素
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public BALCONY_ELEMENTList GetBALCONY_ELEMENTList(int obj_id, int balcony_id)
        {
            // The element list is fetched through BALCONYBLL, not BALCONY_ELEMENTBLL, although the
            // response type is the element list wrapper.
            BALCONY_ELEMENTList resultData = new BALCONY_ELEMENTList();
            BALCONYBLL DAO = new BALCONYBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // The log line prints balcony_id before obj_id, but the BLL call below takes
                // obj_id first. Keep the argument order of the call, not the order of the log
                // text, when changing this method.
                LogHelper.WriteLog(typeof(COSTService), "调用GetBALCONY_ELEMENTList,balcony_id:" + balcony_id.ToString() + ",obj_id=" + obj_id.ToString());
                // Both keys go to the BLL together, so the elements returned are those matching
                // the pair (obj_id, balcony_id). For example, obj_id 3 with balcony_id 12 asks for
                // the elements of balcony 12 within object 3.
                List<BALCONY_ELEMENTEntity> returnData = DAO.GetBALCONY_ELEMENT(obj_id, balcony_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///删除阳台
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public BALCONYQuery RemoveBALCONY(int balcony_id)
        {
            // Remove methods return a Query wrapper, not a List wrapper. They report only a status
            // code and carry no data back to the caller.
            BALCONYQuery resultData = new BALCONYQuery();
            BALCONYBLL DAO = new BALCONYBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用RemoveBALCONY:传入参数balcony_id=" + balcony_id.ToString());

                // RemoveBALCONY returns an int. Any positive value is treated as success, while
                // zero or a negative value gives "0". For example, a return of 1 yields "1" and a
                // return of 0 yields "0".
                if (DAO.RemoveBALCONY(balcony_id) > 0)
                {
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                // As in the read methods, the message is cleared only on the normal path. An
                // exception leaves it at whatever the new wrapper started with.
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///新增修改阳台
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public BALCONYQuery UpdateBALCONY(BALCONYEntity entity)
        {
            // One entry point serves both insert and update. The choice is made from BALCONY_ID on
            // the incoming entity, so clients create a balcony by sending an entity whose id is 0.
            BALCONYQuery resultData = new BALCONYQuery();
            BALCONYBLL DAO = new BALCONYBLL();
            // balcony_id is only assigned by the UpdateBALCONY out parameter. It is copied into
            // the response only on the update path.
            int balcony_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // The entity is dereferenced here for logging. If the client sends no entity, this
                // line throws NullReferenceException, which the catch turns into "-1" with the
                // exception text in resultMsg.
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateBALCONY:传入参数entity=" + entity.BALCONY_ID.ToString());
                // Non-zero id means update, zero means create. With BALCONY_ID 25, UpdateBALCONY
                // runs and the id it reports comes back in resultData. With BALCONY_ID 0,
                // CreateBALCONY runs and resultData is not filled, so the caller learns only
                // whether the insert succeeded.
                if (entity.BALCONY_ID != 0)
                {
                    // When the update reports 0 or fewer rows, no code is written. resultCode then
                    // keeps the wrapper's initial value rather than "0", so callers should treat
                    // anything other than "1" as not done.
                    if (DAO.UpdateBALCONY(entity, out balcony_id) > 0)
                    {
                        resultData.resultCode = "1";
                        resultData.resultData = balcony_id;
                    }
                }
                else
                {
                    // The create path checks only the affected-row count. No new id is returned to
                    // the caller from this branch.
                    if (DAO.CreateBALCONY(entity) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                // Write methods send ex.ToString() back to the client. That text includes the
                // exception type, message and stack trace, so the response can be long and shows
                // server-side detail.
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        #endregion BALCONY

        #region BALCONY_ELEMENT

        /// <summary>
        ///获取阳台元素列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public BALCONY_ELEMENTList GetELEMENTBYOID(int obj_id)
        {
            // Same flow as the balcony list, but it queries elements by object only, with no
            // balcony filter.
            BALCONY_ELEMENTList resultData = new BALCONY_ELEMENTList();
            BALCONY_ELEMENTBLL DAO = new BALCONY_ELEMENTBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetELEMENTBYOID,obj_id:" + obj_id.ToString());
                // The query runs on a BALCONY_ELEMENTBLL created inline. It returns all elements
                // for obj_id, and an empty list still yields "1".
                List<BALCONY_ELEMENTEntity> returnData = new BALCONY_ELEMENTBLL().GetELEMENTListByOID(obj_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///新增修改阳台元素
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public BALCONY_ELEMENTQuery UpdateBALCONY_ELEMENT(BALCONY_ELEMENTEntity entity)
        {
            // Mirrors UpdateBALCONY for elements. ELEMENT_ID 0 creates an element, and any other
            // value updates it and returns the id reported by the BLL.
            BALCONY_ELEMENTQuery resultData = new BALCONY_ELEMENTQuery();
            BALCONY_ELEMENTBLL DAO = new BALCONY_ELEMENTBLL();
            int element_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // The log records only the element id, so 0 in the log marks a create request. A
                // null entity throws here and ends in "-1".
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateBALCONY_ELEMENT:传入参数entity=" + entity.ELEMENT_ID.ToString());
                // The branch depends solely on ELEMENT_ID. A client that sends an existing element
                // with its id reset to 0 will get a new row instead of an update.
                if (entity.ELEMENT_ID != 0)
                {
                    if (DAO.UpdateBALCONY_ELEMENT(entity, out element_id) > 0)
                    {
                        resultData.resultCode = "1";
                        // element_id is filled only by UpdateBALCONY_ELEMENT through its out
                        // parameter, and it is exposed to the caller only on this branch.
                        resultData.resultData = element_id;
                    }
                }
                else
                {
                    if (DAO.CreateBALCONY_ELEMENT(entity) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        /// <summary>
        ///获取阳台元素
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public BALCONY_ELEMENTList GetELEMENTByID(int element_id)
        {
            // Fetches one element by its own id. The response still uses the list wrapper so it
            // matches the other element queries.
            BALCONY_ELEMENTList resultData = new BALCONY_ELEMENTList();
            BALCONY_ELEMENTBLL DAO = new BALCONY_ELEMENTBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetELEMENTByID,element_id:" + element_id.ToString());
                // The BLL returns a single entity for an id. Wrapping it in a one-element list
                // lets it travel in the same BALCONY_ELEMENTList shape as the list queries.
                List<BALCONY_ELEMENTEntity> entity = new List<BALCONY_ELEMENTEntity>();
                entity.Add(new BALCONY_ELEMENTBLL().GetELEMENTByID(element_id));
                if (entity != null)
                {
                    resultData.resultData = entity;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        #endregion BALCONY_ELEMENT

        #region HOUSES

        #region 查询

        /// <summary>
        ///获取房号对象
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESBYID(int houses_id)
        {
            // Looks up houses by houses_id through HOUSESBLL. The result is still a list, and the
            // caller reads the first entry for a single house.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESBYID,houses_id:" + houses_id.ToString());

                // The id lookup goes straight to GetHOUSESByID. A null result maps to "0", an
                // empty list to "1" with no rows.
                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESByID(houses_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///根据subscription_id获取房号对象列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESBySUB_ID(int sub_id)
        {
            // This and the next four methods share one shape. Each takes the id of a related
            // transaction record (subscription, sign, return, change or receipt) and asks
            // HOUSESBLL for the houses linked to it.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESBySUB_ID,sub_id:" + sub_id.ToString());

                // The sub_id is passed as given. Zero or negative ids are not rejected here, so
                // any filtering of them happens in the BLL.
                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESBySUB_ID(sub_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }

                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///根据sign_id获取房号对象列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESBySIGN_ID(int sign_id)
        {
            // Same pattern keyed on sign_id. Only the BLL method name differs from the
            // subscription lookup above.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESBySIGN_ID,sign_id:" + sign_id.ToString());

                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESBySIGN_ID(sign_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }

                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///根据return_id获取房号对象列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESByRETURN_ID(int return_id)
        {
            // Same pattern keyed on return_id, returning the houses attached to that return
            // record.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESByRETURN_ID,return_id:" + return_id.ToString());

                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESByRETURN_ID(return_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }

                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///根据change_id获取房号对象列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESByCHANGE_ID(int change_id)
        {
            // Same pattern keyed on change_id. The houses returned are those the BLL links to the
            // change record.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESByCHANGE_ID,change_id:" + change_id.ToString());

                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESByCHANGE_ID(change_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }

                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///根据receipt_id获取房号对象列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESByRECEIPT_ID(int receipt_id)
        {
            // Same pattern keyed on receipt_id, giving the houses behind a receipt.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESByRECEIPT_ID,receipt_id:" + receipt_id.ToString());

                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESByRECEIPT_ID(receipt_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }

                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///获取房号对象
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESBYNAME(string houses_name,string obj_id)
        {
            // Takes obj_id as a string while most house queries take int. The value is passed
            // through unchanged to GetHOUSESByNAME, which receives the name first and obj_id
            // second.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // Only houses_name is logged. The obj_id scope is left out of the log line, so two
                // calls with the same name but different objects log the same text.
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESBYNAME,houses_name:" + houses_name);

                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESByNAME(houses_name,obj_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

         /// <summary>
        ///获取房号列表,by拱层或阳台
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESLISTBYEID(int element_id,int balcony_id)
        {
            // The summary describes the lookup as by element or by balcony, and both ids go to the
            // BLL together. How a 0 in one of them is treated is decided inside GetHOUSESByEID.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // The log text names GetHOUSESBYID, not this method, so the element_id and
                // balcony_id values are the way to tell these entries apart.
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESBYID,element_id:" + element_id.ToString()+",balcony_id:"+balcony_id.ToString());

                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESByEID(element_id, balcony_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///获取房号列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESList(int obj_id,int balcony_id,int element, string houses_name)
        {
            // Combined search with four filters. They are passed to HOUSESBLL.GetHOUSESList in the
            // order obj_id, balcony_id, element, houses_name, matching the parameter order here.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // All four filter values are written to the log. A null houses_name becomes an
                // empty string in the concatenation, so the call is still logged.
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESList:传入参数obj_id=" + obj_id.ToString()+",balcony_id=" + balcony_id.ToString()+",element=" + element.ToString()+",houses_name="+houses_name);

                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESList(obj_id, balcony_id, element, houses_name);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///获取房号列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESListByOBID(int obj_id , string balcony_id)
        {
            // balcony_id is a string here, not an int, and it goes to GetHOUSESListByBID together
            // with obj_id. The log line reuses the GetHOUSESList label.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESList:传入参数obj_id=" + obj_id.ToString()+",balcony_id=" + balcony_id );

                List<HOUSESEntity> returnData = new HOUSESBLL().GetHOUSESListByBID(obj_id, balcony_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///获取房号列表,APP用
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESLISTBYOID(int obj_id)
        {
            // Lists every house for an object through GetAllHOUSESListByOID. The summary marks it
            // as the variant used by the APP client.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESLISTBYOID:传入参数obj_id=" + obj_id.ToString());

                List<HOUSESEntity> returnData = new HOUSESBLL().GetAllHOUSESListByOID(obj_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///获取房号列表,APP用
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList GetHOUSESLISTBYBID(int balcony_id)
        {
            // Lists every house for one balcony through GetAllHOUSESListByBID, also marked in the
            // summary as the APP variant.
            HOUSESList resultData = new HOUSESList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESLISTBYBID:传入参数balcony_id=" + balcony_id.ToString());

                List<HOUSESEntity> returnData = new HOUSESBLL().GetAllHOUSESListByBID(balcony_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        #endregion 查询

        #region 编辑

        /// <summary>
        ///删除
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESQuery RemoveHOUSES(int houses_id)
        {
            // Deletes a house by id and reports only the status. A positive affected count gives
            // "1", and zero or fewer gives "0".
            HOUSESQuery resultData = new HOUSESQuery();
            HOUSESBLL DAO = new HOUSESBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用RemoveHOUSES:传入参数houses_id=" + houses_id.ToString());
                if (DAO.RemoveHOUSES(houses_id) > 0)
                {
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///新增修改
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESQuery UpdateHOUSES(HOUSESEntity entity)
        {
            // Create-or-update for a house, keyed on HOUSES_ID in the same way as balconies and
            // elements. Only the update path returns an id in resultData.
            HOUSESQuery resultData = new HOUSESQuery();
            HOUSESBLL DAO = new HOUSESBLL();
            int houses_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateHOUSES:传入参数entity=" + entity.HOUSES_ID.ToString());
                // HOUSES_ID 0 leads to CreateHOUSES, any other value to UpdateHOUSES. For example,
                // an entity with HOUSES_ID 40 is updated, and the id from the out parameter is
                // returned.
                if (entity.HOUSES_ID != 0)
                {
                    if (DAO.UpdateHOUSES(entity, out houses_id) > 0)
                    {
                        resultData.resultCode = "1";
                        resultData.resultData = houses_id;
                    }
                }
                else
                {
                    if (DAO.CreateHOUSES(entity) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        /// <summary>
        ///新增修改 列表(按房号区)
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESQuery UpdateHOUSESByName(List<HOUSESEntity> list)
        {
            // Saves a whole list of houses in one BLL call. The summary says the list is grouped
            // by house-number area.
            HOUSESQuery resultData = new HOUSESQuery();
            HOUSESBLL DAO = new HOUSESBLL();
            
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // list.Count is read for the log, so a missing list throws here and the catch
                // returns "-1" with the exception text. An empty list is still passed on to the
                // BLL.
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateHOUSESByName:传入参数entity=" + list.Count.ToString());
               
                
                // The BLL returns an int for the whole batch. When it is positive, that number is
                // echoed back in resultData. For example, a return of 12 gives code "1" and
                // resultData 12.
                int returnData=DAO.UpdateHOUSESByName(list);
                // A result of zero or less writes no code, so resultCode keeps the wrapper's
                // initial value instead of "0".
                if(returnData>0)
                {
                    resultData.resultCode = "1";
                    resultData.resultData = returnData;
                }
               
                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }
        #endregion 编辑

        #region 存储过程

        /// <summary>
        ///存储过程执行
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESQuery PRC_HOUSES(int obj_id, int oper_id, int balcony_id)
        {
            // Runs the house stored procedure for an object, operator and balcony. All three
            // values go to HOUSESBLL.PRC_HOUSES in that order.
            HOUSESQuery resultData = new HOUSESQuery();
            HOUSESBLL DAO = new HOUSESBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // oper_id is not written to the log. Only obj_id and balcony_id can be traced from
                // the log for these calls.
                LogHelper.WriteLog(typeof(COSTService), "调用PRC_HOUSES:传入参数obj_id=" + obj_id.ToString() + ";balcony_id=" + balcony_id.ToString());
                // A positive result sets "1". Otherwise, as in the other write methods, no "0" is
                // written and the caller gets the wrapper's initial code.
                if (DAO.PRC_HOUSES(obj_id, oper_id, balcony_id)>0)
                {
                    resultData.resultCode = "1";
                }
               
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        #endregion 存储过程

        #region 报表查询

        /// <summary>
        /// Report queries in this region share one signature: an obj_id int plus balcony_ids as a
        /// single string, both passed unchanged to HOUSESBLL. Each returns a list of
        /// HOUSESEntity_Report rows in HOUSESList_REPORT.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList_REPORT GetHOUHOUSESCOUNTS(int obj_id, string balcony_ids)
        {
            HOUSESList_REPORT resultData = new HOUSESList_REPORT();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // The log text names GetHOUSESCOUNTS while the method and BLL call are
                // GetHOUHOUSESCOUNTS. It also omits balcony_ids, so the log shows which object was
                // reported on but not which balconies.
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESCOUNTS,obj_id:" + obj_id.ToString());

                // balcony_ids is not split or checked here. Its format is whatever
                // GetHOUHOUSESCOUNTS expects, and an empty or null string is passed through as is.
                List<HOUSESEntity_Report> returnData = new HOUSESBLL().GetHOUHOUSESCOUNTS(obj_id, balcony_ids);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        /// Area report over the same obj_id and balcony_ids filter. Only the BLL method,
        /// GetHOUSESAREAS, differs from the count report.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList_REPORT GetHOUSESAREAS(int obj_id, string balcony_ids)
        {
            HOUSESList_REPORT resultData = new HOUSESList_REPORT();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESAREAS,obj_id:" + obj_id.ToString());

                List<HOUSESEntity_Report> returnData = new HOUSESBLL().GetHOUSESAREAS(obj_id, balcony_ids);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        /// Average-price report. It shares its inputs and error handling with the other reports,
        /// and its rows come from GetHOUSEAVGPRICE.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList_REPORT GetHOUSEAVGPRICE(int obj_id, string balcony_ids)
        {
            HOUSESList_REPORT resultData = new HOUSESList_REPORT();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSEAVGPRICE,obj_id:" + obj_id.ToString());

                List<HOUSESEntity_Report> returnData = new HOUSESBLL().GetHOUSEAVGPRICE(obj_id, balcony_ids);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        /// Second average-price report, backed by GetHOUSEAVGPRICE2 instead of GetHOUSEAVGPRICE.
        /// The calling code and response type are identical.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList_REPORT GetHOUSEAVGPRICE2(int obj_id, string balcony_ids)
        {
            HOUSESList_REPORT resultData = new HOUSESList_REPORT();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSEAVGPRICE2,obj_id:" + obj_id.ToString());

                List<HOUSESEntity_Report> returnData = new HOUSESBLL().GetHOUSEAVGPRICE2(obj_id, balcony_ids);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        /// Total-price report over the same filter, backed by GetHOUSESSUMPRICE.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList_REPORT GetHOUSESSUMPRICE(int obj_id, string balcony_ids)
        {
            HOUSESList_REPORT resultData = new HOUSESList_REPORT();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESSUMPRICE,obj_id:" + obj_id.ToString());

                List<HOUSESEntity_Report> returnData = new HOUSESBLL().GetHOUSESSUMPRICE(obj_id, balcony_ids);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        /// Adds a date string to the usual filter. The date is not parsed or validated here, so its
        /// format is set by GetHOUSESSALERATE, and a bad value surfaces only as an exception and a
        /// "-1".
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList_REPORT GetHOUSESSALERATE(int obj_id, string balcony_ids, string date)
        {
            HOUSESList_REPORT resultData = new HOUSESList_REPORT();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // Neither balcony_ids nor date reaches the log, so only obj_id identifies the
                // request.
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESSALERATE,obj_id:" + obj_id.ToString());

                List<HOUSESEntity_Report> returnData = new HOUSESBLL().GetHOUSESSALERATE(obj_id, balcony_ids, date);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        /// Sale-information report taking the same three inputs as the sale-rate report and passing
        /// them in the same order to GetHOUSESSALEINFO.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSESList_REPORT GetHOUSESSALEINFO(int obj_id, string balcony_ids, string date)
        {
            HOUSESList_REPORT resultData = new HOUSESList_REPORT();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetHOUSESSALEINFO,obj_id:" + obj_id.ToString());

                List<HOUSESEntity_Report> returnData = new HOUSESBLL().GetHOUSESSALEINFO(obj_id, balcony_ids, date);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        #endregion 报表查询

        #endregion HOUSES

        #region PRICE

        #region 查询

        /// <summary>
        ///根据price_id查询价格策略
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PRICEList GetPRICEByID(int price_id)
        {
            // Reads a price strategy by price_id through PRICEBLL. The result is a list of
            // PRICEEntity rows.
            PRICEList resultData = new PRICEList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetPRICEByID,price_id:" + price_id.ToString());

                List<PRICEEntity> returnData = new PRICEBLL().GetPRICEByID(price_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///根据house_id查询价格策略
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PRICE_DETAILList GetPRICEByHOUSES_ID(int houses_id)
        {
            // Reads price data for a house. It returns detail rows (PRICE_DETAILEntity), not
            // strategy headers, and they come from PRICEBLL.GetPRICEByHOUSES_ID.
            PRICE_DETAILList resultData = new PRICE_DETAILList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetPRICEByHOUSES_ID,houses_id:" + houses_id.ToString());

                List<PRICE_DETAILEntity> returnData = new PRICEBLL().GetPRICEByHOUSES_ID(houses_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///获取价格类型及价格策略查询
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PRICEList GetPRICEList(int obj_id, string price_name, string price_type)
        {
            // Searches price strategies within an object by name and type. Both are strings and go
            // to the BLL as given, so empty strings rely on the BLL's handling.
            PRICEList resultData = new PRICEList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // All three filters are logged. Null strings become empty text in the
                // concatenation and do not stop the call.
                LogHelper.WriteLog(typeof(COSTService), "调用GetPRICEList:传入参数obj_id=" + obj_id.ToString() + ",price_name=" + price_name + ",price_type=" + price_type);

                List<PRICEEntity> returnData = new PRICEBLL().GetPRICEList(obj_id, price_name, price_type);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///根据price_id查询策略明细
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PRICE_DETAILList GetPRICE_DETAILByID(int price_id)
        {
            // Returns the detail rows belonging to one strategy. This is the PRICE_DETAIL
            // counterpart of GetPRICEByID.
            PRICE_DETAILList resultData = new PRICE_DETAILList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetPRICE_DETAILByID:传入参数price_id=" + price_id.ToString());

                List<PRICE_DETAILEntity> returnData = new PRICEBLL().GetPRICE_DETAILByID(price_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        #endregion 查询

        #region 编辑

        /// <summary>
        ///删除
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PRICEQuery RemovePRICE(int price_id)
        {
            // Deletes a price strategy by id. A positive count gives "1", anything else "0".
            PRICEQuery resultData = new PRICEQuery();
            PRICEBLL DAO = new PRICEBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用RemovePRICE:传入参数price_id=" + price_id.ToString());
                if (DAO.RemovePRICE(price_id) > 0)
                {
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///根据price类新增价格策略
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PRICEQuery CreatePRICE(PRICEEntity entity, List<PRICE_DETAILEntity> list,string obj_id)
        {
            // Creates a strategy header and its detail lines in a single BLL call, with obj_id
            // passed as a string. Whether header and details succeed or fail together is decided
            // inside PRICEBLL.CreatePRICE.
            PRICEQuery resultData = new PRICEQuery();
            PRICEBLL DAO = new PRICEBLL();
            int price_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // Only PRICE_NAME is logged. The detail list and obj_id are not. A null entity
                // throws here and returns "-1".
                LogHelper.WriteLog(typeof(COSTService), "调用CreatePRICE:传入参数entity=" + entity.PRICE_NAME);
                // A positive return sets "1". Otherwise no code is written, and the new strategy's
                // id is never returned to the caller.
                if (DAO.CreatePRICE(entity, list,obj_id) > 0)
                {
                    resultData.resultCode = "1";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        #endregion 编辑

        #endregion PRICE

        #region SUBSCRIPTION、SIGN、RETURN、House_Chang、易佣金

        #region 查询

        /// <summary>
        ///根据houses_id查询预定信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public SUBSCRIPTIONList GetSUBSCRIPTIONByHOUSES_ID(int houses_id)
        {
            // Gets subscription information for a house. The BLL builds the complete
            // SUBSCRIPTIONList wrapper itself, not just a list of entities.
            SUBSCRIPTIONList resultData = new SUBSCRIPTIONList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetSUBSCRIPTIONByHOUSES_ID,houses_id:" + houses_id.ToString());

                // The wrapper created above is replaced by the one from the BLL. Whatever data
                // fields the BLL filled are returned as they are, and only the code and message
                // are set here.
                resultData = new SUBSCRIPTIONBLL().GetSubInfoByHouses_ID(houses_id);
                if (resultData != null)
                {
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///更新预定信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public SUBSCRIPTIONQuery UpdateSUBSCRIPTION(SUBSCRIPTIONEntity entity, List<HOUSES_CLIENTEntity>  hc_list,List<HOUSES_DISCOUNTEntity> hd_list)
        {
            // Create-or-update for a subscription together with its client and discount lists.
            // Both lists are handed to the BLL on either path.
            SUBSCRIPTIONQuery resultData = new SUBSCRIPTIONQuery();
            SUBSCRIPTIONBLL DAO = new SUBSCRIPTIONBLL();
            int subscription_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateSUBSCRIPTION:传入参数entity=" + entity.HOUSES_ID.ToString());
                // Here the test is for id 0, the reverse order of the house methods, but the rule
                // is the same: SUBSCRIPTION_ID 0 creates and any other value updates. Neither path
                // returns an id.
                if (entity.SUBSCRIPTION_ID == 0)
                {
                    if (DAO.CreateSUBSCRIPTION(entity, hc_list, hd_list) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
                else
                {
                    if (DAO.UpdateSUBSCRIPTION(entity, hc_list, hd_list) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        /// <summary>
        ///根据houses_id查询签约信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public SIGNList GetSIGNByHOUSES_ID(int houses_id)
        {
            // Gets signing information for a house, with the wrapper built by SIGNBLL in the same
            // way as the subscription lookup.
            SIGNList resultData = new SIGNList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetSIGNByHOUSES_ID,houses_id:" + houses_id.ToString());

                // The BLL's wrapper replaces the local one, so the data fields are whatever
                // GetSIGNInfoByHouses_ID put there.
                resultData = new SIGNBLL().GetSIGNInfoByHouses_ID(houses_id);
                if (resultData != null)
                {
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///更新签约信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public SIGNQuery UpdateSIGN(SIGNEntity entity, List<HOUSES_CLIENTEntity>  hc_list,List<HOUSES_DISCOUNTEntity> hd_list)
        {
            // Create-or-update for a signing record, carrying the same client and discount lists
            // as subscriptions.
            SIGNQuery resultData = new SIGNQuery();
            SIGNBLL DAO = new SIGNBLL();
            int sign_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateSIGN:传入参数entity=" + entity.HOUSES_ID.ToString());
                // SIGN_ID 0 leads to CreateSIGN, any other value to UpdateSIGN. Both receive
                // hc_list and hd_list alongside the entity.
                if (entity.SIGN_ID == 0)
                {
                    if (DAO.CreateSIGN(entity, hc_list, hd_list) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
                else
                {
                    if (DAO.UpdateSIGN(entity, hc_list, hd_list) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        /// <summary>
        ///根据houses_id查询退房信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public RETURNList GetRETURNByHOUSES_ID(int houses_id)
        {
            // Gets return information for a house. The BLL gives back a single entity, which this
            // method places into a list.
            RETURNList resultData = new RETURNList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetRETURNByHOUSES_ID,houses_id:" + houses_id.ToString());
                // A new list is created before the BLL call, so resultData is always a list
                // holding exactly one entry from GetRETURNInfoByHouses_ID.
                resultData.resultData = new List<RETURNEntity>();
                resultData.resultData.Add(new RETURNBLL().GetRETURNInfoByHouses_ID(houses_id));
                if (resultData != null)
                {
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///更新退房信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public RETURNQuery UpdateRETURN(RETURNEntity entity)
        {
            // Saves a return record for a house. The log identifies it by HOUSES_ID, not by
            // RETURN_ID.
            RETURNQuery resultData = new RETURNQuery();
            RETURNBLL DAO = new RETURNBLL();
            int return_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // A null entity throws at this property read, so the method returns "-1" with the
                // exception text before any BLL call.
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateRETURN:传入参数entity=" + entity.HOUSES_ID.ToString());
                if (entity.RETURN_ID == 0)
                {
                    if (DAO.CreateRETURN(entity) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
                else
                {
                    if (DAO.CreateRETURN(entity) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        /// <summary>
        ///根据houses_id查询换房信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSES_CHANGEList GetCHANGEByHOUSES_ID(int houses_id)
        {
            // Gets house-change information. Like the subscription and sign lookups, the BLL
            // returns the whole wrapper.
            HOUSES_CHANGEList resultData = new HOUSES_CHANGEList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetCHANGEByHOUSES_ID,houses_id:" + houses_id.ToString());

                // The BLL's wrapper replaces the local one. If the BLL returns null, the variable
                // is null at this point.
                resultData = new HOUSES_CHANGEBLL().GetCHANGEInfoByHouses_ID(houses_id);
                if (resultData != null)
                {
                    resultData.resultCode = "1";
                }
                else
                {
                    // A fresh wrapper is created on the null path because the earlier instance was
                    // overwritten by the assignment above. Without it, setting the code would fail
                    // on a null reference.
                    resultData = new HOUSES_CHANGEList();
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///更新换房信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSES_CHANGEQuery UpdateHOUSES_CHANGE(HOUSES_CHANGEEntity entity, SUBSCRIPTIONEntity subEntity,List<HOUSES_CLIENTEntity>  hc_list, List<HOUSES_DISCOUNTEntity> hd_list)
        {
            // Saves a house change together with a subscription entity and the client and discount
            // lists. All four are passed to the BLL in one call.
            HOUSES_CHANGEQuery resultData = new HOUSES_CHANGEQuery();
            HOUSES_CHANGEBLL DAO = new HOUSES_CHANGEBLL();
            int change_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // The log records the house id only. The subscription entity and lists are not
                // logged.
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateHOUSES_CHANGE:传入参数entity=" + entity.HOUSES_ID.ToString());
                if (entity.CHANGE_ID == 0)
                {
                    if (DAO.CreateHOUSES_CHANGE(entity, subEntity, hc_list, hd_list) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
                else
                {
                    if (DAO.CreateHOUSES_CHANGE(entity, subEntity, hc_list, hd_list) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        /// <summary>
        ///根据houses_id查询收款信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public RECEIPTList GetRECEIPTByHOUSES_ID(int houses_id)
        {
            // Gets receipt records for a house. houses_id is passed to RECEIPTBLL.GetPRICEByID,
            // which returns RECEIPTEntity rows.
            RECEIPTList resultData = new RECEIPTList();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetRECEIPTByHOUSES_ID,houses_id:" + houses_id.ToString());
                // Null maps to "0". An empty list maps to "1" with no receipts.
                List<RECEIPTEntity> returnData = new RECEIPTBLL().GetPRICEByID(houses_id);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
            }
            return resultData;
        }

        /// <summary>
        ///更新收款信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public RECEIPTQuery UpdateRECEIPT(RECEIPTEntity entity)
        {
            // Saves one receipt record. The log line identifies it by HOUSES_ID.
            RECEIPTQuery resultData = new RECEIPTQuery();
            RECEIPTBLL DAO = new RECEIPTBLL();
            int change_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // A null entity fails here and comes back as "-1" with the exception text in
                // resultMsg.
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateRECEIPT:传入参数entity=" + entity.HOUSES_ID.ToString());
                if (entity.RECEIPT_ID == 0)
                {
                    if (DAO.CreateRECEIPT(entity) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
                else
                {
                    if (DAO.CreateRECEIPT(entity) > 0)
                    {
                        resultData.resultCode = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        /// <summary>
        ///批量更新收款信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public RECEIPTQuery UpdateRECEIPT_LST(List<RECEIPTEntity> lst)
        {
            // Saves many receipts in one call. The whole list goes to CreateRECEIPT_lst, not one
            // call per item.
            RECEIPTQuery resultData = new RECEIPTQuery();
            RECEIPTBLL DAO = new RECEIPTBLL();
            int change_id;
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // lst.Count is read for logging, so a null list throws before the BLL is reached.
                // An empty list is logged with count 0 and still passed on.
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateRECEIPT_LST:传入参数count=" + lst.Count.ToString());
                // A positive result sets "1". Zero or less leaves the code unset, and the number
                // saved is not returned.
                if (DAO.CreateRECEIPT_lst(lst) > 0)
                {
                    resultData.resultCode = "1";
                }
               
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                resultData.resultCode = "-1";
                resultData.resultMsg = ex.ToString();
            }
            return resultData;
        }

        #endregion 查询

        #region 报表查询

        /// <summary>
        /// 获得预定楼座信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public SUBCRIPTIONList_TZ GETSUBCRIPTIONLIST(string obj_id,string balcony_id,string room_no)
        {
            // Ledger-style report of subscriptions by building. obj_id, balcony_id and room_no are
            // all strings and are passed unchanged to SUBSCRIPTIONBLL.
            SUBCRIPTIONList_TZ resultData = new SUBCRIPTIONList_TZ();
            SUBSCRIPTIONBLL DAO = new SUBSCRIPTIONBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                // These report methods log under the BASService type, unlike the rest of this
                // class, and record no parameter values.
                LogHelper.WriteLog(typeof(BASService), "调用GETSUBCRIPTIONLIST");
                // How blank or null filter strings are treated is left to GETSUBCRIPTIONLIST.
                // Nothing here defaults or trims them.
                List<SUBCRIPTIONEntity_TZ> returnData = DAO.GETSUBCRIPTIONLIST(obj_id, balcony_id, room_no);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultData.resultCode = "-1";

            }
           return resultData; 
        }

        /// <summary>
        /// 获得销售楼座信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public SIGNList_TZ GETSIGNLIST(string obj_id, string balcony_id, string room_no)
        {
            // Signing report with the same three string filters, backed by SIGNBLL.GETSIGNLIST.
            SIGNList_TZ resultData = new SIGNList_TZ();
            SIGNBLL DAO = new SIGNBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GETSIGNLIST");
                // Null from the BLL gives "0". Any list, including an empty one, gives "1".
                List<SIGNEntity_TZ> returnData = DAO.GETSIGNLIST(obj_id, balcony_id, room_no);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultData.resultCode = "-1";

            }
            return resultData;
        }

        /// <summary>
        /// 获得退房楼座信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public RETURNList_TZ GETRETURNLIST(string obj_id, string balcony_id, string room_no)
        {
            // Return report with the same filters, backed by RETURNBLL.GETRETURNLIST.
            RETURNList_TZ resultData = new RETURNList_TZ();
            RETURNBLL DAO = new RETURNBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GETRETURNLIST");
                // The three strings go through in the order obj_id, balcony_id, room_no, the same
                // as in the other ledger reports.
                List<RETURNEntity_TZ> returnData = DAO.GETRETURNLIST(obj_id, balcony_id, room_no);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultData.resultCode = "-1";

            }
            return resultData;
        }

        /// <summary>
        /// 获得换房楼座信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public HOUSES_CHANGEList_TZ GETHOUSES_CHANGELIST(string obj_id, string balcony_id, string room_no)
        {
            // House-change report with the same filters, backed by
            // HOUSES_CHANGEBLL.GETHOUSES_CHANGELIST.
            HOUSES_CHANGEList_TZ resultData = new HOUSES_CHANGEList_TZ();
            HOUSES_CHANGEBLL DAO = new HOUSES_CHANGEBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GETHOUSES_CHANGELIST");
                // As in the other ledger reports, an exception leaves resultMsg unset and only
                // "-1" reaches the caller. The details go to the log under BASService.
                List<HOUSES_CHANGEEntity_TZ> returnData = DAO.GETHOUSES_CHANGELIST(obj_id, balcony_id, room_no);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultData.resultCode = "-1";

            }
            return resultData;
        }

                /// <summary>
        /// 获得收款楼座信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public RECEIPTList_TZ GETRECEIPTLIST(string obj_id, string balcony_id, string room_no)
        {
            // Receipt report with the same three string filters, backed by
            // RECEIPTBLL.GETRECEIPTLIST.
            RECEIPTList_TZ resultData = new RECEIPTList_TZ();
            RECEIPTBLL DAO = new RECEIPTBLL();
            try
            {
                string msg = "";
                //验证身份
                if (costHeader.IsValid(out msg) == false)
                {
                    resultData.resultCode = "-1";
                    resultData.resultMsg = msg;
                    return resultData;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GETRECEIPTLIST");
                // The rows are RECEIPTEntity_TZ and are returned as they are in RECEIPTList_TZ,
                // with code "1" whenever the list is non-null.
                List<RECEIPTEntity_TZ> returnData = DAO.GETRECEIPTLIST(obj_id, balcony_id, room_no);
                if (returnData != null)
                {
                    resultData.resultData = returnData;
                    resultData.resultCode = "1";
                }
                else
                {
                    resultData.resultCode = "0";
                }
                resultData.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultData.resultCode = "-1";

            }
            return resultData;
        }

        #endregion 报表查询

        #endregion SUBSCRIPTION、SIGN、RETURN

    }
}
