/*
 * Exercises HOUSESService's sales features over SOAP: buildings and units, room generation by
 * PRC_HOUSES, room upkeep, price strategies, subscriptions, signings, refunds, room changes,
 * receipts, and the report and ledger queries. Building saves a building, finds its id by name,
 * and gives each of its generated units a room count per floor. Rooms builds the usual fixture:
 * one building of 2 floors, 1 unit and 2 rooms a floor, so four rooms, 101, 102, 201 and 202,
 * named building-unit-room such as name-1-101. Most tests add records to those rooms and check
 * them through the service's reads and direct SQL. Price, Sub, Sign, Clients and Discounts build
 * the nested argument lists the save calls take.
 */
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

/// <summary>HOUSESService (J82-J88): buildings and units, rooms (prc_houses), prices, subscriptions, signings, refunds, room changes, receipts, statistics.</summary>
public class HousesSalesTests
{
    /// <summary>
    /// Name of the service every test here calls.
    /// </summary>
    const string S = "HOUSESService";
    /// <summary>
    /// First eight hex characters of a fresh GUID, appended to names so each test finds only its
    /// own records.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N").Substring(0, 8);
    /// <summary>
    /// Calls the HOUSESService method with the given arguments.
    /// </summary>
    static XElement Call(string method, params (string, object)[] args) => Soap.Call(S, method, args);
    /// <summary>
    /// Every descendant element of that name, at any depth in the reply.
    /// </summary>
    static IEnumerable<XElement> Items(XElement r, string type) => r.Descendants(Soap.Ns + type);
    /// <summary>
    /// Reads one field of an entity element; a missing field gives null.
    /// </summary>
    static string F(XElement e, string name) => e.Element(Soap.Ns + name)?.Value;

    /// <summary>A user and a project of their own.</summary>
    static (int user, int obj) Setup(string u)
    {
        // A user with no company; the id is parsed from resultData without checking resultCode.
        int user = int.Parse(Soap.Call("BASService", "UpdateUSER", ("entity", new (string, object)[] {
            ("USER_NAME", "hsu" + u), ("LOGIN_NAME", "hsl" + u) })).Text("resultData"));
        // OBJ_DISPLAY_ID is "HS" plus u, which the price test rebuilds from the building name.
        int obj = int.Parse(Soap.Call("COSTService", "UpdateOBJ", ("entity", new (string, object)[] {
            ("OBJ_NAME", "hso" + u), ("OBJ_DISPLAY_ID", "HS" + u), ("OPER_ID", user) })).Text("resultData"));
        return (user, obj);
    }

    /// <summary>Creates a building with its units (UpdateBALCONY), gives every unit `familys` rooms a floor; returns its id.</summary>
    static int Building(int user, int obj, string name, int layers, int units, int familys)
    {
        // The service creates BALCONY_ELEMENT units along with the building.
        Assert.Equal("1", Call("UpdateBALCONY", ("entity", new (string, object)[] {
            ("BALCONY_DISPLAY_ID", name), ("BALCONY_NAME", name), ("BALCONY_LAYERS", layers), ("BALCONY_ELEMENT", units),
            ("DELETE_FLAG", "0"), ("OPER_ID", user), ("OBJ_ID", obj) })).Text("resultCode"));
        // The building is found by its unique name among the project's buildings; Single fails if
        // the name matches none or several.
        int id = Items(Call("GetBALCONYLISTBYOID", ("obj_id", obj)), "BALCONYEntity").Where(b => F(b, "BALCONY_NAME") == name)
            .Select(b => int.Parse(F(b, "BALCONY_ID"))).Single();
        // Each unit the service created is saved again with familys rooms a floor, keeping its id,
        // display id and name.
        foreach (var e in Items(Call("GetBALCONY_ELEMENTList", ("obj_id", obj), ("balcony_id", id)), "BALCONY_ELEMENTEntity"))
            Assert.Equal("1", Call("UpdateBALCONY_ELEMENT", ("entity", new (string, object)[] {
                ("ELEMENT_ID", F(e, "ELEMENT_ID")), ("BALCONY_ID", id), ("ELEMENT_DISPLAY_ID", F(e, "ELEMENT_DISPLAY_ID")),
                ("ELEMENT_NAME", F(e, "ELEMENT_NAME")), ("ELEMENT_FAMILYS", familys) })).Text("resultCode"));
        return id;
    }

    /// <summary>A project with one building of 2 floors x 1 unit x 2 rooms built by prc_houses; room name -> id.</summary>
    static (int user, int obj, int balcony, string name, Dictionary<string, int> rooms) Rooms(string u)
    {
        var (user, obj) = Setup(u);
        string name = "楼" + u;
        // 2 floors x 1 unit x 2 rooms gives four rooms.
        int b = Building(user, obj, name, 2, 1, 2);
        Assert.Equal("1", Call("PRC_HOUSES", ("obj_id", obj), ("oper_id", user), ("balcony_id", b)).Text("resultCode"));
        // Maps ROOM_NO to id. ToDictionary throws on a repeated room number, which cannot occur
        // with a single unit.
        var rooms = Items(Call("GetHOUSESLISTBYBID", ("balcony_id", b)), "HOUSESEntity").ToDictionary(h => F(h, "ROOM_NO"), h => int.Parse(F(h, "HOUSES_ID")));
        return (user, obj, b, name, rooms);
    }

    /// <summary>
    /// Arguments for CreatePRICE: the header, one detail line per room named by HOUSES_NAME with
    /// its unit and total price, and the project id.
    /// </summary>
    static (string, object)[] Price(int user, int obj, string name, params (string house, double unit, double total)[] d) => new (string, object)[] {
        ("entity", new (string, object)[] { ("PRICE_NAME", name), ("PRICE_DATE", "2026-01-05"), ("PRICE_TYPE", "1"), ("OBJ_ID", obj), ("K2_FLAG", "0"), ("OPER_ID", user) }),
        ("list", d.Select(x => ("PRICE_DETAILEntity", (object)new (string, object)[] { ("HOUSES_NAME", x.house), ("UNIT_PRICE", x.unit), ("TOTAL_PRICE", x.total) })).ToArray()),
        ("obj_id", obj) };

