/*
 * Drives the PROService cost endpoints end to end through Soap.Call and checks both the replies
 * and the rows they leave, read back with SQL through Soap.Scalar and Soap.Rows. A lazily built
 * company and user are shared by every test; each test makes its own project through Project or
 * Planned, so tests don't see each other's rows. Payloads are arrays of (field name, value) tuples
 * built with F, and a tuple whose value is itself such an array or an array of named tuples stands
 * for a nested entity or list. Most flows need a fixed order of calls: a project is approved
 * before accounts are bound to it, targets are imported as drafts and approved afterwards, and
 * cost plans are approved before change sheets on them are accepted.
 */
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

/// <summary>PROService jobs J57-J67: target costs, cost plans, cost accounts, control coefficients, contract planning, estimation, over-budget check.</summary>
public class ProCostTests
{
    /// <summary>
    /// Service name for most calls; the other services are named at each call.
    /// </summary>
    const string S = "PROService";
    /// <summary>
    /// The first 8 hex digits of a new Guid in "N" format (32 digits, no hyphens), used as a suffix
    /// so names and display ids from different tests and runs don't collide in a shared database.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// Returns its arguments unchanged and only lets field lists be written inline as F(("A", 1),
    /// ("B", 2)).
    /// </summary>
    static (string, object)[] F(params (string, object)[] f) => f;
    /// <summary>
    /// The tests read "1" as success, "0" as a refusal by a business rule with a reason in
    /// resultMsg, and "-1" as a call rejected at the header.
    /// </summary>
    static string Code(XElement r) => r.Text("resultCode");

    /// <summary>
    /// Fails the test unless the call succeeded, then returns resultData as the row key; setup
    /// helpers built on it stop a test at the first setup call that fails.
    /// </summary>
    static int Id(XElement r)
    {
        Assert.Equal("1", Code(r));
        return int.Parse(r.Text("resultData"));
    }

    /// <summary>
    /// Keeps only elements with child elements, so an element of that name that carries just text
    /// is not counted as a record.
    /// </summary>
    static List<XElement> Items(XElement r, string entity) => r.Descendants(Soap.Ns + entity).Where(e => e.HasElements).ToList();
    /// <summary>
    /// Collects the field from every depth of the reply in document order, so a field inside nested
    /// entities is counted too.
    /// </summary>
    static List<string> Values(XElement r, string field) => r.Descendants(Soap.Ns + field).Select(e => e.Value).ToList();
    /// <summary>
    /// Convert.ToInt32 takes the scalar whether the column comes back as a decimal or a long.
    /// </summary>
    static int Int(string sql) => Convert.ToInt32(Soap.Scalar(sql));
    /// <summary>
    /// Parses with the invariant culture and sorts ascending, so assertions compare amounts without
    /// relying on reply order; "250" and "100.5" give [100.5, 250], and since decimal equality
    /// ignores scale, 250.00 still equals 250m.
    /// </summary>
    static decimal[] Nums(IEnumerable<string> v) => v.Select(x => decimal.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).OrderBy(x => x).ToArray();
    /// <summary>
    /// Ordinal ordering keeps the result independent of the test machine's culture.
    /// </summary>
    static string[] Sorted(IEnumerable<string> v) => v.OrderBy(x => x, StringComparer.Ordinal).ToArray();

    /// <summary>A company and a user shared by the tests; every test makes its own project.</summary>
    record Ctx(int User, int Company, string CompanyName);
    /// <summary>
    /// Built once, on first use, and shared by every test in the class.
    /// </summary>
    static readonly Lazy<Ctx> Base = new(() =>
    {
        var u = U();
        // A key of 0 asks for a new row and the reply carries the new key; elsewhere the tests
        // show that a non-zero key updates that row and returns the same key.
        int company = Id(Soap.Call("BASService", "UpdateCOMPANY", ("entity", F(("COMPANY_ID", 0), ("COMPANY_DISPLAY_ID", "PC" + u), ("COMPANY_NAME", "成本公司" + u), ("PARENT_ID", 0), ("DEPT_FLAG", "0")))));
        // This user belongs to the shared company; its id is sent as OPER_ID on every write.
        int user = Id(Soap.Call("BASService", "UpdateUSER", ("entity", F(("USER_ID", 0), ("LOGIN_NAME", "pc" + u), ("USER_NAME", "成本" + u), ("COMPANY_ID", company)))));
        return new Ctx(user, company, "成本公司" + u);
    });
    static int User => Base.Value.User;

    /// <summary>A project (approved unless k2 says otherwise) with standard accounts A and B (display ids returned) bound to it.</summary>
    static (int Obj, int A, int B, string DA, string DB) Project(string k2 = "2", int par = 0)
    {
        // The suffix is reused in the project name and both account display ids.
        var u = U();
        // K2_FLAG "2" makes an approved project; the tests pass "0" to get a draft for the refusal
        // cases.
        int obj = Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", F(("OBJ_ID", 0), ("OBJ_NAME", "项目" + u), ("COMPANY_ID", Base.Value.Company), ("K2_FLAG", k2), ("OBJ_SORT", "2"), ("OPER_ID", User)))));
        // Creates a standard account in the BASService library; par becomes ACCOUNT_PAR_ID, and
        // J57 passes -1 there.
        int Acc(string d) => Id(Soap.Call("BASService", "UpdateCOST_ACCOUNT", ("entity", F(("ACCOUNT_ID", 0), ("ACCOUNT_DISPLAY_ID", d), ("ACCOUNT_NAME", "科目" + d), ("ACCOUNT_PAR_ID", par), ("MAIN_ID", 1), ("OPER_ID", User)))));
        // Both display ids share the random suffix, so the accounts' names differ only in the
        // letter after the "科目" prefix, which J61 and J62 sort on.
        string da = "A" + u, db = "B" + u;
        int a = Acc(da), b = Acc(db);
        // Binding is skipped for draft projects because J61 shows the service refuses to bind
        // accounts to an unapproved project.
        if (k2 == "2")
            foreach (var acc in new[] { a, b })
                Id(Soap.Call(S, "UpdateCOST_ACCOUNT", ("entity", F(("ID", 0), ("OBJ_ID", obj), ("ACCOUNT_ID", acc), ("OPER_ID", User), ("OPER_TIME", "20260105")))));
        // Display ids are returned as well as keys because target import lines name accounts by
        // display id.
        return (obj, a, b, da, db);
    }

    /// <summary>
    /// A target line names its account by display id, not key; yt is the list of property-type
    /// entities nested under the line, and CHANGE_SUM starts at 0.
    /// </summary>
    static (string, object) Line(string display, double sum, params (string, object)[] yt) =>
        ("TARGET_DETAIL", F(("ACCOUNT_DISPLAY_ID", display), ("COST_SUM", sum), ("CHANGE_SUM", 0), ("REMARK", "备注" + display), ("YT_ACCOUNTLst", yt)));

    /// <summary>
    /// Every import creates a new draft header (TARGET_ID 0, K2_FLAG "0"); method chooses between
    /// the plain import and the one that also takes property types.
    /// </summary>
    static XElement Import(string method, int obj, string version, params (string, object)[] lines) =>
        Soap.Call(S, method, ("entity", F(("TARGET_ID", 0), ("OBJ_ID", obj), ("VERSION_TYPE", version), ("K2_FLAG", "0"), ("OPER_ID", User), ("OPER_TIME", "20260105"), ("list", lines))));

    /// <summary>A draft target (version 3 unless told otherwise) with lines for both accounts, then approved through UpdateCOST_TARGET.</summary>
    static int ApprovedTarget((int Obj, int A, int B, string DA, string DB) p, double a, double b, string version = "3")
    {
        // The import reply is not checked here; its header key is read back from the table
        // instead.
        Import("ImportCOST_TARGET", p.Obj, version, Line(p.DA, a), Line(p.DB, b));
        // Filters on version and live rows, because J65 calls this twice on one project with
        // different versions.
        int target = Int($"select target_id from pro_cost_target where obj_id = {p.Obj} and version_type = '{version}' and delete_flag = 0");
        // Saving the same header again with K2_FLAG "2" is what approves it.
        Id(Soap.Call(S, "UpdateCOST_TARGET", ("entity", F(("TARGET_ID", target), ("OBJ_ID", p.Obj), ("VERSION_TYPE", version), ("K2_FLAG", "2"), ("OPER_ID", User), ("OPER_TIME", "20260106")))));
        return target;
    }

    /// <summary>
    /// Splits an account into a named property type; YT_DISPLAY_ID is "Y" plus the name, and
    /// COST_SUM is the type's share of the line.
    /// </summary>
    static (string, object) Yt(int obj, int account, string name, double sum) =>
        ("YT_ACCOUNTEntity", F(("DELETE_FLAG", "0"), ("YT_DISPLAY_ID", "Y" + name), ("YT_NAME", name), ("ACCOUNT_ID", account), ("OPER_ID", User), ("OBJ_ID", obj), ("COST_SUM", sum), ("CHANGE_SUM", 0)));

