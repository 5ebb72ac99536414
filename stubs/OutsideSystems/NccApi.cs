// Stand-in for NC Cloud's HTTP JSON API (appSettings NccConnect, NccConnect_KF; HttpClientHelper.HttpPostRequestAsync JSON).
// A payment application ({parent, childrens1, childrens2}, NccPayService) answers NccReturnEntity {success true, data
// {vbillno of the request}}; a contract sync ({code "RE_OA_HTH", data}, NccContractInfoService) answers {flag "success"}.
using System.IO;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideSystems
{
    public class NccApi : IHttpHandler
    {
        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            JObject request = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
            JObject answer;
            if (request["parent"] != null)
            {
                Calls.Record("NCC", "pay", request);
                answer = new JObject { ["success"] = true, ["data"] = new JObject { ["vbillno"] = request["parent"]["vbillno"], ["msg"] = "" } };
            }
            else
            {
                Calls.Record("NCC", (string)request["code"], request);
                answer = new JObject { ["flag"] = "success", ["msg"] = "" };
            }
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.Write(answer.ToString(Formatting.None));
        }
    }
}
