/*
 * Integration tests that call the SOAP web services and check both the JSON or XML replies and the
 * database rows the calls leave behind. Each test builds its own company, user, project, supplier
 * and documents through the New* helpers. Ids from U and N keep the names and ids unique, so every
 * query filters on this test's own values. Setup calls go through Id, which asserts resultCode "1"
 * first, so a failed setup stops the test at that step. Pub parses PUBLICService replies as JSON,
 * while Sum returns SUMMARYService replies as raw text. OutsideCalls reads what the outside stub
 * recorded from the relay.
 */
using System.Text.Json;
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

/// <summary>PUBLICService and SUMMARYService jobs J95-J102: what XB, ZhaoCai, NCC, GESOP, external units and the mobile app call.</summary>
public class IntegrationTests
{
    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens, and the first ten become a suffix that
    /// keeps names apart across runs against the same database.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];
    /// <summary>
    /// Returns a nine-digit number used as a company display id. Negated, it is passed as an id in
    /// the refusal tests.
    /// </summary>
    static int N() => Random.Shared.Next(100000000, 999999999);
    /// <summary>
    /// Passes the tuples through unchanged, so field lists can be written inline and keep their
    /// order.
    /// </summary>
    static (string, object)[] F(params (string, object)[] f) => f;
    /// <summary>
    /// Asserting resultCode before parsing means a refused save shows up as an assertion failure
    /// rather than a parse error. int.Parse still throws if resultData is not an integer.
    /// </summary>
    static int Id(XElement r) { Assert.Equal("1", r.Text("resultCode")); return int.Parse(r.Text("resultData")); }
    /// <summary>
    /// Takes the text value of the SOAP reply element and parses it as JSON. The root element is
    /// what the tests inspect for code, data and msg.
    /// </summary>
    static JsonElement Pub(string m, params (string, object)[] a) => JsonDocument.Parse(Soap.Call("PUBLICService", m, a).Value).RootElement;
    /// <summary>
    /// Single throws unless the query returns exactly one row.
    /// </summary>
    static Dictionary<string, object> Row(string sql) => Soap.Rows(sql).Single();
    /// <summary>
    /// Uses the invariant culture so that 100.5 prints as "100.5". A null value gives an empty
    /// string, which the reply-file test relies on for a letter with no files.
    /// </summary>
    static string Str(object v) => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
    /// <summary>
    /// Default System.Text.Json options keep the property names as declared, so anonymous members
    /// become the upper-case keys the services read.
    /// </summary>
    static string Json(object o) => JsonSerializer.Serialize(o);

    /// <summary>
    /// Returns the internal company id, which is not the display id. XbCost and GetInfoByPurChase
    /// take the display id, while NCC_COST takes the internal id.
    /// </summary>
    static int NewCompany(string display) =>
        Id(Soap.Call("BASService", "UpdateCOMPANY", ("entity", F(("COMPANY_ID", 0), ("COMPANY_NAME", "C" + display), ("PARENT_ID", 0), ("DEPT_FLAG", "0"),
            ("OPER_ID", 0), ("OPER_TIME", "2024-01-01"), ("COMPANY_DISPLAY_ID", display), ("MANAGEMENTSYSTEM", "01")))));

    /// <summary>
    /// The login is "L"+u and the user number is "N"+u. XbCost sends "N"+u as OPER_ID, and J95
    /// expects the internal user id to be stored, so the service resolves the number to the user.
    /// </summary>
    static int NewUser(string u, int company) =>
        Id(Soap.Call("BASService", "UpdateUSER", ("entity", F(("USER_ID", 0), ("USER_NAME", "u" + u), ("COMPANY_ID", company), ("DEPT_ID", 0), ("OPER_ID", 0),
            ("OPER_TIME", "2024-01-01"), ("PASSWORD", "pw"), ("LOGIN_NAME", "L" + u), ("USER_NO", "N" + u)))));