    /// <summary>
    /// SUBSCRIPTION_ID 0 saves a new subscription; a test edits one by replacing field 0 with the
    /// real id.
    /// </summary>
    static (string, object)[] Sub(int user, int house, string no, string date, double total) => new (string, object)[] {
        ("SUBSCRIPTION_ID", 0), ("HOUSES_ID", house), ("PAY_TYPE", "一次性"), ("SUBSCRIPTION_DATE", date), ("SUBSCRIPTION_NO", no),
        ("SUBSCRIPTION_DISCOUNT", 0.98), ("SUBSCRIPTION_TOTAL", total), ("OPER_ID", user) };

    /// <summary>
    /// Each client's TYPE is its position counted from 1.
    /// </summary>
    static (string, object)[] Clients(params string[] names) =>
        names.Select((n, i) => ("HOUSES_CLIENTEntity", (object)new (string, object)[] { ("TYPE", (i + 1).ToString()), ("NAME", n), ("CIDNO", "ID" + n), ("PHONE", "139") })).ToArray();

    /// <summary>
    /// Each discount's order is its position counted from 1, and its item name carries the index.
    /// </summary>
    static (string, object)[] Discounts(params double[] fees) =>
        fees.Select((f, i) => ("HOUSES_DISCOUNTEntity", (object)new (string, object)[] { ("DISCOUNT_ITEM", "优惠" + i), ("DISCOUNT_TYPE", "1"), ("DISCOUNT_FEE", f), ("DISCOUNT_ORDER", i + 1) })).ToArray();

    /// <summary>
    /// With the default id 0 this saves a new signing; passing an existing id edits it.
    /// </summary>
    static (string, object)[] Sign(int user, int house, string no, string date, double total, int id = 0) => new (string, object)[] {
        ("SIGN_ID", id), ("HOUSES_ID", house), ("PAY_TYPE", "按揭"), ("SIGN_DATE", date), ("CONTRACT_DISPLAY_ID", no),
        ("SIGN_DISCOUNT", 0.97), ("SIGN_TOTAL", total), ("OPER_ID", user) };

    // Reaches CostSys.Common.DAL.HOUSES.BALCONYDAL (CreateBALCONY, UpdateBALCONY, GetBALCONYByID, GetAllBALCONYListByOID, GetBALCONY_ELEMENT, RemoveBALCONY) through HOUSESService.UpdateBALCONY / GetBALCONYBYID / GetBALCONYLISTBYOID / GetBALCONY_ELEMENTList / RemoveBALCONY.
    // Reaches CostSys.Common.DAL.HOUSES.BALCONY_ELEMENTDAL (CreateBALCONY_ELEMENT, GetELEMENTListByOID, UpdateBALCONY_ELEMENT, GetBALCONY_ELEMENTByID) through HOUSESService.UpdateBALCONY / GetELEMENTBYOID / UpdateBALCONY_ELEMENT / GetELEMENTByID.
    [Fact]
    public void J82_Maintain_buildings_and_their_units()
    {
        string u = U();
        var (user, obj) = Setup(u);
        // b1 has 18 floors, 2 units and 4 rooms a floor; b2 has 6 floors, 3 units and 2 rooms a
        // floor.
        int b1 = Building(user, obj, "A" + u, 18, 2, 4), b2 = Building(user, obj, "B" + u, 6, 3, 2);

        var list = Items(Call("GetBALCONYLISTBYOID", ("obj_id", obj)), "BALCONYEntity").ToList();
        // Sorted by name, so the check does not depend on the order of the list.
        Assert.Equal(new[] { "A" + u + ":18:2", "B" + u + ":6:3" }, list.Select(b => F(b, "BALCONY_NAME") + ":" + F(b, "BALCONY_LAYERS") + ":" + F(b, "BALCONY_ELEMENT")).OrderBy(x => x));
        var one = Items(Call("GetBALCONYBYID", ("balcony_id", b1)), "BALCONYEntity").Single();
        // OPER_NAME is the operator's login name ("hsl" + u), not the user name.
        Assert.Equal(("A" + u, "hsl" + u), (F(one, "BALCONY_NAME"), F(one, "OPER_NAME")));

        var units = Items(Call("GetBALCONY_ELEMENTList", ("obj_id", obj), ("balcony_id", b2)), "BALCONY_ELEMENTEntity").ToList();
        // The units are numbered 1 to 3 with matching names, each with the 2 rooms a floor that
        // Building set.
        Assert.Equal(new[] { "1:1单元:2", "2:2单元:2", "3:3单元:2" }, units.Select(e => F(e, "ELEMENT_DISPLAY_ID") + ":" + F(e, "ELEMENT_NAME") + ":" + F(e, "ELEMENT_FAMILYS")));
        // The project-wide unit list counts both buildings: 2 + 3 = 5.
        Assert.Equal(5, Items(Call("GetELEMENTBYOID", ("obj_id", obj)), "BALCONY_ELEMENTEntity").Count());

        int e3 = int.Parse(F(units[2], "ELEMENT_ID"));
        // Renames the third unit and sets it to 5 rooms a floor.
        Assert.Equal("1", Call("UpdateBALCONY_ELEMENT", ("entity", new (string, object)[] {
            ("ELEMENT_ID", e3), ("BALCONY_ID", b2), ("ELEMENT_DISPLAY_ID", 3), ("ELEMENT_NAME", "三单元"), ("ELEMENT_FAMILYS", 5) })).Text("resultCode"));
        var e = Items(Call("GetELEMENTByID", ("element_id", e3)), "BALCONY_ELEMENTEntity").Single();
        Assert.Equal(("三单元", "5"), (F(e, "ELEMENT_NAME"), F(e, "ELEMENT_FAMILYS")));

        // Saving with BALCONY_ID b2 edits that building and returns its id.
        var r = Call("UpdateBALCONY", ("entity", new (string, object)[] {
            ("BALCONY_ID", b2), ("BALCONY_DISPLAY_ID", "B" + u), ("BALCONY_NAME", "B" + u), ("BALCONY_LAYERS", 9), ("BALCONY_ELEMENT", 3), ("OPER_ID", user), ("OBJ_ID", obj) }));
        Assert.Equal(("1", b2.ToString()), (r.Text("resultCode"), r.Text("resultData")));
        Assert.Equal(9, Convert.ToInt32(Soap.Scalar($"select balcony_layers from bas_balcony where balcony_id = {b2}")));

        // Removal hides b1 from the list but keeps its row with DELETE_FLAG 1.
        Assert.Equal("1", Call("RemoveBALCONY", ("balcony_id", b1)).Text("resultCode"));
        Assert.Equal(new[] { b2.ToString() }, Items(Call("GetBALCONYLISTBYOID", ("obj_id", obj)), "BALCONYEntity").Select(b => F(b, "BALCONY_ID")));
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from bas_balcony where balcony_id = {b1}"));
    }

