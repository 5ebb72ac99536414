/*
 * Drives ECService's workflow jobs: starting approvals for contracts, changes and payment
 * requests, taking approval callbacks, and querying process status. Each test builds its own
 * company, user and project with Setup, calls the service over SOAP, and checks both the database
 * and the calls recorded for each outside system, read as JSON from calls.ashx under Soap.Outside.
 * Sent finds the latest recorded call of an operation whose payload field matches a value, and
 * Main unpacks the main fields of the form JSON that a start sent. The random suffix from U
 * appears in every name and number, so payload lookups match only the current test's calls.
 */
using System.Text.Json;
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

/// <summary>ECService jobs J79-J81: Weaver EC OA workflows (start, callback, status), read back from the EC/ZhaoCai/XB stand-ins.</summary>
public class EcWorkflowTests
{
    /// <summary>
    /// Names of the workflow service and the contract service.
    /// </summary>
    const string E = "ECService", C = "CONTRACTService";
    /// <summary>
    /// First ten hex characters of a fresh GUID, used as the per-test suffix.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];
    static (string, object)[] F(params (string, object)[] f) => f;
    /// <summary>
    /// Asserts resultCode "1" before parsing resultData, so a refused save fails with its code.
    /// </summary>
    static int Id(XElement r) { Assert.Equal("1", r.Text("resultCode")); return int.Parse(r.Text("resultData")); }
    /// <summary>
    /// Single fails unless the query returns exactly one row.
    /// </summary>
    static Dictionary<string, object> Row(string sql) => Soap.Rows(sql).Single();
    /// <summary>
    /// Invariant-culture text, so a numeric flag column compares as "1" or "0".
    /// </summary>
    static string Str(object v) => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
    static readonly (string, object)[] None = new (string, object)[0];

    /// <summary>The calls the stand-in recorded for one outside system, as (id, operation, payload).</summary>
    static List<(int id, string op, JsonElement payload)> Calls(string system) =>
        JsonDocument.Parse(new HttpClient().GetStringAsync(Soap.Outside + "calls.ashx?system=" + system).Result).RootElement.EnumerateArray()
            .Select(c => (c.GetProperty("id").GetInt32(), c.GetProperty("operation").GetString(), c.GetProperty("payload"))).ToList();
    /// <summary>
    /// Returns null for a missing property, so Sent can compare payloads that lack the key.
    /// </summary>
    static string P(JsonElement e, string name) => e.TryGetProperty(name, out var v) ? v.GetString() : null;
    /// <summary>
    /// Last picks the most recent matching call and throws if there is none. The value is compared
    /// as text, so an int id matches its string form in the payload.
    /// </summary>
    static (int id, string op, JsonElement payload) Sent(string system, string op, string key, object value) =>
        Calls(system).Last(c => c.op == op && P(c.payload, key) == value.ToString());
    /// <summary>The main fields of the EC form data a start sent.</summary>
    static Dictionary<string, string> Main(JsonElement payload) =>
        JsonDocument.Parse(P(payload, "formData")).RootElement.GetProperty("main").EnumerateArray()
            .ToDictionary(f => f.GetProperty("fieldName").GetString(), f => f.GetProperty("fieldValue").GetString());

