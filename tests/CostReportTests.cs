/*
 * Integration tests drive the cost system's SOAP services through the Soap helper and check both
 * the XML replies and the database rows read back with Soap.Rows and Soap.Scalar. Each test builds
 * its own user, company and projects, using a random suffix from U so that names and display ids
 * from different runs do not match each other's rows. The fixture helpers must run in dependency
 * order: Setup, then Obj and Yt, then Target. PlanAccounts also needs a Target call with yt set to
 * true. Replies are read with Items, F and Row, which look up element names in the Soap.Ns
 * namespace.
 */
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

public class CostReportTests
{
    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens, so the suffix is always 8 hex
    /// characters.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N").Substring(0, 8);
    /// <summary>
    /// Reads the new or updated record's id from resultData; int.Parse throws if that text is not a
    /// whole number, so a failing create call fails the test at this point.
    /// </summary>
    static int Id(XElement r) => int.Parse(r.Text("resultData"));
    /// <summary>
    /// Descendants searches at any depth and keeps document order, so assertions that compare
    /// sequences without OrderBy depend on the order the service returns.
    /// </summary>
    static List<XElement> Items(XElement r, string type) => r.Descendants(Soap.Ns + type).ToList();
    /// <summary>
    /// Returns null when the child is absent, so a missing field makes an equality assertion fail
    /// rather than throw.
    /// </summary>
    static string F(XElement e, string name) => e.Element(Soap.Ns + name)?.Value;
    /// <summary>
    /// Single throws unless exactly one item matches, which also checks that the id is not listed
    /// twice; Convert.ToString lets an int id match the element's text.
    /// </summary>
    static XElement Row(XElement r, string type, string field, object value) =>
        Items(r, type).Single(e => F(e, field) == Convert.ToString(value));

    /// <summary>A user and a company of its own; returns (user, company).</summary>
    static (int user, int company) Setup(string u)
    {
        // USER_NAME "cu"+u is the value later asserted as OPER_NAME, COST_MANAGE_NAME and the
        // transfer's OPER_NAME, so those fields resolve the operator id to this name.
        int user = Id(Soap.Call("BASService", "UpdateUSER", ("entity", new (string, object)[] {
            ("USER_NAME", "cu" + u), ("LOGIN_NAME", "cu" + u), ("USER_NO", "no" + u) })));
        int company = Id(Soap.Call("BASService", "UpdateCOMPANY", ("entity", new (string, object)[] {
            ("COMPANY_NAME", "cco" + u), ("COMPANY_DISPLAY_ID", "cco" + u), ("DEPT_FLAG", "0"), ("OPER_ID", user) })));
        return (user, company);
    }

    /// <summary>
    /// Without OBJ_ID the call creates a project and returns its id; J89 passes OBJ_ID to update an
    /// existing project through the same call.
    /// </summary>
    static XElement UpdateObj(params (string, object)[] fields) => Soap.Call("COSTService", "UpdateOBJ", ("entity", fields));

    /// <summary>
    /// The fixed areas (building 1000, floor 500, sale 800, comprising 700) are the bounds J90's
    /// split rules check against, and the divisors behind the J94 report figures. Every project
    /// that later gets a Target is created with k2 "2".
    /// </summary>
    static int Obj(string name, int user, int company, string k2 = "0") => Id(UpdateObj(
        ("OBJ_NAME", name), ("COMPANY_ID", company), ("BUILDING_AREA", 1000), ("FLOOR_AREA", 500), ("SALE_AREA", 800),
        ("COMPRISING_AREA", 700), ("OPER_ID", user), ("OPER_TIME", "2026-01-01"), ("OBJ_DISPLAY_ID", name), ("COST_MANAGE", user),
        ("K2_FLAG", k2), ("OBJ_STATUS", "1"), ("OBJ_SORT", "1")));

    static int Yt(string name, int user) => Id(Soap.Call("BASService", "UpdateYT", ("entity", new (string, object)[] {
        ("YT_DISPLAY_ID", name), ("YT_NAME", name), ("OPER_ID", user) })));

    /// <summary>
    /// An id of 0 creates a split row and a nonzero id updates that row. The raw reply is returned
    /// so that rule tests can read resultCode and resultMsg instead of an id.
    /// </summary>
    static XElement ObjYt(int obj, int yt, int user, double building, double floor, double sale, double comprising, int id = 0) =>
        Soap.Call("COSTService", "UpdateOBJ_YT", ("entity", new (string, object)[] {
            ("ID", id), ("OBJ_ID", obj), ("YT_ID", yt), ("BUILDING_AREA", building), ("FLOOR_AREA", floor), ("SALE_AREA", sale),
            ("COMPRISING_AREA", comprising), ("SHARE_TYPE", "1"), ("OPER_ID", user), ("OPER_TIME", "2026-02-02") }));

