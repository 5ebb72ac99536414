/*
 * Runs the BASService SOAP operations end to end against a live service and database, one test per
 * job, with a few extra tests for refusals and edge rules. Each test first builds its own
 * companies, users, projects, roles and other rows through the small helpers. The helpers pack
 * field lists with F, send them through Soap.Call and unwrap the new id with Id. Every name
 * carries a fresh suffix from U, so tests and repeated runs do not meet each other's rows. Results
 * are checked in the XML responses and, where the response cannot show it, directly in the tables
 * through Soap.Rows and Soap.Scalar. Rows that no service writes, such as reference data, notices,
 * workflow requests and contract warnings, are inserted with plain SQL.
 */
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

/// <summary>BASService jobs J01-J14: organisation, users, roles, permissions, parameters, announcements, inbox, alerts, warnings.</summary>
public class BasOrganisationTests
{
    /// <summary>
    /// The first 10 characters of a GUID in "N" format, which has only hex digits and no dashes.
    /// Appended to every name, they keep this test's rows apart from rows left by earlier runs or
    /// by other tests.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];
    /// <summary>
    /// Only gathers its arguments into an array, so nested entity fields read as one call. A (name,
    /// value) pair whose value is itself such an array becomes a child element, as in ("entity",
    /// F(...)).
    /// </summary>
    static (string, object)[] F(params (string, object)[] f) => f;
    static XElement Bas(string m, params (string, object)[] a) => Soap.Call("BASService", m, a);
    /// <summary>
    /// Fails the test unless resultCode is "1", then parses resultData as the id of the saved row.
    /// int.Parse throws if resultData is empty or not a number, so Id fits only the save methods
    /// that return an id.
    /// </summary>
    static int Id(XElement r) { Assert.Equal("1", r.Text("resultCode")); return int.Parse(r.Text("resultData")); }
    /// <summary>
    /// Matches on the namespace-qualified element name at any depth, so the same helper finds list
    /// entries whether the response nests them or not.
    /// </summary>
    static List<XElement> Items(XElement r, string type) => r.Descendants(Soap.Ns + type).ToList();
    /// <summary>
    /// Compares the field's text with value.ToString(), so ints and strings can both be passed. It
    /// returns null when nothing matches and throws when more than one entry matches, which also
    /// proves that an id is not listed twice.
    /// </summary>
    static XElement Item(XElement r, string type, string field, object value) =>
        Items(r, type).SingleOrDefault(e => e.Element(Soap.Ns + field)?.Value == value.ToString());
    /// <summary>
    /// Single() fails the test when the query returns no row or more than one.
    /// </summary>
    static Dictionary<string, object> Row(string sql) => Soap.Rows(sql).Single();
    /// <summary>
    /// Invariant culture keeps numbers and dates read back from the database from turning into text
    /// that depends on the culture of the test machine.
    /// </summary>
    static string Str(object v) => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// COMPANY_ID 0 asks for a new row. An existing id updates that row instead, as J03 does.
    /// DEPT_FLAG "1" together with a parent company makes the row a department; J03 reads that flag
    /// back. The J01 admin test passes parent -1 for its top company.
    /// </summary>
    static int NewCompany(string name, int parent = 0, string deptFlag = "0") =>
        Id(Bas("UpdateCOMPANY", ("entity", F(("COMPANY_ID", 0), ("COMPANY_NAME", name), ("PARENT_ID", parent), ("DEPT_FLAG", deptFlag),
            ("OPER_ID", 0), ("OPER_TIME", "2024-01-01"), ("COMPANY_DISPLAY_ID", name), ("MANAGEMENTSYSTEM", "01")))));

    /// <summary>
    /// The login name is always "L" plus the user name and the user number is "N" plus it, so tests
    /// can predict both. For example, user "u" + u logs in on the web through employee_id "Nu" + u
    /// and shows login name "Lu" + u. The password defaults to "pw".
    /// </summary>
    static int NewUser(string userName, int company, int dept = 0, string pw = "pw") =>
        Id(Bas("UpdateUSER", ("entity", F(("USER_ID", 0), ("USER_NAME", userName), ("COMPANY_ID", company), ("DEPT_ID", dept), ("OPER_ID", 0),
            ("OPER_TIME", "2024-01-01"), ("PASSWORD", pw), ("LOGIN_NAME", "L" + userName), ("USER_NO", "N" + userName)))));