    [Fact]
    public void J82_A_wrong_header_is_refused_and_nothing_is_written()
    {
        var (user, obj) = Setup(U());
        // A header with the wrong values must be refused before anything is saved.
        var r = Soap.Call(S, "UpdateBALCONY", Soap.Header("costsys", "wrong"), ("entity", new (string, object)[] {
            ("BALCONY_NAME", "X"), ("BALCONY_LAYERS", 1), ("BALCONY_ELEMENT", 1), ("OPER_ID", user), ("OBJ_ID", obj) }));
        Assert.Equal("-1", r.Text("resultCode"));
        // The refusal carries a message.
        Assert.False(string.IsNullOrEmpty(r.Text("resultMsg")));
        // No building was written for the project.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from bas_balcony where obj_id = {obj}"));
        // A read with a bad header is refused too.
        Assert.Equal("-1", Soap.Call(S, "GetHOUSESLISTBYOID", Soap.Header("x", "costsys"), ("obj_id", obj)).Text("resultCode"));
    }

    [Fact]
    public void J83_Generate_rooms_by_prc_houses_and_maintain_them()
    {
        string u = U();
        var (user, obj) = Setup(u);
        string name = "C" + u;
        // 3 floors x 2 units x 2 rooms gives 12 rooms.
        int b = Building(user, obj, name, 3, 2, 2);
        // PRC_HOUSES builds the rooms from the building's units.
        Assert.Equal("1", Call("PRC_HOUSES", ("obj_id", obj), ("oper_id", user), ("balcony_id", b)).Text("resultCode"));

        // Ordered by unit, then room number, so rows[0] is unit 1's room 101.
        var rows = Soap.Rows($"select houses_name, room_no, element, obj_id, oper_id, status from bas_houses where balcony_id = {b} and delete_flag = 0 order by element, room_no");
        Assert.Equal(12, rows.Count);
        // A room number is floor x 100 plus the room's place on the floor: floor 3, room 2 gives
        // 302.
        Assert.Equal(new[] { "101", "102", "201", "202", "301", "302" }, rows.Where(r => (int)r["ELEMENT"] == 2).Select(r => (string)r["ROOM_NO"]));
        // A room's name is the building name, the unit and the room number joined by "-".
        Assert.Equal(name + "-1-101", rows[0]["HOUSES_NAME"]);
        // Each generated room takes the project, the operator and status 0.
        Assert.All(rows, r => Assert.Equal((obj, user, 0m), ((int)r["OBJ_ID"], (int)r["OPER_ID"], (decimal)r["STATUS"])));
        Assert.Equal(12, Items(Call("GetHOUSESLISTBYOID", ("obj_id", obj)), "HOUSESEntity").Count());

        var unit2 = Items(Call("GetBALCONY_ELEMENTList", ("obj_id", obj), ("balcony_id", b)), "BALCONY_ELEMENTEntity").Single(e => F(e, "ELEMENT_DISPLAY_ID") == "2");
        // Unit 2 holds 3 floors x 2 rooms = 6 rooms.
        Assert.Equal(6, Items(Call("GetHOUSESLISTBYEID", ("element_id", F(unit2, "ELEMENT_ID")), ("balcony_id", b)), "HOUSESEntity").Count());
        // The houses_name filter "-30" matches inside the name, so only unit 2's third-floor rooms
        // are returned.
        var found = Items(Call("GetHOUSESList", ("obj_id", obj), ("balcony_id", b), ("element", 2), ("houses_name", "-30")), "HOUSESEntity").ToList();
        Assert.Equal(new[] { name + "-2-301", name + "-2-302" }, found.Select(h => F(h, "HOUSES_NAME")));
        Assert.Equal(name + "楼", F(found[0], "BALCONY_NAME"));
        // Listing by project and building string returns all 12 rooms.
        Assert.Equal(12, Items(Call("GetHOUSESListByOBID", ("obj_id", obj), ("balcony_id", b.ToString())), "HOUSESEntity").Count());

        // Rooms are matched by HOUSES_NAME, and resultData reports how many were updated: 2.
        Assert.Equal("2", Call("UpdateHOUSESByName", ("list", new (string, object)[] {
            ("HOUSESEntity", new (string, object)[] { ("HOUSES_NAME", name + "-1-101"), ("HOUSES_TYPE", "住宅"), ("BUILDING_AREA", 120.5), ("SALES_AREA", 110) }),
            ("HOUSESEntity", new (string, object)[] { ("HOUSES_NAME", name + "-1-102"), ("HOUSES_TYPE", "商铺"), ("BUILDING_AREA", 80), ("SALES_AREA", 75.25) }) })).Text("resultData"));
        // The lookup by name is scoped to the project.
        var h = Items(Call("GetHOUSESBYNAME", ("houses_name", name + "-1-102"), ("obj_id", obj.ToString())), "HOUSESEntity").Single();
        Assert.Equal(("商铺", "75.25", "hsl" + u), (F(h, "HOUSES_TYPE"), F(h, "SALES_AREA"), F(h, "OPER_NAME")));
        int id = int.Parse(F(h, "HOUSES_ID"));

        // A full update with HOUSES_ID edits that room and returns its id.
        var r2 = Call("UpdateHOUSES", ("entity", new (string, object)[] {
            ("HOUSES_ID", id), ("HOUSES_NAME", name + "-1-102"), ("BALCONY_ID", b), ("ROOM_NO", "102"), ("ELEMENT", 1), ("HOUSES_TYPE", "商铺"),
            ("SALES_AREA", 75.25), ("UNIT_PRICE", 20000), ("TOTAL_PRICE", 1505000), ("STATUS", "0"), ("DELETE_FLAG", "0"), ("OPER_ID", user), ("OBJ_ID", obj) }));
        Assert.Equal(("1", id.ToString()), (r2.Text("resultCode"), r2.Text("resultData")));
        var byId = Items(Call("GetHOUSESBYID", ("houses_id", id)), "HOUSESEntity").Single();
        // The by-id read also carries the building and project names.
        Assert.Equal(("1505000", name, "hso" + u), (F(byId, "TOTAL_PRICE"), F(byId, "BALCONY_NAME"), F(byId, "OBJ_NAME")));

        // Without HOUSES_ID this saves a new room, 401, on a floor PRC_HOUSES never built.
        Assert.Equal("1", Call("UpdateHOUSES", ("entity", new (string, object)[] {
            ("HOUSES_NAME", name + "-1-401"), ("BALCONY_ID", b), ("ROOM_NO", "401"), ("ELEMENT", 1), ("STATUS", "0"), ("DELETE_FLAG", "0"), ("OPER_ID", user), ("OBJ_ID", obj) })).Text("resultCode"));
        // After removing 102 and adding 401, the building still lists 12 rooms.
        Assert.Equal("1", Call("RemoveHOUSES", ("houses_id", id)).Text("resultCode"));
        var left = Items(Call("GetHOUSESLISTBYBID", ("balcony_id", b)), "HOUSESEntity").Select(x => F(x, "HOUSES_NAME")).ToList();
        Assert.Equal(12, left.Count);
        Assert.Contains(name + "-1-401", left);
        Assert.DoesNotContain(name + "-1-102", left);
    }