    /// <summary>Standard accounts (display id, name) made project accounts of an approved project, then its target cost imported
    /// with the given amounts; with yt = true each account also gets one property-type account of that cost. Returns the account ids.</summary>
    static List<int> Target(int obj, int user, string version, bool yt, params (string code, string name, double cost, double change)[] accounts)
    {
        var ids = new List<int>();
        foreach (var a in accounts)
        {
            // The standard account is created first and then linked to the project in the next
            // call; the import below matches detail lines to accounts by ACCOUNT_DISPLAY_ID.
            int id = Id(Soap.Call("BASService", "UpdateCOST_ACCOUNT", ("entity", new (string, object)[] {
                ("ACCOUNT_DISPLAY_ID", a.code), ("ACCOUNT_NAME", a.name), ("OPER_ID", user) })));
            Assert.Equal("1", Soap.Call("PROService", "UpdateCOST_ACCOUNT", ("entity", new (string, object)[] {
                ("OBJ_ID", obj), ("ACCOUNT_ID", id), ("OPER_ID", user) })).Text("resultCode"));
            // ids is filled in the same order as accounts, so ids[i] in the projection below
            // refers to the account of line i.
            ids.Add(id);
        }
        // With yt set, each line carries one property-type account named "yt"+name with display id
        // "y"+code and the line's full COST_SUM. PlanAccounts keys on that name, which is why
        // tests look up plans["yt…"].
        var list = accounts.Select((a, i) => ("TARGET_DETAIL", (object)new (string, object)[] {
            ("ACCOUNT_DISPLAY_ID", a.code), ("COST_SUM", a.cost), ("CHANGE_SUM", a.change), ("PLAN_FLAG", version == "1" ? "1" : null),
            ("YT_ACCOUNTLst", yt ? new (string, object)[] { ("YT_ACCOUNTEntity", new (string, object)[] { ("DELETE_FLAG", "0"),
                ("YT_DISPLAY_ID", "y" + a.code), ("YT_NAME", "yt" + a.name), ("ACCOUNT_ID", ids[i]), ("OBJ_ID", obj), ("OPER_ID", user),
                ("COST_SUM", a.cost) }) } : null) })).ToArray();
        Assert.Equal("1", Soap.Call("PROService", "ImportCOST_TARGET_YT", ("entity", new (string, object)[] {
            ("OBJ_ID", obj), ("VERSION_TYPE", version), ("K2_FLAG", "2"), ("OPER_ID", user), ("list", list) })).Text("resultCode"));
        return ids;
    }

    /// <summary>Cost plans split from the project's property-type accounts, one contract-plan account each; returns yt name -> plan account id.</summary>
    static Dictionary<string, int> PlanAccounts(int obj, int user)
    {
        // Cost plans are built first; then one contract-plan account is created for each
        // property-type account of the project, keyed by YT_ID. ToDictionary throws on a repeated
        // YT_NAME, and the map is empty unless Target ran with yt set to true.
        Assert.Equal("1", Soap.Call("PROService", "UpdateCOST_PLANByID_new", ("obj_id", obj), ("oper_id", user)).Text("resultCode"));
        return Items(Soap.Call("BASService", "GetYT_ACCOUNTListByOID", ("obj_id", obj)), "YT_ACCOUNTEntity").ToDictionary(e => F(e, "YT_NAME"),
            e => Id(Soap.Call("PROService", "UpdateCONTRACT_PLAN_ACCOUNT", ("entity", new (string, object)[] {
                ("OBJ_ID", obj), ("ACCOUNT_ID", F(e, "YT_ID")), ("PLAN_ALL_SUM", 0), ("OPER_ID", user) }))));
    }

    /// <summary>
    /// IN_FLAG chooses the direction. In J93, "2" moves CURR_SUM from plan_sum to except_sum, and
    /// "1" moves it back the other way.
    /// </summary>
    static XElement ExpectFlow(int obj, int plan, string inFlag, double sum, string remark) =>
        Soap.Call("PROService", "UpdateEXPECT_FLOW", ("entity", new (string, object)[] {
            ("IN_FLAG", inFlag), ("CURR_SUM", sum), ("REMARK", remark), ("OBJ_ID", obj), ("PRJ_PLAN_ID", plan) }));

