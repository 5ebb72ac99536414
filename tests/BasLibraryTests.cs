/*
 * Integration tests that call the BASService web service, plus a few PROService, COSTService and
 * CONTRACTService methods, through Soap.Call, then check both the XML reply and the stored rows
 * with direct SQL through Soap.Scalar and Soap.Rows. Each test takes a fresh suffix from U() and
 * numeric keys from R(), so its codes, names and library ids don't collide with rows left in the
 * shared tables by other tests or earlier runs. NewUser, NewAccount and NewObj create the rows a
 * test needs first. The lazily made Oper user supplies an OPER_ID wherever a list joins operator
 * names. Removals are checked as delete_flag 1 on a row that still exists.
 */
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

/// <summary>BASService jobs J15-J29: cost-account and planning libraries, dictionaries, suppliers, banks, fund accounts, version check, logs.</summary>
public class BasLibraryTests
{
    const string Bas = "BASService";
    /// <summary>
    /// The first ten hex digits of a new GUID. Appended to every code and name, it keeps this
    /// test's rows apart from everything else in tables that are never emptied between runs.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];
    /// <summary>
    /// A random key from 100000 up to but not including 2000000000. It is used where a test needs a
    /// number no other row is likely to hold: a library MAIN_ID, a contract or object id, or the
    /// numeric stem of contract-plan codes.
    /// </summary>
    static int R() => Random.Shared.Next(100000, 2000000000);
    /// <summary>
    /// Only gathers tuple arguments into an array, so an entity can be written as a flat list of
    /// (field, value) pairs and passed to Soap.Call as one parameter value.
    /// </summary>
    static (string, object)[] F(params (string, object)[] f) => f;
    /// <summary>
    /// Every descendant element with this name in the service namespace, at any depth of the reply,
    /// in document order. The order asserts below rely on that order.
    /// </summary>
    static List<XElement> Items(XElement r, string name) => r.Descendants(Soap.Ns + name).ToList();
    /// <summary>
    /// The one item whose child field has the text value.ToString(). Single throws when there is no
    /// match or more than one, so a duplicated row also fails the test. For example, Item(list,
    /// "COST_ACCOUNTEntity", "ACCOUNT_DISPLAY_ID", "J15" + s + "01") picks out child a.
    /// </summary>
    static XElement Item(XElement r, string name, string field, object value) =>
        Items(r, name).Single(e => e.Element(Soap.Ns + field)?.Value == value.ToString());
    /// <summary>
    /// Asserts resultCode "1" before parsing resultData, so a refused save fails here and shows the
    /// code, not a parse error. For Update calls, resultData is the id of the row inserted (id 0
    /// sent) or updated.
    /// </summary>
    static int Id(XElement r) { Assert.Equal("1", r.Text("resultCode")); return int.Parse(r.Text("resultData")); }
    /// <summary>
    /// First column of the first row of a direct SQL query. The asserts below expect delete_flag
    /// and other numeric columns as decimal (1m) and count(*) as long (2L), so they compare against
    /// those types.
    /// </summary>
    static object Col(string sql) => Soap.Scalar(sql);

    /// <summary>A user made through UpdateUSER: the converters read OPER_NAME from BAS_USER by OPER_ID.</summary>
    static (int id, string login) NewUser()
    {
        string s = U();
        // The user row names a company, so a fresh one is made first with the same suffix.
        int co = Id(Soap.Call(Bas, "UpdateCOMPANY", ("entity", F(("COMPANY_ID", 0), ("COMPANY_NAME", "公司" + s), ("PARENT_ID", -1), ("DEPT_FLAG", "0"), ("COMPANY_DISPLAY_ID", "C" + s)))));
        int id = Id(Soap.Call(Bas, "UpdateUSER", ("entity", F(("USER_ID", 0), ("USER_NAME", "u" + s), ("LOGIN_NAME", "login " + s),
            ("COMPANY_ID", co), ("DEPT_ID", 0), ("OPER_ID", 0), ("PASSWORD", "x")))));
        // The login name is returned because the lists show it, not USER_NAME, as OPER_NAME (see
        // J16, J17 and J18).
        return (id, "login " + s);
    }

    /// <summary>A real user for OPER_ID wherever the lists read OPER_NAME through it.</summary>
    static readonly Lazy<int> Oper = new(() => NewUser().id);

    /// <summary>
    /// Saves a standard cost account with ACCOUNT_ID 0, which inserts it, and returns the new id.
    /// par -1 makes a top-level account, which ExportAccount reports with parent "-1". main places
    /// the account in one library, which the by-main list, the export and the import work on.
    /// </summary>
    static int NewAccount(string display, string name, int par, int main) =>
        Id(Soap.Call(Bas, "UpdateCOST_ACCOUNT", ("entity", F(("ACCOUNT_ID", 0), ("ACCOUNT_DISPLAY_ID", display), ("ACCOUNT_NAME", name),
            ("ACCOUNT_PAR_ID", par), ("OPER_ID", Oper.Value), ("OPER_TIME", "20261210"), ("MAIN_ID", main)))));

    [Fact]
    public void J15_Maintain_standard_cost_account_library()
    {
        // A random MAIN_ID gives this test a library of its own, so the by-main list below holds
        // exactly its three accounts.
        string s = U(); int main = R();
        int root = NewAccount("J15" + s, "root " + s, -1, main);
        // Both children are sent in one CreateCOST_ACCOUNT call as a list whose items are tagged
        // COST_ACCOUNTEntity. Each child names the root's id as its parent and the same MAIN_ID.
        var children = new[] { ("J15" + s + "01", "child a"), ("J15" + s + "02", "child b") }
            .Select(c => ("COST_ACCOUNTEntity", (object)F(("ACCOUNT_DISPLAY_ID", c.Item1), ("ACCOUNT_NAME", c.Item2), ("ACCOUNT_PAR_ID", root), ("MAIN_ID", main)))).ToArray();
        Assert.Equal("1", Soap.Call(Bas, "CreateCOST_ACCOUNT", ("cost_accountList", children)).Text("resultCode"));

        var list = Soap.Call(Bas, "GetAllCOST_ACCOUNTListByMain_ID", ("main_id", main));
        // The assert also fixes the order of the reply: the root code first, then children 01 and
        // 02.
        Assert.Equal(new[] { "J15" + s, "J15" + s + "01", "J15" + s + "02" }, Items(list, "COST_ACCOUNTEntity").Select(e => e.Text("ACCOUNT_DISPLAY_ID")));
        int childA = int.Parse(Item(list, "COST_ACCOUNTEntity", "ACCOUNT_DISPLAY_ID", "J15" + s + "01").Text("ACCOUNT_ID"));
        Assert.Equal("root " + s, Soap.Call(Bas, "GetCOST_ACCOUNTByID", ("account_id", root)).Text("ACCOUNT_NAME"));
        // The unfiltered list holds the accounts of every library, so the test only checks that
        // child b appears there exactly once.
        Assert.Single(Items(Soap.Call(Bas, "GetAllCOST_ACCOUNTList"), "COST_ACCOUNTEntity"), e => e.Text("ACCOUNT_DISPLAY_ID") == "J15" + s + "02");
        Assert.Equal("1", Soap.Call(Bas, "GetAllCOST_ACCOUNT_MAINList").Text("resultCode"));

        // The export takes main_id as text and gives each account's parent as a display code, not
        // an id. Child 01's ACCOUNT_PAR_ID is therefore the root's code.
        var export = Soap.Call(Bas, "ExportAccount", ("main_id", main.ToString()));
        Assert.Equal("J15" + s, Item(export, "IMPORTACCOUNTEntity", "ACCOUNT_DISPLAY_ID", "J15" + s + "01").Text("ACCOUNT_PAR_ID"));
        Assert.Equal("-1", Item(export, "IMPORTACCOUNTEntity", "ACCOUNT_DISPLAY_ID", "J15" + s).Text("ACCOUNT_PAR_ID"));

        // Saving with an existing ACCOUNT_ID updates that row in place and returns the same id as
        // resultData.
        Assert.Equal(childA.ToString(), Soap.Call(Bas, "UpdateCOST_ACCOUNT", ("entity", F(("ACCOUNT_ID", childA), ("ACCOUNT_DISPLAY_ID", "J15" + s + "01"),
            ("ACCOUNT_NAME", "renamed"), ("ACCOUNT_PAR_ID", root), ("MAIN_ID", main)))).Text("resultData"));
        Assert.Equal("renamed", Col($"select account_name from bas_cost_account where account_id = {childA}"));

        // Remove takes a comma-separated id string, here a single id.
        Assert.Equal("1", Soap.Call(Bas, "RemoveCOST_ACCOUNT", ("account_ids", childA.ToString())).Text("resultCode"));
        // The row is kept and only marked with delete_flag 1.
        Assert.Equal(1m, Col($"select delete_flag from bas_cost_account where account_id = {childA}"));
        // The marked child drops out of the library listing, leaving the root and child b: 3 - 1 =
        // 2.
        Assert.Equal(2, Items(Soap.Call(Bas, "GetAllCOST_ACCOUNTListByMain_ID", ("main_id", main)), "COST_ACCOUNTEntity").Count);
    }