    /// <summary>
    /// Projects are created through COSTService, not BASService. The name is "P" plus display, so
    /// display "P" + u yields the name "PP" + u that J12 expects. paySupply goes into
    /// PAY_COMPANY_ID, sob into PRJ_SOB, and parent makes the project a child of another.
    /// </summary>
    static int NewObj(int company, string display, int paySupply = 0, string sob = null, int parent = 0) =>
        Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", F(("OBJ_ID", 0), ("OBJ_NAME", "P" + display), ("PAR_ID", parent), ("COMPANY_ID", company),
            ("OPER_ID", 0), ("OBJ_DISPLAY_ID", display), ("OBJ_TYPE", "1"), ("PAY_COMPANY_ID", paySupply), ("PRJ_SOB", sob)))));

    /// <summary>
    /// A MENU_ID of 0 creates the menu. A parent of 0 makes it a top-level menu.
    /// </summary>
    static int NewMenu(string name, int parent) =>
        Id(Bas("UpdateMENU", ("entity", F(("MENU_ID", 0), ("MENU_NAME", name), ("MENU_PAR_ID", parent), ("MENU_IMG_INDEX", "1"), ("HAVE_CHILD", "0"), ("MODULE_TYPE", "1")))));

    /// <summary>
    /// A ROLE_ID of 0 creates the role. OPER_ID 0 makes the role list show the service's own
    /// operator name, as J06 checks.
    /// </summary>
    static int NewRole(string name) => Id(Bas("UpdateROLE", ("entity", F(("ROLE_ID", 0), ("ROLE_NAME", name), ("OPER_ID", 0), ("OPER_TIME", "2024")))));

    /// <summary>
    /// An id of 0 adds a new grant and an existing id rewrites it; J06 shows that the rewrite
    /// returns the same id. flag sets both the new and the modify rights, while delete is always
    /// "0" and query always "1".
    /// </summary>
    static int RoleDetail(int id, int role, int menu, string flag) =>
        Id(Bas("UpdateROLE_DETAIL", ("entity", F(("ID", id), ("ROLE_ID", role), ("MENU_ID", menu), ("MENU_NEW_FLAG", flag),
            ("MENU_MODIFY_FLAG", flag), ("MENU_DELETE_FLAG", "0"), ("MENU_QUERY_FLAG", "1")))));

    [Fact]
    public void J01_Log_in_and_load_the_session_context()
    {
        // Login path: only the leaf menu is granted to the role. The user then gets project rights
        // on two projects, and o2 becomes the default project. Login must return the granted menu,
        // the company, the default project and its supplier's SAP id.
        string u = U();
        int co = NewCompany("C" + u), user = NewUser("u" + u, co, 0, "secret");
        int top = NewMenu("M" + u, 0), leaf = NewMenu("S" + u, top), role = NewRole("R" + u);
        RoleDetail(0, role, leaf, "1");
        // Links the user to the role. Without this link the login would not include the leaf menu.
        Id(Bas("UpdateROLE_USER", ("entity", F(("ID", 0), ("ROLE_ID", role), ("USER_ID", user)))));
        // The supplier is passed to NewObj below as the paying party. GetUSER_DEFAULTOBJByID later
        // reports this supplier's SAP id for the default project.
        int supply = Id(Bas("UpdateSUPPLY", ("entity", F(("SUPPLY_ID", 0), ("SUPPLY_NAME", "S" + u), ("SUPPLY_SAP_ID", "SAP" + u)))));
        int o1 = NewObj(co, "A" + u, supply), o2 = NewObj(co, "B" + u, supply);
        // The lst parameter is a sequence of elements named "string", one project id each.
        Assert.Equal("1", Bas("UpdateRoleUserOBJ", ("user_id", user), ("lst", F(("string", o1), ("string", o2)))).Text("resultCode"));
        Id(Bas("UpdateUSER_DEFAULTOBJ", ("entity", F(("USER_ID", user), ("OBJ_ID", o2), ("COMPANY_ID", co)))));

        var login = Bas("GetUserLogin", ("username", "u" + u), ("password", "secret"));
        Assert.Equal("1", login.Text("resultCode"));
        Assert.Equal(user.ToString(), login.Text("user_id"));
        Assert.Equal("Lu" + u, login.Text("login_name"));
        // The parent menu has no grant of its own, so it must not appear even though its child
        // does.
        Assert.NotNull(Item(login, "MenuEntity", "menu_id", leaf));
        Assert.Null(Item(login, "MenuEntity", "menu_id", top));
        Assert.Equal("C" + u, Item(login, "CompanyEntity", "company_id", co).Element(Soap.Ns + "company_name").Value);
        // The default project sits in a DEFAULTEntity directly under resultData, so the path is
        // spelled out instead of using Text.
        Assert.Equal(o2.ToString(), login.Element(Soap.Ns + "resultData").Element(Soap.Ns + "DEFAULTEntity").Element(Soap.Ns + "OBJ_ID").Value);
        Assert.Equal("SAP" + u, Bas("GetUSER_DEFAULTOBJByID", ("user_id", user)).Text("OBJ_SUPPLY_SAPID"));

        // A wrong password gives resultCode "0". A user who has left gives "-2", as the next test
        // shows.
        Assert.Equal("0", Bas("GetUserLogin", ("username", "u" + u), ("password", "wrong")).Text("resultCode"));
        Assert.Equal(user.ToString(), Bas("GetUserLogin_WEB", ("employee_id", "Nu" + u)).Text("user_id"));
        // All four project-list methods must return the same two projects. Ordering by length and
        // then by text sorts non-negative integer ids in numeric order, for example "99" before
        // "100", so the comparison does not depend on the order the service returns.
        foreach (var r in new[] { Bas("GetUserLoginObj", ("username", "u" + u), ("obj_type", "1")), Bas("GetUserLoginObj_new", ("username", "u" + u), ("enable_plan", ""), ("obj_type", "1")),
                                  Bas("GetUserObjLst", ("userId", user)), Bas("GetUserObjLst_WEB", ("userId", user)) })
            Assert.Equal(new[] { o1.ToString(), o2.ToString() }, Items(r, "UserLoginObjEntity").Select(e => e.Element(Soap.Ns + "obj_id").Value).OrderBy(x => x.Length).ThenBy(x => x));
        Assert.NotNull(Item(Bas("GetUserRole", ("userId", user)), "MenuEntity", "menu_id", leaf));
        // sub is a child project of o1. The user's project rights are then set to o1 plus sub.
        int sub = NewObj(co, "C" + u, supply, null, o1);
        Bas("UpdateRoleUserOBJ", ("user_id", user), ("lst", F(("string", o1), ("string", sub))));
        // GetUserLoginObj_JGJ is expected to return only sub, not its parent o1, although the user
        // holds rights on both.
        Assert.Equal(new[] { sub.ToString() }, Items(Bas("GetUserLoginObj_JGJ", ("username", "u" + u)), "UserLoginObjEntity").Select(e => e.Element(Soap.Ns + "obj_id").Value));
    }

    [Fact]
    public void J01_Login_companies_all_for_the_top_company_else_own_and_permitted_projects_ones()
    {
        // The company with parent -1 acts as the top company. An admin user there must see at
        // least own, other and unrelated. An ordinary user in own must see exactly own plus other,
        // the company of the one project granted to that user.
        string u = U();
        int top = NewCompany("T" + u, -1), own = NewCompany("O" + u), other = NewCompany("X" + u), unrelated = NewCompany("Z" + u);
        NewUser("a" + u, top);
        int b = NewUser("b" + u, own);
        Bas("UpdateRoleUserOBJ", ("user_id", b), ("lst", F(("string", NewObj(other, "P" + u)))));
        var admin = Items(Bas("GetUserLogin", ("username", "a" + u), ("password", "pw")), "CompanyEntity").Select(e => e.Element(Soap.Ns + "company_id").Value).ToList();
        // Assert.Subset takes the larger set first, so this checks that all three companies appear
        // in the admin's list. Other companies may appear as well.
        Assert.Subset(admin.ToHashSet(), new[] { own, other, unrelated }.Select(x => x.ToString()).ToHashSet());
        var user = Items(Bas("GetUserLogin", ("username", "b" + u), ("password", "pw")), "CompanyEntity").Select(e => e.Element(Soap.Ns + "company_id").Value);
        // Parsing before sorting gives numeric order, which matches the creation order of own and
        // other.
        Assert.Equal(new[] { own, other }.Select(x => x.ToString()), user.OrderBy(int.Parse));
    }

    [Fact]
    public void J01_Login_refuses_a_user_who_has_left()
    {
        string u = U();
        int co = NewCompany("C" + u), user = NewUser("u" + u, co);
        // The update sends the whole user again with ISLEAVE "1". Both the password login and the
        // web login by employee number must then return "-2".
        Id(Bas("UpdateUSER", ("entity", F(("USER_ID", user), ("USER_NAME", "u" + u), ("COMPANY_ID", co), ("PASSWORD", "pw"), ("LOGIN_NAME", "x"), ("USER_NO", "Nu" + u), ("ISLEAVE", "1")))));
        Assert.Equal("-2", Bas("GetUserLogin", ("username", "u" + u), ("password", "pw")).Text("resultCode"));
        Assert.Equal("-2", Bas("GetUserLogin_WEB", ("employee_id", "Nu" + u)).Text("resultCode"));
    }

    [Fact]
    public void J02_Maintain_user_accounts()
    {
        // The department is a company row with DEPT_FLAG "1" under co. Both users are placed in
        // it.
        string u = U();
        int co = NewCompany("C" + u), dept = NewCompany("D" + u, co, "1");
        int a = NewUser("a" + u, co, dept), b = NewUser("b" + u, co, dept);
        // A company_id of 0 with a department filters by the department alone. Passing both
        // filters must give the same two users.
        var byDept = Bas("GetUserByCID", ("company_id", 0), ("dept_id", dept));
        Assert.Equal(new[] { "a" + u, "b" + u }, Items(byDept, "USERCOMPANYEntity").Select(e => e.Element(Soap.Ns + "USER_NAME").Value).OrderBy(x => x));
        var byBoth = Bas("GetUserByCID", ("company_id", co), ("dept_id", dept));
        Assert.Equal(new[] { "a" + u, "b" + u }, Items(byBoth, "USERCOMPANYEntity").Select(e => e.Element(Soap.Ns + "USER_NAME").Value).OrderBy(x => x));
        // With both filters 0 the call returns all users. Assert.Single with a predicate also
        // proves that a is listed exactly once.
        Assert.Single(Items(Bas("GetUserByCID", ("company_id", 0), ("dept_id", 0)), "USERCOMPANYEntity"), e => e.Element(Soap.Ns + "USER_ID").Value == a.ToString());
        Assert.NotNull(Item(Bas("GetAllUSERList"), "USEREntity", "USER_ID", a));

        // Updating by USER_ID changes the login name, the user number and the password. The
        // password column is then read back, and it must hold the exact text "new".
        Id(Bas("UpdateUSER", ("entity", F(("USER_ID", a), ("USER_NAME", "a" + u), ("COMPANY_ID", co), ("DEPT_ID", dept), ("PASSWORD", "new"), ("LOGIN_NAME", "Anna"), ("USER_NO", "E" + u)))));
        var one = Bas("GetUSERByID", ("user_id", a));
        Assert.Equal("Anna", one.Text("LOGIN_NAME"));
        Assert.Equal("E" + u, one.Text("USER_NO"));
        Assert.Equal("new", Str(Row($"select password from bas_user where user_id = {a}")["PASSWORD"]));

        // A new user whose USER_NAME is already taken ("b" + u) is refused with resultCode "0" and
        // a fixed message, so no second row is created.
        var dup = Bas("UpdateUSER", ("entity", F(("USER_ID", 0), ("USER_NAME", "b" + u), ("COMPANY_ID", co))));
        Assert.Equal(("0", "登录账号已存在。"), (dup.Text("resultCode"), dup.Text("resultMsg")));

        // user_ids is a comma-separated list. Removal only sets DELETE_FLAG to "1", and a removed
        // user then reads back with resultCode "0".
        Assert.Equal("1", Bas("RemoveUSER", ("user_ids", $"{a},{b}")).Text("resultCode"));
        Assert.All(Soap.Rows($"select delete_flag from bas_user where user_id in ({a},{b})"), r => Assert.Equal("1", Str(r["DELETE_FLAG"])));
        Assert.Equal("0", Bas("GetUSERByID", ("user_id", a)).Text("resultCode"));
    }

    [Fact]
    public void J03_Maintain_companies_and_the_organisation_tree()
    {
        string u = U();
        int co = NewCompany("C" + u), dept = NewCompany("D" + u, co, "1");
        int user = NewUser("u" + u, co, dept);
        var all = Bas("GetAllCOMPANYList");
        // In the full list a department is an ordinary company entry whose PARENT_ID points at its
        // company.
        Assert.Equal(co.ToString(), Item(all, "COMPANYEntity", "COMPANY_ID", dept).Element(Soap.Ns + "PARENT_ID").Value);
        Assert.Equal("1", Bas("GetCOMPANYByID", ("company_id", dept)).Text("DEPT_FLAG"));
        // GetAllCOMPANYList2 reports each company under company_id + 50000. J13 passes those
        // offset ids back into the warning services.
        Assert.NotNull(Item(Bas("GetAllCOMPANYList2"), "COMPANYEntity", "COMPANY_ID", co + 50000));

        // Passing the existing id rewrites the company. Parent 0 and DEPT_FLAG "0" keep it a top
        // company.
        Id(Bas("UpdateCOMPANY", ("entity", F(("COMPANY_ID", co), ("COMPANY_NAME", "New" + u), ("PARENT_ID", 0), ("DEPT_FLAG", "0"), ("COMPANY_DISPLAY_ID", "X" + u)))));
        Assert.Equal("New" + u, Bas("GetCOMPANYByID", ("company_id", co)).Text("COMPANY_NAME"));
        Assert.Equal("X" + u, Str(Row($"select company_display_id from bas_company where company_id = {co}")["COMPANY_DISPLAY_ID"]));

        Assert.Equal(co.ToString(), Bas("GetUserCompany", ("username", "u" + u)).Text("COMPANY_ID"));
        // GetUserDept looks up the department through the user's DEPT_ID, so the name returned is
        // that of the department row.
        Assert.Equal("D" + u, Bas("GetUserDept", ("userid", user)).Text("COMPANY_NAME"));
        var tree = Bas("GetUserCompany2");
        // In the tree a user node's OBJ_ID is "{user_id}|{user name}", for example
        // "57|uab12cd34ef", and its parent is the department. The department's parent is the
        // company.
        Assert.Equal(dept.ToString(), Item(tree, "COMPANYEntity2", "OBJ_ID", $"{user}|u{u}").Element(Soap.Ns + "OBJ_PAR_ID").Value);
        Assert.Equal(co.ToString(), Item(tree, "COMPANYEntity2", "OBJ_ID", dept).Element(Soap.Ns + "OBJ_PAR_ID").Value);

        // The order matters. The user goes first because a department with users is refused, and
        // the department goes before the company because a company with departments is refused, as
        // the next test shows.
        Bas("RemoveUSER", ("user_ids", user.ToString()));
        Assert.Equal("1", Bas("RemoveCOMPANY", ("company_ids", dept.ToString())).Text("resultCode"));
        Assert.Equal("1", Bas("RemoveCOMPANY", ("company_ids", co.ToString())).Text("resultCode"));
        Assert.All(Soap.Rows($"select delete_flag from bas_company where company_id in ({co},{dept})"), r => Assert.Equal("1", Str(r["DELETE_FLAG"])));
    }

    [Fact]
    public void J03_RemoveCOMPANY_refuses_a_company_with_departments_and_a_department_with_users()
    {
        string u = U();
        // The department has a user, and the company has the department, so both removals below
        // must fail.
        int co = NewCompany("C" + u), dept = NewCompany("D" + u, co, "1");
        NewUser("u" + u, co, dept);
        var r = Bas("RemoveCOMPANY", ("company_ids", co.ToString()));
        // The refusal message starts with the company's own name, so a caller can tell which id in
        // the list blocked the removal.
        Assert.Equal(("0", "C" + u + "存在下级部门，无法删除。"), (r.Text("resultCode"), r.Text("resultMsg")));
        r = Bas("RemoveCOMPANY", ("company_ids", dept.ToString()));
        Assert.Equal(("0", "D" + u + "存在系统用户，无法删除。"), (r.Text("resultCode"), r.Text("resultMsg")));
        // Neither refused row may be soft-deleted.
        Assert.All(Soap.Rows($"select delete_flag from bas_company where company_id in ({co},{dept})"), x => Assert.Equal("0", Str(x["DELETE_FLAG"])));
    }

    [Fact]
    public void J04_Maintain_departments()
    {
        string u = U();
        // oper is the user recorded as the operator of each department. The list reports that
        // user's login name as OPER_NAME.
        int co = NewCompany("C" + u), oper = NewUser("u" + u, co);
        (string, object)[] Dept(int id, string name) => F(("DEPT_ID", id), ("DEPT_NAME", name), ("COMPANY_ID", co), ("OPER_ID", oper), ("OPER_TIME", "2024-05-01"));
        // Each DEPT_ID of 0 must create a separate row with its own id.
        int d1 = Id(Bas("UpdateDEPT", ("entity", Dept(0, "Sales" + u)))), d2 = Id(Bas("UpdateDEPT", ("entity", Dept(0, "Cost" + u))));
        Assert.NotEqual(d1, d2);

        var all = Bas("GetAllDEPTList");
        Assert.Equal("Sales" + u, Item(all, "DEPTEntity", "DEPT_ID", d1).Element(Soap.Ns + "DEPT_NAME").Value);
        Assert.Equal("Lu" + u, Item(all, "DEPTEntity", "DEPT_ID", d2).Element(Soap.Ns + "OPER_NAME").Value);
        var one = Bas("GetDEPTByID", ("dept_id", d2));
        Assert.Equal(("Cost" + u, co.ToString()), (one.Text("DEPT_NAME"), one.Text("COMPANY_ID")));

        // Saving with an existing id returns that same id and keeps the company and the
        // DELETE_FLAG "0" while the name changes.
        Assert.Equal(d2.ToString(), Bas("UpdateDEPT", ("entity", Dept(d2, "Costing" + u))).Text("resultData"));
        var row = Row($"select dept_name, company_id, delete_flag from bas_dept where dept_id = {d2}");
        Assert.Equal(("Costing" + u, co.ToString(), "0"), (Str(row["DEPT_NAME"]), Str(row["COMPANY_ID"]), Str(row["DELETE_FLAG"])));

        // Removal is a soft delete. Removed departments disappear both from GetDEPTByID, which
        // returns resultCode "0", and from the full list.
        Assert.Equal("1", Bas("RemoveDEPT", ("dept_ids", $"{d1},{d2}")).Text("resultCode"));
        Assert.All(Soap.Rows($"select delete_flag from bas_dept where dept_id in ({d1},{d2})"), r => Assert.Equal("1", Str(r["DELETE_FLAG"])));
        Assert.Equal("0", Bas("GetDEPTByID", ("dept_id", d1)).Text("resultCode"));
        Assert.Null(Item(Bas("GetAllDEPTList"), "DEPTEntity", "DEPT_ID", d1));
    }

    [Fact]
    public void J05_Look_up_NC_reference_data()
    {
        string u = U();
        // The project's PRJ_SOB "SOB" + u links it to the bas_inputinfo rows inserted below, and
        // its display id "P" + u links it to the HSDX rows saved later.
        int co = NewCompany("C" + u), obj = NewObj(co, "P" + u, 0, "SOB" + u);
        // The reference tables are filled by plain SQL. "returning 1" makes each insert hand back
        // rows, which the row-reading helper is used to receive.
        Soap.Rows($"insert into bas_ncdept_info (code, deptcode, deptname) values ('c{u}', 'd1{u}', 'Dept one {u}'), ('c{u}', 'd2{u}', 'Dept two {u}') returning 1");
        Soap.Rows($"insert into bas_nck2_proinfo (code, name, pid, pk_defdoc) values ('k{u}', 'NC proj {u}', null, 'pk{u}') returning 1");
        // The second input row names the first as parent through pk_inoutbusiclass and pk_parent.
        // Both rows carry the project's PRJ_SOB.
        Soap.Rows($"insert into bas_inputinfo (code, name, pk_inoutbusiclass, pk_parent, plan_type, prj_sob) values ('i1{u}', 'in one', 'pi1{u}', null, 'T1', 'SOB{u}'), ('i2{u}', 'in two', 'pi2{u}', 'pi1{u}', 'T2', 'SOB{u}') returning 1");

        // Both department names contain the suffix, so a name filter of u matches exactly the two
        // inserted rows.
        Assert.Equal(2, Items(Bas("GetNCDEPTList", ("name", u)), "NCDEPTEntity").Count);
        Assert.Equal(2, Items(Bas("GetNCDEPTByCode", ("code", "c" + u)), "NCDEPTEntity").Count);
        Assert.Equal("Dept two " + u, Bas("GetNCDEPTByC_Code", ("company_code", "c" + u), ("dept_code", "d2" + u)).Text("DEPTNAME"));
        Assert.Equal("pk" + u, Bas("getProInfo_NC", ("obj_name", "NC proj " + u)).Text("PK_ID"));
        var input = Bas("getInputInfo", ("obj_id", obj));
        // NAME is returned as "code name", and no sort is applied here, so the service must return
        // the parent row before the child.
        Assert.Equal(new[] { $"i1{u} in one", $"i2{u} in two" }, Items(input, "INPUTINFOEntity").Select(e => e.Element(Soap.Ns + "NAME").Value));
        Assert.Equal(new[] { "T1", "T2" }, Items(Bas("GetInputInfoByOID", ("obj_id", obj)), "PROINFOEntity").Select(e => e.Element(Soap.Ns + "PLAN_TYPE").Value).OrderBy(x => x));

        // UpdateHSDX_nc returns the CODE as resultData. The second row points at the first through
        // PID = the first row's PK_ID, and OBJ_DISPLAY_ID ties both to the project.
        Assert.Equal("h1" + u, Bas("UpdateHSDX_nc", ("entity", F(("CODE", "h1" + u), ("NAME", "root"), ("PK_ID", "r" + u), ("OBJ_DISPLAY_ID", "P" + u)))).Text("resultData"));
        Bas("UpdateHSDX_nc", ("entity", F(("CODE", "h2" + u), ("NAME", "leaf"), ("PK_ID", "l" + u), ("PID", "r" + u), ("OBJ_DISPLAY_ID", "P" + u))));
        var hs = Bas("getProInfo", ("obj_id", obj));
        Assert.Equal(new[] { $"h1{u} root", $"h2{u} leaf" }, Items(hs, "PROINFOEntity").Select(e => e.Element(Soap.Ns + "NAME").Value));
        // RemoveHSDX works by code and only flags the row, so getProInfo afterwards lists just the
        // root.
        Assert.Equal("1", Bas("RemoveHSDX", ("code", "h2" + u)).Text("resultCode"));
        Assert.Equal("1", Str(Row($"select delete_flag from bas_proinfo where code = 'h2{u}'")["DELETE_FLAG"]));
        Assert.Single(Items(Bas("getProInfo", ("obj_id", obj)), "PROINFOEntity"));
    }

    [Fact]
    public void J06_Maintain_roles_role_permissions_and_menus()
    {
        string u = U();
        int top = NewMenu("M" + u, 0), leaf = NewMenu("S" + u, top);
        // Updating by MENU_ID renames the leaf while keeping its parent.
        Id(Bas("UpdateMENU", ("entity", F(("MENU_ID", leaf), ("MENU_NAME", "Leaf" + u), ("MENU_PAR_ID", top), ("MODULE_TYPE", "2")))));
        Assert.Equal("Leaf" + u, Bas("GetMENUByID", ("menu_id", leaf)).Text("MENU_NAME"));
        Assert.Equal(top.ToString(), Item(Bas("GetAllMENUList"), "MENUEntity", "MENU_ID", leaf).Element(Soap.Ns + "MENU_PAR_ID").Value);

        int r1 = NewRole("R1" + u), r2 = NewRole("R2" + u);
        Assert.Equal("R2" + u, Bas("GetROLEByID", ("role_id", r2)).Text("ROLE_NAME"));
        // OPER_ID 0 shows as the fixed operator text that the service uses for itself, not as a
        // user's login name.
        Assert.Equal("系统", Item(Bas("GetAllROLEList"), "ROLEEntity", "ROLE_ID", r1).Element(Soap.Ns + "OPER_NAME").Value);
        Id(Bas("UpdateROLE", ("entity", F(("ROLE_ID", r1), ("ROLE_NAME", "R1x" + u), ("OPER_ID", 0)))));
        Assert.Equal("R1x" + u, Str(Row($"select role_name from bas_role where role_id = {r1}")["ROLE_NAME"]));
        // A new role (ROLE_ID 0) with a name already in use is refused with resultCode "0" and a
        // fixed message.
        var dup = Bas("UpdateROLE", ("entity", F(("ROLE_ID", 0), ("ROLE_NAME", "R2" + u), ("OPER_ID", 0))));
        Assert.Equal(("0", "角色已存在。"), (dup.Text("resultCode"), dup.Text("resultMsg")));

        // r1 first gets the leaf without rights; the grant is then rewritten with flag "1". r2's
        // grant stays apart, so the removal below can target it alone.
        int d1 = RoleDetail(0, r1, leaf, "0"), d2 = RoleDetail(0, r2, leaf, "1");
        Assert.Equal(d1, RoleDetail(d1, r1, leaf, "1"));
        Assert.Equal("1", Bas("GetROLE_DETAILByID", ("id", d1)).Text("MENU_NEW_FLAG"));
        Assert.NotNull(Item(Bas("GetAllROLE_DETAILList"), "ROLE_DETAILEntity", "ID", d2));
        // GetMenuByRoleID lists menus beyond the granted ones. A granted menu carries its grant id
        // and rights, and an ungranted menu such as top comes back with ID "0".
        var menus = Bas("GetMenuByRoleID", ("role_id", r1));
        var granted = Item(menus, "ROLE_DETAILEntity2", "MENU_ID", leaf);
        Assert.Equal((d1.ToString(), "Leaf" + u, "1"), (granted.Element(Soap.Ns + "ID").Value, granted.Element(Soap.Ns + "MENU_NAME").Value, granted.Element(Soap.Ns + "MENU_MODIFY_FLAG").Value));
        Assert.Equal("0", Item(menus, "ROLE_DETAILEntity2", "MENU_ID", top).Element(Soap.Ns + "ID").Value);

        Assert.Equal("1", Bas("RemoveROLE_DETAIL", ("ids", d2.ToString())).Text("resultCode"));
        Assert.Null(Item(Bas("GetAllROLE_DETAILList"), "ROLE_DETAILEntity", "ID", d2));
        // role_ids accepts a comma-separated list, so both roles go in one call.
        Assert.Equal("1", Bas("RemoveROLE", ("role_ids", $"{r1},{r2}")).Text("resultCode"));
        Assert.Null(Item(Bas("GetAllROLEList"), "ROLEEntity", "ROLE_ID", r2));
    }

    [Fact]
    public void J07_Assign_users_to_roles_and_role_types()
    {
        string u = U();
        int co = NewCompany("C" + u), dept = NewCompany("D" + u, co, "1");
        int a = NewUser("a" + u, co, dept), b = NewUser("b" + u, co, dept), role = NewRole("R" + u);
        // Each role-user link gets its own id. A second identical link is refused with resultCode
        // "0", and the table must still hold one row.
        int ra = Id(Bas("UpdateROLE_USER", ("entity", F(("ID", 0), ("ROLE_ID", role), ("USER_ID", a)))));
        int rb = Id(Bas("UpdateROLE_USER", ("entity", F(("ID", 0), ("ROLE_ID", role), ("USER_ID", b)))));
        Assert.Equal("0", Bas("UpdateROLE_USER", ("entity", F(("ID", 0), ("ROLE_ID", role), ("USER_ID", a)))).Text("resultCode"));
        // Soap.Scalar yields count(*) as a long, hence 1L.
        Assert.Equal(1L, Soap.Scalar($"select count(*) from bas_role_user where role_id = {role} and user_id = {a}"));
        Assert.Equal(b.ToString(), Bas("GetROLE_USERByID", ("id", rb)).Text("USER_ID"));
        Assert.NotNull(Item(Bas("GetAllROLE_USERList"), "ROLE_USEREntity", "ID", ra));
        // GetAllUserRoleList adds the role name and the user name to each link.
        var ur = Item(Bas("GetAllUserRoleList"), "USERROLEEntity", "ID", rb);
        Assert.Equal(("R" + u, "b" + u), (ur.Element(Soap.Ns + "ROLE_NAME").Value, ur.Element(Soap.Ns + "USER_NAME").Value));
        Assert.Equal("1", Bas("RemoveROLE_USER", ("ids", rb.ToString())).Text("resultCode"));
        Assert.Null(Item(Bas("GetAllROLE_USERList"), "ROLE_USEREntity", "ID", rb));

        // role types name contract types (HT) and non-contract types (WHT) by the numbers the program gives them
        string MsType(string m, string name, string usable) => Bas(m, ("_entity", F(("NAME", name), ("USABLE_FLAG", usable), ("MANAGEMENTSYSTEMID", "01")))).Text("resultData");
        // The two contract types and the fee type are created fresh. off has USABLE_FLAG "0" and
        // must not show among the role types below.
        string ht = MsType("UpdateCONTROL_TYPE", "ctl" + u, "1"), off = MsType("UpdateCONTROL_TYPE", "off" + u, "0"), wht = MsType("UpdateNO_CONTRACT_TYPE", "fee" + u, "1");
        (string, object) Type(int user, string type, string flag) => ("ROLETYPEEntity2", F(("ROLE_ID", 0), ("ROLE_TYPE", type), ("USER_ID", user), ("TYPE_FLAG", flag)));
        // Each list entry ties a user to one contract or fee type; a gets both kinds and b only
        // the contract type. TYPE_FLAG holds the type's id from above.
        Assert.Equal("1", Bas("UpdateRoleType", ("lst", F(Type(a, "HT", ht), Type(a, "WHT", wht)))).Text("resultCode"));
        Assert.Equal("1", Bas("UpdateRoleType", ("lst", F(Type(b, "HT", ht)))).Text("resultCode"));
        // type_no is "HT-" or "WHT-" followed by the type id, the same key GetRoleType reports as
        // TYPE_NO.
        var users = Items(Bas("GetRoleTypeUserLst", ("type_no", "HT-" + ht)), "ROLETYPEEntity2");
        Assert.Equal(new[] { "a" + u, "b" + u }, users.Select(e => e.Element(Soap.Ns + "USER_NAME").Value).OrderBy(x => x));
        // Both users are in the same department, so the first entry's department is the right one
        // in either order.
        Assert.Equal("D" + u, users[0].Element(Soap.Ns + "DEPT_NAME").Value);
        // The user-to-type row is removed by the ROLE_ID that GetRoleTypeUserLst reports for b,
        // after which only a stays on the contract type.
        Assert.Equal("1", Bas("DeleteRoleType", ("role_id", users.Single(e => e.Element(Soap.Ns + "USER_ID").Value == b.ToString()).Element(Soap.Ns + "ROLE_ID").Value)).Text("resultCode"));
        Assert.Equal(new[] { "a" + u }, Items(Bas("GetRoleTypeUserLst", ("type_no", "HT-" + ht)), "ROLETYPEEntity2").Select(e => e.Element(Soap.Ns + "USER_NAME").Value));
        Assert.Single(Items(Bas("GetRoleTypeUserLst", ("type_no", "WHT-" + wht)), "ROLETYPEEntity2"));
        var types = Bas("GetRoleType");
        // A role type shows the kind, a TYPE_NAME of "id|name" and PAR_ID "1".
        Assert.Equal(("HT", ht + "|ctl" + u, "1"), (Item(types, "ROLETYPEEntity", "TYPE_NO", "HT-" + ht).Element(Soap.Ns + "ROLE_TYPE").Value,
            Item(types, "ROLETYPEEntity", "TYPE_NO", "HT-" + ht).Element(Soap.Ns + "TYPE_NAME").Value, Item(types, "ROLETYPEEntity", "TYPE_NO", "HT-" + ht).Element(Soap.Ns + "PAR_ID").Value));
        Assert.Null(Item(types, "ROLETYPEEntity", "TYPE_NO", "HT-" + off));
    }

    [Fact]
    public void J08_Maintain_per_project_data_permissions()
    {
        string u = U();
        // Per-project rights: two projects are granted with different IS_KEY values. One is
        // removed by project and user, then UpdateRoleUserOBJ replaces the list, and the last row
        // is removed by its id.
        int co = NewCompany("C" + u), user = NewUser("u" + u, co), o1 = NewObj(co, "A" + u), o2 = NewObj(co, "B" + u);
        (string, object) Perm(int obj, string key) => ("OBJ_USER_ROLEEntity", F(("ID", 0), ("OBJ_ID", obj), ("USER_ID", user), ("OPER_ID", user), ("IS_KEY", key)));
        Assert.Equal("1", Bas("UpdateOBJ_USER_ROLE", ("lst", F(Perm(o1, "1"), Perm(o2, "0")))).Text("resultCode"));
        Assert.Equal(new[] { o1, o2 }.Select(x => x.ToString()),
            Items(Bas("getOBJ_USER_ROLEByUID", ("user_id", user)), "OBJ_USER_ROLEEntity1").Select(e => e.Element(Soap.Ns + "OBJ_ID").Value).OrderBy(x => int.Parse(x)));
        Assert.Equal("Lu" + u, Bas("getOBJ_USER_ROLEByOID", ("obj_id", o1)).Text("LOGIN_NAME"));
        // The save returns no per-row id, so the id is read from the table by project and user.
        int id1 = Convert.ToInt32(Row($"select id from bas_obj_user_role where obj_id = {o1} and user_id = {user}")["ID"]);
        var one = Bas("GetOBJ_USER_ROLEByID", ("id", id1));
        Assert.Equal(("1", "Lu" + u), (one.Text("IS_KEY"), one.Text("OPER_NAME")));
        Assert.NotNull(Item(Bas("GetAllOBJ_USER_ROLEList"), "OBJ_USER_ROLEEntity", "ID", id1));

        // RemoveOBJ_USER_ROLEByOUID removes by the project-user pair, leaving only o2.
        Assert.Equal("1", Bas("RemoveOBJ_USER_ROLEByOUID", ("obj_id", o1), ("user_id", user)).Text("resultCode"));
        Assert.Equal(new[] { o2.ToString() }, Items(Bas("getOBJ_USER_ROLEByUID", ("user_id", user)), "OBJ_USER_ROLEEntity1").Select(e => e.Element(Soap.Ns + "OBJ_ID").Value));

        // After UpdateRoleUserOBJ with only o1, the list holds o1 and no longer o2, so the call
        // replaces the user's list instead of adding to it.
        Assert.Equal("1", Bas("UpdateRoleUserOBJ", ("user_id", user), ("lst", F(("string", o1)))).Text("resultCode"));
        Assert.Equal(new[] { o1.ToString() }, Items(Bas("getOBJ_USER_ROLEByUID", ("user_id", user)), "OBJ_USER_ROLEEntity1").Select(e => e.Element(Soap.Ns + "OBJ_ID").Value));
        // Rows written by UpdateRoleUserOBJ show the service's own operator text instead of a
        // user's login name.
        Assert.Equal("系统", Item(Bas("GetAllOBJ_USER_ROLEList"), "OBJ_USER_ROLEEntity", "OBJ_ID", o1).Element(Soap.Ns + "OPER_NAME").Value);
        int id2 = Convert.ToInt32(Row($"select id from bas_obj_user_role where obj_id = {o1} and user_id = {user}")["ID"]);
        Assert.Equal("1", Bas("RemoveOBJ_USER_ROLE", ("ids", id2.ToString())).Text("resultCode"));
        // With no rows left the lookup answers resultCode "0" and not an empty list.
        Assert.Equal("0", Bas("getOBJ_USER_ROLEByUID", ("user_id", user)).Text("resultCode"));
    }

    [Fact]
    public void J09_Maintain_system_parameters()
    {
        string u = U();
        // oper is the operator of both parameters, so OPER_NAME comes back as its login name "Lu"
        // + u.
        int oper = NewUser("u" + u, NewCompany("C" + u));
        (string, object)[] P(int id, string name, string value) => F(("PARAM_ID", id), ("PARAM_NAME", name), ("PARAM_TYPE", "t"), ("PARAM_VALUE", value), ("OPER_ID", oper), ("OPER_TIME", "2024"));
        int p1 = Id(Bas("UpdateSYS_PARAMS", ("entity", P(0, "a" + u, "1")))), p2 = Id(Bas("UpdateSYS_PARAMS", ("entity", P(0, "b" + u, "2"))));
        var all = Bas("GetAllSYS_PARAMSList");
        Assert.Equal("Lu" + u, Item(all, "SYS_PARAMSEntity", "PARAM_ID", p1).Element(Soap.Ns + "OPER_NAME").Value);
        Assert.Equal("2", Item(all, "SYS_PARAMSEntity", "PARAM_ID", p2).Element(Soap.Ns + "PARAM_VALUE").Value);
        Assert.Equal("a" + u, Bas("GetSYS_PARAMSByID", ("param_id", p1)).Text("PARAM_NAME"));

        // Saving with an existing PARAM_ID returns that id and overwrites the value.
        Assert.Equal(p2, Id(Bas("UpdateSYS_PARAMS", ("entity", P(p2, "b" + u, "22")))));
        Assert.Equal("22", Str(Row($"select param_value from bas_sys_params where param_id = {p2}")["PARAM_VALUE"]));
        Assert.Equal("1", Bas("RemoveSYS_PARAMS", ("param_ids", $"{p1},{p2}")).Text("resultCode"));
        Assert.Null(Item(Bas("GetAllSYS_PARAMSList"), "SYS_PARAMSEntity", "PARAM_ID", p1));
        // Parameter 4 is not created here and must still be listed after this test's removals, so
        // the test relies on it being present in the database.
        Assert.NotNull(Item(Bas("GetAllSYS_PARAMSList"), "SYS_PARAMSEntity", "PARAM_ID", 4));
    }

    // Reaches CostSys.Common.DAL.MSG.SYSNOTICEDAL (GetSysNotice) through BASService.GetSysNotice.
    [Fact]
    public void J10_Publish_announcements_and_the_home_page_notice()
    {
        // Announcements: one is saved as status "1" and one as "0". Only status "1" must appear in
        // the JSON list, until the second is saved again with status "1".
        string u = U();
        (string, object)[] A(int id, string title, string status) => F(("ANNOUNCEMENT_ID", id), ("ANNOUNCEMENT_TITLE", title), ("ANNOUNCEMENT_CONTENT", "text " + title),
            ("ANNOUNCEMENT_TIME", "2024-06-01"), ("OPER_ID", 0), ("DELETE_FLAG", "0"), ("STATUS", status), ("IMG_SRC", "a.png"));
        Assert.Equal("1", Bas("SaveANNOUNCEMENT", ("announcement", A(0, "on" + u, "1"))).Text("resultCode"));
        Assert.Equal("1", Bas("SaveANNOUNCEMENT", ("announcement", A(0, "off" + u, "0"))).Text("resultCode"));
        // SaveANNOUNCEMENT returns no id, so each id is read back by its unique title.
        int on = Convert.ToInt32(Row($"select announcement_id from bas_announcement where announcement_title = 'on{u}'")["ANNOUNCEMENT_ID"]);
        int off = Convert.ToInt32(Row($"select announcement_id from bas_announcement where announcement_title = 'off{u}'")["ANNOUNCEMENT_ID"]);
        Assert.Equal("0", Item(Bas("GetANNOUNCEMENTLst"), "ANNOUNCEMENTEntity", "ANNOUNCEMENT_ID", off).Element(Soap.Ns + "STATUS").Value);
        Assert.Equal("text on" + u, Bas("GetANNOUNCEMENTByID", ("id", on)).Text("ANNOUNCEMENT_CONTENT"));
        // GetBAS_ANNOUNCEMENTList is called with a null third argument, and the whole response
        // text is searched, since its result is JSON inside the reply.
        var json = Soap.Call("BASService", "GetBAS_ANNOUNCEMENTList", (XElement)null).Value;
        Assert.Contains("on" + u, json);
        Assert.DoesNotContain("off" + u, json);

        Assert.Equal("1", Bas("SaveANNOUNCEMENT", ("announcement", A(off, "off" + u, "1"))).Text("resultCode"));
        Assert.Contains("off" + u, Soap.Call("BASService", "GetBAS_ANNOUNCEMENTList", (XElement)null).Value);
        Assert.Equal("1", Bas("RemoveANNOUNCEMENT", ("id", on)).Text("resultCode"));
        Assert.Null(Item(Bas("GetANNOUNCEMENTLst"), "ANNOUNCEMENTEntity", "ANNOUNCEMENT_ID", on));

        // Offsetting from the current maximum by 1000 gives ids that no existing row uses.
        int sys = Convert.ToInt32(Soap.Scalar("select coalesce(max(sys_id), 0) + 1000 from sys_notice"));
        // The insert fills columns by position. The notice dated 2999 must win over the one dated
        // 2000, since GetSysNotice returns the title "N" + u.
        Soap.Rows($"insert into sys_notice values ({sys}, 'N{u}', 'one', 'two', 'three', 1, '2999-01-01', 0), ({sys + 1}, 'old{u}', 'x', 'x', 'x', 1, '2000-01-01', 0) returning 1");
        Assert.Equal("N" + u, Bas("GetSysNotice").Text("SYS_TITLE"));
    }

    // Reaches CostSys.Common.DAL.MSG.CENTERDAL (GetSequence, CreateCENTER, UpdateCENTER, GetCENTERListByUID) through BASService.UpdateCENTER / GetCENTERListByUID / UpdateCENTERLst.
    [Fact]
    public void J11_User_inbox()
    {
        string u = U();
        int user = NewUser("u" + u, NewCompany("C" + u));
        (string, object)[] M(int id, string text) => F(("GLIDE_NO", id), ("SEE_FLAG", "0"), ("MSG_CONTENT", text), ("IMG_INDEX", "1"), ("SEND_PERSON", user));
        // A GLIDE_NO of 0 creates a message. Saving with m2 rewrites it and returns the same
        // number.
        int m1 = Id(Bas("UpdateCENTER", ("entity", M(0, "first " + u)))), m2 = Id(Bas("UpdateCENTER", ("entity", M(0, "second " + u))));
        Assert.Equal(m2, Id(Bas("UpdateCENTER", ("entity", M(m2, "second! " + u)))));
        var inbox = Bas("GetCENTERListByUID", ("user_id", user));
        Assert.Equal(new[] { "first " + u, "second! " + u }, Items(inbox, "CENTEREntity").Select(e => e.Element(Soap.Ns + "MSG_CONTENT").Value).OrderBy(x => x));
        // glide_nos is a comma-separated list. Both messages must afterwards read SEE_FLAG "1".
        Assert.Equal("1", Bas("UpdateCENTERLst", ("glide_nos", $"{m1},{m2}")).Text("resultCode"));
        Assert.All(Items(Bas("GetCENTERListByUID", ("user_id", user)), "CENTEREntity"), e => Assert.Equal("1", e.Element(Soap.Ns + "SEE_FLAG").Value));

        // The first id comes from the same sequence the table uses. The second adds 100000 so that
        // it stays clear of numbers the sequence hands out during the test.
        int g = Convert.ToInt32(Soap.Scalar("select nextval('s_workflow_request')"));
        Soap.Rows($"insert into workflow_request (glide_no, workflow_type, request_id, request_name, curr_user_id, state, type_flag) values " +
                  $"({g}, 'HT', 7, 'open {u}', {user}, '1', 'HT'), ({g + 100000}, 'HT', 8, 'done {u}', {user}, '2', 'HT') returning 1");
        // Only the request with state '1' is listed for the user. The one with state '2' is left
        // out.
        Assert.Equal(new[] { "open " + u }, Items(Bas("GetREQUESTByUID", ("user_id", user)), "REQUESTEntity").Select(e => e.Element(Soap.Ns + "REQUEST_NAME").Value));
    }

    [Fact]
    public void J12_Maintain_alert_recipients()
    {
        string u = U();
        // The project's name is "PP" + u, because NewObj adds "P" to the display id "P" + u.
        int obj = NewObj(NewCompany("C" + u), "P" + u);
        (string, object)[] M(int id, string name, string dept) => F(("USER_ID", id), ("USER_NAME", name), ("OBJ_ID", obj), ("DEPT", dept), ("PHONE", "138" + name), ("E_MAIL", name + "@x"));
        Assert.Equal("1", Bas("SaveMAILUSER", ("mailuser", M(0, "a" + u, "cost"))).Text("resultCode"));
        Assert.Equal("1", Bas("SaveMAILUSER", ("mailuser", M(0, "b" + u, "finance"))).Text("resultCode"));
        // SaveMAILUSER returns no id, so each recipient's id is read back by name.
        int a = Convert.ToInt32(Row($"select user_id from bas_mailuser where user_name = 'a{u}'")["USER_ID"]);
        int b = Convert.ToInt32(Row($"select user_id from bas_mailuser where user_name = 'b{u}'")["USER_ID"]);

        // Empty strings act as no filter. The response also carries the project's OBJ_NAME next to
        // the list.
        var byParams = Bas("GetMAILUSERLstByParams", ("obj_id", obj), ("user_name", ""), ("dept", ""), ("phone", ""), ("e_mail", ""));
        Assert.Equal(new[] { "a" + u, "b" + u }, Items(byParams, "MAILUSEREntity").Select(e => e.Element(Soap.Ns + "USER_NAME").Value).OrderBy(x => x));
        Assert.Equal("PP" + u, byParams.Text("OBJ_NAME"));
        // Filters that are left out also act as no filter, so only the dept filter applies here.
        Assert.Equal(new[] { "b" + u }, Items(Bas("GetMAILUSERLstByParams", ("obj_id", obj), ("dept", "finance")), "MAILUSEREntity").Select(e => e.Element(Soap.Ns + "USER_NAME").Value));
        // deptlst is a comma-separated list. Only a is in "cost", and "legal" has no one yet.
        Assert.Equal(new[] { "a" + u }, Items(Bas("GetMAILUSERByOID", ("obj_id", obj), ("deptlst", "cost,legal")), "MAILUSEREntity").Select(e => e.Element(Soap.Ns + "USER_NAME").Value));
        Assert.NotNull(Item(Bas("GetMAILUSERLst"), "MAILUSEREntity", "USER_ID", b));

        // Saving with b's id moves b to "legal". After a is removed, only b matches the list.
        Assert.Equal("1", Bas("SaveMAILUSER", ("mailuser", M(b, "b" + u, "legal"))).Text("resultCode"));
        Assert.Equal("legal", Bas("GetMAILUSERByID", ("user_id", b)).Text("DEPT"));
        Assert.Equal("1", Bas("RemoveMAILUSER", ("user_id", a)).Text("resultCode"));
        Assert.Equal(new[] { "b" + u }, Items(Bas("GetMAILUSERByOID", ("obj_id", obj), ("deptlst", "cost,legal")), "MAILUSEREntity").Select(e => e.Element(Soap.Ns + "USER_NAME").Value));
    }

    [Fact]
    public void J12_ImportMailUser_replaces_the_whole_recipient_list()
    {
        string u = U();
        int obj = NewObj(NewCompany("C" + u), "P" + u);
        // "old" + u is the recipient that the import must flag as deleted.
        Bas("SaveMAILUSER", ("mailuser", F(("USER_ID", 0), ("USER_NAME", "old" + u), ("OBJ_ID", obj), ("DEPT", "cost"))));
        (string, object) M(string name) => ("MAILUSEREntity", F(("USER_NAME", name), ("OBJ_ID", obj), ("DEPT", "cost"), ("PHONE", "1"), ("E_MAIL", "m@x")));
        // The import entries carry no USER_ID. The whole call is expected to return resultCode "1"
        // with a fixed success message.
        var r = Bas("ImportMailUser", ("list", F(M("n1" + u), M("n2" + u))));
        Assert.Equal(("1", "导入成功"), (r.Text("resultCode"), r.Text("resultMsg")));
        Assert.Equal(new[] { "n1" + u, "n2" + u }, Items(Bas("GetMAILUSERLstByParams", ("obj_id", obj)), "MAILUSEREntity").Select(e => e.Element(Soap.Ns + "USER_NAME").Value).OrderBy(x => x));
        Assert.Equal("1", Str(Row($"select delete_flag from bas_mailuser where user_name = 'old{u}'")["DELETE_FLAG"]));
    }

    [Fact]
    public void J13_Configure_early_warning_rules_roles_members_and_companies()
    {
        string u = U();
        // Warning setup: a role is created, then given two members and one company. Next comes a
        // condition with two levels that the role receives. The condition is saved again, and
        // everything is removed piece by piece.
        int co = NewCompany("C" + u), a = NewUser("a" + u, co), b = NewUser("b" + u, co);
        Assert.Equal("1", Bas("SaveWARNING_ROLE", ("entity", F(("ROLE_ID", 0), ("ROLE_NAME", "W" + u), ("OPER_ID", a)))).Text("resultCode"));
        // SaveWARNING_ROLE returns no id, so the role is found in the list by its unique name.
        int role = int.Parse(Item(Bas("getWARNING_ROLELst"), "WARNING_ROLEEntity", "ROLE_NAME", "W" + u).Element(Soap.Ns + "ROLE_ID").Value);
        (string, object) Member(int user) => ("WARNING_ROLE_USEREntity", F(("ID", 0), ("ROLE_ID", role), ("USER_ID", user), ("OPER_ID", a)));
        // The role id goes both as the id parameter and inside each member entry.
        Assert.Equal("1", Bas("SaveWARNING_ROLE_USER", ("id", role), ("userLst", F(Member(a), Member(b)))).Text("resultCode"));
        int pick = int.Parse(Item(Bas("GetAllCOMPANYList2"), "COMPANYEntity", "COMPANY_NAME", "C" + u).Element(Soap.Ns + "COMPANY_ID").Value);   // the picker's ids: company_id + 50000
        // The company is given by the picker's offset id and is read back with the same offset.
        Assert.Equal("1", Bas("SaveWARNING_ROLE_COMPANY", ("id", role), ("companyLst", F(("WARNING_ROLE_COMPANYEntity", F(("ID", 0), ("ROLE_ID", role), ("COMPANY_ID", pick), ("OPER_ID", a)))))).Text("resultCode"));
        var members = Items(Bas("getWARNING_ROLE_USERLstByRID", ("id", role)), "WARNING_ROLE_USEREntity");
        Assert.Equal(new[] { "La" + u, "Lb" + u }, members.Select(e => e.Element(Soap.Ns + "LOGIN_NAME").Value).OrderBy(x => x));
        Assert.Equal(2, Items(Bas("GetWARNING_ROLE_USERLst", ("id", role)), "WARNING_ROLE_USEREntity").Count);
        Assert.Equal((co + 50000).ToString(), Bas("GetWARNING_ROLE_COMPANYLst", ("id", role)).Text("COMPANY_ID"));
        var full = Bas("getWARNING_ROLEByID", ("id", role));
        // getWARNING_ROLEByID returns the role together with its one company and two members.
        Assert.Equal(("W" + u, 1, 2), (full.Text("ROLE_NAME"), Items(full, "WARNING_ROLE_COMPANYEntity").Count, Items(full, "WARNING_ROLE_USEREntity").Count));
        // The company's MANAGEMENTSYSTEM code "01", set by NewCompany, comes back as its display
        // text and not as the code.
        Assert.Equal(("C" + u, "房产"), (full.Text("COMPANY_NAME"), full.Text("MANAGEMENTSYSTEM")));

        (string, object) Level(string level, double min, double max) => ("WARNING_CONDITION_DETAILEntity", F(("CONDITION_LEVEL", level), ("LEVEL_FLAG", "1"),
            ("CONDITION", "合同终止日期-当前日期"), ("COMPARE", "大于等于,小于"), ("COMPARE_MINVALUE", min), ("COMPARE_MAXVALUE", max)));
        // mxList holds the level rows and jsList the receiving roles. Level texts, the compare
        // text and the condition text are sent as display strings.
        Assert.Equal("1", Bas("SaveWARNING_CONDITION", ("entity", F(("CONDITION_ID", 0), ("CONDITION_TYPE", "1"), ("MANAGEMENTSYSTEM", "02"), ("CONDITION_NAME", "K" + u), ("OPER_ID", a))),
            ("mxList", F(Level("一级预警", 0, 30), Level("二级预警", 30, 60))), ("jsList", F(("WARNING_CONDITION_ROLEEntity", F(("ROLE_ID", role)))))).Text("resultCode"));
        var cond = Bas("getWARNING_CONDITIONByParams", ("management", "02"), ("status", "0"), ("name", "K" + u));
        // Type, status and management system come back as display texts, and the operator as a
        // login name.
        Assert.Equal(("物业", "合同有效期", "启用", "La" + u), (cond.Text("MANAGEMENTSYSTEM"), cond.Text("CONDITION_TYPE"), cond.Text("STATUS"), cond.Text("OPER_NAME")));
        int cid = int.Parse(cond.Text("CONDITION_ID"));
        // The string the query builds is named l and comes back under the key "L".
        var levels = Row($"select string_agg(condition_level || ':' || compare || ':' || condition, ',' order by condition_level) l from warning_condition_detail where condition_id = {cid}");
        // Each level is stored with codes, not text: the first level becomes 1 and the second 2,
        // the compare text 4 and the condition 1. The result "1:4:1,2:4:1" lists both levels in
        // order.
        Assert.Equal("1:4:1,2:4:1", levels["L"]);
        Assert.Equal(new[] { "一级预警", "二级预警" }, Items(Bas("getWARNING_CONDITION_DETAILByID", ("id", cid)), "WARNING_CONDITION_DETAILEntity").Select(e => e.Element(Soap.Ns + "CONDITION_LEVEL").Value).OrderBy(x => x));
        var cr = Bas("getWARNING_CONDITION_ROLEByCID", ("id", cid));
        // The role's companies come back as a count prefix, a "|" and the names. The members come
        // back in the same form, so only the "共2人|" prefix is fixed here.
        Assert.Equal(("W" + u, "共1家|C" + u), (cr.Text("ROLE_NAME"), cr.Text("COMPANY_NAME")));
        Assert.StartsWith("共2人|", cr.Text("LOGIN_NAME"));
        Assert.NotNull(Item(Bas("getWARNING_CONDITION_ROLE"), "WARNING_CONDITION_ROLEEntity", "ROLE_ID", role));

        // Saving again with the existing CONDITION_ID and an empty jsList gives the condition a
        // new id, while the name still matches only one condition.
        Assert.Equal("1", Bas("SaveWARNING_CONDITION", ("entity", F(("CONDITION_ID", cid), ("CONDITION_TYPE", "1"), ("MANAGEMENTSYSTEM", "02"), ("CONDITION_NAME", "K" + u), ("OPER_ID", a))),
            ("mxList", F(Level("三级预警", 60, 90))), ("jsList", F())).Text("resultCode"));
        var renewed = Bas("getWARNING_CONDITIONByParams", ("management", "02"), ("status", ""), ("name", "K" + u));
        int cid2 = int.Parse(renewed.Text("CONDITION_ID"));
        Assert.NotEqual(cid, cid2);
        Assert.Single(Items(renewed, "WARNING_CONDITIONEntity"));
        Assert.Equal("1", Bas("RemoveWARNING_CONDITION", ("id", cid2)).Text("resultCode"));
        // Empty management and status act as no filter, so the removed condition is gone in every
        // state.
        Assert.Empty(Items(Bas("getWARNING_CONDITIONByParams", ("management", ""), ("status", ""), ("name", "K" + u)), "WARNING_CONDITIONEntity"));

        // The member's row ID is taken from the list read before any removal.
        int memberA = int.Parse(members.Single(e => e.Element(Soap.Ns + "USER_ID").Value == a.ToString()).Element(Soap.Ns + "ID").Value);
        Assert.Equal("1", Bas("RemoveWARNING_ROLE_USER", ("id", memberA)).Text("resultCode"));
        Assert.Single(Items(Bas("getWARNING_ROLE_USERLstByRID", ("id", role)), "WARNING_ROLE_USEREntity"));
        Assert.Equal("1", Bas("RemoveWARNING_ROLE_COMPANY", ("id", Bas("GetWARNING_ROLE_COMPANYLst", ("id", role)).Text("ID"))).Text("resultCode"));
        Assert.Empty(Items(Bas("GetWARNING_ROLE_COMPANYLst", ("id", role)), "WARNING_ROLE_COMPANYEntity"));
        // A company is added back with no ID, so the role-wide removal below has a row to delete.
        Assert.Equal("1", Bas("SaveWARNING_ROLE_COMPANY", ("id", role), ("companyLst", F(("WARNING_ROLE_COMPANYEntity", F(("ROLE_ID", role), ("COMPANY_ID", pick)))))).Text("resultCode"));
        Assert.Equal("1", Bas("RemoveWARNING_ROLE_USERByRID", ("roleid", role)).Text("resultCode"));
        Assert.Equal("1", Bas("RemoveWARNING_ROLE_COMPANYByRID", ("roleid", role)).Text("resultCode"));
        Assert.Equal((0, 0), (Items(Bas("getWARNING_ROLE_USERLstByRID", ("id", role)), "WARNING_ROLE_USEREntity").Count, Items(Bas("GetWARNING_ROLE_COMPANYLst", ("id", role)), "WARNING_ROLE_COMPANYEntity").Count));
        // The role is removed last, once its members and companies are gone.
        Assert.Equal("1", Bas("RemoveWARNING_ROLE", ("id", role)).Text("resultCode"));
        Assert.Null(Item(Bas("getWARNING_ROLELst"), "WARNING_ROLEEntity", "ROLE_ID", role));
    }

    [Fact]
    public void J14_Review_contract_warnings()
    {
        string u = U();
        // outsider belongs to the same company but is not a member of the warning role, so that
        // user must see no warnings.
        int co = NewCompany("C" + u), user = NewUser("u" + u, co), outsider = NewUser("o" + u, co), obj = NewObj(co, "P" + u);
        // the warnings are seen by the members of the condition's receiving roles, for the companies of those roles
        Bas("SaveWARNING_ROLE", ("entity", F(("ROLE_ID", 0), ("ROLE_NAME", "W" + u), ("OPER_ID", user))));
        int role = int.Parse(Item(Bas("getWARNING_ROLELst"), "WARNING_ROLEEntity", "ROLE_NAME", "W" + u).Element(Soap.Ns + "ROLE_ID").Value);
        Bas("SaveWARNING_ROLE_USER", ("id", role), ("userLst", F(("WARNING_ROLE_USEREntity", F(("ID", 0), ("ROLE_ID", role), ("USER_ID", user), ("OPER_ID", user))))));
        // The role's company is given in the picker's offset form, company_id + 50000.
        Bas("SaveWARNING_ROLE_COMPANY", ("id", role), ("companyLst", F(("WARNING_ROLE_COMPANYEntity", F(("ID", 0), ("ROLE_ID", role), ("COMPANY_ID", co + 50000), ("OPER_ID", user))))));
        Bas("SaveWARNING_CONDITION", ("entity", F(("CONDITION_ID", 0), ("CONDITION_TYPE", "1"), ("MANAGEMENTSYSTEM", "01"), ("CONDITION_NAME", "K" + u), ("OPER_ID", 0))),
            ("mxList", F(("WARNING_CONDITION_DETAILEntity", F(("CONDITION_LEVEL", "二级预警"), ("CONDITION", "合同终止日期-当前日期"), ("COMPARE", "等于"))))), ("jsList", F(("WARNING_CONDITION_ROLEEntity", F(("ROLE_ID", role))))));
        // The condition has a single level row, so this query returns exactly one detail id for
        // the warnings below.
        int detail = Convert.ToInt32(Soap.Scalar($"select d.condition_detail_id from warning_condition_detail d join warning_condition c on c.condition_id = d.condition_id where c.condition_name = 'K{u}'"));
        // Contracts are created through CONTRACTService with empty payment lists. Each display id
        // starts with "HT" + u, so the filter below finds just these two.
        int Contract(string no, string name, string end) => Id(Soap.Call("CONTRACTService", "UpdateINFO", ("infoEntity", F(("CONTRACT_ID", 0), ("CONTRACT_DISPLAY_ID", "HT" + u + no),
            ("CONTRACT_NAME", name), ("OBJ_ID", obj), ("COMPANY_ID", co), ("DEPT", "cost"), ("ENDDATE", end), ("NO_CONTRACT_FLAG", "0"), ("K2_FLAG", "0"), ("GH_FLAG", "0"), ("OPER_ID", user))),
            ("pay_planList", F()), ("yzlxh_lst", F())));
        // The end dates are given as "yyyy-MM-dd" and as "yyyyMMddHHmmss". Both are listed back as
        // "yyyy-MM-dd".
        int c1 = Contract("-1", "first", "2024-07-01"), c2 = Contract("-2", "second", "20240801000000");
        // the warnings themselves come from the alert job outside the services
        int w1 = Convert.ToInt32(Soap.Scalar("select coalesce(max(id), 0) + 1 from warning_contract"));
        Soap.Rows($"insert into warning_contract (id, contract_id, condition_detail_id, warning_content, warning_date, user_name, status, delete_flag) values " +
                  $"({w1}, {c1}, {detail}, 'ends soon', '2024-06-01', 'alice', 0, 0), ({w1 + 1}, {c2}, {detail}, 'ends later', '2024-07-01', 'bob', 0, 0) returning 1");

        // The filters match this test's rows: management system "01", condition type "1", level
        // "2", the company name and the contract prefix. login_user defaults to the role member.
        XElement List(int status, int login_user = 0) => Bas("getWARNING_CONTRACTByParam", ("managementsystem", "01"), ("condition_type", "1"), ("company_name", "C" + u), ("condition_level", "2"),
            ("DateB", "2024-01-01"), ("DateE", "2024-12-31"), ("user_name", ""), ("contract_display_id", "HT" + u), ("contract_name", ""), ("status", status), ("login_user", (login_user == 0 ? user : login_user).ToString()));
        Assert.Empty(Items(List(0, outsider), "WARNING_CONTRACTEntity"));
        var all = Items(List(0), "WARNING_CONTRACTEntity");
        Assert.Equal(new[] { "HT" + u + "-1", "HT" + u + "-2" }, all.Select(e => e.Element(Soap.Ns + "CONTRACT_DISPLAY_ID").Value).OrderBy(x => x));
        var first = all.Single(e => e.Element(Soap.Ns + "ID").Value == w1.ToString());
        Assert.Equal(("房产", "合同有效期", "cost", "2024-07-01"), (first.Element(Soap.Ns + "MANAGEMENTSYSTEM").Value, first.Element(Soap.Ns + "CONDITION_TYPE").Value,
            first.Element(Soap.Ns + "DEPT_NAME").Value, first.Element(Soap.Ns + "END_DATE").Value));
        Assert.Equal("2024-08-01", all.Single(e => e.Element(Soap.Ns + "ID").Value == (w1 + 1).ToString()).Element(Soap.Ns + "END_DATE").Value);

        // Status 1 records oper_id in the OPER_ID column. Status 2 records the closer, the new
        // contract number and a description, as the two row checks below confirm.
        Assert.Equal("1", Bas("UpdateWARNING_CONTRACT", ("id", w1), ("status", 1), ("oper_id", "alice"), ("contract_display_id", ""), ("description", "")).Text("resultCode"));
        Assert.Equal("1", Bas("UpdateWARNING_CONTRACT", ("id", w1 + 1), ("status", 2), ("oper_id", "bob"), ("contract_display_id", "HT-NEW"), ("description", "renewed")).Text("resultCode"));
        var closed = Row($"select status, close_username, new_contractid, close_description from warning_contract where id = {w1 + 1}");
        Assert.Equal(("2", "bob", "HT-NEW", "renewed"), (Str(closed["STATUS"]), Str(closed["CLOSE_USERNAME"]), Str(closed["NEW_CONTRACTID"]), Str(closed["CLOSE_DESCRIPTION"])));
        Assert.Equal("alice", Str(Row($"select oper_id from warning_contract where id = {w1}")["OPER_ID"]));
        // After the updates, filter 2 returns only the row now at status 1, filter 4 only the row
        // at status 2, filter 6 both, and filter 1 neither.
        Assert.Equal(new[] { w1.ToString() }, Items(List(2), "WARNING_CONTRACTEntity").Select(e => e.Element(Soap.Ns + "ID").Value));
        Assert.Equal(new[] { (w1 + 1).ToString() }, Items(List(4), "WARNING_CONTRACTEntity").Select(e => e.Element(Soap.Ns + "ID").Value));
        Assert.Equal(2, Items(List(6), "WARNING_CONTRACTEntity").Count);
        Assert.Empty(Items(List(1), "WARNING_CONTRACTEntity"));
    }

    [Fact]
    public void Bas_methods_refuse_a_wrong_header()
    {
        // A header built with the right name but a wrong value is expected to be refused before
        // any list is read.
        var bad = Soap.Header("costsys", "wrong");
        foreach (var m in new[] { "GetAllDEPTList", "GetAllUSERList", "GetAllROLEList", "GetAllSYS_PARAMSList", "getWARNING_ROLELst" })
        {
            // Every listed method must return resultCode "-1" and the same fixed message when the
            // header is wrong.
            var r = Soap.Call("BASService", m, bad);
            Assert.Equal(("-1", "非法访问！(请更新系统)"), (r.Text("resultCode"), r.Text("resultMsg")));
        }
    }
}
