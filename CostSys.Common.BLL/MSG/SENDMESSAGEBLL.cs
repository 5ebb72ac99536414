/*
 * Sends SMS notices through an HTTP gateway whose base URL comes from the SmsGateway app setting.
 * _contract_info_Warnning picks a role list from the notice type, loads the phone numbers of that
 * project's users in those roles through MAILUSERBLL, and hands them to SendMessageList.
 * SendMessageList makes one HttpPost per number, putting a token built with GetMd5Str and eight
 * parameters in the query string.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Net;

namespace CostSys.Common.BLL.MSG
{
    public class SENDMESSAGEBLL
    {
        /// <summary>
        /// Read once, when the class is first used. Each send appends its query string directly to
        /// this value.
        /// </summary>
        private static String url = System.Configuration.ConfigurationManager.AppSettings["SmsGateway"];

        public bool _contract_info_Warnning(int obj_id, int type, string[] message)
        {
            List<string> tellist = new List<string>();
            string role_id = string.Empty;
            // Each higher type widens the quoted role list passed to GetMAILUSERByOID. Any type
            // other than 1, 2 or 3 returns false without looking anyone up.
            switch (type)
            {
                case 1://首期款
                    role_id = "'1','2','3','4'";
                    break;
                case 2://尾期款
                    role_id = "'1','2','3','4','5','6'";
                    break;
                case 3://延期利息
                    role_id = "'1','2','3','4','5','6','7'";
                    break;
                default:
                    return false;
            }
            List<MAILUSEREntity> mailList = new MAILUSERBLL().GetMAILUSERByOID(obj_id, role_id);

            tellist = mailList.Select(p => p.PHONE).ToList();

            return SendMessageList(message, tellist);

        }

        public bool SendMessageList(String[] sendmsg, List<string> tellist)
        {

            string type = "12";
            bool allSent = true;

            try
            {
                // An empty list sends nothing and returns true.
                foreach (var phone_number in tellist)
                {
                    // The token is built in steps: take the 32-character uppercase MD5 hex of the
                    // number, keep characters 5 to 26 (22 characters), append "12", lowercase the
                    // result, and hash it again.
                    String Token = GetMd5Str((GetMd5Str(phone_number).Substring(5, 22) + type).ToString().ToLower());

                    // sendmsg must hold at least eight entries. A shorter array throws here, the
                    // catch turns that into false, and the numbers after the failing one are not
                    // tried.
                    String paramsStr = "param1:" + sendmsg[0] + "|param2:" + sendmsg[1] + "|param3:" + sendmsg[2] + "|param4:" + sendmsg[3] + "|param5:" + sendmsg[4] + "|param6:" + sendmsg[5] + "|param7:" + sendmsg[6] + "|param8:" + sendmsg[7];
                    var sb = new StringBuilder();
                    sb.Append("?mobile=" + phone_number);
                    sb.Append("&type=" + type);
                    sb.Append("&token=" + Token.ToLower());//小写MD5
                    sb.Append("&cop=4");
                    sb.Append("&is_msg=1");
                    sb.Append("&params=" + paramsStr);
                    string Result = HttpPost(url + sb.ToString(), "");

                    LogHelper.WriteLog(typeof(SENDMESSAGEBLL), "------短信发送信息：mobile=" + phone_number + ",params=" + paramsStr + ",状态=" + Result + "");
                    // HttpPost returns null only on failure, so one failed number clears allSent
                    // while the loop goes on to the remaining numbers.
                    if (Result == null)
                    {
                        allSent = false;
                    }
                }
                return allSent;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static String HttpPost(String Url, String postDataStr)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(Url);
                request.Method = "POST";
                // Timeout is in milliseconds, so 6000000 is 100 minutes.
                request.Timeout = 6000000;
                request.ContentType = "application/x-www-form-urlencoded";
                // With ASCII encoding the character count equals the number of bytes written
                // below. The caller in this class passes an empty body.
                request.ContentLength = postDataStr.Length;
                using (StreamWriter stream = new StreamWriter(request.GetRequestStream(), Encoding.ASCII))
                {
                    stream.Write(postDataStr);
                    stream.Flush();
                }
                var response = (HttpWebResponse)request.GetResponse();
                String charset = response.ContentEncoding;
                // When the response has no ContentEncoding value, the body is read as UTF-8.
                if (charset == null || charset.Length < 1)
                {
                    charset = "UTF-8";
                }
                var sr = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.GetEncoding(charset));
                String retString = sr.ReadToEnd();
                return retString;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(SENDMESSAGEBLL), "------短信发送请求失败：" + ex.ToString());
                return null;
            }
        }

        //普通MD5加密方式
        public static string GetMd5Str(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            // UTF8Encoding.Default resolves to the inherited Encoding.Default, which gives the
            // same bytes as ASCII for digit-only input. BitConverter yields uppercase pairs such
            // as "3F-A0", so removing the dashes leaves 32 uppercase hex characters.
            string t2 = BitConverter.ToString(md5.ComputeHash(UTF8Encoding.Default.GetBytes(ConvertString)));

            t2 = t2.Replace("-", "");
            return t2;
        }

    }
}