    [Fact]
    public void J15_Account_codes_are_unique_used_accounts_stay_and_import_checks_rows_then_replaces_the_library()
    {
        string s = U(); int main = R();
        int old = NewAccount("J15o" + s, "old", -1, main);
        // A second account in the same library with an existing display code is refused with code
        // 0 and a fixed message, and nothing is inserted.
        var dup = Soap.Call(Bas, "UpdateCOST_ACCOUNT", ("entity", F(("ACCOUNT_ID", 0), ("ACCOUNT_DISPLAY_ID", "J15o" + s), ("ACCOUNT_NAME", "dup"), ("MAIN_ID", main))));
        Assert.Equal(("0", "科目编码已存在。"), (dup.Text("resultCode"), dup.Text("resultMsg")));
        int used = NewAccount("J15u" + s, "used", -1, main);
        foreach (var d in new[] { "Pa", "Pb" })   // the project takes every planning item of the account
            Id(Soap.Call(Bas, "UpdatePLAN", ("entity", F(("PLAN_ID", 0), ("PLAN_DISPLAY_ID", d + s), ("PLAN_NAME", d), ("ACCOUNT_ID", used), ("OPER_ID", Oper.Value)))));
        // Attaching the account to an approved project (k2 "2") through PROService copies both of
        // its planning items into pro_cost_plan. That is what makes the account count as
        // referenced below.
        Id(Soap.Call("PROService", "UpdateCOST_ACCOUNT", ("entity", F(("ID", 0), ("OBJ_ID", NewObj(s, 1, "", "2")), ("ACCOUNT_ID", used), ("OPER_ID", Oper.Value), ("OPER_TIME", "20261210")))));
        Assert.Equal(2L, Col($"select count(*) from pro_cost_plan where account_id = {used} and delete_flag = 0"));
        // A referenced account can't be removed: code 0, a fixed message, and delete_flag stays 0.
        var refused = Soap.Call(Bas, "RemoveCOST_ACCOUNT", ("account_ids", used.ToString()));
        Assert.Equal(("0", "标准科目已被引用，不能删除。"), (refused.Text("resultCode"), refused.Text("resultMsg")));
        Assert.Equal(0m, Col($"select delete_flag from bas_cost_account where account_id = {used}"));
        // A free id and the used id go in one call. The call still reports success, but the used
        // account remains live, so the referenced id is left out instead of failing the whole
        // batch.
        Assert.Equal("1", Soap.Call(Bas, "RemoveCOST_ACCOUNT", ("account_ids", NewAccount("J15f" + s, "free", -1, main) + "," + used)).Text("resultCode"));
        Assert.Equal(0m, Col($"select delete_flag from bas_cost_account where account_id = {used}"));

        (string, object) Row(string d, string name, string par, string plan = "", string flag = "", string type = "") =>
            ("IMPORTACCOUNTEntity", F(("ACCOUNT_DISPLAY_ID", d), ("ACCOUNT_NAME", name), ("ACCOUNT_PAR_ID", par), ("PLAN_FLAG", plan),
                ("CONTROL_FLAG", flag), ("CONTROL_TYPE", type), ("MAIN_ID", main.ToString())));
        // Message row numbers start at 2 for the first list item, so a blank name in the second
        // item is reported as row 3. The whole import is refused.
        var bad = Soap.Call(Bas, "ImportAccount", ("list", new[] { Row("J15r" + s, "root", "-1"), Row("J15r" + s + "01", "", "J15r" + s) }));
        Assert.Equal(("0", "第3行，标准科目名称为空。"), (bad.Text("resultCode"), bad.Text("resultMsg")));
        // A CONTROL_FLAG that isn't a positive integer also refuses the import. The only item is
        // reported as row 2.
        bad = Soap.Call(Bas, "ImportAccount", ("list", new[] { Row("J15r" + s, "root", "-1", flag: "x") }));
        Assert.Equal("第2行，是否控制请输入正整数。", bad.Text("resultMsg"));
        // Neither failed import touched the library: the account made before them is still live.
        Assert.Equal(0m, Col($"select delete_flag from bas_cost_account where account_id = {old}"));

        // A valid import replaces this MAIN_ID's whole library. Parents are given by display code
        // and resolved to the new ids. A PLAN_FLAG 1 row becomes a planning item, not an account.
        // A row with control flag and type also gets a control-account row. An existing,
        // referenced code (J15u) is kept as it is.
        Soap.Call(Bas, "ImportAccount", ("list", new[] { Row("J15r" + s, "root", "-1", flag: "1", type: "2"), Row("J15r" + s + "01", "child", "J15r" + s),
            Row("J15p" + s, "plan", "J15r" + s + "01", plan: "1"), Row("J15u" + s, "used", "-1") }));
        // Ordered by display code (column 2). J15p is missing from the accounts because the import
        // made it a plan.
        var rows = Soap.Rows($"select account_id, account_display_id, account_par_id from bas_cost_account where main_id = {main} and delete_flag = 0 order by 2");
        Assert.Equal(new[] { "J15r" + s, "J15r" + s + "01", "J15u" + s }, rows.Select(r => (string)r["ACCOUNT_DISPLAY_ID"]));
        // The child's ACCOUNT_PAR_ID holds the root's new ACCOUNT_ID, not the code given in the
        // import.
        Assert.Equal(rows[0]["ACCOUNT_ID"], rows[1]["ACCOUNT_PAR_ID"]);
        Assert.Equal(used, Convert.ToInt32(rows[2]["ACCOUNT_ID"]));   // a used account comes back once, as itself
        // The unreferenced account from before the import is now marked deleted.
        Assert.Equal(1m, Col($"select delete_flag from bas_cost_account where account_id = {old}"));
        // The plan hangs under the account named by its parent code, which is child 01.
        var plan = Soap.Rows($"select plan_id, account_id from bas_plan where plan_display_id = 'J15p{s}' and delete_flag = 0").Single();
        Assert.Equal(rows[1]["ACCOUNT_ID"], plan["ACCOUNT_ID"]);
        Assert.Equal("1", Soap.Call(Bas, "RemovePLAN", ("plan_ids", plan["PLAN_ID"].ToString())).Text("resultCode"));   // its OPER_ID 1 may name no user
        // The root row's CONTROL_FLAG "1" and CONTROL_TYPE "2" from the import are stored as text
        // in a single live control row.
        var control = Soap.Rows($"select control_id, control_flag, control_type from bas_control_account where account_id = {rows[0]["ACCOUNT_ID"]} and delete_flag = 0").Single();
        Assert.Equal(("1", "2"), ((string)control["CONTROL_FLAG"], (string)control["CONTROL_TYPE"]));
        Soap.Call(Bas, "RemoveCONTROL_ACCOUNT", ("control_ids", control["CONTROL_ID"].ToString()));   // same
    }

    [Fact]
    public void J16_Maintain_control_accounts()
    {
        // A fresh user, so OPER_NAME can be compared with its own login.
        var (user, login) = NewUser();
        string s = U(); int main = R();
        int a1 = NewAccount("J16" + s + "1", "acc one", -1, main), a2 = NewAccount("J16" + s + "2", "acc two", -1, main);
        // Saves a control row for an account: CONTROL_ID 0 inserts, an existing id updates, and
        // the id is returned. Putting the account id in the display code makes each code unique.
        int Control(int id, int account, string type) => Id(Soap.Call(Bas, "UpdateCONTROL_ACCOUNT", ("entity", F(("CONTROL_ID", id), ("ACCOUNT_ID", account),
            ("CONTROL_FLAG", "1"), ("CONTROL_TYPE", type), ("OPER_ID", user), ("OPER_TIME", "20261210"), ("CONTROL_DISPLAY_ID", "C" + s + account)))));
        int c1 = Control(0, a1, "1"), c2 = Control(0, a2, "2");

        var all = Soap.Call(Bas, "GetAllCONTROL_ACCOUNTList");
        // The list shows the operator's login as OPER_NAME.
        Assert.Equal(login, Item(all, "CONTROL_ACCOUNTEntity", "CONTROL_ID", c1).Text("OPER_NAME"));
        Assert.Equal(a2.ToString(), Item(all, "CONTROL_ACCOUNTEntity", "CONTROL_ID", c2).Text("ACCOUNT_ID"));
        Assert.Equal("2", Soap.Call(Bas, "GetCONTROL_ACCOUNTByID", ("control_id", c2)).Text("CONTROL_TYPE"));

        // GetAllAccountByMID lists each account of the library together with its control row.
        // Sorted by account code, the control codes follow a1 and then a2.
        var byMain = Soap.Call(Bas, "GetAllAccountByMID", ("main_id", main.ToString()));
        Assert.Equal(new[] { "C" + s + a1, "C" + s + a2 }, Items(byMain, "ACCOUNTEntity").OrderBy(e => e.Text("ACCOUNT_DISPLAY_ID")).Select(e => e.Text("CONTROL_DISPLAY_ID")));
        // GetAllAccount and GetAccountByID also return the joined control fields, such as
        // CONTROL_ID, with each account.
        Assert.Equal("acc two", Item(Soap.Call(Bas, "GetAllAccount"), "ACCOUNTEntity", "CONTROL_ID", c2).Text("ACCOUNT_NAME"));
        Assert.Equal(c1.ToString(), Soap.Call(Bas, "GetAccountByID", ("account_id", a1)).Text("CONTROL_ID"));

        // Resaving c1 keeps its id and changes its type from 1 to 3.
        Assert.Equal(c1, Control(c1, a1, "3"));
        Assert.Equal("3", Col($"select control_type from bas_control_account where control_id = {c1}"));
        // Removing c2 only marks it deleted, as checked next.
        Assert.Equal("1", Soap.Call(Bas, "RemoveCONTROL_ACCOUNT", ("control_ids", c2.ToString())).Text("resultCode"));
        Assert.Equal(1m, Col($"select delete_flag from bas_control_account where control_id = {c2}"));
        // an account without a live control row is listed with control id 0
        Assert.Equal("0", Item(Soap.Call(Bas, "GetAllAccountByMID", ("main_id", main.ToString())), "ACCOUNTEntity", "ACCOUNT_ID", a2).Text("CONTROL_ID"));
    }

