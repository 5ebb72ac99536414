// Record of the calls the outside-system stand-ins receive: one JSON line per call in App_Data/calls.jsonl
// ({id, time, system, operation, payload}); GET calls.ashx[?system=K2] serves them back as a JSON array.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideSystems
{
    public class Calls : IHttpHandler
    {
        private static readonly object gate = new object();
        private static string FilePath => Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "calls.jsonl");

        /// <summary>Appends one call and returns its number (1, 2, ...).</summary>
        public static int Record(string system, string operation, JToken payload)
        {
            lock (gate)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                int id = File.Exists(FilePath) ? File.ReadLines(FilePath).Count() + 1 : 1;
                var line = new JObject { ["id"] = id, ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), ["system"] = system, ["operation"] = operation, ["payload"] = payload };
                File.AppendAllText(FilePath, line.ToString(Formatting.None) + "\n");
                return id;
            }
        }

        /// <summary>Query-string and form fields of an HTTP call, as sent.</summary>
        public static Dictionary<string, string> Fields(HttpRequest request)
        {
            var fields = new Dictionary<string, string>();
            foreach (var values in new[] { request.QueryString, request.Form })
                foreach (string key in values.AllKeys.Where(k => !string.IsNullOrEmpty(k)))
                    fields[key] = values[key];
            return fields;
        }

        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            string system = context.Request.QueryString["system"];
            List<string> lines;
            lock (gate)
                lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath).ToList() : new List<string>();
            var calls = new JArray(lines.Where(l => l.Length > 0).Select(JObject.Parse).Where(c => system == null || (string)c["system"] == system));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.Write(calls.ToString(Formatting.None));
        }
    }
}
