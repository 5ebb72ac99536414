/*
 * Drives CONTRACTService end to end through SOAP calls and checks each answer against the XML
 * response or direct SQL on the contract tables. Field lists are name/value tuples built with F,
 * merged with With and wrapped into entity lists with L. Responses are unwrapped with Id, Ok,
 * Items and Col. The builders read the lazily created Base, one shared user, company and request
 * type set, and NewObj gives each test a fresh project. Most tests then chain contracts, payment
 * requests, payment orders or fund plans on that project. A random suffix per test keeps display
 * ids distinct, so queries filtered by it see only that test's rows.
 */
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

/// <summary>CONTRACTService jobs J44-J56: fund plans, payment requests, deductions, payments, purchase orders, ledger updates, HR contracts.</summary>
public class ContractPaymentTests
{
    /// <summary>
    /// Service name for every method under test here; the BASService and COSTService calls are
    /// written out in place and only prepare data.
    /// </summary>
    const string S = "CONTRACTService";
    /// <summary>
    /// Returns the first 8 of the 32 hex digits of a new Guid in "N" form, which has no hyphens.
    /// Tests append it to display ids and names so each run writes distinct rows, then filter list
    /// queries by it so rows from other runs do not change the counts.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// Lets a field list be written as F(("A", 1), ("B", 2)) and returns the same array; each tuple
    /// is a field name and the value sent for it.
    /// </summary>
    static (string, object)[] F(params (string, object)[] f) => f;
    /// <summary>
    /// Pairs every item with the entity element name, so L("PAY_PLANEntity", a, b) yields two
    /// PAY_PLANEntity entries, each holding that item's own field array; with no items it yields an
    /// empty array like None.
    /// </summary>
    static (string, object)[] L(string entity, params (string, object)[][] items) => items.Select(i => (entity, (object)i)).ToArray();
    /// <summary>
    /// Sent wherever a list parameter must be present but hold no rows; J45 and J48 show that
    /// saving with an empty line list drops the lines of that kind.
    /// </summary>
    static readonly (string, object)[] None = new (string, object)[0];
    /// <summary>
    /// Overrides fields by name: every field of a whose name appears in more is dropped, and more
    /// is appended at the end. Example: With(F(("K2_FLAG","0"),("X",1)), ("K2_FLAG","2")) gives X=1
    /// then K2_FLAG=2, so a builder's default is replaced rather than sent twice; names a lacks are
    /// simply added.
    /// </summary>
    static (string, object)[] With((string, object)[] a, params (string, object)[] more) => a.Where(f => !more.Any(m => m.Item1 == f.Item1)).Concat(more).ToArray();

    /// <summary>
    /// For saves that return a new key in resultData: resultCode is asserted to be "1" first, so a
    /// failed call stops the test on the code instead of failing later in int.Parse.
    /// </summary>
    static int Id(XElement r)
    {
        Assert.Equal("1", r.Text("resultCode"));
        return int.Parse(r.Text("resultData"));
    }

    /// <summary>
    /// For calls whose resultData is not read, such as removals and whole-document saves.
    /// </summary>
    static void Ok(XElement r) => Assert.Equal("1", r.Text("resultCode"));
    /// <summary>
    /// Collects elements of the given local name in the Soap.Ns namespace anywhere in the response;
    /// HasElements keeps only elements that carry child fields, so an empty element of the same
    /// name is not counted as a row.
    /// </summary>
    static List<XElement> Items(XElement r, string entity) => r.Descendants(Soap.Ns + entity).Where(e => e.HasElements).ToList();
    /// <summary>
    /// Reads one field from every row in response order; callers sort the strings themselves when
    /// order is not what they check.
    /// </summary>
    static List<string> Col(XElement r, string entity, string field) => Items(r, entity).Select(e => e.Text(field)).ToList();
    /// <summary>
    /// Finds the keys of rows that a save creates without returning an id, and reads other single
    /// numbers straight from the tables.
    /// </summary>
    static int Int(string sql) => Convert.ToInt32(Soap.Scalar(sql));

    /// <summary>A user (allowed to see contract type 1 / non-contract type 1), a company run by that user, and a request type with its sub-item.</summary>
    record Ctx(int User, string Login, int Company, string QkType, string QkSub);
    /// <summary>
    /// Built once on first use and shared by every test in the class, so all projects, contracts
    /// and requests here belong to the same user and company. Tests that depend on it reach it
    /// through the builders, never by creating their own.
    /// </summary>
    static readonly Lazy<Ctx> Base = new(() =>
    {
        var u = U();
        // The user is saved first with COMPANY_ID 0 because the company needs the user as OPER_ID.
        // The login is "p" plus the suffix, which later tests strip with Login[1..] to rebuild the
        // company's name and MANAGEMENTSYSTEM value.
        int user = Id(Soap.Call("BASService", "UpdateUSER", ("entity", F(("USER_ID", 0), ("LOGIN_NAME", "p" + u), ("USER_NAME", "付款" + u), ("COMPANY_ID", 0)))));
        int company = Id(Soap.Call("BASService", "UpdateCOMPANY", ("entity", F(("COMPANY_ID", 0), ("COMPANY_DISPLAY_ID", "P" + u), ("COMPANY_NAME", "公司" + u),
            ("PARENT_ID", 0), ("DEPT_FLAG", "0"), ("OPER_ID", user), ("MANAGEMENTSYSTEM", "M" + u)))));
        // Grants the user the HT and WHT role types with TYPE_FLAG "1"; the visibility test
        // expects a user without these to see no requests.
        Ok(Soap.Call("BASService", "UpdateRoleType", ("lst", L("ROLETYPEEntity2", F(("ROLE_TYPE", "HT"), ("TYPE_FLAG", "1"), ("USER_ID", user)),
            F(("ROLE_TYPE", "WHT"), ("TYPE_FLAG", "1"), ("USER_ID", user))))));
        // Both request-type saves send an empty TYPE_NO / SUB_TYPE_NO and take the number the
        // service assigns from resultData. The sub-type is saved under the returned type number,
        // so these two calls must run in this order.
        var type = Soap.Call("BASService", "UpdateQK_TYPE", ("_entity", F(("TYPE_NO", ""), ("NAME", "工程款" + u), ("USABLE_FLAG", "1")))).Text("resultData");
        var sub = Soap.Call("BASService", "UpdateQK_SUB_TYPE", ("_entity", F(("TYPE_NO", type), ("SUB_TYPE_NO", ""), ("NAME", "进度款" + u), ("USABLE_FLAG", "1")))).Text("resultData");
        return new Ctx(user, "p" + u, company, type, sub);
    });

    /// <summary>
    /// Makes a fresh project under the shared company and user; more overrides or adds fields, as
    /// the offered-for-payment test does with PAY_COMPANY_NAME.
    /// </summary>
    static int NewObj(params (string, object)[] more) => Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", With(F(("OBJ_ID", 0), ("OBJ_NAME", "项目" + U()), ("COMPANY_ID", Base.Value.Company), ("OPER_ID", Base.Value.User)), more))));

    /// <summary>
    /// One payment-plan line with GLIDE_NO 0, which makes it new on save; percent and sum are
    /// passed independently, e.g. Plan(30, 300, ...) on the default contract sum of 1000.
    /// </summary>
    static (string, object)[] Plan(double percent, double sum, string remark) =>
        F(("GLIDE_NO", 0), ("REMARK", remark), ("PAY_PERCENT", percent), ("PAY_SUM", sum), ("PAY_DATE", "20260110"));

    /// <summary>A contract (type 1, party A = the company) of project obj, with its payment plans.</summary>
    static int NewContract(int obj, string name, params (string, object)[][] plans) => NewInfo(obj, name, None, plans);

    /// <summary>
    /// Saves a type 1 contract of 1000 whose party A is the shared company id, a bar and a fixed
    /// name; more overrides these defaults, e.g. NO_CONTRACT_FLAG "1" for a non-contract item. The
    /// plans go in pay_planList, yzlxh_lst is sent empty, and Id returns the new contract id.
    /// </summary>
    static int NewInfo(int obj, string name, (string, object)[] more, params (string, object)[][] plans) =>
        Id(Soap.Call(S, "UpdateINFO", ("infoEntity", With(F(("CONTRACT_ID", 0), ("CONTRACT_DISPLAY_ID", "HT-" + name), ("OBJ_ID", obj), ("COMPANY_ID", Base.Value.Company),
            ("CONTRACT_NAME", name), ("CONTRACT_TYPE", "1"), ("NO_CONTRACT_FLAG", "0"), ("CONTRACT_SUM", 1000), ("MAIN_CONTRACT_ID", 0), ("K2_FLAG", "0"),
            ("OPER_ID", Base.Value.User), ("PARTNERA_UNIT", Base.Value.Company + "|甲方")), more)), ("pay_planList", L("PAY_PLANEntity", plans)), ("yzlxh_lst", None)));

    /// <summary>
    /// Default amounts fit together: REQUESTPAY_SUM 300 less WITHHOLD_SUM 20 gives REAL_SUM 280,
    /// the figure later tests expect back as FEE or REAL_SUM. PARTNERB_UNIT contains the display
    /// id, which the JGJ lookup filters on, and SUPPLY_SAP_ID "D01|..." is where CreatePay takes
    /// department code D01. FKZY reappears as the generated payment's REMARK.
    /// </summary>
    static (string, object)[] Request(int obj, int contract, string display, params (string, object)[] more)
    {
        var c = Base.Value;
        return With(F(("REQUESTPAY_ID", 0), ("REQUESTPAY_DISPLAY_ID", display), ("OBJ_ID", obj), ("COMPANY_ID", c.Company), ("CONTRACT_ID", contract),
            ("NO_CONTRACT_FLAG", "0"), ("REQUESTPAY_TYPE", c.QkType), ("SUBITEM", c.QkSub), ("PRODUCTION_VALUE", 500), ("REQUESTPAY_SUM", 300),
            ("WITHHOLD_SUM", 20), ("REAL_SUM", 280), ("APPLY_SUM", 300), ("K2_FLAG", "0"), ("OPER_ID", c.User), ("OPER_TIME", "20260105120000"),
            ("PARTNERB_UNIT", "7|乙方" + display), ("WEEKPLAN_FLAG", "0"), ("ISPURCHASE", "0"), ("SUPPLY_SAP_ID", "D01|部门"), ("FKZY", "付" + display)), more);
    }

    /// <summary>Saves a payment request through UpdateREQUESTPAY and returns its id.</summary>
    static int NewRequest((string, object)[] entity, (string, object)[] details = null, (string, object)[] withholds = null,
        (string, object)[] cgdd = null, (string, object)[] paytypes = null)
    {
        // All four child lists must be sent even when empty, so missing ones become None; the save
        // is only checked for success.
        Ok(Soap.Call(S, "UpdateREQUESTPAY", ("entity", entity), ("list1", details ?? None), ("list2", withholds ?? None), ("cgddLst", cgdd ?? None), ("paymentLst", paytypes ?? None)));
        // The id is found again by display id among rows with delete_flag 0. Re-saving an existing
        // request keeps its display id, so this returns the same id.
        var display = (string)entity.First(f => f.Item1 == "REQUESTPAY_DISPLAY_ID").Item2;
        return Int($"select requestpay_id from contract_requestpay where requestpay_display_id = '{display}' and delete_flag = 0");
    }

    /// <summary>
    /// A request line drawing sum from one contract plan; PAY_SCALE 30 and PAY_CAN_SUM 300 are
    /// fixed, and the balance test shows that PAY_SUM is what counts against the plan.
    /// </summary>
    static (string, object)[] Detail(int contract, int plan, double sum, string cond) =>
        F(("GLIDE_NO", 0), ("PAY_CONDITION", cond), ("PAY_SCALE", 30), ("PAY_CAN_SUM", 300), ("PAY_SUM", sum), ("CONTRACT_PLAN_ID", plan), ("CONTRACT_ID", contract));

    /// <summary>
    /// Returns the contract's remaining plan keys in ascending order, so plans[0] is the first plan
    /// saved and plans[1] the second; tests index into this instead of matching remarks.
    /// </summary>
    static List<int> Plans(int contract) => Col(Soap.Call(S, "GetPAY_PLANByCID2", ("contract_id", contract)), "PAY_PLANEntity", "GLIDE_NO").Select(int.Parse).OrderBy(x => x).ToList();