    [Fact]
    public void J17_Maintain_property_types_and_their_account_mapping()
    {
        var (user, login) = NewUser();
        string s = U();
        // Saves a property type and returns its id: id 0 inserts, an existing id updates.
        int Yt(int id, string d, string name) => Id(Soap.Call(Bas, "UpdateYT", ("entity", F(("YT_ID", id), ("YT_DISPLAY_ID", d), ("YT_NAME", name), ("OPER_ID", user), ("OPER_TIME", "20261210")))));
        int y1 = Yt(0, "Y1" + s, "住宅" + s), y2 = Yt(0, "Y2" + s, "商业" + s);
        // The list shows the saving user's login as OPER_NAME.
        Assert.Equal(login, Item(Soap.Call(Bas, "GetAllYTList"), "YTEntity", "YT_ID", y2).Text("OPER_NAME"));
        Assert.Equal("Y1" + s, Soap.Call(Bas, "GetYTByID", ("yt_id", y1)).Text("YT_DISPLAY_ID"));
        // An update by id returns the same id and renames the type.
        Assert.Equal(y1, Yt(y1, "Y1" + s, "高层住宅"));
        Assert.Equal("高层住宅", Col($"select yt_name from bas_yt where yt_id = {y1}"));
        // Removal marks y2 with delete_flag 1.
        Assert.Equal("1", Soap.Call(Bas, "RemoveYT", ("yt_ids", y2.ToString())).Text("resultCode"));
        Assert.Equal(1m, Col($"select delete_flag from bas_yt where yt_id = {y2}"));

        // the account mapping of a project comes from the target-cost import (PROService), then is apportioned here
        int main = R(), account = NewAccount("J17" + s, "acc", -1, main), other = NewAccount("J17" + s + "x", "acc x", -1, main);
        int obj = NewObj(s, 1, "", "2");   // an approved project
        (string, object) YtAcc(string d, double sum) => ("YT_ACCOUNTEntity", F(("DELETE_FLAG", "0"), ("YT_DISPLAY_ID", d), ("YT_NAME", d), ("ACCOUNT_ID", account),
            ("OPER_ID", user), ("OBJ_ID", obj), ("COST_SUM", sum), ("CHANGE_SUM", 0)));
        // One target-detail row per account code, with the split by property type nested in
        // YT_ACCOUNTLst. The split rows name property types by display code. Their 60 and 40 parts
        // of the 100 are stored in bas_yt_account for this object and account.
        Assert.Equal("1", Soap.Call("PROService", "ImportCOST_TARGET_YT", ("entity", F(("OBJ_ID", obj), ("VERSION_TYPE", "1"), ("OPER_ID", user),
            ("list", new[] { ("TARGET_DETAIL", (object)F(("ACCOUNT_DISPLAY_ID", "J17" + s), ("COST_SUM", 100), ("CHANGE_SUM", 0),
                ("YT_ACCOUNTLst", new[] { YtAcc("Y1" + s, 60), YtAcc("Y2" + s, 40) }))) })))).Text("resultCode"));

        var byObj = Soap.Call(Bas, "GetYT_ACCOUNTListByOID", ("obj_id", obj));
        // Each split row keeps its own COST_SUM. Ordered by code, Y1 then Y2 reads 60 and 40.
        Assert.Equal(new[] { "60", "40" }, Items(byObj, "YT_ACCOUNTEntity").OrderBy(e => e.Text("YT_DISPLAY_ID")).Select(e => e.Text("COST_SUM")));
        // The account-filtered queries find both rows. The _new variant, filtered by a plan detail
        // name, is only checked for success.
        Assert.Equal(2, Items(Soap.Call(Bas, "GetYT_ACCOUNTListByAccountID", ("obj_id", obj), ("account_id", account)), "YT_ACCOUNTEntity").Count);
        Assert.Equal(2, Items(Soap.Call(Bas, "GetYT_ACCOUNTListByAID", ("obj_id", obj), ("account_id", account), ("glide_no", "")), "YT_ACCOUNTEntity").Count);
        Assert.Equal("1", Soap.Call(Bas, "GetYT_ACCOUNTListByAccountID_new", ("obj_id", obj), ("account_id", account), ("plan_detail_name", "x")).Text("resultCode"));

        // YT_ID here is the id of a bas_yt_account row, and UpdateYT_ACCOUNT uses it as the key
        // below.
        int yt1 = int.Parse(Item(byObj, "YT_ACCOUNTEntity", "YT_DISPLAY_ID", "Y1" + s).Text("YT_ID")), yt2 = int.Parse(Item(byObj, "YT_ACCOUNTEntity", "YT_DISPLAY_ID", "Y2" + s).Text("YT_ID"));
        // same account: the apportioned sum is set; another account: a copy of the row is made for it
        Assert.Equal("1", Soap.Call(Bas, "UpdateYT_ACCOUNT", ("lst", new[] {
            ("YT_ACCOUNTEntity", (object)F(("YT_ID", yt1), ("ACCOUNT_ID", account), ("OBJ_ID", obj), ("COST_SUM", 0), ("CHANGE_SUM", 0), ("APPORTION_SUM", 33), ("PAR_ID", 0), ("OPER_ID", user))),
            ("YT_ACCOUNTEntity", F(("YT_ID", yt2), ("ACCOUNT_ID", other), ("OBJ_ID", obj), ("COST_SUM", 0), ("CHANGE_SUM", 0), ("APPORTION_SUM", 44), ("PAR_ID", 0), ("OPER_ID", user))) })).Text("resultCode"));
        // Row yt1 names its own account, so only its APPORTION_SUM changed, to 33.
        Assert.Equal(33m, Col($"select apportion_sum from bas_yt_account where yt_id = {yt1}"));
        // Row yt2 names a different account. A new row for that account appears, copying yt2's
        // code and COST_SUM 40 and taking the sent APPORTION_SUM 44. The COST_SUM 0 in the request
        // is not applied.
        var copy = Soap.Rows($"select yt_display_id, cost_sum, apportion_sum from bas_yt_account where obj_id = {obj} and account_id = {other}").Single();
        Assert.Equal(("Y2" + s, 40m, 44m), ((string)copy["YT_DISPLAY_ID"], (decimal)copy["COST_SUM"], (decimal)copy["APPORTION_SUM"]));
    }

    [Fact]
    public void J17_Property_type_codes_are_unique()
    {
        string s = U();
        var e = F(("YT_ID", 0), ("YT_DISPLAY_ID", "Yd" + s), ("YT_NAME", "n"), ("OPER_ID", Oper.Value));
        // The same entity with id 0 is sent twice. The first call inserts it.
        Id(Soap.Call(Bas, "UpdateYT", ("entity", e)));
        // The second call repeats YT_DISPLAY_ID and is refused with code 0 and a fixed message.
        var dup = Soap.Call(Bas, "UpdateYT", ("entity", e));
        Assert.Equal(("0", "业态编号已存在。"), (dup.Text("resultCode"), dup.Text("resultMsg")));
    }

    [Fact]
    public void J18_Maintain_standard_planning_items()
    {
        var (user, login) = NewUser();
        string s = U();
        // An account in a random library for the plans to hang under.
        int account = NewAccount("J18" + s, "acc", -1, R());
        // Saves a standard planning item under the account: id 0 inserts, an existing id updates.
        int Plan(int id, string d, string name) => Id(Soap.Call(Bas, "UpdatePLAN", ("entity", F(("PLAN_ID", id), ("PLAN_DISPLAY_ID", d), ("PLAN_NAME", name),
            ("ACCOUNT_ID", account), ("OPER_ID", user), ("OPER_TIME", "20261210")))));
        int p1 = Plan(0, "P1" + s, "plan one"), p2 = Plan(0, "P2" + s, "plan two");
        // GetPLANByAID lists the account's plans in code order, each with the operator's login as
        // OPER_NAME.
        var byAccount = Soap.Call(Bas, "GetPLANByAID", ("account_id", account));
        Assert.Equal(new[] { "P1" + s, "P2" + s }, Items(byAccount, "PLANEntity").Select(e => e.Text("PLAN_DISPLAY_ID")));
        Assert.Equal(login, Item(byAccount, "PLANEntity", "PLAN_ID", p2).Text("OPER_NAME"));
        Assert.Equal("plan one", Soap.Call(Bas, "GetPLANByID", ("plan_id", p1)).Text("PLAN_NAME"));
        Assert.Equal(p1, Plan(p1, "P1" + s, "plan one b"));
        Assert.Equal("plan one b", Col($"select plan_name from bas_plan where plan_id = {p1}"));
        Assert.Equal("1", Soap.Call(Bas, "RemovePLAN", ("plan_ids", p2.ToString())).Text("resultCode"));
        Assert.Equal(1m, Col($"select delete_flag from bas_plan where plan_id = {p2}"));

        // Contract plans are a separate library from the account's planning items. They are saved
        // through UpdateCONTRACT_PLAN without an account.
        int Cp(int id, string d, string name) => Id(Soap.Call(Bas, "UpdateCONTRACT_PLAN", ("entity", F(("PLAN_ID", id), ("PLAN_NAME", name), ("PLAN_DISPLAY_ID", d),
            ("OPER_ID", user), ("OPER_TIME", "20261210")))));
        string cp = R().ToString();   // contract-plan codes are numbers (MergeCONTRACT_PLAN numbers the next one max + 1)
        // Codes are the random number followed by one digit: with cp "523311", the codes are
        // "5233111" and "5233112".
        int c1 = Cp(0, cp + "1", "合约 " + s + " a"), c2 = Cp(0, cp + "2", "合约 " + s + " b");
        Assert.Equal(cp + "2", Item(Soap.Call(Bas, "GetCONTRACT_PLANList"), "CONTRACT_PLANEntity", "PLAN_ID", c2).Text("PLAN_DISPLAY_ID"));
        // The by-params search finds both plans from their shared name prefix, so it matches part
        // of the name.
        Assert.Equal(2, Items(Soap.Call(Bas, "GetCONTRACT_PLANListByParams", ("plan_name", "合约 " + s)), "CONTRACT_PLANEntity").Count);
        Assert.Equal(c1.ToString(), Soap.Call(Bas, "GetCONTRACT_PLANListByNAME", ("name", "合约 " + s + " a")).Text("PLAN_ID"));
        Assert.Equal(cp + "1", Soap.Call(Bas, "GetCONTRACT_PLANByID", ("plan_id", c1)).Text("PLAN_DISPLAY_ID"));
        // Resaving c2 by id keeps the id and renames the plan.
        Assert.Equal(c2, Cp(c2, cp + "2", "renamed"));
        Assert.Equal("renamed", Col($"select plan_name from bas_contract_plan where plan_id = {c2}"));
        // RemoveCONTRACT_PLAN takes a single plan_id, unlike the other removes in these tests,
        // which take comma-separated lists.
        Assert.Equal("1", Soap.Call(Bas, "RemoveCONTRACT_PLAN", ("plan_id", c2)).Text("resultCode"));
        Assert.Equal(1m, Col($"select delete_flag from bas_contract_plan where plan_id = {c2}"));
    }