    [Fact]
    public void J57_Import_export_and_maintain_target_costs()
    {
        // The account parent id is -1 here, unlike the 0 the other tests use.
        var p = Project(par: -1);
        // Only the header rejection code is ruled out; the checks below show what was written.
        var r = Import("ImportCOST_TARGET", p.Obj, "1", Line(p.DA, 100.5), Line(p.DB, 200));
        Assert.NotEqual("-1", Code(r));
        // Single asserts that the import made exactly one header for the project.
        var target = Items(Soap.Call(S, "GetCOST_TARGETListByOID", ("obj_id", p.Obj)), "COST_TARGETEntity").Single();
        int id = int.Parse(target.Text("TARGET_ID"));
        // The import keeps the requested version and leaves the header a draft.
        Assert.Equal(("1", "0"), (target.Text("VERSION_TYPE"), target.Text("K2_FLAG")));
        var export = Soap.Call(S, "ExportCOST_TARGET", ("version_type", "1"), ("obj_id", p.Obj));
        // Export returns the display ids the lines were imported with.
        Assert.Equal(new[] { p.DA, p.DB }, Sorted(Values(export, "ACCOUNT_DISPLAY_ID")));
        Assert.Equal(new[] { 100.5m, 200m }, Nums(Values(export, "COST_SUM")));

        // Detail rows carry the account key, so the import has resolved display ids to keys; B's
        // line is picked by that key.
        var detail = Items(Soap.Call(S, "GetCOST_TARGET_DETAILByOID", ("obj_id", p.Obj), ("version_type", "1")), "COST_TARGET_DETAILEntity2").Single(e => e.Text("ACCOUNT_ID") == p.B.ToString());
        int lineId = int.Parse(detail.Text("ID"));
        // Updating with the line's own ID returns that ID, which shows an update rather than an
        // insert.
        Assert.Equal(lineId, Id(Soap.Call(S, "UpdateCOST_TARGET_DETAIL", ("entity", F(("ID", lineId), ("TARGET_ID", id), ("OBJ_ID", p.Obj), ("ACCOUNT_ID", p.B), ("COST_SUM", 250), ("CHANGE_SUM", 5), ("REMARK", "改"))))));
        // The stored amount comes back as the string "250", so the comparison depends on the
        // reply's number format.
        Assert.Equal("250", Soap.Call(S, "GetCOST_TARGET_DETAILByID", ("id", lineId)).Text("COST_SUM"));

        // Re-saving the header as version 3 with K2_FLAG "2" changes its version and approves it
        // in one call.
        Assert.Equal(id, Id(Soap.Call(S, "UpdateCOST_TARGET", ("entity", F(("TARGET_ID", id), ("OBJ_ID", p.Obj), ("VERSION_TYPE", "3"), ("K2_FLAG", "2"), ("OPER_ID", User), ("OPER_TIME", "20260107"))))));
        var accounts = Soap.Call(S, "GetTargetAccountByOID", ("obj_id", p.Obj));
        // This query adds the change sum into the amount: B gives 250 + 5 = 255 and A stays at
        // 100.5.
        Assert.Equal(new[] { 100.5m, 255m }, Nums(Values(accounts, "COST_SUM")));
        var dyn = Soap.Call(S, "GetCOST_TARGETByOID3", ("obj_id", p.Obj));
        // One row per line of the approved target.
        Assert.Equal(2, Items(dyn, "TARGETEntity4").Count);
        var sums = Soap.Call(S, "GetAllCostSumByOID", ("obj_id", p.Obj));
        // COST_SUM3 carries the line amounts without the change sum, and COST_SUM1 is zero on both
        // lines.
        Assert.Equal(new[] { 100.5m, 250m }, Nums(Values(sums, "COST_SUM3")));
        Assert.Equal(new[] { 0m, 0m }, Nums(Values(sums, "COST_SUM1")));
        var u = U();
        // A second user who has no rows of their own until the role link below.
        int viewer = Id(Soap.Call("BASService", "UpdateUSER", ("entity", F(("USER_ID", 0), ("LOGIN_NAME", "pv" + u), ("USER_NAME", "查看" + u), ("COMPANY_ID", Base.Value.Company)))));
        // The role link ties the viewer to this project, which is what makes it appear in the
        // lookup by user.
        Assert.Equal("1", Code(Soap.Call("BASService", "UpdateOBJ_USER_ROLE", ("lst", new[] { ("OBJ_USER_ROLEEntity", (object)F(("ID", 0), ("OBJ_ID", p.Obj), ("USER_ID", viewer), ("OPER_ID", User), ("IS_KEY", "1"))) }))));
        // Exactly one row for the viewer, because only one project is linked to them.
        var mine = Items(Soap.Call(S, "GetCOST_TARGETByUID", ("user_id", viewer)), "TARGETEntity5").Single();
        // Totals per project: 100.5 + 250 = 350.5, and the change sums add up to 5.
        Assert.Equal((p.Obj.ToString(), "350.5", "5"), (mine.Text("OBJ_ID"), mine.Text("COST_SUM"), mine.Text("CHANGE_SUM")));

        // A second, freshly approved project for the import with property types.
        var q = Project();
        // Account A's 10 is split into types of 6 and 4 under version "2"; B has no split.
        r = Import("ImportCOST_TARGET_YT", q.Obj, "2", Line(q.DA, 10, Yt(q.Obj, q.A, "一期", 6), Yt(q.Obj, q.A, "二期", 4)), Line(q.DB, 20));
        // This import also returns a fixed success message, not just the code.
        Assert.Equal(("1", "导入成功"), (Code(r), r.Text("resultMsg")));
        // The detail rows hold only the line amounts, 10 + 20 = 30, so the type amounts are not
        // added to them.
        Assert.Equal(30m, Soap.Scalar($"select sum(d.cost_sum) from pro_cost_target_detail d join pro_cost_target t on t.target_id = d.target_id where t.obj_id = {q.Obj} and t.version_type = '2'"));
        // Sorting by amount descending lists the type with 6 before the one with 4.
        Assert.Equal(new[] { "一期", "二期" }, Soap.Rows($"select yt_name from bas_yt_account where obj_id = {q.Obj} and delete_flag = 0 order by cost_sum desc").Select(x => (string)x["YT_NAME"]));
    }

    [Fact]
    public void Target_costs_are_only_imported_into_approved_projects_with_complete_lines_and_removed_as_drafts()
    {
        // Draft project: no accounts are bound to it.
        var draft = Project("0");
        var r = Import("ImportCOST_TARGET", draft.Obj, "1", Line(draft.DA, 1));
        // The import is refused up front while the project is still a draft.
        Assert.Equal(("0", "该核算对象尚未核准，无法导入。"), (Code(r), r.Text("resultMsg")));
        var p = Project();
        // The second line has an empty display id.
        r = Import("ImportCOST_TARGET", p.Obj, "1", Line(p.DA, 1), Line("", 2));
        // The message numbers the bad line as row 3 although it is the second line passed.
        Assert.Equal(("0", "第3行，标准科目编码为空。"), (Code(r), r.Text("resultMsg")));
        // Nothing is written, not even the valid first line, so every line is checked before any
        // insert.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from pro_cost_target where obj_id = {p.Obj}"));

        // The project now has an approved version-3 target.
        int approved = ApprovedTarget(p, 1, 2);
        r = Import("ImportCOST_TARGET", p.Obj, "2", Line(p.DA, 1));
        // With an approved target present, a further import is refused.
        Assert.Equal(("0", "基准版已审核，无法导入。"), (Code(r), r.Text("resultMsg")));
        r = Soap.Call(S, "RemoveCOST_TARGET", ("target_ids", approved.ToString()));
        // An approved target can't be removed.
        Assert.Equal(("0", "您无权删除该记录。"), (Code(r), r.Text("resultMsg")));
        // A draft header saved directly, with no lines and no K2_FLAG.
        int draftTarget = Id(Soap.Call(S, "UpdateCOST_TARGET", ("entity", F(("TARGET_ID", 0), ("OBJ_ID", p.Obj), ("VERSION_TYPE", "1"), ("OPER_ID", User)))));
        // The draft can be removed.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_TARGET", ("target_ids", draftTarget.ToString()))));
        // Removal only sets delete_flag; the expected [0, 1] assumes the draft, saved later, got
        // the larger key.
        Assert.Equal(new[] { 0m, 1m }, Soap.Rows($"select delete_flag from pro_cost_target where target_id in ({approved},{draftTarget}) order by target_id").Select(x => (decimal)x["DELETE_FLAG"]));
    }

    [Fact]
    public void PROService_refuses_a_wrong_header_and_writes_nothing()
    {
        // The project is built with the right header so that only the calls below use the wrong
        // one.
        var p = Project();
        // A SOAP header whose second value is wrong.
        var bad = Soap.Header("costsys", "wrong");
        var r = Soap.Call(S, "UpdateCOST_CONTROL", bad, ("entity", F(("ID", 0), ("OBJ_ID", p.Obj), ("ACCOUNT_ID", p.A), ("CONTROL_TYPE", "2"), ("OPER_ID", User))));
        // A write is rejected with code -1 and a non-empty message.
        Assert.Equal("-1", Code(r));
        Assert.False(string.IsNullOrEmpty(r.Text("resultMsg")));
        // Reads are rejected the same way.
        Assert.Equal("-1", Code(Soap.Call(S, "GetCOST_ACCOUNTByOID", bad, ("obj_id", p.Obj))));
        Assert.Equal("-1", Code(Soap.Call(S, "GetOverMessage", bad, ("obj_id", p.Obj), ("pkid", 0))));
        // The rejected write left no control row for the project.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from pro_cost_control where obj_id = {p.Obj}"));
    }

