/*
 * Integration tests drive the contract service, named by S, through SOAP calls and check the
 * results twice: once through the service's own getters and once by querying its tables directly
 * with SQL. Entities are passed as arrays of (field name, value) tuples. A lazily built context of
 * company, user, project, contract type and role grant is shared by every test. Helper methods
 * build contracts, variations, contact letters and property-type projects on top of that context,
 * and each test tags its own rows with a random suffix so that name and number filters match only
 * that test's records. Most tests create a record, update it by sending back the id it was given,
 * read it through lists, counts and pages built from one shared argument array, and then remove
 * it. After removal they check that delete_flag is 1 rather than that the row is gone.
 */
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

/// <summary>CONTRACTService jobs J30-J43: contract register, allocations, variations, contact letters, confirmations, settlements.</summary>
public class ContractRegisterTests
{
    /// <summary>
    /// Service name used by most calls; calls to other services spell out their names.
    /// </summary>
    const string S = "CONTRACTService";
    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens, and the first 8 of them make a short
    /// suffix. It is appended to names, display ids, login names and phone numbers so that parallel
    /// or repeated runs do not collide.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// Turns a params list of fields into the array that a call expects as an entity, so that
    /// entities can be written inline.
    /// </summary>
    static (string, object)[] F(params (string, object)[] f) => f;

    /// <summary>
    /// Asserts that the reply's resultCode is "1" before anything else, so a refused call fails
    /// here with the service's code rather than with a parse error. The id of the created or
    /// updated record is then read from resultData.
    /// </summary>
    static int Id(XElement r)
    {
        Assert.Equal("1", r.Text("resultCode"));
        return int.Parse(r.Text("resultData"));
    }

    /// <summary>
    /// Keeps only elements in the reply namespace with the given name that have child elements. An
    /// element of that name with no fields is therefore not counted as a record.
    /// </summary>
    static List<XElement> Items(XElement r, string entity) => r.Descendants(Soap.Ns + entity).Where(e => e.HasElements).ToList();

    /// <summary>A user, a company, a project and a contract type (numeric, as the register's SQL expects) the user may see.</summary>
    record Ctx(int User, int Company, int Obj, string Type);
    /// <summary>
    /// Built on the first access to Base.Value and then shared by all tests. The default Lazy mode
    /// runs the factory once even when tests run in parallel, and if the factory throws, every
    /// later access rethrows the same exception.
    /// </summary>
    static readonly Lazy<Ctx> Base = new(() =>
    {
        var u = U();
        // A top-level company (PARENT_ID 0). Each later record hangs off this company's id.
        int company = Id(Soap.Call("BASService", "UpdateCOMPANY", ("entity", F(("COMPANY_ID", 0), ("COMPANY_DISPLAY_ID", "C" + u), ("COMPANY_NAME", "公司" + u), ("PARENT_ID", 0), ("DEPT_FLAG", "0")))));
        // The user belongs to the new company. The user's id is sent as OPER_ID on almost every
        // record.
        int user = Id(Soap.Call("BASService", "UpdateUSER", ("entity", F(("USER_ID", 0), ("LOGIN_NAME", "u" + u), ("USER_NAME", "用户" + u), ("COMPANY_ID", company)))));
        // JL_UNIT is set here because generated contact letters copy it as their CC_UNIT, which
        // the letter test checks.
        int obj = Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", F(("OBJ_ID", 0), ("OBJ_NAME", "项目" + u), ("COMPANY_ID", company), ("OPER_ID", user), ("JL_UNIT", "监理" + u)))));
        // Random.Next has an exclusive upper bound, so the type is a six-digit number from 100000
        // to 999998. It keeps this run's contracts apart in lists that filter by type.
        var type = new Random().Next(100000, 999999).ToString();
        // Grants the user role type HT for the new contract type through a one-entry list. The
        // register lists that take a user id depend on this grant before they will show the run's
        // contracts.
        Assert.Equal("1", Soap.Call("BASService", "UpdateRoleType", ("lst", new[] { ("ROLETYPEEntity2", (object)F(("ROLE_TYPE", "HT"), ("TYPE_FLAG", type), ("USER_ID", user))) })).Text("resultCode"));
        return new Ctx(user, company, obj, type);
    });

    /// <summary>
    /// Builds a full contract entity from defaults and lets callers override or add fields by name.
    /// Every default whose name appears in `more` is dropped, and `more` is appended after the
    /// rest. For example, Contract("A", ("CONTRACT_SUM", 1200)) ends with CONTRACT_SUM 1200 and not
    /// with the default 1000, and fields missing from the defaults, such as ISPURCHASE, are simply
    /// added. CONTRACT_ID 0 asks the service to create a contract; passing a real id makes the call
    /// an update.
    /// </summary>
    static (string, object)[] Contract(string name, params (string, object)[] more)
    {
        // Touching Base.Value here makes sure the shared company, project and type exist before
        // any contract refers to them.
        var c = Base.Value;
        return F(("CONTRACT_ID", 0), ("CONTRACT_DISPLAY_ID", "HT-" + name), ("OBJ_ID", c.Obj), ("COMPANY_ID", c.Company), ("CONTRACT_NAME", name),
            ("CONTRACT_TYPE", c.Type), ("CONTRACT_SUB_TYPE", "1"), ("CONTRACT_NATURE", "1"), ("ISMAIN", "1"), ("MAIN_CONTRACT_ID", 0),
            ("NO_CONTRACT_FLAG", "0"), ("CONTRACT_SUM", 1000), ("USABLE_SUM", 900), ("CONTRACT_DATE", "20260105"), ("K2_FLAG", "0"), ("GH_FLAG", "0"),
            ("EXECUTE_FLAG", "0"), ("NOPAY_FLAG", "1"), ("OPER_ID", c.User), ("PARTNERA_UNIT", c.Company + "|甲方"))
            .Where(f => !more.Any(m => m.Item1 == f.Item1)).Concat(more).ToArray();
    }

    /// <summary>
    /// One empty list, shared by every call that must send a list parameter but has nothing to put
    /// in it.
    /// </summary>
    static readonly (string, object)[] None = new (string, object)[0];
    /// <summary>
    /// Creates a contract with no pay plan and no linked letters, and returns its new id.
    /// </summary>
    static int NewContract(string name, params (string, object)[] more) => Id(Soap.Call(S, "UpdateINFO", ("infoEntity", Contract(name, more)), ("pay_planList", None), ("yzlxh_lst", None)));

    /// <summary>
    /// Covers create, update by id, and a batch soft delete of two contracts.
    /// </summary>
    [Fact]
    public void J32_Create_update_and_delete_contract_records()
    {
        var n = U();
        // The second contract overrides only the sum, so the two rows can be told apart by sum as
        // well as by id.
        int a = NewContract("A" + n), b = NewContract("B" + n, ("CONTRACT_SUM", 500));
        // Sending a's id turns UpdateINFO into an update. The name and sum change, while every
        // other field is resent from the defaults.
        Assert.Equal("1", Soap.Call(S, "UpdateINFO", ("infoEntity", Contract("A" + n + "改", ("CONTRACT_ID", a), ("CONTRACT_SUM", 1200))), ("pay_planList", None), ("yzlxh_lst", None)).Text("resultCode"));
        // Ordering by contract_id puts a first only because it was created before b and therefore
        // got the lower sequence number.
        var rows = Soap.Rows($"select contract_id, contract_name, contract_sum from contract_info where contract_id in ({a},{b}) order by contract_id");
        // The name and sum are asserted as one tuple, with the sum as a decimal.
        Assert.Equal(("A" + n + "改", 1200m), ((string)rows[0]["CONTRACT_NAME"], (decimal)rows[0]["CONTRACT_SUM"]));
        Assert.Equal(500m, rows[1]["CONTRACT_SUM"]);
        // RemoveINFO takes a comma-separated list of ids and handles both contracts in one call.
        Assert.Equal("1", Soap.Call(S, "RemoveINFO", ("contract_ids", $"{a},{b}")).Text("resultCode"));
        // count(*) must come back as a long: a boxed int 2 would not equal 2L under Assert.Equal
        // on objects.
        Assert.Equal(2L, Soap.Scalar($"select count(*) from contract_info where contract_id in ({a},{b}) and delete_flag = 1"));
    }

    /// <summary>
    /// A contract whose K2_FLAG is "1" cannot be removed. UpdateINFO_WHT resets that flag to "0",
    /// but it refuses a contract that also has a K2_TIME.
    /// </summary>
    [Fact]
    public void RemoveINFO_refuses_a_contract_in_workflow_and_UpdateINFO_WHT_one_already_sent_to_K2()
    {
        var n = U();
        // Both contracts have K2_FLAG "1"; only b also carries a K2_TIME, and K2_TIME is not among
        // the defaults, so it is appended as an extra field.
        int a = NewContract("K" + n, ("K2_FLAG", "1")), b = NewContract("W" + n, ("K2_TIME", "20260101120000"), ("K2_FLAG", "1"));
        var r = Soap.Call(S, "RemoveINFO", ("contract_ids", a.ToString()));
        // Refusal comes back as code "0" together with a message, not as -1.
        Assert.Equal(("0", "您无权删除该记录。"), (r.Text("resultCode"), r.Text("resultMsg")));
        // The refused removal leaves delete_flag at 0, which the asserts expect as a decimal.
        Assert.Equal(0m, Soap.Scalar($"select delete_flag from contract_info where contract_id = {a}"));
        // UpdateINFO_WHT needs only CONTRACT_ID in its entity.
        Assert.Equal("1", Soap.Call(S, "UpdateINFO_WHT", ("Entity", F(("CONTRACT_ID", a)))).Text("resultCode"));
        Assert.Equal(0m, Soap.Scalar($"select k2_flag from contract_info where contract_id = {a}"));
        r = Soap.Call(S, "UpdateINFO_WHT", ("Entity", F(("CONTRACT_ID", b))));
        // A contract with a K2_TIME is refused with code -1, a different code from the refused
        // removal.
        Assert.Equal(("-1", "当前无合同已提交K2审核,无法取消审核"), (r.Text("resultCode"), r.Text("resultMsg")));
    }