    [Fact]
    public void J18_Plan_codes_are_unique_used_plans_stay_and_import_replaces_the_contract_plan_library()
    {
        string s = U();
        // The same entity, with one fixed numeric code, is used for both saves below.
        var e = F(("PLAN_ID", 0), ("PLAN_NAME", "n"), ("PLAN_DISPLAY_ID", R().ToString()), ("OPER_ID", Oper.Value));
        int old = Id(Soap.Call(Bas, "UpdateCONTRACT_PLAN", ("entity", e)));
        var dup = Soap.Call(Bas, "UpdateCONTRACT_PLAN", ("entity", e));
        // The repeated code is refused with code 0 and a fixed message.
        Assert.Equal(("0", "合约规划编码已存在。"), (dup.Text("resultCode"), dup.Text("resultMsg")));

        int account = NewAccount("J18u" + s, "acc", -1, R());
        int used = Id(Soap.Call(Bas, "UpdatePLAN", ("entity", F(("PLAN_ID", 0), ("PLAN_DISPLAY_ID", "Pu" + s), ("PLAN_NAME", "used"), ("ACCOUNT_ID", account), ("OPER_ID", Oper.Value)))));
        // A PROService cost plan that names the plan makes it referenced. Its OBJ_ID is just a
        // random number.
        Id(Soap.Call("PROService", "UpdateCOST_PLAN", ("entity", F(("GLIDE_NO", 0), ("OBJ_ID", R()), ("ACCOUNT_ID", account), ("PLAN_ID", used), ("PLAN_SUM", 10), ("K2_FLAG", "0"), ("OPER_ID", Oper.Value)))));
        // A referenced plan can't be removed: code 0, a fixed message, and delete_flag stays 0.
        var refused = Soap.Call(Bas, "RemovePLAN", ("plan_ids", used.ToString()));
        Assert.Equal(("0", "合约规划已被引用，不能删除"), (refused.Text("resultCode"), refused.Text("resultMsg")));
        Assert.Equal(0m, Col($"select delete_flag from bas_plan where plan_id = {used}"));
        int free = Id(Soap.Call(Bas, "UpdatePLAN", ("entity", F(("PLAN_ID", 0), ("PLAN_DISPLAY_ID", "Pf" + s), ("PLAN_NAME", "free"), ("ACCOUNT_ID", account), ("OPER_ID", Oper.Value)))));
        // As with accounts, a mixed remove reports success, while the referenced plan stays live.
        Assert.Equal("1", Soap.Call(Bas, "RemovePLAN", ("plan_ids", free + "," + used)).Text("resultCode"));
        Assert.Equal(0m, Col($"select delete_flag from bas_plan where plan_id = {used}"));

        string cp = R().ToString();
        // Importing two contract plans replaces the contract-plan library. It succeeds with a
        // fixed message, and afterwards the earlier plan old is marked deleted.
        var r = Soap.Call(Bas, "ImportCONTRACT_PLAN", ("list", new[] { cp + "1", cp + "2" }.Select(d => ("CONTRACT_PLANEntity", (object)F(("PLAN_NAME", d + " name"), ("PLAN_DISPLAY_ID", d), ("OPER_ID", Oper.Value)))).ToArray()));
        Assert.Equal(("1", "导入成功"), (r.Text("resultCode"), r.Text("resultMsg")));
        // LIKE '{cp}_' matches the stem followed by exactly one character, which selects just the
        // two imported codes.
        Assert.Equal(new[] { cp + "1", cp + "2" }, Soap.Rows($"select plan_display_id from bas_contract_plan where plan_display_id like '{cp}_' and delete_flag = 0 order by 1").Select(x => x["PLAN_DISPLAY_ID"]));
        Assert.Equal(1m, Col($"select delete_flag from bas_contract_plan where plan_id = {old}"));
    }

    [Fact]
    public void J19_Maintain_generic_contract_planning_templates_and_contract_types()
    {
        var (user, login) = NewUser();
        string s = U();
        int std = NewAccount("J19" + s, "std " + s, -1, 1);   // templates hang under the standard accounts of library 1
        (string, object) Row(string d, string name, string type) => ("COST_CONTRACT_PLANEntity", F(("PLAN_DETAIL_DISPLAY_ID", d), ("PLAN_DETAIL_NAME", name),
            ("CONTRACT_TYPE", type), ("APPORTION_TYPE", "1"), ("TYPE", "1"), ("PRICE_PERCENT", "50"), ("OPER_ID", user)));
        // The template import has one row whose code equals the standard account's code, and two
        // leaves coded with -01 and -02 after it, each with its own contract type. The first row
        // is matched to the standard account rather than stored as a leaf.
        var imp = Soap.Call(Bas, "ImportCOST_CONTRACT_PLAN", ("model", F(("PLAN_TYPE", "1"), ("PLAN_NAME", "tpl " + s), ("OPER_ID", user),
            ("COST_CONTRACT_PLANLst", new[] { Row("J19" + s, "std", ""), Row("J19" + s + "-01", "leaf one", "T1" + s), Row("J19" + s + "-02", "leaf two", "T2" + s) }))));
        Assert.Equal(("1", "导入成功"), (imp.Text("resultCode"), imp.Text("resultMsg")));

        // The list is filtered by name, status "0" and type "1". PLAN_TYPE and STATUE come back as
        // display labels, not codes, and OPER_NAME is the user's login.
        var main = Item(Soap.Call(Bas, "GetCOST_CONTRACT_PLAN_MAIN", ("name", "tpl " + s), ("status", "0"), ("type", "1")), "COST_CONTRACT_PLAN_MAINEntity", "PLAN_NAME", "tpl " + s);
        Assert.Equal(("运营类", "启用", login), (main.Text("PLAN_TYPE"), main.Text("STATUE"), main.Text("OPER_NAME")));
        int plan = int.Parse(main.Text("PLAN_ID"));
        // The version number is built from the template's id: a template with id 42 reads "V42.0".
        Assert.Equal("V" + plan + ".0", Soap.Call(Bas, "GetCOST_CONTRACT_PLAN_MAINByID", ("plan_id", plan)).Text("VERSION_NO"));
        // The detail list mixes the template's own leaves, those whose PLAN_ID is this template,
        // with the standard accounts they hang under.
        var details = Items(Soap.Call(Bas, "GetCOST_CONTRACT_PLANByPID", ("plan_id", plan)), "COST_CONTRACT_PLANEntity");
        var leaves = details.Where(e => e.Text("PLAN_ID") == plan.ToString()).OrderBy(e => e.Text("PLAN_DETAIL_DISPLAY_ID")).ToList();
        Assert.Equal(new[] { "leaf one", "leaf two" }, leaves.Select(e => e.Text("PLAN_DETAIL_NAME")));
        // Each leaf's PAR_ID is the ACCOUNT_ID of the standard account whose code was given in the
        // first row.
        Assert.All(leaves, e => Assert.Equal(std.ToString(), e.Text("PAR_ID")));
        Assert.Contains(details, e => e.Text("PLAN_DETAIL_ID") == std.ToString());

        // a project takes the template (PROService), then its contract types are read back here
        int obj = R(), d1 = int.Parse(leaves[0].Text("PLAN_DETAIL_ID")), d2 = int.Parse(leaves[1].Text("PLAN_DETAIL_ID"));
        // Both leaves are tied to a random object id through PROService. The reads below find the
        // template through these rows.
        Assert.Equal("1", Soap.Call("PROService", "InsertCOST_CONTRACT_PLAN", ("lst", new[] { d1, d2 }.Select(d => ("COST_CONTRACT_PLANEntity",
            (object)F(("OBJ_ID", obj), ("PLAN_DETAIL_ID", d), ("PAR_ID", std), ("PLAN_FEE", 100), ("OPER_ID", user)))).ToArray())).Text("resultCode"));
        // Every template header found for the object is this template.
        Assert.All(Items(Soap.Call(Bas, "GetCOST_CONTRACT_PLAN_MAINByOID", ("obj_id", obj)), "COST_CONTRACT_PLAN_MAINEntity"), e => Assert.Equal(plan.ToString(), e.Text("PLAN_ID")));
        Assert.Equal("T1" + s, Soap.Call(Bas, "GetCOST_CONTRACT_PLANInfo", ("plan_detail_id", d1)).Text("CONTRACT_TYPE"));
        // One row per leaf with its CONTRACT_TYPE. Sorted, they read T1 then T2.
        Assert.Equal(new[] { "T1" + s, "T2" + s }, Items(Soap.Call(Bas, "GetCONTRACT_TYPE", ("obj_id", obj)), "COST_CONTRACT_PLANEntity").Select(e => e.Text("CONTRACT_TYPE")).OrderBy(x => x));
        Assert.Equal(2, Items(Soap.Call(Bas, "GetCONTRACT_TYPEByOID", ("obj_id", obj)), "COST_CONTRACT_PLANEntity").Count);

        // a disabled template no longer gives its contract types
        Assert.Equal("1", Soap.Call(Bas, "UpdateCOST_CONTRACT_PLAN_MAIN", ("strID", plan), ("status", "1")).Text("resultCode"));
        // Compared through ToString, so the assert doesn't depend on the type the column comes
        // back as.
        Assert.Equal("1", Col($"select statue from bas_cost_contract_plan_main where plan_id = {plan}").ToString());
        // While the template is disabled, GetCONTRACT_TYPE returns no rows for the object.
        Assert.Empty(Items(Soap.Call(Bas, "GetCONTRACT_TYPE", ("obj_id", obj)), "COST_CONTRACT_PLANEntity"));
    }

    [Fact]
    public void J19_Template_import_needs_rows_and_parents_in_the_standard_library()
    {
        string s = U();
        (string, object) Row(string d, string name) => ("COST_CONTRACT_PLANEntity", F(("PLAN_DETAIL_DISPLAY_ID", d), ("PLAN_DETAIL_NAME", name)));
        // The only item has a blank name and is reported as row 2.
        var r = Soap.Call(Bas, "ImportCOST_CONTRACT_PLAN", ("model", F(("PLAN_TYPE", "0"), ("PLAN_NAME", "tpl " + s), ("COST_CONTRACT_PLANLst", new[] { Row("A" + s, "") }))));
        Assert.Equal(("0", "第2行，科目名称为空。"), (r.Text("resultCode"), r.Text("resultMsg")));
        // The top row's code exists in no standard account, so the import is refused. The message
        // names that row by code and name.
        r = Soap.Call(Bas, "ImportCOST_CONTRACT_PLAN", ("model", F(("PLAN_TYPE", "0"), ("PLAN_NAME", "tpl " + s), ("COST_CONTRACT_PLANLst", new[] { Row("A" + s, "top"), Row("A" + s + "-01", "leaf") }))));
        Assert.Equal("0", r.Text("resultCode"));
        Assert.Equal("合约规划不存在上级科目,请核实。（当前合约规划：A" + s + " top）", r.Text("resultMsg"));
        // A refused import leaves no template header behind.
        Assert.Equal(0L, Col($"select count(*) from bas_cost_contract_plan_main where plan_name = 'tpl {s}'"));
    }