    [Fact]
    public void J58_Manage_target_cost_adjustment_sheets()
    {
        // Approved project with A split 6/4 into two property types.
        var p = Project();
        Import("ImportCOST_TARGET_YT", p.Obj, "2", Line(p.DA, 10, Yt(p.Obj, p.A, "一期", 6), Yt(p.Obj, p.A, "二期", 4)), Line(p.DB, 20));
        // Only one live target exists for this project, so no version filter is needed.
        int target = Int($"select target_id from pro_cost_target where obj_id = {p.Obj} and delete_flag = 0");
        // Ordered by amount descending, so yts[0] is the type holding 6 and yts[1] the one holding
        // 4.
        var yts = Soap.Rows($"select yt_id from bas_yt_account where obj_id = {p.Obj} and delete_flag = 0 order by cost_sum desc").Select(x => Convert.ToInt32(x["YT_ID"])).ToList();
        var n = U();
        (string, object) Flow(int account, double old, double change) =>
            ("COST_TARGET_CHANGE_FLOWEntity", F(("GLIDE_NO", 0), ("TARGET_ID", target), ("OBJ_ID", p.Obj), ("ACCOUNT_ID", account), ("OLD_COST_SUM", old), ("CHANGE_SUM", change), ("EXPECT_SUM", 0)));
        // Header reused by both save attempts below; GLIDE_NO 0 makes each attempt a new sheet.
        var hort = F(("GLIDE_NO", 0), ("TARGET_ID", target), ("OBJ_ID", p.Obj), ("REMARK", "调账"), ("K2_FLAG", "0"), ("OPER_ID", User), ("OPER_TIME", "20260108"), ("CHANGE_GLIDE_DISPLAY_NO", "TZ" + n));
        // The flows put property-type keys in ACCOUNT_ID and move 1 from the first type to the
        // second (6 - 1, 4 + 1).
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_TARGET_CHANGE_HORT", ("entity", hort), ("list", new[] { Flow(yts[0], 6, -1), Flow(yts[1], 4, 1) }))));
        // The key is read back by display number because the save reply is not used for it.
        int h = Int($"select glide_no from pro_cost_target_change_hort where change_glide_display_no = 'TZ{n}'");
        Assert.Equal("TZ" + n, Soap.Call(S, "GetCOST_TARGET_CHANGE_HORTByID", ("glide_no", h)).Text("CHANGE_GLIDE_DISPLAY_NO"));
        // These flow entities carry both the type's name and its parent account's name.
        var flows = Items(Soap.Call(S, "GetCOST_TARGET_CHANGE_FLOWByHID", ("hort_glide_no", h)), "COST_TARGET_CHANGE_FLOWEntity3");
        // ACCOUNT_NAME is the type name and ACCOUNT_P_NAME the parent account; ordering by the
        // length of the change text, reversed, puts "-1" before "1".
        Assert.Equal(new[] { ("一期", "-1", "科目" + p.DA), ("二期", "1", "科目" + p.DA) }, flows.Select(f => (f.Text("ACCOUNT_NAME"), f.Text("CHANGE_SUM"), f.Text("ACCOUNT_P_NAME"))).OrderBy(x => x.Item2.Length).Reverse());

        // a second sheet on the same property type is refused while the first is not approved
        var again = Soap.Call(S, "UpdateCOST_TARGET_CHANGE_HORT", ("entity", hort), ("list", new[] { Flow(yts[0], 5, -1) }));
        Assert.Equal(("0", "该科目存在审核中或未审核的单据号，无法保存。"), (Code(again), again.Text("resultMsg")));

        // The key of the flow on the first type.
        int f1 = int.Parse(flows.Single(f => f.Text("ACCOUNT_ID") == yts[0].ToString()).Text("GLIDE_NO"));
        // Updating the flow by its key returns that key; its change becomes -2.
        Assert.Equal(f1, Id(Soap.Call(S, "UpdateCOST_TARGET_CHANGE_FLOW", ("entity", F(("GLIDE_NO", f1), ("TARGET_ID", target), ("OBJ_ID", p.Obj), ("ACCOUNT_ID", yts[0]), ("HORT_GLIDE_NO", h), ("OLD_COST_SUM", 6), ("CHANGE_SUM", -2), ("EXPECT_SUM", 0))))));
        Assert.Equal("-2", Soap.Call(S, "GetCOST_TARGET_CHANGE_FLOWByID", ("glide_no", f1)).Text("CHANGE_SUM"));
        // Removing that flow leaves one flow under the sheet.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_TARGET_CHANGE_FLOW", ("glide_nos", f1.ToString()))));
        Assert.Single(Items(Soap.Call(S, "GetCOST_TARGET_CHANGE_FLOWByHID", ("hort_glide_no", h)), "COST_TARGET_CHANGE_FLOWEntity3"));

        // A second sheet made through the Create method, on account B's own key with +5, is
        // accepted while the first sheet is still a draft.
        Assert.Equal("1", Code(Soap.Call(S, "CreateCOST_TARGET_CHANGE_HORT", ("entity", F(("GLIDE_NO", 0), ("TARGET_ID", target), ("OBJ_ID", p.Obj), ("K2_FLAG", "0"), ("OPER_ID", User), ("CHANGE_GLIDE_DISPLAY_NO", "TY" + n))), ("list", new[] { Flow(p.B, 20, 5) }))));
        // Read back by its own display number.
        int h2 = Int($"select glide_no from pro_cost_target_change_hort where change_glide_display_no = 'TY{n}'");
        // The query is by project and account, so the row is picked by its header key.
        var byAccount = Items(Soap.Call(S, "GetCOST_TARGET_CHANGE_FLOWByOID", ("obj_id", p.Obj), ("account_id", p.B)), "COST_TARGET_CHANGE_FLOWEntity2").Single(x => x.Text("HORT_GLIDE_NO") == h2.ToString());
        Assert.Equal(("科目" + p.DB, "5"), (byAccount.Text("ACCOUNT_NAME"), byAccount.Text("CHANGE_SUM")));
        // Both sheets are listed for the project.
        Assert.Equal(2, Items(Soap.Call(S, "GetAllCOST_TARGET_CHANGE_HORTListByOID", ("obj_id", p.Obj)), "COST_TARGET_CHANGE_HORTEntity").Count);
        // Keys go in as one comma-separated string.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_TARGET_CHANGE_HORT", ("glide_nos", $"{h},{h2}"))));
        // Removing the sheets also removes every flow under them.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from pro_cost_target_change_flow where hort_glide_no in ({h},{h2}) and delete_flag = 0"));
        Assert.Empty(Items(Soap.Call(S, "GetAllCOST_TARGET_CHANGE_HORTListByOID", ("obj_id", p.Obj)), "COST_TARGET_CHANGE_HORTEntity"));
        // Even with account id 0 no flows are listed once the sheets are gone.
        Assert.Empty(Items(Soap.Call(S, "GetCOST_TARGET_CHANGE_FLOWByOID", ("obj_id", p.Obj), ("account_id", 0)), "COST_TARGET_CHANGE_FLOWEntity2"));
    }

    [Fact]
    public void Control_type_2_refuses_an_adjustment_below_zero()
    {
        var p = Project();
        // Account A's approved target is 100.
        int target = ApprovedTarget(p, 100, 50);
        // Control type 2 on account A.
        Id(Soap.Call(S, "UpdateCOST_CONTROL", ("entity", F(("ID", 0), ("OBJ_ID", p.Obj), ("ACCOUNT_ID", p.A), ("CONTROL_ID", 1), ("CONTROL_FLAG", "1"), ("CONTROL_TYPE", "2"), ("OPER_ID", User)))));
        (string, object) Flow(double change) => ("COST_TARGET_CHANGE_FLOWEntity", F(("GLIDE_NO", 0), ("TARGET_ID", target), ("OBJ_ID", p.Obj), ("ACCOUNT_ID", p.A), ("OLD_COST_SUM", 100), ("CHANGE_SUM", change), ("EXPECT_SUM", 0)));
        var hort = F(("GLIDE_NO", 0), ("TARGET_ID", target), ("OBJ_ID", p.Obj), ("K2_FLAG", "0"), ("OPER_ID", User));
        // A change of -101 would take A from 100 to -1.
        var r = Soap.Call(S, "UpdateCOST_TARGET_CHANGE_HORT", ("entity", hort), ("list", new[] { Flow(-101) }));
        Assert.Equal(("0", "当前科目可调整金额超出。"), (Code(r), r.Text("resultMsg")));
        // The refused sheet left no header behind.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from pro_cost_target_change_hort where obj_id = {p.Obj}"));
        // -100 takes A to exactly 0 and is accepted, so only a result below zero is refused.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_TARGET_CHANGE_HORT", ("entity", hort), ("list", new[] { Flow(-100) }))));
    }

    /// <summary>A project whose account A is split into two property types (业态), a contract plan over both and the cost plans made from them.</summary>
    static (int Obj, int A, int Yt1, int Yt2, int Pcp) Planned(double scale = 1)
    {
        // An approved project with bound accounts A and B.
        var p = Project();
        // scale multiplies every amount; J67 passes 10000, giving 60000 and 40000 for the types
        // under A's 100000, and 200000 for B.
        Import("ImportCOST_TARGET_YT", p.Obj, "2", Line(p.DA, 10 * scale, Yt(p.Obj, p.A, "一期", 6 * scale), Yt(p.Obj, p.A, "二期", 4 * scale)), Line(p.DB, 20 * scale));
        // Ordered by amount descending, so the first key is the larger type.
        var yts = Soap.Rows($"select yt_id from bas_yt_account where obj_id = {p.Obj} and delete_flag = 0 order by cost_sum desc").Select(x => Convert.ToInt32(x["YT_ID"])).ToList();
        // The library plan gets a random six-digit display id and a unique name.
        int plan = Id(Soap.Call("BASService", "UpdateCONTRACT_PLAN", ("entity", F(("PLAN_ID", 0), ("PLAN_NAME", "标段" + U()), ("PLAN_DISPLAY_ID", new Random().Next(100000, 999999).ToString()), ("OPER_ID", User)))));
        // PCP_ID is the key of the plan's binding to this project, which the other calls use.
        int pcp = Id(Soap.Call(S, "UpdateCONTRACT_PLAN", ("entity", F(("PCP_ID", 0), ("OBJ_ID", p.Obj), ("PLAN_ID", plan), ("OPER_ID", User), ("OPER_TIME", "20260109")))));
        // Account B is left out because these callers only plan against A's types.
        return (p.Obj, p.A, yts[0], yts[1], pcp);
    }

    /// <summary>
    /// ACCOUNT_ID takes a property-type key, OBJ_ID goes as a string, and the default PLAN_ALL_SUM
    /// of 0 lets the service fill in the type's amount, as J63 shows.
    /// </summary>
    static int PlanAccount(int pcp, int obj, int yt, double all = 0) =>
        Id(Soap.Call(S, "UpdateCONTRACT_PLAN_ACCOUNT", ("entity", F(("ID", 0), ("PCP_ID", pcp), ("DELETE_FLAG", "0"), ("ACCOUNT_ID", yt), ("OPER_ID", User), ("K2_FLAG", "0"), ("PLAN_ALL_SUM", all), ("OBJ_ID", obj.ToString())))));

