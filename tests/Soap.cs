using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Npgsql;

namespace CostSys.Tests;

/// <summary>A SOAP 1.1 client for the running services, and the database they write.</summary>
public static class Soap
{
    /// <summary>scripts/start.sh N serves instance N on port 8080+10N with database costsys_N (N = 0: costsys); COSTSYS_INSTANCE picks it.</summary>
    static readonly int Instance = int.Parse(Environment.GetEnvironmentVariable("COSTSYS_INSTANCE") ?? "0");
    public static readonly string Base = $"http://127.0.0.1:{8080 + 10 * Instance}/";
    public static readonly string Outside = $"http://127.0.0.1:{8081 + 10 * Instance}/";
    public static readonly XNamespace Ns = "http://tempuri.org/";
    static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };

    /// <summary>CostSoapHeader.GetMd5Str: bytes 4..11 of the MD5 digest, as upper-case hex.</summary>
    public static string Md5Str(string s) =>
        Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s)), 4, 8);

    /// <summary>Web.config: id = pw = "costsys".</summary>
    public static XElement Header(string id = "costsys", string pw = "costsys") =>
        new XElement(Ns + "CostSoapHeader", new XElement(Ns + "UserId", Md5Str(id)), new XElement(Ns + "UserPW", Md5Str("admin" + pw)));

    /// <summary>Calls service.method with (name, value) arguments; a value may be an XElement's children (object[]) for complex types.
    /// Returns the &lt;methodResult&gt; element (or the response element if it has none).</summary>
    public static XElement Call(string service, string method, XElement header, params (string, object)[] args)
    {
        var body = new XElement(Ns + method, args.Select(a => new XElement(Ns + a.Item1, Content(a.Item2))));
        var env = new XElement(XNamespace.Get("http://schemas.xmlsoap.org/soap/envelope/") + "Envelope",
            new XElement(XNamespace.Get("http://schemas.xmlsoap.org/soap/envelope/") + "Header", header),
            new XElement(XNamespace.Get("http://schemas.xmlsoap.org/soap/envelope/") + "Body", body));
        var req = new HttpRequestMessage(HttpMethod.Post, Base + service + ".asmx")
        { Content = new StringContent(env.ToString(), Encoding.UTF8, "text/xml") };
        req.Headers.Add("SOAPAction", "\"http://tempuri.org/" + method + "\"");
        var resp = Http.Send(req);
        var text = resp.Content.ReadAsStringAsync().Result;
        var doc = XDocument.Parse(text);
        var fault = doc.Descendants("faultstring").FirstOrDefault();
        if (fault != null) throw new Exception(method + ": " + fault.Value);
        var r = doc.Descendants(Ns + method + "Response").First();
        return r.Element(Ns + method + "Result") ?? r;
    }

    public static XElement Call(string service, string method, params (string, object)[] args) => Call(service, method, Header(), args);

    static object Content(object v) => v switch
    {
        null => null,
        bool b => b ? "true" : "false",
        IEnumerable<(string, object)> fields => fields.Select(f => new XElement(Ns + f.Item1, Content(f.Item2))),
        _ => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)
    };

    public static string Text(this XElement e, string name) => e.Descendants(Ns + name).FirstOrDefault()?.Value;

    static readonly string Conn = "Host=127.0.0.1;Port=5432;Username=costsys;Password=costsys;Search Path=oracle,\"$user\",public,pg_catalog;Database="
        + (Instance == 0 ? "costsys" : "costsys_" + Instance);

    /// <summary>Rows of a query on the program's database, each as column -> value.</summary>
    public static List<Dictionary<string, object>> Rows(string sql)
    {
        using var c = new NpgsqlConnection(Conn);
        c.Open();
        using var cmd = new NpgsqlCommand(sql, c);
        using var r = cmd.ExecuteReader();
        var rows = new List<Dictionary<string, object>>();
        while (r.Read())
            rows.Add(Enumerable.Range(0, r.FieldCount).ToDictionary(i => r.GetName(i).ToUpperInvariant(), i => r.IsDBNull(i) ? null : r.GetValue(i)));
        return rows;
    }

    public static object Scalar(string sql) => Rows(sql).FirstOrDefault()?.Values.FirstOrDefault();
}