    // Reaches CostSys.Common.DAL.COST.OBJDAL (CreateOBJ, UpdateOBJ, GetOBJByID, GetOBJByCID2, GetObjByID, GetOBJByOID, GetAllOBJList, GetAllOBJList2, RemoveOBJ) through COSTService.UpdateOBJ / GetOBJByCID / GetObjByID / GetOBJByID / GetAllOBJList / GetAllOBJList2 / RemoveOBJ.
    [Fact]
    public void J89_Maintain_projects()
    {
        string u = U();
        var (user, company) = Setup(u);
        // Both projects belong to the same new company, so the company queries below see exactly
        // these two.
        int p1 = Obj("ob1" + u, user, company), p2 = Obj("ob2" + u, user, company);
        var byCompany = Soap.Call("COSTService", "GetOBJByCID", ("company_id", company));
        Assert.Equal(new[] { "ob1" + u, "ob2" + u }, Items(byCompany, "OBJEntity3").Select(e => F(e, "OBJ_NAME")));
        // COST_MANAGE was set to the user's id, and the reply resolves it to the user's name.
        Assert.Equal("cu" + u, F(Row(byCompany, "OBJEntity3", "OBJ_ID", p2), "COST_MANAGE_NAME"));
        Assert.Equal("cco" + u, F(Items(Soap.Call("COSTService", "GetObjByID", ("company_id", company), ("obj_id", p2)), "OBJEntity2").Single(), "COMPANY_NAME"));
        // An obj_id of 0 lists all of the company's projects: here 2.
        Assert.Equal(2, Items(Soap.Call("COSTService", "GetObjByID", ("company_id", company), ("obj_id", 0)), "OBJEntity2").Count);

        // Passing OBJ_ID turns the call into an update; PAR_ID makes p1 the parent, and building
        // area goes from 1000 to 1500 while sale area goes from 800 to 900.
        Assert.Equal("1", UpdateObj(("OBJ_ID", p2), ("OBJ_NAME", "ob2x" + u), ("PAR_ID", p1), ("COMPANY_ID", company), ("BUILDING_AREA", 1500),
            ("SALE_AREA", 900), ("OPER_ID", user), ("OPER_TIME", "2026-05-05"), ("OBJ_DISPLAY_ID", "ob2" + u), ("OBJ_SORT", "-1")).Text("resultCode"));
        var one = Items(Soap.Call("COSTService", "GetOBJByID", ("obj_id", p2)), "OBJEntity3").Single();
        // OBJ_SORT was sent as "-1", but the test expects "0" when it is read back.
        Assert.Equal(("ob2x" + u, p1.ToString(), "1500", "0", "cu" + u), (F(one, "OBJ_NAME"), F(one, "PAR_ID"), F(one, "BUILDING_AREA"), F(one, "OBJ_SORT"), F(one, "OPER_NAME")));
        var flows = Soap.Rows($"select old_building_area, new_building_area, old_sale_area, new_sale_area from cost_obj_change_flow where obj_id = {p2} order by glide_no");
        // One change-flow row is written when the project is created (0>1000) and one for the
        // update (1000>1500), in glide_no order.
        Assert.Equal(new[] { "0>1000", "1000>1500" }, flows.Select(f => $"{f["OLD_BUILDING_AREA"]}>{f["NEW_BUILDING_AREA"]}"));
        Assert.Equal(800m, flows[1]["OLD_SALE_AREA"]);

        foreach (var m in new[] { "GetAllOBJList", "GetAllOBJList2" })
            Assert.Equal("ob1" + u, F(Row(Soap.Call("COSTService", m), "OBJEntity", "OBJ_ID", p1), "OBJ_NAME"));
        // obj_ids is a comma-separated string. Removal is soft: the row stays in the table with
        // delete_flag set to 1, and it drops out of the company list.
        Assert.Equal("1", Soap.Call("COSTService", "RemoveOBJ", ("obj_ids", p2.ToString())).Text("resultCode"));
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from cost_obj where obj_id = {p2}"));
        Assert.Equal(new[] { p1.ToString() }, Items(Soap.Call("COSTService", "GetOBJByCID", ("company_id", company)), "OBJEntity3").Select(e => F(e, "OBJ_ID")));
    }

    [Fact]
    public void J89_A_project_with_cost_accounts_is_not_removed()
    {
        string u = U();
        var (user, company) = Setup(u);
        int obj = Obj("ra" + u, user, company, "2");
        // Linking even one project cost account is enough to block removal.
        Target(obj, user, "1", false, ("99-" + u, "acc" + u, 10, 0));
        var r = Soap.Call("COSTService", "RemoveOBJ", ("obj_ids", obj.ToString()));
        // Refusal is reported as resultCode "0" with a message, and delete_flag stays 0.
        Assert.Equal(("0", "核算对象存在项目成本科目，无法删除。"), (r.Text("resultCode"), r.Text("resultMsg")));
        Assert.Equal(0m, Soap.Scalar($"select delete_flag from cost_obj where obj_id = {obj}"));
        int free = Obj("rb" + u, user, company);   // nor when it is not the first of several
        // With a list of ids, the whole call reports "0" when any listed project has cost
        // accounts.
        Assert.Equal("0", Soap.Call("COSTService", "RemoveOBJ", ("obj_ids", $"{free},{obj}")).Text("resultCode"));
        Assert.Equal(0m, Soap.Scalar($"select delete_flag from cost_obj where obj_id = {obj}"));
    }

    [Fact]
    public void J90_Maintain_property_type_split()
    {
        string u = U();
        var (user, company) = Setup(u);
        int obj = Obj("yo" + u, user, company), y1 = Yt("ya" + u, user), y2 = Yt("yb" + u, user);
        // The sale areas 500 + 200 = 700 stay within the project's 800.
        int s1 = Id(ObjYt(obj, y1, user, 600, 300, 500, 400)), s2 = Id(ObjYt(obj, y2, user, 300, 100, 200, 200));
        var split = Soap.Call("COSTService", "GetOBJByOID", ("obj_id", obj));
        // OrderBy makes the check independent of the order the service returns.
        Assert.Equal(new[] { "ya" + u + ":500", "yb" + u + ":200" }, Items(split, "OBJ_YTEntity2").Select(e => F(e, "YT_NAME") + ":" + F(e, "SALE_AREA")).OrderBy(x => x));
        Assert.Equal("yo" + u, F(Row(split, "OBJ_YTEntity2", "ID", s1), "OBJ_NAME"));

        // Passing s2 as id updates that split in place; OPER_NAME comes back resolved from the
        // operator id.
        Assert.Equal("1", ObjYt(obj, y2, user, 350, 150, 250, 250, s2).Text("resultCode"));
        var e2 = Items(Soap.Call("COSTService", "GetOBJ_YTByID", ("id", s2)), "OBJ_YTEntity").Single();
        Assert.Equal(("350", "250", "cu" + u), (F(e2, "BUILDING_AREA"), F(e2, "SALE_AREA"), F(e2, "OPER_NAME")));
        Assert.Equal(y1.ToString(), F(Row(Soap.Call("COSTService", "GetAllOBJ_YTList"), "OBJ_YTEntity", "ID", s1), "YT_ID"));

        Assert.Equal("1", Soap.Call("COSTService", "RemoveOBJ_YT", ("ids", s1.ToString())).Text("resultCode"));
        // After RemoveOBJ_YT, s1 no longer appears in the project's split list.
        Assert.Equal(new[] { s2.ToString() }, Items(Soap.Call("COSTService", "GetOBJByOID", ("obj_id", obj)), "OBJ_YTEntity2").Select(e => F(e, "ID")));
    }