    [Fact]
    public void J58_Period_adjustment_moves_planned_cost_to_expected_cost_and_back()
    {
        // A project whose type 1 holds 6 and type 2 holds 4.
        var p = Planned();
        // Makes one cost plan per property type, which the checks below read through yt_id.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_PLANByID_new", ("obj_id", p.Obj), ("oper_id", User))));
        // Allocates the contract plan to type 1, so its plan sum starts at 6.
        int pcpa = PlanAccount(p.Pcp, p.Obj, p.Yt1);
        (string, object) Flow(string inFlag, double sum) => ("entity", F(("GLIDE_NO", 0), ("IN_FLAG", inFlag), ("CURR_SUM", sum), ("REMARK", "期间调整"), ("OBJ_ID", p.Obj), ("PRJ_PLAN_ID", pcpa)));
        // IN_FLAG "2" moves 1.5 from planned to expected.
        int flow = Id(Soap.Call(S, "UpdateEXPECT_FLOW", Flow("2", 1.5)));
        // 6 - 1.5 = 4.5 stays planned and 1.5 becomes expected.
        Assert.Equal((4.5m, 1.5m), ((decimal)Soap.Scalar($"select plan_sum from pro_contract_plan_account where id = {pcpa}"), (decimal)Soap.Scalar($"select except_sum from pro_contract_plan_account where id = {pcpa}")));
        // The type's cost plan gets the same expected amount.
        Assert.Equal(1.5m, Soap.Scalar($"select expect_sum from pro_cost_plan where yt_id = {p.Yt1} and delete_flag = 0"));
        // Even with GLIDE_NO 0 this returns the first flow's key, so a second adjustment on the
        // same allocation is netted into the existing flow.
        Assert.Equal(flow, Id(Soap.Call(S, "UpdateEXPECT_FLOW", Flow("1", 0.5))));
        // IN_FLAG "1" moves 0.5 back: 4.5 + 0.5 = 5 planned, 1.5 - 0.5 = 1 expected.
        Assert.Equal((5m, 1m), ((decimal)Soap.Scalar($"select plan_sum from pro_contract_plan_account where id = {pcpa}"), (decimal)Soap.Scalar($"select except_sum from pro_contract_plan_account where id = {pcpa}")));
        // The flow itself now holds 1.5 - 0.5 = 1.
        Assert.Equal(1m, Soap.Scalar($"select curr_sum from cost_expect_flow where glide_no = {flow}"));
    }

    // Reaches CostSys.Common.DAL.PRO.COST_PLANDAL (CreateCOST_PLAN, UpdateCOST_PLAN, GetCOST_PLANByTID, GetCOST_PLANByOAID, GetCOST_PLANByID, RemoveCOST_PLAN, GetCOST_PLANByOID, UpdateCOST_PLANByID, CreateCost_planByOID) through PROService.UpdateCOST_PLAN / GetCOST_PLANByTID / GetCOST_PLANByOAID / GetCOST_PLANByID / RemoveCOST_PLAN / UpdateCOST_PLANByID / UpdateCOST_PLANByID_new.
    [Fact]
    public void J59_Maintain_project_cost_plans()
    {
        var p = Project();
        // Approved targets of 100 for A and 50 for B.
        int target = ApprovedTarget(p, 100, 50);
        // Every plan saved here carries an expected sum of 1 and a remark.
        int Plan(int account, double sum) => Id(Soap.Call(S, "UpdateCOST_PLAN", ("entity", F(("GLIDE_NO", 0), ("OBJ_ID", p.Obj), ("TARGET_ID", target), ("ACCOUNT_ID", account), ("PLAN_SUM", sum), ("EXPECT_SUM", 1), ("REMARK", "规划"), ("K2_FLAG", "0"), ("OPER_ID", User)))));
        // Draft plans of 60 on A and 40 on B.
        int a = Plan(p.A, 60), b = Plan(p.B, 40);
        // The update sends only some fields; the plan amount becomes 70.
        Assert.Equal(a, Id(Soap.Call(S, "UpdateCOST_PLAN", ("entity", F(("GLIDE_NO", a), ("OBJ_ID", p.Obj), ("TARGET_ID", target), ("ACCOUNT_ID", p.A), ("PLAN_SUM", 70), ("K2_FLAG", "0"), ("OPER_ID", User))))));
        var byT = Items(Soap.Call(S, "GetCOST_PLANByTID", ("obj_id", p.Obj), ("account_id", p.A), ("target_id", target)), "COST_PLANEntity2").Single();
        // CAN_USE equals the plan amount while nothing has been drawn from the plan.
        Assert.Equal(("70", "70"), (byT.Text("PLAN_SUM"), byT.Text("CAN_USE")));
        Assert.Equal("40", Items(Soap.Call(S, "GetCOST_PLANByOAID", ("obj_id", p.Obj), ("account_id", p.B)), "COST_PLANEntity3").Single().Text("PLAN_SUM"));
        // The remark saved at creation is read back by key.
        Assert.Equal("规划", Soap.Call(S, "GetCOST_PLANByID", ("glide_no", b)).Text("REMARK"));
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_PLAN", ("glide_nos", b.ToString()))));
        // Removing a draft plan sets its delete_flag.
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from pro_cost_plan where glide_no = {b}"));

        // Approves the project's cost plans; plan a ends at K2_FLAG 2.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_PLANByID", ("obj_id", p.Obj))));
        Assert.Equal(2m, Soap.Scalar($"select k2_flag from pro_cost_plan where glide_no = {a}"));
        // A second approval call is refused once the plans are approved.
        var r = Soap.Call(S, "UpdateCOST_PLANByID", ("obj_id", p.Obj));
        Assert.Equal(("0", "合规规划已核准，无法自动分解"), (Code(r), r.Text("resultMsg")));
        // An approved plan can't be removed.
        Assert.Equal("0", Code(Soap.Call(S, "RemoveCOST_PLAN", ("glide_nos", a.ToString()))));
        // The refused removal left the row live.
        Assert.Equal(0m, Soap.Scalar($"select delete_flag from pro_cost_plan where glide_no = {a}"));

        var q = Planned();
        // Builds cost plans from the property types instead of the accounts.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_PLANByID_new", ("obj_id", q.Obj), ("oper_id", User))));
        // One plan per type at the type's amount; sorting descending makes the check independent
        // of key order.
        Assert.Equal(new[] { 6m, 4m }, Soap.Rows($"select plan_sum from pro_cost_plan where obj_id = {q.Obj} and delete_flag = 0 order by yt_id").Select(x => (decimal)x["PLAN_SUM"]).OrderByDescending(x => x).ToArray());

        var o = Planned();
        // The project's only live target.
        int t = Int($"select target_id from pro_cost_target where obj_id = {o.Obj} and delete_flag = 0");
        // Submits the target through K2Service, naming the table and its key column.
        Assert.Equal("1", Code(Soap.Call("K2Service", "UpdateK2_FlagByID", ("k2Type", "MBCB"), ("tablename", "pro_cost_target"), ("keyname", "target_id"), ("keyvalue", t.ToString()))));
        // The callback reply is a bare "true", not the result envelope, so it is read with Value;
        // K2_Flag "2" reports the approval.
        Assert.Equal("true", Soap.Call("K2Service", "k2CallBackEntranceService", ("info", F(("pkid", t), ("MethodCode", "IFS_K2_Cost_02"), ("K2_Flag", "2"), ("K2_Time", "20260301120000")))).Value);
        // After the approval callback, exactly one plan is found for account A and property type
        // 1.
        Assert.Single(Items(Soap.Call(S, "GetCOST_PLANByTID1", ("obj_id", o.Obj), ("account_id", o.A), ("target_id", t), ("yt_id", o.Yt1)), "COST_PLANEntity2"));
        // Approving the plans of this project succeeds.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_PLANByID", ("obj_id", o.Obj))));
    }

