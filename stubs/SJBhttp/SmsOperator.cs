// Stand-in for the SMS vendor's SDK (SJBhttp.dll): sendMulSms posts the message as a form to the SMS gateway
// stand-in at appSettings "SmsGateway" (default http://127.0.0.1:8081/sms.ashx) and reads the answer
// "result=<int>&des=<text>" (result 0 = sent).
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Web;

namespace SJBhttp
{
    public class Res
    {
        public int result;
        public string des;
    }

    public class SmsOperator
    {
        private static readonly SmsOperator instance = new SmsOperator();

        public static SmsOperator getInstance()
        {
            return instance;
        }

        public Res sendMulSms(string regCode, string pwd, string sendTime, string content, string[] phones)
        {
            string gateway = ConfigurationManager.AppSettings["SmsGateway"] ?? "http://127.0.0.1:8081/sms.ashx";
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "reg", regCode }, { "pwd", pwd }, { "sendtime", sendTime }, { "content", content }, { "phone", string.Join(",", phones) }
            });
            using (HttpClient client = new HttpClient())
            {
                string answer = client.PostAsync(gateway, form).Result.Content.ReadAsStringAsync().Result;
                var values = HttpUtility.ParseQueryString(answer);
                int result;
                return new Res { result = int.TryParse(values["result"], out result) ? result : -1, des = values["des"] ?? answer };
            }
        }
    }
}