    [Fact]
    public void J90_Property_type_split_rules()
    {
        string u = U();
        var (user, company) = Setup(u);
        int obj = Obj("yr" + u, user, company), y1 = Yt("ra" + u, user), y2 = Yt("rb" + u, user);
        int s1 = Id(ObjYt(obj, y1, user, 600, 300, 500, 400));
        (string, string) Answer(XElement r) => (r.Text("resultCode"), r.Text("resultMsg"));
        // Adding a second split for a property type the project already has is refused, whatever
        // the areas.
        Assert.Equal(("0", "业态已存在。"), Answer(ObjYt(obj, y1, user, 1, 1, 1, 1)));
        Assert.Equal(("0", "业态建筑面积之和应小于核算对象建筑面积。"), Answer(ObjYt(obj, y2, user, 401, 1, 1, 1)));
        // Building area 1000 passes, but sale area 500 + 301 = 801 exceeds 800.
        Assert.Equal(("0", "业态可售面积之和应小于核算对象可售面积。"), Answer(ObjYt(obj, y2, user, 400, 200, 301, 1)));
        // The sums 1000/500/800/700 exactly equal the project's areas and are accepted.
        int s2 = Id(ObjYt(obj, y2, user, 400, 200, 300, 300));
        // Updating s2 is checked too: floor area 300 + 201 = 501 exceeds 500.
        Assert.Equal(("0", "业态占地面积之和应小于核算对象占地面积。"), Answer(ObjYt(obj, y2, user, 400, 201, 300, 300, s2)));
        // Moving s2 onto y1, the property type s1 already holds, is refused on update as well.
        Assert.Equal(("0", "业态已存在。"), Answer(ObjYt(obj, y1, user, 1, 1, 1, 1, s2)));
        Assert.Equal("1", ObjYt(obj, y1, user, 500, 300, 500, 400, s1).Text("resultCode"));
        // The refused calls added no rows, and s1's update was stored in place.
        Assert.Equal(2L, Soap.Scalar($"select count(*) from cost_obj_yt where obj_id = {obj} and delete_flag = 0"));
        Assert.Equal(500m, Soap.Scalar($"select building_area from cost_obj_yt where id = {s1}"));
    }

    [Fact]
    public void J91_Record_change_history()
    {
        string u = U();
        var (user, company) = Setup(u);
        int obj = Obj("ch" + u, user, company), yt = Yt("cy" + u, user);
        // Without GLIDE_NO a new history row is created; OPER_TIME is free text here.
        int g1 = Id(Soap.Call("COSTService", "UpdateOBJ_CHANGE_FLOW", ("entity", new (string, object)[] {
            ("OBJ_ID", obj), ("OLD_BUILDING_AREA", 1), ("NEW_BUILDING_AREA", 2), ("OLD_SALE_AREA", 3), ("NEW_SALE_AREA", 4), ("OPER_ID", user), ("OPER_TIME", "t1") })));
        // Passing GLIDE_NO rewrites that row and returns the same number.
        Assert.Equal(g1, Id(Soap.Call("COSTService", "UpdateOBJ_CHANGE_FLOW", ("entity", new (string, object)[] {
            ("GLIDE_NO", g1), ("OBJ_ID", obj), ("OLD_BUILDING_AREA", 10), ("NEW_BUILDING_AREA", 20), ("OPER_ID", user), ("OPER_TIME", "t2") }))));
        var f = Items(Soap.Call("COSTService", "GetOBJ_CHANGE_FLOWByID", ("glide_no", g1)), "OBJ_CHANGE_FLOWEntity").Single();
        // NEW_SALE_AREA reads back "0" because the update omitted it, so fields absent from an
        // update are not kept from the first write.
        Assert.Equal(("10", "20", "0", "t2", "cu" + u), (F(f, "OLD_BUILDING_AREA"), F(f, "NEW_BUILDING_AREA"), F(f, "NEW_SALE_AREA"), F(f, "OPER_TIME"), F(f, "OPER_NAME")));
        Assert.Equal(obj.ToString(), F(Row(Soap.Call("COSTService", "GetAllOBJ_CHANGE_FLOWList"), "OBJ_CHANGE_FLOWEntity", "GLIDE_NO", g1), "OBJ_ID"));

        int y1 = Id(Soap.Call("COSTService", "UpdateOBJ_YT_CHANGE_FLOW", ("entity", new (string, object)[] {
            ("OBJ_ID", obj), ("YT_ID", yt), ("OLD_FLOOR_AREA", 5), ("NEW_FLOOR_AREA", 6), ("OPER_ID", user), ("OPER_TIME", "t3") })));
        int y2 = Id(Soap.Call("COSTService", "UpdateOBJ_YT_CHANGE_FLOW", ("entity", new (string, object)[] {
            ("OBJ_ID", obj), ("YT_ID", yt), ("OLD_FLOOR_AREA", 6), ("NEW_FLOOR_AREA", 7), ("OPER_ID", user), ("OPER_TIME", "t4") })));
        // Rewrites the first property-type flow; y2 keeps its own value of 7.
        Assert.Equal(y1, Id(Soap.Call("COSTService", "UpdateOBJ_YT_CHANGE_FLOW", ("entity", new (string, object)[] {
            ("GLIDE_NO", y1), ("OBJ_ID", obj), ("YT_ID", yt), ("OLD_FLOOR_AREA", 5), ("NEW_FLOOR_AREA", 9), ("OPER_ID", user), ("OPER_TIME", "t5") }))));
        var yf = Items(Soap.Call("COSTService", "GetOBJ_YT_CHANGE_FLOWByID", ("glide_no", y1)), "OBJ_YT_CHANGE_FLOWEntity").Single();
        Assert.Equal((yt.ToString(), "9", "t5"), (F(yf, "YT_ID"), F(yf, "NEW_FLOOR_AREA"), F(yf, "OPER_TIME")));
        var all = Soap.Call("COSTService", "GetAllOBJ_YT_CHANGE_FLOWList");
        Assert.Equal("7", F(Row(all, "OBJ_YT_CHANGE_FLOWEntity", "GLIDE_NO", y2), "NEW_FLOOR_AREA"));
        // Ordered by glide_no, the rows are y1 then y2, showing that y1 changed in place and no
        // third row was added.
        Assert.Equal(new[] { "9", "7" }, Soap.Rows($"select new_floor_area from cost_obj_yt_change_flow where obj_id = {obj} order by glide_no").Select(r => r["NEW_FLOOR_AREA"].ToString()));
    }