    /// <summary>A user (with the job number EC knows him by, when given), his company and project.</summary>
    static (int user, int co, int obj) Setup(string u, string userNo, string nccPay = "0")
    {
        // The display id is the absolute hash of u; the xb_cost call in the callback test sends
        // the same number as COMPANY_ID.
        int co = Id(Soap.Call("BASService", "UpdateCOMPANY", ("entity", F(("COMPANY_ID", 0), ("COMPANY_NAME", "C" + u), ("PARENT_ID", 0), ("DEPT_FLAG", "0"),
            ("COMPANY_DISPLAY_ID", Math.Abs(u.GetHashCode()).ToString())))));
        // USER_NO is the number the EC calls carry as loginCode. Setup with an empty number gives
        // a user that starts cannot resolve.
        int user = Id(Soap.Call("BASService", "UpdateUSER", ("entity", F(("USER_ID", 0), ("USER_NAME", "u" + u), ("COMPANY_ID", co), ("DEPT_ID", 0),
            ("PASSWORD", "pw"), ("LOGIN_NAME", "L" + u), ("USER_NO", userNo)))));
        // NCC_PAY comes from nccPay; the callback test passes "1" and then expects RE_OA_HTH calls
        // to the NCC system.
        int obj = Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", F(("OBJ_ID", 0), ("OBJ_NAME", "P" + u), ("PAR_ID", 0), ("COMPANY_ID", co),
            ("OPER_ID", user), ("OBJ_DISPLAY_ID", "O" + u), ("OBJ_TYPE", "1"), ("NCC_PAY", nccPay)))));
        return (user, co, obj);
    }

    /// <summary>
    /// USABLE_SUM equals CONTRACT_SUM, and PARTNERA_UNIT is the company id and a name joined by
    /// "|".
    /// </summary>
    static int NewContract((int user, int co, int obj) s, string name, double sum) =>
        Id(Soap.Call(C, "UpdateINFO", ("infoEntity", F(("CONTRACT_ID", 0), ("CONTRACT_DISPLAY_ID", "HT-" + name), ("OBJ_ID", s.obj), ("COMPANY_ID", s.co),
            ("CONTRACT_NAME", name), ("CONTRACT_TYPE", "1"), ("CONTRACT_SUB_TYPE", "1"), ("ISMAIN", "1"), ("MAIN_CONTRACT_ID", 0), ("NO_CONTRACT_FLAG", "0"),
            ("CONTRACT_SUM", sum), ("USABLE_SUM", sum), ("CONTRACT_DATE", "20260105"), ("K2_FLAG", "0"), ("GH_FLAG", "0"), ("OPER_ID", s.user),
            ("PARTNERA_UNIT", s.co + "|甲方"))), ("pay_planList", None), ("yzlxh_lst", None)));

    /// <summary>
    /// Starts the workflow of the given type for the row whose key column equals id.
    /// </summary>
    static XElement Start(string type, string table, string key, int id) =>
        Soap.Call(E, "UpdateK2_FlagByID", ("k2Type", type), ("tablename", table), ("keyname", key), ("keyvalue", id.ToString()));

    /// <summary>
    /// True only when the reply's text is exactly "true". The optional message carries the XML some
    /// callbacks read amounts or files from.
    /// </summary>
    static bool CallBack(string method, int pkid, string flag, string message = null) =>
        Soap.Call(E, "ECCallBackEntranceService", ("info", F(("pkid", pkid.ToString()), ("ProcessId", 0), ("MethodCode", method), ("K2_Flag", flag), ("MESSAGE", message)))).Value == "true";

    [Fact]
    public void J79_Start_EC_workflows_for_cost_documents()
    {
        string u = U();
        var s = Setup(u, "N" + u);
        // Two contracts with different sums, so each start's form can be told apart.
        int a = NewContract(s, "A" + u, 1200), b = NewContract(s, "B" + u, 800);
        Assert.Equal("1", Start("HT", "contract_info", "contract_id", a).Text("resultCode"));
        Assert.Equal("1", Start("HT", "contract_info", "contract_id", b).Text("resultCode"));
        int change = Id(Soap.Call(C, "UpdateCHANGE", ("entity", F(("CONTRACT_CHANGE_ID", 0), ("CONTRACT_CHANGE_DISPLAY_ID", "BG-" + u), ("CONTRACT_CHANGE_NAME", "V" + u),
            ("CONTRACT_CHANGE_TYPE", "1"), ("OBJ_ID", s.obj), ("CHANGE_DECLEAR_SUM", 55), ("K2_FLAG", "0"), ("OPER_ID", s.user)))));
        // A change starts under its own flow type, BGLX.
        Assert.Equal("1", Start("BGLX", "contract_change", "contract_change_id", change).Text("resultCode"));

        foreach (var (id, name, sum) in new[] { (a, "A" + u, "1200"), (b, "B" + u, "800") })
        {
            // Each contract start is recorded as IF_Cost_10600, with pkid set to the contract id.
            var call = Sent("EC", "IF_Cost_10600", "pkid", id);
            // Both the login code and the login id in the payload are the user's number.
            Assert.Equal(("N" + u, "N" + u), (P(call.payload, "loginCode"), P(call.payload, "loginId")));
            var main = Main(call.payload);
            // The sum goes out as "1200", with no decimals.
            Assert.Equal((id.ToString(), "HT-" + name, name, sum, "O" + u, "P" + u), (main["CONTRACT_ID"], main["CONTRACT_DISPLAY_ID"], main["CONTRACT_NAME"], main["CONTRACT_SUM"], main["OBJ_DISPLAY_ID"], main["OBJ_NAME"]));
            var row = Row($"select k2_flag, k2_time, processid from contract_info where contract_id = {id}");
            // After a start the row holds K2_FLAG 1, a PROCESSID equal to the recorded call's id,
            // and a 14-character K2_TIME.
            Assert.Equal(("1", call.id.ToString(), 14), (Str(row["K2_FLAG"]), (string)row["PROCESSID"], ((string)row["K2_TIME"]).Length));
        }
        // The three starts so far (two contracts and the change) each look the user up by number
        // once, so exactly three lookups match.
        Assert.Equal(3, Calls("EC").Count(c => c.op == "GetLoginIdByLoginCode" && P(c.payload, "in0") == "N" + u));
        // A change start goes out as IF_Cost_10100.
        var bg = Sent("EC", "IF_Cost_10100", "pkid", change);
        Assert.Contains("BG-" + u, Main(bg.payload).Values);
        Assert.Equal("1", Str(Soap.Scalar($"select k2_flag from contract_change where contract_change_id = {change}")));

        // An empty TYPE_NO and SUB_TYPE_NO make the service assign them; resultData returns the
        // assigned numbers, which the form must echo.
        string qk = Soap.Call("BASService", "UpdateQK_TYPE", ("_entity", F(("TYPE_NO", ""), ("NAME", "工程款" + u), ("USABLE_FLAG", "1")))).Text("resultData");
        string sub = Soap.Call("BASService", "UpdateQK_SUB_TYPE", ("_entity", F(("TYPE_NO", qk), ("SUB_TYPE_NO", ""), ("NAME", "进度款" + u), ("USABLE_FLAG", "1")))).Text("resultData");
        // A payment request on contract a for 300, split into two payment terms of 200 and 100.
        Assert.Equal("1", Soap.Call(C, "UpdateREQUESTPAY", ("entity", F(("REQUESTPAY_ID", 0), ("REQUESTPAY_DISPLAY_ID", "QK-" + u), ("OBJ_ID", s.obj), ("COMPANY_ID", s.co),
            ("CONTRACT_ID", a), ("NO_CONTRACT_FLAG", "0"), ("REQUESTPAY_TYPE", qk), ("SUBITEM", sub), ("REAL_SUM", 300), ("APPLY_SUM", 300), ("K2_FLAG", "0"), ("OPER_ID", s.user),
            ("WEEKPLAN_FLAG", "0"))), ("list1", None), ("list2", None), ("cgddLst", None),
            ("paymentLst", new[] { ("REQUESTPAY_PAYTYPEEntity", (object)F(("PAYMENT_TYPE_NAME", "卡付"), ("APPLY_SUM", 200))), ("REQUESTPAY_PAYTYPEEntity", (object)F(("PAYMENT_TYPE_NAME", "现金"), ("APPLY_SUM", 100))) })).Text("resultCode"));
        // The request id is looked up by its unique display id.
        int rq = Convert.ToInt32(Soap.Scalar($"select requestpay_id from contract_requestpay where requestpay_display_id = 'QK-{u}'"));
        Assert.Equal("1", Start("QKD", "contract_requestpay", "requestpay_id", rq).Text("resultCode"));
        // A payment request start goes out as IF_Cost_10900.
        var qkd = Sent("EC", "IF_Cost_10900", "pkid", rq);
        var qm = Main(qkd.payload);
        Assert.Equal(("QK-" + u, "HT-A" + u, qk, sub, "300"), (qm["REQUESTPAY_DISPLAY_ID"], qm["CONTRACT_DISPLAY_ID"], qm["REQUESTPAY_TYPE_NO"], qm["SUBITEM_NO"], qm["REAL_SUM"]));
        // Takes the detail table whose tableDBName is "4", turns each record's fields into a
        // dictionary, and formats each term as "name:sum".
        var terms = JsonDocument.Parse(P(qkd.payload, "formData")).RootElement.GetProperty("detail").EnumerateArray().Single(d => d.GetProperty("tableDBName").GetString() == "4")
            .GetProperty("workflowRequestTableRecords").EnumerateArray().Select(t => t.GetProperty("workflowRequestTableFields").EnumerateArray()
                .ToDictionary(f => f.GetProperty("fieldName").GetString(), f => f.GetProperty("fieldValue").GetString())).Select(f => f["PAYMENT_TYPE_NAME"] + ":" + f["APPLY_SUM"]);
        // OrderByDescending on the bool puts the ":200" term first, so the check does not depend
        // on the order the terms were sent in.
        Assert.Equal(new[] { "卡付:200", "现金:100" }, terms.OrderByDescending(x => x.EndsWith(":200")));
        // The request row also holds K2_FLAG 1 and the start's call id as PROCESSID.
        Assert.Equal(("1", qkd.id.ToString()), (Str(Row($"select k2_flag from contract_requestpay where requestpay_id = {rq}")["K2_FLAG"]),
            (string)Row($"select processid from contract_requestpay where requestpay_id = {rq}")["PROCESSID"]));

        int c = NewContract(s, "C" + u, 300);
        // ApprovalByHYGH with subType HT also starts the contract workflow and reports gh_flag 3
        // and k2_flag 1.
        var r = Soap.Call(E, "ApprovalByHYGH", ("strID", c), ("user_id", s.user), ("menu_type", "0"), ("subType", "HT"));
        Assert.Equal(("1", "3", "1"), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
        // The start it makes is the same IF_Cost_10600 call as a direct start.
        Assert.Equal("C" + u, Main(Sent("EC", "IF_Cost_10600", "pkid", c).payload)["CONTRACT_NAME"]);
    }

    [Fact]
    public void J79_A_start_is_refused_for_unknown_flows_a_bad_header_and_a_user_EC_does_not_know()
    {
        string u = U();
        var s = Setup(u, "N" + u);
        int b = NewContract(s, "B" + u, 100);
        // An unknown k2Type is refused with the service's message.
        Assert.Equal("无此工作流！", Start("XX", "contract_info", "contract_id", b).Text("resultMsg"));
        // An unknown subType is refused with -1.
        Assert.Equal("-1", Soap.Call(E, "ApprovalByHYGH", ("strID", b), ("user_id", s.user), ("menu_type", "0"), ("subType", "XX")).Text("resultCode"));
        // A header with the wrong values is refused with -1 by both entry points.
        Assert.Equal("-1", Soap.Call(E, "ApprovalByHYGH", Soap.Header("x", "y"), ("strID", b), ("user_id", s.user), ("menu_type", "0"), ("subType", "HT")).Text("resultCode"));
        Assert.Equal("-1", Soap.Call(E, "UpdateK2_FlagByID", Soap.Header("x", "y"), ("k2Type", "HT"), ("tablename", "contract_info"), ("keyname", "contract_id"), ("keyvalue", b.ToString())).Text("resultCode"));
        // None of the refused calls above changed the contract's K2_FLAG.
        Assert.Equal("0", Str(Soap.Scalar($"select k2_flag from contract_info where contract_id = {b}")));

        // A user whose number is empty, so the EC lookup of the starter fails.
        var nobody = Setup(U(), "");
        int d = NewContract(nobody, "D" + u, 100);
        // The failed lookup is reported with a message that begins with this text.
        Assert.StartsWith("发起人ID查询失败", Start("HT", "contract_info", "contract_id", d).Text("resultMsg"));
        Assert.Equal("0", Str(Soap.Scalar($"select k2_flag from contract_info where contract_id = {d}")));
        // No form was sent for that contract.
        Assert.DoesNotContain(Calls("EC"), c => c.op == "IF_Cost_10600" && P(c.payload, "formData").Contains("HT-D" + u));
    }

    /// <summary>A variation over two contracts and the contact letter generated from each of its lines; returns the letters.</summary>
    static int[] NewLetters((int user, int co, int obj) s, string u, int c1, int c2)
    {
        // One variation with two detail lines: 300 on c1 and 200 on c2.
        Assert.Equal("1", Soap.Call(C, "UpdateCHANGE2", ("entity", F(("CONTRACT_CHANGE_ID", 0), ("CONTRACT_CHANGE_DISPLAY_ID", "BG-" + u), ("CONTRACT_CHANGE_NAME", "V" + u),
            ("CONTRACT_CHANGE_TYPE", "1"), ("OBJ_ID", s.obj), ("OPER_ID", s.user), ("K2_FLAG", "0"), ("CHANGE_RANGE", "R" + u), ("PROFESSIONAL", "土建"))),
            ("list", new[] { ("CHANGE_DETAILEntity", (object)F(("GLIDE_NO", 0), ("CONTRACT_ID", c1), ("BULID_UNIT", "甲" + u), ("SHARE_FEE", 300), ("UNIT_TYPE", "施工单位"))),
                             ("CHANGE_DETAILEntity", (object)F(("GLIDE_NO", 0), ("CONTRACT_ID", c2), ("BULID_UNIT", "乙" + u), ("SHARE_FEE", 200), ("UNIT_TYPE", "设计单位"))) })).Text("resultCode"));
        // Ordered by share_fee descending, so the c1 line comes first.
        var details = Soap.Rows($"select d.glide_no from contract_change_detail d join contract_change c on c.contract_change_id = d.contract_change_id where c.contract_change_display_id = 'BG-{u}' order by d.share_fee desc");
        // Generates one contact letter from each detail line.
        foreach (var d in details) Soap.Call(C, "GenerateContact", ("strID", Str(d["GLIDE_NO"])));
        // Letters are found by their detail line and ordered by accept_sum descending. The
        // callback test expects letters[0] to belong to c1.
        var letters = Soap.Rows($"select contact_id, contract_change_id, contract_id, change_glideno, accept_sum from contract_contact_flow where change_glideno in ({string.Join(",", details.Select(d => d["GLIDE_NO"]))}) order by accept_sum desc");
        foreach (var l in letters)   // the letter gets its number when its author completes it
            Id(Soap.Call(C, "UpdateCONTACT_FLOW", ("entity", F(("CONTACT_ID", l["CONTACT_ID"]), ("CONTACT_DISPLAY_ID", "LX" + l["CONTACT_ID"] + u), ("CONTRACT_CHANGE_ID", l["CONTRACT_CHANGE_ID"]),
                ("OBJ_ID", s.obj), ("CONTRACT_ID", l["CONTRACT_ID"]), ("ACCEPT_SUM", l["ACCEPT_SUM"]), ("OPER_ID", s.user), ("K2_FLAG", "0"), ("SX_TYPE", "1"), ("CHANGE_GLIDENO", l["CHANGE_GLIDENO"])))));
        // CONTACT_ID is read as int.
        return letters.Select(l => (int)l["CONTACT_ID"]).ToArray();
    }

    [Fact]
    public void J80_Receive_EC_approval_callbacks()
    {
        string u = U();
        // NCC_PAY "1", so an approved contract is pushed to NCC.
        var s = Setup(u, "N" + u, "1");
        int a = NewContract(s, "A" + u, 1000), b = NewContract(s, "B" + u, 500);
        Start("HT", "contract_info", "contract_id", a);
        Start("HT", "contract_info", "contract_id", b);
        // "2" approves a; "3" rejects b.
        Assert.True(CallBack("IF_Cost_10600", a, "2"));
        Assert.True(CallBack("IF_Cost_10600", b, "3"));
        var ra = Row($"select k2_flag, k2_time from contract_info where contract_id = {a}");
        // Approval stores flag 2 and a 14-character K2_TIME.
        Assert.Equal(("2", 14), (Str(ra["K2_FLAG"]), ((string)ra["K2_TIME"]).Length));
        // Rejection resets both K2_FLAG and GH_FLAG to "0".
        Assert.Equal(new[] { "0", "0" }, Row($"select k2_flag, gh_flag from contract_info where contract_id = {b}").Values.Select(Str));
        var ncc = Calls("NCC").Where(c => c.op == "RE_OA_HTH").Select(c => c.payload.GetProperty("data")).ToList();   // the project pays through NCC
        var pushed = ncc.Last(d => P(d, "code") == "HT-A" + u);
        // The pushed amount has two decimals ("1000.00") and the flag is Y.
        Assert.Equal(("A" + u, "1000.00", "Y"), (P(pushed, "name"), P(pushed, "htje"), P(pushed, "flag")));
        // The rejected contract is never pushed.
        Assert.DoesNotContain(ncc, d => P(d, "code") == "HT-B" + u);

        var letters = NewLetters(s, u, a, b);
        // Two attachments. The second file name contains ';' and '|', the characters FILES uses as
        // separators.
        string files = "<r><qrzt>ok</qrzt><nbqrfjbt><filename>a.pdf</filename><fileurl>/f/a.pdf</fileurl></nbqrfjbt><nbqrfjbt><filename>b;|.pdf</filename><fileurl>/f/b.pdf</fileurl></nbqrfjbt></r>";
        // Approves letters[0] with the attachment list and rejects letters[1].
        Assert.True(CallBack("IF_Cost_10200", letters[0], "2", files));
        Assert.True(CallBack("IF_Cost_10200", letters[1], "3"));
        // The approved letter holds flag 2; the rejected one is back to "0".
        Assert.Equal(new[] { "2", "0" }, letters.Select(l => Str(Soap.Scalar($"select k2_flag from contract_contact_flow where contact_id = {l}"))));
        var zc = Sent("ZC", "sync", "CONTACT_ID", letters[0]).payload;
        // FILES joins entries with ';' and name and url with '|'. The name "b;|.pdf" arrives as
        // "b.pdf", so the separators stay unambiguous. SX_TYPE "1" arrives as its text label, not
        // the code.
        Assert.Equal(("BG-" + u, "HT-A" + u, "A" + u, "P" + u, "现场签证", "a.pdf|/f/a.pdf;b.pdf|/f/b.pdf"), (P(zc, "CONTRACT_CHANGE_DISPLAY_ID"), P(zc, "CONTRACT_DISPLAY_ID"),
            P(zc, "CONTRACT_NAME"), P(zc, "OBJ_NAME"), P(zc, "SX_TYPE"), P(zc, "FILES")));
        // The rejected letter is never synced.
        Assert.DoesNotContain(Calls("ZC"), c => P(c.payload, "CONTACT_DISPLAY_ID") == $"LX{letters[1]}{u}");

        int obj = s.obj;
        // xb_cost saves a contract and a payment request from JSON. It finds the company by the
        // hashed display id Setup gave it and the operator by the user's number.
        var xb = JsonDocument.Parse(Soap.Call("PUBLICService", "xb_cost", ("str_JSON", JsonSerializer.Serialize(new
        {
            xb_CONTRACT = new { C_GUID = "G" + u, COMPANY_ID = Math.Abs(u.GetHashCode()), OBJ_ID = obj, CONTRACT_NAME = "X" + u, CONTRACT_SUM = 90.0, OPER_ID = "N" + u },
            xb_REQUEST = new { OBJ_ID = obj, REAL_SUM = 90.0 }
        }))).Value).RootElement;
        // Code 0 means xb_cost accepted the JSON.
        Assert.Equal(0, xb.GetProperty("code").GetInt32());
        // The request is found through the contract's C_GUID.
        int r = Convert.ToInt32(Soap.Scalar($"select r.requestpay_id from contract_requestpay r join contract_info i on i.contract_id = r.contract_id where i.c_guid = 'G{u}'"));
        // ECCallBackTest runs the IF_Cost_10900 callback with flag 2 for the request.
        Soap.Call(E, "ECCallBackTest", ("methodCode", "IF_Cost_10900"), ("pkid", r.ToString()), ("k2_flag", "2"));
        Assert.Equal("2", Str(Soap.Scalar($"select k2_flag from contract_requestpay where requestpay_id = {r}")));
        // The approval is reported back to XB under the contract's guid with status "1".
        Assert.Equal("1", P(Sent("XB", "costCallback", "guid", "G" + u).payload, "status"));
    }

    [Fact]
    public void J80_An_approved_settlement_takes_EC_amounts_syncs_to_ZhaoCai_and_books_the_difference()
    {
        string u = U();
        var s = Setup(u, "N" + u);
        int a = NewContract(s, "A" + u, 1000);
        (string, object) Cd(double usable, double auth) => ("SETTLEMENT_CDETAILEntity", F(("CONTRACT_ID", a), ("IS_MAIN", "1"), ("CONTRACT_SUM", 1000), ("USABLE_SUM", usable), ("AUTHORIZE_SUM", auth), ("OPER_ID", s.user)));
        // The settlement's authorized total, 950, is the sum of its lines (700 + 250).
        Assert.Equal("1", Soap.Call(C, "UpdateSETTLEMENT", ("entity", F(("SETTLEMENT_ID", 0), ("SETTLEMENT_DISPLAY_ID", "JS-" + u), ("OBJ_ID", s.obj), ("COMPANY_ID", s.co), ("CONTRACT_ID", a),
            ("K2_FLAG", "0"), ("OPER_ID", s.user), ("CONTRACT_SUM", 1000), ("AUTHORIZE_SUM", 950), ("HTJS_TYPE", "1"))), ("list1", new[] { Cd(600, 700), Cd(400, 250) }), ("list2", None)).Text("resultCode"));
        int id = Convert.ToInt32(Soap.Scalar($"select settlement_id from contract_settlement where settlement_display_id = 'JS-{u}'"));
        // Ordered by usable_sum descending, so details[0] is the 600/700 line.
        var details = Soap.Rows($"select contractdetail_id from contract_settlement_cdetail where settlement_id = {id} order by usable_sum desc").Select(r => r["CONTRACTDETAIL_ID"]).ToList();
        // The approval callback sets a new total of 930 and a new amount of 680 for details[0]
        // only.
        Assert.True(CallBack("IF_Cost_10700", id, "2", $"<r><AUTHORIZE_SUM>930</AUTHORIZE_SUM><item1><CONTRACTDETAIL_ID>{details[0]}</CONTRACTDETAIL_ID><AUTHORIZE_SUM>680</AUTHORIZE_SUM></item1></r>"));
        var row = Row($"select k2_flag, authorize_sum from contract_settlement where settlement_id = {id}");
        Assert.Equal(("2", 930m), (Str(row["K2_FLAG"]), row["AUTHORIZE_SUM"]));
        // The line the callback named takes 680; the other keeps 250.
        Assert.Equal(new object[] { 680m, 250m }, Soap.Rows($"select authorize_sum from contract_settlement_cdetail where settlement_id = {id} order by usable_sum desc").Select(r => r["AUTHORIZE_SUM"]));
        // The approved settlement is synced to ZC with the contract's sum as "1000.00".
        var zc = Sent("ZC", "syncSettle", "CONTRACT_ID", a).payload;
        Assert.Equal(("HT-A" + u, "A" + u, "P" + u, "1000.00"), (P(zc, "CONTRACT_DISPLAY_ID"), P(zc, "CONTRACT_NAME"), P(zc, "OBJ_NAME"), P(zc, "CONTRACT_SUM")));
        // The difference is booked as a pay plan row, found by its remark.
        Assert.Equal(-50m, Soap.Scalar($"select pay_sum from contract_pay_plan where contract_id = {a} and remark = '结算金额价差'"));
    }

    [Fact]
    public void J80_Callbacks_for_unknown_flows_change_nothing_and_a_bad_id_is_refused()
    {
        string u = U();
        var s = Setup(u, "N" + u);
        int a = NewContract(s, "A" + u, 100);
        // An unknown method code still gets "true", yet changes nothing.
        Assert.True(CallBack("IF_Cost_99999", a, "2"));
        Assert.Equal("0", Str(Soap.Scalar($"select k2_flag from contract_info where contract_id = {a}")));
        // A pkid that is not a number is refused.
        Assert.False(Soap.Call(E, "ECCallBackEntranceService", ("info", F(("pkid", "x" + u), ("ProcessId", 0), ("MethodCode", "IF_Cost_10100"), ("K2_Flag", "2")))).Value == "true");
    }

    [Fact]
    public void J81_Query_EC_process_status()
    {
        string u = U();
        // The reply's Folio is u, the process id without its leading F.
        var r = Soap.Call(E, "GetdsFolioStatus", ("processID", "F" + u));
        Assert.Equal(u, r.Text("Folio"));
        // The status query goes out as To_Common_017 with u as its requestValue.
        Assert.Equal("To_Common_017", Sent("EC", "To_Common_017", "requestValue", u).op);
        // The k2 variant answers with serchNo as the Folio.
        var k = Soap.Call(E, "GetdsFolioStatus_k2", ("folioCode", "FC" + u), ("serchNo", "S" + u));
        Assert.Equal("S" + u, k.Text("Folio"));
        // Its request is JSON carrying both FolioCode and SerchNo.
        var q = JsonDocument.Parse(P(Calls("EC").Single(c => c.op == "To_Common_038" && P(c.payload, "requestValue").Contains("S" + u)).payload, "requestValue")).RootElement;
        Assert.Equal(("FC" + u, "S" + u), (q.GetProperty("FolioCode").GetString(), q.GetProperty("SerchNo").GetString()));
    }
}