    [Fact]
    public void J20_Maintain_assessment_items_and_checks()
    {
        var (user, _) = NewUser();
        string s = U();
        // Saves an assessment item: id 0 inserts, an existing id updates, and par -1 makes a
        // top-level item.
        int Assess(int id, string d, string name, int par) => Id(Soap.Call(Bas, "UpdateASSESS", ("entity", F(("ASSESS_ID", id), ("ASSESS_DISPLAY_ID", d), ("ASSESS_NAME", name),
            ("ASSESS_PAR_ID", par), ("OPER_ID", user), ("OPER_TIME", "20261210")))));
        int a1 = Assess(0, "K" + s, "kpi", -1), a2 = Assess(0, "K" + s + "-1", "kpi sub", a1);
        // The sub-item's ASSESS_PAR_ID is its parent's id.
        Assert.Equal(a1.ToString(), Item(Soap.Call(Bas, "GetAllASSESSList"), "ASSESSEntity", "ASSESS_ID", a2).Text("ASSESS_PAR_ID"));
        Assert.Equal("kpi sub", Soap.Call(Bas, "GetASSESSByID", ("assess_id", a2)).Text("ASSESS_NAME"));
        // The export gives each parent as a display code, so the sub-item's PAR_ID is the top
        // item's code, and the top item's is "-1".
        var export = Soap.Call(Bas, "ExportAssess");
        Assert.Equal("K" + s, Item(export, "IMPORTASSESSEntity", "ASSESS_ID", a2).Text("PAR_ID"));
        Assert.Equal("-1", Item(export, "IMPORTASSESSEntity", "ASSESS_ID", a1).Text("PAR_ID"));
        // Resaving a1 by id keeps the id and renames the item.
        Assert.Equal(a1, Assess(a1, "K" + s, "kpi renamed", -1));
        Assert.Equal("kpi renamed", Col($"select assess_name from bas_assess where assess_id = {a1}"));

        // Saves a check under sub-item a2. Its ASSESS_TYPE is the value GetASSESS_CHECKList
        // filters on.
        int Check(int id, string d, string type) => Id(Soap.Call(Bas, "UpdateASSESS_CHECK", ("entity", F(("ASSESS_CHECK_ID", id), ("ASSESS_CHECK_NAME", "check " + d),
            ("ASSESS_CHECK_DISPLAY_ID", d), ("ASSESS_ID", a2), ("OPER_ID", user), ("OPER_TIME", "20261210"), ("ASSESS_TYPE", type), ("ASSESS_CHECK_DESC", "desc " + d)))));
        // Both type values carry the suffix, so a type filter sees only this test's checks.
        string t1 = "t1" + s, t2 = "t2" + s;
        int c1 = Check(0, "C1" + s, t1), c2 = Check(0, "C2" + s, t2);
        // At first only c1 has type t1.
        Assert.Equal(new[] { c1.ToString() }, Items(Soap.Call(Bas, "GetASSESS_CHECKList", ("type", t1)), "ASSESS_CHECKEntity").Select(e => e.Text("ASSESS_CHECK_ID")));
        // An empty type lists checks of every type.
        var all = Soap.Call(Bas, "GetASSESS_CHECKList", ("type", ""));
        Assert.Equal(t2, Item(all, "ASSESS_CHECKEntity", "ASSESS_CHECK_ID", c2).Text("ASSESS_TYPE"));
        Assert.Equal("desc C1" + s, Soap.Call(Bas, "GetASSESS_CHECKByID", ("id", c1)).Text("ASSESS_CHECK_DESC"));
        // Resaving c2 with type t1 moves it there, so the t1 filter now returns both checks.
        Assert.Equal(c2, Check(c2, "C2" + s, t1));
        Assert.Equal(2, Items(Soap.Call(Bas, "GetASSESS_CHECKList", ("type", t1)), "ASSESS_CHECKEntity").Count);
        // Removal marks c2 with delete_flag 1.
        Assert.Equal("1", Soap.Call(Bas, "RemoveASSESS_CHECK", ("ids", c2.ToString())).Text("resultCode"));
        Assert.Equal(1m, Col($"select delete_flag from bas_assess_check where assess_check_id = {c2}"));
        // a2 can be removed while check c1 still names it.
        Assert.Equal("1", Soap.Call(Bas, "RemoveASSESS", ("assess_ids", a2.ToString())).Text("resultCode"));
        Assert.Equal(1m, Col($"select delete_flag from bas_assess where assess_id = {a2}"));
    }

    [Fact]
    public void J20_Assessment_codes_are_unique_and_import_takes_back_an_export()
    {
        string s = U();
        int a1 = Id(Soap.Call(Bas, "UpdateASSESS", ("entity", F(("ASSESS_ID", 0), ("ASSESS_DISPLAY_ID", "Ki" + s), ("ASSESS_NAME", "top"), ("ASSESS_PAR_ID", -1), ("OPER_ID", Oper.Value)))));
        Id(Soap.Call(Bas, "UpdateASSESS", ("entity", F(("ASSESS_ID", 0), ("ASSESS_DISPLAY_ID", "Ki" + s + "-1"), ("ASSESS_NAME", "sub"), ("ASSESS_PAR_ID", a1), ("OPER_ID", Oper.Value)))));
        // A second top-level item with an existing code is refused with code 0 and a fixed
        // message.
        var dup = Soap.Call(Bas, "UpdateASSESS", ("entity", F(("ASSESS_ID", 0), ("ASSESS_DISPLAY_ID", "Ki" + s), ("ASSESS_NAME", "again"), ("ASSESS_PAR_ID", -1))));
        Assert.Equal(("0", "考核编码已存在。"), (dup.Text("resultCode"), dup.Text("resultMsg")));

        // This test's two exported rows become import rows: names get " new", and parents stay as
        // codes, "-1" for the top.
        var rows = Items(Soap.Call(Bas, "ExportAssess"), "IMPORTASSESSEntity").Where(e => e.Text("ASSESS_DISPLAY_ID").StartsWith("Ki" + s))
            .Select(e => ("IMPORTASSESSEntity", (object)F(("ASSESS_DISPLAY_ID", e.Text("ASSESS_DISPLAY_ID")), ("ASSESS_NAME", e.Text("ASSESS_NAME") + " new"), ("PAR_ID", e.Text("PAR_ID"))))).ToList();
        // A third row without PAR_ID is refused, reported as row 4 because list items start at row
        // 2.
        var bad = Soap.Call(Bas, "ImportAssess", ("list", rows.Append(("IMPORTASSESSEntity", F(("ASSESS_DISPLAY_ID", "x"), ("ASSESS_NAME", "x")))).ToArray()));
        Assert.Equal(("0", "第4行，上级考核项编码为空。"), (bad.Text("resultCode"), bad.Text("resultMsg")));
        var twice = Soap.Call(Bas, "ImportAssess", ("list", rows.Append(("IMPORTASSESSEntity", F(("ASSESS_DISPLAY_ID", "Ki" + s), ("ASSESS_NAME", "twice"), ("PAR_ID", "-1")))).ToArray()));
        Assert.Equal("0", twice.Text("resultCode"));   // a code given twice leaves the parent ambiguous: the import is undone and says so
        // The clean two-row import succeeds and replaces the assessment library.
        var r = Soap.Call(Bas, "ImportAssess", ("list", rows.ToArray()));
        Assert.Equal(("1", "导入成功"), (r.Text("resultCode"), r.Text("resultMsg")));
        // Ordered by code, "Ki" + s sorts before "Ki" + s + "-1", so the top item comes first.
        var live = Soap.Rows($"select assess_id, assess_display_id, assess_name, assess_par_id from bas_assess where assess_display_id like 'Ki{s}%' and delete_flag = 0 order by 2");
        Assert.Equal(new[] { "top new", "sub new" }, live.Select(x => (string)x["ASSESS_NAME"]));
        // The sub-item's parent is the top item's new id, resolved from the code "Ki" + s.
        Assert.Equal(live[0]["ASSESS_ID"], live[1]["ASSESS_PAR_ID"]);
        // The top item made before the import is now marked deleted.
        Assert.Equal(1m, Col($"select delete_flag from bas_assess where assess_id = {a1}"));
    }