    /// <summary>
    /// An id of 0 builds a new transfer header; passing an existing id makes it an update header.
    /// The display ids and names are stored as sent.
    /// </summary>
    static (string, object)[] Transfer(string u, int into, int from, int user, string des, int id = 0) => new (string, object)[] {
        ("TRANSFER_ID", id), ("TRANSFER_DISPLAY_ID", "FT" + u), ("IN_OBJ_ID", into), ("OUT_OBJ_ID", from), ("DESCRIPTION", des), ("OPER_ID", user),
        ("OPER_TIME", "2026-04-04"), ("IN_OBJ_DISPLAY_ID", "in" + u), ("IN_OBJ_DISPLAY_NAME", "inn" + u), ("OUT_OBJ_DISPLAY_ID", "out" + u), ("OUT_OBJ_DISPLAY_NAME", "outn" + u) };

    /// <summary>
    /// The YT_ID of each line holds a contract-plan account id from PlanAccounts, and
    /// MID_ACCOUNT_ID is always 0.
    /// </summary>
    static (string, object)[] Details(params (int plan, double fee)[] lines) => lines.Select(l => ("FEE_TRANSFER_DETAILEntity",
        (object)new (string, object)[] { ("MID_ACCOUNT_ID", 0), ("YT_ID", l.plan), ("TRANSFER_FEE", l.fee) })).ToArray();