    // Reaches CostSys.Common.DAL.PRO.COST_PLAN_CHANGE_FLOWDAL (CreateCOST_PLAN_CHANGE_FLOW, GetCOST_PLAN_CHANGE_FLOWByOID, GetCOST_PLAN_CHANGE_FLOW_NEWByID, UpdateCOST_PLAN_CHANGE_FLOW, GetCOST_PLAN_CHANGE_FLOWByID, RemoveCOST_PLAN_CHANGE_FLOW, RemoveCOST_PLAN_CHANGE_FLOWByHID) through PROService.UpdateCOST_PLAN_CHANGE_HORT / GetCOST_PLAN_CHANGE_FLOWByOID / GetCOST_PLAN_CHANGE_FLOW_NEWByID / UpdateCOST_PLAN_CHANGE_FLOW / GetCOST_PLAN_CHANGE_FLOWByID / RemoveCOST_PLAN_CHANGE_FLOW / RemoveCOST_PLAN_CHANGE_HORT.
    [Fact]
    public void J60_Manage_cost_plan_change_requests()
    {
        var p = Project();
        // Approved targets of 100 for A and 50 for B.
        int target = ApprovedTarget(p, 100, 50);
        int Plan(int account, double sum) => Id(Soap.Call(S, "UpdateCOST_PLAN", ("entity", F(("GLIDE_NO", 0), ("OBJ_ID", p.Obj), ("TARGET_ID", target), ("ACCOUNT_ID", account), ("PLAN_SUM", sum), ("K2_FLAG", "0"), ("OPER_ID", User)))));
        // Draft plans of 60 on A and 40 on B.
        int a = Plan(p.A, 60), b = Plan(p.B, 40);
        var n = U();
        (string, object) Flow(int plan, double old, double change) => ("COST_PLAN_CHANGE_FLOWEntity", F(("GLIDE_NO", 0), ("PRJ_PLAN_ID", plan), ("OLD_PLAN_SUM", old), ("CHANGE_SUM", change)));
        // Header reused by both saves; it carries account A, change number 1 and a unique display
        // number.
        var hort = F(("GLIDE_NO", 0), ("OBJ_ID", p.Obj), ("TARGET_ID", target), ("ACCOUNT_ID", p.A), ("REMARK", "变更" + n), ("K2_FLAG", "0"), ("OPER_ID", User), ("CHANGE_GLIDE_NO", 1), ("CHANGE_GLIDE_DISPLAY_NO", "BG" + n));
        var r = Soap.Call(S, "UpdateCOST_PLAN_CHANGE_HORT", ("entity", hort), ("list", new[] { Flow(a, 60, 5) }));
        // A change sheet is refused while the plans it changes are still drafts.
        Assert.Equal(("0", "对应合约规划尚未审核，无法保存"), (Code(r), r.Text("resultMsg")));

        // Approving the plans first lets the same sheet be saved.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_PLANByID", ("obj_id", p.Obj))));
        // Moves 5 from b to a, a net change of zero.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_PLAN_CHANGE_HORT", ("entity", hort), ("list", new[] { Flow(a, 60, 5), Flow(b, 40, -5) }))));
        int h = Int($"select glide_no from pro_cost_plan_change_hort where change_glide_display_no = 'BG{n}'");
        // Single asserts that only this sheet exists for the project.
        Assert.Equal("变更" + n, Items(Soap.Call(S, "GetAllCOST_PLAN_CHANGE_HORTListByOID", ("obj_id", p.Obj)), "COST_PLAN_CHANGE_HORTEntity").Single().Text("REMARK"));
        Assert.Equal("BG" + n, Soap.Call(S, "GetCOST_PLAN_CHANGE_HORTByID", ("glide_no", h)).Text("CHANGE_GLIDE_DISPLAY_NO"));
        var flows = Items(Soap.Call(S, "GetCOST_PLAN_CHANGE_FLOWByOID", ("hort_glide_no", h)), "COST_PLAN_CHANGE_FLOWEntity2");
        Assert.Equal(new[] { -5m, 5m }, Nums(flows.Select(f => f.Text("CHANGE_SUM"))));
        var newFlows = Items(Soap.Call(S, "GetCOST_PLAN_CHANGE_FLOW_NEWByID", ("glide_no", h)), "COST_PLAN_CHANGE_FLOW_NEWEntity");
        // The new plan amounts add the changes to the old ones: 60 + 5 = 65 and 40 - 5 = 35.
        Assert.Equal(new[] { 35m, 65m }, Nums(newFlows.Select(f => f.Text("NEW_PLAN_SUM"))));

        // The flow on plan a, found by its plan key.
        int f1 = int.Parse(flows.First(f => f.Text("PRJ_PLAN_ID") == a.ToString()).Text("GLIDE_NO"));
        // Changing that flow to 9 returns the same key.
        Assert.Equal(f1, Id(Soap.Call(S, "UpdateCOST_PLAN_CHANGE_FLOW", ("entity", F(("GLIDE_NO", f1), ("HORT_GLIDE_NO", h), ("PRJ_PLAN_ID", a), ("OLD_PLAN_SUM", 60), ("CHANGE_SUM", 9))))));
        Assert.Equal("9", Soap.Call(S, "GetCOST_PLAN_CHANGE_FLOWByID", ("glide_no", f1)).Text("CHANGE_SUM"));

        (string, object) New(int account, double change) => ("COST_PLAN_CHANGE_FLOW_NEWEntity", F(("ID", "0"), ("ACCOUNT_ID", account.ToString()), ("YT_ID", "0"), ("CHANGE_SUM", change)));
        // This variant names accounts by key and uses YT_ID "0" instead of plan keys, and it still
        // writes ordinary flow rows.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_PLAN_CHANGE_HORT_NEW", ("entity", F(("GLIDE_NO", 0), ("OBJ_ID", p.Obj), ("TARGET_ID", target), ("ACCOUNT_ID", p.A), ("K2_FLAG", "0"), ("OPER_ID", User), ("CHANGE_GLIDE_NO", 2), ("CHANGE_GLIDE_DISPLAY_NO", "BN" + n))), ("list", new[] { New(p.A, 3), New(p.B, -3) }))));
        int h2 = Int($"select glide_no from pro_cost_plan_change_hort where change_glide_display_no = 'BN{n}'");
        // One flow row for each of the two entries.
        Assert.Equal(2L, Soap.Scalar($"select count(*) from pro_cost_plan_change_flow where hort_glide_no = {h2}"));
        // The smaller key is taken as the first flow written.
        int f2 = Int($"select min(glide_no) from pro_cost_plan_change_flow where hort_glide_no = {h2}");
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_PLAN_CHANGE_FLOW", ("glide_nos", f2.ToString()))));
        // Removing one flow only sets its delete_flag.
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from pro_cost_plan_change_flow where glide_no = {f2}"));

        // Removes the first sheet.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_PLAN_CHANGE_HORT", ("glide_nos", h.ToString()))));
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from pro_cost_plan_change_hort where glide_no = {h}"));
        // Removing a sheet also removes every flow under it.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from pro_cost_plan_change_flow where hort_glide_no = {h} and delete_flag = 0"));
    }

    [Fact]
    public void J61_Maintain_project_cost_accounts()
    {
        var p = Project();
        // Project bound both accounts, giving one project-account row each.
        var accounts = Items(Soap.Call(S, "GetCOST_ACCOUNTByOID", ("obj_id", p.Obj)), "COST_ACCOUNTEntity2");
        // x[2] is the letter after the "科目" prefix, so A sorts before B.
        Assert.Equal(new[] { "科目" + p.DA, "科目" + p.DB }, accounts.Select(a => a.Text("ACCOUNT_NAME")).OrderBy(x => x[2]));
        // ID is the binding row's key, not the account key.
        int ida = int.Parse(accounts.Single(a => a.Text("ACCOUNT_ID") == p.A.ToString()).Text("ID"));
        // The same lookup for B's binding row.
        int idb = int.Parse(accounts.Single(a => a.Text("ACCOUNT_ID") == p.B.ToString()).Text("ID"));
        // The binding comes back approved although the binding call sent no K2_FLAG.
        Assert.Equal("2", Soap.Call(S, "GetCOST_ACCOUNTByID", ("id", ida)).Text("K2_FLAG"));
        // B has no target lines yet, so its binding can be removed; this needs the project and
        // account as well as the row key.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_ACCOUNTByID", ("id", idb), ("obj_id", p.Obj), ("account_id", p.B))));
        // The removal only sets delete_flag.
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from pro_cost_account where id = {idb}"));

        // A draft target line on A is enough to block A's removal below.
        Import("ImportCOST_TARGET", p.Obj, "1", Line(p.DA, 5));
        var r = Soap.Call(S, "RemoveCOST_ACCOUNTByID", ("id", ida), ("obj_id", p.Obj), ("account_id", p.A));
        // Removal by key is refused once a target line exists.
        Assert.Equal(("0", "该科目无法删除，已导入目标成本。"), (Code(r), r.Text("resultMsg")));
        r = Soap.Call(S, "RemoveCOST_ACCOUNT", ("ids", ida.ToString()));
        // Bulk removal is refused for the same reason, with its own message.
        Assert.Equal(("0", "已导入目标成本，无法删除成本科目！"), (Code(r), r.Text("resultMsg")));
        // The binding is still live after both refusals.
        Assert.Equal(0m, Soap.Scalar($"select delete_flag from pro_cost_account where id = {ida}"));

        var draft = Project("0");
        // Binding an account to a draft project is refused.
        r = Soap.Call(S, "UpdateCOST_ACCOUNT", ("entity", F(("ID", 0), ("OBJ_ID", draft.Obj), ("ACCOUNT_ID", draft.A), ("OPER_ID", User))));
        Assert.Equal(("0", "该核算对象请先审核再导入。"), (Code(r), r.Text("resultMsg")));
        // Nothing was written for the draft project.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from pro_cost_account where obj_id = {draft.Obj}"));
    }

    // Reaches CostSys.Common.DAL.PRO.COST_CONTROLDAL (GetCOST_CONTROLByABID, CreateCOST_CONTROL, UpdateCOST_CONTROL, GetCOST_CONTROLByOID, GetCOST_CONTROLByOAID, GetCOST_CONTROLByID, RemoveCOST_CONTROL) through PROService.UpdateCOST_CONTROL / GetCOST_CONTROLByOID / GetCOST_CONTROLByOAID / GetCOST_CONTROLByID / RemoveCOST_CONTROL.
    [Fact]
    public void J62_Maintain_cost_control_coefficients()
    {
        var p = Project();
        // CONTROL_ID is fed the account key; id 0 creates, a non-zero id updates.
        int Control(int id, int account, string type) => Id(Soap.Call(S, "UpdateCOST_CONTROL", ("entity", F(("ID", id), ("OBJ_ID", p.Obj), ("ACCOUNT_ID", account), ("K2_FLAG", "0"), ("CONTROL_ID", account), ("CONTROL_FLAG", "1"), ("CONTROL_TYPE", type), ("OPER_ID", User)))));
        // Type 2 on A and type 1 on B.
        int a = Control(0, p.A, "2"), b = Control(0, p.B, "1");
        // Updating by key returns that key; A's type becomes 1.
        Assert.Equal(a, Control(a, p.A, "1"));
        // The update changed the row in place rather than adding a second one.
        Assert.Equal(1L, Soap.Scalar($"select count(*) from pro_cost_control where obj_id = {p.Obj} and account_id = {p.A}"));
        var list = Items(Soap.Call(S, "GetCOST_CONTROLByOID", ("obj_id", p.Obj)), "COST_CONTROLEntity2");
        // Both accounts now show type 1; x.Item1[2] is the letter after the name prefix.
        Assert.Equal(new[] { ("科目" + p.DA, "1"), ("科目" + p.DB, "1") }, list.Select(c => (c.Text("ACCOUNT_NAME"), c.Text("CONTROL_TYPE"))).OrderBy(x => x.Item1[2]));
        // Looking up by project and account gives B's row.
        Assert.Equal(b.ToString(), Items(Soap.Call(S, "GetCOST_CONTROLByOAID", ("obj_id", p.Obj), ("account_id", p.B)), "COST_CONTROLEntity2").Single().Text("ID"));
        // By key, the control row reports account A.
        Assert.Equal(p.A.ToString(), Soap.Call(S, "GetCOST_CONTROLByID", ("id", a)).Text("ACCOUNT_ID"));
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_CONTROL", ("ids", b.ToString()))));
        // Removing B's row leaves only A's.
        Assert.Single(Items(Soap.Call(S, "GetCOST_CONTROLByOID", ("obj_id", p.Obj)), "COST_CONTROLEntity2"));
    }