    /// <summary>
    /// Plans saved with the contract are then added and edited one at a time: GLIDE_NO 0 creates a
    /// line, and an existing GLIDE_NO updates it and returns the same key. Removal by a
    /// comma-separated key list hides the lines from the plan lists while their rows stay in
    /// contract_pay_plan with delete_flag 1.
    /// </summary>
    [Fact]
    public void J44_Maintain_payment_plans()
    {
        var n = U(); int obj = NewObj();
        // The two plans travel with the contract save, so both exist before Plans reads them.
        int c = NewContract(obj, "P" + n, Plan(30, 300, "首付"), Plan(70, 700, "尾款"));
        var plans = Plans(c);
        Assert.Equal(2, plans.Count);
        // GLIDE_NO 0 adds a third plan to contract c, and Id returns its new key p3.
        int p3 = Id(Soap.Call(S, "UpdatePAY_PLAN", ("entity", F(("GLIDE_NO", 0), ("CONTRACT_ID", c), ("REMARK", "质保"), ("PAY_PERCENT", 5), ("PAY_SUM", 50), ("PAY_DATE", "20261231")))));
        // Sending plans[0] as GLIDE_NO edits the first plan from 300 to 250, and the call must
        // return that same key.
        Assert.Equal(plans[0], Id(Soap.Call(S, "UpdatePAY_PLAN", ("entity", F(("GLIDE_NO", plans[0]), ("CONTRACT_ID", c), ("REMARK", "首付改"), ("PAY_PERCENT", 25), ("PAY_SUM", 250), ("PAY_DATE", "20260201"))))));
        var one = Items(Soap.Call(S, "GetPAY_PLANByID", ("glide_no", p3)), "PAY_PLANEntity").Single();
        Assert.Equal(("质保", "50", "20261231"), (one.Text("REMARK"), one.Text("PAY_SUM"), one.Text("PAY_DATE")));
        var byCid = Items(Soap.Call(S, "GetPAY_PLANByCID", ("contract_id", c)), "PAY_PLANEntity");
        // Lines come back in save order, with the edited first plan keeping its place, and each
        // carries the contract's display id, "HT-" plus the name as built by NewInfo.
        Assert.Equal(new[] { "首付改", "尾款", "质保" }, byCid.Select(e => e.Text("REMARK")));
        Assert.All(byCid, e => Assert.Equal("HT-P" + n, e.Text("CONTRACT_DISPLAY_ID")));
        Assert.Contains(p3.ToString(), Col(Soap.Call(S, "GetAllPAY_PLANList"), "PAY_PLANEntity", "GLIDE_NO"));
        var tz = Items(Soap.Call(S, "GetTZ_PAY_PLANByOID", ("obj_id", obj)), "TZ_PAYPLANEntity");
        // The project-level view reports the current sums 250, 700 and 50 in the same order,
        // reflecting the edit.
        Assert.Equal(new[] { "250", "700", "50" }, tz.Select(e => e.Text("PP_PAY_SUM")));
        // Both keys go in one comma-separated argument; the next two checks show they leave the
        // list but stay in the table as flagged rows.
        Ok(Soap.Call(S, "RemovePAY_PLAN", ("glide_nos", $"{plans[1]},{p3}")));
        Assert.Equal(new[] { plans[0] }, Plans(c));
        // The test expects count(*) back as a long, hence 2L.
        Assert.Equal(2L, Soap.Scalar($"select count(*) from contract_pay_plan where glide_no in ({plans[1]},{p3}) and delete_flag = 1"));
    }

