/*
 * Talks over HTTP form posts to an external workflow service called EC: ECSendData starts an
 * approval flow, while GetEcInfo and GetEcInfo_k2 fetch approval data. The constructor reads the
 * send and search endpoint URLs from appSettings. Each method builds the same two outer parameters
 * and posts them alongside its own business parameters. The outer pair is a clientTime timestamp
 * in seconds and a verifyCode, which is an MD5 hash over a configured prefix, that timestamp and
 * today's date. Each method then parses a JSON reply in which return_code "S" marks success, and
 * it reports failures through the returned object from inside a catch-all block.
 */
using CostSys.Business.Entities.EC;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.Utility.Helper;
using System.Configuration;
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
namespace CostSys.Common.BLL.ECCONNECT
{
    public class CONNECTBLL
    {
        #region 全局变量
        /// <summary>
        /// EC路径变量
        /// </summary>
        private string EcConnectURI = string.Empty;
        /// <summary>
        /// EC查询路径变量
        /// </summary>
        string EcConnectSearchURI = string.Empty;
        #endregion
        public CONNECTBLL()
        {
            // ToString is called on the lookup result, so a missing ECConnect or ECConnectSearch
            // key makes the constructor throw NullReferenceException.
            EcConnectURI = ConfigurationManager.AppSettings["ECConnect"].ToString();
            EcConnectSearchURI = ConfigurationManager.AppSettings["ECConnectSearch"].ToString();
        }