    /// <summary>
    /// Covers reading a contract by id and by display id, the plain list, the filtered register
    /// with its count and pages, sub-contracts of a main contract, and purchase contracts listed
    /// per company.
    /// </summary>
    [Fact]
    public void J30_Query_the_contract_register()
    {
        var c = Base.Value; var n = U();
        int main = NewContract("M" + n);
        // The sub-contract points back to the main contract by MAIN_CONTRACT_ID and also carries
        // the main contract's display id.
        int sub = NewContract("S" + n, ("ISMAIN", "0"), ("MAIN_CONTRACT_ID", main), ("MAIN_CONTRACT_DISPLAY_ID", "HT-M" + n), ("CONTRACT_SUM", 300));
        // Read back by its numeric id.
        var one = Soap.Call(S, "GetINFOByID", ("contract_id", main));
        Assert.Equal(("M" + n, "HT-M" + n), (one.Text("CONTRACT_NAME"), one.Text("CONTRACT_DISPLAY_ID")));
        // The display id is "HT-" followed by the name given to NewContract.
        Assert.Equal("S" + n, Soap.Call(S, "GetInfoByDisplayid", ("contract_display_id", "HT-S" + n)).Text("CONTRACT_NAME"));
        // This third contract differs from the others only by NO_CONTRACT_FLAG "1".
        NewContract("N" + n, ("NO_CONTRACT_FLAG", "1"));
        // All three contracts carry n in their names and share the same type and project. The
        // single result expected below means that this list returns only the contract flagged
        // NO_CONTRACT_FLAG "1".
        var list = Soap.Call(S, "GetAllINFOListByID", ("contract_name", n), ("contract_display_id", ""), ("contract_type", c.Type), ("contract_sub_type", ""),
            ("contract_nature", ""), ("contract_date_start", ""), ("contract_date_end", ""), ("obj_id", c.Obj));
        Assert.Equal("HT-N" + n, Assert.Single(list.Descendants(Soap.Ns + "CONTRACT_DISPLAY_ID")).Value);
        // mcid is sent as a string. Only the sub-contract is expected back, not the main contract
        // itself.
        var subs = Soap.Call(S, "GetContractByMainContractID", ("mcid", main.ToString()));
        Assert.Equal(sub.ToString(), Assert.Single(subs.Descendants(Soap.Ns + "CONTRACT_ID")).Value);
        // One argument array feeds the list, the count and the paged call, so all three apply the
        // same filters. Blank values leave a filter off, and user_id brings in the role grant made
        // in Base.
        var args = new (string, object)[] { ("obj_id", c.Obj.ToString()), ("company_id", ""), ("contract_name", n), ("contract_display_id", ""), ("contract_type", ""),
            ("contract_sub_type", ""), ("contract_nature", ""), ("ismain", ""), ("main_contract_id", ""), ("contract_date_start", ""), ("contract_date_end", ""),
            ("wf_state", ""), ("user_id", c.User.ToString()), ("contract_flag", "0"), ("k2_flag", ""), ("qk_flag", ""), ("partnerB", ""), ("operName", ""), ("js_flag", "") };
        // The list, its count and a one-row first page are checked against each other: two
        // entries, then "2", then one row.
        Assert.Equal(2, Items(Soap.Call(S, "GetAllINFOListByID2", args), "INFOEntity2").Count);
        Assert.Equal("2", Soap.Call(S, "GetAllINFOListByID2_Count", args).Text("resultData"));
        // Page 1 with a page size of 1 must return exactly one of the two matches.
        var page = Soap.Call(S, "GetAllINFOListByID2_FY", args.Concat(new (string, object)[] { ("pageIndex", 1), ("pagesize", 1) }).ToArray());
        Assert.Single(Items(page, "INFOEntity2"));
        // purchase contracts: listed once, and only for their own company
        int cg = NewContract("G" + n, ("ISPURCHASE", "1"));
        // Lists purchase contracts for a company, narrowed to this test's purchase contract by its
        // name "G" + n, and returns their ids.
        IEnumerable<string> Cg(int company) => Items(Soap.Call(S, "GetAllINFOListByIDByCG_FP", ("company_id", company.ToString()), ("contract_name", "G" + n), ("contract_flag", "0")), "INFOEntity2").Select(e => e.Text("CONTRACT_ID"));
        // Comparing with a one-element array shows both that the contract is listed and that it is
        // listed exactly once.
        Assert.Equal(new[] { cg.ToString() }, Cg(c.Company));
        // A company id one above the test's company must not see this purchase contract.
        Assert.Empty(Cg(c.Company + 1));
    }

    /// <summary>
    /// Sets up a planning record, a cost plan and a cost control on account 7. It then attaches two
    /// allocation lines to an approved contract, reads them back, and removes them one by one and
    /// then by contract.
    /// </summary>
    [Fact]
    public void J33_Maintain_contract_cost_allocation_lines()
    {
        var c = Base.Value; var n = U();
        // Account 7 is used for the planning record, the cost plan and the cost control alike, so
        // the three records line up on the same account.
        int planId = Id(Soap.Call("BASService", "UpdatePLAN", ("entity", F(("PLAN_ID", 0), ("PLAN_DISPLAY_ID", "GH" + n), ("PLAN_NAME", "规划" + n), ("ACCOUNT_ID", 7)))));
        int costPlan = Id(Soap.Call("PROService", "UpdateCOST_PLAN", ("entity", F(("GLIDE_NO", 0), ("PLAN_ID", planId), ("OBJ_ID", c.Obj), ("ACCOUNT_ID", 7), ("PLAN_SUM", 1000), ("OPER_ID", c.User)))));
        // The control's id is not kept, but Id still fails the test if the call is refused.
        Id(Soap.Call("PROService", "UpdateCOST_CONTROL", ("entity", F(("CONTROL_ID", 0), ("OBJ_ID", c.Obj), ("ACCOUNT_ID", 7), ("CONTROL_TYPE", "2"), ("OPER_ID", c.User)))));
        // K2_FLAG "2" marks the contract as approved, and the gh_flag check at the end relies on
        // this.
        int contract = NewContract("P" + n, ("K2_FLAG", "2"));
        (string, object)[] Line(double sum) => F(("GLIDE_NO", 0), ("CONTRACT_ID", contract), ("PRO_PLAN_ID", costPlan), ("CURR_PLAN_SUM", sum), ("SOURCE_FLAG", "0"), ("OPER_ID", c.User));
        // Two lines of 100 and 250 are created against the same cost plan, each with GLIDE_NO 0 so
        // that both are new.
        int l1 = Id(Soap.Call(S, "UpdatePLAN", ("entity", Line(100)))), l2 = Id(Soap.Call(S, "UpdatePLAN", ("entity", Line(250))));
        // Sums come back as text without decimals, so "250" is compared as a string.
        Assert.Equal("250", Soap.Call(S, "GetPLANByID", ("glide_no", l2)).Text("CURR_PLAN_SUM"));
        var lines = Soap.Call(S, "GetPLANByCID2", ("contract_id", contract), ("source_flag", "0"));
        // The sums are sorted as strings, and "100" sorts before "250", so the comparison does not
        // depend on the order the service returns.
        Assert.Equal(new[] { "100", "250" }, lines.Descendants(Soap.Ns + "CURR_PLAN_SUM").Select(e => e.Value).OrderBy(x => x));
        // PLAN_NAME is reached through the cost plan's PLAN_ID, which points to the planning
        // record created above.
        Assert.Equal("规划" + n, lines.Text("PLAN_NAME"));
        Assert.Equal("1", Soap.Call(S, "RemovePLAN", ("glide_nos", l1.ToString())).Text("resultCode"));
        // Removing one line only sets its delete_flag; the row stays in the table.
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from contract_plan where glide_no = {l1}"));
        // Removing by contract and source flag clears the remaining 250 line.
        Assert.Equal("1", Soap.Call(S, "RemovePLANByCID", ("contract_id", contract), ("source_flag", "0")).Text("resultCode"));
        Assert.Equal(0L, Soap.Scalar($"select count(*) from contract_plan where contract_id = {contract} and source_flag = '0' and delete_flag = 0"));   // a contact letter's lines (source 1) may share the number
        Assert.Equal("1", Soap.Scalar($"select gh_flag from contract_info where contract_id = {contract}"));   // an approved contract goes back to planning
    }

    [Fact]
    public void J34_Allocate_contracts_to_cost_objects_and_companies()
    {
        var c = Base.Value;
        // A fresh contract, so its allocation list starts empty.
        int contract = NewContract("AL" + U());
        (string, object) Allot(int obj, string type) => ("ALLOTEntity", F(("CONTRACT_ID", contract), ("OBJ_ID", obj), ("OBJ_TYPE", type), ("OPER_ID", c.User)));
        // CreateALLOT takes the contract id and the complete list of allocations for it.
        Assert.Equal("1", Soap.Call(S, "CreateALLOT", ("contract_id", contract), ("lst", new[] { Allot(c.Obj, "1") })).Text("resultCode"));
        // The second call resends the project and adds the company as type "0", with the company's
        // id plus 50000 as OBJ_ID. The names expected below include the company's own name, so the
        // service must map the offset id back to that company.
        Assert.Equal("1", Soap.Call(S, "CreateALLOT", ("contract_id", contract), ("lst", new[] { Allot(c.Obj, "1"), Allot(c.Company + 50000, "0") })).Text("resultCode"));
        var list = Items(Soap.Call(S, "GetALLOTList", ("contract_id", contract)), "ALLOTEntity");
        // The project name and the company name are read from their own tables with union all. The
        // column is named after the first select, so both rows are read as OBJ_NAME.
        var names = Soap.Rows($"select obj_name from cost_obj where obj_id = {c.Obj} union all select company_name from bas_company where company_id = {c.Company}").Select(r => (string)r["OBJ_NAME"]);
        Assert.Equal(names.OrderBy(x => x), list.Select(e => e.Text("OBJ_NAME")).OrderBy(x => x));   // the second allocation replaced the first
        // RemoveALLOT is keyed by the contract id, sent as "id".
        Assert.Equal("1", Soap.Call(S, "RemoveALLOT", ("id", contract.ToString())).Text("resultCode"));
        // After removal the allocation list has no entries with fields.
        Assert.Empty(Items(Soap.Call(S, "GetALLOTList", ("contract_id", contract)), "ALLOTEntity"));
    }

    /// <summary>A variation over two contracts (the first line by a construction unit); returns (change id, detail glide_nos).</summary>
    static (int, int[]) NewChange(string n, int c1, int c2, string type = "1")
    {
        var c = Base.Value;
        // UpdateCHANGE2 saves the header and both detail lines in one call. Its resultData is not
        // read as an id. c1's line shares 300 and c2's line shares 200, which lets the lines be
        // ordered by share_fee later.
        Assert.Equal("1", Soap.Call(S, "UpdateCHANGE2", ("entity", F(("CONTRACT_CHANGE_ID", 0), ("CONTRACT_CHANGE_DISPLAY_ID", "BG-" + n), ("CONTRACT_CHANGE_NAME", "变更" + n),
            ("CONTRACT_CHANGE_TYPE", type), ("OBJ_ID", c.Obj), ("OPER_ID", c.User), ("K2_FLAG", "0"), ("CHANGE_RANGE", "范围" + n), ("PROFESSIONAL", "土建"), ("REMARK", "说明" + n))),
            ("list", new[] { ("CHANGE_DETAILEntity", (object)F(("GLIDE_NO", 0), ("CONTRACT_ID", c1), ("BULID_UNIT", "施工甲" + n), ("SHARE_FEE", 300), ("UNIT_TYPE", "施工单位"))),
                             ("CHANGE_DETAILEntity", (object)F(("GLIDE_NO", 0), ("CONTRACT_ID", c2), ("BULID_UNIT", "设计乙" + n), ("SHARE_FEE", 200), ("UNIT_TYPE", "设计单位"))) })).Text("resultCode"));
        // The id is looked up through the unique display id "BG-" + n, because the save call's
        // reply is not used for it.
        int id = Convert.ToInt32(Soap.Scalar($"select contract_change_id from contract_change where contract_change_display_id = 'BG-{n}'"));
        // Sorting by share_fee in descending order makes details[0] c1's 300 line and details[1]
        // c2's 200 line. Callers index the array on that basis.
        return (id, Soap.Rows($"select glide_no from contract_change_detail where contract_change_id = {id} order by share_fee desc").Select(r => (int)r["GLIDE_NO"]).ToArray());
    }