    [Fact]
    public void J63_Maintain_project_contract_plans_and_their_account_allocation()
    {
        var p = Planned();
        // A second library plan for the same project.
        int plan2 = Id(Soap.Call("BASService", "UpdateCONTRACT_PLAN", ("entity", F(("PLAN_ID", 0), ("PLAN_NAME", "标段二" + U()), ("PLAN_DISPLAY_ID", new Random().Next(100000, 999999).ToString()), ("OPER_ID", User)))));
        // Bound without OPER_TIME.
        int pcp2 = Id(Soap.Call(S, "UpdateCONTRACT_PLAN", ("entity", F(("PCP_ID", 0), ("OBJ_ID", p.Obj), ("PLAN_ID", plan2), ("OPER_ID", User)))));
        // Both bindings are listed for the project.
        Assert.Equal(2, Items(Soap.Call(S, "GetCONTRACT_PLANByOID", ("obj_id", p.Obj)), "CONTRACT_PLANEntity").Count);
        // Looking up by library plan id gives the second binding.
        Assert.Equal(pcp2.ToString(), Soap.Call(S, "GetCONTRACT_PLANByPLANID", ("plan_id", plan2)).Text("PCP_ID"));

        // Type 1 with the default 0, type 2 with an explicit 3.
        int a1 = PlanAccount(p.Pcp, p.Obj, p.Yt1), a2 = PlanAccount(p.Pcp, p.Obj, p.Yt2, 3);
        // With 0 passed, both amounts take type 1's full 6.
        Assert.Equal((6m, 6m), ((decimal)Soap.Scalar($"select plan_sum from pro_contract_plan_account where id = {a1}"), (decimal)Soap.Scalar($"select plan_all_sum from pro_contract_plan_account where id = {a1}")));
        // With 3 passed, the plan amount is type 2's 4 but the allocated amount stays 3.
        Assert.Equal((4m, 3m), ((decimal)Soap.Scalar($"select plan_sum from pro_contract_plan_account where id = {a2}"), (decimal)Soap.Scalar($"select plan_all_sum from pro_contract_plan_account where id = {a2}")));
        var dt = Items(Soap.Call(S, "GetCONTRACT_PLAN_ACCOUNTByPCP_ID_DT", ("pcp_id", p.Pcp), ("obj_id", p.Obj)), "CONTRACT_PLAN_ACCOUNTEntity");
        // Both types sit under A, so both rows carry A's name; the first three characters drop the
        // random suffix.
        Assert.Equal(new[] { "科目A", "科目A" }, dt.Select(x => x.Text("ACCOUNT_NAME")[..3]));
        // COST_ACTIVE holds the allocated amounts, 3 and 6.
        Assert.Equal(new[] { 3m, 6m }, Nums(dt.Select(x => x.Text("COST_ACTIVE"))));
        // The plan's total is 6 + 3 = 9.
        Assert.Equal("9", Items(Soap.Call(S, "GetCONTRACT_PLANByOID_DT", ("obj_id", p.Obj)), "CONTRACT_PLANEntity").Single(x => x.Text("PCP_ID") == p.Pcp.ToString()).Text("PLAN_ALL_SUM"));
        Assert.Equal(2, Items(Soap.Call(S, "GetCONTRACT_PLAN_ACCOUNTByPCPID", ("pcp_id", p.Pcp), ("obj_id", p.Obj)), "CONTRACT_PLAN_ACCOUNTEntity1").Count);
        // Grouped by account: one row for A, since both types are under it.
        var byAccount = Items(Soap.Call(S, "GetCONTRACT_PLAN_ACCOUNTByOID", ("obj_id", p.Obj)), "CONTRACT_PLAN_ACCOUNTEntity1").Single();
        // A carries the same 9.
        Assert.Equal((p.A.ToString(), "9"), (byAccount.Text("ACCOUNT_ID"), byAccount.Text("PLAN_ALL_SUM")));

        var r = Soap.Call(S, "RemoveCONTRACT_PLAN", ("id", p.Pcp));
        // A plan with allocations can't be removed.
        Assert.Equal(("0", "合约规划已分解，无法删除！"), (Code(r), r.Text("resultMsg")));
        // Removing an allocation is allowed.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCONTRACT_PLAN_ACCOUNT", ("id", a2))));
        // One allocation is left on the first plan.
        Assert.Single(Items(Soap.Call(S, "GetCONTRACT_PLAN_ACCOUNTByPCP_ID", ("pcp_id", p.Pcp)), "CONTRACT_PLAN_ACCOUNTEntity"));

        // merging both: a new library plan numbered max(plan_display_id) + 1 over the whole library takes over their accounts
        var both = Items(Soap.Call(S, "GetCONTRACT_PLANByOID_DT", ("obj_id", p.Obj)), "CONTRACT_PLANEntity");
        // Each plan goes in by its binding key with its name, as text.
        Assert.Equal("1", Code(Soap.Call(S, "MergeCONTRACT_PLAN", ("lst", both.Select(x => ("CONTRACT_PLANEntity", (object)F(("PCP_ID", x.Text("PCP_ID")), ("OBJ_ID", p.Obj), ("PLAN_NAME", x.Text("PLAN_NAME"))))).ToArray()))));
        // After the merge only one binding remains live for the project.
        var merged = Soap.Rows($"select a.pcp_id, b.plan_id, b.plan_name, b.plan_display_id from pro_contract_plan a join bas_contract_plan b on b.plan_id = a.plan_id where a.obj_id = {p.Obj} and a.delete_flag = 0").Single();
        // The merged name joins the old names with commas, in the order they were listed.
        Assert.Equal("合并：" + string.Join(",", both.Select(x => x.Text("PLAN_NAME"))), merged["PLAN_NAME"]);
        // The display id is stored as text, so both sides are parsed before comparing max + 1 over
        // the rest of the library.
        Assert.Equal(decimal.Parse((string)Soap.Scalar($"select max(plan_display_id) from bas_contract_plan where plan_id <> {merged["PLAN_ID"]}")) + 1, decimal.Parse((string)merged["PLAN_DISPLAY_ID"]));
        // The remaining allocation was moved to the merged binding.
        Assert.Equal(merged["PCP_ID"], Soap.Scalar($"select pcp_id from pro_contract_plan_account where id = {a1}"));
        // The allocation goes first, because a binding with allocations can't be removed.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCONTRACT_PLAN_ACCOUNT", ("id", a1))));
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCONTRACT_PLAN", ("id", merged["PCP_ID"]))));
    }

    /// <summary>A planning template (规划主表) with one planning item under each of the project's accounts; returns the item ids.</summary>
    static (int Main, int HyA, int HyB) Template((int Obj, int A, int B, string DA, string DB) p)
    {
        (string, object) E(string d, string name) => ("COST_CONTRACT_PLANEntity", F(("PLAN_DETAIL_DISPLAY_ID", d), ("PLAN_DETAIL_NAME", name), ("CONTRACT_TYPE", "C1"), ("TYPE", "hy"), ("OPER_ID", User)));
        // Four rows: one per account with its display id, and one "-01" child under each; every
        // row is of type "hy".
        var r = Soap.Call("BASService", "ImportCOST_CONTRACT_PLAN", ("model", F(("PLAN_ID", 0), ("PLAN_TYPE", "1"), ("PLAN_NAME", "模板" + p.DA), ("OPER_ID", User),
            ("COST_CONTRACT_PLANLst", new[] { E(p.DA, "a"), E(p.DA + "-01", "土建" + p.DA), E(p.DB, "b"), E(p.DB + "-01", "安装" + p.DB) }))));
        Assert.Equal("1", Code(r));
        // Finds a child row's key by its display id.
        int Item(string d) => Int($"select plan_detail_id from bas_cost_contract_plan where plan_detail_display_id = '{d}-01'");
        // The template's key is read from A's child row.
        return (Int($"select plan_id from bas_cost_contract_plan where plan_detail_display_id = '{p.DA}-01'"), Item(p.DA), Item(p.DB));
    }

    /// <summary>
    /// PAR_ID and PLAN_DETAIL_ID go as strings; TYPE "hy" marks a planning item and "km" an account
    /// row, which carries EXCEPT_SUM.
    /// </summary>
    static (string, object) Hy(string par, string id, string name, double cost, double except, string type) =>
        ("HYGHWHEntity", F(("PAR_ID", par), ("PLAN_DETAIL_ID", id), ("PLAN_DETAIL_NAME", name), ("COST_SUM", cost), ("EXCEPT_SUM", except), ("TYPE", type), ("CONTRACT_TYPE", "C1")));