    [Fact]
    public void J83_Prc_houses_keeps_existing_rooms_and_builds_nothing_for_another_project()
    {
        // The fixture has its four rooms.
        var (user, obj, b, name, rooms) = Rooms(U());
        Assert.Equal(4, rooms.Count);
        // A second run on a building that already has rooms adds none.
        Assert.Equal("1", Call("PRC_HOUSES", ("obj_id", obj), ("oper_id", user), ("balcony_id", b)).Text("resultCode"));
        Assert.Equal(4L, Soap.Scalar($"select count(*) from bas_houses where balcony_id = {b}"));

        // A project id that does not own the building yields no resultCode at all, and nothing is
        // written.
        var r = Call("PRC_HOUSES", ("obj_id", obj + 100000), ("oper_id", user), ("balcony_id", b));
        Assert.Null(r.Text("resultCode"));
        Assert.Equal(4L, Soap.Scalar($"select count(*) from bas_houses where balcony_id = {b}"));
    }

    [Fact]
    public void J84_Maintain_price_strategies()
    {
        var (user, obj, b, name, rooms) = Rooms(U());
        // Two detail lines: room 101 at 10000 and room 202 at 12000.5.
        Assert.Equal("1", Call("CreatePRICE", Price(user, obj, "定价" + name, (name + "-1-101", 10000, 1000000), (name + "-1-202", 12000.5, 1440060))).Text("resultCode"));

        // The name filter "定价" matches this test's price, which carries that prefix.
        var prices = Items(Call("GetPRICEList", ("obj_id", obj), ("price_name", "定价"), ("price_type", "1")), "PRICEEntity").ToList();
        int pid = int.Parse(F(prices.Single(), "PRICE_ID"));
        // The same project has no price of type "2".
        Assert.Empty(Items(Call("GetPRICEList", ("obj_id", obj), ("price_name", ""), ("price_type", "2")), "PRICEEntity"));
        var p = Items(Call("GetPRICEByID", ("price_id", pid)), "PRICEEntity").Single();
        // The project display id is rebuilt by dropping the first character of name, which leaves
        // u.
        Assert.Equal(("定价" + name, "2026-01-05", "HS" + name.Substring(1)), (F(p, "PRICE_NAME"), F(p, "PRICE_DATE"), F(p, "OBJ_DISPLAY_ID")));

        // Sorted by room name so 101 comes before 202.
        var details = Items(Call("GetPRICE_DETAILByID", ("price_id", pid)), "PRICE_DETAILEntity").OrderBy(d => F(d, "HOUSES_NAME")).ToList();
        // Each detail line carries the ROOM_NO of the room it names; 12000.5 keeps its fraction.
        Assert.Equal(new[] { name + "-1-101:101:10000:1000000", name + "-1-202:202:12000.5:1440060" },
            details.Select(d => F(d, "HOUSES_NAME") + ":" + F(d, "ROOM_NO") + ":" + F(d, "UNIT_PRICE") + ":" + F(d, "TOTAL_PRICE")));
        // The lookup by room returns that room's detail line and its price id.
        var byHouse = Items(Call("GetPRICEByHOUSES_ID", ("houses_id", rooms["202"])), "PRICE_DETAILEntity").Single();
        Assert.Equal((pid.ToString(), "1440060"), (F(byHouse, "PRICE_ID"), F(byHouse, "TOTAL_PRICE")));

        // Removing a price also deletes its detail rows, so listing with type "0" finds nothing.
        Assert.Equal("1", Call("RemovePRICE", ("price_id", pid)).Text("resultCode"));
        Assert.Empty(Items(Call("GetPRICEList", ("obj_id", obj), ("price_name", ""), ("price_type", "0")), "PRICEEntity"));
        Assert.Equal(0L, Soap.Scalar($"select count(*) from houses_price_detail where price_id = {pid}"));
    }