    /// <summary>
    /// Covers reading a variation and its lines, finding it by project and contract, the
    /// per-contract ledger sum, adding and editing detail lines, renaming the header, and removal.
    /// </summary>
    [Fact]
    public void J35_Manage_contract_variations_and_their_details()
    {
        var c = Base.Value; var n = U();
        int c1 = NewContract("C1" + n), c2 = NewContract("C2" + n);
        // Creates the variation with a construction-unit line of 300 on c1 and a design-unit line
        // of 200 on c2.
        var (id, details) = NewChange(n, c1, c2);
        Assert.Equal("变更" + n, Soap.Call(S, "GetCHANGEByID", ("contract_change_id", id)).Text("CONTRACT_CHANGE_NAME"));
        // The detail lines come back with each contract's display id joined in.
        var lines = Items(Soap.Call(S, "GetCHANGE_DETAILByCID", ("contract_change_id", id)), "CHANGE_DETAILEntity2");
        Assert.Equal(new[] { "HT-C1" + n, "HT-C2" + n }, lines.Select(e => e.Text("CONTRACT_DISPLAY_ID")).OrderBy(x => x));
        // Finds variations by project and contract; c1 takes part in exactly one.
        var byObj = Soap.Call(S, "GetCHANGEByOCID", ("obj_id", c.Obj), ("contract_id", c1));
        Assert.Equal("BG-" + n, Assert.Single(Items(byObj, "CHANGEEntity2")).Text("CONTRACT_CHANGE_DISPLAY_ID"));
        // CHANGE_DECLEAR_SUM_C for c1 is its 300 share alone, since c2's 200 belongs to another
        // contract.
        Assert.Equal("300", Soap.Call(S, "GetCHANGEByOID_TZ", ("contract_id", c1)).Text("CHANGE_DECLEAR_SUM_C"));
        // GLIDE_NO 0 adds a further line for c1 with a share of 100, which makes two lines on the
        // same variation for the same contract.
        Assert.Equal("1", Soap.Call(S, "UpdateCHANGE_DETAIL", ("entity", F(("GLIDE_NO", 0), ("CONTRACT_CHANGE_ID", id), ("CONTRACT_ID", c1), ("BULID_UNIT", "施工丁"), ("SHARE_FEE", 100)))).Text("resultCode"));   // a second line for the same contract
        // The variation still appears once for c1 even though c1 now has two lines in it.
        Assert.Single(Items(Soap.Call(S, "GetCHANGEByOCID", ("obj_id", c.Obj), ("contract_id", c1)), "CHANGEEntity2"));
        // The ledger now sums both of c1's lines, 300 + 100 = 400.
        Assert.Equal("400", Soap.Call(S, "GetCHANGEByOID_TZ", ("contract_id", c1)).Text("CHANGE_DECLEAR_SUM_C"));
        // Sending details[1], c2's line, rewrites its unit and raises its share from 200 to 250.
        Assert.Equal("1", Soap.Call(S, "UpdateCHANGE_DETAIL", ("entity", F(("GLIDE_NO", details[1]), ("CONTRACT_CHANGE_ID", id), ("CONTRACT_ID", c2), ("BULID_UNIT", "设计丙"), ("SHARE_FEE", 250)))).Text("resultCode"));
        Assert.Equal("250", Soap.Call(S, "GetCHANGE_DETAILByID", ("glide_no", details[1])).Text("SHARE_FEE"));
        // UpdateCHANGE with the existing id renames the header without touching its detail lines.
        Assert.Equal("1", Soap.Call(S, "UpdateCHANGE", ("entity", F(("CONTRACT_CHANGE_ID", id), ("CONTRACT_CHANGE_DISPLAY_ID", "BG-" + n), ("CONTRACT_CHANGE_NAME", "改" + n), ("OBJ_ID", c.Obj), ("OPER_ID", c.User), ("K2_FLAG", "0")))).Text("resultCode"));
        Assert.Equal("改" + n, Soap.Scalar($"select contract_change_name from contract_change where contract_change_id = {id}"));
        // Removes c2's line first, then the whole variation.
        Assert.Equal("1", Soap.Call(S, "RemoveCHANGE_DETAIL", ("glide_nos", details[1].ToString())).Text("resultCode"));
        Assert.Equal("1", Soap.Call(S, "RemoveCHANGE", ("contract_change_ids", id.ToString())).Text("resultCode"));
        // The header is soft-deleted, leaving delete_flag at 1.
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from contract_change where contract_change_id = {id}"));
    }

    /// <summary>
    /// Generates one contact letter per variation line, then edits one letter and checks that
    /// letter numbers are unique. It prints the letter to a PDF and checks the text, records a
    /// reply, and removes both letters together with their plan lines.
    /// </summary>
    [Fact]
    public void J36_Manage_contact_letters_print_them_to_PDF_and_record_replies()
    {
        var c = Base.Value; var n = U();
        int c1 = NewContract("L1" + n), c2 = NewContract("L2" + n);
        var (change, details) = NewChange(n, c1, c2);
        // GenerateContact takes one detail glide_no as strID. Calling it once per line yields one
        // letter per contract.
        foreach (var d in details) Assert.Equal("1", Soap.Call(S, "GenerateContact", ("strID", d.ToString())).Text("resultCode"));
        var letters = Items(Soap.Call(S, "GetCONTACT_FLOWByOCID", ("obj_id", c.Obj), ("contract_id", c1)), "CONTACT_FLOWEntity2");
        // c1 took part in one line, so exactly one letter is found for it.
        var letter = Assert.Single(letters);
        var jl = (string)Soap.Scalar($"select jl_unit from cost_obj where obj_id = {c.Obj}");   // the project's supervising unit is copied
        // The letter takes the line's unit as CHANGE_UNIT, the line's 300 share as ACCEPT_SUM, and
        // the variation's CHANGE_RANGE.
        Assert.Equal(("施工甲" + n, jl, "300", "范围" + n), (letter.Text("CHANGE_UNIT"), letter.Text("CC_UNIT"), letter.Text("ACCEPT_SUM"), letter.Text("CHANGE_RANGE")));
        // The letter's id is read from the listed entity for the edits below.
        int id = int.Parse(letter.Text("CONTACT_ID"));
        // Both detail lines are marked generate_flag 1 once their letters exist. ToString lets the
        // check work whatever type the column returns.
        Assert.Equal(new[] { "1", "1" }, Soap.Rows($"select generate_flag from contract_change_detail where contract_change_id = {change}").Select(r => r["GENERATE_FLAG"].ToString()));
        // edit: a letter number must be unique
        var edit = F(("CONTACT_ID", id), ("CONTACT_DISPLAY_ID", "LXH-" + n), ("CONTRACT_CHANGE_ID", change), ("OBJ_ID", c.Obj), ("CONTRACT_ID", c1), ("CHANGE_UNIT", "施工甲" + n),
            ("CC_UNIT", jl), ("ACCEPT_SUM", 320), ("SX_TYPE", "1"), ("CHANGE_RANGE", "范围" + n), ("OPER_ID", c.User), ("K2_FLAG", "0"), ("GH_FLAG", "0"), ("REMARK", "联系函" + n));
        // Saving an existing letter returns its own id in resultData.
        Assert.Equal(id.ToString(), Soap.Call(S, "UpdateCONTACT_FLOW", ("entity", edit)).Text("resultData"));
        // The id of c2's letter, which is used to try a clash.
        var other = Items(Soap.Call(S, "GetCONTACT_FLOWByOCID", ("obj_id", c.Obj), ("contract_id", c2)), "CONTACT_FLOWEntity2").Single().Text("CONTACT_ID");
        // The same fields are resent under the other letter's id, so a second letter would get the
        // number "LXH-" + n.
        var dup = Soap.Call(S, "UpdateCONTACT_FLOW", ("entity", edit.Select(f => f.Item1 == "CONTACT_ID" ? ("CONTACT_ID", (object)other) : f).ToArray()));
        // Code "0" with a message means the clash is refused, and the other letter keeps its own
        // number.
        Assert.Equal(("0", "该联系函号已经存在。"), (dup.Text("resultCode"), dup.Text("resultMsg")));
        // The first letter kept the edited number and the 320 sum. Two different getters are used,
        // one for each field.
        Assert.Equal(("LXH-" + n, "320"), (Soap.Call(S, "GetCONTACT_FLOWByID", ("contact_id", id)).Text("CONTACT_DISPLAY_ID"), Soap.Call(S, "GetCONTACT_FLOWByID2", ("contact_id", id)).Text("ACCEPT_SUM")));
        // print: the PDF (served from PdfFile/) holds the letter's fields
        var file = Soap.Call(S, "PrintContractFlow", ("contact_id", id)).Text("resultMsg");
        Assert.EndsWith(".pdf", file);
        var text = PdfText(file);
        // Each fixed heading and each value of the letter must appear in the extracted text:
        // range, number, contract, unit, supervising unit and variation number.
        foreach (var field in new[] { "业主联系函", "现场签证", "范围" + n, "LXH-" + n, "HT-L1" + n, "施工甲" + n, jl, "BG-" + n })
            Assert.Contains(field, text);
        // reply
        Assert.Equal("1", Soap.Call(S, "CreateCONTACT_RETURN", ("contact_id", id), ("oper_id", c.User)).Text("resultCode"));
        var ret = Soap.Call(S, "GetCONTACT_RETURNByID", ("contact_id", id));
        // The reply starts in its pending state, and OPER_ID is the user who created it.
        Assert.Equal(("待确认", c.User.ToString()), (ret.Text("RETURN_STATUS"), ret.Text("OPER_ID")));
        // Inserts one source-1 plan line for each of the two letters directly with SQL. unnest
        // turns the id array into rows, and returning hands back their glide_nos.
        var lines = Soap.Rows($"insert into contract_plan (glide_no, delete_flag, contract_id, source_flag) select nextval('s_contract_plan'), 0, x, 1 from unnest(array[{id}, {other}]) x returning glide_no");   // the letters' plan lines
        // Both letters are removed in one call with comma-separated ids.
        Assert.Equal("1", Soap.Call(S, "RemoveCONTACT_FLOW", ("contact_ids", $"{id},{other}")).Text("resultCode"));
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from contract_contact_flow where contact_id = {other}"));
        // The letters' plan lines are soft-deleted together with the letters. The order of rows
        // does not matter, since both are expected to be 1.
        Assert.Equal(new[] { 1m, 1m }, Soap.Rows($"select delete_flag from contract_plan where glide_no in ({string.Join(",", lines.Select(l => l["GLIDE_NO"]))})").Select(r => (decimal)r["DELETE_FLAG"]));
    }