    // Reaches CostSys.Common.DAL.PRO.COST_CONTRACT_PLANDAL (ImportHYGHWH, GetCOST_CONTRACT_PLAN, GetCOST_CONTRACT_PLAN_HT, GetCOST_CONTRACT_PLANByHY, GetHYGHWHByHYMC, CreateHYGHWH, UpdateHYGHWH, DeleteHYGHWH, deleteCOST_CONTRACT_PLAN, InsertCOST_CONTRACT_PLAN) through PROService.ImportHYGHWH / GetCOST_CONTRACT_PLAN / GetCOST_CONTRACT_PLAN_HT / GetCOST_CONTRACT_PLAN_HTBYKM / GetCOST_CONTRACT_PLANByHY / GetCOST_CONTRACT_PLAN_DTCB / GetCOST_CONTRACT_PLANByPID / GetCOST_CONTRACT_PLANByOID / GetHYGHWHByHYMC / UpdateHYGHWH / DeleteHYGHWH / deleteCOST_CONTRACT_PLAN / InsertCOST_CONTRACT_PLAN.
    [Fact]
    public void J64_Maintain_the_contract_planning_division()
    {
        var p = Project();
        // Approved targets of 100 for A and 50 for B.
        ApprovedTarget(p, 100, 50);
        var t = Template(p);
        // Items of 30 under A and 40 under B, plus an account row for A with 100 - 30 = 70 left.
        Assert.Equal("1", Code(Soap.Call(S, "ImportHYGHWH", ("obj_id", p.Obj), ("plan_id", t.Main), ("oper_id", User),
            ("lst", new[] { Hy(p.A.ToString(), t.HyA.ToString(), "", 30, 0, "hy"), Hy(p.B.ToString(), t.HyB.ToString(), "", 40, 0, "hy"), Hy("0", p.A.ToString(), "", 0, 70, "km") }))));
        // One stored plan row per item.
        Assert.Equal(new[] { 30m, 40m }, Soap.Rows($"select plan_fee from pro_cost_contract_plan where obj_id = {p.Obj} and delete_flag = 0 order by plan_fee").Select(x => (decimal)x["PLAN_FEE"]));
        var all = Items(Soap.Call(S, "GetCOST_CONTRACT_PLAN", ("obj_id", p.Obj)), "HYGHWHEntity");
        // Each account row is followed by its item.
        Assert.Equal(new[] { "km", "hy", "km", "hy" }, all.Select(x => x.Text("TYPE")));
        // The first account row is A's, with the 70 passed in.
        Assert.Equal("70", all[0].Text("EXCEPT_SUM"));
        // Compared unsorted: A's item comes back before B's.
        Assert.Equal(new[] { "30", "40" }, Values(Soap.Call(S, "GetCOST_CONTRACT_PLAN_HT", ("obj_id", p.Obj)), "PLAN_FEE"));
        // Looking up by account gives B's item.
        Assert.Equal("40", Soap.Call(S, "GetCOST_CONTRACT_PLAN_HTBYKM", ("obj_id", p.Obj), ("plan_detail_id", p.B.ToString())).Text("PLAN_FEE"));
        // Matches on part of the name; the reply gives the display id, a space, then the name.
        Assert.Equal(p.DB + "-01 安装" + p.DB, Soap.Call(S, "GetCOST_CONTRACT_PLANByHY", ("obj_id", p.Obj), ("plan_detail_name", "安装")).Text("PLAN_DETAIL_NAME"));
        Assert.Equal(new[] { "30", "40" }, Values(Soap.Call(S, "GetCOST_CONTRACT_PLAN_DTCB", ("obj_id", p.Obj)), "DTCB"));
        // The same two fees when filtered by template.
        Assert.Equal(new[] { "30", "40" }, Values(Soap.Call(S, "GetCOST_CONTRACT_PLANByPID", ("plan_id", t.Main), ("obj_id", p.Obj)), "PLAN_FEE"));
        // Two plan rows for the project.
        Assert.Equal(2, Items(Soap.Call(S, "GetCOST_CONTRACT_PLANByOID", ("obj_id", p.Obj)), "COST_CONTRACT_PLANEntity").Count);

        // a new item under A (its name checked first), a renamed one, and a deletion that gives the amount back to B
        Assert.Equal("1", Code(Soap.Call(S, "GetHYGHWHByHYMC", ("obj_id", p.Obj), ("account_id", p.A), ("plan_detail_name", "幕墙"))));
        // An empty id makes a new item; the name field is "display id|name"; A's account row drops
        // to 70 - 12 = 58.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateHYGHWH", ("obj_id", p.Obj), ("lst", new[] { Hy(p.A.ToString(), "", p.DA + "-02|幕墙", 12, 0, "hy"), Hy("0", p.A.ToString(), "", 0, 58, "km") }))));
        Assert.Equal("0", Code(Soap.Call(S, "GetHYGHWHByHYMC", ("obj_id", p.Obj), ("account_id", p.A), ("plan_detail_name", "幕墙"))));
        // The account row's amount is written to A's target line.
        Assert.Equal(58m, Soap.Scalar($"select except_sum from pro_cost_target_detail where obj_id = {p.Obj} and account_id = {p.A}"));
        // An existing item renamed through the same pipe format.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateHYGHWH", ("obj_id", p.Obj), ("lst", new[] { Hy(p.A.ToString(), t.HyA.ToString(), p.DA + "-01|结构", 30, 0, "hy") }))));
        // The rename changes the shared template row.
        Assert.Equal("结构", Soap.Scalar($"select plan_detail_name from bas_cost_contract_plan where plan_detail_id = {t.HyA}"));
        // Deleting B's item hands its 40 back.
        Assert.Equal("1", Code(Soap.Call(S, "DeleteHYGHWH", ("obj_id", p.Obj), ("plan_detail_id", t.HyB), ("account_id", p.B), ("cost_sum", 40))));
        // B's target line ends at 40.
        Assert.Equal(40m, Soap.Scalar($"select except_sum from pro_cost_target_detail where obj_id = {p.Obj} and account_id = {p.B}"));
        // A's new item of 12 and the renamed one of 30 remain.
        Assert.Equal(new[] { 12m, 30m }, Nums(Values(Soap.Call(S, "GetCOST_CONTRACT_PLAN_HT", ("obj_id", p.Obj)), "PLAN_FEE")));

        (string, object) Row(int item, int par, double fee) => ("COST_CONTRACT_PLANEntity", F(("OBJ_ID", p.Obj), ("PLAN_DETAIL_ID", item), ("PAR_ID", par), ("PLAN_FEE", fee), ("OPER_ID", User)));
        // Clears every plan row of the project.
        Assert.Equal("1", Code(Soap.Call(S, "deleteCOST_CONTRACT_PLAN", ("obj_id", p.Obj))));
        Assert.Equal(0L, Soap.Scalar($"select count(*) from pro_cost_contract_plan where obj_id = {p.Obj} and delete_flag = 0"));
        // Rows saved directly, bypassing the "hy"/"km" format.
        Assert.Equal("1", Code(Soap.Call(S, "InsertCOST_CONTRACT_PLAN", ("lst", new[] { Row(t.HyA, p.A, 11), Row(t.HyB, p.B, 22) }))));
        // The direct rows come back in the order saved.
        Assert.Equal(new[] { "11", "22" }, Values(Soap.Call(S, "GetCOST_CONTRACT_PLAN_HT", ("obj_id", p.Obj)), "PLAN_FEE"));
    }

    // Reaches CostSys.Common.DAL.PRO.COST_C_PLAN_CHANGEDAL (InsertCOST_C_PLAN_CHANGE, GetPLAN_CHANGEByID, GetPLAN_CHANGELstByParam) through PROService.SavePLAN_CHANGE / GetPLAN_CHANGEByID / GetPLAN_CHANGELstByParam.
    // Reaches CostSys.Common.DAL.PRO.COST_C_PLAN_CHANGE_DETAIL_DAL (GetPLAN_CHANGEDETAILLst, GetPLAN_CHANGEDETAILByID) through PROService.GetPLAN_CHANGE_DETAILLst / GetPLAN_CHANGEByID.
    [Fact]
    public void J65_Manage_contract_planning_change_requests()
    {
        var p = Project();
        // Version 1 is approved with 70 and 20.
        ApprovedTarget(p, 70, 20, "1");
        // Version 3 is approved with 100 and 50.
        ApprovedTarget(p, 100, 50);
        var t = Template(p);
        // The reply is not checked; the detail list below shows the item arrived.
        Soap.Call(S, "ImportHYGHWH", ("obj_id", p.Obj), ("plan_id", t.Main), ("oper_id", User), ("lst", new[] { Hy(p.A.ToString(), t.HyA.ToString(), "", 30, 0, "hy") }));
        var detail = Items(Soap.Call(S, "GetPLAN_CHANGE_DETAILLst", ("obj_id", p.Obj)), "COST_C_PLAN_CHANGE_DETAILEntity");
        // The account rows carry the version-3 amounts (100 and 50, not 70 and 20), with A's item
        // of 30 between them.
        Assert.Equal(new[] { ("km", "100"), ("hy", "30"), ("km", "50") }, detail.Select(d => (d.Text("PLAN_TYPE"), d.Text("COST_SUM"))));

        var n = U();
        (string, object) D(int item, string display, double old, double now) => ("COST_C_PLAN_CHANGE_DETAILEntity", F(("PLAN_DETAIL_ID", item), ("PAR_ID", p.A), ("PLAN_DETAIL_DISPLAY_ID", display),
            ("PLAN_DETAIL_NAME", "项" + display), ("COST_SUM", old), ("OLD_PLAN_FEE", old), ("NEW_PLAN_FEE", now), ("COST_CHANGE_FEE", now - old), ("PLAN_TYPE", "hy")));
        // The header goes from 30 to 35; the details change by 33 - 30 = 3 and 2 - 0 = 2, which
        // add up to the header's 5.
        Assert.Equal("1", Code(Soap.Call(S, "SavePLAN_CHANGE", ("entity", F(("CHANGE_DISPLAY_ID", "HB" + n), ("OBJ_ID", p.Obj), ("P_PLAN_ID", t.Main.ToString()), ("PLAN_VERSION", "V1"),
            ("OLD_PLAN_FEE", 30), ("NEW_PLAN_FEE", 35), ("OPER_ID", User), ("OPER_TIME", "20260110093000"), ("CHANGE_REASON", "设计变更"))),
            ("lst", new[] { D(t.HyA, p.DA + "-01", 30, 33), D(t.HyB, p.DB + "-01", 0, 2) }))));
        // Read back by display id.
        int change = Int($"select change_id from pro_cost_c_plan_change where change_display_id = 'HB{n}'");
        var one = Soap.Call(S, "GetPLAN_CHANGEByID", ("change_id", change));
        Assert.Equal(("设计变更", "35"), (one.Text("CHANGE_REASON"), one.Text("NEW_PLAN_FEE")));
        // Details come back in the order saved.
        Assert.Equal(new[] { "33", "2" }, Items(one, "COST_C_PLAN_CHANGE_DETAILEntity").Select(d => d.Text("NEW_PLAN_FEE")));

        // Empty strings are passed for filters the test leaves open.
        XElement Find(string oper, string k2, string from, string to) =>
            Soap.Call(S, "GetPLAN_CHANGELstByParam", ("obj_id", p.Obj), ("oper_name", oper), ("k2_flag", k2), ("beginDate", from), ("endDate", to));
        // "pc" is the start of the shared user's login name, and a range of the single day of
        // OPER_TIME finds the change.
        Assert.Equal("HB" + n, Find("pc", "0", "2026-01-10", "2026-01-10").Text("CHANGE_DISPLAY_ID"));
        // A begin date one day later finds nothing.
        Assert.Empty(Items(Find("", "", "2026-01-11", ""), "COST_C_PLAN_CHANGEEntity"));
        // Nothing matches K2 flag "2", because the change was saved as a draft.
        Assert.Empty(Items(Find("", "2", "", ""), "COST_C_PLAN_CHANGEEntity"));
    }