    /// <summary>
    /// PAY_SUM in GetPAY_PLANByCID is the plan's balance and OLD_PAY_SUM its original amount. With
    /// a 1000 plan, request RA drawing 200 and request RB drawing 300 that is then removed, the
    /// balance is 1000 - 200 = 800, so lines of removed requests stop counting.
    /// </summary>
    [Fact]
    public void Payment_plan_balance_subtracts_the_lines_of_live_payment_requests_only()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "B" + n, Plan(100, 1000, "全款"));
        // The contract has one plan, so Single both takes its key and checks there is exactly one.
        int plan = Plans(c).Single();
        NewRequest(Request(obj, c, "RA" + n), L("REQUESTPAY_PAYDETAILEntity", Detail(c, plan, 200, "a")));
        int gone = NewRequest(Request(obj, c, "RB" + n), L("REQUESTPAY_PAYDETAILEntity", Detail(c, plan, 300, "b")));
        // RB is removed only after its line was saved against the plan, so the 300 must be
        // released by the removal itself.
        Ok(Soap.Call(S, "RemoveREQUESTPAY", ("requestpay_ids", gone.ToString())));
        var p = Items(Soap.Call(S, "GetPAY_PLANByCID", ("contract_id", c)), "PAY_PLANEntity").Single();
        Assert.Equal(("1000", "800"), (p.Text("OLD_PAY_SUM"), p.Text("PAY_SUM")));
    }

    /// <summary>
    /// Header of a weekly fund plan for 20260105 to 20260111, unapproved with K2_FLAG "0" unless
    /// more overrides it. The figures are fixed sample values, 1000 + 500 - 300 = 1200, that no
    /// assertion here reads back.
    /// </summary>
    static (string, object)[] WeekPlan(int obj, string display, params (string, object)[] more) => With(
        F(("WEEKPLAN_ID", 0), ("WEEKPLAN_DISPLAY_ID", display), ("OBJ_ID", obj), ("COMPANY_ID", Base.Value.Company), ("BEGIN_DATE", "20260105"),
            ("END_DATE", "20260111"), ("BANK_SAVE", 1000), ("PLAN_IN", 500), ("PLAN_OUT", 300), ("LASTWEEK_PAID", 100), ("PLAN_BALANCE", 1200),
            ("OPER_ID", Base.Value.User), ("OPER_TIME", "20260105090000"), ("K2_FLAG", "0"), ("REMARK", "周" + display), ("WEEKPLAN_TYPE", "1")), more);

    /// <summary>
    /// Saves the header and all four line lists in one call; each list replaces the plan's lines of
    /// that kind, as J45 shows when a second save with one bank line and no income lines leaves
    /// exactly those.
    /// </summary>
    static void SaveWeekPlan((string, object)[] plan, (string, object)[] banks, (string, object)[] incomes, (string, object)[] outcomes, (string, object)[] urgents) =>
        Ok(Soap.Call(S, "UpdateWEEKPLAN", ("entity", plan), ("bankList", banks), ("incomeList", incomes), ("outcomeList", outcomes), ("urgentList", urgents)));

    /// <summary>
    /// The plan save returns no key that the tests read, so the key is looked up by display id,
    /// relying on each display id being saved as one plan.
    /// </summary>
    static int WeekPlanId(string display) => Int($"select weekplan_id from contract_weekplan where weekplan_display_id = '{display}'");

    /// <summary>The six settings CreatePay reads from a project's fund-plan workflow condition.</summary>
    static void SaveConditions(int obj, string name, params string[] keys) =>
        Ok(Soap.Call(S, "SaveWEEKPLAN_CONDITION", ("entity", F(("CONDITION_NAME", name), ("OBJ_ID", obj), ("OPER_ID", Base.Value.User.ToString()))),
            ("mxList", L("WEEKPLAN_CONDITION_DETAILEntity", keys.Select(k => F(("CONDITION_KEY", k), ("CONDITION_VALUE", k == "JS_TYPE" || k == "FUND_TYPE" ? "2" : k + "-" + name))).ToArray()))));

    /// <summary>
    /// J45 saves all these keys, while the failure test saves all but JS_TYPE and then only
    /// JS_TYPE. SaveConditions gives JS_TYPE and FUND_TYPE the value "2" and every other key the
    /// value key, dash, condition name; the generated payment's PARTNER_UNIT and BANK_ACCOUNT are
    /// compared with those values.
    /// </summary>
    static readonly string[] AllKeys = { "JS_TYPE", "PARTNER_UNIT", "PARTNER_UNIT_CODE", "BANK_ACCOUNT", "PARTNER_CARD_NO", "FUND_TYPE" };

    /// <summary>
    /// Walks a fund plan from saving through approval to a generated payment. The request is
    /// approved, flagged as on a weekly plan and carries one card payment term with its own payee;
    /// the plan lists it as an outcome of 280. CreatePay is then sent FEE 280 and PAY_SUM 80, and
    /// the payment row is expected with PAY_SUM 200, that is 280 - 80.
    /// </summary>
    [Fact]
    public void J45_Manage_weekly_fund_plans_and_launch_payments()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "W" + n, Plan(100, 1000, "全款"));
        int rp = NewRequest(Request(obj, c, "RW" + n, ("K2_FLAG", "2"), ("K2_TIME", "20260106100000"), ("WEEKPLAN_FLAG", "1")), paytypes: L("REQUESTPAY_PAYTYPEEntity",
            F(("PAYMENT_TYPE_NAME", "卡付"), ("APPLY_SUM", 280), ("PARTNER_UNIT", "K" + n), ("PARTNER_UNIT_NAME", "卡单位"), ("BANK_ACCOUNT", "卡行"), ("PARTNER_CARD_NO", "9" + n))));
        // The first save has two bank lines, one income line, one outcome pointing at request rp
        // for 280, and one urgent line.
        SaveWeekPlan(WeekPlan(obj, "WP" + n),
            L("WEEKPLAN_BANKEntity", F(("GLIDE_NO", 0), ("PARTNER_CARD_NO", "6222" + n), ("BANK_BALANCE", 800)), F(("GLIDE_NO", 0), ("PARTNER_CARD_NO", "6223" + n), ("BANK_BALANCE", 200))),
            L("WEEKPLAN_INCOMEEntity", F(("GLIDE_NO", 0), ("INCOME_ACCOUNT", "房款"), ("INCOME_SUM", 500))),
            L("WEEKPLAN_OUTCOMEEntity", F(("GLIDE_NO", 0), ("CONTRACT_REQUEST_FLAG", "0"), ("REQUESTPAY_ID", rp), ("REQUESTPAY_DISPLAY_ID", "RW" + n), ("PAY_SUM", 280), ("PLAN_TYPE", "1"), ("SUPPLY_TYPE", "2"))),
            L("WEEKPLAN_URGENTEntity", F(("GLIDE_NO", 0), ("PAY_ID", 0), ("PAY_REMARK", "急"), ("PAY_SUM", 20))));
        int wp = WeekPlanId("WP" + n);
        var found = Items(Soap.Call(S, "GetWEEKPLANByCID", ("company_id", Base.Value.Company), ("weekplan_display_id", "WP" + n), ("begin_date", "20260101"), ("end_date", "20260131")), "WEEKPLANEntity2").Single();
        // LOGIN_NAME is the operator's login, and only the first two characters of COMPANY_NAME
        // are compared because the rest is the random suffix.
        Assert.Equal((wp.ToString(), Base.Value.Login, "公司"), (found.Text("WEEKPLAN_ID"), found.Text("LOGIN_NAME"), found.Text("COMPANY_NAME")[..2]));
        // The count and the paged list use the same company and display filters and must agree on
        // the single plan.
        Assert.Equal("1", Soap.Call(S, "GetWEEKPLANByCID_COUNT", ("company_id", Base.Value.Company), ("weekplan_display_id", "WP" + n)).Text("resultData"));
        Assert.Single(Items(Soap.Call(S, "GetWEEKPLANByCID_FY", ("company_id", Base.Value.Company), ("weekplan_display_id", "WP" + n), ("pageIndex", 1), ("pageSize", 10)), "WEEKPLANEntity2"));
        // approval is recorded with the plan; the first bank line is kept (edited), the second dropped
        int bank1 = Int($"select glide_no from contract_weekplan_bank where weekplan_id = {wp} and partner_card_no = '6222{n}'");
        int outcome = Int($"select glide_no from contract_weekplan_outcome where weekplan_id = {wp}");
        // Setting WEEKPLAN_ID makes this an update and records K2_FLAG 2. The income list is sent
        // empty, which the check below shows removes the income line, and the outcome is resent
        // under its own GLIDE_NO.
        SaveWeekPlan(WeekPlan(obj, "WP" + n, ("WEEKPLAN_ID", wp), ("K2_FLAG", "2")), L("WEEKPLAN_BANKEntity", F(("GLIDE_NO", bank1), ("WEEKPLAN_ID", wp), ("PARTNER_CARD_NO", "6222" + n), ("BANK_BALANCE", 900))),
            None, L("WEEKPLAN_OUTCOMEEntity", F(("GLIDE_NO", outcome), ("WEEKPLAN_ID", wp), ("REQUESTPAY_ID", rp), ("PAY_SUM", 280), ("PLAN_TYPE", "1"), ("SUPPLY_TYPE", "2"))), None);
        var plan = Items(Soap.Call(S, "GetWEEKPLANByID", ("weekplan_id", wp)), "WEEKPLANEntity").Single();
        Assert.Equal(("2", Base.Value.Login), (plan.Text("K2_FLAG"), plan.Text("OPER_NAME")));
        Assert.Equal(new[] { "900" }, Col(Soap.Call(S, "GetWEEKPLAN_BANKByWID", ("wid", wp)), "WEEKPLAN_BANKEntity", "BANK_BALANCE"));
        Assert.Empty(Items(Soap.Call(S, "GetWEEKPLAN_INCOMEByWID", ("wid", wp)), "WEEKPLAN_INCOMEEntity"));
        // The date bounds here are year-month strings; each row carries an outcome's request id,
        // and rp must appear with REQUEST_SUM 280.
        Assert.Contains(Items(Soap.Call(S, "GetWEEKPLANTZByDate", ("begin_date", "202601"), ("end_date", "202601")), "WEEKPLANEntity3"),
            e => e.Text("REQUESTPAY_ID") == rp.ToString() && e.Text("REQUEST_SUM") == "280");
        // launch the payment of the approved request the plan carries
        SaveConditions(obj, "C" + n, AllKeys);
        // The plan's payable request is returned with its card term name, FEE 280 and
        // PAYMENT_TYPE_ID, and that key is sent back to CreatePay so the payment links to the
        // term.
        var toPay = Items(Soap.Call(S, "GetREQUESTINFOBYWPID", ("weekplan_id", wp)), "REQUESTPAYEntity3").Single();
        Assert.Equal("RW" + n, toPay.Text("REQUEST_DISPLAY_ID"));
        Assert.Equal(("卡付", "280"), (toPay.Text("PAYMENT_TYPE_NAME"), toPay.Text("FEE")));
        var r = Soap.Call(S, "CreatePay", ("weekplan_id", wp), ("oper_id", Base.Value.User), ("requestpayList", L("REQUESTPAYEntity3",
            F(("OBJ_ID", obj), ("REQUEST_ID", rp.ToString()), ("FEE", 280), ("PAY_SUM", 80), ("PAYMENT_TYPE_ID", toPay.Text("PAYMENT_TYPE_ID")), ("PAYMENT_TYPE_NAME", "卡付")))));
        Ok(r);
        // CreatePay only reports success, so the generated payment is read straight from
        // contract_pay by request id.
        var pay = Soap.Rows($"select pay_sum, partner_unit, bank_account, js_type, deptcode, remark, k2_flag, dk_partner_unit, dk_partner_card_no, payment_type_id from contract_pay where requestpay_id = {rp}").Single();
        // PARTNER_UNIT and BANK_ACCOUNT come from the condition values and JS_TYPE 2 from the
        // condition. DEPTCODE D01 is the part of the request's SUPPLY_SAP_ID before the bar,
        // REMARK is its FKZY, and the payment starts with K2_FLAG 0.
        Assert.Equal((200m, "PARTNER_UNIT-C" + n, "BANK_ACCOUNT-C" + n, 2m, "D01", "付RW" + n, 0m),
            ((decimal)pay["PAY_SUM"], (string)pay["PARTNER_UNIT"], (string)pay["BANK_ACCOUNT"], (decimal)pay["JS_TYPE"], (string)pay["DEPTCODE"], (string)pay["REMARK"], (decimal)pay["K2_FLAG"]));
        // The term's payee is kept apart: DK_PARTNER_UNIT joins its code and name with a bar,
        // DK_PARTNER_CARD_NO is its card, and PAYMENT_TYPE_ID links back to the term.
        Assert.Equal(("K" + n + "|卡单位", "9" + n, int.Parse(toPay.Text("PAYMENT_TYPE_ID"))), ((string)pay["DK_PARTNER_UNIT"], (string)pay["DK_PARTNER_CARD_NO"], (int)pay["PAYMENT_TYPE_ID"]));
    }

    /// <summary>
    /// Three refusals come in order before any payment is made: no condition for the project, then
    /// a condition without JS_TYPE, then a request whose empty SUPPLY_SAP_ID gives no accounting
    /// department. Each answers resultCode "0" and nothing reaches contract_pay. Then an approved
    /// plan cannot be removed, while a draft plan can, together with its bank line.
    /// </summary>
    [Fact]
    public void CreatePay_needs_the_projects_conditions_and_an_accounting_department_and_approved_plans_stay()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "X" + n, Plan(100, 1000, "全款"));
        // SUPPLY_SAP_ID is blanked so that, once the conditions pass, CreatePay fails on the
        // department.
        int rp = NewRequest(Request(obj, c, "RX" + n, ("K2_FLAG", "2"), ("WEEKPLAN_FLAG", "1"), ("SUPPLY_SAP_ID", "")));
        SaveWeekPlan(WeekPlan(obj, "WX" + n, ("K2_FLAG", "2")), None, None, L("WEEKPLAN_OUTCOMEEntity", F(("GLIDE_NO", 0), ("REQUESTPAY_ID", rp), ("PAY_SUM", 280))), None);
        int wp = WeekPlanId("WX" + n);
        (string, object) list = ("requestpayList", L("REQUESTPAYEntity3", F(("OBJ_ID", obj), ("REQUEST_ID", rp.ToString()), ("FEE", 280), ("PAY_SUM", 0))));
        var r = Soap.Call(S, "CreatePay", ("weekplan_id", wp), ("oper_id", Base.Value.User), list);
        // The message ends with the project id, so the expected text is built from obj.
        Assert.Equal(("0", "项目未配置自动生成规则，无法生成。项目ID：" + obj), (r.Text("resultCode"), r.Text("resultMsg")));
        // Skip(1) drops JS_TYPE, the first entry of AllKeys, so CreatePay now fails on that key
        // alone.
        SaveConditions(obj, "A" + n, AllKeys.Skip(1).ToArray());
        Assert.Equal("【结算方式】未配置，请先维护自动生成规则", Soap.Call(S, "CreatePay", ("weekplan_id", wp), ("oper_id", Base.Value.User), list).Text("resultMsg"));
        // With JS_TYPE now saved for the project, CreatePay gets past the condition check and
        // reaches the department check instead.
        SaveConditions(obj, "B" + n, "JS_TYPE");
        r = Soap.Call(S, "CreatePay", ("weekplan_id", wp), ("oper_id", Base.Value.User), list);
        Assert.Equal(("0", "请款单：【RX" + n + "】生成付款单失败，原因：核算部门为空！"), (r.Text("resultCode"), r.Text("resultMsg")));
        // The failed call must not leave a partial payment for the request.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from contract_pay where requestpay_id = {rp}"));
        // The plan was saved with K2_FLAG 2, and its removal is refused with resultCode "0" and a
        // message rather than an error code.
        r = Soap.Call(S, "RemoveWEEKPLAN", ("weekplan_ids", wp.ToString()));
        Assert.Equal(("0", "您无权删除该记录。"), (r.Text("resultCode"), r.Text("resultMsg")));
        // A draft with K2_FLAG "0" and one bank line is the contrast case that may be removed.
        SaveWeekPlan(WeekPlan(obj, "WY" + n), L("WEEKPLAN_BANKEntity", F(("GLIDE_NO", 0), ("PARTNER_CARD_NO", "1"), ("BANK_BALANCE", 1))), None, None, None);
        int draft = WeekPlanId("WY" + n);
        Ok(Soap.Call(S, "RemoveWEEKPLAN", ("weekplan_ids", draft.ToString())));
        // Removal is a soft delete that reaches the plan's bank lines: delete_flag stays 0 on the
        // approved plan and becomes 1 on the draft and on its bank line.
        Assert.Equal((0m, 1m, 1m), ((decimal)Soap.Scalar($"select delete_flag from contract_weekplan where weekplan_id = {wp}"),
            (decimal)Soap.Scalar($"select delete_flag from contract_weekplan where weekplan_id = {draft}"), (decimal)Soap.Scalar($"select delete_flag from contract_weekplan_bank where weekplan_id = {draft}")));
    }

    /// <summary>
    /// A header built from "costsys" and "wrong" makes the fund plan, payment and payment plan
    /// lookups answer resultCode "-1" with a fixed message, the same for each of the three methods.
    /// GetREQUESTPAYByID under the same header still returns the request.
    /// </summary>
    [Fact]
    public void Fund_plan_and_payment_methods_refuse_a_wrong_header_while_payment_request_lookups_do_not_check_it()
    {
        var wrong = Soap.Header("costsys", "wrong");
        foreach (var (method, arg) in new[] { ("GetWEEKPLANByID", ("weekplan_id", (object)1)), ("GetPAYByID", ("pay_id", (object)1)), ("GetPAY_PLANByID", ("glide_no", (object)1)) })
        {
            var r = Soap.Call(S, method, wrong, arg);
            Assert.Equal(("-1", "非法访问！(请更新系统)"), (r.Text("resultCode"), r.Text("resultMsg")));
        }
        var n = U(); int obj = NewObj();
        int rq = NewRequest(Request(obj, NewContract(obj, "H" + n), "RH" + n));
        // The display id is read straight from the response under the wrong header, so a normal
        // answer is what is checked.
        Assert.Equal("RH" + n, Soap.Call(S, "GetREQUESTPAYByID", wrong, ("requestpay_id", rq)).Text("REQUESTPAY_DISPLAY_ID"));
    }

    /// <summary>
    /// Runs one cycle of create, edit, list, fetch and remove for each of the four kinds of weekly
    /// plan line, deriving method names such as UpdateWEEKPLAN_INCOME and tables such as
    /// contract_weekplan_income from the kind. Two lines of 11 and 22 are added, the first is
    /// edited to 33, and removing the second leaves only the first, with delete_flag 1 on the
    /// removed row.
    /// </summary>
    [Fact]
    public void J46_Maintain_fund_plan_lines()
    {
        var n = U(); int obj = NewObj();
        // An empty plan is enough, since lines are saved one at a time through the per-kind
        // methods.
        SaveWeekPlan(WeekPlan(obj, "WL" + n), None, None, None, None);
        int wp = WeekPlanId("WL" + n);
        // Each entry gives the kind, the fields of two lines and the name of the amount field,
        // which differs per kind.
        var kinds = new[] {
            ("INCOME", F(("INCOME_ACCOUNT", "租金"), ("INCOME_SUM", 11)), F(("INCOME_ACCOUNT", "房款"), ("INCOME_SUM", 22)), "INCOME_SUM"),
            ("OUTCOME", F(("PAY_REMARK", "工程款"), ("PAY_SUM", 11)), F(("PAY_REMARK", "材料款"), ("PAY_SUM", 22)), "PAY_SUM"),
            ("URGENT", F(("PAY_REMARK", "急1"), ("PAY_SUM", 11)), F(("PAY_REMARK", "急2"), ("PAY_SUM", 22)), "PAY_SUM"),
            ("BANK", F(("PARTNER_CARD_NO", "A" + n), ("BANK_BALANCE", 11)), F(("PARTNER_CARD_NO", "B" + n), ("BANK_BALANCE", 22)), "BANK_BALANCE") };
        foreach (var (k, a, b, sum) in kinds)
        {
            string entity = "WEEKPLAN_" + k + "Entity", table = "contract_weekplan_" + k.ToLower();
            int ia = Id(Soap.Call(S, "UpdateWEEKPLAN_" + k, ("entity", F(("GLIDE_NO", 0), ("WEEKPLAN_ID", wp)).Concat(a).ToArray())));
            int ib = Id(Soap.Call(S, "UpdateWEEKPLAN_" + k, ("entity", F(("GLIDE_NO", 0), ("WEEKPLAN_ID", wp)).Concat(b).ToArray())));
            // The edit sends the amount as 33 plus the first line's other fields without their own
            // amount, so the field is not sent twice; the same key must come back.
            Assert.Equal(ia, Id(Soap.Call(S, "UpdateWEEKPLAN_" + k, ("entity", F(("GLIDE_NO", ia), ("WEEKPLAN_ID", wp), (sum, 33)).Concat(a.Where(f => f.Item1 != sum)).ToArray()))));
            // "22" and "33" are sorted as text, which matches numeric order here because both have
            // two digits.
            Assert.Equal(new[] { "22", "33" }, Col(Soap.Call(S, $"GetWEEKPLAN_{k}ByWID", ("wid", wp)), entity, sum).OrderBy(x => x));
            Assert.Equal(ib.ToString(), Items(Soap.Call(S, $"GetWEEKPLAN_{k}ByID", ("glide_no", ib)), entity).Single().Text("GLIDE_NO"));
            Assert.Contains(ia.ToString(), Col(Soap.Call(S, $"GetAllWEEKPLAN_{k}List"), entity, "GLIDE_NO"));
            Ok(Soap.Call(S, "RemoveWEEKPLAN_" + k, ("glide_nos", ib.ToString())));
            Assert.Equal(new[] { ia.ToString() }, Col(Soap.Call(S, $"GetWEEKPLAN_{k}ByWID", ("wid", wp)), entity, "GLIDE_NO"));
            // The table keeps the removed row, and Scalar returns its flag as a decimal, hence 1m.
            Assert.Equal(1m, Soap.Scalar($"select delete_flag from {table} where glide_no = {ib}"));
        }
    }

    /// <summary>
    /// A project's workflow condition is a header with key/value detail lines. Saving with an
    /// existing CONDITION_ID renames the header and updates the detail line sent back by
    /// CONDITION_DETAIL_ID, here JS_TYPE from "2" to "9". Removing the condition by id empties both
    /// the condition list and the detail list of the project.
    /// </summary>
    [Fact]
    public void J47_Maintain_fund_plan_workflow_conditions()
    {
        var n = U(); int obj = NewObj();
        SaveConditions(obj, "K" + n, "JS_TYPE", "FUND_TYPE");
        var cond = Items(Soap.Call(S, "getWEEKPLAN_CONDITIONLst", ("obj_id", obj)), "WEEKPLAN_CONDITIONEntity").Single();
        Assert.Equal("K" + n, cond.Text("CONDITION_NAME"));
        // OPER_NAME is the login of the OPER_ID that SaveConditions sends, the shared user.
        Assert.Equal(Base.Value.Login, cond.Text("OPER_NAME"));
        string id = cond.Text("CONDITION_ID");
        var details = Items(Soap.Call(S, "getWEEKPLAN_CONDITION_DETAILByID", ("id", id)), "WEEKPLAN_CONDITION_DETAILEntity");
        // Keys are sorted before comparing, so the order of saving is not checked.
        Assert.Equal(new[] { "FUND_TYPE", "JS_TYPE" }, details.Select(d => d.Text("CONDITION_KEY")).OrderBy(k => k));
        var js = details.Single(d => d.Text("CONDITION_KEY") == "JS_TYPE").Text("CONDITION_DETAIL_ID");
        Ok(Soap.Call(S, "SaveWEEKPLAN_CONDITION", ("entity", F(("CONDITION_ID", id), ("CONDITION_NAME", "K2" + n), ("OBJ_ID", obj))),
            ("mxList", L("WEEKPLAN_CONDITION_DETAILEntity", F(("CONDITION_DETAIL_ID", js), ("CONDITION_VALUE", "9"))))));
        var all = Items(Soap.Call(S, "getWEEKPLAN_CONDITION_DETAILLst", ("obj_id", obj)), "WEEKPLAN_CONDITION_DETAILEntity");
        // Every detail line of the project reports the renamed header's name after the edit.
        Assert.All(all, d => Assert.Equal("K2" + n, d.Text("CONDITION_NAME")));
        Assert.Equal("9", all.Single(d => d.Text("CONDITION_KEY") == "JS_TYPE").Text("CONDITION_VALUE"));
        Ok(Soap.Call(S, "RemoveWEEKPLAN_CONDITION", ("id", id)));
        Assert.Empty(Items(Soap.Call(S, "getWEEKPLAN_CONDITIONLst", ("obj_id", obj)), "WEEKPLAN_CONDITIONEntity"));
        Assert.Empty(Items(Soap.Call(S, "getWEEKPLAN_CONDITION_DETAILLst", ("obj_id", obj)), "WEEKPLAN_CONDITION_DETAILEntity"));
    }

    /// <summary>
    /// Defaults for the request searches: an empty display id and sum bounds of 0 filter nothing,
    /// as J48 shows by getting both requests with them. user_id is the shared user, whose role
    /// types decide which contract types are visible; arguments passed in replace these by name.
    /// </summary>
    static (string, object)[] Query(params (string, object)[] args) =>
        With(F(("requestpay_display_id", ""), ("real_sum_start", 0), ("real_sum_end", 0), ("user_id", Base.Value.User.ToString()), ("isTZ", false)), args);

    /// <summary>
    /// Two requests on one contract are checked through lookups, counts and paging by project,
    /// contract and party A. RQ1 has plan lines of 200 and 80, a deduction of 20 and a card term of
    /// 280; RQ2 has REAL_SUM 100 and production value 400. Re-saving RQ1 approved with only line
    /// "a", now 280, and no deductions drops the rest and opens it to payment; removing RQ2 leaves
    /// RQ1 alone.
    /// </summary>
    [Fact]
    public void J48_Manage_payment_requests()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "Q" + n, Plan(30, 300, "首付"), Plan(70, 700, "尾款"));
        var plans = Plans(c);
        int r1 = NewRequest(Request(obj, c, "RQ1" + n), L("REQUESTPAY_PAYDETAILEntity", Detail(c, plans[0], 200, "a"), Detail(c, plans[1], 80, "b")),
            L("REQUESTPAY_WITHHOLDEntity", F(("GLIDE_NO", 0), ("WITHHOLD_ID", 0), ("WITHHOLD_TYPE", "1"), ("WITHHOLD_SUM", 20), ("CONTRACT_ID", c))),
            paytypes: L("REQUESTPAY_PAYTYPEEntity", F(("PAYMENT_TYPE_NAME", "卡付"), ("APPLY_SUM", 280))));
        int r2 = NewRequest(Request(obj, c, "RQ2" + n, ("REAL_SUM", 100), ("PRODUCTION_VALUE", 400), ("TOTAL_PRODUCTION_VALUE", 500)));
        var one = Items(Soap.Call(S, "GetREQUESTPAYByID", ("requestpay_id", r1)), "REQUESTPAYEntity2").Single();
        // REQUESTPAY_TYPE comes back as the type number, a bar and the type name; the slice keeps
        // the number, the bar and three name characters, leaving out the suffix at the end of the
        // name.
        Assert.Equal((Base.Value.QkType + "|工程款", "HT-Q" + n, Base.Value.Login, "280"), (one.Text("REQUESTPAY_TYPE")[..(Base.Value.QkType.Length + 4)], one.Text("CONTRACT_DISPLAY_ID"), one.Text("LOGIN_NAME"), one.Text("REAL_SUM")));
        Assert.Equal(new[] { "RQ1" + n, "RQ2" + n }, Col(Soap.Call(S, "GetREQUESTPAYByOID", Query(("obj_id", obj.ToString()), ("contract_name", "Q" + n))), "REQUESTPAYEntity2", "REQUESTPAY_DISPLAY_ID").OrderBy(x => x));
        Assert.Equal("2", Soap.Call(S, "GetREQUESTPAYDataCount", Query(("obj_id", obj))).Text("resultData"));
        // real_sum_start 200 keeps RQ1 at 280 and drops RQ2 at 100.
        Assert.Single(Items(Soap.Call(S, "GetREQUESTPAYByOID_FY", Query(("obj_id", obj), ("real_sum_start", 200), ("pageindex", 1), ("pagesize", 10))), "REQUESTPAYEntity2"));
        // real_sum_end 150 keeps only RQ2 at 100, here through the variant that also filters by
        // contract.
        Assert.Equal(new[] { "RQ2" + n }, Col(Soap.Call(S, "GetREQUESTPAYByOID_WHT", Query(("obj_id", obj), ("contract_id", c.ToString()), ("real_sum_end", 150))), "REQUESTPAYEntity2", "REQUESTPAY_DISPLAY_ID"));
        // Party A is given exactly as the contract's PARTNERA_UNIT, and the display filter n
        // occurs in both RQ1 and RQ2.
        var unit = Query(("partnera_unit", Base.Value.Company + "|甲方"), ("requestpay_display_id", n));
        Assert.Equal(2, Items(Soap.Call(S, "GetREQUESTPAYByPARTNERA_UNIT", unit), "REQUESTPAYEntity2").Count);
        Assert.Equal("2", Soap.Call(S, "GetREQUESTPAYByPARTNERA_UNIT_COUNT", unit).Text("resultData"));
        // This count checks the header and answers "-1" with a wrong one, unlike GetREQUESTPAYByID
        // in the header test.
        Assert.Equal("-1", Soap.Call(S, "GetREQUESTPAYByPARTNERA_UNIT_COUNT", Soap.Header("costsys", "wrong"), unit).Text("resultCode"));
        // Despite its name, the _TZ variant returns the rows themselves, two here.
        Assert.Equal(2, Items(Soap.Call(S, "GetREQUESTPAYByPARTNERA_UNIT_COUNT_TZ", unit), "REQUESTPAYEntity2").Count);
        // With a page size of 1, page 1 holds one of the two matching requests.
        Assert.Single(Items(Soap.Call(S, "GetREQUESTPAYByPARTNERA_UNIT_FY", With(unit, ("pageIndex", 1), ("pageSize", 1))), "REQUESTPAYEntity2"));
        Assert.Single(Items(Soap.Call(S, "GetREQUESTPAYByPARTNERA_UNIT_FY", With(unit, ("pageIndex", 2), ("pageSize", 1))), "REQUESTPAYEntity2"));   // page 2 starts after page 1's row
        // With no request left out the total is 900, RQ1's production value of 500 plus RQ2's 400;
        // passing RQ2's id gives 500.
        Assert.Equal("900", Soap.Call(S, "GetNewestTotalProductionValue", ("obj_id", obj), ("requestpay_id", 0), ("contract_id", c)).Text("TOTAL_PRODUCTION_VALUE"));
        Assert.Equal("500", Soap.Call(S, "GetNewestTotalProductionValue", ("obj_id", obj), ("requestpay_id", r2), ("contract_id", c)).Text("TOTAL_PRODUCTION_VALUE"));
        // saving again keeps the lines sent back (by GLIDE_NO) and drops the others; approval opens it to payment
        int keep = Int($"select glide_no from contract_requestpay_paydetail where requestpay_id = {r1} and pay_condition = 'a'");
        // The re-save sends that line under its GLIDE_NO with PAY_SUM 280, no other lines and an
        // empty deduction list; K2_FLAG 2 and K2_TIME mark it approved on 20260107.
        Ok(Soap.Call(S, "UpdateREQUESTPAY", ("entity", Request(obj, c, "RQ1" + n, ("REQUESTPAY_ID", r1), ("K2_FLAG", "2"), ("K2_TIME", "20260107100000"))),
            ("list1", L("REQUESTPAY_PAYDETAILEntity", F(("GLIDE_NO", keep), ("REQUESTPAY_ID", r1), ("PAY_SUM", 280), ("CONTRACT_PLAN_ID", plans[0]), ("CONTRACT_ID", c)))), ("list2", None)));
        // Exactly one live line remains and it keeps its key, so the other line was flagged
        // deleted rather than the kept one being recreated.
        Assert.Equal(new[] { (keep, 0m, 280m) }, Soap.Rows($"select glide_no, delete_flag, pay_sum from contract_requestpay_paydetail where requestpay_id = {r1} and delete_flag = 0")
            .Select(r => ((int)r["GLIDE_NO"], (decimal)r["DELETE_FLAG"], (decimal)r["PAY_SUM"])));
        // The deduction saved with RQ1 is now flagged deleted because list2 was sent empty.
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from contract_requestpay_withhold where requestpay_id = {r1}"));
        // This lookup is given the project id in its company_id argument and lists RQ1 as payable
        // with its card term and FEE 280.
        var open = Items(Soap.Call(S, "GetREQUESTINFO_NewBYCID", ("type", "3"), ("company_id", obj.ToString())), "REQUESTPAYEntity3").Single();
        Assert.Equal(("RQ1" + n, "卡付", "280"), (open.Text("REQUEST_DISPLAY_ID"), open.Text("PAYMENT_TYPE_NAME"), open.Text("FEE")));
        // The window 20260107 to 20260107 matches the day of the approval's K2_TIME.
        Assert.Equal("RQ1" + n, Items(Soap.Call(S, "GetREQUESTINFOByCID", ("type", "3"), ("company_id", obj.ToString()), ("begin_date", "20260107"), ("end_date", "20260107")), "REQUESTPAYEntity3").Single().Text("REQUEST_DISPLAY_ID"));
        Ok(Soap.Call(S, "RemoveREQUESTPAY", ("requestpay_ids", r2.ToString())));
        Assert.Equal(new[] { "RQ1" + n }, Col(Soap.Call(S, "GetREQUESTPAYByOID", Query(("obj_id", obj.ToString()))), "REQUESTPAYEntity2", "REQUESTPAY_DISPLAY_ID"));
    }

    /// <summary>
    /// A new user without role types sees none of the shared user's requests, and the count call
    /// answers resultCode "0". For the shared user the request is listed, but a wf_state of "1"
    /// filters it out.
    /// </summary>
    [Fact]
    public void Payment_requests_are_listed_only_for_contract_types_the_user_may_see()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "V" + n);
        NewRequest(Request(obj, c, "RV" + n));
        int stranger = Id(Soap.Call("BASService", "UpdateUSER", ("entity", F(("USER_ID", 0), ("LOGIN_NAME", "s" + n), ("USER_NAME", "外人" + n), ("COMPANY_ID", 0)))));
        Assert.Empty(Items(Soap.Call(S, "GetREQUESTPAYByOID", Query(("obj_id", obj.ToString()), ("user_id", stranger.ToString()))), "REQUESTPAYEntity2"));
        Assert.Equal("0", Soap.Call(S, "GetREQUESTPAYDataCount", Query(("obj_id", obj), ("user_id", stranger.ToString()))).Text("resultCode"));
        Assert.Single(Items(Soap.Call(S, "GetREQUESTPAYByOID", Query(("obj_id", obj.ToString()))), "REQUESTPAYEntity2"));
        Assert.Empty(Items(Soap.Call(S, "GetREQUESTPAYByOID", Query(("obj_id", obj.ToString()), ("wf_state", "1"))), "REQUESTPAYEntity2"));
    }

    /// <summary>
    /// Three non-contract items carry one request each: NA approved with 1000 usable, NB approved
    /// with only 200, NC unapproved with 1000. Only QNA is listed: NB's 200 is below the request's
    /// REAL_SUM 280, and NC lacks approval.
    /// </summary>
    [Fact]
    public void The_QK_list_shows_requests_on_approved_non_contract_items_with_budget_left()
    {
        var n = U(); int obj = NewObj();
        foreach (var (item, usable, k2) in new[] { ("NA", 1000, "2"), ("NB", 200, "2"), ("NC", 1000, "0") })
            NewRequest(Request(obj, NewInfo(obj, item + n, F(("NO_CONTRACT_FLAG", "1"), ("USABLE_SUM", usable), ("K2_FLAG", k2))), "Q" + item + n, ("NO_CONTRACT_FLAG", "1")));
        // The filter n matches the display ids of all three items, "HT-" plus item name and
        // suffix, so only the listing rule separates them.
        Assert.Equal(new[] { "QNA" + n }, Col(Soap.Call(S, "GetREQUESTPAYByOID_QK", Query(("obj_id", obj), ("contract_display_id", n))), "REQUESTPAYEntity2", "REQUESTPAY_DISPLAY_ID"));
    }

    /// <summary>
    /// Maintains the three record kinds under one request: deductions, payee lines against plans,
    /// and payment terms. The deduction saved with the request points at notice WH, while one added
    /// alone has WITHHOLD_ID 0 and is edited from 7 to 9, then removed. A line of 50 joins the 150
    /// one, and removing the card term leaves the cash term.
    /// </summary>
    [Fact]
    public void J49_Maintain_payment_request_sub_records()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "S" + n, Plan(100, 1000, "全款"));
        int plan = Plans(c).Single();
        // The notice is saved first so the request's deduction line can point at it by
        // WITHHOLD_ID.
        int w = Id(Soap.Call(S, "UpdateWITHHOLD", ("entity", Withhold(obj, c, "WH" + n, 20))));
        int r = NewRequest(Request(obj, c, "RS" + n), L("REQUESTPAY_PAYDETAILEntity", Detail(c, plan, 150, "a")),
            L("REQUESTPAY_WITHHOLDEntity", F(("GLIDE_NO", 0), ("WITHHOLD_ID", w), ("WITHHOLD_TYPE", "1"), ("WITHHOLD_SUM", 20), ("CONTRACT_ID", c))),
            paytypes: L("REQUESTPAY_PAYTYPEEntity", F(("PAYMENT_TYPE_NAME", "卡付"), ("APPLY_SUM", 200)), F(("PAYMENT_TYPE_NAME", "现金"), ("APPLY_SUM", 80))));
        // deductions
        Assert.Equal("WH" + n, Items(Soap.Call(S, "GetREQUESTPAY_WITHHOLByRID", ("requestpay_id", r)), "REQUESTPAY_WITHHOLDEntity").Single().Text("WITHHOLD_DISPLAY_ID"));
        int g2 = Id(Soap.Call(S, "UpdateREQUESTPAY_WITHHOLD", ("entity", F(("GLIDE_NO", 0), ("WITHHOLD_ID", 0), ("WITHHOLD_TYPE", "2"), ("WITHHOLD_SUM", 7), ("REQUESTPAY_ID", r), ("CONTRACT_ID", c)))));
        Assert.Equal(g2, Id(Soap.Call(S, "UpdateREQUESTPAY_WITHHOLD", ("entity", F(("GLIDE_NO", g2), ("WITHHOLD_ID", 0), ("WITHHOLD_TYPE", "2"), ("WITHHOLD_SUM", 9), ("REQUESTPAY_ID", r), ("CONTRACT_ID", c))))));
        Assert.Equal("9", Items(Soap.Call(S, "GetREQUESTPAY_WITHHOLDByID", ("glide_no", g2)), "REQUESTPAY_WITHHOLDEntity").Single().Text("WITHHOLD_SUM"));
        // The contract's deductions are the 20 from the request and the 9 from the edit; text
        // order puts "20" before "9".
        Assert.Equal(new[] { "20", "9" }, Col(Soap.Call(S, "GetAllREQUESTPAY_WITHHOLDListCID", ("contract_id", c)), "REQUESTPAY_WITHHOLDEntity", "WITHHOLD_SUM").OrderBy(x => x));
        Assert.Contains(g2.ToString(), Col(Soap.Call(S, "GetAllREQUESTPAY_WITHHOLDList"), "REQUESTPAY_WITHHOLDEntity", "GLIDE_NO"));
        Ok(Soap.Call(S, "RemoveREQUESTPAY_WITHHOLD", ("glide_nos", g2.ToString())));
        // After the removal only the deduction saved with the request remains.
        Assert.Single(Items(Soap.Call(S, "GetAllREQUESTPAY_WITHHOLDListCID", ("contract_id", c)), "REQUESTPAY_WITHHOLDEntity"));
        // payee lines against the contract's payment plans
        int d2 = Id(Soap.Call(S, "UpdateREQUESTPAY_PAYDETAIL", ("entity", F(("GLIDE_NO", 0), ("REQUESTPAY_ID", r), ("PAY_CONDITION", "b"), ("PAY_SUM", 50), ("CONTRACT_PLAN_ID", plan), ("CONTRACT_ID", c)))));
        var lines = Items(Soap.Call(S, "GetREQUESTPAY_PAYDETAIL_ByRID", ("rid", r)), "REQUESTPAY_PAYDETAILEntity");
        // Sorting by length descending, then by text, gives "150" before "50" as a fixed order for
        // the comparison.
        Assert.Equal(new[] { "150", "50" }, lines.Select(l => l.Text("PAY_SUM")).OrderByDescending(x => x.Length).ThenBy(x => x));
        // Each line carries the display id and name of the contract it names.
        Assert.All(lines, l => Assert.Equal(("HT-S" + n, "S" + n), (l.Text("CONTRACT_DISPLAY_ID"), l.Text("CONTRACT_NAME"))));
        Assert.Equal("b", Items(Soap.Call(S, "GetREQUESTPAY_PAYDETAILByID", ("glide_no", d2)), "REQUESTPAY_PAYDETAILEntity").Single().Text("PAY_CONDITION"));
        Assert.Equal(2, Items(Soap.Call(S, "GetAllREQUESTPAY_PAYDETAILListByCID", ("contract_id", c)), "REQUESTPAY_PAYDETAILEntity").Count);
        Assert.Contains(d2.ToString(), Col(Soap.Call(S, "GetAllREQUESTPAY_PAYDETAILList"), "REQUESTPAY_PAYDETAILEntity", "GLIDE_NO"));
        Ok(Soap.Call(S, "RemoveREQUESTPAY_PAYDETAIL", ("glide_nos", d2.ToString())));
        Assert.Single(Items(Soap.Call(S, "GetREQUESTPAY_PAYDETAIL_ByRID", ("rid", r)), "REQUESTPAY_PAYDETAILEntity"));
        // payment terms
        var types = Items(Soap.Call(S, "GetREQUESTPAY_PAYTYPEListByRID", ("rid", r)), "REQUESTPAY_PAYTYPEEntity");
        // Both terms saved with the request are listed; sorting makes the check independent of
        // save order.
        Assert.Equal(new[] { "卡付", "现金" }, types.Select(t => t.Text("PAYMENT_TYPE_NAME")).OrderBy(x => x));
        Assert.Equal(2, Items(Soap.Call(S, "GetREQUESTPAY_PAYTYPEByRID", ("rid", r)), "REQUESTPAY_PAYTYPEEntity").Count);
        // Terms are fetched and removed by PAYMENT_TYPE_ID, so the card term's key is taken from
        // the list.
        int card = int.Parse(types.Single(t => t.Text("PAYMENT_TYPE_NAME") == "卡付").Text("PAYMENT_TYPE_ID"));
        Assert.Equal("200", Items(Soap.Call(S, "GetREQUESTPAY_PAYTYPEByTypeID", ("type_id", card)), "REQUESTPAY_PAYTYPEEntity").Single().Text("APPLY_SUM"));
        // Removing one term by its type id must leave the other term of the same request.
        Ok(Soap.Call(S, "RemoveREQUESTPAY_PAYTYPE", ("type_id", card)));
        Assert.Equal(new[] { "现金" }, Col(Soap.Call(S, "GetREQUESTPAY_PAYTYPEListByRID", ("rid", r)), "REQUESTPAY_PAYTYPEEntity", "PAYMENT_TYPE_NAME"));
    }

    /// <summary>
    /// A type 1 deduction notice on one contract, unapproved with K2_FLAG "0"; more overrides the
    /// defaults, e.g. K2_FLAG "1" in the workflow test, which makes a notice that cannot be
    /// removed.
    /// </summary>
    static (string, object)[] Withhold(int obj, int contract, string display, double sum, params (string, object)[] more) => With(
        F(("WITHHOLD_ID", 0), ("WITHHOLD_DISPLAY_ID", display), ("OBJ_ID", obj), ("COMPANY_ID", Base.Value.Company), ("CONTRACT_ID", contract),
            ("WITHHOLD_TYPE", "1"), ("WITHHOLD_SUM", sum), ("REMARK", "扣" + display), ("K2_FLAG", "0"), ("OPER_ID", Base.Value.User), ("OPER_TIME", "20260105120000"), ("SOURCE", "1")), more);

    /// <summary>
    /// Notices of 30 and 50 are saved and the first edited to 35. The search q matches both by
    /// suffix and contract display id, sum bounds of 0 filter nothing, and withhold_sum_start 40
    /// keeps only the 50. After a request deducts the first, GetWITHHOLDBYREQUESTPAYID lists only
    /// it, and removing the second leaves the first in the project list.
    /// </summary>
    [Fact]
    public void J50_Manage_payment_notices_and_advance_deductions()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "D" + n);
        int w1 = Id(Soap.Call(S, "UpdateWITHHOLD", ("entity", Withhold(obj, c, "WA" + n, 30))));
        int w2 = Id(Soap.Call(S, "UpdateWITHHOLD", ("entity", Withhold(obj, c, "WB" + n, 50))));
        // Resending with WITHHOLD_ID w1 updates the notice and must return the same id.
        Assert.Equal(w1, Id(Soap.Call(S, "UpdateWITHHOLD", ("entity", Withhold(obj, c, "WA" + n, 35, ("WITHHOLD_ID", w1))))));
        var one = Items(Soap.Call(S, "GetWITHHOLDByID", ("withhold_id", w1)), "WITHHOLDEntity").Single();
        Assert.Equal(("35", Base.Value.Login), (one.Text("WITHHOLD_SUM"), one.Text("OPER_NAME")));
        var q = F(("withhold_display_id", n), ("contract_display_id", "HT-D" + n), ("withhold_sum_start", 0), ("withhold_sum_end", 0));
        var byObj = Items(Soap.Call(S, "GetWITHHOLDByOID", With(q, ("obj_id", obj))), "WITHHOLDEntity2");
        Assert.Equal(new[] { "WA" + n, "WB" + n }, byObj.Select(e => e.Text("WITHHOLD_DISPLAY_ID")).OrderBy(x => x));
        Assert.All(byObj, e => Assert.Equal(("D" + n, Base.Value.Login), (e.Text("CONTRACT_NAME"), e.Text("LOGIN_NAME"))));
        Assert.Equal("2", Soap.Call(S, "GetWITHHOLDByOID_COUNT", With(q, ("obj_id", obj))).Text("resultData"));
        // withhold_sum_start 40 keeps the 50 notice and drops the edited 35.
        Assert.Single(Items(Soap.Call(S, "GetWITHHOLDByOID_FY", With(q, ("obj_id", obj), ("withhold_sum_start", 40), ("pageIndex", 1), ("pageSize", 10))), "WITHHOLDEntity2"));
        var unit = With(q, ("partnera_unit", Base.Value.Company + "|甲方"));
        Assert.Equal(2, Items(Soap.Call(S, "GetWITHHOLDByPARTNERA_UNIT", unit), "WITHHOLDEntity2").Count);
        Assert.Equal("2", Soap.Call(S, "GetWITHHOLDByPARTNERA_UNIT_COUNT", unit).Text("resultData"));
        // Page 2 with page size 1 holds the second of the two notices.
        Assert.Single(Items(Soap.Call(S, "GetWITHHOLDByPARTNERA_UNIT_FY", With(unit, ("pageIndex", 2), ("pageSize", 1))), "WITHHOLDEntity2"));
        Assert.Equal(new[] { "35", "50" }, Col(Soap.Call(S, "GetWITHHOLDByCID", ("contract_id", c), ("withhold_display_id", "")), "WITHHOLDEntity2", "WITHHOLD_SUM").OrderBy(x => x));
        // a payment request deducts the first notice
        NewRequest(Request(obj, c, "RD" + n), withholds: L("REQUESTPAY_WITHHOLDEntity", F(("GLIDE_NO", 0), ("WITHHOLD_ID", w1), ("WITHHOLD_SUM", 35), ("CONTRACT_ID", c))));
        // Takes contract and project ids as strings and returns the notices used by requests on
        // the contract: only WA, deducted above.
        Assert.Equal(new[] { w1.ToString() }, Col(Soap.Call(S, "GetWITHHOLDBYREQUESTPAYID", ("contract_id", c.ToString()), ("obj_id", obj.ToString())), "WITHHOLDEntity2", "WITHHOLD_ID"));
        Ok(Soap.Call(S, "RemoveWITHHOLD", ("withhold_ids", w2.ToString())));
        // WB's removal leaves only WA in the same search that found both.
        Assert.Equal(new[] { "WA" + n }, Col(Soap.Call(S, "GetWITHHOLDByOID", With(q, ("obj_id", obj))), "WITHHOLDEntity2", "WITHHOLD_DISPLAY_ID"));
    }

    /// <summary>
    /// A payment order against a request; URGENT_FLAG, K2_FLAG and JS_TYPE can be overridden, and
    /// PAY_SUM is checked against the request's REAL_SUM on save.
    /// </summary>
    static (string, object)[] Pay(int obj, int request, string display, double sum, params (string, object)[] more) => With(
        F(("PAY_ID", 0), ("PAY_DISPLAY_ID", display), ("OBJ_ID", obj), ("COMPANY_ID", Base.Value.Company), ("URGENT_FLAG", "0"), ("CONTRACT_REQUEST_FLAG", "0"),
            ("REQUESTPAY_ID", request), ("ERP_FLAG", "1"), ("PARTNER_UNIT", "付款单位"), ("BANK_ACCOUNT", "工行"), ("PARTNER_CARD_NO", "6222"), ("FUND_TYPE", "1"),
            ("REMARK", "付" + display), ("OPER_ID", Base.Value.User), ("OPER_TIME", "20260108100000"), ("PAY_SUM", sum), ("K2_FLAG", "0"), ("JS_TYPE", "1")), more);

    /// <summary>
    /// UpdatePAY needs both the bill list and the purchase order list even when empty. The pay_id
    /// is read back by display id, so re-saving with PAY_ID returns the same id.
    /// </summary>
    static int NewPay((string, object)[] pay, (string, object)[] bills = null, (string, object)[] cgdd = null)
    {
        Ok(Soap.Call(S, "UpdatePAY", ("entity", pay), ("list", bills ?? None), ("cgddLst", cgdd ?? None)));
        return Int($"select pay_id from contract_pay where pay_display_id = '{pay.First(f => f.Item1 == "PAY_DISPLAY_ID").Item2}'");
    }

    /// <summary>
    /// A type 1 bill with GLIDE_NO 0; callers set GLIDE_NO and PAY_ID through With to edit a bill
    /// already saved.
    /// </summary>
    static (string, object)[] Bill(string number, double fee) => F(("GLIDE_NO", 0), ("BILL_TYPE", "1"), ("BILL_NUMBER", number), ("BILL_FEE", fee), ("BILL_DATE", "20260108"));

    /// <summary>
    /// Two payments on one approved request: PA of 100 with bills of 60 and 40, and PB of 80 marked
    /// urgent. Of the two, only PB is in the company list. Re-saving PA at 120 with only bill A,
    /// now 120, drops bill B, and removing PB leaves PA. Loan contracts are then inserted straight
    /// into bas_debit_info and looked up.
    /// </summary>
    [Fact]
    public void J51_Manage_payment_orders()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "F" + n);
        // REAL_SUM 280 covers both payments, 100 + 80 and after the edit 120 + 80.
        int r = NewRequest(Request(obj, c, "RF" + n, ("K2_FLAG", "2")));
        int p1 = NewPay(Pay(obj, r, "PA" + n, 100), L("PAY_BILLEntity", Bill("A" + n, 60), Bill("B" + n, 40)));
        int p2 = NewPay(Pay(obj, r, "PB" + n, 80, ("URGENT_FLAG", "1")));
        var one = Items(Soap.Call(S, "GetPAYByID", ("pay_id", p1)), "PAYEntity").Single();
        Assert.Equal(("100", Base.Value.Login, r.ToString()), (one.Text("PAY_SUM"), one.Text("OPER_NAME"), one.Text("REQUESTPAY_ID")));
        var q = F(("pay_display_id", n), ("requestpay_display_id", "RF" + n));
        Assert.Equal(new[] { "PA" + n, "PB" + n }, Col(Soap.Call(S, "GetPAYByOID", With(q, ("obj_id", obj.ToString()))), "PAYEntity2", "PAY_DISPLAY_ID").OrderBy(x => x));
        Assert.Equal("2", Soap.Call(S, "GetPAYByOID_COUNT", With(q, ("obj_id", obj))).Text("resultData"));
        // Page 2 with page size 1 holds one of the two payments.
        Assert.Single(Items(Soap.Call(S, "GetPAYByOID_FY", With(q, ("obj_id", obj), ("pageIndex", 2), ("pageSize", 1))), "PAYEntity2"));
        var unit = With(q, ("partnera_unit", Base.Value.Company + "|甲方"));
        Assert.Equal(2, Items(Soap.Call(S, "GetPAYByPARTNERA_UNIT", unit), "PAYEntity2").Count);
        Assert.Equal("2", Soap.Call(S, "GetPAYByPARTNERA_UNIT_COUNT", unit).Text("resultData"));
        Assert.Single(Items(Soap.Call(S, "GetPAYByPARTNERA_UNIT_FY", With(unit, ("pageIndex", 1), ("pageSize", 1))), "PAYEntity2"));
        Assert.Equal(2, Items(Soap.Call(S, "GetPAYByOID_TZ", ("obj_id", obj), ("unit", "")), "PAYEntity2").Count);
        Assert.Equal(new[] { "PA" + n, "PB" + n }, Col(Soap.Call(S, "GetPAYByOCID", ("obj_id", obj), ("contract_id", c)), "PAYEntity2", "PAY_DISPLAY_ID").OrderBy(x => x));
        // The company list also holds other runs' payments, so only p1 and p2 are kept before
        // comparing.
        Assert.Equal(new[] { p2.ToString() }, Col(Soap.Call(S, "GetPAYListByCID", ("cid", Base.Value.Company)), "PAYEntity", "PAY_ID").Where(id => id == p1.ToString() || id == p2.ToString()));
        // saving again keeps the bills sent back by GLIDE_NO
        int keep = Int($"select glide_no from contract_pay_bill where pay_id = {p1} and bill_number = 'A{n}'");
        NewPay(Pay(obj, r, "PA" + n, 120, ("PAY_ID", p1)), L("PAY_BILLEntity", With(Bill("A" + n, 120), ("GLIDE_NO", keep), ("PAY_ID", p1))));
        Assert.Equal(new[] { "120" }, Col(Soap.Call(S, "GetPAY_BILLByPID", ("pid", p1)), "PAY_BILLEntity", "BILL_FEE"));
        // The re-save updates the payment row itself, not only its bills.
        Assert.Equal(120m, Soap.Scalar($"select pay_sum from contract_pay where pay_id = {p1}"));
        Ok(Soap.Call(S, "RemovePAY", ("pay_ids", p2.ToString())));
        Assert.Equal(new[] { "PA" + n }, Col(Soap.Call(S, "GetPAYByOID", With(q, ("obj_id", obj.ToString()))), "PAYEntity2", "PAY_DISPLAY_ID"));
        // loan contracts (贷款合同) come from the fund system (outside the program)
        Soap.Rows($"insert into bas_debit_info (contractcode, contractname, debitcorpname, contractamount, begindate, enddate) values " +
                  $"('DK1{n}', '贷款甲{n}', '银行甲', 5000, '20260101', '20261231'), ('DK2{n}', '贷款乙{n}', '银行乙', 800, '20260101', '20270101')");
        // The code filter n matches both inserted codes, and an empty name filters nothing.
        Assert.Equal(new[] { "DK1" + n, "DK2" + n }, Col(Soap.Call(S, "GetDKHTList", ("code", n), ("name", "")), "HTDKEntity", "CONTRACTCODE").OrderBy(x => x));
        // Adding the name narrows the result to one loan.
        var loan = Items(Soap.Call(S, "GetDKHTList", ("code", n), ("name", "贷款乙" + n)), "HTDKEntity").Single();
        // Amount and end date come back as inserted.
        Assert.Equal(("银行乙", "800", "20270101"), (loan.Text("DEBITCORPNAME"), loan.Text("CONTRACTAMOUNT"), loan.Text("ENDDATE")));
    }

    /// <summary>
    /// Three requests on one contract: EA approved with a wire term of 280, EB approved, EC not. EA
    /// has an approved payment of 100 and a fund plan outcome of 50, so 280 - 100 - 50 = 130 is
    /// offered; EB's payment of 280 covers its whole 280, and neither it nor EC is offered. Once EA
    /// is flagged as on a weekly plan it leaves the direct list.
    /// </summary>
    [Fact]
    public void Requests_offered_for_payment_show_what_is_left_after_payments_and_fund_plans()
    {
        // party is the company id, a bar and the company's stored name: the fixed prefix plus the
        // suffix taken from the login "p" + suffix by Login[1..].
        var n = U(); var party = Base.Value.Company + "|公司" + Base.Value.Login[1..];
        // The same party string is set on the project's PAY_COMPANY_NAME and on the contract's
        // party A.
        int obj = NewObj(("PAY_COMPANY_NAME", party));
        int c = NewInfo(obj, "E" + n, F(("PARTNERA_UNIT", party)));
        int ra = NewRequest(Request(obj, c, "EA" + n, ("K2_FLAG", "2")), paytypes: L("REQUESTPAY_PAYTYPEEntity", F(("PAYMENT_TYPE_NAME", "电汇"), ("APPLY_SUM", 280))));
        int rb = NewRequest(Request(obj, c, "EB" + n, ("K2_FLAG", "2")));
        NewRequest(Request(obj, c, "EC" + n));
        // The term key is read from the first element of that name in the response.
        int type = int.Parse(Soap.Call(S, "GetREQUESTPAY_PAYTYPEListByRID", ("rid", ra)).Text("PAYMENT_TYPE_ID"));
        // Only this payment is approved and linked to the term, and GetPayListByTypeId is later
        // expected to return it alone.
        int pa = NewPay(Pay(obj, ra, "EPA" + n, 100, ("K2_FLAG", "2"), ("PAYMENT_TYPE_ID", type.ToString())));
        NewPay(Pay(obj, rb, "EPB" + n, 280));
        // The plan outcome of 50 also counts against EA in the offered amount.
        SaveWeekPlan(WeekPlan(obj, "EW" + n), None, None, L("WEEKPLAN_OUTCOMEEntity", F(("GLIDE_NO", 0), ("REQUESTPAY_ID", ra), ("PAY_SUM", 50))), None);
        // Calls one offer list with type "0" and the company id, keeps only this run's requests by
        // suffix, and returns display id and FEE pairs.
        List<(string, string)> Offered(string method, params (string, object)[] args) => Items(Soap.Call(S, method, With(F(("type", "0"), ("company_id", Base.Value.Company.ToString())), args)), "REQUESTPAYEntity3")
            .Where(e => e.Text("REQUEST_DISPLAY_ID").EndsWith(n)).Select(e => (e.Text("REQUEST_DISPLAY_ID"), e.Text("FEE"))).ToList();
        // iszt 0 and 1 are expected to give the same single row here.
        Assert.Equal(new[] { ("EA" + n, "130") }, Offered("GetREQUESTINFOByCID_oid", ("obj_id", obj), ("iszt", 0)));
        Assert.Equal(new[] { ("EA" + n, "130") }, Offered("GetREQUESTINFOByCID_oid", ("obj_id", obj), ("iszt", 1)));
        Assert.Equal(new[] { ("EA" + n, "130") }, Offered("GetREQUESTINFOByCID_SKZHXG"));
        Assert.Equal(new[] { pa.ToString() }, Col(Soap.Call(S, "GetPayListByTypeId", ("typeId", type)), "PAYEntity", "PAY_ID"));
        // put on a weekly plan, the request is no longer offered for direct payment
        Ok(Soap.Call(S, "UpdateREQUESTPAY_wpflag", ("entity", Request(obj, c, "EA" + n, ("REQUESTPAY_ID", ra), ("K2_FLAG", "2"), ("WEEKPLAN_FLAG", "1")))));
        Assert.Empty(Offered("GetREQUESTINFOByCID_oid", ("obj_id", obj), ("iszt", 0)));
        // Sent for a request never saved, REQUESTPAY_ID 0 with display id EZ, the call answers
        // resultCode "0".
        Assert.Equal("0", Soap.Call(S, "UpdateREQUESTPAY_wpflag", ("entity", Request(obj, c, "EZ" + n))).Text("resultCode"));
    }

    /// <summary>
    /// REAL_SUM 280 with an approved payment of 200 leaves 80, so a new payment of 80.01 is refused
    /// and not stored. Re-saving the 200 payment under its own PAY_ID is accepted, so its own
    /// amount is not counted twice (200 + 200 would pass 280). The approved request and payment and
    /// a notice with K2_FLAG "1" are all refused removal and keep delete_flag 0.
    /// </summary>
    [Fact]
    public void Payments_may_not_exceed_the_request_and_records_in_workflow_cannot_be_removed()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "G" + n);
        int r = NewRequest(Request(obj, c, "RG" + n, ("K2_FLAG", "2"), ("REAL_SUM", 280)));
        int p = NewPay(Pay(obj, r, "PG" + n, 200, ("K2_FLAG", "2"), ("PAYMENT_TYPE_ID", "0")));
        var over = Soap.Call(S, "UpdatePAY", ("entity", Pay(obj, r, "PH" + n, 80.01)), ("list", None), ("cgddLst", None));
        Assert.Equal(("0", "付款金额超过该单据申请金额！"), (over.Text("resultCode"), over.Text("resultMsg")));
        Assert.Equal(0L, Soap.Scalar($"select count(*) from contract_pay where pay_display_id = 'PH{n}'"));
        // The nested NewPay re-saves payment p unchanged, and the scalar reads its sum back by the
        // returned id.
        Assert.Equal(200m, Soap.Scalar($"select pay_sum from contract_pay where pay_id = {NewPay(Pay(obj, r, "PG" + n, 200, ("PAY_ID", p), ("K2_FLAG", "2")))}"));
        int w = Id(Soap.Call(S, "UpdateWITHHOLD", ("entity", Withhold(obj, c, "WG" + n, 5, ("K2_FLAG", "1")))));
        // Each tuple names the remove method, its argument, the table, the key column and the id;
        // the same refusal and unchanged flag are expected for all three.
        foreach (var (method, arg, table, key, id) in new[] { ("RemoveREQUESTPAY", "requestpay_ids", "contract_requestpay", "requestpay_id", r),
            ("RemovePAY", "pay_ids", "contract_pay", "pay_id", p), ("RemoveWITHHOLD", "withhold_ids", "contract_withhold", "withhold_id", w) })
        {
            var res = Soap.Call(S, method, (arg, id.ToString()));
            Assert.Equal(("0", "您无权删除该记录。"), (res.Text("resultCode"), res.Text("resultMsg")));
            Assert.Equal(0m, Soap.Scalar($"select delete_flag from {table} where {key} = {id}"));
        }
    }

    /// <summary>
    /// Bills and settlements are kept one record at a time against payment PJ of 100. Bills of 30
    /// and 70 are added, the first edited to 35 by GLIDE_NO and the second removed. Two settlements
    /// of 12.5 and 7.0 are created for the request; 7.0 reads back as "7", and removing S2 by
    /// SETTLEMENT_ID leaves S1.
    /// </summary>
    [Fact]
    public void J52_Maintain_payment_bills_and_payment_settlements()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "J" + n);
        int r = NewRequest(Request(obj, c, "RJ" + n));
        int p = NewPay(Pay(obj, r, "PJ" + n, 100));
        // ACCEPTOR is sent with the first bill only.
        int b1 = Id(Soap.Call(S, "UpdatePAY_BILL", ("entity", With(Bill("X" + n, 30), ("PAY_ID", p), ("ACCEPTOR", "承兑人")))));
        int b2 = Id(Soap.Call(S, "UpdatePAY_BILL", ("entity", With(Bill("Y" + n, 70), ("PAY_ID", p)))));
        // Resending with GLIDE_NO b1 edits the fee to 35 and returns the same key.
        Assert.Equal(b1, Id(Soap.Call(S, "UpdatePAY_BILL", ("entity", With(Bill("X" + n, 35), ("GLIDE_NO", b1), ("PAY_ID", p))))));
        Assert.Equal(("35", "X" + n), (Items(Soap.Call(S, "GetPAY_BILLByID", ("glide_no", b1)), "PAY_BILLEntity").Single().Text("BILL_FEE"), Items(Soap.Call(S, "GetPAY_BILLByID", ("glide_no", b1)), "PAY_BILLEntity").Single().Text("BILL_NUMBER")));
        Assert.Equal(new[] { "35", "70" }, Col(Soap.Call(S, "GetPAY_BILLByPID", ("pid", p)), "PAY_BILLEntity", "BILL_FEE").OrderBy(x => x));
        Assert.Contains(b2.ToString(), Col(Soap.Call(S, "GetAllPAY_BILLList"), "PAY_BILLEntity", "GLIDE_NO"));
        Ok(Soap.Call(S, "RemovePAY_BILL", ("glide_nos", b2.ToString())));
        Assert.Equal(new[] { b1.ToString() }, Col(Soap.Call(S, "GetPAY_BILLByPID", ("pid", p)), "PAY_BILLEntity", "GLIDE_NO"));
        // Settlements hang on the request rather than the payment, and are listed by request id.
        foreach (var (d, m) in new[] { ("S1" + n, 12.5), ("S2" + n, 7.0) })
            Ok(Soap.Call(S, "CreatePAY_SETTLEMENT", ("entity", F(("SETTLEMENT_DISPLAY_ID", d), ("REQUESTPAY_ID", r), ("NCC_STATUS", "0"), ("PARMAL_MONEY", m), ("BILL_MAKER", Base.Value.Login), ("OPER_TIME", "20260109")))));
        var sets = Items(Soap.Call(S, "GetPAY_SETTLEMENTLstByRID", ("requestPay_id", r)), "PAY_SETTLEMENTEntity");
        Assert.Equal(new[] { ("S1" + n, "12.5"), ("S2" + n, "7") }, sets.Select(e => (e.Text("SETTLEMENT_DISPLAY_ID"), e.Text("PARMAL_MONEY"))).OrderBy(x => x.Item1));
        Ok(Soap.Call(S, "RemovePAY_SETTLEMENT", ("pay_settlement_id", sets.Single(e => e.Text("SETTLEMENT_DISPLAY_ID") == "S2" + n).Text("SETTLEMENT_ID"))));
        Assert.Equal(new[] { "S1" + n }, Col(Soap.Call(S, "GetPAY_SETTLEMENTLstByRID", ("requestPay_id", r)), "PAY_SETTLEMENTEntity", "SETTLEMENT_DISPLAY_ID"));
    }

    /// <summary>
    /// One purchase order row: ZJE and DDWSQ take total, FPJE and FPWSQ take invoiced, DDBCQKJE
    /// takes asked and DDBCKKJE deducted. In J53 the order with invoiced 0 is listed as prepaid and
    /// the one with an invoice amount is not.
    /// </summary>
    static (string, object)[] Order(string ddh, double total, double invoiced, double asked, double deducted) =>
        F(("DDH", ddh), ("DDRQ", "20260102"), ("GYS", "供应商" + ddh), ("CGY", "采购员"), ("ZJE", total), ("FPJE", invoiced), ("FPWSQ", invoiced), ("DDWSQ", total),
            ("DDBCQKJE", asked), ("DDBCKKJE", deducted));

    // Reaches CostSys.Common.DAL.CONTRACT.JGJ_PAY_INFODAL (GetAllJGJ_PAYINFO) through CONTRACTService.GetJGJ_PAYINFOLIST.
    [Fact]
    public void J53_Look_up_purchase_orders_and_JGJ_payment_info()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "O" + n);
        // ISPURCHASE "1" and PURCHASE_ID mark the request as a purchase request, and its orders
        // travel in cgddLst.
        int r = NewRequest(Request(obj, c, "RO" + n, ("ISPURCHASE", "1"), ("PURCHASE_ID", "DA" + n)), cgdd: L("PURCHASEEntity", Order("DA" + n, 100, 40, 60, 10), Order("DB" + n, 200, 0, 50, 0)));
        // The same request and orders are saved a second time, and the lookup below must still
        // find exactly the two orders.
        NewRequest(Request(obj, c, "RO" + n, ("REQUESTPAY_ID", r), ("ISPURCHASE", "1"), ("PURCHASE_ID", "DA" + n)), cgdd: L("PURCHASEEntity", Order("DA" + n, 100, 40, 60, 10), Order("DB" + n, 200, 0, 50, 0)));   // saved again: the orders keep their project
        Assert.Equal(new[] { ("DA" + n, "60", "10"), ("DB" + n, "50", "0") }, Items(Soap.Call(S, "GetPURCHASEByREQUESTPAYID", ("requestpay_id", r.ToString())), "PURCHASEEntity")
            .Select(e => (e.Text("DDH"), e.Text("DDBCQKJE"), e.Text("DDBCKKJE"))).OrderBy(x => x.Item1));
        // The purchase_id filter n matches both order numbers; REAL_SUM here is the request's 280,
        // and HTH the contract display id.
        var invoiced = Items(Soap.Call(S, "GetPURCHASEList", ("purchase_id", n), ("obj_id", obj.ToString()), ("ISPREPAID", false)), "PURCHASEEntity").Single();
        Assert.Equal(("DA" + n, "HT-O" + n, "280"), (invoiced.Text("DDH"), invoiced.Text("HTH"), invoiced.Text("REAL_SUM")));
        Assert.Equal("DB" + n, Items(Soap.Call(S, "GetPURCHASEList", ("purchase_id", n), ("obj_id", obj.ToString()), ("ISPREPAID", true)), "PURCHASEEntity").Single().Text("DDH"));
        var byContract = Items(Soap.Call(S, "GetPURCHASEListByContract", ("contract_display_id", "HT-O" + n), ("obj_id", obj.ToString()), ("ISPREPAID", false)), "PURCHASEEntity").Single();
        Assert.Equal(("DA" + n, "50", "60"), (byContract.Text("DDH"), byContract.Text("REAL_SUM"), byContract.Text("APPLY_SUM")));
        // Orders are also found by their number within the project.
        Assert.Equal("200", Items(Soap.Call(S, "GetPURCHASEByID", ("purchase_id", "DB" + n), ("obj_id", obj.ToString())), "PURCHASEEntity").Single().Text("ZJE"));
        Assert.Equal(r.ToString(), Items(Soap.Call(S, "GetCGDDListByDDH", ("ddh", "DA" + n), ("obj_id", obj.ToString())), "PURCHASEEntity").Single().Text("REQUESTPAY_ID"));
        // The payment sends order DA again with DDBCFKJE 50, which is then found by pay id.
        int p = NewPay(Pay(obj, r, "PO" + n, 50), cgdd: L("PURCHASEEntity", With(Order("DA" + n, 100, 40, 60, 10), ("DDBCFKJE", 50))));
        Assert.Equal(("DA" + n, "50"), Items(Soap.Call(S, "GetPURCHASEByPAYID", ("pay_id", p.ToString())), "PURCHASEEntity").Select(e => (e.Text("DDH"), e.Text("DDBCFKJE"))).Single());
        // JGJ (建管家) wages: requests of type 12 / 01 with their approved payments
        int w = NewRequest(Request(obj, c, "RL" + n, ("REQUESTPAY_TYPE", "12"), ("SUBITEM", "01"), ("REAL_SUM", 300)));
        NewPay(Pay(obj, w, "PL" + n, 120, ("K2_FLAG", "2")));
        NewPay(Pay(obj, w, "PM" + n, 30));
        // partnerb_unit matches the request's default payee, which contains RL plus the suffix;
        // one row comes back, for the approved PL.
        var jgj = Items(Soap.Call(S, "GetJGJ_PAYINFOLIST", ("obj_ids", obj.ToString()), ("partnerb_unit", "RL" + n)), "JGJ_PAY_INFOEntity").Single();
        Assert.Equal(("RL" + n, "PL" + n, "120", "180"), (jgj.Text("REQUESTPAY_DISPLAY_ID"), jgj.Text("PAY_DISPLAY_ID"), jgj.Text("PAY_SUM"), jgj.Text("UNPAY_SUM")));
    }

    /// <summary>
    /// Ledger update requests record an old and a new payee for one payment request. Two are saved
    /// with cards 222 and 333, and the first is edited to 444 by AU_ID. Both are counted and listed
    /// with the request's display id, REAL_SUM 280 and operator login; removing the second flags it
    /// deleted, and the count drops to 1.
    /// </summary>
    [Fact]
    public void J54_Manage_ledger_update_requests()
    {
        var n = U(); int obj = NewObj();
        int c = NewContract(obj, "A" + n);
        // The request is created only for its id, which Au fetches by display id each time it
        // builds a row.
        NewRequest(Request(obj, c, "RU" + n));
        (string, object)[] Au(string display, string card, params (string, object)[] more) => With(F(("AU_ID", 0), ("AU_DISPLAY_ID", display), ("OBJ_ID", obj),
            ("COMPANY_ID", Base.Value.Company), ("REQUESTPAY_ID", Int($"select requestpay_id from contract_requestpay where requestpay_display_id = 'RU{n}'")),
            ("OLD_PARTNER_UNIT", "旧单位"), ("OLD_BANK_ACCOUNT", "旧行"), ("OLD_CARDNO", "111"), ("PARTNER_UNIT", "新单位"), ("BANK_ACCOUNT", "新行"),
            ("PARTNER_CARD_NO", card), ("K2_FLAG", "0"), ("OPER_ID", Base.Value.User), ("OPER_TIME", "20260110120000"), ("DELETE_FLAG", "0")), more);
        // The save's resultData is not read, so keys are looked up by display id next.
        Ok(Soap.Call(S, "UpdateACCOUNT_UPDATE", ("entity", Au("AU1" + n, "222"))));
        Ok(Soap.Call(S, "UpdateACCOUNT_UPDATE", ("entity", Au("AU2" + n, "333"))));
        int a1 = Int($"select au_id from contract_account_update where au_display_id = 'AU1{n}'"), a2 = Int($"select au_id from contract_account_update where au_display_id = 'AU2{n}'");
        Ok(Soap.Call(S, "UpdateACCOUNT_UPDATE", ("entity", Au("AU1" + n, "444", ("AU_ID", a1)))));
        // The count filters by project, the request's display id and the suffix as the update
        // display filter.
        Assert.Equal("2", Soap.Call(S, "GetACCOUNT_UPDATEDataCount", ("obj_id", obj), ("requestpay_display_id", "RU" + n), ("au_display_id", n)).Text("resultData"));
        var list = Items(Soap.Call(S, "GetACCOUNT_UPDATEList", ("obj_id", obj), ("au_display_id", n), ("requestpay_display_id", ""), ("pageindex", 1), ("pagesize", 10)), "ACCOUNT_UPDATEEntity");
        Assert.Equal(new[] { ("AU1" + n, "444"), ("AU2" + n, "333") }, list.Select(e => (e.Text("AU_DISPLAY_ID"), e.Text("PARTNER_CARD_NO"))).OrderBy(x => x.Item1));
        Assert.All(list, e => Assert.Equal(("RU" + n, "280", Base.Value.Login), (e.Text("REQUESTPAY_DISPLAY_ID"), e.Text("REAL_SUM"), e.Text("OPER_NAME"))));
        Ok(Soap.Call(S, "RemoveACCOUNT_UPDATE", ("id", a2.ToString())));
        Assert.Equal("1", Soap.Call(S, "GetACCOUNT_UPDATEDataCount", ("obj_id", obj), ("au_display_id", n)).Text("resultData"));
        Assert.Equal(1m, Soap.Scalar($"select delete_flag from contract_account_update where au_id = {a2}"));
    }

    /// <summary>
    /// An HR contract for the project with USABLE_SUM 1000; date fills CONTRACT_DATE, whose year
    /// and month pick the salary totals that become its lines. Because more follows an optional
    /// parameter, callers that skip date pass more by name as an array.
    /// </summary>
    static (string, object)[] HrContract(int obj, string display, string date = "20260101", params (string, object)[] more) => With(
        F(("CONTRACT_ID", 0), ("CONTRACT_DISPLAY_ID", display), ("OBJ_ID", obj), ("COMPANY_ID", Base.Value.Company), ("NO_CONTRACT_FLAG", "0"),
            ("CONTRACT_NAME", "人力" + display), ("CONTRACT_TYPE", "1"), ("CONTRACT_SUB_TYPE", "2"), ("PARTNER_UNIT", "劳务公司"), ("CONTRACT_DATE", date),
            ("USABLE_SUM", 1000), ("K2_FLAG", "0"), ("OPER_ID", Base.Value.User), ("OPER_TIME", "20260110120000")), more);

    /// <summary>
    /// Copies of an HR contract share its display id, so the lowest live contract_id is taken,
    /// which is the contract saved here.
    /// </summary>
    static int NewHrContract((string, object)[] entity)
    {
        Ok(Soap.Call(S, "UpdateINFO_HR", ("entity", entity)));
        return Int($"select contract_id from contract_info_hr where contract_display_id = '{entity.First(f => f.Item1 == "CONTRACT_DISPLAY_ID").Item2}' and delete_flag = 0 order by contract_id limit 1");
    }

    /// <summary>
    /// A contract line for one payee unit: the card number is "62" plus the unit, and REMARK is a
    /// fixed prefix plus the unit, which J56 later finds copied into request lines.
    /// </summary>
    static (string, object)[] HrLine(int contract, int obj, string unit, double sum, params (string, object)[] more) => With(
        F(("CONTRACT_DETAIL_ID", 0), ("CONTRACT_ID", contract), ("OBJ_ID", obj), ("COMPANY_ID", Base.Value.Company), ("PARTNER_UNIT", unit), ("PARTNER_CARD_NO", "62" + unit),
            ("BANK_ACCOUNT", "建行"), ("USABLE_SUM", sum), ("PAY_DATE", "20260125"), ("REMARK", "工资" + unit), ("OPER_ID", Base.Value.User)), more);

    // Reaches CostSys.Common.DAL.CONTRACT.INFO_HRDAL (CreateINFO_HR, UpdateINFO_HR, GetINFO_HRListByParams, GetINFO_HRByOBJ, GetINFO_HRByID, CreateDETAIL_HR, UpdateDETAIL_HR, GetDETAIL_HRByID, GetDETAIL_HRListByID, CopyInfo_HR, RemoveDETAIL_HR, RemoveINFO_HR) through CONTRACTService.UpdateINFO_HR / GetINFO_HRList / GetINFO_HRByOBJ / GetINFO_HRByID / UpdateDETAIL_HR / GetDETAIL_HRByID / GetDETAIL_HRList / CopyINFO_HR / RemoveDETAIL_HR / RemoveINFO_HR.
    [Fact]
    public void J55_Manage_HR_contracts_and_their_lines()
    {
        var n = U(); int obj = NewObj();
        int h1 = NewHrContract(HrContract(obj, "HA" + n)), h2 = NewHrContract(HrContract(obj, "HB" + n));
        Ok(Soap.Call(S, "UpdateINFO_HR", ("entity", HrContract(obj, "HA" + n, more: new[] { ("CONTRACT_ID", (object)h1), ("USABLE_SUM", 1500) }))));
        Assert.Equal(new[] { ("HA" + n, "1500"), ("HB" + n, "1000") }, Items(Soap.Call(S, "GetINFO_HRList", ("obj_id", obj), ("contract_display_id", n)), "INFO_HREntity")
            .Select(e => (e.Text("CONTRACT_DISPLAY_ID"), e.Text("USABLE_SUM"))).OrderBy(x => x.Item1));
        // The contracts are expected in descending id order, HB before HA.
        Assert.Equal(new[] { h2.ToString(), h1.ToString() }, Col(Soap.Call(S, "GetINFO_HRByOBJ", ("obj_id", obj)), "INFO_HREntity", "CONTRACT_ID"));
        Assert.Equal("人力HA" + n, Items(Soap.Call(S, "GetINFO_HRByID", ("contract_id", h1)), "INFO_HREntity").Single().Text("CONTRACT_NAME"));
        Ok(Soap.Call(S, "UpdateDETAIL_HR", ("entity", HrLine(h1, obj, "U1" + n, 600))));
        Ok(Soap.Call(S, "UpdateDETAIL_HR", ("entity", HrLine(h1, obj, "U2" + n, 400))));
        int d1 = Int($"select contract_detail_id from contract_detail_hr where partner_unit = 'U1{n}'"), d2 = Int($"select contract_detail_id from contract_detail_hr where partner_unit = 'U2{n}'");
        // Resending with CONTRACT_DETAIL_ID d1 edits U1's line from 600 to 650.
        Ok(Soap.Call(S, "UpdateDETAIL_HR", ("entity", HrLine(h1, obj, "U1" + n, 650, ("CONTRACT_DETAIL_ID", d1)))));
        var line = Items(Soap.Call(S, "GetDETAIL_HRByID", ("contract_detail_id", d1)), "DETAIL_HREntity").Single();
        Assert.Equal(("650", "62U1" + n, Base.Value.Login), (line.Text("USABLE_SUM"), line.Text("PARTNER_CARD_NO"), line.Text("OPER_NAME")));
        // Lines come back in save order, U1 then U2, with no sort applied.
        Assert.Equal(new[] { "U1" + n, "U2" + n }, Col(Soap.Call(S, "GetDETAIL_HRList", ("contract_id", h1.ToString())), "DETAIL_HREntity", "PARTNER_UNIT"));
        // copying takes the contract and its lines into a new contract
        Ok(Soap.Call(S, "CopyINFO_HR", ("strID", h1), ("oper_id", Base.Value.User)));
        // The copy has the highest contract_id among live rows with HA's display id, and must
        // differ from h1.
        int copy = Int($"select max(contract_id) from contract_info_hr where contract_display_id = 'HA{n}' and delete_flag = 0");
        Assert.NotEqual(h1, copy);
        // The copied lines keep unit and amount, including the edit to 650.
        Assert.Equal(new[] { ("U1" + n, "650"), ("U2" + n, "400") }, Items(Soap.Call(S, "GetDETAIL_HRList", ("contract_id", copy.ToString())), "DETAIL_HREntity")
            .Select(e => (e.Text("PARTNER_UNIT"), e.Text("USABLE_SUM"))));
        Ok(Soap.Call(S, "RemoveDETAIL_HR", ("id", d2.ToString())));
        Assert.Equal(new[] { d1.ToString() }, Col(Soap.Call(S, "GetDETAIL_HRList", ("contract_id", h1.ToString())), "DETAIL_HREntity", "CONTRACT_DETAIL_ID"));
        Ok(Soap.Call(S, "RemoveINFO_HR", ("id", h2.ToString())));
        // Two HA rows remain, the original and the copy, and HB is gone.
        Assert.Equal(new[] { "HA" + n, "HA" + n }, Col(Soap.Call(S, "GetINFO_HRList", ("obj_id", obj), ("contract_display_id", n)), "INFO_HREntity", "CONTRACT_DISPLAY_ID"));
    }

    /// <summary>
    /// Saving a new HR contract fills its lines from v_hr_xzhj rows of the same project, company,
    /// management-system code and year and month of CONTRACT_DATE. Of the four rows inserted, only
    /// C1 (120) and C2 (80) match: C3 is in period 04 and C4 under another code. GetV_HR_XZHJ for
    /// that year and period returns C1, C2 and C4, so it does not filter by code.
    /// </summary>
    [Fact]
    public void A_new_HR_contract_takes_its_lines_from_the_HR_salary_totals_of_its_segment_and_period()
    {
        // ms rebuilds the company's MANAGEMENTSYSTEM, "M" plus the suffix, from the login "p" plus
        // the same suffix.
        var n = U(); int obj = NewObj(); var ms = "M" + Base.Value.Login[1..];
        // Random.Next excludes its upper bound, so year is 2100 to 2998; a year that far out makes
        // rows inserted by other runs unlikely to share this period.
        var year = new Random().Next(2100, 2999).ToString();
        // v_hr_xzhj is filled by the HR system (outside the program)
        Soap.Rows($"insert into v_hr_xzhj values ('C1', '分包甲{n}', '{year}', '03', 120, {obj}, {Base.Value.Company}, '{ms}'), ('C2', '分包乙{n}', '{year}', '03', 80, {obj}, {Base.Value.Company}, '{ms}'), " +
                  $"('C3', '别期{n}', '{year}', '04', 5, {obj}, {Base.Value.Company}, '{ms}'), ('C4', '别段{n}', '{year}', '03', 9, {obj}, {Base.Value.Company}, 'X{n}')");
        // CONTRACT_DATE year + "0315" places the contract in period 03 of that year.
        int h = NewHrContract(HrContract(obj, "HS" + n, year + "0315"));
        Assert.Equal(new[] { ("分包乙" + n, "80"), ("分包甲" + n, "120") }, Items(Soap.Call(S, "GetDETAIL_HRList", ("contract_id", h.ToString())), "DETAIL_HREntity")
            .Select(e => (e.Text("PARTNERB_UNIT"), e.Text("USABLE_SUM"))).OrderBy(x => x.Item1));
        // The CORPNAME suffix keeps only this run's rows before the codes are compared.
        Assert.Equal(new[] { "C1", "C2", "C4" }, Items(Soap.Call(S, "GetV_HR_XZHJ", ("cyear", year), ("cperiod", "03")), "XZHJEntity")
            .Where(e => e.Text("CORPNAME").EndsWith(n)).Select(e => e.Text("CORPCODE")).OrderBy(x => x));
    }

    /// <summary>
    /// HR payment requests copy the lines of their HR contract. QA (500) and QB (100) are saved on
    /// contract HR, which has lines V1 300 and V2 200. QA's V1 is edited to 250, a new contract
    /// line V3 of 50 is added to the request and V2 removed, giving V1 250 and V3 50. Saving QA
    /// again replaces its lines with the contract's current V1 300, V2 200 and V3 50; removing QB
    /// leaves QA.
    /// </summary>
    [Fact]
    public void J56_Manage_HR_payment_requests_and_their_lines()
    {
        var n = U(); int obj = NewObj();
        int h = NewHrContract(HrContract(obj, "HR" + n));
        Ok(Soap.Call(S, "UpdateDETAIL_HR", ("entity", HrLine(h, obj, "V1" + n, 300))));
        Ok(Soap.Call(S, "UpdateDETAIL_HR", ("entity", HrLine(h, obj, "V2" + n, 200))));
        (string, object)[] Rq(string display, params (string, object)[] more) => With(F(("REQUESTPAY_ID", 0), ("REQUESTPAY_DISPLAY_ID", display), ("OBJ_ID", obj),
            ("COMPANY_ID", Base.Value.Company), ("CONTRACT_ID", h), ("NO_CONTRACT_FLAG", "0"), ("REQUESTPAY_TYPE", Base.Value.QkType), ("SUBITEM", Base.Value.QkSub),
            ("PARTNER_UNIT", "劳务公司"), ("REAL_SUM", 500), ("K2_FLAG", "1"), ("OPER_ID", Base.Value.User), ("OPER_TIME", "20260111120000"), ("JBLX", "1")), more);
        // The save's resultData is not read, and the keys are found by display id in
        // contract_requestpay_hr.
        Ok(Soap.Call(S, "UpdateREQUESTPAY_HR", ("entity", Rq("QA" + n))));
        Ok(Soap.Call(S, "UpdateREQUESTPAY_HR", ("entity", Rq("QB" + n, ("REAL_SUM", 100)))));
        int r1 = Int($"select requestpay_id from contract_requestpay_hr where requestpay_display_id = 'QA{n}'"), r2 = Int($"select requestpay_id from contract_requestpay_hr where requestpay_display_id = 'QB{n}'");
        var list = Items(Soap.Call(S, "GetREQUESTPAY_HRList", ("obj_id", obj), ("contract_display_id", "HR" + n)), "REQUESTPAY_HREntity");
        Assert.Equal(new[] { ("QA" + n, "500"), ("QB" + n, "100") }, list.Select(e => (e.Text("REQUESTPAY_DISPLAY_ID"), e.Text("REAL_SUM"))).OrderBy(x => x.Item1));
        Assert.All(list, e => Assert.Equal(("人力HR" + n, Base.Value.Login), (e.Text("CONTRACT_NAME"), e.Text("LOGIN_NAME"))));
        var one = Items(Soap.Call(S, "GetREQUESTPAY_HRByID", ("_id", r1)), "REQUESTPAY_HREntity").Single();
        // The request was sent with K2_FLAG "1" but reads back "0"; TYPE_NAME is compared on its
        // first three characters because the name ends in the suffix.
        Assert.Equal(("0", "工程款", Base.Value.Login), (one.Text("K2_FLAG"), one.Text("TYPE_NAME")[..3], one.Text("OPER_NAME")));
        // the contract's lines are copied into each request
        var lines = Items(Soap.Call(S, "GetREQUESTPAY_DETAIL_HRList", ("requestpay_id", r1.ToString())), "REQUESTPAY_DETAIL_HREntity");
        // Each copied line keeps the contract line's unit, takes its USABLE_SUM as REAL_SUM, and
        // carries its remark behind a fixed prefix.
        Assert.Equal(new[] { ("V1" + n, "300", "【同步于薪资合同】工资V1" + n), ("V2" + n, "200", "【同步于薪资合同】工资V2" + n) },
            lines.Select(e => (e.Text("PARTNERB_UNIT"), e.Text("REAL_SUM"), e.Text("REMARK"))).OrderBy(x => x.Item1));
        var v1 = lines.Single(e => e.Text("PARTNERB_UNIT") == "V1" + n);
        // The line is edited by REQUESTPAY_DETAIL_ID and keeps its INFO_HR_DETAIL_ID link to the
        // contract line.
        Ok(Soap.Call(S, "UpdateREQUESTPAY_DETAIL_HR", ("entity", F(("REQUESTPAY_DETAIL_ID", v1.Text("REQUESTPAY_DETAIL_ID")), ("REQUESTPAY_ID", r1), ("PARTNERB_UNIT", "V1" + n),
            ("REAL_SUM", 250), ("INFO_HR_DETAIL_ID", v1.Text("INFO_HR_DETAIL_ID")), ("OPER_ID", Base.Value.User)))));
        // V3 is added to the contract first so the request line below can link to its key.
        Ok(Soap.Call(S, "UpdateDETAIL_HR", ("entity", HrLine(h, obj, "V3" + n, 50))));
        Ok(Soap.Call(S, "UpdateREQUESTPAY_DETAIL_HR", ("entity", F(("REQUESTPAY_DETAIL_ID", 0), ("REQUESTPAY_ID", r1), ("PARTNERB_UNIT", "V3" + n), ("REAL_SUM", 50),
            ("INFO_HR_DETAIL_ID", Int($"select contract_detail_id from contract_detail_hr where partner_unit = 'V3{n}'")), ("OPER_ID", Base.Value.User)))));
        // V2's request line is removed by its own detail id, leaving the contract line untouched.
        Ok(Soap.Call(S, "RemoveREQUESTPAY_DETAIL_HR", ("id", lines.Single(e => e.Text("PARTNERB_UNIT") == "V2" + n).Text("REQUESTPAY_DETAIL_ID"))));
        Assert.Equal(new[] { ("V1" + n, "250"), ("V3" + n, "50") }, Items(Soap.Call(S, "GetREQUESTPAY_DETAIL_HRList", ("requestpay_id", r1.ToString())), "REQUESTPAY_DETAIL_HREntity")
            .Select(e => (e.Text("PARTNERB_UNIT"), e.Text("REAL_SUM"))).OrderBy(x => x.Item1));
        // saving the request again takes the contract's lines afresh
        Ok(Soap.Call(S, "UpdateREQUESTPAY_HR", ("entity", Rq("QA" + n, ("REQUESTPAY_ID", r1), ("REAL_SUM", 480)))));
        Assert.Equal(new[] { ("V1" + n, "300"), ("V2" + n, "200"), ("V3" + n, "50") }, Items(Soap.Call(S, "GetREQUESTPAY_DETAIL_HRList", ("requestpay_id", r1.ToString())), "REQUESTPAY_DETAIL_HREntity")
            .Select(e => (e.Text("PARTNERB_UNIT"), e.Text("REAL_SUM"))).OrderBy(x => x.Item1));
        // QB is removed by its id passed as a string, and the list then holds QA alone.
        Ok(Soap.Call(S, "RemoveREQUESTPAY_HR", ("id", r2.ToString())));
        Assert.Equal(new[] { "QA" + n }, Col(Soap.Call(S, "GetREQUESTPAY_HRList", ("obj_id", obj)), "REQUESTPAY_HREntity", "REQUESTPAY_DISPLAY_ID"));
    }
}
