/*
 * Exposes SOAP web methods for contract work. One group serves a mobile client: it reads a change
 * order, looks up a user, and records a confirmation. The rest wrap BLL calls for ledger updates,
 * HR contracts and their details, a year-and-period summary, and fund requests. The mobile methods
 * return strings: a Json.NET-serialized entity or an empty string, or a small {code,msg} JSON
 * reply. The other methods fill a result object whose resultCode is "1" for data or affected rows,
 * "0" for none, and "-1" for a rejected header or an exception. The update, remove and copy
 * methods, and the single-record HR and summary queries, check the costHeader SOAP header through
 * IsValid before they do anything else. GetCONTACT_ByID writes images as an array text that
 * DoCONTACT_FLOWByID parses back, so the two formats must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Web;
using System.Web.Services;

using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities.CONTRACT;
using System.Web.Services.Protocols;
using CostSys.Common.BLL.CONTRACT;
using Newtonsoft.Json;
using System.Web.UI;

using CostSys.Common.Utility;

using System.Text;

using System.Security.Cryptography;

using System.Data;


namespace CostSys.BusinessService
{
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        #region 合同变更单相关


        /// <summary>
        /// Loads the change order with the given ID and replaces its IMG_SRC with a text array of
        /// every stored image as a PNG data URI. It then attaches approval-file links fetched from
        /// the remote cost service and returns the whole entity as JSON. Any failure is caught and
        /// yields an empty string, so the caller cannot tell a bad ID from a remote error. This
        /// includes a non-numeric contact_id, a database error and a failed remote call.
        /// </summary>
        [WebMethod]
        public string GetCONTACT_ByID(string contact_id)
        {

            #region 参数说明
            //contact_id 合同变更单ID给手机端处理
            #endregion

            string m_retValue = "";
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_ByID:传入参数contact_id=" + contact_id);
                // contact_id must parse as an Int32; otherwise Convert throws and the catch
                // returns an empty string. The same parse runs again for the image query below.
                CONTACT_FLOW_MEntity entity = new CONTACT_FLOWBLL().GetCONTACT_FLOW_MByID(System.Convert.ToInt32(contact_id));

                #region 拼接图片base64，传输给手机端
                //2016/11/15 图片改为多张
                var tempImgList = new CONTACT_IMGBLL().GetAllCONTACT_IMGListByCID(System.Convert.ToInt32(contact_id));
                // The array text is built by hand, one quoted item per image, with the slash
                // escaped as \/. For two images with base64 AAA and BBB it reads
                // ["data:image\/png;base64,AAA","data:image\/png;base64,BBB"]. With no images it
                // is just [].
                StringBuilder img_temp = new StringBuilder();
                img_temp.Append("[");
                for (int p = 0; p < tempImgList.Count; p++)
                {
                    img_temp.Append("\"data:image\\/png;base64,");
                    // The image record's IMG_SRC is a byte array; it is turned into standard
                    // base64 text here, which can itself contain '/' and '+' characters.
                    string image_base64_tmp = System.Convert.ToBase64String(tempImgList[p].IMG_SRC);
                    img_temp.Append(image_base64_tmp);


                    // Only the last item is closed without a trailing comma, so the separators
                    // stay valid for any count of one or more.
                    if (p == tempImgList.Count - 1)
                    {
                        img_temp.Append("\"");
                    }
                    else
                    {
                        img_temp.Append("\",");
                    }
                }
                img_temp.Append("]");
                // The flow entity's IMG_SRC holds this array as one string, so after serialization
                // the client receives it as a single JSON string value and must parse it a second
                // time. DoCONTACT_FLOWByID expects this same shape back.
                entity.IMG_SRC = img_temp.ToString();
                #endregion



                //2016/11/16调用K2接口接口：取可查看或打印的文件
                K2CostService.CostServiceSoapClient client_k2 = new K2CostService.CostServiceSoapClient();
                // Asks the remote cost service for the status data set of this order under a fixed
                // process key, passing the entity's CONTACT_ID.
                var folioData = client_k2.GetdsFolioStatus("Status_Cost_YZLXH", entity.CONTACT_ID);


                // The third table of the returned data set carries the attachment rows. When it
                // has no rows, SP_FILE is not assigned here. A data set with fewer than three
                // tables makes the index throw, and the call returns an empty string.
                if (folioData.Tables[2].Rows.Count > 0)
                {
                    entity.SP_FILE = new List<K2FILE>();
                    foreach (DataRow item in folioData.Tables[2].Rows)
                    {
                        K2FILE entityFile = new K2FILE();
                        // Each row must have AttachmentID, ProcInstID, RealName and FileName
                        // columns; a missing column throws and the whole call returns an empty
                        // string.
                        entityFile.SP_ATTACHMENTID = item["AttachmentID"].ToString();
                        entityFile.SP_PROCINSTID = item["ProcInstID"].ToString();
                        entityFile.SP_REALNAME = item["RealName"].ToString();
                        entityFile.SP_FILENAME = item["FileName"].ToString();
                        // The authorization code is the uppercase MD5 hex of attachment ID,
                        // process instance ID and today's date in yyyyMMdd, joined with '|'. For
                        // attachment 12 and process 34 the hashed text is 12|34|yyyyMMdd for the
                        // current day. The code produced for the same file therefore differs from
                        // one day to the next.
                        string authcode = Md5Encrypt(entityFile.SP_ATTACHMENTID + "|" + entityFile.SP_PROCINSTID.ToString() + "|" + DateTime.Now.ToString("yyyyMMdd")).ToUpper();
                        // The link carries attachment ID, process instance ID and authorization
                        // code as query parameters, in that order.
                        string fileurl = string.Format("http://203.0.113.10:8840/FileManage/FileDetail?id={0}&procinstid={1}&authcode={2}", entityFile.SP_ATTACHMENTID, entityFile.SP_PROCINSTID, authcode);
                        entityFile.SP_ATTACHMENTURL = fileurl;
                        entity.SP_FILE.Add(entityFile);
                    }
                }

                #region 最终返回
                if (entity != null)
                {
                    m_retValue = JsonConvert.SerializeObject(entity);
                }
                else
                {
                    m_retValue = "";
                }
                #endregion
            }
            catch (Exception ex)
            {
                m_retValue = "";
            }

            return m_retValue;

        }

        /// <summary>
        /// Hashes the ASCII bytes of the input with MD5 and returns the 16-byte digest as 32
        /// lowercase hex characters, two per byte. ASCII encoding turns each non-ASCII character
        /// into '?' before hashing. GetCONTACT_ByID uppercases the result before using it.
        /// </summary>
        public static string Md5Encrypt(string originalString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            //计算指定字符串的哈希值
            byte[] result = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(originalString));
            //创建 System.Text.StringBuilder 类的新实例。.ToString(“x2”)
            //x 格式说明符 表示结果字符串中使用小写字母,2: 表示的长度
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                // x2 pads each byte to two digits, so 0x0A becomes 0a rather than a; this keeps
                // the output at a fixed length of 32.
                builder.AppendFormat("{0:x2}", result[i]);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Finds a user by phone number when user_type is "1", or by open ID when it is "2". The
        /// comparison is exact, so values such as "01" or " 1" fall to the else branch. An unknown
        /// type, a missing user and any exception all return an empty string, and the caller cannot
        /// tell these cases apart.
        /// </summary>
        [WebMethod]
        public string GetCONTACT_USER_LOGIN(string user_type, string login_id)
        {

            #region 参数说明
            //user_type 1：为手机, 2：为微信
            //login_id 手机号 或者 微信OPENID
            #endregion

            string m_retValue = "";
            try
            {
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONTACT_USER_LOGIN:传入参数login_id=" + login_id);
                var list = new List<CONTACT_USEREntity>();
                CONTACT_USEREntity entity = new CONTACT_USEREntity();

                if (user_type == "1")
                {
                    entity = new CONTACT_USERBLL().GetCONTACT_USERByPhone(login_id);
                }
                else if (user_type == "2")
                {
                    entity = new CONTACT_USERBLL().GetCONTACT_USERByOPEN_ID(login_id);
                }
                else
                {
                    return "";
                }

                #region 最终返回
                if (entity != null)
                {
                    m_retValue = JsonConvert.SerializeObject(entity);
                }
                else
                {
                    m_retValue = "";
                }
                #endregion
            }
            catch (Exception ex)
            {
                m_retValue = "";
            }

            return m_retValue;

        }

        /// <summary>
        /// Records a mobile confirmation of a change order in three steps, in this order. First it
        /// replaces the order's stored images with those in img_src. Next it stamps the read state
        /// and time on the flow record. When type is "2", it then creates or updates the matching
        /// confirmation record. Each failing step returns a {code:-1} JSON reply at once, and
        /// success returns {code:1,msg:SUCCESS}.
        /// </summary>
        [WebMethod]
        public string DoCONTACT_FLOWByID(string contact_id, string dotime, string img_src, string type)
        {
            try
            {
                int temp = 0;

                LogHelper.WriteLog(typeof(CONTRACTService), "调用DoCONTACT_FLOWByID:传入参数contact_id=" + contact_id + ";type=" + type + ";dotime=" + dotime);
                var BLL = new CONTACT_FLOWBLL();
                // contact_id must parse as an Int32. The flow record loaded here supplies
                // CONTACT_ID, CONTRACT_CHANGE_ID, OPER_ID and OBJ_ID for the later steps.
                var entity = BLL.GetCONTACT_FLOWByID(System.Convert.ToInt32(contact_id));


                // editState is passed by ref to both update calls below, so the confirmation
                // update receives whatever value the flow update left in it.
                int editState = 0;

                #region 20161109 - 多张图片
                // img_src is expected in the array shape GetCONTACT_ByID produces. The outer
                // brackets are dropped and the text is split on commas, which also splits each
                // data URI at its own comma. For ["data:image\/png;base64,AAA"] the pieces are
                // "data:image\/png;base64 and AAA". The first piece is skipped below and the
                // second yields AAA. Text shorter than two characters makes Substring throw, and
                // the call returns the exception reply.
                var imgList = img_src.Substring(1, img_src.Length - 2).Split(',');
                List<CONTACT_IMGEntity> lstImg = new List<CONTACT_IMGEntity>();
                // Split never returns null or an empty array, so this condition holds whenever
                // parsing succeeded. The old images of the order are therefore deleted before any
                // new one is saved.
                if (imgList != null && imgList.Length > 0)
                {
                    //先删掉该条合同变更单之前传过来的图片（有可能有误差）
                    new CONTACT_IMGBLL().RemoveCONTACT_IMG(entity.CONTACT_ID);
                }
                foreach (var item in imgList)
                {
                    // Pieces holding the data-URI prefix carry no image data and are skipped; only
                    // the base64 halves are stored.
                    if (item.Contains("data:image")) continue;
                    CONTACT_IMGEntity imgEntity = new CONTACT_IMGEntity();
                    imgEntity.CONTACT_ID =  entity.CONTACT_ID;
                    // Drops the closing quote left on each base64 piece and turns escaped \/ back
                    // into '/'. For AAA" this gives AAA. Text that is not valid base64 throws and
                    // the call returns the exception reply.
                    string image_base64 = item.Substring(0, item.Length - 1).Replace("\\/", "/");
                    var imgbyte = System.Convert.FromBase64String(image_base64);
                    imgEntity.IMG_SRC = imgbyte;
                    // A result of zero or less from an insert ends the call with the failure reply
                    // before the flow record is touched.
                    temp = new CONTACT_IMGBLL().CreateCONTACT_IMG(imgEntity);
                    if (temp <= 0)
                    {
                        return "{" + "\"code\":-1,\"msg\":\"Error:确认失败！\"" + "}";
                    }
                }

                #endregion

                // The caller's type is stored as the read state unchanged. READ_TIME uses
                // yyyyMMddHHmmss, fourteen digits on a 24-hour clock.
                entity.ISREAD = type;
                entity.READ_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                // A zero or negative result from the flow update ends the call here, so no
                // confirmation record is written.
                temp = BLL.UpdateCONTACT_FLOW(entity, ref editState);
                if (temp <= 0)
                {
                    return "{" + "\"code\":-1,\"msg\":\"Error:确认失败！\"" + "}";
                }

                #region  变更事项确认单的生成

                //2016/11/3 生成变更事项确认单 根据调用方提供的项目ID、FS、人力服务中心、签认完成日期、签认人等信息，
                //创建（存在则更新）项目体系的变更事项确认单 TPM_SYS_CFM
                if (type == "2")
                {
                    //条件成熟，进入变更事项确认单流程
                    CONFIRM_FLOWEntity confirm_entity = new CONFIRM_FLOWEntity();
                    // The confirmation record is linked to the flow through CONTRACT_CHANGE_ID,
                    // CONTACT_ID and OBJ_ID. Its K2 fields start at "0", an empty string and 0
                    // each time this step runs.
                    confirm_entity.CONTRACT_CHANGE_ID = entity.CONTRACT_CHANGE_ID;
                    confirm_entity.K2_FLAG = "0";
                    confirm_entity.K2_TIME = "";
                    confirm_entity.K2_SUM = 0;
                    confirm_entity.OPER_ID = entity.OPER_ID;
                    confirm_entity.OPER_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                    confirm_entity.CONTRACT_CONTACT_ID = entity.CONTACT_ID;
                    // FINISH_DATE takes dotime exactly as the caller sent it; its format is not
                    // checked here.
                    confirm_entity.FINISH_DATE = dotime;
                    confirm_entity.OBJ_ID = entity.OBJ_ID;
                    // As the block comment above says, this creates or updates the record. Zero or
                    // less returns the confirmation-specific error reply rather than the generic
                    // one.
                    temp = new CONFIRM_FLOWBLL().UpdateCONFIRM_FLOW(confirm_entity, ref editState);
                    if (temp <= 0)
                    {
                        return "{" + "\"code\":-1,\"msg\":\"Error:生成变更事项确认单失败！\"" + "}";
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // The full exception text is logged before the generic exception reply is
                // returned.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用DoCONTACT_FLOWByID:错误原因:" + ex.ToString());
                return "{" + "\"code\":-1,\"msg\":\"Error:确认异常！\"" + "}";
            }
            return "{" + "\"code\":1,\"msg\":\"SUCCESS\"" + "}";
        }

        /// <summary>
        /// Decodes img_src and stores the bytes in the flow record's FILE_PATH, setting ISREAD to
        /// "2" and stamping READ_TIME. Decoding happens first, so invalid base64 ends the call
        /// before the record is read. The method returns nothing and catches every exception. The
        /// update's result is converted to a string and not used, so the caller gets no sign of
        /// success or failure.
        /// </summary>
        [WebMethod]
        public void DoBase64ToByte(string contact_id, string img_src)
        {
            try
            {
                var img_byte = System.Convert.FromBase64String(img_src);

                var BLL = new CONTACT_FLOWBLL();
                var entity = BLL.GetCONTACT_FLOWByID(System.Convert.ToInt32(contact_id));

                int editState=0;

                entity.ISREAD = "2";
                entity.FILE_PATH = img_byte;
                entity.READ_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                var temp = BLL.UpdateCONTACT_FLOW(entity, ref editState).ToString();
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Returns the bytes stored in FILE_PATH as base64, which Json.NET wraps into a quoted JSON
        /// string. A null FILE_PATH makes ToBase64String throw. That case, a missing record and a
        /// non-numeric ID all come back as an empty string rather than JSON.
        /// </summary>
        [WebMethod]
        public string DoByteToBase64(string contact_id)
        {
            try
            {
                var BLL = new CONTACT_FLOWBLL();
                var entity = BLL.GetCONTACT_FLOWByID(System.Convert.ToInt32(contact_id));

                byte[] img_byte = entity.FILE_PATH;

                string img_src_base64 = System.Convert.ToBase64String(img_byte);

                return JsonConvert.SerializeObject(img_src_base64);
            }
            catch (Exception ex)
            {
                return "";
            }
        }



        #endregion

        #region 获取台账更新是否重复

        /// <summary>
        /// 判断台账更新是否已存在
        /// </summary>
        /// <param name="obj_id">OBJ_ID</param>
        /// <param name="requestpay_display_id">请款单显示ID</param>
        /// <param name="au_display_id">台账更新显示ID</param>
        /// <returns>REQUESTPAYQuery2查询实体</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public REQUESTPAYQuery2 GetACCOUNT_UPDATEDataCount(int obj_id, string requestpay_display_id, string au_display_id)
        {
            REQUESTPAYQuery2 data = new REQUESTPAYQuery2();

            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetACCOUNT_UPDATEDataCount:传入参数obj_id=" + obj_id.ToString() +"&requestpay_display_id="+ requestpay_display_id + "&au_display_id=" + au_display_id);
                int result = new ACCOUNT_UPDATEBLL().GetACCOUNT_UPDATECount(obj_id, requestpay_display_id, au_display_id);
                // A non-zero count from the BLL is returned in resultData with code "1". Zero
                // gives code "0" with resultData left at its default, and an exception gives "-1".
                // For example, a count of 2 yields resultData 2 and resultCode "1".
                if (result != 0)
                {
                    data.resultData = result;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog(typeof(BASService), er);
                data.resultCode = "-1";
            }
            return data;
        }

        #endregion


        #region ACCOUNT_UPDATE

        /// <summary>
        /// 根据结算条件取列表分页
        /// </summary>
        /// <param name="obj_id">OBJ_ID</param>
        /// <param name="au_display_id">台账更新显示ID</param>
        /// <param name="requestpay_display_id">请款单显示ID</param>
        /// <param name="pageindex">页码</param>
        /// <param name="pagesize">每页条数</param>
        /// <returns>ACCOUNT_UPDATEList列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public ACCOUNT_UPDATEList GetACCOUNT_UPDATEList(int obj_id, string au_display_id, string requestpay_display_id, int pageindex, int pagesize)
        {
            ACCOUNT_UPDATEList data = new ACCOUNT_UPDATEList();

            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数obj_id=" + obj_id.ToString() + "&au_display_id=" + au_display_id);
                // Filter and paging values are passed to the BLL unchanged.
                List<ACCOUNT_UPDATEEntity> lstRequest = new ACCOUNT_UPDATEBLL().GetACCOUNT_UPDATEList(obj_id, au_display_id, requestpay_display_id, pageindex, pagesize);
                // A null list gives code "0". An empty but non-null list still gives "1" with no
                // rows, so callers must check the count as well as the code.
                if (lstRequest != null)
                {
                    data.resultData = lstRequest;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog(typeof(BASService), er);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// 删除台账
        /// </summary>
        /// <param name="id">系统ID</param>
        /// <returns>ACCOUNT_UPDATEQuery列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public ACCOUNT_UPDATEQuery RemoveACCOUNT_UPDATE(string id)
        {
            // Returns "-1" with the header's message when IsValid fails, and "1" when the BLL
            // reports at least one removed row. Otherwise it returns "0".
            ACCOUNT_UPDATEQuery er = new ACCOUNT_UPDATEQuery();
            ACCOUNT_UPDATEBLL bll = new ACCOUNT_UPDATEBLL();
            try
            {
                string sErr = "";
                // IsValid fills sErr with the reason, which is returned in resultMsg. The check
                // runs before logging, so a rejected call leaves no log line.
                if (!costHeader.IsValid(ref sErr))
                {
                    er.resultCode = "-1";
                    er.resultMsg = sErr;
                    return er;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveACCOUNT_UPDATE:传入参数id=" + id);
                // A non-numeric id makes int.Parse throw; the catch returns "-1" with resultMsg
                // left empty, unlike a header rejection.
                if (bll.RemoveACCOUNT_UPDATE(int.Parse(id)) > 0)
                {
                    er.resultCode = "1";
                }
                else
                {
                    er.resultCode = "0";
                }
                er.resultMsg = string.Empty;
            }
            catch (Exception se)
            {
                LogHelper.WriteLog(typeof(BASService), se);
                er.resultCode = "-1";
            }
            return er;
        }

        /// <summary>
        /// 更新台账
        /// </summary>
        /// <param name="entity">参数entity</param>
        /// <returns>ACCOUNT_UPDATEQuery结果</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public ACCOUNT_UPDATEQuery UpdateACCOUNT_UPDATE(ACCOUNT_UPDATEEntity entity)
        {
            ACCOUNT_UPDATEQuery er = new ACCOUNT_UPDATEQuery();
            ACCOUNT_UPDATEBLL bll = new ACCOUNT_UPDATEBLL();
            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    er.resultCode = "-1";
                    er.resultMsg = sErr;
                    return er;
                }

                // entity must not be null. Reading AU_ID from a null entity throws and the catch
                // returns "-1".
                LogHelper.WriteLog(typeof(BASService), "调用UpdateACCOUNT_UPDATE:传入参数id=" + entity.AU_ID);
                // Any positive affected-row count is taken as success; zero means nothing matched
                // the entity's key.
                if (bll.UpdateACCOUNT_UPDATE(entity) > 0)
                {
                    er.resultCode = "1";
                }
                else
                {
                    er.resultCode = "0";
                }
                er.resultMsg = string.Empty;
            }
            catch (Exception se)
            {
                LogHelper.WriteLog(typeof(BASService), se);
                er.resultCode = "-1";
            }
            return er;
        }
        #endregion

        #region INFO_HR
        /// <summary>
        /// 根据查询条件取合同列表
        /// </summary>
        /// <param name="obj_id">OBJ_ID</param>
        /// <param name="contract_name">合同名称</param>
        /// <param name="contract_display_id">合同显示ID</param>
        /// <param name="contract_type">合同类型</param>
        /// <param name="contract_sub_type">合同子类型</param>
        /// <returns>INFO_HRList列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFO_HRList GetINFO_HRList(int obj_id, string contract_name, string contract_display_id,string contract_type,string contract_sub_type)
        {
            INFO_HRList data = new INFO_HRList();

            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetINFO_HRList:传入参数obj_id=" + obj_id.ToString() + "&contract_name=" + contract_name + "&contract_display_id=" + contract_display_id);
                // contract_type and contract_sub_type reach the BLL but are left out of the log
                // line above.
                List<INFO_HREntity> lstRequest = new INFO_HRBLL().GetINFO_HRListByParams(obj_id, contract_name, contract_display_id, contract_type, contract_sub_type);
                if (lstRequest != null)
                {
                    data.resultData = lstRequest;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog(typeof(BASService), er);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// 根据合同ID取合同
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <returns>INFO_HRList列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFO_HRList GetINFO_HRByID(int contract_id)
        {
            INFO_HRList data = new INFO_HRList();

            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    data.resultCode = "-1";
                    data.resultMsg = sErr;
                    return data;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetINFO_HRByID:传入参数contract_id=" + contract_id.ToString());
                // A lookup by one ID still returns a list. A null list gives "0", while an empty
                // list gives "1" with no rows.
                List<INFO_HREntity> lstRequest = new INFO_HRBLL().GetINFO_HRByID(contract_id);
                if (lstRequest != null)
                {
                    data.resultData = lstRequest;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), er);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// 根据OBJ_ID取合同
        /// </summary>
        /// <param name="obj_id">OBJ_ID</param>
        /// <returns>INFO_HRList列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFO_HRList GetINFO_HRByOBJ(int obj_id)
        {
            INFO_HRList data = new INFO_HRList();

            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    data.resultCode = "-1";
                    data.resultMsg = sErr;
                    return data;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetINFO_HRByOBJ:传入参数obj_id=" + obj_id.ToString());
                // All contracts for the OBJ_ID come back in one unpaged list.
                List<INFO_HREntity> lstRequest = new INFO_HRBLL().GetINFO_HRByOBJ(obj_id);
                if (lstRequest != null)
                {
                    data.resultData = lstRequest;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), er);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// 删除人力合同
        /// </summary>
        /// <param name="id">系统ID</param>
        /// <returns>INFO_HRQuery列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFO_HRQuery RemoveINFO_HR(string id)
        {
            INFO_HRQuery er = new INFO_HRQuery();
            INFO_HRBLL bll = new INFO_HRBLL();
            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    er.resultCode = "-1";
                    er.resultMsg = sErr;
                    return er;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveINFO_HR:传入参数id=" + id);
                // id arrives as text. A non-numeric value throws in int.Parse, and the catch
                // returns "-1".
                if (bll.RemoveINFO_HR(int.Parse(id)) > 0)
                {
                    er.resultCode = "1";
                }
                else
                {
                    er.resultCode = "0";
                }
                er.resultMsg = string.Empty;
            }
            catch (Exception se)
            {
                LogHelper.WriteLog(typeof(BASService), se);
                er.resultCode = "-1";
            }
            return er;
        }

        /// <summary>
        /// 更新人力合同
        /// </summary>
        /// <param name="entity">参数entity</param>
        /// <returns>INFO_HRQuery结果</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFO_HRQuery UpdateINFO_HR(INFO_HREntity entity)
        {
            INFO_HRQuery er = new INFO_HRQuery();
            INFO_HRBLL bll = new INFO_HRBLL();
            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    er.resultCode = "-1";
                    er.resultMsg = sErr;
                    return er;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateINFO_HR:传入参数id=" + entity.CONTRACT_ID);
                // entity must not be null, since CONTRACT_ID is read for the log line before the
                // update runs.
                if (bll.UpdateINFO_HR(entity) > 0)
                {
                    er.resultCode = "1";
                }
                else
                {
                    er.resultCode = "0";
                }
                er.resultMsg = string.Empty;
            }
            catch (Exception se)
            {
                LogHelper.WriteLog(typeof(BASService), se);
                er.resultCode = "-1";
            }
            return er;
        }
        #endregion

        #region DETAIL_HR
        /// <summary>
        /// 根据合同ID取合同明细列表
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <returns>DETAIL_HRList列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public DETAIL_HRList GetDETAIL_HRList(string contract_id)
        {
            DETAIL_HRList data = new DETAIL_HRList();

            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetDETAIL_HRList:传入参数contract_id=" + contract_id);
                // contract_id arrives as text and is parsed here; a non-numeric value throws and
                // yields "-1". The detail rows are read through INFO_HRBLL, the same BLL as the
                // contract header.
                List<DETAIL_HREntity> lstRequest = new INFO_HRBLL().GetDETAIL_HRListByID(int.Parse(contract_id));
                if (lstRequest != null)
                {
                    data.resultData = lstRequest;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog(typeof(BASService), er);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// 根据合同明细ID取合同明细
        /// </summary>
        /// <param name="contract_detail_id">合同明细ID</param>
        /// <returns>DETAIL_HRList列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public DETAIL_HRList GetDETAIL_HRByID(int contract_detail_id)
        {
            DETAIL_HRList data = new DETAIL_HRList();

            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    data.resultCode = "-1";
                    data.resultMsg = sErr;
                    return data;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetDETAIL_HRByID:传入参数contract_detail_id=" + contract_detail_id.ToString());
                List<DETAIL_HREntity> lstRequest = new INFO_HRBLL().GetDETAIL_HRByID(contract_detail_id);
                if (lstRequest != null)
                {
                    data.resultData = lstRequest;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), er);
                data.resultCode = "-1";
            }
            return data;
        }

        /// <summary>
        /// 删除合同明细
        /// </summary>
        /// <param name="id">系统ID</param>
        /// <returns>DETAIL_HRQuery列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public DETAIL_HRQuery RemoveDETAIL_HR(string id)
        {
            DETAIL_HRQuery er = new DETAIL_HRQuery();
            INFO_HRBLL bll = new INFO_HRBLL();
            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    er.resultCode = "-1";
                    er.resultMsg = sErr;
                    return er;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveDETAIL_HR:传入参数id=" + id);
                // A positive removed-row count gives "1"; zero means no detail row had that ID.
                if (bll.RemoveDETAIL_HR(int.Parse(id)) > 0)
                {
                    er.resultCode = "1";
                }
                else
                {
                    er.resultCode = "0";
                }
                er.resultMsg = string.Empty;
            }
            catch (Exception se)
            {
                LogHelper.WriteLog(typeof(BASService), se);
                er.resultCode = "-1";
            }
            return er;
        }

        /// <summary>
        /// 更新人力合同明细
        /// </summary>
        /// <param name="entity">参数entity</param>
        /// <returns>DETAIL_HRQuery结果</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public DETAIL_HRQuery UpdateDETAIL_HR(DETAIL_HREntity entity)
        {
            DETAIL_HRQuery er = new DETAIL_HRQuery();
            INFO_HRBLL bll = new INFO_HRBLL();
            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    er.resultCode = "-1";
                    er.resultMsg = sErr;
                    return er;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateDETAIL_HR:传入参数id=" + entity.CONTRACT_DETAIL_ID);
                // entity must not be null; CONTRACT_DETAIL_ID is read for logging first.
                if (bll.UpdateDETAIL_HR(entity) > 0)
                {
                    er.resultCode = "1";
                }
                else
                {
                    er.resultCode = "0";
                }
                er.resultMsg = string.Empty;
            }
            catch (Exception se)
            {
                LogHelper.WriteLog(typeof(BASService), se);
                er.resultCode = "-1";
            }
            return er;
        }

        #endregion

        #region V_HR_XZHJ
        /// <summary>
        /// 根据查询条件取项目H&R比并集列表
        /// </summary>
        /// <param name="cyear">年份</param>
        /// <param name="cperiod">期间</param>
        /// <returns>XZHJList列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public XZHJList GetV_HR_XZHJ(string cyear, string cperiod)
        {

            XZHJList data = new XZHJList();

            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    data.resultCode = "-1";
                    data.resultMsg = sErr;
                    return data;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetV_HR_XZHJ:传入参数cyear=" + cyear + ",cperiod=" + cperiod);
                // The third filter argument is fixed to an empty string. Year and period reach the
                // BLL as the caller's strings, without parsing.
                List<XZHJEntity> lstRequest = new INFO_HRBLL().GetV_HR_XZHJ(cyear, cperiod, "");
                if (lstRequest != null)
                {
                    data.resultData = lstRequest;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), er);
                data.resultCode = "-1";
            }
            return data;
        }
        #endregion

        #region base

        /// <summary>
        /// 合同ID复制人力合同
        /// </summary>
        /// <param name="strID">人力系统ID</param>
        /// <param name="oper_id">操作人ID</param>
        /// <returns>INFO_HRQuery列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public INFO_HRQuery CopyINFO_HR(int strID, int oper_id)
        {
            INFO_HRQuery er = new INFO_HRQuery();
            INFO_HRBLL bll = new INFO_HRBLL();
            try
            {
                string sErr = "";
                if (!costHeader.IsValid(ref sErr))
                {
                    er.resultCode = "-1";
                    er.resultMsg = sErr;
                    return er;
                }

                LogHelper.WriteLog(typeof(BASService), "调用CopyINFO_HR:传入参数id=" + strID);
                // Both IDs go to the BLL unchanged. A positive return counts as success; zero or
                // less gives "0".
                if (bll.CopyINFO_HR(strID, oper_id) > 0)
                {
                    er.resultCode = "1";
                }
                else
                {
                    er.resultCode = "0";
                }
                er.resultMsg = string.Empty;
            }
            catch (Exception se)
            {
                LogHelper.WriteLog(typeof(BASService), se);
                er.resultCode = "-1";
            }
            return er;
        }

        #endregion

        #region REQUESTPAY_HR

        /// <summary>
        /// 根据查询条件取资金申请单列表
        /// </summary>
        /// <param name="obj_id">OBJ_ID</param>
        /// <param name="contract_name">合同名称</param>
        /// <param name="contract_display_id">合同显示ID</param>
        /// <returns>REQUESTPAY_HRList列表</returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public REQUESTPAY_HRList GetREQUESTPAY_HRList(int obj_id, string contract_name, string contract_display_id)
        {
            REQUESTPAY_HRList data = new REQUESTPAY_HRList();

            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAY_HRList:传入参数obj_id=" + obj_id.ToString() + "&contract_name=" + contract_name + "&contract_display_id=" + contract_display_id);
                List<REQUESTPAY_HREntity> lstRequest = new REQUESTPAY_HRBLL().GetREQUESTPAY_HRListByParams(obj_id, contract_name, contract_display_id);
                // As with the other list queries, a null list gives "0" and an empty list gives
                // "1".
                if (lstRequest != null)
                {
                    data.resultData = lstRequest;
                    data.resultCode = "1";
                }
                else
                {
                    data.resultCode = "0";
                }
                data.resultMsg = string.Empty;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog(typeof(BASService), er);
                data.resultCode = "-1";
            }
            return data;
        }


        #endregion
    }
}