    [Fact]
    public void J66_Target_cost_estimation_bid_winners_and_comparison()
    {
        // The checks and bids below belong to this project.
        var p = Project();
        int k = new Random().Next(1000000, 9000000);   // ASSESS_IDs of this test's checks (RemoveCOST_ASSESSBYPID works on parent ids)
        (string, object) A(int id, int par, string last) => ("COST_ASSESSEntity", F(("ID", 0), ("DELETE_FLAG", "0"), ("OBJ_ID", p.Obj), ("ASSESS_ID", id), ("ASSESS_DISPLAY_ID", "D" + id),
            ("ASSESS_NAME", "检查" + (id - k)), ("ASSESS_PAR_ID", par), ("SCORE", 10), ("OPER_ID", User), ("IS_LAST", last)));
        // A root check (IS_LAST "1") with two children (IS_LAST "2"), saved as a list.
        Assert.Equal("1", Code(Soap.Call(S, "CREATECOST_ASSESSList", ("entity", new[] { A(k + 1, 0, "1"), A(k + 2, k + 1, "2"), A(k + 3, k + 1, "2") }), ("obj_id", p.Obj))));
        // A second root, saved alone as a bare field array through Item2.
        Assert.Equal("1", Code(Soap.Call(S, "CREATECOST_ASSESS", ("entity", (object)A(k + 4, 0, "1").Item2))));
        var assess = Items(Soap.Call(S, "GetAllCOST_ASSESSListByOID", ("obj_id", p.Obj)), "COST_ASSESSEntity");
        // ASSESS_NAME is the ASSESS_ID minus k, so the four checks are named 1 to 4.
        Assert.Equal(new[] { "检查1", "检查2", "检查3", "检查4" }, Sorted(assess.Select(a => a.Text("ASSESS_NAME"))));

        (string, object) B(string name) => ("COST_BIDEntity", F(("BID_ID", 0), ("DELETE_FLAG", "0"), ("OBJ_ID", p.Obj), ("BID_NAME", name), ("BID_DESC", "投标"), ("OPER_ID", User)));
        // Two bidders saved as a list.
        Assert.Equal("1", Code(Soap.Call(S, "CREATECOST_BIDList", ("entity", new[] { B("甲"), B("乙") }))));
        // A third bidder saved alone.
        Assert.Equal("1", Code(Soap.Call(S, "CREATECOST_BID", ("entity", (object)B("丙").Item2))));
        var bids = Items(Soap.Call(S, "GetCOST_BIDListByOID", ("obj_id", p.Obj)), "COST_BIDEntity");
        Assert.Equal(3, bids.Count);
        // The third bidder's key, used for lookup and removal.
        int bid3 = int.Parse(bids.Single(b => b.Text("BID_NAME") == "丙").Text("BID_ID"));
        Assert.Equal("丙", Soap.Call(S, "GetCOST_BIDByID", ("id", bid3)).Text("BID_NAME"));

        // every last-level check (IS_LAST 2) gets a row per bidder
        Assert.Equal("1", Code(Soap.Call(S, "BindCOST_ASSESS_BID", ("obj_id", p.Obj))));
        // 2 last-level checks times 3 bidders gives 6 rows.
        var pairs = Items(Soap.Call(S, "getALLASSESS_BIDListByOID", ("obj_id", p.Obj)), "COST_ASSESS_BIDEntity");
        Assert.Equal(6, pairs.Count);
        // The row key of check 2, which differs from its ASSESS_ID.
        int check = int.Parse(assess.Single(a => a.Text("ASSESS_NAME") == "检查2").Text("ID"));
        // One row per bidder for that check.
        var forCheck = Items(Soap.Call(S, "GetASSESS_BIDListByCheckID", ("check_id", check)), "COST_ASSESS_BIDEntity");
        Assert.Equal(Sorted(new[] { "甲", "乙", "丙" }), Sorted(forCheck.Select(b => b.Text("BID_NAME"))));
        (string, object) Score(XElement e, double s) => ("COST_ASSESS_BIDEntity", F(("ID", e.Text("ID")), ("CHECK_ID", check), ("BID_ID", e.Text("BID_ID")), ("SCORE", s), ("SCORE_DESC", "评" + s), ("STATUS", "1")));
        // Scores two of the three rows.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_ASSESS_BID", ("list", new[] { Score(forCheck[0], 8.5), Score(forCheck[1], 6) }))));
        // The unscored row stays at 0.
        Assert.Equal(new[] { 0m, 6m, 8.5m }, Nums(Values(Soap.Call(S, "GetASSESS_BIDListByCheckID", ("check_id", check)), "SCORE")));

        // Removing a bidder.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_BID", ("ids", bid3.ToString()))));
        // Two bidders are left.
        Assert.Equal(2, Items(Soap.Call(S, "GetCOST_BIDListByOID", ("obj_id", p.Obj)), "COST_BIDEntity").Count);
        int root = int.Parse(assess.Single(a => a.Text("ASSESS_NAME") == "检查1").Text("ID"));
        int other = int.Parse(assess.Single(a => a.Text("ASSESS_NAME") == "检查4").Text("ID"));
        // Takes the root's ASSESS_ID, not its row key, and removes the checks under it.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_ASSESSBYPID", ("ids", (k + 1).ToString()))));
        // Removes the second root by row key.
        Assert.Equal("1", Code(Soap.Call(S, "RemoveCOST_ASSESS", ("ids", other.ToString()))));
        // Only the first root is left.
        Assert.Equal(new[] { root.ToString() }, Items(Soap.Call(S, "GetAllCOST_ASSESSListByOID", ("obj_id", p.Obj)), "COST_ASSESSEntity").Select(a => a.Text("ID")));
    }

    [Fact]
    public void J67_Check_a_contract_for_over_budget_and_build_the_warning()
    {
        // With scale 10000, type 1 holds 60000.
        var p = Planned(10000);
        // Makes cost plans per type.
        Assert.Equal("1", Code(Soap.Call(S, "UpdateCOST_PLANByID_new", ("obj_id", p.Obj), ("oper_id", User))));
        // Allocates the contract plan to type 1.
        int pcpa = PlanAccount(p.Pcp, p.Obj, p.Yt1);
        // Control type 1 on A.
        Id(Soap.Call(S, "UpdateCOST_CONTROL", ("entity", F(("ID", 0), ("OBJ_ID", p.Obj), ("ACCOUNT_ID", p.A), ("CONTROL_ID", 1), ("CONTROL_FLAG", "1"), ("CONTROL_TYPE", "1"), ("OPER_ID", User)))));
        var n = U();
        // A draft contract of 90000 with empty payment and other lists.
        int contract = Id(Soap.Call("CONTRACTService", "UpdateINFO", ("infoEntity", F(("CONTRACT_ID", 0), ("CONTRACT_DISPLAY_ID", "HT-" + n), ("OBJ_ID", p.Obj), ("COMPANY_ID", Base.Value.Company),
            ("CONTRACT_NAME", "合同" + n), ("CONTRACT_TYPE", "1"), ("NO_CONTRACT_FLAG", "0"), ("CONTRACT_SUM", 90000), ("K2_FLAG", "0"), ("OPER_ID", User))), ("pay_planList", F()), ("yzlxh_lst", F())));
        (string, object) Split(double sum) => ("PLANEntity2", F(("GLIDE_NO", 0), ("CONTRACT_ID", contract), ("PRO_PLAN_ID", pcpa), ("CURR_PLAN_SUM", sum), ("SOURCE_FLAG", "0"), ("TYPE", "1"), ("EXCEPT_SUM", 0), ("OPER_ID", User)));
        // A split of 50000 on type 1's allocation.
        Assert.Equal("1", Code(Soap.Call("CONTRACTService", "UpdatePLANByType", ("list", new[] { Split(50000) }))));
        var r = Soap.Call(S, "GetOverMessage", ("obj_id", p.Obj), ("pkid", contract));
        // Within 60000 the check passes with no message.
        Assert.Equal(("1", null), (Code(r), r.Text("resultMsg")));

        // Saving a split of 90000.
        Assert.Equal("1", Code(Soap.Call("CONTRACTService", "UpdatePLANByType", ("list", new[] { Split(90000) }))));
        // The contract's split points at the type 1 allocation.
        Assert.Equal(pcpa.ToString(), Soap.Call(S, "GetCONTRACT_PLAN_ACCOUNTByCID_S", ("contract_id", contract), ("source_flag", "0")).Text("ID"));
        // The check now runs against 90000.
        r = Soap.Call(S, "GetOverMessage", ("obj_id", p.Obj), ("pkid", contract));
        // The names in the warning are read from the tables.
        string plan = (string)Soap.Scalar($"select b.plan_name from pro_contract_plan a join bas_contract_plan b on b.plan_id = a.plan_id where a.pcp_id = {p.Pcp}");
        string obj = (string)Soap.Scalar($"select obj_name from cost_obj where obj_id = {p.Obj}");
        string account = (string)Soap.Scalar($"select account_name from bas_cost_account where account_id = {p.A}");
        // Amounts are in units of 10000: 90000 against 60000 is over by 30000 (3.00), and 30000 /
        // 60000 gives 50.00%, so the warning counts the latest split of 90000, not 50000 + 90000.
        Assert.Equal(("0", $"{Base.Value.CompanyName}--{obj}--{plan}合约规划--{account} - 一期科目,原目标成本6.00万元,已超额3.00万元，超额50.00%"), (Code(r), r.Text("resultMsg")));
    }
}