    // Reaches CostSys.Common.DAL.COST.FEE_TRANSFERDAL (CreateFEE_TRANSFER, GetFEE_TRANSFERByID, GetAllFEE_TRANSFERList, GetFEE_TRANSFERListByParams, GetFEE_TRANSFER_DETAILListBYFID/BYFID1, UpdateFEE_TRANSFER, DeleteFEE_TRANSFER) through COSTService.CreateFEE_TRANSFER / GetFEE_TRANSFERByID / GetFEE_TRANSFERList / GetFEE_TRANSFERListByParams / GetFEE_TRANSFER_DETAILListBYFID / GetFEE_TRANSFER_DETAILListBYFID1 / UpdateFEE_TRANSFER / DeleteFEE_TRANSFER.
    [Fact]
    public void J92_Manage_fee_transfers()
    {
        string u = U();
        var (user, company) = Setup(u);
        // Only the receiving project gets a target and plans; the sending project is only
        // referenced by id.
        int into = Obj("fi" + u, user, company, "2"), from = Obj("fo" + u, user, company);
        Target(into, user, "1", true, ("97-" + u, "fa" + u, 1000, 0), ("98-" + u, "fb" + u, 2000, 0));
        var plans = PlanAccounts(into, user);
        int pa = plans["ytfa" + u], pb = plans["ytfb" + u];

        // The header and its detail lines are created in one call, which returns the transfer id.
        int t = Id(Soap.Call("COSTService", "CreateFEE_TRANSFER", ("transfer", Transfer(u, into, from, user, "d" + u)), ("detail_list", Details((pa, 100.5), (pb, 200)))));
        var head = Items(Soap.Call("COSTService", "GetFEE_TRANSFERByID", ("transfer_id", t)), "FEE_TRANSFEREntity").Single();
        // K2_FLAG was never sent, and it reads back as "0".
        Assert.Equal(("FT" + u, into.ToString(), from.ToString(), "0", "outn" + u), (F(head, "TRANSFER_DISPLAY_ID"), F(head, "IN_OBJ_ID"), F(head, "OUT_OBJ_ID"), F(head, "K2_FLAG"), F(head, "OUT_OBJ_DISPLAY_NAME")));
        Assert.Equal("d" + u, F(Row(Soap.Call("COSTService", "GetFEE_TRANSFERList"), "FEE_TRANSFEREntity", "TRANSFER_ID", t), "DESCRIPTION"));
        // out_obj_id "0" and des "" do not narrow the search here, so the display id and the
        // receiving project alone find the transfer.
        var found = Soap.Call("COSTService", "GetFEE_TRANSFERListByParams", ("display_id", "FT" + u), ("in_obj_id", into.ToString()), ("out_obj_id", "0"), ("des", ""));
        Assert.Equal("cu" + u, F(Items(found, "FEE_TRANSFEREntity").Single(), "OPER_NAME"));
        // Filtering on the wrong receiving project returns no rows.
        Assert.Empty(Items(Soap.Call("COSTService", "GetFEE_TRANSFERListByParams", ("display_id", "FT" + u), ("in_obj_id", from.ToString()), ("out_obj_id", ""), ("des", "")), "FEE_TRANSFEREntity"));

        var lines = Items(Soap.Call("COSTService", "GetFEE_TRANSFER_DETAILListBYFID", ("transfer_id", t)), "FEE_TRANSFERMID");
        // Each line resolves its plan account to the property-type account name (ACCOUNT_NAME) and
        // the standard account name (ACCOUNT_P_NAME); JZJE is the transferred fee.
        Assert.Equal(new[] { $"{pa}:ytfa{u}:fa{u}:100.5", $"{pb}:ytfb{u}:fb{u}:200" },
            lines.Select(e => $"{F(e, "ACCOUNT_ID")}:{F(e, "ACCOUNT_NAME")}:{F(e, "ACCOUNT_P_NAME")}:{F(e, "JZJE")}"));
        // with the current plan sum of each contract of the receiving project split onto the line's planning account
        var none = new (string, object)[0];
        // One contract on the receiving project, whose plan then puts 300 onto pa only.
        int c = Id(Soap.Call("CONTRACTService", "UpdateINFO", ("infoEntity", new (string, object)[] { ("CONTRACT_DISPLAY_ID", "HT" + u), ("OBJ_ID", into), ("CONTRACT_NAME", "ht" + u),
            ("CONTRACT_TYPE", "1"), ("NO_CONTRACT_FLAG", "0"), ("CONTRACT_SUM", 1000), ("K2_FLAG", "0"), ("GH_FLAG", "0"), ("OPER_ID", user) }), ("pay_planList", none), ("yzlxh_lst", none)));
        Assert.Equal("1", Soap.Call("CONTRACTService", "UpdateHTPLAN", ("contract_id", c.ToString()), ("obj_id", into), ("list", new[] { ("NEW_PLANEntity", (object)new (string, object)[] {
            ("GLIDE_NO", "0"), ("PLAN_DETAIL_ID", pa.ToString()), ("PAR_ID", "0"), ("PLAN_TYPE", "hy"), ("CURR_PLAN_SUM", 300), ("EXCEPT_SUM", 0), ("OPER_ID", user.ToString()),
            ("SOURCE_FLAG", "0"), ("CONTRACT_ID", c.ToString()), ("FT_Lst", none) }) })).Text("resultCode"));
        // Only pa's line finds the contract; pb's line has an empty contract id and a plan sum of
        // 0.
        Assert.Equal(new[] { $"100.5:HT{u}:300", "200::0" }, Items(Soap.Call("COSTService", "GetFEE_TRANSFER_DETAILListBYFID1", ("transfer_id", t)), "FEE_TRANSFERMID")
            .Select(e => $"{F(e, "JZJE")}:{F(e, "CONTRACT_DISPLAY_ID")}:{F(e, "CURR_PLAN_SUM")}"));

        // The update replaces the header description and the detail set with a single 50 on pb.
        Assert.Equal("1", Soap.Call("COSTService", "UpdateFEE_TRANSFER", ("transfer", Transfer(u, into, from, user, "e" + u, t)), ("detail_list", Details((pb, 50)))).Text("resultCode"));
        Assert.Equal("e" + u, Soap.Scalar($"select description from t_fee_transfer where transfer_id = {t}"));
        Assert.Equal(new[] { pb.ToString() + ":50" }, Items(Soap.Call("COSTService", "GetFEE_TRANSFER_DETAILListBYFID", ("transfer_id", t)), "FEE_TRANSFERMID").Select(e => F(e, "ACCOUNT_ID") + ":" + F(e, "JZJE")));
        // The table still holds 3 detail rows for the transfer, the 2 old ones plus the new one,
        // while the detail query above returns only the new line.
        Assert.Equal(3L, Soap.Scalar($"select count(*) from t_fee_transfer_detail where transfer_id = {t}"));

        Assert.Equal("1", Soap.Call("COSTService", "DeleteFEE_TRANSFER", ("transfer_id", t)).Text("resultCode"));
        // Deletion sets delete_flag on every detail row of the transfer.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from t_fee_transfer_detail where transfer_id = {t} and delete_flag = 0"));
        Assert.Empty(Items(Soap.Call("COSTService", "GetFEE_TRANSFERListByParams", ("display_id", "FT" + u), ("in_obj_id", ""), ("out_obj_id", ""), ("des", "")), "FEE_TRANSFEREntity"));
    }