    /// <summary>
    /// Downloads a printed PDF from the service's PdfFile folder into the temp directory, extracts
    /// its text with pdftotext, deletes the copy and returns the text. pdftotext must be on the
    /// PATH.
    /// </summary>
    static string PdfText(string file)
    {
        var path = Path.Combine(Path.GetTempPath(), file);
        // Blocks on .Result, because the download must finish before the file is written and read.
        using (var http = new HttpClient()) File.WriteAllBytes(path, http.GetByteArrayAsync(Soap.Base + "PdfFile/" + file).Result);
        // "-" as the output file makes pdftotext write the text to standard output, which is
        // redirected so it can be read here.
        var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", $"\"{path}\" -") { RedirectStandardOutput = true });
        // Reading all of standard output before waiting for the exit stops the child process from
        // blocking on a full pipe.
        var text = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        // The temp copy is deleted once the text has been read, so repeated runs do not leave PDFs
        // behind.
        File.Delete(path);
        return text;
    }

    /// <summary>
    /// An external signer of type "1" tied to a supplier. The phone and the optional openId are the
    /// two values that login lookups search by, and USER_ID 0 makes it a new signer.
    /// </summary>
    static (string, object)[] Signer(string name, int supply, string phone, string openId = null) =>
        F(("USER_ID", 0), ("USER_NAME", name), ("USER_TYPE", "1"), ("USER_SUPPLY_ID", supply), ("USER_PHONE", phone), ("USER_OPENID", openId), ("OPER_ID", Base.Value.User));

    /// <summary>
    /// Creates a supplier named "供应商" + n and returns its id.
    /// </summary>
    static int NewSupplier(string n) => Id(Soap.Call("BASService", "UpdateSUPPLY", ("entity", F(("SUPPLY_ID", 0), ("SUPPLY_NAME", "供应商" + n), ("OPER_ID", Base.Value.User)))));

    /// <summary>
    /// Covers saving a signer, editing it by id, importing a list that replaces all signers, and
    /// removing one signer.
    /// </summary>
    [Fact]
    public void J37_Maintain_external_contact_letter_signers()
    {
        var n = U(); int supply = NewSupplier(n);
        // SaveCONTACT_USER returns the new signer's id.
        int a = Id(Soap.Call(S, "SaveCONTACT_USER", ("entity", Signer("签A" + n, supply, "1" + n))));
        Assert.Equal("签A" + n, Soap.Call(S, "GetCONTACT_USERByID", ("user_id", a)).Text("USER_NAME"));
        // The same fields are resent with USER_ID swapped to a, so the call renames the existing
        // signer.
        Assert.Equal("1", Soap.Call(S, "SaveCONTACT_USER", ("entity", Signer("签A改" + n, supply, "1" + n).Select(f => f.Item1 == "USER_ID" ? ("USER_ID", (object)a) : f).ToArray())).Text("resultCode"));
        Assert.Equal("签A改" + n, Soap.Scalar($"select user_name from contract_contact_user where user_id = {a}"));
        // an import replaces the whole list
        var r = Soap.Call(S, "ImportCONTACT_USER", ("list", new[] { ("CONTACT_USEREntity", (object)Signer("签B" + n, supply, "2" + n)), ("CONTACT_USEREntity", (object)Signer("签C" + n, supply, "3" + n)) }));
        Assert.Equal(("1", "导入成功"), (r.Text("resultCode"), r.Text("resultMsg")));
        // GetCONTACT_USERLst takes no arguments and lists every signer. The names are collected so
        // that both the new and the replaced entries can be checked.
        var names = Items(Soap.Call(S, "GetCONTACT_USERLst"), "CONTACT_USEREntity").Select(e => e.Text("USER_NAME")).ToList();
        // The renamed signer A is gone after the import, which shows that the import dropped the
        // earlier list.
        Assert.Contains("签B" + n, names); Assert.Contains("签C" + n, names); Assert.DoesNotContain("签A改" + n, names);
        // Imported signers have no id in the reply, so B's id is looked up by name.
        int b = Convert.ToInt32(Soap.Scalar($"select user_id from contract_contact_user where user_name = '签B{n}'"));
        Assert.Equal("1", Soap.Call(S, "RemoveCONTACT_USER", ("user_id", b)).Text("resultCode"));
        // A removed signer reads back with no USER_NAME.
        Assert.Null(Soap.Call(S, "GetCONTACT_USERByID", ("user_id", b)).Text("USER_NAME"));
    }

    /// <summary>
    /// Covers signer logins for the phone, the rule that only approved letters appear there,
    /// signing with a picture, converting a signature to bytes and back, and listing a project's
    /// letters once one of them holds a picture.
    /// </summary>
    [Fact]
    public void J38_Mobile_sign_off_of_contact_letters()
    {
        var c = Base.Value; var n = U(); int supply = NewSupplier(n);
        // This signer can be found by phone ("4" + n) or by openid ("wx" + n).
        Id(Soap.Call(S, "SaveCONTACT_USER", ("entity", Signer("签D" + n, supply, "4" + n, "wx" + n))));
        // These replies are JSON text, so Value is searched for fields instead of reading XML
        // elements. Login type "1" searches by phone and includes the supplier's name.
        Assert.Contains("\"USER_SUPPLY_NAME\":\"供应商" + n + "\"", Soap.Call(S, "GetCONTACT_USER_LOGIN", ("user_type", "1"), ("login_id", "4" + n)).Value);
        // Login type "2" searches by openid.
        Assert.Contains("签D" + n, Soap.Call(S, "GetCONTACT_USER_LOGIN", ("user_type", "2"), ("login_id", "wx" + n)).Value);
        // Any other login type gets an empty reply.
        Assert.Equal("", Soap.Call(S, "GetCONTACT_USER_LOGIN", ("user_type", "3"), ("login_id", "4" + n)).Value);
        var (change, details) = NewChange(n, NewContract("H1" + n), NewContract("H2" + n));
        foreach (var d in details) Soap.Call(S, "GenerateContact", ("strID", d.ToString()));
        // Ordering by accept_sum descending makes ids[0] the H1 letter (300) and ids[1] the H2
        // letter (200).
        var ids = Soap.Rows($"select contact_id from contract_contact_flow where contract_change_id = {change} order by accept_sum desc").Select(r => (int)r["CONTACT_ID"]).ToArray();
        Assert.Equal("", Soap.Call(S, "GetCONTACT_ByID", ("contact_id", ids[0].ToString())).Value);   // only approved letters go to the phone
        // The letter is fetched in full so that it can be saved back with only two fields changed.
        var letter = Soap.Call(S, "GetCONTACT_FLOWByID", ("contact_id", ids[0]));
        // Every field of the fetched letter is copied as it is, except that K2_FLAG becomes "2" to
        // approve the letter and CONTACT_DISPLAY_ID is replaced with "LXH-" + n.
        var approved = letter.Descendants(Soap.Ns + "CONTACT_FLOWEntity").Single().Elements().Select(e => (e.Name.LocalName, (object)(e.Name.LocalName == "K2_FLAG" ? "2" : e.Value)))
            .Where(f => f.Item1 != "CONTACT_DISPLAY_ID").Append(("CONTACT_DISPLAY_ID", "LXH-" + n)).ToArray();
        Assert.Equal("1", Soap.Call(S, "UpdateCONTACT_FLOW", ("entity", approved)).Text("resultCode"));
        // signing with a picture (type 2) records the reading and opens a confirmation sheet
        var sign = Soap.Call(S, "DoCONTACT_FLOWByID", ("contact_id", ids[0].ToString()), ("dotime", "20261210"), ("img_src", "[\"data:image\\/png;base64,aGVsbG8=\"]"), ("type", "2")).Value;
        // The reply is JSON with code 1 rather than the usual resultCode element.
        Assert.Equal("{\"code\":1,\"msg\":\"SUCCESS\"}", sign);
        Assert.Equal("2", Soap.Scalar($"select isread from contract_contact_flow where contact_id = {ids[0]}"));
        // The confirmation sheet is found through the letter id, and its FINISH_DATE equals the
        // dotime sent.
        Assert.Equal("20261210", Soap.Scalar($"select finish_date from contract_confirm_flow where contract_contact_id = {ids[0]}"));
        // Now that the letter is approved and signed, the phone view returns it with its contract
        // and the stored picture.
        var json = Soap.Call(S, "GetCONTACT_ByID", ("contact_id", ids[0].ToString())).Value;
        Assert.Contains("\"CONTRACT_DISPLAY_ID\":\"HT-H1" + n + "\"", json);
        Assert.Contains("base64,aGVsbG8=", json);
        // The signed letter is also listed by the outside handler, with its id as SerchNo.
        Assert.Contains("\"SerchNo\":\"" + ids[0] + "\"", new HttpClient().GetStringAsync(Soap.Outside + "calls.ashx?system=K2").Result);
        // the signature picture as bytes and back
        Soap.Call(S, "DoBase64ToByte", ("contact_id", ids[1].ToString()), ("img_src", "c2lnbg=="));
        // Reading the bytes back gives the same base64 text, as a JSON string in quotes.
        Assert.Equal("\"c2lnbg==\"", Soap.Call(S, "DoByteToBase64", ("contact_id", ids[1].ToString())).Value);
        // the project's letter list still reads a letter that holds a signature picture
        var list = Soap.Call(S, "GetCONTACT_FLOWByOID", new (string, object)[] { ("obj_id", c.Obj), ("contract_change_id", "BG-" + n), ("user_id", c.User.ToString()) }
            .Concat(Filters("contact_display_id", "contract_display_id", "remark", "wf_state", "nature")).ToArray());
        Assert.Equal("1", list.Text("resultCode"));
        // Both letters must be listed. The ids are sorted as numbers on both sides so that the
        // service's order does not matter.
        Assert.Equal(ids.OrderBy(x => x).Select(x => x.ToString()), list.Descendants(Soap.Ns + "CONTACT_ID").Select(e => e.Value).OrderBy(x => int.Parse(x)));
    }

    /// <summary>A variation with its two contact letters (generated from its lines); returns (change id, letter ids by share, contract ids).</summary>
    static (int, int[], int[]) NewLetters(string n)
    {
        // Two contracts, F1 and F2, which the variation's two lines refer to.
        int c1 = NewContract("F1" + n), c2 = NewContract("F2" + n);
        var (change, details) = NewChange(n, c1, c2);
        // The replies are not checked here; the tests that call this helper check the letters
        // themselves.
        foreach (var d in details) Soap.Call(S, "GenerateContact", ("strID", d.ToString()));
        // As in NewChange, sorting by the 300 and 200 shares puts F1's letter first and F2's
        // letter second.
        var ids = Soap.Rows($"select contact_id from contract_contact_flow where contract_change_id = {change} order by accept_sum desc").Select(r => (int)r["CONTACT_ID"]).ToArray();
        return (change, ids, new[] { c1, c2 });
    }

    /// <summary>
    /// Gives each named filter an empty value, which the list calls treat as no filter.
    /// </summary>
    static (string, object)[] Filters(params string[] names) => names.Select(x => (x, (object)"")).ToArray();

    /// <summary>
    /// Covers creating and editing confirmation sheets on two letters, reading one with its joins,
    /// list, count and page, and creating and removing a summary confirmation and a sheet.
    /// </summary>
    [Fact]
    public void J39_Manage_variation_confirmation_sheets_and_summary_confirmations()
    {
        var c = Base.Value; var n = U();
        var (change, letters, _) = NewLetters(n);
        (string, object)[] Sheet(int id, int letter, string no, double sum) => F(("CONTRACT_CONFIRM_ID", id), ("CONTRACT_CHANGE_ID", change), ("CONTRACT_CONFIRM_DISPLAY_ID", no),
            ("CONTRACT_CONTACT_ID", letter), ("K2_FLAG", "0"), ("K2_SUM", sum), ("OBJ_ID", c.Obj), ("OPER_ID", c.User), ("FINISH_DATE", "20261201"));
        // One sheet per letter, with K2_SUM 150 on F1's letter and 80 on F2's letter.
        int q1 = Id(Soap.Call(S, "UpdateCONFIRM_FLOW", ("entity", Sheet(0, letters[0], "QR1-" + n, 150))));
        int q2 = Id(Soap.Call(S, "UpdateCONFIRM_FLOW", ("entity", Sheet(0, letters[1], "QR2-" + n, 80))));
        // Sending q2 turns the call into an update that raises the sum to 90.
        Assert.Equal("1", Soap.Call(S, "UpdateCONFIRM_FLOW", ("entity", Sheet(q2, letters[1], "QR2-" + n, 90))).Text("resultCode"));
        Assert.Equal("90", Soap.Call(S, "GetCONFIRM_FLOWByID", ("contract_confirm_id", q2)).Text("K2_SUM"));
        // This getter takes the project as well as the id and returns the variation's and the
        // contract's display ids.
        var one = Soap.Call(S, "GetCONFIRM_FLOWBy_ID", ("obj_id", c.Obj), ("contract_confirm_id", q1));
        Assert.Equal(("BG-" + n, "HT-F1" + n), (one.Text("CONTRACT_CHANGE_DISPLAY_ID"), one.Text("CONTRACT_DISPLAY_ID")));
        // The variation's display id narrows the list to this test's sheets. user_id goes last,
        // after the blank filters.
        var args = new (string, object)[] { ("obj_id", c.Obj), ("contract_change_display_id", "BG-" + n) }
            .Concat(Filters("contact_display_id", "partnerb_unit", "contract_display_id", "confrim_display_id", "wf_state")).Append(("user_id", c.User.ToString())).ToArray();
        Assert.Equal(new[] { "QR1-" + n, "QR2-" + n }, Soap.Call(S, "GetCONFIRM_FLOWByCID", args).Descendants(Soap.Ns + "CONTRACT_CONFIRM_DISPLAY_ID").Select(e => e.Value).OrderBy(x => x));
        Assert.Equal("2", Soap.Call(S, "GetCONFIRM_FLOWByCID_COUNT", args).Text("resultData"));
        // Page 2 with a page size of 1 must hold exactly one of the two sheets.
        Assert.Single(Items(Soap.Call(S, "GetCONFIRM_FLOWByCID_FY", args.Append(("pageIndex", (object)2)).Append(("pageSize", 1)).ToArray()), "CONFIRM_FLOWEntity2"));
        // summary confirmation
        var sum = F(("CONTRACT_CONFIRM_SUM_ID", 0), ("CONTRACT_CONFIRM_ID", q1), ("CONTRACT_CHANGE_ID", change), ("CONFIRM_DECLEAR_SUM", 120), ("K2_FLAG", "0"), ("OPER_ID", c.User));
        // The summary confirmation belongs to sheet q1 and variation change and declares 120.
        int s1 = Id(Soap.Call(S, "UpdateCONFIRM_SUM_FLOW", ("entity", sum)));
        Assert.Equal("120", Soap.Call(S, "GetCONFIRM_SUM_FLOWByID", ("contract_confirm_sum_id", s1)).Text("CONFIRM_DECLEAR_SUM"));
        // Both removals are drafts (K2_FLAG "0"), so both succeed.
        Assert.Equal("1", Soap.Call(S, "RemoveCONFIRM_SUM_FLOW", ("contract_confirm_sum_ids", s1.ToString())).Text("resultCode"));
        Assert.Equal("1", Soap.Call(S, "RemoveCONFIRM_FLOW", ("contract_confirm_ids", q2.ToString())).Text("resultCode"));
        // union all returns the summary's flag and the sheet's flag, and both must be 1.
        Assert.Equal(new[] { 1m, 1m }, Soap.Rows($"select delete_flag from contract_confirm_sum_flow where contract_confirm_sum_id = {s1} union all select delete_flag from contract_confirm_flow where contract_confirm_id = {q2}").Select(r => (decimal)r["DELETE_FLAG"]));
    }

    /// <summary>
    /// A confirmation sheet with K2_FLAG "1" and a summary confirmation with K2_FLAG "2" are both
    /// refused on removal and left in place.
    /// </summary>
    [Fact]
    public void Confirmation_sheets_in_workflow_can_not_be_removed()
    {
        var c = Base.Value; var n = U();
        var (change, letters, _) = NewLetters(n);
        // K2_FLAG "1" puts the sheet in workflow from the start.
        int q = Id(Soap.Call(S, "UpdateCONFIRM_FLOW", ("entity", F(("CONTRACT_CONFIRM_ID", 0), ("CONTRACT_CHANGE_ID", change), ("CONTRACT_CONTACT_ID", letters[0]), ("K2_FLAG", "1"), ("OBJ_ID", c.Obj), ("OPER_ID", c.User)))));
        // The summary confirmation is saved already approved, with K2_FLAG "2".
        int s = Id(Soap.Call(S, "UpdateCONFIRM_SUM_FLOW", ("entity", F(("CONTRACT_CONFIRM_SUM_ID", 0), ("CONTRACT_CONFIRM_ID", q), ("CONTRACT_CHANGE_ID", change), ("K2_FLAG", "2"), ("OPER_ID", c.User)))));
        // Refusals here are checked by message only.
        Assert.Equal("您无权删除该记录。", Soap.Call(S, "RemoveCONFIRM_FLOW", ("contract_confirm_ids", q.ToString())).Text("resultMsg"));
        Assert.Equal("您无权删除该记录。", Soap.Call(S, "RemoveCONFIRM_SUM_FLOW", ("contract_confirm_sum_ids", s.ToString())).Text("resultMsg"));
        // Both rows keep delete_flag 0 after the refused removals.
        Assert.Equal(new[] { 0m, 0m }, Soap.Rows($"select delete_flag from contract_confirm_flow where contract_confirm_id = {q} union all select delete_flag from contract_confirm_sum_flow where contract_confirm_sum_id = {s}").Select(r => (decimal)r["DELETE_FLAG"]));
    }

    /// <summary>
    /// Covers a draft settlement sheet and one in workflow on a confirmation sheet, with edits,
    /// joins, lists, per-contract reduction details, and removal rules that depend on the workflow
    /// flag.
    /// </summary>
    [Fact]
    public void J40_Manage_periodic_settlement_sheets_and_their_details()
    {
        var c = Base.Value; var n = U();
        var (change, letters, contracts) = NewLetters(n);
        // The confirmation sheet "QR-" + n that both settlement sheets refer to.
        int q = Id(Soap.Call(S, "UpdateCONFIRM_FLOW", ("entity", F(("CONTRACT_CONFIRM_ID", 0), ("CONTRACT_CHANGE_ID", change), ("CONTRACT_CONFIRM_DISPLAY_ID", "QR-" + n), ("CONTRACT_CONTACT_ID", letters[0]), ("K2_FLAG", "0"), ("OBJ_ID", c.Obj), ("OPER_ID", c.User)))));
        (string, object)[] Sheet(int id, string no, double fee, string k2 = "0") => F(("FEE_CONFIRM_ID", id), ("FEE_DISPLAY_ID", no), ("CONTRACT_CONFIRM_ID", q), ("DECLEAR_FEE", 500), ("CONFIRM_FEE", fee),
            ("K2_FLAG", k2), ("GH_FLAG", "0"), ("OPER_ID", c.User), ("OBJ_ID", c.Obj), ("CONTACT_ID", letters[0]), ("REMARK", "期结算" + n));
        // f1 is a draft of 450; f2 is created in workflow with K2_FLAG "1".
        int f1 = Id(Soap.Call(S, "UpdateFEE_CONFIRM_FLOW", ("entity", Sheet(0, "JS1-" + n, 450))));
        int f2 = Id(Soap.Call(S, "UpdateFEE_CONFIRM_FLOW", ("entity", Sheet(0, "JS2-" + n, 300, "1"))));
        // Resending f1's id raises its confirmed fee to 460.
        Assert.Equal("1", Soap.Call(S, "UpdateFEE_CONFIRM_FLOW", ("entity", Sheet(f1, "JS1-" + n, 460))).Text("resultCode"));
        Assert.Equal("460", Soap.Call(S, "GetFEE_CONFIRM_FLOWByID", ("fee_confirm_id", f1)).Text("CONFIRM_FEE"));
        // The second getter joins the contract's and the confirmation sheet's display ids.
        var two = Soap.Call(S, "GetFEE_CONFIRM_FLOWByID2", ("fee_confirm_id", f1));
        Assert.Equal(("HT-F1" + n, "QR-" + n), (two.Text("CONTRACT_DISPLAY_ID"), two.Text("CONTRACT_CONFIRM_DISPLAY_ID")));
        var args = new (string, object)[] { ("obj_id", c.Obj), ("contract_change_display_id", "BG-" + n) }
            .Concat(Filters("contract_confirm_display_id", "contact_display_id", "change_unit", "contract_display_id", "fee_display_id", "wf_state")).Append(("user_id", c.User.ToString())).ToArray();
        // Both settlement numbers come back under the variation's display id.
        Assert.Equal(new[] { "JS1-" + n, "JS2-" + n }, Soap.Call(S, "GetFEE_CONFIRM_FLOWByCID", args).Descendants(Soap.Ns + "FEE_DISPLAY_ID").Select(e => e.Value).OrderBy(x => x));
        Assert.Equal("2", Soap.Call(S, "GetFEE_CONFIRM_FLOWByCID_COUNT", args).Text("resultData"));
        // details: reductions per contract
        (string, object) Detail(int contract, double cut) => ("FEE_CONFIRM_DETAILEntity", F(("GLIDE_NO", 0), ("FEE_CONFIRM_ID", f1), ("BUILD_UNIT", "单位" + cut), ("CONTRACT_ID", contract), ("CUT_FEE", cut)));
        // One call saves two reduction lines on f1, cutting 30 from F1 and 20 from F2.
        Assert.Equal("1", Soap.Call(S, "UpdateFEE_CONFIRM_DETAIL", ("list", new[] { Detail(contracts[0], 30), Detail(contracts[1], 20) })).Text("resultCode"));
        var details = Items(Soap.Call(S, "GetAllFEE_CONFIRM_DETAILListByFCID", ("fee_confirm_id", f1)), "FEE_CONFIRM_DETAILEntity2");
        Assert.Equal(new[] { "HT-F1" + n, "HT-F2" + n }, details.Select(e => e.Text("CONTRACT_DISPLAY_ID")).OrderBy(x => x));
        // Picks the 20 line by its CUT_FEE, so the service's order does not matter.
        int g = int.Parse(details.First(e => e.Text("CUT_FEE") == "20").Text("GLIDE_NO"));
        Assert.Equal("20", Soap.Call(S, "GetFEE_CONFIRM_DETAILByID", ("glide_no", g)).Text("CUT_FEE"));
        // Removes only the 20 line, leaving the 30 line on f1.
        Assert.Equal("1", Soap.Call(S, "RemoveFEE_CONFIRM_DETAIL", ("glide_nos", g.ToString())).Text("resultCode"));
        Assert.Single(Items(Soap.Call(S, "GetAllFEE_CONFIRM_DETAILListByFCID", ("fee_confirm_id", f1)), "FEE_CONFIRM_DETAILEntity2"));
        // a sheet in workflow stays; a draft goes
        Assert.Equal("您无权删除该记录。", Soap.Call(S, "RemoveFEE_CONFIRM_FLOW", ("fee_confirm_ids", $"{f1},{f2}")).Text("resultMsg"));
        // f1 on its own is a draft and is removed.
        Assert.Equal("1", Soap.Call(S, "RemoveFEE_CONFIRM_FLOW", ("fee_confirm_ids", f1.ToString())).Text("resultCode"));
        // Ordered by id, f1 (created first) is deleted and f2 is kept.
        Assert.Equal(new[] { 1m, 0m }, Soap.Rows($"select delete_flag from contract_fee_confirm_flow where fee_confirm_id in ({f1},{f2}) order by fee_confirm_id").Select(r => (decimal)r["DELETE_FLAG"]));
    }

    /// <summary>
    /// Covers price-check fee approvals: creating them, the unique-number rule on update, list,
    /// count and page, and how removal changes the count.
    /// </summary>
    [Fact]
    public void J41_Manage_price_check_fee_approvals()
    {
        var c = Base.Value; var n = U();
        var (change, letters, contracts) = NewLetters(n);
        (string, object)[] Appr(int id, string no, double fee) => F(("FEE_APPROVAL_ID", id), ("FEE_APPR_DISPLAY_ID", no), ("CONTRACT_ID", contracts[0]), ("CONTRACT_CHANGE_ID", change),
            ("OBJ_ID", c.Obj), ("CONTACT_ID", letters[0]), ("REVIEW_PRICE_TYPE", "0"), ("DECLEAR_FEE", 100), ("CONFIRM_FEE", fee), ("OPER_ID", c.User), ("K2_FLAG", "0"), ("GH_FLAG", "0"), ("REMARK", "核价" + n));
        // Two approvals on F1's contract and letter, confirming 90 and 80 against a declared fee
        // of 100.
        int a1 = Id(Soap.Call(S, "UpdateFEE_APPROVAL_FLOW", ("entity", Appr(0, "HJ1-" + n, 90))));
        int a2 = Id(Soap.Call(S, "UpdateFEE_APPROVAL_FLOW", ("entity", Appr(0, "HJ2-" + n, 80))));
        // Giving a2 the number already used by a1 is refused with code "0".
        var dup = Soap.Call(S, "UpdateFEE_APPROVAL_FLOW", ("entity", Appr(a2, "HJ1-" + n, 80)));
        Assert.Equal(("0", "该核价费用单号已经存在。"), (dup.Text("resultCode"), dup.Text("resultMsg")));
        // a2 keeps its own number, so the update goes through and sets 85.
        Assert.Equal("1", Soap.Call(S, "UpdateFEE_APPROVAL_FLOW", ("entity", Appr(a2, "HJ2-" + n, 85))).Text("resultCode"));
        Assert.Equal("85", Soap.Call(S, "GetFEE_APPROVAL_FLOWByID", ("fee_approval_id", a2)).Text("CONFIRM_FEE"));
        // fee_appr_display_id is just the suffix n. Both "HJ1-" + n and "HJ2-" + n are expected
        // back, so the filter matches part of the number.
        var args = new (string, object)[] { ("obj_id", c.Obj), ("fee_appr_display_id", n) }.Concat(Filters("contract_display_id", "remark", "wf_state")).Append(("user_id", c.User.ToString())).ToArray();
        Assert.Equal(new[] { "HJ1-" + n, "HJ2-" + n }, Soap.Call(S, "GetFEE_APPROVAL_FLOWByOID", args).Descendants(Soap.Ns + "FEE_APPR_DISPLAY_ID").Select(e => e.Value).OrderBy(x => x));
        Assert.Equal("2", Soap.Call(S, "GetFEE_APPROVAL_FLOWByOID_COUNT", args).Text("resultData"));
        // Page 2 with a page size of 1 returns one of the two approvals.
        Assert.Single(Items(Soap.Call(S, "GetFEE_APPROVAL_FLOWByOID_FY", args.Concat(new (string, object)[] { ("pageIndex", 2), ("pageSize", 1) }).ToArray()), "FEE_APPROVAL_FLOWEntity"));
        Assert.Equal("1", Soap.Call(S, "RemoveFEE_APPROVAL_FLOW", ("fee_approval_ids", a1.ToString())).Text("resultCode"));
        // Once a1 is removed, the count under the same filters drops from 2 to 1.
        Assert.Equal("1", Soap.Call(S, "GetFEE_APPROVAL_FLOWByOID_COUNT", args).Text("resultData"));
    }

    /// <summary>
    /// Covers material-addition site visas: creating two on F1's letter, editing one, reading the
    /// ledger and the paged list, and removing one.
    /// </summary>
    [Fact]
    public void J42_Manage_material_addition_site_visas()
    {
        var c = Base.Value; var n = U();
        // Only F1's letter is used; the variation id and the contracts are discarded.
        var (_, letters, _) = NewLetters(n);
        (string, object)[] Visa(int id, string no, double fee) => F(("FEE_CONFIRM_ID", id), ("FEE_DISPLAY_ID", no), ("OBJ_ID", c.Obj), ("CONTRACT_CONTACT_ID", letters[0]), ("PROFESSIONAL", "安装"),
            ("FINISH_DATE", "20261201"), ("DECLEAR_FEE", 80), ("CONFIRM_FEE", fee), ("K2_FLAG", "0"), ("DELETE_FLAG", "0"), ("OPER_ID", c.User));
        // The save's resultData is not read as an id, so the second visa is found by its number
        // below.
        Assert.Equal("1", Soap.Call(S, "UpdateCONTRACT_SXFYQR", ("entity", Visa(0, "QZ1-" + n, 70))).Text("resultCode"));
        Assert.Equal("1", Soap.Call(S, "UpdateCONTRACT_SXFYQR", ("entity", Visa(0, "QZ2-" + n, 60))).Text("resultCode"));
        int v2 = Convert.ToInt32(Soap.Scalar($"select fee_confirm_id from contract_sxfyqr where fee_display_id = 'QZ2-{n}'"));
        // Resending v2 changes its confirmed fee from 60 to 65.
        Assert.Equal("1", Soap.Call(S, "UpdateCONTRACT_SXFYQR", ("entity", Visa(v2, "QZ2-" + n, 65))).Text("resultCode"));
        // The ledger is filtered by F1's contract display id, which both visas reach through F1's
        // letter.
        var args = new (string, object)[] { ("obj_id", c.Obj), ("contract_display_id", "HT-F1" + n) }.Concat(Filters("contract_change_display_id", "contact_display_id", "change_unit")).ToArray();
        var ledger = Items(Soap.Call(S, "GetCONTRACT_SXFYQR_TZLst", args), "CONTRACT_SXFYQREntity");
        Assert.Equal(new[] { "65", "70" }, ledger.Select(e => e.Text("CONFIRM_FEE")).OrderBy(x => x));
        // The ledger rows carry the variation's display id, reached through the letter.
        Assert.Equal("BG-" + n, ledger[0].Text("CONTRACT_CHANGE_DISPLAY_ID"));
        // The paged list and its count take three more blank filters and the user on top of the
        // ledger's arguments.
        var paged = args.Concat(Filters("wf_state", "date_begin", "date_end")).Append(("user_id", c.User.ToString())).ToArray();
        Assert.Equal("2", Soap.Call(S, "GetCONTRACT_SXFYQR_COUNT", paged).Text("resultData"));
        Assert.Single(Items(Soap.Call(S, "GetCONTRACT_SXFYQRLst", paged.Concat(new (string, object)[] { ("pageIndex", 1), ("pageSize", 1) }).ToArray()), "CONTRACT_SXFYQREntity"));
        // RemoveCONTRACT_SXFYQR takes a single id, sent as fee_confirm_id.
        Assert.Equal("1", Soap.Call(S, "RemoveCONTRACT_SXFYQR", ("fee_confirm_id", v2.ToString())).Text("resultCode"));
        Assert.Equal("1", Soap.Call(S, "GetCONTRACT_SXFYQR_COUNT", paged).Text("resultData"));
    }

    /// <summary>
    /// Covers a settlement with its contract lines, reads, list, count and pages, the total by
    /// contract, its own contract and plan lines, and removal of the settlement together with its
    /// lines.
    /// </summary>
    [Fact]
    public void J43_Manage_contract_settlements_and_their_details()
    {
        var c = Base.Value; var n = U();
        // The second contract is marked as not main but is not linked to the first; the settlement
        // itself pairs them.
        int main = NewContract("J1" + n), sub = NewContract("J2" + n, ("ISMAIN", "0"), ("MAIN_CONTRACT_ID", 0));
        (string, object) Cd(int contract, string isMain, double sum) => ("SETTLEMENT_CDETAILEntity", F(("CONTRACT_ID", contract), ("IS_MAIN", isMain), ("CONTRACT_SUM", sum), ("AUTHORIZE_SUM", sum - 50), ("SEND_SUM", 10), ("OPER_ID", c.User)));
        // list1 holds the contract lines and list2 the plan lines. Each contract line's
        // AUTHORIZE_SUM is its sum minus 50, which gives 950 for the main contract and 250 for the
        // other.
        Assert.Equal("1", Soap.Call(S, "UpdateSETTLEMENT", ("entity", F(("SETTLEMENT_ID", 0), ("SETTLEMENT_DISPLAY_ID", "JSD-" + n), ("OBJ_ID", c.Obj), ("COMPANY_ID", c.Company), ("CONTRACT_ID", main),
            ("K2_FLAG", "0"), ("OPER_ID", c.User), ("CONTRACT_SUM", 1000), ("AUTHORIZE_SUM", 950), ("HTJS_TYPE", "1"))), ("list1", new[] { Cd(main, "1", 1000), Cd(sub, "0", 300) }), ("list2", None)).Text("resultCode"));
        // The settlement's id is looked up by its display id.
        int id = Convert.ToInt32(Soap.Scalar($"select settlement_id from contract_settlement where settlement_display_id = 'JSD-{n}'"));
        Assert.Equal("950", Soap.Call(S, "GetSETTLEMENTByID", ("settlement_id", id)).Text("AUTHORIZE_SUM"));
        var cds = Items(Soap.Call(S, "GetSettlementCdetailBySettlementId", ("settlement_id", id.ToString())), "SETTLEMENT_CDETAILEntity2");
        // The two contract lines' authorized sums, sorted as strings: "250" before "950".
        Assert.Equal(new[] { "250", "950" }, cds.Select(e => e.Text("AUTHORIZE_SUM")).OrderBy(x => x));
        var args = new (string, object)[] { ("settlement_display_id", "JSD-" + n), ("contract_display_id", ""), ("obj_id", c.Obj.ToString()) };
        // The settlement found by its number shows the main contract's display id and its 950
        // authorized sum.
        var found = Assert.Single(Items(Soap.Call(S, "GetSETTLEMENTBySCID", args), "SETTLEMENTEntity1"));
        Assert.Equal(("HT-J1" + n, "950"), (found.Text("CONTRACT_DISPLAY_ID"), found.Text("AUTHORIZE_SUM")));
        Assert.Equal("1", Soap.Call(S, "GetSETTLEMENTBySCID_COUNT", args).Text("resultData"));
        Assert.Single(Items(Soap.Call(S, "GetSETTLEMENTBySCID_FY", args.Concat(new (string, object)[] { ("pageIndex", 1), ("pageSize", 10) }).ToArray()), "SETTLEMENTEntity1"));
        // With only one match, page 2 with a page size of 1 is empty.
        Assert.Empty(Items(Soap.Call(S, "GetSETTLEMENTBySCID_FY", args.Concat(new (string, object)[] { ("pageIndex", 2), ("pageSize", 1) }).ToArray()), "SETTLEMENTEntity1"));
        // GetTotalSumByCID looks up by contract display id and shows the main contract's sum of
        // 1000.
        var total = Soap.Call(S, "GetTotalSumByCID", ("contract_display_id", "HT-J1" + n));
        Assert.Equal("1000", total.Text("CONTRACT_SUM"));
        // a contract line and a plan line of their own
        int cd = Id(Soap.Call(S, "UpdateSETTLEMENT_CDETAIL", ("entity", F(("CONTRACTDETAIL_ID", 0), ("SETTLEMENT_ID", id), ("CONTRACT_ID", sub), ("SEND_SUM", 5), ("OPER_ID", c.User)))));
        Assert.Equal("5", Soap.Call(S, "GetSETTLEMENT_CDETAILByID", ("contractdetail_id", cd)).Text("SEND_SUM"));
        Assert.Equal("1", Soap.Call(S, "RemoveSETTLEMENT_CDETAIL", ("contractdetail_ids", cd.ToString())).Text("resultCode"));
        // Once the extra line is removed, the two lines saved with the settlement remain.
        Assert.Equal(2, Items(Soap.Call(S, "GetAllSETTLEMENT_CDETAILList", ("settlement_id", id.ToString())), "SETTLEMENT_CDETAILEntity").Count);
        // A plan line saved on its own against plan id 1, giving back 10 of 100.
        int pd = Id(Soap.Call(S, "UpdateSETTLEMENT_PLANDETAIL", ("entity", F(("PLANDETAIL_ID", 0), ("SETTLEMENT_ID", id), ("CONTRACT_ID", main), ("PLAN_ID", 1), ("BEFORE_SUM", 100), ("BACK_SUM", 10), ("OPER_ID", c.User)))));
        Assert.Equal("10", Soap.Call(S, "GetSETTLEMENT_PLANDETAILByID", ("plandetail_id", pd)).Text("BACK_SUM"));
        // This plan line is the settlement's only one, because the settlement was saved with no
        // plan lines.
        Assert.Equal(pd.ToString(), Assert.Single(Items(Soap.Call(S, "GetAllSETTLEMENT_PLANDETAILList", ("settlement_id", id.ToString())), "SETTLEMENT_PLANDETAILEntity")).Text("PLANDETAIL_ID"));
        // removing the settlement removes its lines
        Assert.Equal("1", Soap.Call(S, "RemoveSETTLEMENT", ("settlement_ids", id.ToString())).Text("resultCode"));
        // No live contract lines remain after the settlement is removed.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from contract_settlement_cdetail where settlement_id = {id} and delete_flag = 0"));
        // The settlement and its plan line are both soft-deleted.
        Assert.Equal(new[] { 1m, 1m }, Soap.Rows($"select delete_flag from contract_settlement where settlement_id = {id} union all select delete_flag from contract_settlement_plandetail where plandetail_id = {pd}").Select(r => (decimal)r["DELETE_FLAG"]));
    }

    /// <summary>
    /// Supplier B gets a SAP id and signs two contracts, one approved and one not, and receives an
    /// approved letter and a draft letter. Lookups by SAP id or by supplier id return only the
    /// approved records.
    /// </summary>
    [Fact]
    public void Suppliers_see_their_approved_contracts_and_contact_letters_without_a_header()
    {
        var c = Base.Value; var n = U();
        // Two suppliers, one used as party A and one as party B.
        int a = NewSupplier("A" + n), b = NewSupplier("B" + n);
        // Gives supplier B the SAP id "SAP" + n, which the contract lookup below searches by.
        Assert.Equal("1", Soap.Call("BASService", "UpdateSUPPLY", ("entity", F(("SUPPLY_ID", b), ("SUPPLY_NAME", "供应商B" + n), ("SUPPLY_SAP_ID", "SAP" + n), ("OPER_ID", c.User)))).Text("resultCode"));
        // Party fields take the form "id|name". Both contracts share these parties.
        var parties = new (string, object)[] { ("PARTNERA_UNIT", a + "|供应商A" + n), ("PARTNERB_UNIT", b + "|供应商B" + n), ("PARTNERB_PERSON", "联系人" + n) };
        // K2_FLAG "2" marks this contract as approved.
        int approved = NewContract("Z1" + n, parties.Append(("K2_FLAG", "2")).ToArray());
        NewContract("Z2" + n, parties);   // not approved yet
        Assert.Equal("联系人" + n, Soap.Scalar($"select supply_person from bas_supply where supply_id = {b}"));   // the contract keeps party B's contact
        // The call carries a header with arbitrary values. The reply is JSON text, so its Value is
        // searched.
        var json = Soap.Call(S, "GetAllINFOListByPARTNERB_UNIT", Soap.Header("x", "y"), ("supper_sap_id", "SAP" + n)).Value;
        Assert.Contains("\"CONTRACT_DISPLAY_ID\":\"HT-Z1" + n + "\"", json);
        Assert.DoesNotContain("HT-Z2" + n, json);
        // An unknown SAP id gets an empty reply.
        Assert.Equal("", Soap.Call(S, "GetAllINFOListByPARTNERB_UNIT", ("supper_sap_id", "none" + n)).Value);
        (string, object)[] Letter(string k2, string remark) => F(("CONTACT_ID", 0), ("CONTACT_DISPLAY_ID", remark), ("OBJ_ID", c.Obj), ("CONTRACT_ID", approved),
            ("CHANGE_UNIT", b + "|供应商B" + n), ("K2_FLAG", k2), ("GH_FLAG", "0"), ("OPER_ID", c.User), ("REMARK", remark));
        // A letter on the approved contract whose CHANGE_UNIT is supplier B, saved with K2_FLAG
        // "2".
        Id(Soap.Call(S, "UpdateCONTACT_FLOW", ("entity", Letter("2", "LA" + n))));
        // The same letter as a draft (K2_FLAG "0"), told apart by its remark.
        Id(Soap.Call(S, "UpdateCONTACT_FLOW", ("entity", Letter("0", "LB" + n))));
        // Letters are looked up by supplier id, sent as unit_id, and come back as JSON.
        var letters = Soap.Call(S, "GetCONTACT_LISTBySUPPLYID", Soap.Header("x", "y"), ("unit_id", b.ToString())).Value;
        Assert.Contains("\"REMARK\":\"LA" + n + "\"", letters);
        Assert.DoesNotContain("LB" + n, letters);
    }

    /// <summary>
    /// A header with a wrong value is refused with -1 and a message both for a save and for a read.
    /// </summary>
    [Fact]
    public void CONTRACTService_refuses_a_wrong_header()
    {
        // A valid contract entity is sent, so only the header can cause the refusal.
        var r = Soap.Call(S, "UpdateINFO", Soap.Header("costsys", "wrong"), ("infoEntity", Contract("X" + U())), ("pay_planList", None), ("yzlxh_lst", None));
        Assert.Equal(("-1", "非法访问！(请更新系统)"), (r.Text("resultCode"), r.Text("resultMsg")));
        Assert.Equal("-1", Soap.Call(S, "GetCONTACT_FLOWByID", Soap.Header("costsys", "wrong"), ("contact_id", 1)).Text("resultCode"));
    }

    /// <summary>
    /// Plan lines saved against a planning account replace the contract's earlier source-0 lines,
    /// and they read back with the account's display name and planned sum.
    /// </summary>
    [Fact]
    public void J33_Contract_plan_lines_against_planning_accounts_replace_the_old_ones()
    {
        var c = Base.Value; var n = U();
        // A new standard account; its display id and name make up the plan name checked below.
        int account = Id(Soap.Call("BASService", "UpdateCOST_ACCOUNT", ("entity", F(("ACCOUNT_ID", 0), ("ACCOUNT_DISPLAY_ID", "K" + n), ("ACCOUNT_NAME", "科目" + n), ("ACCOUNT_PAR_ID", 0), ("OPER_ID", c.User)))));
        // A contract-planning account on that account and on the shared project, with a PLAN_SUM
        // of 500.
        int pa = Id(Soap.Call("PROService", "UpdateCONTRACT_PLAN_ACCOUNT", ("entity", F(("ID", 0), ("PCP_ID", 0), ("ACCOUNT_ID", account), ("OBJ_ID", c.Obj), ("OPER_ID", c.User), ("PLAN_SUM", 500)))));
        int contract = NewContract("HP" + n);
        (string, object) Line(double sum) => ("NEW_PLANEntity", F(("GLIDE_NO", "0"), ("PLAN_DETAIL_ID", pa.ToString()), ("PAR_ID", "0"), ("PLAN_TYPE", "hy"), ("CURR_PLAN_SUM", sum),
            ("EXCEPT_SUM", 0), ("OPER_ID", c.User.ToString()), ("SOURCE_FLAG", "0"), ("CONTRACT_ID", contract.ToString()), ("FT_Lst", None)));
        // The first save sends two lines, of 120 and 80.
        Assert.Equal("1", Soap.Call(S, "UpdateHTPLAN", ("contract_id", contract.ToString()), ("list", new[] { Line(120), Line(80) }), ("obj_id", c.Obj)).Text("resultCode"));
        // The second save sends a single line of 150 for the same contract.
        Assert.Equal("1", Soap.Call(S, "UpdateHTPLAN", ("contract_id", contract.ToString()), ("list", new[] { Line(150) }), ("obj_id", c.Obj)).Text("resultCode"));
        var lines = Items(Soap.Call(S, "GetHTPLANByCID", ("contract_id", contract), ("source_flag", "0"), ("obj_id", c.Obj)), "PLANEntity3");
        var line = Assert.Single(lines);
        // PLAN_NAME is the account's display id, a space and its name, and PLAN_SUM is the 500
        // planned on the planning account.
        Assert.Equal(("150", "K" + n + " 科目" + n, "500"), (line.Text("CURR_PLAN_SUM"), line.Text("PLAN_NAME"), line.Text("PLAN_SUM")));
        Assert.Equal("150", Soap.Call(S, "GetPLANByCID", ("contract_id", contract), ("source_flag", "0"), ("obj_id", c.Obj)).Text("CURR_PLAN_SUM"));
        // This count has no delete_flag filter, so a result of 1 shows that the earlier two lines
        // were removed from the table and not just flagged.
        Assert.Equal(1L, Soap.Scalar($"select count(*) from contract_plan where contract_id = {contract} and source_flag = '0'"));
    }

    /// <summary>An approved project with one property-type account (imported with its target cost) over a new standard account,
    /// and a contract-planning account on it; returns (project, standard account, property-type account, planning account).</summary>
    static (int, int, int, int) YtProject(string n)
    {
        // The project is created already approved, with K2_FLAG "2".
        var c = Base.Value;
        int obj = Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", F(("OBJ_ID", 0), ("OBJ_NAME", "OA项目" + n), ("COMPANY_ID", c.Company), ("OPER_ID", c.User), ("K2_FLAG", "2")))));
        int account = Id(Soap.Call("BASService", "UpdateCOST_ACCOUNT", ("entity", F(("ACCOUNT_ID", 0), ("ACCOUNT_DISPLAY_ID", "OA" + n), ("ACCOUNT_NAME", "科目" + n), ("ACCOUNT_PAR_ID", 0), ("OPER_ID", c.User)))));
        // One property-type account of 1000, tied to the new standard account and project.
        var yt = F(("DELETE_FLAG", "0"), ("YT_DISPLAY_ID", "YT" + n), ("YT_NAME", "住宅"), ("ACCOUNT_ID", account), ("OBJ_ID", obj), ("OPER_ID", c.User), ("COST_SUM", 1000));
        // Imports the target cost as one detail, matched by the standard account's display id and
        // holding the property-type account. Success is shown by the message text, not by
        // resultCode.
        Assert.Equal("导入成功", Soap.Call("PROService", "ImportCOST_TARGET_YT", ("entity", F(("OBJ_ID", obj), ("VERSION_TYPE", "1"), ("OPER_ID", c.User),
            ("list", new[] { ("TARGET_DETAIL", (object)F(("ACCOUNT_DISPLAY_ID", "OA" + n), ("COST_SUM", 1000), ("YT_ACCOUNTLst", new[] { ("YT_ACCOUNTEntity", (object)yt) }))) })))).Text("resultMsg"));
        // The new project has exactly one live property-type account, so its yt_id can be read
        // with Scalar.
        int ytId = Convert.ToInt32(Soap.Scalar($"select yt_id from bas_yt_account where obj_id = {obj} and delete_flag = 0"));
        // The planning account is set on the property-type account's id instead of on the standard
        // account.
        int pa = Id(Soap.Call("PROService", "UpdateCONTRACT_PLAN_ACCOUNT", ("entity", F(("ID", 0), ("PCP_ID", 0), ("ACCOUNT_ID", ytId), ("OBJ_ID", obj), ("OPER_ID", c.User)))));
        return (obj, account, ytId, pa);
    }

    /// <summary>
    /// A contract and a letter share one number, and each gets its own plan line on the same
    /// planning account. The OA lists are then read by the property-type account or by the standard
    /// account.
    /// </summary>
    [Fact]
    public void J31_Provide_contract_lists_to_OA_by_account()
    {
        var c = Base.Value; var n = U();
        var (obj, account, ytId, pa) = YtProject(n);
        // Moves both sequences to the larger of their next values, so the next contract and the
        // next letter get the same number. For example, if the next values are 40 and 55, both
        // sequences are set to 55 and each then hands out 56.
        Soap.Scalar("select setval('s_contract_contact_flow', setval('s_contract_info', greatest(nextval('s_contract_info'), nextval('s_contract_contact_flow'))))");
        // The contract is placed on the property-type project instead of the shared one.
        int contract = NewContract("OA" + n, ("OBJ_ID", obj));
        int letter = Id(Soap.Call(S, "UpdateCONTACT_FLOW", ("entity", F(("CONTACT_ID", 0), ("CONTACT_DISPLAY_ID", "OAL" + n), ("OBJ_ID", obj), ("CONTRACT_ID", contract), ("K2_FLAG", "0"), ("GH_FLAG", "0"), ("OPER_ID", c.User)))));
        Assert.Equal(contract, letter);   // a contract and a letter with the same number keep their own plan lines
        // Saves one plan line on the planning account for a given id and source flag, and asserts
        // that the save succeeds.
        void Plan(int id, string source, double sum) => Assert.Equal("1", Soap.Call(S, "UpdateHTPLAN", ("contract_id", id.ToString()), ("obj_id", obj), ("list", new[] { ("NEW_PLANEntity", (object)F(("GLIDE_NO", "0"),
            ("PLAN_DETAIL_ID", pa.ToString()), ("PAR_ID", "0"), ("PLAN_TYPE", "hy"), ("CURR_PLAN_SUM", sum), ("EXCEPT_SUM", 0), ("OPER_ID", c.User.ToString()), ("SOURCE_FLAG", source), ("CONTRACT_ID", id.ToString()), ("FT_Lst", None))) })).Text("resultCode"));
        // The contract's line (source "0", 120) and the letter's line (source "1", 30) use the
        // same id.
        Plan(contract, "0", 120); Plan(letter, "1", 30);
        foreach (var isYT in new[] { true, false })   // the account itself, or the leaves under a standard account
        {
            // In both cases exactly one row is expected, carrying 120. The letter's 30 line under
            // the same id is not mixed into the contract's row.
            var row = Assert.Single(Items(Soap.Call(S, "GetAllINFOListByOAID", ("obj_id", obj), ("account_id", isYT ? ytId : account), ("no_contract_flag", "0"), ("IsYT", isYT)), "INFOEntity5"));
            Assert.Equal(("HT-OA" + n, "120"), (row.Text("CONTRACT_DISPLAY_ID"), row.Text("CURR_PLAN_SUM")));
        }
        // The second OA list returns the letter and not the contract.
        var letters = Items(Soap.Call(S, "GetAllINFOListByOAID2", ("obj_id", obj), ("account_id", ytId), ("isYT", true)), "INFOEntity6");
        Assert.Equal("OAL" + n, Assert.Single(letters).Text("CONTACT_DISPLAY_ID"));
        // The three remaining OA lists are only checked for a successful reply.
        foreach (var m in new[] { "GetAllINFOListByOAID3", "GetAllINFOListByOAID4", "GetAllINFOListByOAID5" })
            Assert.Equal("1", Soap.Call(S, m, ("obj_id", obj), ("account_id", ytId), ("isYT", true)).Text("resultCode"));
    }

    /// <summary>
    /// Replanning by type replaces the contract's line. It moves the expected sum out of the
    /// planning account and the cost plan and records it as an expected-cost entry, and resending
    /// the same line replaces the earlier expected sum.
    /// </summary>
    [Fact]
    public void J33_Replanning_by_type_moves_the_expected_sum_out_of_the_plans()
    {
        var c = Base.Value; var n = U();
        var (obj, _, ytId, pa) = YtProject(n);
        Assert.Equal("1", Soap.Call("PROService", "UpdateCOST_PLANByID_new", ("obj_id", obj), ("oper_id", c.User)).Text("resultCode"));   // the project's cost plan per property type
        int contract = NewContract("RT" + n, ("OBJ_ID", obj));
        // Reads a single decimal value from the given SQL.
        decimal Sum(string sql) => (decimal)Soap.Scalar(sql);
        // Baselines taken before any plan lines exist. Every later check is relative to them.
        var (planned, costPlan) = (Sum($"select plan_sum from pro_contract_plan_account where id = {pa}"), Sum($"select plan_sum from pro_cost_plan where yt_id = {ytId}"));
        // A first ordinary line of 120 with no expected sum.
        Assert.Equal("1", Soap.Call(S, "UpdateHTPLAN", ("contract_id", contract.ToString()), ("obj_id", obj), ("list", new[] { ("NEW_PLANEntity", (object)F(("GLIDE_NO", "0"),
            ("PLAN_DETAIL_ID", pa.ToString()), ("PAR_ID", "0"), ("PLAN_TYPE", "hy"), ("CURR_PLAN_SUM", 120), ("EXCEPT_SUM", 0), ("OPER_ID", c.User.ToString()), ("SOURCE_FLAG", "0"), ("CONTRACT_ID", contract.ToString()), ("FT_Lst", None))) })).Text("resultCode"));
        // Keeps the first line's glide_no to show below that it gets replaced.
        var old = Soap.Scalar($"select glide_no from contract_plan where contract_id = {contract} and source_flag = '0' and delete_flag = 0");
        // With GLIDE_NO 0 and TYPE "1", the call saves a new 200 line whose EXCEPT_SUM of 50 is
        // moved out of the plans.
        Assert.Equal("1", Soap.Call(S, "UpdatePLANByType", ("list", new[] { ("PLANEntity2", (object)F(("GLIDE_NO", 0), ("CONTRACT_ID", contract), ("PRO_PLAN_ID", pa),
            ("CURR_PLAN_SUM", 200), ("EXCEPT_SUM", 50), ("SOURCE_FLAG", "0"), ("OPER_ID", c.User), ("TYPE", "1"))) })).Text("resultCode"));
        var lines = Soap.Rows($"select glide_no, curr_plan_sum from contract_plan where contract_id = {contract} and source_flag = '0' and delete_flag = 0");
        Assert.Equal(200m, Assert.Single(lines)["CURR_PLAN_SUM"]);
        // One live line remains, and it has a new glide_no, so the 120 line was replaced rather
        // than edited.
        Assert.NotEqual(old, lines[0]["GLIDE_NO"]);
        // 50 moves from the planning account's plan_sum into its except_sum. For example, a plan
        // of 1000 becomes 950 with 50 set aside.
        Assert.Equal((planned - 50, 50m), (Sum($"select plan_sum from pro_contract_plan_account where id = {pa}"), Sum($"select except_sum from pro_contract_plan_account where id = {pa}")));
        // The property-type cost plan moves the same 50 into its expect_sum column.
        Assert.Equal((costPlan - 50, 50m), (Sum($"select plan_sum from pro_cost_plan where yt_id = {ytId}"), Sum($"select expect_sum from pro_cost_plan where yt_id = {ytId}")));
        // The 50 is also recorded as an expected-cost entry for the project and the planning
        // account.
        Assert.Equal(50m, Soap.Scalar($"select curr_sum from cost_expect_flow where obj_id = {obj} and prj_plan_id = {pa}"));
        // the line sent again under its own number is replaced, not lost, and its expected sum replaces the earlier one
        Assert.Equal("1", Soap.Call(S, "UpdatePLANByType", ("list", new[] { ("PLANEntity2", (object)F(("GLIDE_NO", lines[0]["GLIDE_NO"]), ("CONTRACT_ID", contract), ("PRO_PLAN_ID", pa),
            ("CURR_PLAN_SUM", 300), ("EXCEPT_SUM", 80), ("SOURCE_FLAG", "0"), ("OPER_ID", c.User), ("TYPE", "1"))) })).Text("resultCode"));
        // The line sent again under its own glide_no is the only live line, now at 300.
        Assert.Equal(300m, Assert.Single(Soap.Rows($"select curr_plan_sum from contract_plan where contract_id = {contract} and source_flag = '0' and delete_flag = 0"))["CURR_PLAN_SUM"]);
        // The planning account ends at its baseline minus 80, not minus 130: the earlier 50 is put
        // back before the new 80 is taken off.
        Assert.Equal((planned - 80, 80m), (Sum($"select plan_sum from pro_contract_plan_account where id = {pa}"), Sum($"select except_sum from pro_contract_plan_account where id = {pa}")));
    }

    /// <summary>
    /// Plan lines saved with a settlement take their before and given-back sums off the planning
    /// account and the cost plan. Changing a given-back sum later takes off the new value and the
    /// old value again.
    /// </summary>
    [Fact]
    public void J43_A_settlement_takes_its_plan_lines_out_of_the_planned_sums()
    {
        var c = Base.Value; var n = U();
        var (obj, _, ytId, pa) = YtProject(n);
        // Builds the property-type cost plan that CostPlan reads below.
        Assert.Equal("1", Soap.Call("PROService", "UpdateCOST_PLANByID_new", ("obj_id", obj), ("oper_id", c.User)).Text("resultCode"));
        int contract = NewContract("SP" + n, ("OBJ_ID", obj));
        decimal Planned() => (decimal)Soap.Scalar($"select plan_sum from pro_contract_plan_account where id = {pa}");
        decimal CostPlan() => (decimal)Soap.Scalar($"select plan_sum from pro_cost_plan where yt_id = {ytId}");
        // Baselines taken before any settlement exists.
        var (planned, costPlan) = (Planned(), CostPlan());
        (string, object)[] Settlement(string no) => F(("SETTLEMENT_ID", 0), ("SETTLEMENT_DISPLAY_ID", no), ("OBJ_ID", obj), ("CONTRACT_ID", contract), ("K2_FLAG", "0"), ("OPER_ID", c.User));
        (string, object) Line(int back) => ("SETTLEMENT_PLANDETAILEntity", F(("CONTRACT_ID", contract), ("PLAN_ID", pa), ("BEFORE_SUM", 100), ("BACK_SUM", back), ("OPER_ID", c.User)));
        // Two settlements on the same contract, each with one plan line of BEFORE_SUM 100, giving
        // back 20 and 10.
        foreach (var (no, back) in new[] { ("SP1-" + n, 20), ("SP2-" + n, 10) })
            Assert.Equal("1", Soap.Call(S, "UpdateSETTLEMENT", ("entity", Settlement(no)), ("list1", None), ("list2", new[] { Line(back) })).Text("resultCode"));
        Assert.Equal((planned - 230, costPlan - 230), (Planned(), CostPlan()));   // (100 + 20) + (100 + 10)
        // The first settlement, with the 20 given back, is looked up by its number.
        int id = Convert.ToInt32(Soap.Scalar($"select settlement_id from contract_settlement where settlement_display_id = 'SP1-{n}'"));
        var line = Assert.Single(Items(Soap.Call(S, "GetSettlementPlanBySettlementId", ("settlement_id", id.ToString())), "SETTLEMENT_PLANDETAILEntity2"));
        // The plan line is named after the standard account and the property type joined by a
        // hyphen, and it is numbered by the property-type account's display id.
        Assert.Equal(("科目" + n + "-住宅", "YT" + n, "20"), (line.Text("PLAN_NAME"), line.Text("PLAN_DISPLAY_ID"), line.Text("BACK_SUM")));
        // changing the given-back sum takes the new and the old one off again
        Assert.Equal("1", Soap.Call(S, "UpdateSETTLEMENT_PLAN", ("list", new[] { ("SETTLEMENT_PLANDETAILEntity", (object)F(("PLANDETAIL_ID", line.Text("PLANDETAIL_ID")), ("PLAN_ID", pa), ("BACK_SUM", 30))) })).Text("resultCode"));
        // 230 was already taken. Taking 30 and the old 20 again makes 230 + 30 + 20 = 280.
        Assert.Equal(planned - 280, Planned());
        // The stored given-back sum is now 30.
        Assert.Equal(30m, Soap.Scalar($"select back_sum from contract_settlement_plandetail where plandetail_id = {line.Text("PLANDETAIL_ID")}"));
    }
}