    [Fact]
    public void J84_A_price_naming_an_unknown_room_is_refused_and_writes_nothing()
    {
        var (user, obj, b, name, rooms) = Rooms(U());
        // The second line names a room that does not exist.
        var r = Call("CreatePRICE", Price(user, obj, "错价" + name, (name + "-1-101", 1, 1), (name + "-9-999", 2, 2)));
        // The call yields no resultCode.
        Assert.Null(r.Text("resultCode"));
        // Not even the header row of the refused price was written.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from houses_price where obj_id = {obj}"));
    }

    // Reaches CostSys.Common.DAL.HOUSES.SUBSCRIPTIONDAL (CreateSUBSCRIPTION, UpdateSUBSCRIPTION, GetSUBSCRIPTIONByHOUSES_ID) through HOUSESService.UpdateSUBSCRIPTION / GetSUBSCRIPTIONByHOUSES_ID.
    // Reaches CostSys.Common.DAL.HOUSES.SIGNDAL (CreateSIGN, UpdateSIGN, GetSIGNByHOUSES_ID) through HOUSESService.UpdateSIGN / GetSIGNByHOUSES_ID.
    [Fact]
    public void J85_Record_subscriptions_and_signings()
    {
        var (user, obj, b, name, rooms) = Rooms(U());
        int h1 = rooms["101"], h2 = rooms["102"];
        // Room 101 gets two clients and one discount.
        Assert.Equal("1", Call("UpdateSUBSCRIPTION", ("entity", Sub(user, h1, "RG1" + name, "2026-02-01", 980000)),
            ("hc_list", Clients("张三", "李四")), ("hd_list", Discounts(20000))).Text("resultCode"));
        // Room 102 gets one client and an empty discount list.
        Assert.Equal("1", Call("UpdateSUBSCRIPTION", ("entity", Sub(user, h2, "RG2" + name, "2026-02-03", 750000)),
            ("hc_list", Clients("王五")), ("hd_list", Discounts())).Text("resultCode"));

        var s = Call("GetSUBSCRIPTIONByHOUSES_ID", ("houses_id", h1));
        var sub = s.Element(Soap.Ns + "SUBSCRIPTION");
        Assert.Equal(("RG1" + name, "980000", "一次性"), (F(sub, "SUBSCRIPTION_NO"), F(sub, "SUBSCRIPTION_TOTAL"), F(sub, "PAY_TYPE")));
        // Clients come back in the order they were sent.
        Assert.Equal(new[] { "张三", "李四" }, Items(s, "HOUSES_CLIENTEntity").Select(c => F(c, "NAME")));
        Assert.Equal("20000", Items(s, "HOUSES_DISCOUNTEntity").Single().Text("DISCOUNT_FEE"));
        int sid = int.Parse(F(sub, "SUBSCRIPTION_ID"));
        // The subscription id leads back to its room.
        Assert.Equal(name + "-1-101", Items(Call("GetHOUSESBySUB_ID", ("sub_id", sid)), "HOUSESEntity").Single().Text("HOUSES_NAME"));

        var changed = Sub(user, h1, "RG1" + name, "2026-02-02", 960000);
        // Swapping in the real id turns the same save into an edit.
        changed[0] = ("SUBSCRIPTION_ID", sid);
        // The edit sends one client and two discounts; these replace the earlier ones.
        Assert.Equal("1", Call("UpdateSUBSCRIPTION", ("entity", changed), ("hc_list", Clients("赵六")), ("hd_list", Discounts(10000, 30000))).Text("resultCode"));
        s = Call("GetSUBSCRIPTIONByHOUSES_ID", ("houses_id", h1));
        Assert.Equal(("960000", "2026-02-02"), (s.Text("SUBSCRIPTION_TOTAL"), s.Text("SUBSCRIPTION_DATE")));
        Assert.Equal(new[] { "赵六" }, Items(s, "HOUSES_CLIENTEntity").Select(c => F(c, "NAME")));
        Assert.Equal(2, Items(s, "HOUSES_DISCOUNTEntity").Count());
        // The edit did not add a second subscription for the room.
        Assert.Equal(1L, Soap.Scalar($"select count(*) from houses_subscription where houses_id = {h1}"));

        // A signing for room 101 with one discount.
        Assert.Equal("1", Call("UpdateSIGN", ("entity", Sign(user, h1, "HT1" + name, "2026-03-01", 950000)), ("hc_list", Clients("赵六")), ("hd_list", Discounts(5000))).Text("resultCode"));
        var g = Call("GetSIGNByHOUSES_ID", ("houses_id", h1));
        var sign = g.Element(Soap.Ns + "SIGN");
        Assert.Equal(("HT1" + name, "950000", "按揭"), (F(sign, "CONTRACT_DISPLAY_ID"), F(sign, "SIGN_TOTAL"), F(sign, "PAY_TYPE")));
        // The signing read also returns the room's subscription.
        Assert.Equal("RG1" + name, g.Element(Soap.Ns + "SUBSCRIPTION").Text("SUBSCRIPTION_NO"));
        Assert.Equal("5000", Items(g, "HOUSES_DISCOUNTEntity").Single().Text("DISCOUNT_FEE"));
        int gid = int.Parse(F(sign, "SIGN_ID"));
        Assert.Equal(h1.ToString(), Items(Call("GetHOUSESBySIGN_ID", ("sign_id", gid)), "HOUSESEntity").Single().Text("HOUSES_ID"));

        // This edit sends no client or discount lists.
        Assert.Equal("1", Call("UpdateSIGN", ("entity", Sign(user, h1, "HT1" + name, "2026-03-05", 940000, gid))).Text("resultCode"));
        // The new total is stored.
        Assert.Equal(940000m, Soap.Scalar($"select sign_total from houses_sign where sign_id = {gid}"));
        // The client saved with the signing is still there after an edit that sent no lists.
        Assert.Equal("赵六", Items(Call("GetSIGNByHOUSES_ID", ("houses_id", h1)), "HOUSES_CLIENTEntity").Single().Text("NAME"));
    }