    // Reaches CostSys.Common.DAL.COST.EXPECT_FLOWDAL (GetEXPECT_FLOWByPID, CreateEXPECT_FLOW, GetEXPECT_FLOWListByOID) through PROService.UpdateEXPECT_FLOW / COSTService.GetEXPECT_FLOWListByOID.
    [Fact]
    public void J93_List_period_adjustment_flows()
    {
        string u = U();
        var (user, company) = Setup(u);
        int obj = Obj("ef" + u, user, company, "2");
        Target(obj, user, "1", true, ("95-" + u, "ea" + u, 1000, 0), ("96-" + u, "eb" + u, 2000, 0));
        var plans = PlanAccounts(obj, user);
        int pa = plans["ytea" + u], pb = plans["yteb" + u];
        Assert.Equal("1", ExpectFlow(obj, pa, "2", 100, "ra" + u).Text("resultCode"));
        Assert.Equal("1", ExpectFlow(obj, pb, "1", 40, "rb" + u).Text("resultCode"));
        var flows = Items(Soap.Call("COSTService", "GetEXPECT_FLOWListByOID", ("obj_id", obj)), "EXPECT_FLOWEntity");
        // Both sides are sorted, so the service's list order is not part of the check.
        Assert.Equal(new[] { $"{pa}:2:100:ra{u}", $"{pb}:1:40:rb{u}" }.OrderBy(x => x),
            flows.Select(e => $"{F(e, "PRJ_PLAN_ID")}:{F(e, "IN_FLAG")}:{F(e, "CURR_SUM")}:{F(e, "REMARK")}").OrderBy(x => x));
        // A fresh project with no flows returns an empty list, not an error.
        Assert.Empty(Items(Soap.Call("COSTService", "GetEXPECT_FLOWListByOID", ("obj_id", Obj("eg" + u, user, company))), "EXPECT_FLOWEntity"));
    }

    [Fact]
    public void J93_Period_adjustments_move_amounts_between_plan_and_expected_cost()
    {
        string u = U();
        var (user, company) = Setup(u);
        int obj = Obj("em" + u, user, company, "2");
        Target(obj, user, "1", true, ("93-" + u, "ma" + u, 1000, 0), ("94-" + u, "mb" + u, 2000, 0));
        var plans = PlanAccounts(obj, user);
        int pa = plans["ytma" + u], pb = plans["ytmb" + u];
        // pa starts with plan 1000 (its target line's cost).
        int g = Id(ExpectFlow(obj, pa, "2", 100, "x" + u));
        // A second IN_FLAG "2" flow on the same plan account returns the same glide_no, so it is
        // merged into the existing flow rather than added as a new one.
        Assert.Equal(g, Id(ExpectFlow(obj, pa, "2", 30, "y" + u)));
        ExpectFlow(obj, pb, "1", 40, "z" + u);
        // Joins the single row's values as doubles, e.g. "870/130".
        string Sums(string sql) => string.Join("/", Soap.Rows(sql).Single().Values.Select(v => Convert.ToDouble(v)));
        // 100 + 30 = 130 moved from plan to expected: 1000 − 130 = 870.
        Assert.Equal("870/130", Sums($"select plan_sum, except_sum from pro_contract_plan_account where id = {pa}"));
        // IN_FLAG "1" moves the other way: 2000 + 40 = 2040, and except_sum becomes −40.
        Assert.Equal("2040/-40", Sums($"select plan_sum, except_sum from pro_contract_plan_account where id = {pb}"));
        // The matching cost plan row for the same property type gets the same figures.
        Assert.Equal("870/130", Sums($"select p.plan_sum, p.expect_sum from pro_cost_plan p, pro_contract_plan_account a where a.id = {pa} and p.yt_id = a.account_id"));
        // The merged flow holds the total, 100 + 30 = 130.
        Assert.Equal(130m, Soap.Scalar($"select curr_sum from cost_expect_flow where glide_no = {g}"));
    }

