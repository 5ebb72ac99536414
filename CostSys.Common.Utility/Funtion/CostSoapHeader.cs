/*
 * Carries a user ID and password in a SOAP header and checks them against credentials read from
 * the id and pw app settings. The parameterless constructor replaces those settings with their
 * GetMd5Str hashes, hashing the password with a fixed prefix. IsValid then succeeds only when
 * UserId and UserPW hold exactly those hashed strings.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace CostSys.Common.Utility.Funtion
{
    /// <summary>
    /// 服务SOAP头类
    /// </summary>
    [Serializable()]
    public class CostSoapHeader : System.Web.Services.Protocols.SoapHeader
    {
        //成员变量
        private String userID = String.Empty;
        private String userPW = String.Empty;
        /// <summary>
        /// Read from appSettings for every instance. Only the parameterless constructor turns these
        /// into hashes; the two-argument constructor keeps the raw setting values.
        /// </summary>
        private String id = System.Configuration.ConfigurationManager.AppSettings["id"];
        private String pd = System.Configuration.ConfigurationManager.AppSettings["pw"];

        public String UserId
        {
            get { return userID; }
            set { userID = value; }
        }
        public String UserPW
        {
            get { return userPW; }
            set { userPW = value; }
        }
        public CostSoapHeader()
        {

            this.id = GetMd5Str(id);
            this.pd = GetMd5Str("admin"+pd);
        }

        //构造函数，定义变量
        public CostSoapHeader(String name, String password)
        {
            userID = name;
            userPW = password;
        }
        //16位加密算法
        public static string GetMd5Str(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");

            return t2;
        }

        //该方法只做验证简单用户名和密码
        private Boolean IsValid(string nUserId, string nPassWord, out string nMsg)
        {
            nMsg = "";
            try
            {
                // This is an ordinal string comparison, so a null or differently cased value fails
                // to match.
                if (nUserId == this.id && nPassWord == this.pd)
                {
                    return true;
                }
                else
                {
                    nMsg = "非法访问！(请更新系统)";
                    return false;
                }
            }
            catch
            {
                nMsg = "非法访问！(请更新系统)";
                return false;
            }
        }
        public Boolean IsValid(out string nMsg)
        {
            return IsValid(userID, userPW, out nMsg);
        }
    }
}
