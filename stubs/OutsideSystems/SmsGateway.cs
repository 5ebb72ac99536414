// Stand-in for the SMS gateway (appSettings SmsGateway): SENDMESSAGEBLL posts sendSms with the query string mobile, type,
// token, cop, is_msg, params; the SMS SDK stand-in (stubs/SJBhttp) posts the form reg, pwd, sendtime, content, phone.
// Answers "result=0&des=<the numbers>" (result 0 = sent, as SJBhttp reads it; SENDMESSAGEBLL only logs the answer).
using System.Web;
using Newtonsoft.Json.Linq;

namespace OutsideSystems
{
    public class SmsGateway : IHttpHandler
    {
        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            var fields = Calls.Fields(context.Request);
            string phones;
            bool multi = fields.TryGetValue("phone", out phones);
            if (!multi)
                fields.TryGetValue("mobile", out phones);
            Calls.Record("SMS", multi ? "sendMulSms" : "sendSms", JObject.FromObject(fields));
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.Write("result=0&des=" + HttpUtility.UrlEncode(phones));
        }
    }
}