    /// <summary>
    /// Creates a top-level project (PAR_ID 0) with display id `display` and returns its internal
    /// id.
    /// </summary>
    static int NewObj(int company, string display) =>
        Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", F(("OBJ_ID", 0), ("OBJ_NAME", "P" + display), ("PAR_ID", 0), ("COMPANY_ID", company),
            ("OPER_ID", 0), ("OBJ_DISPLAY_ID", display), ("OBJ_TYPE", "1")))));

    /// <summary>
    /// The SAP id is "SAP"+u and the name is "S"+u. NCC intake turns the SAP id into the stored
    /// unit form "{supply id}|S{u}".
    /// </summary>
    static int NewSupply(string u) =>
        Id(Soap.Call("BASService", "UpdateSUPPLY", ("entity", F(("SUPPLY_ID", 0), ("SUPPLY_NAME", "S" + u), ("SUPPLY_SAP_ID", "SAP" + u)))));

    /// <summary>
    /// An empty list for list parameters the tests leave unused.
    /// </summary>
    static readonly (string, object)[] None = new (string, object)[0];
    /// <summary>The fields with the given ones put in place (a field that comes twice is read the first time), the others appended.</summary>
    static (string, object)[] With((string, object)[] fields, (string, object)[] more) =>
        fields.Select(f => more.Any(m => m.Item1 == f.Item1) ? more.First(m => m.Item1 == f.Item1) : f).Concat(more.Where(m => !fields.Any(f => f.Item1 == m.Item1))).ToArray();

    /// <summary>
    /// The fields in `more` replace the defaults in place, and the other defaults stay. For
    /// example, J100 passes CONTRACT_SUM 100 and K2_FLAG "2", yet USABLE_SUM stays 1000 and ISMAIN
    /// stays "1". The pay plan and yzlxh lists are sent empty.
    /// </summary>
    static int NewContract(int co, int obj, int user, string name, params (string, object)[] more) =>
        Id(Soap.Call("CONTRACTService", "UpdateINFO", ("infoEntity", With(F(("CONTRACT_ID", 0), ("CONTRACT_DISPLAY_ID", "HT-" + name), ("OBJ_ID", obj), ("COMPANY_ID", co),
            ("CONTRACT_NAME", name), ("CONTRACT_TYPE", "1"), ("CONTRACT_SUB_TYPE", "1"), ("ISMAIN", "1"), ("NO_CONTRACT_FLAG", "0"), ("CONTRACT_SUM", 1000),
            ("USABLE_SUM", 1000), ("CONTRACT_DATE", "20260105"), ("K2_FLAG", "0"), ("OPER_ID", user)), more)), ("pay_planList", None), ("yzlxh_lst", None)));

    /// <summary>
    /// Sends one JSON with a contract part and a request part. The contract's COMPANY_ID is the
    /// company display id and its OPER_ID is the user number. The request's COMPANY_ID is always 7,
    /// and J95 finds 7 stored on the request row unchanged.
    /// </summary>
    static JsonElement XbCost(int companyDisplay, string userNo, int obj, string name, double sum, double pay) =>
        Pub("xb_cost", ("str_JSON", Json(new
        {
            xb_CONTRACT = new { C_GUID = "G" + name, COMPANY_ID = companyDisplay, OBJ_ID = obj, CONTRACT_NAME = name, CONTRACT_TYPE = "1", CONTRACT_SUB_TYPE = "2",
                CONTRACT_DATE = "2024-03-01", PARTNERB_UNIT = "B" + name, PAYMENT_TYPE = "1", CONTRACT_SUM = sum, REMARK = "R" + name, OPER_ID = userNo },
            xb_REQUEST = new { COMPANY_ID = 7, OBJ_ID = obj, REQUESTPAY_TYPE = "1", SUPPLY_SAP_ID = "SAP" + name, SUPPLY_NMAE = "S" + name, REAL_SUM = pay, REMARK = "Q" + name }
        })));

    [Fact]
    public void J95_Accept_a_no_contract_contract_plus_payment_request_from_XB()
    {
        string u = U(); int display = N();
        int co = NewCompany(display.ToString()), user = NewUser(u, co), obj = NewObj(co, "O" + u);
        // A code of 0 means the pair was accepted. The two calls differ in name and sums so the
        // rows can be told apart.
        Assert.Equal(0, XbCost(display, "N" + u, obj, "A" + u, 1200.5, 300).GetProperty("code").GetInt32());
        Assert.Equal(0, XbCost(display, "N" + u, obj, "B" + u, 800, 800).GetProperty("code").GetInt32());
        // Joins each contract to its request row. Ordering by name puts "A"+u first, which the
        // positional asserts below depend on.
        var rows = Soap.Rows($"select i.contract_id, i.contract_name, i.company_id, i.contract_sum, i.usable_sum, i.k2_flag, i.no_contract_flag, i.oper_id, i.c_guid, "
            + $"r.real_sum, r.apply_sum, r.oper_id roper, r.k2_flag rk2, r.company_id rco from contract_info i join contract_requestpay r on r.contract_id = i.contract_id "
            + $"where i.obj_id = {obj} order by i.contract_name");
        Assert.Equal(new[] { "A" + u, "B" + u }, rows.Select(r => r["CONTRACT_NAME"]));
        // The contract sums come back as 1200.5 and 800, which shows fractional amounts survive
        // intake.
        Assert.Equal(new[] { 1200.5, 800 }, rows.Select(r => Convert.ToDouble(r["CONTRACT_SUM"])));
        Assert.Equal(new[] { 300.0, 800 }, rows.Select(r => Convert.ToDouble(r["REAL_SUM"])));
        Assert.All(rows, r =>
        {
            // On every row the company display id resolves to the internal id co and the user
            // number resolves to the internal user id. The contract gets K2 flag "2" and
            // no-contract flag "1", while the request gets K2 flag "0" and keeps company 7.
            Assert.Equal((Str(co), "2", "1", Str(user), "0", "7"), (Str(r["COMPANY_ID"]), Str(r["K2_FLAG"]), Str(r["NO_CONTRACT_FLAG"]), Str(r["OPER_ID"]), Str(r["RK2"]), Str(r["RCO"])));
            // USABLE_SUM is set equal to CONTRACT_SUM, so 1200.5 gives 1200.5 usable.
            Assert.Equal(r["CONTRACT_SUM"], r["USABLE_SUM"]);
            // APPLY_SUM copies REAL_SUM, so the first request shows 300 for both.
            Assert.Equal(r["REAL_SUM"], r["APPLY_SUM"]);
            Assert.Equal(r["OPER_ID"], r["ROPER"]);
        });
        // C_GUID is stored as sent, which is "G" plus the contract name.
        Assert.Equal("GA" + u, rows[0]["C_GUID"]);
    }

    [Fact]
    public void J95_XB_requests_with_bad_json_or_an_unknown_company_or_user_are_refused()
    {
        string u = U(); int display = N();
        int co = NewCompany(display.ToString()), obj = NewObj(co, "O" + u);
        NewUser(u, co);
        // The literal "null" parses to a JSON null and is refused with -1.
        Assert.Equal(-1, Pub("xb_cost", ("str_JSON", "null")).GetProperty("code").GetInt32());
        // A fresh random display id is used here, so the company lookup is expected to fail.
        Assert.Equal(-1, XbCost(N(), "N" + u, obj, "A" + u, 10, 10).GetProperty("code").GetInt32());
        // "NO"+u is not the user number of the user created above, so the request is refused.
        Assert.Equal(-1, XbCost(display, "NO" + u, obj, "B" + u, 10, 10).GetProperty("code").GetInt32());
        // None of the three refusals leaves a contract row behind.
        Assert.Empty(Soap.Rows($"select 1 from contract_info where obj_id = {obj}"));
    }

    [Fact]
    public void J96_ZhaoCai_lists_deletes_and_settles_purchase_contracts()
    {
        string u = U(); int display = N();
        int co = NewCompany(display.ToString()), user = NewUser(u, co), obj = NewObj(co, "O" + u), supply = NewSupply(u);
        // Purchase contracts carry ISPURCHASE "1" and a partner-B unit in the form "{supply
        // id}|S{u}", which the partnerB filter "S"+u matches.
        int a = NewContract(co, obj, user, "A" + u, ("ISPURCHASE", "1"), ("PARTNERB_UNIT", supply + "|S" + u));
        int b = NewContract(co, obj, user, "B" + u, ("ISPURCHASE", "1"), ("PARTNERB_UNIT", supply + "|S" + u));
        // Contract C differs only in ISPURCHASE "0", and it must be absent from the listing.
        NewContract(co, obj, user, "C" + u, ("ISPURCHASE", "0"), ("PARTNERB_UNIT", supply + "|S" + u));
        // company_id takes the display id, not the internal id.
        var r = Pub("GetInfoByPurChase", ("company_id", display.ToString()), ("pageIndex", "1"), ("pageSize", "10"), ("partnerB", "S" + u));
        Assert.Equal(0, r.GetProperty("error_code").GetInt32());
        var data = r.GetProperty("data").EnumerateArray().ToList();
        // The data holds the two purchase contracts plus two entries with ids "-9999" and "-8888".
        // Same ignores order here.
        Same(new[] { a.ToString(), b.ToString(), "-9999", "-8888" }, data.Select(d => d.GetProperty("CONTRACT_ID").GetString()));
        var da = data.Single(d => d.GetProperty("CONTRACT_ID").GetString() == a.ToString());
        // SUPPLY_SAP_ID matches the supplier named at the front of PARTNERB_UNIT, and LOGIN_NAME
        // is the contract operator's login.
        Assert.Equal(("HT-A" + u, "SAP" + u, supply + "|S" + u, "L" + u), (da.GetProperty("CONTRACT_DISPLAY_ID").GetString(), da.GetProperty("SUPPLY_SAP_ID").GetString(),
            da.GetProperty("PARTNERB_UNIT").GetString(), da.GetProperty("LOGIN_NAME").GetString()));

        // This callback reports success as code 1, not the 0 used by the listing. The fee is sent
        // as the text "876.5".
        Assert.Equal(1, Pub("CallBackZCContract", ("contract_id", a), ("zc_flag", "2"), ("zc_settlement_fee", "876.5"), ("zc_remark", "M" + u), ("zc_processId", "P" + u)).GetProperty("code").GetInt32());
        var row = Row($"select zc_flag, zc_settlement_fee, zc_remark, zc_processid from contract_info where contract_id = {a}");
        // The fee is compared with 876.5m, so the column must come back as a decimal.
        Assert.Equal(("2", 876.5m, "M" + u, "P" + u), (row["ZC_FLAG"], row["ZC_SETTLEMENT_FEE"], row["ZC_REMARK"], row["ZC_PROCESSID"]));

        // UpdateContractInfo marks the contract deleted by setting delete_flag to "1" rather than
        // removing the row.
        Assert.Equal(0, Pub("UpdateContractInfo", ("contract_id", b)).GetProperty("error_code").GetInt32());
        Assert.Equal("1", Str(Soap.Scalar($"select delete_flag from contract_info where contract_id = {b}")));
        data = Pub("GetInfoByPurChase", ("company_id", display.ToString()), ("pageIndex", "1"), ("pageSize", "10"), ("partnerB", "S" + u)).GetProperty("data").EnumerateArray().ToList();
        // Unlike the first listing, this comparison is order-sensitive: contract a must come
        // before the two fixed entries.
        Assert.Equal(new[] { a.ToString(), "-9999", "-8888" }, data.Select(d => d.GetProperty("CONTRACT_ID").GetString()));
    }

    [Fact]
    public void J96_ZhaoCai_calls_refuse_missing_paging_and_unknown_contracts()
    {
        // An empty pageIndex is refused with this exact message, even though company_id is not a
        // valid id.
        Assert.Equal("分页参数为空", Pub("GetInfoByPurChase", ("company_id", "x"), ("pageIndex", ""), ("pageSize", "10"), ("partnerB", "")).GetProperty("error_msg").GetString());
        // An unknown contract id gives error_code -1.
        Assert.Equal(-1, Pub("UpdateContractInfo", ("contract_id", -N())).GetProperty("error_code").GetInt32());
    }

    /// <summary>
    /// Takes internal ids for company, project and operator, while both party units are sent as
    /// supplier SAP ids. The parameter here is "str_json", whereas xb_cost takes "str_JSON".
    /// </summary>
    static JsonElement NccCost(int co, int obj, int user, string a, string b, string name, double sum) =>
        Pub("NCC_COST", ("str_json", Json(new
        {
            ncc_CONTRACT = new { COMPANY_ID = co, OBJ_ID = obj, CONTRACT_NAME = name, CONTRACT_TYPE = "1", CONTRACT_SUB_TYPE = "1", CONTRACT_DATE = "2024-05-01",
                PARTNERA_UNIT = a, PARTNERB_UNIT = b, CONTRACT_SUM = sum, OPER_ID = user, PURCHASE_ID = "PU" + name, REMARK = "R" + name }
        })));

    [Fact]
    public void J97_NCC_contract_intake_and_contract_name_lookup()
    {
        string u = U(), v = U();
        int co = NewCompany(N().ToString()), user = NewUser(u, co), obj = NewObj(co, "O" + u), sa = NewSupply(u), sb = NewSupply(v);
        // The two calls swap the suppliers between party A and party B, so the unit resolution is
        // checked in both positions.
        var r1 = NccCost(co, obj, user, "SAP" + u, "SAP" + v, "A" + u, 500);
        var r2 = NccCost(co, obj, user, "SAP" + v, "SAP" + u, "B" + u, 700.25);
        Assert.Equal((0, 0), (r1.GetProperty("code").GetInt32(), r2.GetProperty("code").GetInt32()));
        // On success, data carries the new contract id as a string.
        int a = int.Parse(r1.GetProperty("data").GetString()), b = int.Parse(r2.GetProperty("data").GetString());
        var rows = Soap.Rows($"select contract_id, contract_name, partnera_unit, partnerb_unit, contract_sum, usable_sum, ispurchase, purchase_id, k2_flag, no_contract_flag, oper_id "
            + $"from contract_info where contract_id in ({a}, {b}) order by contract_name");
        // The values are compared column by column through Str. The units resolve to
        // "{id}|S{name}", the sums are "500", ISPURCHASE is "1", PURCHASE_ID is "PU"+name, the K2
        // flag is "2" and the no-contract flag is "1".
        Assert.Equal(new[] { a.ToString(), "A" + u, $"{sa}|S{u}", $"{sb}|S{v}", "500", "500", "1", "PUA" + u, "2", "1", user.ToString() },
            new[] { "CONTRACT_ID", "CONTRACT_NAME", "PARTNERA_UNIT", "PARTNERB_UNIT", "CONTRACT_SUM", "USABLE_SUM", "ISPURCHASE", "PURCHASE_ID", "K2_FLAG", "NO_CONTRACT_FLAG", "OPER_ID" }
                .Select(c => Str(rows[0][c])));
        // The second row keeps the fraction, 700.25, read back as a decimal.
        Assert.Equal((b, $"{sb}|S{v}", $"{sa}|S{u}", 700.25m), (Convert.ToInt32(rows[1]["CONTRACT_ID"]), rows[1]["PARTNERA_UNIT"], rows[1]["PARTNERB_UNIT"], rows[1]["CONTRACT_SUM"]));

        int named = NewContract(co, obj, user, "N" + u);
        var info = Pub("GetContract_Info", ("contract_id", named));
        // GetContract_Info returns the contract's display id, "HT-" plus the name set by
        // NewContract.
        Assert.Equal((0, "HT-N" + u), (info.GetProperty("code").GetInt32(), info.GetProperty("data").GetString()));
        Assert.Equal(-1, Pub("GetContract_Info", ("contract_id", -N())).GetProperty("code").GetInt32());
    }

    [Fact]
    public void J97_NCC_intake_refuses_unknown_suppliers_and_bad_json()
    {
        string u = U();
        int co = NewCompany(N().ToString()), user = NewUser(u, co), obj = NewObj(co, "O" + u);
        NewSupply(u);
        // An unknown party-A SAP id gives a message that starts with the first prefix, and an
        // unknown party-B SAP id gives one that starts with the second.
        Assert.StartsWith("Error:甲方", NccCost(co, obj, user, "NO" + u, "SAP" + u, "A" + u, 1).GetProperty("msg").GetString());
        Assert.StartsWith("Error:乙方", NccCost(co, obj, user, "SAP" + u, "NO" + u, "A" + u, 1).GetProperty("msg").GetString());
        Assert.Equal(-1, Pub("NCC_COST", ("str_json", "null")).GetProperty("code").GetInt32());
        // The count is compared with 0L, so the scalar must come back as a 64-bit integer. No
        // contract is written by any of the refused calls.
        Assert.Equal(0L, Soap.Scalar($"select count(*) from contract_info where obj_id = {obj}"));
    }

    static readonly string C = "CONTRACTService";
    /// <summary>
    /// Pairs every item with the same element name, so two terms become two
    /// REQUESTPAY_PAYTYPEEntity entries in one list.
    /// </summary>
    static (string, object)[] L(string entity, params (string, object)[][] items) => items.Select(i => (entity, (object)i)).ToArray();

    /// <summary>A payment request saved through UpdateREQUESTPAY with card/cash payment terms; returns its id and the terms' ids by name.</summary>
    static (int, Dictionary<string, int>) NewRequest(int co, int obj, int user, string display, params string[] terms)
    {
        // The request is not tied to a contract (CONTRACT_ID 0, no-contract flag "1") and has sums
        // of 300. Each term asks for 100.
        Assert.Equal("1", Soap.Call(C, "UpdateREQUESTPAY", ("entity", F(("REQUESTPAY_ID", 0), ("REQUESTPAY_DISPLAY_ID", display), ("OBJ_ID", obj), ("COMPANY_ID", co),
            ("CONTRACT_ID", 0), ("NO_CONTRACT_FLAG", "1"), ("REQUESTPAY_SUM", 300), ("REAL_SUM", 300), ("APPLY_SUM", 300), ("K2_FLAG", "2"), ("OPER_ID", user),
            ("OPER_TIME", "20260105120000"), ("WEEKPLAN_FLAG", "0"))), ("list1", None), ("list2", None), ("cgddLst", None),
            ("paymentLst", L("REQUESTPAY_PAYTYPEEntity", terms.Select(t => F(("PAYMENT_TYPE_NAME", t), ("APPLY_SUM", 100))).ToArray()))).Text("resultCode"));
        // The save returns only a result code, so the new id is looked up by the unique display
        // id.
        int id = Convert.ToInt32(Soap.Scalar($"select requestpay_id from contract_requestpay where requestpay_display_id = '{display}'"));
        // Maps each term name to its id. With no terms the map is empty, and a repeated name would
        // make ToDictionary throw.
        return (id, Soap.Rows($"select payment_type_id, payment_type_name from contract_requestpay_paytype where requestpay_id = {id}")
            .ToDictionary(r => (string)r["PAYMENT_TYPE_NAME"], r => Convert.ToInt32(r["PAYMENT_TYPE_ID"])));
    }

    /// <summary>
    /// Passing an empty string as PAYMENT_TYPE_ID creates a pay linked to no term, which the
    /// refusal test needs.
    /// </summary>
    static void NewPay(int co, int obj, int user, int request, string display, string term) =>
        Assert.Equal("1", Soap.Call(C, "UpdatePAY", ("entity", F(("PAY_ID", 0), ("PAY_DISPLAY_ID", display), ("OBJ_ID", obj), ("COMPANY_ID", co), ("REQUESTPAY_ID", request),
            ("PAY_SUM", 100), ("K2_FLAG", "0"), ("OPER_ID", user), ("OPER_TIME", "20260108100000"), ("PAYMENT_TYPE_ID", term))), ("list", None), ("cgddLst", None)).Text("resultCode"));

    [Fact]
    public void J98_Receive_NCC_and_GESOP_payment_status_callbacks()
    {
        string u = U();
        int co = NewCompany(N().ToString()), user = NewUser(u, co), obj = NewObj(co, "O" + u);
        // The first request gets the two named terms, whose ids later tie pays to terms.
        var (r1, terms) = NewRequest(co, obj, user, "RA" + u, "卡付", "现金");
        var (r2, _) = NewRequest(co, obj, user, "RB" + u);
        JsonElement Ncc(int r, string status, string bill, double money) =>
            Pub("CallBackNccPay", ("requestpayId", r), ("nccStatus", status), ("billNo", bill), ("parmalMoney", money), ("billMaker", "M" + bill));
        // Three callbacks for r1 with statuses "Z", "8" and "1", then one for r2. Each one reports
        // code 1.
        Assert.Equal(1, Ncc(r1, "Z", "B1" + u, 100.5).GetProperty("code").GetInt32());
        Assert.Equal(1, Ncc(r1, "8", "B2" + u, 50).GetProperty("code").GetInt32());
        Assert.Equal(1, Ncc(r1, "1", "B3" + u, 20).GetProperty("code").GetInt32());
        Assert.Equal(1, Ncc(r2, "Z", "B4" + u, 7).GetProperty("code").GetInt32());
        var rp = Row($"select ncc_status, ncc_count from contract_requestpay where requestpay_id = {r1}");
        // After the three calls, r1 holds the last status, "1", and an NCC count of 2, not 3.
        Assert.Equal(("1", "2"), (Str(rp["NCC_STATUS"]), Str(rp["NCC_COUNT"])));
        // In LIKE the underscore matches one character, so 'B_{u}' picks up B1 to B4 with this
        // test's suffix and no other test's bills.
        var bills = Soap.Rows($"select settlement_display_id, parmal_money, bill_maker, ncc_status, requestpay_id from contract_pay_settlement where settlement_display_id like 'B_{u}' order by 1");
        // Every callback leaves a settlement row keyed by its bill number, whatever its status.
        // The columns are joined in select order, so b.Values must keep that order.
        Assert.Equal(new[] { $"B1{u}|100.5|MB1{u}|Z|{r1}", $"B2{u}|50|MB2{u}|8|{r1}", $"B3{u}|20|MB3{u}|1|{r1}", $"B4{u}|7|MB4{u}|Z|{r2}" },
            bills.Select(b => string.Join("|", b.Values.Select(Str))));

        NewPay(co, obj, user, r1, "PA" + u, terms["卡付"].ToString());
        NewPay(co, obj, user, r1, "PB" + u, terms["现金"].ToString());
        // Each pay is matched by display id. Status "2" ends up on the first term as "2", and
        // status "9" ends up on the second term as "1".
        Assert.Equal(1, Pub("CallBackGESOP", ("pay_display_id", "PA" + u), ("payStatus", "2")).GetProperty("code").GetInt32());
        Assert.Equal(1, Pub("CallBackGESOP", ("pay_display_id", "PB" + u), ("payStatus", "9")).GetProperty("code").GetInt32());
        Assert.Equal(new[] { "卡付:2", "现金:1" }, Soap.Rows($"select payment_type_name, pay_status from contract_requestpay_paytype where requestpay_id = {r1} order by payment_type_id")
            .Select(r => r["PAYMENT_TYPE_NAME"] + ":" + Str(r["PAY_STATUS"])));
    }

    [Fact]
    public void J98_Payment_callbacks_refuse_unknown_requests_and_payments_without_a_term()
    {
        string u = U();
        int co = NewCompany(N().ToString()), user = NewUser(u, co), obj = NewObj(co, "O" + u);
        // An unknown request id is refused with a message containing this text.
        Assert.Contains("请款单有误", Pub("CallBackNccPay", ("requestpayId", -N()), ("nccStatus", "Z"), ("billNo", "X" + u), ("parmalMoney", 1), ("billMaker", "m")).GetProperty("msg").GetString());
        // The refused callback writes no settlement row.
        Assert.Empty(Soap.Rows($"select 1 from contract_pay_settlement where settlement_display_id = 'X{u}'"));
        // An unknown pay display id is refused with its own message.
        Assert.Contains("付款单有误", Pub("CallBackGESOP", ("pay_display_id", "NO" + u), ("payStatus", "2")).GetProperty("msg").GetString());
        var (r, _) = NewRequest(co, obj, user, "R" + u);
        NewPay(co, obj, user, r, "P" + u, "");
        // A pay that exists but has no term is refused with a third message.
        Assert.Contains("未关联付款条件", Pub("CallBackGESOP", ("pay_display_id", "P" + u), ("payStatus", "2")).GetProperty("msg").GetString());
    }

    /// <summary>
    /// Creates a contact letter with K2 flag "2" and returns its id, which the reply callback uses
    /// as CONTACT_ID.
    /// </summary>
    static int NewLetter(int co, int obj, int user, string display) =>
        Id(Soap.Call(C, "UpdateCONTACT_FLOW", ("entity", F(("CONTACT_ID", 0), ("CONTACT_DISPLAY_ID", display), ("OBJ_ID", obj), ("COMPANY_ID", co), ("OPER_ID", user), ("K2_FLAG", "2")))));

    /// <summary>
    /// Each attached file gets the path "/up/"+name, and PROCESSID is "P" plus the reply unit, so
    /// the read-back can check both.
    /// </summary>
    static JsonElement Reply(int letter, string unit, string status, params string[] files) =>
        Pub("CallBackContactFlow", ("str_json", Json(new
        {
            CONTACT_ID = letter, CHANGE_UNIT = unit, RETURN_DATE = "2026-02-03", RETURN_STATUS = status, SOURCE_FLAG = 2, OPER_ID = 0, PROCESSID = "P" + unit,
            FILE_Lst = files.Select(f => new { FILE_NAME = f, FILE_PATH = "/up/" + f }).ToArray()
        })));

    [Fact]
    public void J99_Receive_contact_letter_replies_from_external_parties()
    {
        string u = U();
        int co = NewCompany(N().ToString()), user = NewUser(u, co), obj = NewObj(co, "O" + u);
        int l1 = NewLetter(co, obj, user, "LA" + u), l2 = NewLetter(co, obj, user, "LB" + u);
        // The first letter gets two files and the second gets none.
        Assert.Equal(1, Reply(l1, "A" + u, "1", "a.pdf", "b.jpg").GetProperty("code").GetInt32());
        Assert.Equal(1, Reply(l2, "B" + u, "2").GetProperty("code").GetInt32());
        var back = Soap.Call(C, "GetCONTACT_RETURNByID", ("contact_id", l1));
        // The reply is read back with the fields as sent. The process id is "PA"+u because the
        // unit was "A"+u.
        Assert.Equal(("A" + u, "1", "PA" + u, "2026-02-03"), (back.Text("CHANGE_UNIT"), back.Text("RETURN_STATUS"), back.Text("PROCESSID"), back.Text("RETURN_DATE")));
        // The left join on return_id = glide_no keeps the second letter's reply row even though it
        // has no files.
        var rows = Soap.Rows($"select r.contact_id, r.change_unit, r.source_flag, f.file_name, f.file_path from contract_contact_return r left join contract_contact_return_file f "
            + $"on f.return_id = r.glide_no where r.contact_id in ({l1}, {l2}) order by r.contact_id, f.file_name");
        // Null file columns become empty strings through Str, which gives the trailing "||" for
        // the second letter. SOURCE_FLAG 2 is stored for both letters.
        Assert.Equal(new[] { $"{l1}|A{u}|2|a.pdf|/up/a.pdf", $"{l1}|A{u}|2|b.jpg|/up/b.jpg", $"{l2}|B{u}|2||" }, rows.Select(r => string.Join("|", r.Values.Select(Str))));
        // The file names come back as elements in the Soap.Ns namespace inside the read-back
        // reply.
        Assert.Equal(new[] { "a.pdf", "b.jpg" }, back.Descendants(Soap.Ns + "FILE_NAME").Select(e => e.Value).OrderBy(x => x));
    }

    [Fact]
    public void J99_A_reply_that_is_not_json_is_refused()
    {
        // Text that is not valid JSON is refused with code -1.
        Assert.Equal(-1, Pub("CallBackContactFlow", ("str_json", "{not json")).GetProperty("code").GetInt32());
    }

    /// <summary>
    /// Returns the raw text, because these methods can answer "-1", "" or "[]" as well as JSON
    /// objects.
    /// </summary>
    static string Sum(string m, params (string, object)[] a) => Soap.Call("SUMMARYService", m, a).Value;
    /// <summary>
    /// Reads the outside stub's log of calls made to `system`. The blocking .Result keeps the tests
    /// synchronous.
    /// </summary>
    static JsonElement[] OutsideCalls(string system) =>
        JsonDocument.Parse(new HttpClient().GetStringAsync(Soap.Outside + "calls.ashx?system=" + system).Result).RootElement.EnumerateArray().ToArray();

    [Fact]
    public void J102_Relay_an_HTTP_GET_to_a_caller_supplied_URL()
    {
        string u = U();
        // The relay target is the stub's ec.ashx with a per-test requestValue, and the login code,
        // timestamp and sign are passed as separate arguments.
        var answer = JsonDocument.Parse(Sum("GetResponseByGet", ("_loginCode", "L" + u), ("_timestamp", "20260101"), ("_sign", "S" + u), ("url", Soap.Outside + "ec.ashx?requestValue=F" + u))).RootElement;
        Assert.Equal("S", answer.GetProperty("return_code").GetString());
        // return_message is itself a JSON string, so it is parsed a second time to reach the
        // echoed Folio.
        Assert.Equal("F" + u, JsonDocument.Parse(answer.GetProperty("return_message").GetString()).RootElement.GetProperty("Folio").GetString());
        // Finds the one logged call whose payload carries this test's requestValue. Single fails
        // if the relay made it twice or not at all.
        var sent = OutsideCalls("EC").Single(c => c.GetProperty("payload").TryGetProperty("requestValue", out var v) && v.GetString() == "F" + u).GetProperty("payload");
        // The payload carries the login code, timestamp and sign as given, plus type "0" and a
        // fixed client id.
        Assert.Equal(("L" + u, "0", "YOUR_CLIENT_ID", "20260101", "S" + u), (sent.GetProperty("loginCode").GetString(), sent.GetProperty("type").GetString(),
            sent.GetProperty("clientId").GetString(), sent.GetProperty("timestamp").GetString(), sent.GetProperty("sign").GetString()));

        // Relaying a GET to the stub's own log returns that log, which must include the earlier
        // call.
        var relayed = JsonDocument.Parse(Sum("GetResponseByGet", ("_loginCode", "x"), ("_timestamp", "1"), ("_sign", "y"), ("url", Soap.Outside + "calls.ashx?system=EC"))).RootElement;
        Assert.Contains(relayed.EnumerateArray(), c => c.GetProperty("payload").TryGetProperty("requestValue", out var v) && v.GetString() == "F" + u);
        Assert.Equal("", Sum("GetResponseByGet", ("_loginCode", "x"), ("_timestamp", "1"), ("_sign", "y"), ("url", Soap.Base + "SUMMARYService.asmx")));   // not the report server
    }

    /// <summary>
    /// Sorts both sides with ordinal comparison, so the check ignores order but still counts
    /// duplicates.
    /// </summary>
    static void Same(IEnumerable<string> expected, IEnumerable<string> actual) =>
        Assert.Equal(expected.OrderBy(x => x, StringComparer.Ordinal), actual.OrderBy(x => x, StringComparer.Ordinal));

    /// <summary>
    /// TYPE_NO is sent empty and resultData is taken as the type number the service assigns. It is
    /// then used as a contract type or request type.
    /// </summary>
    static string MsType(string method, string name) =>
        Soap.Call("BASService", method, ("_entity", F(("TYPE_NO", ""), ("NAME", name), ("USABLE_FLAG", "1"), ("MANAGEMENTSYSTEMID", "01")))).Text("resultData");

    [Fact]
    public void J100_Mobile_cost_summary_of_a_project()
    {
        // `now` is used as the OPER_TIME of the requests saved below.
        string u = U(), now = DateTime.Now.ToString("yyyyMMddHHmmss");
        int co = NewCompany(N().ToString()), user = NewUser(u, co);
        // The project is saved with building area 1000, floor area 500, sale area 800 and
        // comprising area 700. Display id "D"+u is what the summary is asked for.
        int obj = Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", F(("OBJ_ID", 0), ("OBJ_NAME", "P" + u), ("PAR_ID", 0), ("COMPANY_ID", co), ("OPER_ID", user),
            ("OBJ_DISPLAY_ID", "D" + u), ("OBJ_TYPE", "1"), ("BUILDING_AREA", 1000), ("FLOOR_AREA", 500), ("SALE_AREA", 800), ("COMPRISING_AREA", 700)))));
        // Two formats are created and linked to the project with building areas 600 and 300.
        foreach (var (name, area) in new[] { ("住宅" + u, 600), ("商业" + u, 300) })
        {
            int yt = Id(Soap.Call("BASService", "UpdateYT", ("entity", F(("YT_ID", 0), ("YT_DISPLAY_ID", name), ("YT_NAME", name), ("OPER_ID", user), ("OPER_TIME", "20261210")))));
            Id(Soap.Call("COSTService", "UpdateOBJ_YT", ("entity", F(("ID", 0), ("OBJ_ID", obj), ("YT_ID", yt), ("BUILDING_AREA", area), ("OPER_ID", user)))));
        }
        // type numbers are shared by every management system, so the figures are read from this test's own groups
        string t1 = MsType("UpdateCONTROL_TYPE", "土建" + u), qk = MsType("UpdateQK_TYPE", "工程款" + u);
        // A, B and C are saved with K2 flag "2" and sums 100, 250 and 40. E has flag "1" and sum
        // 9. The summary's group for t1 expects 3 contracts and 100+250+40 = 390, so E is left
        // out.
        int a = NewContract(co, obj, user, "A" + u, ("CONTRACT_TYPE", t1), ("K2_FLAG", "2"), ("CONTRACT_SUM", 100));
        NewContract(co, obj, user, "B" + u, ("CONTRACT_TYPE", t1), ("K2_FLAG", "2"), ("CONTRACT_SUM", 250));
        NewContract(co, obj, user, "C" + u, ("CONTRACT_TYPE", t1), ("K2_FLAG", "2"), ("CONTRACT_SUM", 40));
        NewContract(co, obj, user, "E" + u, ("CONTRACT_TYPE", t1), ("K2_FLAG", "1"), ("CONTRACT_SUM", 9));
        // R1 uses the new request type with 300, and R2 uses type "02" with 3000001. Both are
        // approved (K2 "2") against contract A.
        foreach (var (d, type, sum, k2) in new[] { ("R1", qk, 300, "2"), ("R2", "02", 3000001, "2") })
            Assert.Equal("1", Soap.Call(C, "UpdateREQUESTPAY", ("entity", F(("REQUESTPAY_ID", 0), ("REQUESTPAY_DISPLAY_ID", d + u), ("OBJ_ID", obj), ("COMPANY_ID", co),
                ("CONTRACT_ID", a), ("NO_CONTRACT_FLAG", "0"), ("REQUESTPAY_TYPE", type), ("REAL_SUM", sum), ("APPLY_SUM", sum), ("K2_FLAG", k2), ("OPER_ID", user),
                ("OPER_TIME", now), ("PARTNERB_UNIT", "7|乙方" + u))), ("list1", None), ("list2", None), ("cgddLst", None), ("paymentLst", None)).Text("resultCode"));
        int r1 = Convert.ToInt32(Soap.Scalar($"select requestpay_id from contract_requestpay where requestpay_display_id = 'R1{u}'"));
        // Pays of 100 and 20 on R1 add up to the PAY_SUM of 120 expected in its request group.
        foreach (var (d, sum) in new[] { ("F", 100), ("G", 20) })   // one request paid twice
            Assert.Equal("1", Soap.Call(C, "UpdatePAY", ("entity", F(("PAY_ID", 0), ("PAY_DISPLAY_ID", d + u), ("OBJ_ID", obj), ("COMPANY_ID", co), ("REQUESTPAY_ID", r1),
                ("PAY_SUM", sum), ("K2_FLAG", "2"), ("OPER_ID", user))), ("list", None), ("cgddLst", None)).Text("resultCode"));
        // Changes of type "0" (10) and type "1" (20 and 30) give groups of 1:10 and 2:50 and a
        // total count of 3.
        foreach (var (type, sum) in new[] { ("0", 10), ("1", 20), ("1", 30) })
            Id(Soap.Call(C, "UpdateCHANGE", ("entity", F(("CONTRACT_CHANGE_ID", 0), ("CONTRACT_CHANGE_NAME", "V" + u), ("CONTRACT_CHANGE_TYPE", type), ("OBJ_ID", obj),
                ("CHANGE_DECLEAR_SUM", sum), ("K2_FLAG", "2"), ("OPER_ID", user)))));
        // A message-center entry with IMG_INDEX "2" is saved, and the summary returns it as
        // MBCB_MSG with level "2".
        Id(Soap.Call("BASService", "UpdateCENTER", ("entity", F(("GLIDE_NO", 0), ("SEE_FLAG", "0"), ("MSG_CONTENT", "P" + u + " 目标成本超支"), ("IMG_INDEX", "2"), ("SEND_PERSON", user)))));
        // the dynamic-cost history (t_dtcb_summary) is filled by an import no web method offers
        Soap.Rows($"insert into t_dtcb_summary (obj_id, account_name, cost_sum, cost_change_sum, cost_use) values ({obj}, '建安', 500, 20, 300), ({obj}, '土地', 700, 0, 700)");

        var r = JsonDocument.Parse(Sum("GetSummaryData_CB", ("obj_display_id", "D" + u))).RootElement;
        string P(string n) => r.GetProperty(n).ToString();
        // OBJ_ID in the summary holds the display id, not the internal id.
        Assert.Equal(("D" + u, "1000", "800", "500"), (P("OBJ_ID"), P("BUILDING_AREA"), P("SALE_AREA"), P("FLOOR_AREA")));
        Same(new[] { "商业" + u + ":300", "住宅" + u + ":600" }, r.GetProperty("_YTList").EnumerateArray().Select(y => y.GetProperty("YT_NAME") + ":" + y.GetProperty("YT_BUILDING_AREA")));
        Assert.Equal(("1200", "20", "1000"), (P("COST_SUM"), P("COST_CHANGE_SUM"), P("COST_USE")));
        Same(new[] { "土地:700", "建安:500" }, r.GetProperty("_DTCBList").EnumerateArray().Select(d => d.GetProperty("DTCB_ACCOUNT_NAME") + ":" + d.GetProperty("DTCB_COST_SUM")));
        var ht = r.GetProperty("_HTList").EnumerateArray().ToList();
        var mine = ht.Single(h => h.GetProperty("TYPE_NAME").GetString() == "土建" + u);
        Assert.Equal((3, 390), (mine.GetProperty("CONTRACT_COUNT").GetInt32(), mine.GetProperty("CONTRACT_SUM").GetDouble()));
        // The overall count and sum equal the totals over every type group in _HTList, including
        // groups that other tests add to.
        Assert.Equal((ht.Sum(h => h.GetProperty("CONTRACT_COUNT").GetInt32()).ToString(), ht.Sum(h => h.GetProperty("CONTRACT_SUM").GetDouble()).ToString()), (P("CONTRACT_COUNT"), P("CONTRACT_SUM")));
        var qks = r.GetProperty("_QKList").EnumerateArray().ToList();
        var q = qks.Single(h => h.GetProperty("TYPE_NAME").GetString() == "工程款" + u);
        // The request group holds one request: R1 with 300, paid 100+20 = 120.
        Assert.Equal((1, 300, 120), (q.GetProperty("REQUESTPAY_COUNT").GetInt32(), q.GetProperty("REQUESTPAY_SUM").GetDouble(), q.GetProperty("PAY_SUM").GetDouble()));
        Assert.Equal(qks.Sum(h => h.GetProperty("REQUESTPAY_COUNT").GetInt32()).ToString(), P("REQUESTPAY_COUNT"));
        Assert.Equal("3", P("CONTRACT_CHANGE_COUNT"));
        // The type "1" changes (two, 20+30) appear under the first name, and the type "0" change
        // under the second. CONTRAC_CHANGE_SUM is the key as the service spells it.
        Same(new[] { "现场签证:2:50", "设计变更:1:10" }, r.GetProperty("_BGQZList").EnumerateArray().Select(b => $"{b.GetProperty("CONTRACT_CHANGE_TYPE")}:{b.GetProperty("CONTRACT_CHANGE_COUNT")}:{b.GetProperty("CONTRAC_CHANGE_SUM").GetDouble()}"));
        Assert.Equal(("P" + u + " 目标成本超支", "2"), (r.GetProperty("_MSGList")[0].GetProperty("MBCB_MSG").GetString(), r.GetProperty("_MSGList")[0].GetProperty("MBCB_MSGLEVEL").GetString()));
        // The first _ZFList entry is built from R2: the contract name, the part of PARTNERB_UNIT
        // after '|', and the sum followed by the currency sign.
        Assert.Equal($"A{u},乙方{u},3000001元", r.GetProperty("_ZFList")[0].GetProperty("ZF_MSG").GetString());

        // The _TEST variant returns the same totals as strings, plus parallel lists of type names,
        // counts and fees.
        var t = JsonDocument.Parse(Sum("GetSummaryData_CB_TEST", ("obj_display_id", "D" + u))).RootElement;
        Assert.Equal((P("CONTRACT_COUNT"), P("CONTRACT_SUM")), (t.GetProperty("CONTRACT_COUNT").GetString(), t.GetProperty("CONTRACT_SUM").GetString()));
        // The position of this test's type name in _HT_TYPEList gives the index into the count and
        // fee lists.
        int at = t.GetProperty("_HT_TYPEList").EnumerateArray().Select(x => x.GetString()).ToList().IndexOf("土建" + u);
        Assert.Equal((3, 390), (t.GetProperty("_HT_COUNTList")[at].GetInt32(), t.GetProperty("_HT_FEEList")[at].GetDouble()));
    }

    [Fact]
    public void J100_Summary_of_an_unknown_project_is_minus_one_and_of_an_empty_one_is_zero()
    {
        string u = U();
        // An unknown display id gives the bare text "-1" from both summary methods, not JSON.
        Assert.Equal("-1", Sum("GetSummaryData_CB", ("obj_display_id", "NO" + u)));
        Assert.Equal("-1", Sum("GetSummaryData_CB_TEST", ("obj_display_id", "NO" + u)));
        NewObj(NewCompany(N().ToString()), "E" + u);
        var r = JsonDocument.Parse(Sum("GetSummaryData_CB", ("obj_display_id", "E" + u))).RootElement;
        // A project with no documents reports its counts and sums as the string "0".
        Assert.Equal(("0", "0", "0", "0"), (r.GetProperty("CONTRACT_COUNT").GetString(), r.GetProperty("REQUESTPAY_SUM").GetString(), r.GetProperty("CONTRACT_CHANGE_COUNT").GetString(), r.GetProperty("CONTRACT_SUM").GetString()));
        // With no t_dtcb_summary rows, COST_SUM is a JSON null rather than zero.
        Assert.Equal(JsonValueKind.Null, r.GetProperty("COST_SUM").ValueKind);
    }

    /// <summary>
    /// Calls HOUSESService and returns the reply element, which callers read with Text and
    /// Descendants.
    /// </summary>
    static XElement Houses(string m, params (string, object)[] a) => Soap.Call("HOUSESService", m, a);

    /// <summary>A building of `layers` floors x 1 unit x 2 rooms, its rooms built by PRC_HOUSES; room no -> houses id.</summary>
    static Dictionary<string, int> Building(int user, int obj, string name, int layers)
    {
        // The building is saved with `layers` floors and one unit (BALCONY_ELEMENT 1). Its id is
        // not returned, so it is looked up next.
        Assert.Equal("1", Houses("UpdateBALCONY", ("entity", F(("BALCONY_DISPLAY_ID", name), ("BALCONY_NAME", name), ("BALCONY_LAYERS", layers), ("BALCONY_ELEMENT", 1),
            ("DELETE_FLAG", "0"), ("OPER_ID", user), ("OBJ_ID", obj)))).Text("resultCode"));
        // Picks the new building out of the project's list by name. Single fails if two buildings
        // in the project share the name.
        int b = Houses("GetBALCONYLISTBYOID", ("obj_id", obj)).Descendants(Soap.Ns + "BALCONYEntity").Where(e => e.Text("BALCONY_NAME") == name).Select(e => int.Parse(e.Text("BALCONY_ID"))).Single();
        // Each generated unit is saved back with its own fields and ELEMENT_FAMILYS set to 2,
        // which sets two rooms per floor.
        foreach (var e in Houses("GetBALCONY_ELEMENTList", ("obj_id", obj), ("balcony_id", b)).Descendants(Soap.Ns + "BALCONY_ELEMENTEntity"))
            Assert.Equal("1", Houses("UpdateBALCONY_ELEMENT", ("entity", F(("ELEMENT_ID", e.Text("ELEMENT_ID")), ("BALCONY_ID", b), ("ELEMENT_DISPLAY_ID", e.Text("ELEMENT_DISPLAY_ID")),
                ("ELEMENT_NAME", e.Text("ELEMENT_NAME")), ("ELEMENT_FAMILYS", 2)))).Text("resultCode"));
        // PRC_HOUSES generates the rooms from the floors, units and rooms set above.
        Assert.Equal("1", Houses("PRC_HOUSES", ("obj_id", obj), ("oper_id", user), ("balcony_id", b)).Text("resultCode"));
        // Keys rooms by ROOM_NO. Two floors give 101, 102, 201 and 202, which is the 4 rooms the
        // sales report expects for building A.
        return Houses("GetHOUSESLISTBYBID", ("balcony_id", b)).Descendants(Soap.Ns + "HOUSESEntity").ToDictionary(h => h.Text("ROOM_NO"), h => int.Parse(h.Text("HOUSES_ID")));
    }

    [Fact]
    public void J101_Mobile_sales_summary()
    {
        string u = U();
        // The second project gets no buildings, so it must stay out of the house lists and give an
        // empty report.
        int co = NewCompany(N().ToString()), user = NewUser(u, co), obj = NewObj(co, "H" + u), empty = NewObj(co, "E" + u);
        var a = Building(user, obj, "A" + u, 2);
        var b = Building(user, obj, "B" + u, 1);
        // Rooms are matched by the name "{building}-{unit}-{room}" and given sales areas of 100
        // and 60. resultData "2" is the number of rooms updated.
        Assert.Equal("2", Houses("UpdateHOUSESByName", ("list", new (string, object)[] { ("HOUSESEntity", F(("HOUSES_NAME", "A" + u + "-1-101"), ("SALES_AREA", 100))),
            ("HOUSESEntity", F(("HOUSES_NAME", "A" + u + "-1-102"), ("SALES_AREA", 60))) })).Text("resultData"));
        // The price lines are also matched by room name, giving totals of 1,000,000 and 600,000 at
        // 10,000 per unit.
        Assert.Equal("1", Houses("CreatePRICE", ("entity", F(("PRICE_NAME", "P" + u), ("PRICE_DATE", "2026-01-05"), ("PRICE_TYPE", "1"), ("OBJ_ID", obj), ("K2_FLAG", "0"), ("OPER_ID", user))),
            ("list", new (string, object)[] { ("PRICE_DETAILEntity", F(("HOUSES_NAME", "A" + u + "-1-101"), ("UNIT_PRICE", 10000), ("TOTAL_PRICE", 1000000))),
                ("PRICE_DETAILEntity", F(("HOUSES_NAME", "A" + u + "-1-102"), ("UNIT_PRICE", 10000), ("TOTAL_PRICE", 600000))) }), ("obj_id", obj)).Text("resultCode"));
        // Room 101 is subscribed (990000), then signed (980000), then paid (300000). These are the
        // three totals the report expects for building A.
        Assert.Equal("1", Houses("UpdateSUBSCRIPTION", ("entity", F(("SUBSCRIPTION_ID", 0), ("HOUSES_ID", a["101"]), ("PAY_TYPE", "一次性"), ("SUBSCRIPTION_DATE", "2026-02-01"),
            ("SUBSCRIPTION_NO", "R" + u), ("SUBSCRIPTION_DISCOUNT", 0.98), ("SUBSCRIPTION_TOTAL", 990000), ("OPER_ID", user))), ("hc_list", null), ("hd_list", null)).Text("resultCode"));
        Assert.Equal("1", Houses("UpdateSIGN", ("entity", F(("SIGN_ID", 0), ("HOUSES_ID", a["101"]), ("PAY_TYPE", "按揭"), ("SIGN_DATE", "2026-02-10"), ("CONTRACT_DISPLAY_ID", "S" + u),
            ("SIGN_DISCOUNT", 0.97), ("SIGN_TOTAL", 980000), ("OPER_ID", user))), ("hc_list", null), ("hd_list", null)).Text("resultCode"));
        Assert.Equal("1", Houses("UpdateRECEIPT", ("entity", F(("HOUSES_ID", a["101"]), ("RECEIVE_TYPE", "首付"), ("REAL_FEE", 300000), ("RECEIVE_DATE", "2026-02-11"), ("OPER_ID", user)))).Text("resultCode"));

        // The project list includes the project with rooms and leaves out the empty one.
        var objs = JsonDocument.Parse(Sum("GetObjListByHouses")).RootElement.EnumerateArray().Select(o => o.GetProperty("OBJ_ID").ToString()).ToList();
        Assert.Contains(obj.ToString(), objs);
        Assert.DoesNotContain(empty.ToString(), objs);

        var rooms = JsonDocument.Parse(Sum("GetHOUSESListByOID", ("obj_id", obj))).RootElement.EnumerateArray().ToList();
        // Every generated room in both buildings is listed: four in A and two in B.
        Same(a.Values.Concat(b.Values).Select(x => x.ToString()), rooms.Select(h => h.GetProperty("HOUSES_ID").ToString()));
        // Only the two named rooms of A have areas, so the sum over "A…-1-10*" names is 100+60 =
        // 160.
        Assert.Equal(160, rooms.Where(h => h.GetProperty("HOUSES_NAME").GetString().StartsWith("A" + u + "-1-10")).Sum(h => h.GetProperty("SALES_AREA").GetDouble()));

        // One report entry per building, keyed by name. ToDictionary throws if two entries share a
        // name.
        var report = JsonDocument.Parse(Sum("GetSALES_REPORTByOID", ("obj_id", obj))).RootElement.EnumerateArray().ToDictionary(r => r.GetProperty("BALCONY_NAME").GetString());
        Same(new[] { "A" + u, "B" + u }, report.Keys);
        var ra = report["A" + u];
        // Building A shows 4 rooms, area 160, unit price 10000 and total 1,600,000.
        // SUBSCRIPTION_COUNT is 0.25, with one of its four rooms subscribed.
        Assert.Equal((4, 160, 10000, 1600000, 0.25), (ra.GetProperty("HOUSESCOUNTS").GetInt32(), ra.GetProperty("SALES_AREA").GetDouble(), ra.GetProperty("UNIT_PRICE").GetDouble(),
            ra.GetProperty("TOTAL_PRICE").GetDouble(), ra.GetProperty("SUBSCRIPTION_COUNT").GetDouble()));
        Assert.Equal((990000, 980000, 300000), (ra.GetProperty("SUBSCRIPTION_TOTAL").GetDouble(), ra.GetProperty("SIGN_TOTAL").GetDouble(), ra.GetProperty("REAL_FEE").GetDouble()));
        Assert.Equal(2, report["B" + u].GetProperty("HOUSESCOUNTS").GetInt32());
        // Every building's UNIT_PRICE_TOTAL is 10000, including B, which has no prices of its own.
        Assert.All(report.Values, r => Assert.Equal(10000, r.GetProperty("UNIT_PRICE_TOTAL").GetDouble()));
        // A project without rooms gets the text "[]".
        Assert.Equal("[]", Sum("GetSALES_REPORTByOID", ("obj_id", empty)));
    }
}
