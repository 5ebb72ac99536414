// Stand-in for Weaver e-cology's HTTP form API (appSettings ECConnect / ECConnectSearch, CONNECTBLL): headers clientTime and
// verifyCode, form field methodCode. Starting a flow (IF_Cost_*: loginCode, loginId, title, guid, pkid, formData, ...) answers
// ECReturnEntity {return_code "S", pkid, guid, fwflowid = the number of this recorded call}; a status query (To_Common_*:
// requestValue = process id, or JSON {FolioCode, SerchNo}) answers ECMsg {return_code "S", return_message = EC_Info JSON
// with Folio = that process id or SerchNo}.
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideSystems
{
    public class EcApi : IHttpHandler
    {
        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            var fields = Calls.Fields(context.Request);
            foreach (string header in new[] { "clientTime", "verifyCode" })
                fields[header] = context.Request.Headers[header];
            string methodCode;
            fields.TryGetValue("methodCode", out methodCode);
            int id = Calls.Record("EC", methodCode, JObject.FromObject(fields));

            string requestValue;
            JObject answer;
            if (fields.TryGetValue("requestValue", out requestValue))
            {
                string folio = requestValue.TrimStart().StartsWith("{") ? (string)JObject.Parse(requestValue)["SerchNo"] : requestValue;
                var info = new JObject { ["Folio"] = folio, ["fj"] = new JArray(), ["OperateInfo"] = new JArray() };
                answer = new JObject { ["return_code"] = "S", ["return_message"] = info.ToString(Formatting.None) };
            }
            else
            {
                string pkid, guid;
                fields.TryGetValue("pkid", out pkid);
                fields.TryGetValue("guid", out guid);
                answer = new JObject { ["return_code"] = "S", ["return_message"] = "", ["pkid"] = pkid, ["guid"] = guid, ["fwflowid"] = id.ToString() };
            }
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.Write(answer.ToString(Formatting.None));
        }
    }
}