    // Reaches CostSys.Common.DAL.HOUSES.RETURNDAL (CreateRETURN, GetRETURNByHOUSES_ID) through HOUSESService.UpdateRETURN / GetRETURNByHOUSES_ID.
    // Reaches CostSys.Common.DAL.HOUSES.HOUSES_CHANGEDAL (CreateHOUSES_CHANGE, GetHOUSES_CHANGEByHOUSES_ID) through HOUSESService.UpdateHOUSES_CHANGE / GetCHANGEByHOUSES_ID.
    [Fact]
    public void J86_Record_refunds_and_room_changes()
    {
        var (user, obj, b, name, rooms) = Rooms(U());
        int h1 = rooms["101"], h2 = rooms["102"], h3 = rooms["201"];
        // A refund for room 101; 45000 returned plus 5000 refunded equals the 50000 received.
        Assert.Equal("1", Call("UpdateRETURN", ("entity", new (string, object)[] {
            ("RETURN_ID", 0), ("HOUSES_ID", h1), ("RECEIVE_FEE", 50000), ("RETURN_FEE", 45000), ("TRANSFER_FEE", 0), ("REFUND_FEE", 5000),
            ("REMARK", "客户退房"), ("OPER_ID", user) })).Text("resultCode"));
        var ret = Items(Call("GetRETURNByHOUSES_ID", ("houses_id", h1)), "RETURNEntity").Single();
        Assert.Equal(("45000", "5000", "客户退房"), (F(ret, "RETURN_FEE"), F(ret, "REFUND_FEE"), F(ret, "REMARK")));
        // The refund id leads back to its room.
        Assert.Equal(name + "-1-101", Items(Call("GetHOUSESByRETURN_ID", ("return_id", F(ret, "RETURN_ID"))), "HOUSESEntity").Single().Text("HOUSES_NAME"));

        // A subscription on 102 with a null discount list, so the change below has an old
        // subscription.
        Assert.Equal("1", Call("UpdateSUBSCRIPTION", ("entity", Sub(user, h2, "RG" + name, "2026-02-01", 700000)), ("hc_list", Clients("钱七")), ("hd_list", null)).Text("resultCode"));
        // Moves the buyer from 102 to 201. subEntity is a new subscription with room 0, plus two
        // clients and one discount.
        Assert.Equal("1", Call("UpdateHOUSES_CHANGE", ("entity", new (string, object)[] { ("CHANGE_ID", 0), ("OLD_HOUSES_ID", h2), ("HOUSES_ID", h3), ("OPER_ID", user), ("REMARK", "换大户型") }),
            ("subEntity", Sub(user, 0, "HF" + name, "2026-04-01", 720000)), ("hc_list", Clients("钱七", "孙八")), ("hd_list", Discounts(8000))).Text("resultCode"));

        // The change is found by its old room.
        var c = Call("GetCHANGEByHOUSES_ID", ("houses_id", h2));
        var hc = c.Element(Soap.Ns + "HOUSES_CHANGE");
        Assert.Equal((h2.ToString(), h3.ToString(), "换大户型"), (F(hc, "OLD_HOUSES_ID"), F(hc, "HOUSES_ID"), F(hc, "REMARK")));
        // HOUSES is the new room 201; OLDHOUSES is the old room 102.
        Assert.Equal((name + "-1-201", name + "-1-102"), (c.Element(Soap.Ns + "HOUSES").Text("HOUSES_NAME"), c.Element(Soap.Ns + "OLDHOUSES").Text("HOUSES_NAME")));
        // The reply holds both the new subscription and the old one.
        Assert.Equal(("HF" + name, "RG" + name), (c.Element(Soap.Ns + "SUBSCRIPTION").Text("SUBSCRIPTION_NO"), c.Element(Soap.Ns + "OLDSUBSCRIPTION").Text("SUBSCRIPTION_NO")));
        // The new client list has the two clients sent; the old list keeps its one.
        Assert.Equal(2, c.Element(Soap.Ns + "HOUSES_CLIENTList").Elements().Count());
        Assert.Single(c.Element(Soap.Ns + "OLDHOUSES_CLIENTList").Elements());
        int cid = int.Parse(F(hc, "CHANGE_ID"));
        // The change id leads back to the old room.
        Assert.Equal(h2.ToString(), Items(Call("GetHOUSESByCHANGE_ID", ("change_id", cid)), "HOUSESEntity").Single().Text("HOUSES_ID"));
    }