    [Fact]
    public void J21_Maintain_contract_and_fee_classification_dictionaries()
    {
        string s = U();
        // type numbers run on from the highest one in the table (found by name here: the table is shared)
        MSType("UpdateCONTROL_TYPE", null, null, "ctl a " + s, "1", out string t1);
        MSType("UpdateCONTROL_TYPE", null, null, "ctl b " + s, "0", out string t2);
        var types = Items(Soap.Call(Bas, "GetAllCONTROL_TYPEList"), "CONTROL_TYPEEntity");
        // Types are found by name, and each must keep the number it was given, its USABLE_FLAG and
        // this test's MANAGEMENTSYSTEMID.
        Assert.Equal(new[] { (t1, "1", "M" + s), (t2, "0", "M" + s) }, new[] { "ctl a " + s, "ctl b " + s }.Select(n => types.Single(e => e.Text("TYPE_NAME") == n))
            .Select(e => (e.Text("TYPE_NO"), e.Text("USABLE_FLAG"), e.Text("MANAGEMENTSYSTEMID"))));
        // Filtering with usable flag 1 leaves out type b, which was saved with flag 0.
        var usable = Items(Soap.Call(Bas, "GetAllCONTROL_TYPEListByU", ("usable_flag", "1")), "CONTROL_TYPEEntity").Select(e => e.Text("TYPE_NAME")).ToList();
        Assert.Contains("ctl a " + s, usable); Assert.DoesNotContain("ctl b " + s, usable);
        // Passing t2 as TYPE_NO updates that type instead of making a new one.
        MSType("UpdateCONTROL_TYPE", t2, null, "ctl b2 " + s, "1", out _);
        // The rename is checked by type number and system id together, which picks out this test's
        // row.
        Assert.Equal("ctl b2 " + s, Col($"select type_name from bas_control_type where type_no = '{t2}' and managementsystemid = 'M{s}'"));
        Assert.Equal(t2, Soap.Call(Bas, "GetCONTROL_TYPEByID", ("type_no", t2)).Text("TYPE_NO"));

        // Sub-types name their parent type t1 and take numbers one after another: if s1 is 7, s2
        // is 8.
        MSType("UpdateCONTROL_SUB_TYPE", t1, null, "sub a " + s, "1", out string s1);
        MSType("UpdateCONTROL_SUB_TYPE", t1, null, "sub b " + s, "0", out string s2);
        Assert.Equal(int.Parse(s1) + 1, int.Parse(s2));
        // This test's two sub-types, found by the suffix, are listed in number order.
        Assert.Equal(new[] { s1, s2 }, Items(Soap.Call(Bas, "GetAllCONTROL_SUB_TYPEList"), "CONTROL_SUB_TYPEEntity").Where(e => e.Text("SUB_TYPE_NAME").EndsWith(s)).Select(e => e.Text("SUB_TYPE_NO")));
        // The usable list for t1 leaves out sub-type b, which has flag 0.
        var usableSubs = Items(Soap.Call(Bas, "GetAllCONTROL_SUB_TYPEListByUT", ("usable_flag", "1"), ("type_no", t1)), "CONTROL_SUB_TYPEEntity").Select(e => e.Text("SUB_TYPE_NAME")).ToList();
        Assert.Contains("sub a " + s, usableSubs); Assert.DoesNotContain("sub b " + s, usableSubs);
        // Passing both numbers updates sub-type s2 of t1.
        MSType("UpdateCONTROL_SUB_TYPE", t1, s2, "sub b2 " + s, "1", out _);
        Assert.Equal("sub b2 " + s, Soap.Call(Bas, "GetCONTROL_SUB_TYPEByID", ("sub_type_no", s2), ("type_no", t1)).Text("SUB_TYPE_NAME"));

        // Two more dictionaries go through the same steps. Their tables are named {table}_type and
        // {table}_sub_type.
        foreach (var (type, sub, table) in new[] { ("UpdateQK_TYPE", "UpdateQK_SUB_TYPE", "bas_qk"), ("UpdateNO_CONTRACT_TYPE", "UpdateNO_CONTRACT_SUB_TYPE", "bas_no_contract") })
        {
            MSType(type, null, null, "type " + s, "1", out string tn);
            // Saving again with tn updates the type: its name, flag 0, TYPE_DESC and system id are
            // all stored.
            MSType(type, tn, null, "type2 " + s, "0", out _);
            MSType(sub, tn, null, "sub " + s, "1", out string sn1);
            MSType(sub, tn, null, "sub2 " + s, "1", out string sn2);
            var row = Soap.Rows($"select type_name, usable_flag, type_desc, managementsystemid from {table}_type where type_no = '{tn}'").Single();
            // USABLE_FLAG is read back as the number 0m, though it was sent as text.
            Assert.Equal(("type2 " + s, 0m, "desc", "M" + s), ((string)row["TYPE_NAME"], (decimal)row["USABLE_FLAG"], (string)row["TYPE_DESC"], (string)row["MANAGEMENTSYSTEMID"]));
            // Both sub-types were stored under tn, with the names given, in number order.
            Assert.Equal(new[] { "sub " + s, "sub2 " + s }, Soap.Rows($"select sub_type_name from {table}_sub_type where type_no = '{tn}' and sub_type_no in ('{sn1}', '{sn2}') order by sub_type_no").Select(x => x["SUB_TYPE_NAME"]));
        }

        // Sends one dictionary row as the _entity parameter and asserts success. A null TYPE_NO,
        // or a null SUB_TYPE_NO for a sub-type, gets a new number, returned in resultData. NAME
        // supplies both TYPE_NAME and SUB_TYPE_NAME.
        void MSType(string method, string typeNo, string subNo, string name, string usable, out string no)
        {
            var r = Soap.Call(Bas, method, ("_entity", F(("TYPE_NO", typeNo), ("SUB_TYPE_NO", subNo), ("NAME", name), ("USABLE_FLAG", usable), ("MANAGEMENTSYSTEMID", "M" + s),
                ("TYPE_DESC", "desc"), ("OPER_NAME", "op"))));
            Assert.Equal("1", r.Text("resultCode"));
            no = r.Text("resultData");
        }
    }

    [Fact]
    public void J22_Maintain_handler_types_and_management_systems()
    {
        string s = U();
        // Saves a management system with the DELETE_FLAG the client sends. Flag 1 moves the system
        // to the delete_flag 1 list below.
        int Ms(int id, string name, string flag) => Id(Soap.Call(Bas, "UpdateMANAGEMENTSYSTEM", ("entity", F(("ID", id), ("SYSTEM_NAME", name), ("DISPLAY_ID", "MS" + s), ("DELETE_FLAG", flag)))));
        int m1 = Ms(0, "sys a " + s, "0"), m2 = Ms(0, "sys b " + s, "0");
        Assert.Equal("sys b " + s, Item(Soap.Call(Bas, "GetAllList"), "MANAGEMENTSYSTEMEntity", "ID", m2).Text("SYSTEM_NAME"));
        Assert.Equal("sys a " + s, Soap.Call(Bas, "GetMANAGEMENTSYSTEMByID", ("id", m1.ToString())).Text("SYSTEM_NAME"));
        // Resaving m2 with flag 1 keeps its id.
        Assert.Equal(m2, Ms(m2, "sys b closed", "1"));
        Assert.Contains(Items(Soap.Call(Bas, "GetAllList_delete", ("delete_flag", "1")), "MANAGEMENTSYSTEMEntity"), e => e.Text("ID") == m2.ToString());
        Assert.DoesNotContain(Items(Soap.Call(Bas, "GetAllList_delete", ("delete_flag", "0")), "MANAGEMENTSYSTEMEntity"), e => e.Text("ID") == m2.ToString());

        // handler types are numbered per management system and item flag; the client sends the number in SUB_TYPE_NO
        string Handler(string no, string name, string usable) => Soap.Call(Bas, "UpdateHANDING_TYPE", ("_entity", F(("SUB_TYPE_NO", no), ("NAME", name), ("USABLE_FLAG", usable),
            ("ITEM_FLAG", "1"), ("MANAGEMENTSYSTEMID", m1.ToString())))).Text("resultData");
        // The new system m1 starts at "01". A null SUB_TYPE_NO gets the next number as two-digit
        // text, so the second handler type gets "02".
        Assert.Equal(new[] { "01", "02" }, new[] { Handler(null, "h a", "1"), Handler(null, "h b", "0") });
        var mine = Items(Soap.Call(Bas, "GetAllHANDING_TYPEList"), "HANDING_TYPEEntity").Where(e => e.Text("MANAGEMENTSYSTEMID") == m1.ToString()).ToList();
        // The number sent as SUB_TYPE_NO is read back as TYPE_NO. Ordered by it, the names read h
        // a, h b.
        Assert.Equal(new[] { "h a", "h b" }, mine.OrderBy(e => e.Text("TYPE_NO")).Select(e => e.Text("TYPE_NAME")));
        // m1's "02" was saved with flag 0, so it is left out of the usable list.
        Assert.DoesNotContain(Items(Soap.Call(Bas, "GetAllHANDING_TYPEListByU", ("usable_flag", "1")), "HANDING_TYPEEntity"), e => e.Text("MANAGEMENTSYSTEMID") == m1.ToString() && e.Text("TYPE_NO") == "02");
        // Sending "02" updates that handler type of m1 and returns the same number.
        Assert.Equal("02", Handler("02", "h b2", "1"));
        Assert.Equal("h b2", Col($"select type_name from bas_handling_type where managementsystemid = '{m1}' and type_no = '02'"));
        // The lookup takes only a type number, with no system, so only its success code is
        // checked.
        Assert.Equal("1", Soap.Call(Bas, "GetHANDING_TYPEByID", ("type_no", "01")).Text("resultCode"));
    }

    [Fact]
    public void J23_Maintain_suppliers()
    {
        string s = U();
        // The SAP id and bank account are built from the name, so each field can be traced back to
        // one supplier.
        int Supply(int id, string name, string type) => Id(Soap.Call(Bas, "UpdateSUPPLY", ("entity", F(("SUPPLY_ID", id), ("SUPPLY_SAP_ID", "SAP" + name), ("SUPPLY_NAME", name),
            ("SUPPLY_PERSON", "p"), ("SUPPLY_CARDNO", "c"), ("SUPPLY_TYPE", type), ("BANK_ACCOUNT", "b" + name)))));
        int p1 = Supply(0, "甲" + s, "T" + s), p2 = Supply(0, "乙" + s, "T" + s);
        Assert.Equal("b乙" + s, Item(Soap.Call(Bas, "GetAllSUPPLYList"), "SUPPLYEntity", "SUPPLY_ID", p2).Text("BANK_ACCOUNT"));
        // The name filter matches part of the name: the first supplier's leading character finds
        // only it.
        Assert.Equal(new[] { p1.ToString() }, Items(Soap.Call(Bas, "GetAllSUPPLYListByType", ("supply_type", "T" + s), ("supply_name", "甲")), "SUPPLYEntity").Select(e => e.Text("SUPPLY_ID")));
        // The shared suffix finds both suppliers of this type.
        Assert.Equal(2, Items(Soap.Call(Bas, "GetAllSUPPLYListByType", ("supply_type", "T" + s), ("supply_name", s)), "SUPPLYEntity").Count);
        Assert.Equal("SAP乙" + s, Soap.Call(Bas, "GetSUPPLYByID", ("supply_id", p2)).Text("SUPPLY_SAP_ID"));
        // Resaving p2 keeps its id and renames it.
        Assert.Equal(p2, Supply(p2, "丙" + s, "T" + s));
        Assert.Equal("丙" + s, Col($"select supply_name from bas_supply where supply_id = {p2}"));
        Assert.Equal("1", Soap.Call(Bas, "RemoveSUPPLY", ("supply_ids", p1.ToString())).Text("resultCode"));
        Assert.Equal(1m, Col($"select delete_flag from bas_supply where supply_id = {p1}"));
        // The removed supplier drops out of the search.
        Assert.Empty(Items(Soap.Call(Bas, "GetAllSUPPLYListByType", ("supply_type", "T" + s), ("supply_name", "甲")), "SUPPLYEntity"));
    }

