// Stand-in for the ZhaoCai (招采) tendering platform's HTTP form API (appSettings ZCConnect + "sync" / "syncSettle", so
// ZCConnect ends in "zc.ashx?op="): sync takes a contact letter (CONTACT_ID, ...), syncSettle a contract settlement
// (CONTRACT_ID, ...). Answers ZCREQUESTQuery {code 1, msg "success", data [the id received]}.
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideSystems
{
    public class ZhaoCaiApi : IHttpHandler
    {
        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            var fields = Calls.Fields(context.Request);
            string op = context.Request.QueryString["op"], id;
            fields.Remove("op");
            Calls.Record("ZC", op, JObject.FromObject(fields));
            if (!fields.TryGetValue("CONTACT_ID", out id))
                fields.TryGetValue("CONTRACT_ID", out id);
            var answer = new JObject { ["code"] = 1, ["msg"] = "success", ["data"] = new JArray(id) };
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.Write(answer.ToString(Formatting.None));
        }
    }
}