        /// <summary>
        /// EC各审批程序发起调用方法
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ECREQUESTQuery ECSendData(ECSendEntity item)
        {
            // On success resultCode ends as 1 with flowId set; on each failure path it ends as -1,
            // with resultMsg set and written to the log.
            ECREQUESTQuery result = new ECREQUESTQuery();
            try
            {
                #region 发送EC
                //时间戳 
                string timestampChar = string.Empty;
                //加密字符串 
                string md5Char = string.Empty;
                //加密后
                string md5Code = string.Empty;
                //外部参数介绍
                KeyValuePair<string, string> keyValue1;
                //外部参数身份校验
                KeyValuePair<string, string> keyValue2;
                //定义外部参数容器KeyValuePair
                List<KeyValuePair<string, string>> outsidekvList = new List<KeyValuePair<string, string>>();

                #region 外部参数
                //获取时间戳
                long nowTicks = DateTimeOffset.Now.ToLocalTime().Ticks;
                //时间戳每天一总秒数
                DateTime startTime = new DateTime(1970, 01, 01, 00, 00, 00, 000).ToLocalTime();
                // Local now minus the 1970 epoch converted to local time gives seconds since the
                // epoch. Integer division truncates, so a difference of 1,234,567,899 ticks yields
                // "123".
                timestampChar = ((nowTicks - startTime.Ticks) / TimeSpan.TicksPerSecond).ToString();
                //加密串首部
                md5Char = ConfigurationManager.AppSettings["md5Char"].ToString();
                //md5加密
                md5Code = HttpClientHelper.MD5EncryptePassword(md5Char + "|" + timestampChar + "|" + DateTime.Now.ToString("yyyyMMdd"));

                //外部参数介绍
                keyValue1 = new KeyValuePair<string, string>("clientTime", timestampChar);
                //外部参数身份校验
                keyValue2 = new KeyValuePair<string, string>("verifyCode", md5Code);
                //加入KeyValuePair容器

                outsidekvList.Add(keyValue1);
                // The outer list holds only clientTime and verifyCode, and the business fields go
                // in a second list; both lists are handed to the post helper.
                outsidekvList.Add(keyValue2);
                #endregion

                // The writeBackurl callback address is a fixed string, while the two endpoints
                // come from configuration.
                string EcCallBackURL = "http://ec-callback.example/CostSys.BusinessService/ECService.asmx?op=ECCallBackEntranceService";
                #region 业务参数
                //方法ID
                KeyValuePair<string, string> keyValue3 = new KeyValuePair<string, string>("methodCode", item.methodCode);
                //发起人系统工号
                KeyValuePair<string, string> keyValue4 = new KeyValuePair<string, string>("loginCode", item.loginCode);
                //发起人EC名
                KeyValuePair<string, string> keyValue5 = new KeyValuePair<string, string>("loginId", item.loginID);
                //流程的标题
                KeyValuePair<string, string> keyValue6 = new KeyValuePair<string, string>("title", item.title);
                //唯一标识
                KeyValuePair<string, string> keyValue7 = new KeyValuePair<string, string>("guid", item.guid);
                //唯一标识
                KeyValuePair<string, string> keyValue8 = new KeyValuePair<string, string>("pkid", item.pkid.ToString());
                //FormData数据
                KeyValuePair<string, string> keyValue9 = new KeyValuePair<string, string>("formData", item.formData);
                //EC回传路径
                KeyValuePair<string, string> keyValue10 = new KeyValuePair<string, string>("writeBackurl", EcCallBackURL);
                //集团公司代码字段
                KeyValuePair<string, string> keyValue11 = new KeyValuePair<string, string>("yw_companycode", item.yw_companycode);

                // Nine business pairs are posted in this order. pkid is converted with ToString,
                // and the other values are taken from item as they are.
                List<KeyValuePair<string, string>> quryStringList = new List<KeyValuePair<string, string>>();
                quryStringList.Add(keyValue3);
                quryStringList.Add(keyValue4);
                quryStringList.Add(keyValue5);
                quryStringList.Add(keyValue6);
                quryStringList.Add(keyValue7);
                quryStringList.Add(keyValue8);
                quryStringList.Add(keyValue9);
                quryStringList.Add(keyValue10);
                quryStringList.Add(keyValue11);

                #endregion

                // The helper returns a string here, which is treated as the response body.
                string rtnMsg = HttpClientHelper.HttpPostRequestAsync(EcConnectURI, outsidekvList, quryStringList, "application/x-www-form-urlencoded");

                // A null or empty reply fails with its own message before any JSON parsing is
                // attempted.
                if (string.IsNullOrEmpty(rtnMsg))
                {
                    result.resultMsg = "【发起EC流程】" + item.methodCode + "生成失败，发起流程返回为空！";
                    result.resultCode = -1;
                    LogHelper.WriteLog(typeof(CONNECTBLL), result.resultMsg);
                    return result;
                }
                ECReturnEntity Rtnmodel = JsonConvert.DeserializeObject<ECReturnEntity>(rtnMsg);
                // Only return_code "S" counts as success, and fwflowid is then passed back as
                // flowId.
                if (Rtnmodel.return_code == "S")
                {
                    result.flowId = Rtnmodel.fwflowid;
                    result.resultCode = 1;
                    return result;
                }
                else
                {
                    // Adding keyValue8 to the message uses KeyValuePair's ToString, so for pkid 42
                    // the message ends with "pkid[pkid, 42]】".
                    result.resultMsg = "【发起EC流程】" + item.methodCode + ",生成失败,原因：" + Rtnmodel.return_message + "，流程ID：" + Rtnmodel.fwflowid + "【发送参数：pkid" + keyValue8 + "】";
                    result.resultCode = -1;
                    LogHelper.WriteLog(typeof(CONNECTBLL), result.resultMsg);
                    return result;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception, including a JSON parse error, ends here with code -1. item must
                // not be null, since its methodCode is read in this block as well.
                result.resultMsg = "【发起EC流程】" + item.methodCode + "生成失败，错误原因：" + ex.Message;
                result.resultCode = -1;
                LogHelper.WriteLog(typeof(CONNECTBLL), result.resultMsg);
                return result;
            }

        }



        /// <summary>
        /// EC数据采集
        /// </summary>
        /// <param name="processID"></param>
        /// <returns></returns>
        public EC_Info GetEcInfo(string processID)
        {
            // Each failure path below returns this empty EC_Info, so callers cannot tell a failure
            // from an empty record.
            EC_Info result_Ec = new EC_Info();
            try
            {
                //时间戳 
                string timestampChar = string.Empty;
                //加密字符串 
                string md5Char = string.Empty;
                //加密后
                string md5Code = string.Empty;
                //外部参数介绍
                KeyValuePair<string, string> keyValue1;
                //外部参数身份校验
                KeyValuePair<string, string> keyValue2;

                //定义外部参数容器KeyValuePair
                List<KeyValuePair<string, string>> outsidekvList = new List<KeyValuePair<string, string>>();
                #region 外部参数
                //获取时间戳
                long nowTicks = DateTimeOffset.Now.ToLocalTime().Ticks;
                //时间戳每天一总秒数
                DateTime startTime = new DateTime(1970, 01, 01, 00, 00, 00, 000).ToLocalTime();
                // The timestamp and verifyCode are built the same way as in ECSendData.
                timestampChar = ((nowTicks - startTime.Ticks) / TimeSpan.TicksPerSecond).ToString();
                //加密串首部
                md5Char = ConfigurationManager.AppSettings["md5Char"].ToString();
                //md5加密
                md5Code = HttpClientHelper.MD5EncryptePassword(md5Char + "|" + timestampChar + "|" + DateTime.Now.ToString("yyyyMMdd"));

                //外部参数介绍
                keyValue1 = new KeyValuePair<string, string>("clientTime", timestampChar);
                //外部参数身份校验
                keyValue2 = new KeyValuePair<string, string>("verifyCode", md5Code);
                //加入KeyValuePair容器

                outsidekvList.Add(keyValue1);
                outsidekvList.Add(keyValue2);
                #endregion

                #region k2审批流程代码
                // The service code is fixed, and requestValue carries the process id.
                string ServiceCode = "To_Common_017";
                // Every "F" is removed, not just a leading one, so "F12F3" becomes "123"; a null
                // processID throws and falls to the catch.
                string processInfo = processID.IndexOf("F") >= 0 ? processID.Replace("F", "") : processID;
                #endregion

                #region 参数
                KeyValuePair<string, string> ServiceCodeInfo = new KeyValuePair<string, string>("methodCode", ServiceCode);
                KeyValuePair<string, string> ProcessInfo = new KeyValuePair<string, string>("requestValue", processInfo);
                List<KeyValuePair<string, string>> quryStringList = new List<KeyValuePair<string, string>>();
                quryStringList.Add(ServiceCodeInfo);
                quryStringList.Add(ProcessInfo);
                #endregion

                // This posts to the search endpoint, not the send endpoint that ECSendData uses.
                string strResult = HttpClientHelper.HttpPostRequestAsync(EcConnectSearchURI, outsidekvList, quryStringList, "application/x-www-form-urlencoded");

                if(string.IsNullOrEmpty(strResult))
                {
                    return result_Ec;
                }

                ECMsg erResult = JsonConvert.DeserializeObject<ECMsg>(strResult);

                if (erResult.return_code == "S")
                {
                    // On success return_message is itself a JSON string, and it is parsed a second
                    // time into EC_Info.
                    result_Ec = (EC_Info)JsonConvert.DeserializeObject<EC_Info>(erResult.return_message);
                    return result_Ec;
                }
                else
                {
                    return result_Ec;
                }
            }
            catch (System.Exception)
            {
                return result_Ec;
            }


        }

        /// <summary>
        /// K2审批单采集,
        /// </summary>
        /// <param name="folioCode"></param>
        /// <param name="serchNo"></param>
        /// <returns></returns>
        public EC_Info GetEcInfo_k2(string folioCode, string serchNo)
        {
            // Follows the same flow as GetEcInfo, but with a different service code and a JSON
            // object carrying FolioCode and SerchNo as the request value.
            EC_Info result_Ec = new EC_Info();
            try
            {
                //时间戳 
                string timestampChar = string.Empty;
                //加密字符串 
                string md5Char = string.Empty;
                //加密后
                string md5Code = string.Empty;
                //外部参数介绍
                KeyValuePair<string, string> keyValue1;
                //外部参数身份校验
                KeyValuePair<string, string> keyValue2;

                //定义外部参数容器KeyValuePair
                List<KeyValuePair<string, string>> outsidekvList = new List<KeyValuePair<string, string>>();
                #region 外部参数
                //获取时间戳
                long nowTicks = DateTimeOffset.Now.ToLocalTime().Ticks;
                //时间戳每天一总秒数
                DateTime startTime = new DateTime(1970, 01, 01, 00, 00, 00, 000).ToLocalTime();
                timestampChar = ((nowTicks - startTime.Ticks) / TimeSpan.TicksPerSecond).ToString();
                //加密串首部
                md5Char = ConfigurationManager.AppSettings["md5Char"].ToString();
                //md5加密
                md5Code = HttpClientHelper.MD5EncryptePassword(md5Char + "|" + timestampChar + "|" + DateTime.Now.ToString("yyyyMMdd"));

                //外部参数介绍
                keyValue1 = new KeyValuePair<string, string>("clientTime", timestampChar);
                //外部参数身份校验
                keyValue2 = new KeyValuePair<string, string>("verifyCode", md5Code);
                //加入KeyValuePair容器

                outsidekvList.Add(keyValue1);
                outsidekvList.Add(keyValue2);
                #endregion

                #region k2审批流程代码
                string ServiceCode = "To_Common_038";
                EcQuery model = new EcQuery();
                model.FolioCode = folioCode;
                model.SerchNo = serchNo;

                // The query object is serialized to JSON and sent as a single requestValue string.
                string processInfo = Newtonsoft.Json.JsonConvert.SerializeObject(model);

                #endregion

                #region 参数
                KeyValuePair<string, string> ServiceCodeInfo = new KeyValuePair<string, string>("methodCode", ServiceCode);
                KeyValuePair<string, string> ProcessInfo = new KeyValuePair<string, string>("requestValue", processInfo);

                List<KeyValuePair<string, string>> quryStringList = new List<KeyValuePair<string, string>>();
                quryStringList.Add(ServiceCodeInfo);
                quryStringList.Add(ProcessInfo);
                #endregion
                string strResult = HttpClientHelper.HttpPostRequestAsync(EcConnectSearchURI, outsidekvList, quryStringList, "application/x-www-form-urlencoded");
                if (string.IsNullOrEmpty(strResult))
                {
                    return result_Ec;
                }
                ECMsg erResult = JsonConvert.DeserializeObject<ECMsg>(strResult);
                if (erResult.return_code == "S")
                {
                    // The reply is parsed twice, as in GetEcInfo; a malformed inner message
                    // throws, and the catch returns the empty EC_Info.
                    result_Ec = (EC_Info)JsonConvert.DeserializeObject<EC_Info>(erResult.return_message);
                    return result_Ec;
                }
                else
                {
                    return result_Ec;
                }
            }
            catch (System.Exception)
            {
                return result_Ec;
            }
        }


    }
}