    /// <summary>
    /// Saves a top-level project object through COSTService with all areas 0 and returns its id.
    /// PRJ_SOB is the unit code that bank-account lookups match (J24). k2 "2" gives the approved
    /// project used in J15 and J17.
    /// </summary>
    static int NewObj(string s, int company, string sob, string k2 = "") =>
        Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", F(("OBJ_ID", 0), ("OBJ_NAME", "obj " + s), ("PAR_ID", -1), ("COMPANY_ID", company), ("BUILDING_AREA", 0),
            ("FLOOR_AREA", 0), ("SALE_AREA", 0), ("COMPRISING_AREA", 0), ("OPER_ID", Oper.Value), ("OBJ_DISPLAY_ID", "O" + s), ("K2_FLAG", k2), ("COST_MANAGE", 0),
            ("PRJ_COMPANY_ID", 0), ("PRJ_SOB", sob), ("PAY_COMPANY_ID", 0)))));

    [Fact]
    public void J24_Look_up_bank_accounts()
    {
        string s = U();
        int supply = Id(Soap.Call(Bas, "UpdateSUPPLY", ("entity", F(("SUPPLY_ID", 0), ("SUPPLY_SAP_ID", "SAP" + s), ("SUPPLY_NAME", "供应商" + s), ("SUPPLY_TYPE", "1")))));
        // The object's PRJ_SOB "U" + s equals the unitcode of bank rows A1 and A2, and
        // getBankInfoByOBJID finds them through it.
        int obj = NewObj(s, 1, "U" + s);
        // the bank accounts come from NC (no method of the program writes them)
        Soap.Rows($"insert into bas_bank_info (account, banktype, unitcode, unitname, bankdocname, accname) values ('A1{s}', '1', 'U{s}', '公司{s}', '农行', '户名A1'), ('A2{s}', '2', 'U{s}', '公司{s}', '中行', '户名A2'), ('A3{s}', '1', 'V{s}', '别的{s}', '招行', '户名A3')");
        // Supplier bank rows carry the supplier's SAP code and name, both matching the supplier
        // saved above.
        Soap.Rows($"insert into bas_supplybankinfo (accname, bankname, banknum, banktype, supply_code, supply_name) values ('户名1', '工行', 'B1{s}', '1', 'SAP{s}', '供应商{s}'), ('户名2', '建行', 'B2{s}', '1', 'SAP{s}', '供应商{s}')");

        // getBankInfo lists company bank accounts of every unit. This test's three are counted by
        // suffix.
        Assert.Equal(3, Items(Soap.Call(Bas, "getBankInfo"), "BANK_INFOEntity").Count(e => e.Text("ACCOUNT").EndsWith(s)));
        Assert.Equal(new[] { "A1" + s, "A2" + s }, Items(Soap.Call(Bas, "getBankInfoByOBJID", ("obj_id", obj)), "BANK_INFOEntity").Select(e => e.Text("ACCOUNT")).OrderBy(x => x));
        // The lookup by company name returns only A3, the row of the other unit.
        Assert.Equal(new[] { "A3" + s }, Items(Soap.Call(Bas, "getBankInfoByCID", ("company_name", "别的" + s)), "BANK_INFOEntity").Select(e => e.Text("ACCOUNT")));
        // Each row also carries its bank name as BANKDOCNAME and the account holder as ACCNAME.
        Assert.Equal(new[] { ("农行", "户名A1"), ("中行", "户名A2") }, Items(Soap.Call(Bas, "getBankInfoByOBJID", ("obj_id", obj)), "BANK_INFOEntity").OrderBy(e => e.Text("ACCOUNT")).Select(e => (e.Text("BANKDOCNAME"), e.Text("ACCNAME"))));
        var other = Soap.Call(Bas, "getBankInfoByCID", ("company_name", "别的" + s));
        Assert.Equal(("招行", "户名A3"), (other.Text("BANKDOCNAME"), other.Text("ACCNAME")));
        // Supplier banks come back in the same entity: bank number as ACCOUNT, bank name as
        // BANKDOCNAME, holder as ACCNAME.
        var banks = Items(Soap.Call(Bas, "getSupplyBankInfo", ("supply_id", supply.ToString())), "BANK_INFOEntity").OrderBy(e => e.Text("ACCOUNT")).ToList();
        Assert.Equal(new[] { ("B1" + s, "工行", "户名1"), ("B2" + s, "建行", "户名2") }, banks.Select(e => (e.Text("ACCOUNT"), e.Text("BANKDOCNAME"), e.Text("ACCNAME"))));
        Assert.Equal("户名2", Soap.Call(Bas, "GetSupplyBankInfoByNUM", ("bankNum", "B2" + s), ("supplyID", supply.ToString())).Text("ACCNAME"));
        // A company account number is not found among the supplier's banks.
        Assert.Empty(Items(Soap.Call(Bas, "GetSupplyBankInfoByNUM", ("bankNum", "A1" + s), ("supplyID", supply.ToString())), "BANK_INFOEntity"));
    }

    [Fact]
    public void J25_Maintain_intermediate_fund_accounts()
    {
        string s = U();
        // A company of its own, so the by-company list holds only this test's accounts with sums.
        int company = Id(Soap.Call(Bas, "UpdateCOMPANY", ("entity", F(("COMPANY_ID", 0), ("COMPANY_NAME", "公司" + s), ("PARENT_ID", -1), ("DEPT_FLAG", "0"), ("OPER_ID", Oper.Value), ("COMPANY_DISPLAY_ID", "C" + s)))));
        int obj = NewObj(s, company, "");
        // A contract under the object. Its code, name and NO_CONTRACT_FLAG show up on the
        // by-object list below. Both pay lists are sent as null.
        int contract = Id(Soap.Call("CONTRACTService", "UpdateINFO", ("infoEntity", F(("CONTRACT_ID", 0), ("CONTRACT_DISPLAY_ID", "HT" + s), ("OBJ_ID", obj), ("COMPANY_ID", company),
            ("CONTRACT_NAME", "合同" + s), ("NO_CONTRACT_FLAG", "0"), ("CONTRACT_SUM", 100), ("OPER_ID", Oper.Value))), ("pay_planList", null), ("yzlxh_lst", null)));
        // Saves an intermediate account: par -1 makes it top-level, and CURR_SUM is sent as 0. The
        // sums checked below come from the flows.
        int Mid(int id, string d, string name, int par) => Id(Soap.Call(Bas, "UpdateMID_ACCOUNT", ("entity", F(("MID_ACCOUNT_ID", id), ("MID_ACCOUNT_DISPLAY_ID", d),
            ("MID_ACCOUNT_NAME", name), ("MID_ACCOUNT_PAR_ID", par), ("CURR_SUM", 0)))));
        int m1 = Mid(0, "M1" + s, "mid one", -1), m2 = Mid(0, "M2" + s, "mid two", m1);
        Assert.Equal("mid two", Item(Soap.Call(Bas, "GetAllMID_ACCOUNTList"), "MID_ACCOUNTEntity", "MID_ACCOUNT_ID", m2).Text("MID_ACCOUNT_NAME"));
        Assert.Equal(m1.ToString(), Soap.Call(Bas, "GetMID_ACCOUNTByID", ("mid_account_id", m2)).Text("MID_ACCOUNT_PAR_ID"));
        Assert.Equal(m2, Mid(m2, "M2" + s, "mid two b", m1));
        Assert.Equal("mid two b", Col($"select mid_account_name from bas_mid_account where mid_account_id = {m2}"));

        // Three flows against the contract: 100 and 20 on m1, 50 on m2, all with OUT_FLAG 0.
        Assert.Equal("1", Soap.Call(Bas, "UpdateACCOUNT_FLOW", ("list", new[] { (m1, 100), (m1, 20), (m2, 50) }.Select(f => ("ACCOUNT_FLOWEntity",
            (object)F(("GLIDE_NO", 0), ("OBJ_ID", obj), ("CONTRACT_ID", contract), ("MID_ACCOUNT_ID", f.Item1), ("CURR_SUM", f.Item2), ("OUT_FLAG", "0"), ("SOURCE_FLAG", "1")))).ToArray())).Text("resultCode"));
        var byCompany = Soap.Call(Bas, "GetMID_ACCOUNTLISTbyCID", ("company_id", company));
        // By company, each account's CURR_SUM totals its flows on the company's objects: m1 100 +
        // 20 = 120, m2 50. COMPANY_NAME is the company's name.
        Assert.Equal(new[] { ("M1" + s, "120", "公司" + s), ("M2" + s, "50", "公司" + s) },
            Items(byCompany, "MID_ACCOUNTEntity").Where(e => e.Text("MID_ACCOUNT_DISPLAY_ID").EndsWith(s)).OrderBy(e => e.Text("MID_ACCOUNT_DISPLAY_ID")).Select(e => (e.Text("MID_ACCOUNT_DISPLAY_ID"), e.Text("CURR_SUM"), e.Text("COMPANY_NAME"))));
        // By object, one row per flow, so 3, each carrying the contract fields. The sums add to
        // 100 + 20 + 50 = 170.
        var byObj = Items(Soap.Call(Bas, "GetMID_ACCOUNTListByOBJ_ID", ("obj_id", obj)), "MID_ACCOUNTEntity");
        Assert.Equal(3, byObj.Count);
        Assert.All(byObj, e => Assert.Equal(("HT" + s, "合同" + s, "0"), (e.Text("CONTRACT_DISPLAY_ID"), e.Text("CONTRACT_NAME"), e.Text("NO_CONTRACT_FLAG"))));
        Assert.Equal(170m, byObj.Sum(e => decimal.Parse(e.Text("CURR_SUM"))));

        Assert.Equal("1", Soap.Call(Bas, "RemoveMID_ACCOUNT", ("mid_account_ids", m2.ToString())).Text("resultCode"));
        Assert.Equal(1m, Col($"select delete_flag from bas_mid_account where mid_account_id = {m2}"));
        // The removed m2 no longer appears in the by-company list, and m1 remains.
        Assert.Equal(new[] { "M1" + s }, Items(Soap.Call(Bas, "GetMID_ACCOUNTLISTbyCID", ("company_id", company)), "MID_ACCOUNTEntity").Where(e => e.Text("MID_ACCOUNT_DISPLAY_ID").EndsWith(s)).Select(e => e.Text("MID_ACCOUNT_DISPLAY_ID")));
    }

    [Fact]
    public void J26_Record_fund_flows_on_intermediate_accounts()
    {
        string s = U();
        // Random contract and object ids: no contract or object row is made for these flows.
        int contract = R(), obj = R();
        // Saves a top-level intermediate account with a given code and returns its id.
        int Mid(string d) => Id(Soap.Call(Bas, "UpdateMID_ACCOUNT", ("entity", F(("MID_ACCOUNT_ID", 0), ("MID_ACCOUNT_DISPLAY_ID", d), ("MID_ACCOUNT_NAME", "n" + d), ("MID_ACCOUNT_PAR_ID", -1), ("CURR_SUM", 0)))));
        int m1 = Mid("F1" + s), m2 = Mid("F2" + s);
        (string, object) Flow(int glide, int mid, double sum, string outFlag, string source) => ("ACCOUNT_FLOWEntity", F(("GLIDE_NO", glide), ("OBJ_ID", obj),
            ("CONTRACT_ID", contract), ("MID_ACCOUNT_ID", mid), ("CURR_SUM", sum), ("OUT_FLAG", outFlag), ("SOURCE_FLAG", source)));
        // Two flows with OUT_FLAG 0, one from source 1 and one from source 2, plus an outgoing 5
        // on m2 (OUT_FLAG 1, source 1).
        Assert.Equal("1", Soap.Call(Bas, "UpdateACCOUNT_FLOW", ("list", new[] { Flow(0, m1, 100, "0", "1"), Flow(0, m2, 50, "0", "2"), Flow(0, m2, 5, "1", "1") })).Text("resultCode"));

        // By contract, only the two OUT_FLAG 0 flows come back: 100 on F1 and 50 on F2, not the
        // outgoing 5.
        var byCid = Items(Soap.Call(Bas, "GetACCOUNT_FLOWByCID", ("contract_id", contract)), "ACCOUNT_FLOWEntity2");
        Assert.Equal(new[] { ("F1" + s, "100"), ("F2" + s, "50") }, byCid.OrderBy(e => e.Text("MID_ACCOUNT_DISPLAY_ID")).Select(e => (e.Text("MID_ACCOUNT_DISPLAY_ID"), e.Text("CURR_SUM"))));
        // The _new variant also filters by source, so source 2 gives only the m2 flow.
        var bySource = Items(Soap.Call(Bas, "GetACCOUNT_FLOWByCID_new", ("contract_id", contract), ("source_flag", "2")), "ACCOUNT_FLOWEntity2");
        Assert.Equal(new[] { "nF2" + s }, bySource.Select(e => e.Text("MID_ACCOUNT_NAME")));
        int g1 = int.Parse(byCid.Single(e => e.Text("MID_ACCOUNT_ID") == m1.ToString()).Text("GLIDE_NO"));
        int g2 = int.Parse(bySource.Single().Text("GLIDE_NO"));
        // The unfiltered list holds all three flows of the contract, the outgoing one included.
        Assert.Equal(3, Items(Soap.Call(Bas, "GetAllACCOUNT_FLOWList"), "ACCOUNT_FLOWEntity").Count(e => e.Text("CONTRACT_ID") == contract.ToString()));
        Assert.Equal("100", Soap.Call(Bas, "GetACCOUNT_FLOWByID", ("glide_no", g1)).Text("CURR_SUM"));

        // A nonzero GLIDE_NO updates that flow: 100 becomes 80.
        Assert.Equal("1", Soap.Call(Bas, "UpdateACCOUNT_FLOW", ("list", new[] { Flow(g1, m1, 80, "0", "1") })).Text("resultCode"));
        Assert.Equal(80m, Col($"select curr_sum from mid_account_flow where glide_no = {g1}"));
        // Removal marks flow g2 with delete_flag 1.
        Assert.Equal("1", Soap.Call(Bas, "RemoveACCOUNT_FLOW", ("glide_nos", g2.ToString())).Text("resultCode"));
        Assert.Equal(1m, Col($"select delete_flag from mid_account_flow where glide_no = {g2}"));
        // Afterwards, the contract's by-contract list is just g1.
        Assert.Equal(new[] { g1.ToString() }, Items(Soap.Call(Bas, "GetACCOUNT_FLOWByCID", ("contract_id", contract)), "ACCOUNT_FLOWEntity2").Select(e => e.Text("GLIDE_NO")));
    }

    [Fact]
    public void J27_Receive_trade_business_figures()
    {
        string s = U();
        // the values are written into the INSERT as they come: the sender quotes its strings
        var r = Soap.Call(Bas, "UpdateBusiness_SHANGMAO", ("list", new[] { ("商贸A", 12.5m, "2019-01-06"), ("商贸B", 7m, "2019-01-07") }.Select(x => ("BUSINESS_SHANGMAOEntity",
            (object)F(("ORGNAME", $"'{x.Item1}{s}'"), ("MONEY", x.Item2), ("BILLDATE", $"'{x.Item3}'"), ("ORGCODE", $"'SM{s}'")))).ToArray()));
        // The batch of two rows succeeds.
        Assert.Equal("1", r.Text("resultCode"));
        // ORGNAME and BILLDATE are stored without the quotes they were sent with, and MONEY as a
        // number.
        var rows = Soap.Rows($"select orgname, money, billdate from ge_business_shangmao where orgcode = 'SM{s}' order by orgname");
        Assert.Equal(new[] { ("商贸A" + s, 12.5m, "2019-01-06"), ("商贸B" + s, 7m, "2019-01-07") }, rows.Select(x => ((string)x["ORGNAME"], (decimal)x["MONEY"], (string)x["BILLDATE"])));

        // an unquoted text value fails the whole batch: nothing is kept and the database message is returned
        r = Soap.Call(Bas, "UpdateBusiness_SHANGMAO", ("list", new[] { ("BUSINESS_SHANGMAOEntity", (object)F(("ORGNAME", $"'ok{s}'"), ("MONEY", 1), ("BILLDATE", "'x'"), ("ORGCODE", $"'SN{s}'"))),
            ("BUSINESS_SHANGMAOEntity", F(("ORGNAME", "bare" + s), ("MONEY", 1), ("BILLDATE", "'x'"), ("ORGCODE", $"'SN{s}'"))) }));
        // The batch fails with code 0 and a message that starts with a fixed prefix.
        Assert.Equal("0", r.Text("resultCode"));
        Assert.StartsWith("处理异常：", r.Text("resultMsg"));
        // The valid first row of the failed batch was not stored either.
        Assert.Equal(0L, Col($"select count(*) from ge_business_shangmao where orgcode = 'SN{s}'"));
    }

    [Fact]
    public void J28_Client_version_check()
    {
        string s = U();
        // versions are published by the deployer (no method of the program writes them)
        Soap.Rows($"insert into bas_version (version_no, create_date, status) values ('v{s}', '20261210', '0'), ('u{s}', '20261210', '1')");
        // A version with status '0' is current and gives code 1.
        Assert.Equal("1", Soap.Call(Bas, "CheckVersion", ("version", "v" + s)).Text("resultCode"));
        var up = Soap.Call(Bas, "CheckVersion", ("version", "u" + s));
        // A version with status '1' gives -1 and a fixed message.
        Assert.Equal(("-1", "系统升级"), (up.Text("resultCode"), up.Text("resultMsg")));
        var bad = Soap.Call(Bas, "CheckVersion", ("version", "w" + s));
        // An unknown version gives 0 and a different message.
        Assert.Equal(("0", "版本不正确"), (bad.Text("resultCode"), bad.Text("resultMsg")));
        // With a wrong header, the call returns -1 even for the current version.
        Assert.Equal("-1", Soap.Call(Bas, "CheckVersion", Soap.Header("costsys", "wrong"), ("version", "v" + s)).Text("resultCode"));
        // the test variant needs no header
        Assert.Equal("", Soap.Call(Bas, "TEST_CheckVersion", Soap.Header("nobody", "wrong"), ("version", "u" + s)).Value);
        // The test variant answers with plain text: empty for the version with status '1' above,
        // and a message for an unknown version.
        Assert.Equal("版本不正确", Soap.Call(Bas, "TEST_CheckVersion", Soap.Header("nobody", "wrong"), ("version", "w" + s)).Value);
    }

    [Fact]
    public void J29_System_logs()
    {
        string s = U();
        // WriteLog logs whatever header it gets; GetLogPath lists the day's log file, which the server serves
        Soap.Call(Bas, "WriteLog", Soap.Header("nobody", "wrong"), ("msg", "client failure " + s), ("msgTitle", "title" + s));
        // Log files are named by the local day as yyyyMMdd.txt, and the log list is requested for
        // that day.
        string day = DateTime.Now.ToString("yyyyMMdd");
        // Exactly one log file is expected for the day, and the call is made with a wrong header.
        var file = Items(Soap.Call(Bas, "GetLogPath", Soap.Header("nobody", "wrong"), ("_date", day)), "FTPLogEntity").Single();
        Assert.Equal(day + ".txt", file.Text("log_name"));
        // Only the path part of log_path is kept and joined to Soap.Base, so the file is fetched
        // from the server the tests call.
        string text = new HttpClient().GetStringAsync(Soap.Base + new Uri(file.Text("log_path")).AbsolutePath.TrimStart('/')).Result;
        // The logged line holds the title in 【】 brackets, then the message after a fixed label.
        Assert.Contains("【title" + s + "】 错误信息：client failure " + s, text);
        // A day with no log file gives no entries.
        Assert.Empty(Items(Soap.Call(Bas, "GetLogPath", ("_date", "19000101")), "FTPLogEntity"));

        // the error log table
        int Log(int id, string type, string msg) => Id(Soap.Call(Bas, "UpdateLOG", ("entity", F(("ERR_ID", id), ("ERR_USER", 1), ("ERR_TIME", day), ("ERR_TYPE", type), ("ERR_MSG", msg)))));
        // ERR_TIME takes the same yyyyMMdd day. Each save returns the row's id: id 0 inserts, an
        // existing id updates.
        int e1 = Log(0, "1", "boom a " + s), e2 = Log(0, "2", "boom b " + s);
        Assert.Equal("boom b " + s, Item(Soap.Call(Bas, "GetAllLOGList"), "LOGEntity", "ERR_ID", e2).Text("ERR_MSG"));
        Assert.Equal("1", Soap.Call(Bas, "GetLOGByID", ("err_id", e1)).Text("ERR_TYPE"));
        // Resaving e1 keeps its id and replaces its type and message.
        Assert.Equal(e1, Log(e1, "3", "boom c " + s));
        Assert.Equal(("3", "boom c " + s), ((string)Col($"select err_type from err_log where err_id = {e1}"), (string)Col($"select err_msg from err_log where err_id = {e1}")));
    }
}