    // Reaches CostSys.Common.DAL.HOUSES.RECEIPTDAL (CreateRECEIPT, CreateRECEIPT_lst, GetReceiptByHOUSES_ID) through HOUSESService.UpdateRECEIPT / UpdateRECEIPT_LST / GetRECEIPTByHOUSES_ID.
    [Fact]
    public void J87_Record_receipts()
    {
        var (user, obj, b, name, rooms) = Rooms(U());
        int h1 = rooms["101"], h2 = rooms["102"];
        // The room is signed first, so its receipts can link to the signing.
        Assert.Equal("1", Call("UpdateSIGN", ("entity", Sign(user, h1, "HT" + name, "2026-03-01", 900000)), ("hc_list", null), ("hd_list", null)).Text("resultCode"));
        // The signing's id, which the receipts for room 101 must carry.
        int sign = Convert.ToInt32(Soap.Scalar($"select sign_id from houses_sign where houses_id = {h1}"));

        // A single receipt for room 101.
        Assert.Equal("1", Call("UpdateRECEIPT", ("entity", new (string, object)[] {
            ("RECEIPT_ID", 0), ("HOUSES_ID", h1), ("RECEIVE_TYPE", "定金"), ("DEPOSIT_FEE", 50000), ("RECEIVABLE_FEE", 50000), ("REAL_FEE", 50000),
            ("RECEIVE_DATE", "2026-03-02"), ("STATUS", "1"), ("REMARK", "paid by card"), ("OPER_ID", user) })).Text("resultCode"));
        // Two receipts saved as a list: one more for room 101 and one for room 102, which has no
        // signing.
        Assert.Equal("1", Call("UpdateRECEIPT_LST", ("lst", new (string, object)[] {
            ("RECEIPTEntity", new (string, object)[] { ("HOUSES_ID", h1), ("RECEIVE_TYPE", "首付"), ("FIRST_PAYMENT_FEE", 250000), ("REAL_FEE", 250000), ("RECEIVE_DATE", "2026-03-10"), ("OPER_ID", user) }),
            ("RECEIPTEntity", new (string, object)[] { ("HOUSES_ID", h2), ("RECEIVE_TYPE", "定金"), ("DEPOSIT_FEE", 30000), ("REAL_FEE", 30000), ("RECEIVE_DATE", "2026-03-11"), ("OPER_ID", user) }) })).Text("resultCode"));

        var got = Items(Call("GetRECEIPTByHOUSES_ID", ("houses_id", h1)), "RECEIPTEntity").ToList();
        // Room 101's receipts come back in the order they were saved.
        Assert.Equal(new[] { "定金:50000:2026-03-02", "首付:250000:2026-03-10" }, got.Select(x => F(x, "RECEIVE_TYPE") + ":" + F(x, "REAL_FEE") + ":" + F(x, "RECEIVE_DATE")));
        Assert.Equal(("1", "paid by card"), (F(got[0], "STATUS"), F(got[0], "REMARK")));
        // The ledger filtered by room "101" lists both receipts; the second has no remark.
        Assert.Equal(new[] { "定金:paid by card", "首付:" }, Items(Soap.Call(S, "GETRECEIPTLIST", ("obj_id", obj.ToString()), ("balcony_id", b.ToString()), ("room_no", "101")), "RECEIPTEntity_TZ").Select(x => F(x, "RECEIVE_TYPE") + ":" + F(x, "REMARK")));
        // Ordered by room, then receipt: both of room 101's receipts carry the signing id, and
        // room 102's carries 0.
        Assert.Equal(new object[] { sign, sign, 0 }, Soap.Rows($"select sign_id from houses_receipt where houses_id in ({h1}, {h2}) order by houses_id, receipt_id").Select(r => r["SIGN_ID"]));
        // The receipt id leads back to its room.
        Assert.Equal(name + "-1-101", Items(Call("GetHOUSESByRECEIPT_ID", ("receipt_id", F(got[0], "RECEIPT_ID"))), "HOUSESEntity").Single().Text("HOUSES_NAME"));
    }