    [Fact]
    public void J94_Provide_cost_report_datasets()
    {
        string u = U();
        var (user, company) = Setup(u);
        int obj = Obj("rp" + u, user, company, "2");
        // Version "3" with no property types. The target total is (3000 + 100) + (5000 − 200) =
        // 7900, and the second account's target is 4800.
        Target(obj, user, "3", false, ("01-01-" + u, "land" + u, 3000, 100), ("01-06-" + u, "建筑工程", 5000, -200));
        // Run before the reports; its result code is checked.
        Assert.Equal("1", Soap.Call("PROService", "GetCOST_TARGETByOID3", ("obj_id", obj)).Text("resultCode"));
        foreach (var (fee, k2) in new[] { (120, "2"), (80, "2"), (1000, "0") })
            Soap.Call("CONTRACTService", "UpdateFEE_CONFIRM_FLOW", ("entity", new (string, object)[] {
                ("FEE_DISPLAY_ID", "fc" + u), ("CONFIRM_FEE", fee), ("DECLEAR_FEE", fee), ("K2_FLAG", k2), ("OPER_ID", user), ("OBJ_ID", obj) }));
        XElement ByCompany(string m, string type) => Items(Soap.Call("REPORTService", m, ("company_id", company.ToString())), type).Single();
        XElement Report(string m, string type) => Items(Soap.Call("REPORTService", m, ("obj_id", obj.ToString())), type).Single();

        var mb = ByCompany("GetMBCBList", "DTCBDBBEntity");
        // JZMJ is the project's building area of 1000.
        Assert.Equal(("rp" + u, "7900", "1000"), (F(mb, "OBJ_DISPLAY_NAME"), F(mb, "TARGET_SUM"), F(mb, "JZMJ")));
        Assert.Equal("1", Soap.Call("REPORTService", "GetDTCBList", ("company_id", company.ToString())).Text("resultCode"));
        var kf = ByCompany("GetKFList", "CBJCQKTJBEntity");
        Assert.Equal((obj.ToString(), "7900", "7900", "0"), (F(kf, "OBJ_ID"), F(kf, "KF_MONTH"), F(kf, "KF_TARGET"), F(kf, "KF_JC")));
        // JA_TARGET equals the second account's cost plus change: 5000 − 200.
        Assert.Equal("4800", F(ByCompany("GetJAList", "CBJCQKTJBEntity"), "JA_TARGET"));

        var yd = Report("GetYDDTCBXXBList", "YDDTCBXXBEntity");
        // KSMJ is the sale area of 800; TDCB and JACB use the costs without their change amounts.
        Assert.Equal(("800", "3000", "5000"), (F(yd, "KSMJ"), F(yd, "TDCB"), F(yd, "JACB")));
        var ym = Report("GetYDMBCBXXBList", "YDMBCBXXBEntity");
        Assert.Equal(("3000", "5000"), (F(ym, "DFCB_TDCB"), F(ym, "DFCB_JACB")));
        var cb = Report("GetCBJSMXList", "CBJSMXEntity");
        Assert.Equal(("3000", "5000", "1000"), (F(cb, "TDFF"), F(cb, "JAFF"), F(cb, "ZJMJ")));
        var fy = Items(Soap.Call("REPORTService", "GetFYFTList", ("obj_id", obj.ToString())), "FYFTEntity");
        // Rows carry fixed category labels rather than the imported account names. For 3000: CBZE
        // 3000 / 10000 = 0.3, per building area 3000 / 1000 = 3, per sale area 3000 / 800 = 3.75;
        // 5000 gives 0.5, 5 and 6.25.
        Assert.Equal(new[] { "1 土地费用:0.3:3:3.75", "3 建安工程费:0.5:5:6.25" }, fy.Select(e => $"{F(e, "ACCOUNT_NAME")}:{F(e, "CBZE")}:{F(e, "JZMJ_DFCB")}:{F(e, "KSMJ_DFCB")}"));
        var mx = Items(Soap.Call("REPORTService", "GetDTCBMXBList", ("obj_id", obj.ToString())), "DTCBMXBEntity");
        Assert.Equal(new[] { "01-01-" + u + ":land" + u, "01-06-" + u + ":建筑工程" }, mx.Select(e => F(e, "ACCOUNT_DISPLAY_ID") + ":" + F(e, "ACCOUNT_NAME")));
        var gc = Report("GetGCBGTZList", "GCBGTZEntity");
        Assert.Equal(("2", "200", "800"), (F(gc, "XTYP_LXFS"), F(gc, "XTYP_JE"), F(gc, "CPKF_KSMJ")));
    }

    [Fact]
    public void J94_Reports_split_costs_by_property_type_sale_area()
    {
        string u = U();
        var (user, company) = Setup(u);
        int obj = Obj("rt" + u, user, company, "2"), yt = Yt("rty" + u, user);
        // The split's sale area of 400 is half of the project's 800, so each figure below is
        // halved.
        Assert.Equal("1", ObjYt(obj, yt, user, 500, 100, 400, 300).Text("resultCode"));
        Target(obj, user, "3", true, ("01-" + u, "tl" + u, 3000, 100), ("03-" + u, "tj" + u, 5000, -200));
        Soap.Call("PROService", "GetCOST_TARGETByOID3", ("obj_id", obj));
        var yd = Items(Soap.Call("REPORTService", "GetYDDTCBXXBList", ("obj_id", obj.ToString())), "YDDTCBXXBEntity").Single();
        // TDCB = (3000 + 100) / 2 = 1550 and JACB = (5000 − 200) / 2 = 2400, so with a split the
        // change amounts are included.
        Assert.Equal(("rty" + u, "在建", "400", "1550", "2400"), (F(yd, "WYZT"), F(yd, "KFZT"), F(yd, "KSMJ"), F(yd, "TDCB"), F(yd, "JACB")));
        var ym = Items(Soap.Call("REPORTService", "GetYDMBCBXXBList", ("obj_id", obj.ToString())), "YDMBCBXXBEntity").Single();
        // The target-cost report halves the costs without changes: 3000 / 2 = 1500 and 5000 / 2 =
        // 2500.
        Assert.Equal(("rty" + u, "1500", "2500"), (F(ym, "WYLX"), F(ym, "DFCB_TDCB"), F(ym, "DFCB_JACB")));
        var cb = Items(Soap.Call("REPORTService", "GetCBJSMXList", ("obj_id", obj.ToString())), "CBJSMXEntity").Single();
        // ZJMJ is the split's building area of 500, not the project's 1000.
        Assert.Equal(("rty" + u, "1550", "2400", "500"), (F(cb, "YT_NAME"), F(cb, "TDFF"), F(cb, "JAFF"), F(cb, "ZJMJ")));
        // CBZE is cost plus change over 10000: 3100 → 0.31 and 4800 → 0.48.
        Assert.Equal(new[] { "0.31", "0.48" }, Items(Soap.Call("REPORTService", "GetFYFTList", ("obj_id", obj.ToString())), "FYFTEntity").Select(e => F(e, "CBZE")));
    }

    [Fact]
    public void Cost_and_report_services_refuse_a_wrong_header()
    {
        // A header with a wrong credential; each call below, across both services, answers "-1"
        // with the same message.
        var bad = Soap.Header("costsys", "wrong");
        foreach (var r in new[] { Soap.Call("COSTService", "GetAllOBJList", bad), Soap.Call("COSTService", "DeleteFEE_TRANSFER", bad, ("transfer_id", 1)),
            Soap.Call("REPORTService", "GetMBCBList", bad, ("company_id", "1")) })
            Assert.Equal(("-1", "非法访问！(请更新系统)"), (r.Text("resultCode"), r.Text("resultMsg")));
    }
}