    [Fact]
    public void J88_Sales_statistics_reports()
    {
        string u = U();
        var (user, obj, b1, name, rooms) = Rooms(u);
        // A second building of 1 floor x 1 unit x 2 rooms.
        int b2 = Building(user, obj, "D" + u, 1, 1, 2);
        Assert.Equal("1", Call("PRC_HOUSES", ("obj_id", obj), ("oper_id", user), ("balcony_id", b2)).Text("resultCode"));
        // Only the main building's rooms 101 and 102 get sales areas, 100 and 60.
        Assert.Equal("2", Call("UpdateHOUSESByName", ("list", new (string, object)[] {
            ("HOUSESEntity", new (string, object)[] { ("HOUSES_NAME", name + "-1-101"), ("SALES_AREA", 100) }),
            ("HOUSESEntity", new (string, object)[] { ("HOUSES_NAME", name + "-1-102"), ("SALES_AREA", 60) }) })).Text("resultData"));
        // Prices of 1000000 and 600000 at 10000 a unit for the same two rooms.
        Assert.Equal("1", Call("CreatePRICE", Price(user, obj, "P" + u, (name + "-1-101", 10000, 1000000), (name + "-1-102", 10000, 600000))).Text("resultCode"));
        int h1 = rooms["101"], h2 = rooms["102"];
        // Room 101 is subscribed early; room 102 is subscribed after the earlier cutoff used
        // below.
        Assert.Equal("1", Call("UpdateSUBSCRIPTION", ("entity", Sub(user, h1, "R1" + u, "2026-02-01", 990000)), ("hc_list", null), ("hd_list", null)).Text("resultCode"));
        Assert.Equal("1", Call("UpdateSUBSCRIPTION", ("entity", Sub(user, h2, "R2" + u, "2026-05-01", 590000)), ("hc_list", null), ("hd_list", null)).Text("resultCode"));
        // Only room 101 is signed and paid; room 102 gets a refund of 1000.
        Assert.Equal("1", Call("UpdateSIGN", ("entity", Sign(user, h1, "S1" + u, "2026-02-10", 980000)), ("hc_list", null), ("hd_list", null)).Text("resultCode"));
        Assert.Equal("1", Call("UpdateRECEIPT", ("entity", new (string, object)[] { ("HOUSES_ID", h1), ("RECEIVE_TYPE", "首付"), ("REAL_FEE", 300000), ("RECEIVE_DATE", "2026-02-11"), ("OPER_ID", user) })).Text("resultCode"));
        Assert.Equal("1", Call("UpdateRETURN", ("entity", new (string, object)[] { ("HOUSES_ID", h2), ("REFUND_FEE", 1000), ("OPER_ID", user) })).Text("resultCode"));

        // Formats each report row as building name = field value, joined by spaces, for the given
        // building ids.
        string Report(string method, string field, string ids, params (string, object)[] more) => string.Join(" ",
            Items(Call(method, new (string, object)[] { ("obj_id", obj), ("balcony_ids", ids) }.Concat(more).ToArray()), "HOUSESEntity_Report").Select(r => F(r, "BALCONY_NAME") + "=" + F(r, field)));
        string both = b1 + "," + b2;
        // Room counts: 4 in the main building and 2 in the second.
        Assert.Equal($"{name}=4 D{u}=2", Report("GetHOUHOUSESCOUNTS", "HOUSESCOUNTS", both));
        Assert.Equal($"D{u}=2", Report("GetHOUHOUSESCOUNTS", "HOUSESCOUNTS", b2.ToString()));
        // 100 + 60 = 160; only those two rooms have a sales area.
        Assert.Equal($"{name}=160", Report("GetHOUSESAREAS", "SALES_AREA", b1.ToString()));
        // With no building ids, only the building with priced rooms appears, averaging 10000.
        Assert.Equal($"{name}=10000", Report("GetHOUSEAVGPRICE", "UNIT_PRICE", ""));
        // This variant reports a single row with an empty building name.
        Assert.Equal("=10000", Report("GetHOUSEAVGPRICE2", "UNIT_PRICE_TOTAL", ""));
        // 1000000 + 600000 = 1600000; the second building has no prices, so it has no row.
        Assert.Equal($"{name}=1600000", Report("GetHOUSESSUMPRICE", "TOTAL_PRICE", both));
        // With the later cutoff, both subscribed rooms count: 2 of 4 rooms = 0.5.
        Assert.Equal($"{name}=0.5", Report("GetHOUSESSALERATE", "SUBSCRIPTION_COUNT", both, ("date", "2026-12-31")));
        // With the earlier cutoff, only room 101 counts: 1 of 4 = 0.25.
        Assert.Equal($"{name}=0.25", Report("GetHOUSESSALERATE", "SUBSCRIPTION_COUNT", b1.ToString(), ("date", "2026-03-01")));
        var info = Items(Call("GetHOUSESSALEINFO", ("obj_id", obj), ("balcony_ids", ""), ("date", "")), "HOUSESEntity_Report").Single();
        // Subscriptions 990000 + 590000 = 1580000, the one signing 980000, and the one receipt
        // 300000.
        Assert.Equal(("1580000", "980000", "300000"), (F(info, "SUBSCRIPTION_TOTAL"), F(info, "SIGN_TOTAL"), F(info, "REAL_FEE")));

        // An empty room_no matches every room of the main building in the ledger queries.
        var args = new (string, object)[] { ("obj_id", obj.ToString()), ("balcony_id", b1.ToString()), ("room_no", "") };
        // Both subscriptions, in room order.
        Assert.Equal(new[] { "101:R1" + u + ":990000", "102:R2" + u + ":590000" }, Items(Soap.Call(S, "GETSUBCRIPTIONLIST", args), "SUBCRIPTIONEntity_TZ").Select(x => F(x, "ROOM_NO") + ":" + F(x, "SUBSCRIPTION_NO") + ":" + F(x, "SUBSCRIPTION_TOTAL")));
        // Only room 101 has a signing.
        Assert.Equal(new[] { "101:S1" + u + ":980000" }, Items(Soap.Call(S, "GETSIGNLIST", args), "SIGNEntity_TZ").Select(x => F(x, "ROOM_NO") + ":" + F(x, "CONTRACT_DISPLAY_ID") + ":" + F(x, "SIGN_TOTAL")));
        // Only room 102 has a refund.
        Assert.Equal(new[] { "102:1000" }, Items(Soap.Call(S, "GETRETURNLIST", args), "RETURNEntity_TZ").Select(x => F(x, "ROOM_NO") + ":" + F(x, "REFUND_FEE")));
        // Building id "0" with room filter "10" matches rooms 101 and 102 in any building; only
        // 101 has a receipt.
        Assert.Equal(new[] { "101:300000:" + name }, Items(Soap.Call(S, "GETRECEIPTLIST", ("obj_id", obj.ToString()), ("balcony_id", "0"), ("room_no", "10")), "RECEIPTEntity_TZ").Select(x => F(x, "ROOM_NO") + ":" + F(x, "REAL_FEE") + ":" + F(x, "BALCONY_NAME")));

        // A room change from 102 to 101 with null subscription, client and discount lists.
        Assert.Equal("1", Call("UpdateHOUSES_CHANGE", ("entity", new (string, object)[] { ("OLD_HOUSES_ID", h2), ("HOUSES_ID", h1), ("OPER_ID", user), ("REMARK", "调房") }),
            ("subEntity", null), ("hc_list", null), ("hd_list", null)).Text("resultCode"));
        var ch = Items(Soap.Call(S, "GETHOUSES_CHANGELIST", args), "HOUSES_CHANGEEntity_TZ").Single();
        // The reported total price, 1000000, is that of the new room 101, not of the old room 102.
        Assert.Equal(("102", "101", name, "1000000", "调房"), (F(ch, "OLD_ROOM_NO"), F(ch, "ROOM_NO"), F(ch, "BALCONY_NAME"), F(ch, "TOTAL_PRICE"), F(ch, "REMARK")));
    }
}
