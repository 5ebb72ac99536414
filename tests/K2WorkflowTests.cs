using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace CostSys.Tests;

/// <summary>K2Service (J68-J78): documents submitted to the K2 workflow server stand-in, its callbacks, the NC / NCC pushes.</summary>
public class K2WorkflowTests
{
    static string U() => Guid.NewGuid().ToString("N").Substring(0, 8);
    static int Id(System.Xml.Linq.XElement r) => int.Parse(r.Text("resultData"));

    /// <summary>A user, a company (management system 02 -> K2 code 03) run by that user and a project of it managed by the user.</summary>
    static (int user, int obj, int company) Setup(string u, string enablePlan = "0", string objK2 = "0", params (string, object)[] objMore)
    {
        int user = Id(Soap.Call("BASService", "UpdateUSER", ("entity", new (string, object)[] {
            ("USER_NAME", "k2u" + u), ("LOGIN_NAME", "k2u" + u), ("USER_NO", "no" + u) })));
        int company = Id(Soap.Call("BASService", "UpdateCOMPANY", ("entity", new (string, object)[] {
            ("COMPANY_NAME", "k2co" + u), ("COMPANY_DISPLAY_ID", "co" + u), ("DEPT_FLAG", "0"), ("OPER_ID", user), ("MANAGEMENTSYSTEM", "02") })));
        int obj = Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", new (string, object)[] {
            ("OBJ_NAME", "k2obj" + u), ("OBJ_DISPLAY_ID", "obj" + u), ("COMPANY_ID", company), ("OPER_ID", user), ("COST_MANAGE", user), ("ENABLE_PLAN", enablePlan), ("K2_FLAG", objK2), ("PRJ_SOB", "sob" + u) }.Concat(objMore))));
        return (user, obj, company);
    }

    static int Contract(int user, int obj, string name, double sum, string type = null, string guid = null, string gh = "0", string noContract = "0", string eft = null) =>
        Id(Soap.Call("CONTRACTService", "UpdateINFO", ("infoEntity", new (string, object)[] {
            ("OBJ_ID", obj), ("CONTRACT_TYPE", type), ("C_GUID", guid), ("OPER_ID", user), ("CONTRACT_NAME", name), ("CONTRACT_DISPLAY_ID", name), ("CONTRACT_SUM", sum), ("USABLE_SUM", sum),
            ("NO_CONTRACT_FLAG", noContract), ("NOPAY_FLAG", "1"), ("GH_FLAG", gh), ("K2_FLAG", "0"), ("CONTRACT_NATURE", "0"), ("EFT_FLAG", eft) }),
            ("pay_planList", null), ("yzlxh_lst", null)));

    static readonly HttpClient Http = new HttpClient();

    /// <summary>The calls a stand-in recorded: (operation, payload).</summary>
    static List<(string op, JsonElement payload)> Calls(string system) =>
        JsonDocument.Parse(Http.GetStringAsync(Soap.Outside + "calls.ashx?system=" + system).Result).RootElement.EnumerateArray()
            .Select(c => (c.GetProperty("operation").GetString(), c.GetProperty("payload"))).ToList();

    /// <summary>The XML of the K2 stand-in's last CostEntranceService call with this method code whose XML holds the marker (null if none).</summary>
    static string K2Xml(string code, string marker) =>
        Calls("K2").Where(c => c.op == "CostEntranceService" && c.payload.GetProperty("methodCode").GetString() == code)
            .Select(c => c.payload.GetProperty("XmlInfo").GetString()).LastOrDefault(x => x.Contains(marker));

    static int Key(string table, string key, string col, string value) => Convert.ToInt32(Soap.Scalar($"select {key} from {table} where {col} = '{value}'"));

    static object Col(string table, string key, int id, string col) => Soap.Scalar($"select {col} from {table} where {key} = {id}");

    [Fact]
    public void J68_Submit_a_contract_to_K2_approval()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int c1 = Contract(user, obj, "k2c1" + u, 1000), c2 = Contract(user, obj, "k2c2" + u, 2500);

        var r = Soap.Call("K2Service", "ApprovalSubmitContract", ("contract_id", c1), ("user_id", user), ("menu_type", "0"));
        Assert.Equal(("1", "3", "1"), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
        Assert.Equal(("3", "1"), (Col("contract_info", "contract_id", c1, "gh_flag"), Col("contract_info", "contract_id", c1, "k2_flag").ToString()));
        string xml = K2Xml("IFS_Cost_K2_06", "<pkid>" + c1 + "</pkid>");
        Assert.Contains("<startuserno>no" + u + "</startuserno>", xml);
        Assert.Contains("<companyno>co" + u + "</companyno><managementsystem>03</managementsystem>", xml);
        Assert.Contains("<contract_name>k2c1" + u + "</contract_name>", xml);
        Assert.Contains("<contract_nature>直接合同</contract_nature>", xml);
        Assert.Contains("<contract_sum>1000</contract_sum>", xml);

        r = Soap.Call("K2Service", "ApprovalSubmitContract_BFJ", ("contract_id", c2), ("user_id", user), ("menu_type", "0"));
        Assert.Equal(("1", "3", "1"), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
        Assert.Contains("<contract_sum>2500</contract_sum>", K2Xml("IFS_Cost_K2_06", "<pkid>" + c2 + "</pkid>"));

        r = Soap.Call("K2Service", "ApprovalSubmitContract", ("contract_id", c1), ("user_id", user), ("menu_type", "0"));
        Assert.Equal(("0", "当前单据已提交审核！"), (r.Text("resultCode"), r.Text("resultMsg")));
    }

    [Fact]
    public void J68_A_planned_project_splits_first_and_only_its_cost_manager_returns_the_contract()
    {
        string u = U();
        var (user, obj, co) = Setup(u, enablePlan: "1");
        int c = Contract(user, obj, "k2p" + u, 800);

        var r = Soap.Call("K2Service", "ApprovalSubmitContract", ("contract_id", c), ("user_id", user), ("menu_type", "0"));
        Assert.Equal(("1", "1", "0"), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
        Assert.Null(K2Xml("IFS_Cost_K2_06", "<contract_name>k2p" + u + "</contract_name>"));
        r = Soap.Call("K2Service", "ApprovalSubmitContract", ("contract_id", c), ("user_id", user), ("menu_type", "0"));
        Assert.Equal(("0", "当前单据存在金额尚未拆分，无法提交！"), (r.Text("resultCode"), r.Text("resultMsg")));

        Assert.Equal("无法退回。", Soap.Call("K2Service", "ApprovalReturnContract", ("contract_id", c), ("user_id", user + 100000)).Text("resultMsg"));
        r = Soap.Call("K2Service", "ApprovalReturnContract", ("contract_id", c), ("user_id", user));
        Assert.Equal(("1", "退回成功。", "0"), (r.Text("resultCode"), r.Text("resultMsg"), r.Text("gh_flag")));
        Assert.Equal("0", Col("contract_info", "contract_id", c, "gh_flag"));
    }

    [Fact]
    public void J68_Contracts_that_need_no_K2_approval_are_approved_at_once()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int noContract = Contract(user, obj, "k2n" + u, 100, gh: "3", noContract: "1"), eft = Contract(user, obj, "k2e" + u, 200, gh: "3", eft: "1"), request = Contract(user, obj, "k2q" + u, 300, gh: "3");
        foreach (var (c, menu, k2) in new[] { (noContract, "0", "2"), (eft, "1", "2"), (request, "1", "1") })
        {
            var r = Soap.Call("K2Service", "ApprovalSubmitContract", ("contract_id", c), ("user_id", user), ("menu_type", menu));
            Assert.Equal(("1", "3", k2), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
            Assert.Equal(k2 == "1", K2Xml("IFS_Cost_K2_06", "<contract_name>" + Col("contract_info", "contract_id", c, "contract_name") + "</contract_name>") != null);
        }
    }

    static int Contact(int user, int obj, int contract, string name, double sum) =>
        Id(Soap.Call("CONTRACTService", "UpdateCONTACT_FLOW", ("entity", new (string, object)[] {
            ("CONTACT_DISPLAY_ID", name), ("OBJ_ID", obj), ("CONTRACT_ID", contract), ("OPER_ID", user), ("ACCEPT_SUM", sum), ("REMARK", "r" + name),
            ("PROFESSIONAL", "土建"), ("LX_TYPE", "1"), ("SX_TYPE", "0"), ("GH_FLAG", "0"), ("K2_FLAG", "0") })));

    [Fact]
    public void J69_Submit_and_return_owner_contact_letters_in_K2()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int c = Contract(user, obj, "k2c" + u, 5000);
        int l1 = Contact(user, obj, c, "k2l1" + u, 300), l2 = Contact(user, obj, c, "k2l2" + u, 450);

        var r = Soap.Call("K2Service", "ApprovalSubmitContactFlow", ("contact_id", l1), ("user_id", user));
        Assert.Equal(("1", "3", "1"), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
        string xml = K2Xml("IFS_Cost_K2_13", "<pkid>" + l1 + "</pkid>");
        Assert.Contains("<startuserno>no" + u + "</startuserno>", xml);
        Assert.Contains("<contact_display_id>k2l1" + u + "</contact_display_id><contract_display_id>k2c" + u + "|k2c" + u + "</contract_display_id>", xml);
        Assert.Contains("<accept_sum>300</accept_sum>", xml);
        Assert.Contains("<lx_type>整改意见</lx_type><sx_type>变更签证类</sx_type>", xml);
        Assert.Equal("1", Col("contract_contact_flow", "contact_id", l1, "k2_flag").ToString());

        r = Soap.Call("K2Service", "ApprovalSubmitContactFlow_BFJ", ("contact_id", l2), ("user_id", user));
        Assert.Equal(("1", "1"), (r.Text("resultCode"), r.Text("k2_flag")));
        Assert.Contains("<accept_sum>450</accept_sum>", K2Xml("IFS_Cost_K2_13", "<pkid>" + l2 + "</pkid>"));
        Assert.Equal("当前单据已提交审核！", Soap.Call("K2Service", "ApprovalSubmitContactFlow", ("contact_id", l1), ("user_id", user)).Text("resultMsg"));
        Assert.Equal("无法退回。", Soap.Call("K2Service", "ApprovalReturnContactFlow", ("contact_id", l1), ("user_id", user)).Text("resultMsg"));

        // K2 rejects the first (J77: it goes back to draft and can be submitted again) and approves the second
        Assert.True(Callback("IFS_K2_Cost_13", l1, "0"));
        Assert.True(Callback("IFS_K2_Cost_13", l2, "2"));
        Assert.Equal(("0", "0", "2"), (Col("contract_contact_flow", "contact_id", l1, "gh_flag").ToString(), Col("contract_contact_flow", "contact_id", l1, "k2_flag").ToString(), Col("contract_contact_flow", "contact_id", l2, "k2_flag").ToString()));
        Assert.Equal("1", Soap.Call("K2Service", "ApprovalSubmitContactFlow", ("contact_id", l1), ("user_id", user)).Text("k2_flag"));
    }

    static int Confirm(int user, int obj, int contact, string name) =>
        Id(Soap.Call("CONTRACTService", "UpdateCONFIRM_FLOW", ("entity", new (string, object)[] {
            ("CONTRACT_CONFIRM_DISPLAY_ID", name), ("CONTRACT_CONTACT_ID", contact), ("OBJ_ID", obj), ("OPER_ID", user), ("K2_FLAG", "0") })));

    static int FeeConfirm(int user, int obj, int contact, int confirm, string name, double fee) =>
        Id(Soap.Call("CONTRACTService", "UpdateFEE_CONFIRM_FLOW", ("entity", new (string, object)[] {
            ("FEE_DISPLAY_ID", name), ("CONTRACT_CONFIRM_ID", confirm), ("CONTACT_ID", contact), ("OBJ_ID", obj), ("OPER_ID", user),
            ("DECLEAR_FEE", fee), ("CONFIRM_FEE", fee - 10), ("CHANGE_RESULT", "1"), ("GH_FLAG", "0"), ("K2_FLAG", "0") })));

    [Fact]
    public void J70_Submit_and_return_fee_confirmation_sheets_in_K2()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int c = Contract(user, obj, "k2c" + u, 5000);
        int l = Contact(user, obj, c, "k2l" + u, 300);
        int cf = Confirm(user, obj, l, "k2cf" + u);
        int f1 = FeeConfirm(user, obj, l, cf, "k2f1" + u, 200), f2 = FeeConfirm(user, obj, l, cf, "k2f2" + u, 260);

        var r = Soap.Call("K2Service", "ApprovalSubmitFeeConfirmFlow", ("fee_confirm_id", f1), ("user_id", user));
        Assert.Equal(("1", "3", "1"), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
        string xml = K2Xml("IFS_Cost_K2_09", "<pkid>" + f1 + "</pkid>");
        Assert.Contains("<fee_display_id>k2f1" + u + "</fee_display_id><contract_confirm_display_id>k2cf" + u + "</contract_confirm_display_id>", xml);
        Assert.Contains("<contact_display_id>k2l" + u + "</contact_display_id>", xml);
        Assert.Contains("<declear_fee>200</declear_fee><change_result>完成部分变更内容</change_result><confirm_fee>190</confirm_fee>", xml);
        Assert.Equal("1", Col("contract_fee_confirm_flow", "fee_confirm_id", f1, "k2_flag").ToString());

        r = Soap.Call("K2Service", "ApprovalSubmitFeeConfirmFlow_BFJ", ("fee_confirm_id", f2), ("user_id", user));
        Assert.Equal(("1", "1"), (r.Text("resultCode"), r.Text("k2_flag")));
        Assert.Contains("<declear_fee>260</declear_fee>", K2Xml("IFS_Cost_K2_09", "<pkid>" + f2 + "</pkid>"));
        Assert.Equal("当前单据已提交审核！", Soap.Call("K2Service", "ApprovalSubmitFeeConfirmFlow", ("fee_confirm_id", f1), ("user_id", user)).Text("resultMsg"));
        Assert.Equal("无法退回。", Soap.Call("K2Service", "ApprovalReturnFeeConfirmFlow", ("fee_confirm_id", f1), ("user_id", user)).Text("resultMsg"));

        // K2 rejects the first (J77: it goes back to draft and can be submitted again) and approves the second
        Assert.True(Callback("IFS_K2_Cost_09", f1, "0"));
        Assert.True(Callback("IFS_K2_Cost_09", f2, "2"));
        Assert.Equal(("0", "0", "2"), (Col("contract_fee_confirm_flow", "fee_confirm_id", f1, "gh_flag").ToString(), Col("contract_fee_confirm_flow", "fee_confirm_id", f1, "k2_flag").ToString(), Col("contract_fee_confirm_flow", "fee_confirm_id", f2, "k2_flag").ToString()));
        Assert.Equal("1", Soap.Call("K2Service", "ApprovalSubmitFeeConfirmFlow", ("fee_confirm_id", f1), ("user_id", user)).Text("k2_flag"));
    }

    static int FeeApproval(int user, int obj, int contract, string name, double fee) =>
        Id(Soap.Call("CONTRACTService", "UpdateFEE_APPROVAL_FLOW", ("entity", new (string, object)[] {
            ("FEE_APPR_DISPLAY_ID", name), ("CONTRACT_ID", contract), ("OBJ_ID", obj), ("OPER_ID", user), ("HT_FEE", 5000), ("DECLEAR_FEE", fee),
            ("CONFIRM_FEE", fee - 5), ("CHANGE_FEE", 5), ("REVIEW_PRICE_TYPE", "0"), ("APPROVAL_TYPE", "1"), ("REMARK", "r" + name), ("GH_FLAG", "0"), ("K2_FLAG", "0") })));

    [Fact]
    public void J71_Submit_and_return_price_check_fee_approvals_in_K2()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int c = Contract(user, obj, "k2c" + u, 5000);
        int a1 = FeeApproval(user, obj, c, "k2a1" + u, 700), a2 = FeeApproval(user, obj, c, "k2a2" + u, 900);

        var r = Soap.Call("K2Service", "ApprovalSubmitFeeApprvoalFlow", ("fee_approval_id", a1), ("user_id", user));
        Assert.Equal(("1", "3", "1"), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
        string xml = K2Xml("IFS_Cost_K2_15", "<pkid>" + a1 + "</pkid>");
        Assert.Contains("<fee_appr_display_id>k2a1" + u + "</fee_appr_display_id><obj_name>k2obj" + u + "</obj_name><contract_display_id>k2c" + u + "</contract_display_id>", xml);
        Assert.Contains("<declear_fee>700</declear_fee><confirm_fee>695</confirm_fee><contract_sum>5000</contract_sum>", xml);
        Assert.Equal("1", Col("contract_fee_approval_flow", "fee_approval_id", a1, "k2_flag").ToString());

        r = Soap.Call("K2Service", "ApprovalSubmitFeeApprvoalFlow_BFJ", ("fee_approval_id", a2), ("user_id", user));
        Assert.Equal(("1", "1"), (r.Text("resultCode"), r.Text("k2_flag")));
        Assert.Contains("<declear_fee>900</declear_fee>", K2Xml("IFS_Cost_K2_15", "<pkid>" + a2 + "</pkid>"));
        Assert.Equal("当前单据已提交审核！", Soap.Call("K2Service", "ApprovalSubmitFeeApprvoalFlow", ("fee_approval_id", a1), ("user_id", user)).Text("resultMsg"));
        Assert.Equal("无法退回。", Soap.Call("K2Service", "ApprovalReturnFeeApproveFlow", ("fee_approval_id", a1), ("user_id", user)).Text("resultMsg"));

        // K2 rejects the first (J77: it goes back to draft and can be submitted again) and approves the second
        Assert.True(Callback("IFS_K2_Cost_15", a1, "0"));
        Assert.True(Callback("IFS_K2_Cost_15", a2, "2"));
        Assert.Equal(("0", "0", "2"), (Col("contract_fee_approval_flow", "fee_approval_id", a1, "gh_flag").ToString(), Col("contract_fee_approval_flow", "fee_approval_id", a1, "k2_flag").ToString(), Col("contract_fee_approval_flow", "fee_approval_id", a2, "k2_flag").ToString()));
        Assert.Equal("1", Soap.Call("K2Service", "ApprovalSubmitFeeApprvoalFlow", ("fee_approval_id", a1), ("user_id", user)).Text("k2_flag"));
    }

    static int Change(int user, int obj, string name, double sum) =>
        Id(Soap.Call("CONTRACTService", "UpdateCHANGE", ("entity", new (string, object)[] {
            ("CONTRACT_CHANGE_DISPLAY_ID", name), ("CONTRACT_CHANGE_NAME", name), ("CONTRACT_CHANGE_TYPE", "1"), ("OBJ_ID", obj), ("OPER_ID", user),
            ("STAGE", "2"), ("CHANGE_DECLEAR_SUM", sum), ("REASONTYPE", "其他"), ("PROFESSIONAL", "安装"), ("REMARK", "r" + name), ("K2_FLAG", "0") })));

    [Fact]
    public void J72_Submit_contract_variations_and_variation_confirmations_to_K2()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int ch1 = Change(user, obj, "k2ch1" + u, 1200), ch2 = Change(user, obj, "k2ch2" + u, 1300);
        int c = Contract(user, obj, "k2c" + u, 5000);
        int l = Contact(user, obj, c, "k2l" + u, 300);
        int cf1 = Confirm(user, obj, l, "k2cf1" + u), cf2 = Confirm(user, obj, l, "k2cf2" + u);

        foreach (var (ch, sum) in new[] { (ch1, 1200), (ch2, 1300) })
        {
            Assert.Equal("1", Soap.Call("K2Service", "ApprovalCHANGEByID", ("id", ch)).Text("resultCode"));
            string xml = K2Xml("IFS_Cost_K2_07", "<pkid>" + ch + "</pkid>");
            Assert.Contains("<contract_change_type>现场签证</contract_change_type><contract_change_display_id>k2ch" + (ch == ch1 ? 1 : 2) + u + "</contract_change_display_id>", xml);
            Assert.Contains("<professional>安装</professional><reasontype>其它</reasontype>", xml);
            Assert.Contains("<stage>已完成施工</stage><process_impact></process_impact><change_declear_sum>" + sum + "</change_declear_sum>", xml);
            Assert.Equal("1", Col("contract_change", "contract_change_id", ch, "k2_flag").ToString());
        }
        foreach (int cf in new[] { cf1, cf2 })
        {
            Assert.Equal("1", Soap.Call("K2Service", "ApprovalCONFIRM_FLOWByID", ("id", cf)).Text("resultCode"));
            string xml = K2Xml("IFS_Cost_K2_08", "<pkid>" + cf + "</pkid>");
            Assert.Contains("<contract_confirm_display_id>k2cf" + (cf == cf1 ? 1 : 2) + u + "</contract_confirm_display_id>", xml);
            Assert.Contains("<contact_display_id>k2l" + u + "</contact_display_id><remark>rk2l" + u + "</remark><contract_display_id>k2c" + u + "</contract_display_id>", xml);
            Assert.Equal("1", Col("contract_confirm_flow", "contract_confirm_id", cf, "k2_flag").ToString());
        }
        // K2 approves the first variation with the final figures and the contracts it is shared on (J77)
        Assert.True(Callback("IFS_K2_Cost_07", ch1, "2", "<document><change_declear_sum>1150</change_declear_sum><fee_return>20</fee_return><fee_add>70</fee_add><cost_vest>甲方</cost_vest>"
            + "<reasontype>设计</reasontype><item1><contract_display_id>k2c" + u + "</contract_display_id><share_fee>1150</share_fee><contract_description>m" + u + "</contract_description></item1></document>"));
        var change = Soap.Rows($"select change_declear_sum, fee_return, fee_add, cost_vest, reasontype from contract_change where contract_change_id = {ch1}")[0];
        Assert.Equal("1150|20|70|甲方|设计", string.Join("|", change.Values));
        var share = Soap.Rows($"select contract_id, share_fee, contract_description from contract_change_detail where contract_change_id = {ch1}").Single();
        Assert.Equal($"{c}|1150|m{u}", string.Join("|", share.Values));
        foreach (var (code, id, flag, table, key) in new[] { ("IFS_K2_Cost_07", ch1, "2", "contract_change", "contract_change_id"), ("IFS_K2_Cost_07", ch2, "0", "contract_change", "contract_change_id"),
            ("IFS_K2_Cost_08", cf1, "2", "contract_confirm_flow", "contract_confirm_id"), ("IFS_K2_Cost_08", cf2, "0", "contract_confirm_flow", "contract_confirm_id") })
        {
            Assert.True(Callback(code, id, flag));
            Assert.Equal(flag, Col(table, key, id, "k2_flag").ToString());
        }
    }

    static string Type(string method, string name, string parent = null) =>
        Soap.Call("BASService", method, ("_entity", new (string, object)[] { ("TYPE_NO", parent), ("NAME", name), ("USABLE_FLAG", "1") })).Text("resultData");

    static object[] Doc(string method, params (string, object)[] args)
    {
        var r = Soap.Call("K2Service", method, args);
        return new object[] { r.Text("resultCode"), r.Text("resultMsg") };
    }

    [Fact]
    public void J73_Submit_payment_side_documents_to_K2()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        string ctype = Type("UpdateCONTROL_TYPE", "k2t" + u);
        string qk = Type("UpdateQK_TYPE", "k2q" + u), qksub = Type("UpdateQK_SUB_TYPE", "k2qs" + u, qk);
        int c = Contract(user, obj, "k2c" + u, 5000, ctype);

        int w = Id(Soap.Call("CONTRACTService", "UpdateWITHHOLD", ("entity", new (string, object)[] {
            ("WITHHOLD_DISPLAY_ID", "k2w" + u), ("OBJ_ID", obj), ("CONTRACT_ID", c), ("OPER_ID", user), ("WITHHOLD_TYPE", "1"), ("WITHHOLD_SUM", 120), ("REMARK", "rw" + u), ("K2_FLAG", "0") })));
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalWITHHOLDByID", ("id", w)));
        string xml = K2Xml("IFS_Cost_K2_10", "<pkid>" + w + "</pkid>");
        Assert.Contains("<withhold_display_id>k2w" + u + "</withhold_display_id><obj_display_id>obj" + u + "</obj_display_id>", xml);
        Assert.Contains("<contract_type_no>" + ctype + "</contract_type_no><contract_type>k2t" + u + "</contract_type>", xml);
        Assert.Contains("<withhold_type>1</withhold_type><withhold_sum>120</withhold_sum><remark>rw" + u + "</remark>", xml);

        Soap.Call("CONTRACTService", "UpdateREQUESTPAY", ("entity", new (string, object)[] {
            ("REQUESTPAY_DISPLAY_ID", "k2r" + u), ("OBJ_ID", obj), ("CONTRACT_ID", c), ("OPER_ID", user), ("NO_CONTRACT_FLAG", "0"), ("REQUESTPAY_TYPE", qk), ("SUBITEM", qksub),
            ("APPLY_SUM", 900), ("REAL_SUM", 880), ("WITHHOLD_SUM", 20), ("REMARK", "rr" + u), ("K2_FLAG", "0") }),
            ("list1", new (string, object)[] { ("REQUESTPAY_PAYDETAILEntity", new (string, object)[] { ("CONTRACT_ID", c), ("PAY_CONDITION", "k2pc" + u), ("PAY_SCALE", 20), ("PAY_SUM", 900) }) }),
            ("list2", new (string, object)[] { ("REQUESTPAY_WITHHOLDEntity", new (string, object)[] { ("WITHHOLD_ID", w), ("CONTRACT_ID", c), ("WITHHOLD_TYPE", "1"), ("WITHHOLD_SUM", 20) }) }));
        int rp = Key("contract_requestpay", "requestpay_id", "requestpay_display_id", "k2r" + u);
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitREQUESTPAYByID", ("id", rp)));
        xml = K2Xml("IFS_Cost_K2_11", "<pkid>" + rp + "</pkid>");
        Assert.Contains("<requestpay_type_name>k2q" + u + "</requestpay_type_name><subitem_no>" + qksub + "</subitem_no><subitem_name>k2qs" + u + "</subitem_name>", xml);
        Assert.Contains("<apply_sum>900</apply_sum><withhold_sum>20</withhold_sum><real_sum>880</real_sum>", xml);
        Assert.Contains("<pay_condition>k2pc" + u + "</pay_condition><pay_scale>20</pay_scale>", xml);
        Assert.Contains("<withhold_display_id>k2w" + u + "</withhold_display_id><withhold_id>" + w + "</withhold_id>", xml);

        Soap.Call("CONTRACTService", "UpdateWEEKPLAN", ("entity", new (string, object)[] {
            ("WEEKPLAN_DISPLAY_ID", "k2wp" + u), ("OBJ_ID", obj), ("COMPANY_ID", co), ("OPER_ID", user), ("BEGIN_DATE", "2026-01-01"), ("END_DATE", "2026-01-31"), ("PLAN_IN", 100), ("PLAN_OUT", 60), ("REMARK", "rwp" + u), ("K2_FLAG", "0") }),
            ("bankList", new (string, object)[] { ("WEEKPLAN_BANKEntity", new (string, object)[] { ("PARTNER_CARD_NO", "k2card" + u), ("BANK_BALANCE", 500) }) }),
            ("incomeList", new (string, object)[] { ("WEEKPLAN_INCOMEEntity", new (string, object)[] { ("INCOME_ACCOUNT", "k2in" + u), ("INCOME_SUM", 100) }) }),
            ("outcomeList", new (string, object)[] { ("WEEKPLAN_OUTCOMEEntity", new (string, object)[] { ("REQUESTPAY_ID", rp), ("REQUESTPAY_DISPLAY_ID", "k2r" + u), ("PAY_SUM", 60), ("PAY_REMARK", "k2out" + u) }) }),
            ("urgentList", new (string, object)[] { ("WEEKPLAN_URGENTEntity", new (string, object)[] { ("PAY_DISPLAY_ID", "k2urg" + u), ("PAY_REMARK", "k2urg" + u), ("PAY_SUM", 7) }) }));
        int wp = Key("contract_weekplan", "weekplan_id", "weekplan_display_id", "k2wp" + u);
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitWEEKPLANByID", ("id", wp)));
        xml = K2Xml("IFS_Cost_K2_18", "<pkid>" + wp + "</pkid>");
        Assert.Contains("<weekplan_display_id>k2wp" + u + "</weekplan_display_id><company_display_id>co" + u + "</company_display_id>", xml);
        Assert.Contains("<plan_in>100</plan_in><plan_out>60</plan_out>", xml);
        Assert.Contains("<requestpay_display_id>k2r" + u + "</requestpay_display_id>", xml);
        Assert.Contains("<pay_display_id>k2urg" + u + "</pay_display_id>", xml);

        Soap.Call("CONTRACTService", "UpdateSETTLEMENT", ("entity", new (string, object)[] {
            ("SETTLEMENT_DISPLAY_ID", "k2s" + u), ("OBJ_ID", obj), ("CONTRACT_ID", c), ("OPER_ID", user), ("CONTRACT_SUM", 5000), ("APPLY_SUM", 4800), ("REMARK", "rs" + u), ("K2_FLAG", "0") }),
            ("list1", new (string, object)[] { ("SETTLEMENT_CDETAILEntity", new (string, object)[] { ("CONTRACT_ID", c), ("IS_MAIN", "1"), ("CONTRACT_SUM", 5000), ("APPLY_SUM", 4800) }) }),
            ("list2", new (string, object)[] { ("SETTLEMENT_PLANDETAILEntity", new (string, object)[] { ("CONTRACT_ID", c), ("BEFORE_SUM", 5000), ("BACK_SUM", 200) }) }));
        int st = Key("contract_settlement", "settlement_id", "settlement_display_id", "k2s" + u);
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitSETTLEMENTByID", ("id", st)));
        xml = K2Xml("IFS_Cost_K2_14", "<pkid>" + st + "</pkid>");
        Assert.Contains("<settlement_display_id>k2s" + u + "</settlement_display_id>", xml);
        Assert.Contains("<contract_id>" + c + "</contract_id><contract_display_id>k2c" + u + "</contract_display_id>", xml);
        Assert.Contains("<apply_sum>4800</apply_sum>", xml);
        Assert.Contains("<is_main>1</is_main><contract_sum>5000</contract_sum>", xml);

        Soap.Call("CONTRACTService", "UpdateACCOUNT_UPDATE", ("entity", new (string, object)[] {
            ("AU_DISPLAY_ID", "k2au" + u), ("OBJ_ID", obj), ("REQUESTPAY_ID", rp), ("OPER_ID", user), ("OLD_PARTNER_UNIT", "k2old" + u),
            ("OLD_BANK_ACCOUNT", "6221" + u), ("OLD_CARDNO", "c1" + u), ("PARTNER_UNIT", "k2new" + u), ("BANK_ACCOUNT", "6222" + u), ("PARTNER_CARD_NO", "c2" + u), ("JBLX", "1"), ("K2_FLAG", "0") }));
        int au = Key("contract_account_update", "au_id", "au_display_id", "k2au" + u);
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitACCOUNT_UPDATEByID", ("id", au)));
        xml = K2Xml("IFS_Cost_K2_16", "<pkid>" + au + "</pkid>");
        Assert.Contains("<request_revise_display_id>k2au" + u + "</request_revise_display_id>", xml);
        Assert.Contains("<requestpay_display_id>k2r" + u + "</requestpay_display_id><partner_unit>k2old" + u + "</partner_unit>", xml);
        Assert.Contains("<partner_revise_unit>k2new" + u + "</partner_revise_unit><partner_revisecard_no>c2" + u + "</partner_revisecard_no><bank_revise_account>6222" + u + "</bank_revise_account>", xml);

        Soap.Call("CONTRACTService", "UpdateINFO_HR", ("entity", new (string, object)[] {
            ("CONTRACT_DISPLAY_ID", "k2ih" + u), ("CONTRACT_NAME", "k2ihn" + u), ("OBJ_ID", obj), ("COMPANY_ID", co), ("OPER_ID", user), ("CONTRACT_DATE", "20260105"), ("USABLE_SUM", 50), ("K2_FLAG", "0") }));
        int ih = Key("contract_info_hr", "contract_id", "contract_display_id", "k2ih" + u);
        Assert.Equal("1", Soap.Call("K2Service", "ApprovalSubmitINFO_HRByID", ("id", ih), ("k2_flag", "1")).Text("resultCode"));
        Assert.Equal("1", Col("contract_info_hr", "contract_id", ih, "k2_flag").ToString());

        Soap.Call("CONTRACTService", "UpdateREQUESTPAY_HR", ("entity", new (string, object)[] {
            ("REQUESTPAY_DISPLAY_ID", "k2hr" + u), ("OBJ_ID", obj), ("CONTRACT_ID", ih), ("OPER_ID", user), ("REQUESTPAY_TYPE", qk), ("SUBITEM", qksub), ("JBLX", "1"), ("REAL_SUM", 330), ("REMARK", "rhr" + u), ("K2_FLAG", "0") }));
        int hr = Key("contract_requestpay_hr", "requestpay_id", "requestpay_display_id", "k2hr" + u);
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitREQUESTPAY_HRByID", ("id", hr)));
        xml = K2Xml("IFS_Cost_K2_17", "<pkid>" + hr + "</pkid>");
        Assert.Contains("<contract_display_id>k2ih" + u + "</contract_display_id><contract_requestpay_display_id>k2hr" + u + "</contract_requestpay_display_id>", xml);
        Assert.Contains("<usable_sum>330</usable_sum><remark>rhr" + u + "</remark><contract_date>2026-01-05</contract_date><contract_name>k2ihn" + u + "</contract_name><requestpay_type>k2q" + u + "</requestpay_type><subitem>k2qs" + u + "</subitem>", xml);
        var docs = new[] { ("IFS_K2_Cost_10", "contract_withhold", "withhold_id", w), ("IFS_K2_Cost_11", "contract_requestpay", "requestpay_id", rp), ("IFS_K2_Cost_18", "contract_weekplan", "weekplan_id", wp),
            ("IFS_K2_Cost_14", "contract_settlement", "settlement_id", st), ("IFS_K2_Cost_16", "contract_account_update", "au_id", au), ("IFS_K2_Cost_17", "contract_requestpay_hr", "requestpay_id", hr) };
        foreach (var (code, table, key, id) in docs)
            Assert.Equal("1", Col(table, key, id, "k2_flag").ToString());

        // K2 approves them all (J77); the approved account update moves the request's payee account
        foreach (var (code, table, key, id) in docs)
        {
            Assert.True(Callback(code, id, "2"));
            Assert.Equal(("2", "20260301120000"), (Col(table, key, id, "k2_flag").ToString(), Col(table, key, id, "k2_time")));
        }
        Assert.Equal(("k2new" + u, "c2" + u, "6222" + u), (Col("contract_requestpay", "requestpay_id", rp, "partnerb_unit"), Col("contract_requestpay", "requestpay_id", rp, "partnerb_card_no"), Col("contract_requestpay", "requestpay_id", rp, "bank_accountb")));
    }

    [Fact]
    public void J74_Submit_cost_targets_and_target_changes_to_K2()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int acc = Id(Soap.Call("BASService", "UpdateCOST_ACCOUNT", ("entity", new (string, object)[] {
            ("ACCOUNT_DISPLAY_ID", "a" + u), ("ACCOUNT_NAME", "k2acc" + u), ("ACCOUNT_PAR_ID", 0), ("OPER_ID", user) })));
        int t = Id(Soap.Call("PROService", "UpdateCOST_TARGET", ("entity", new (string, object)[] { ("OBJ_ID", obj), ("VERSION_TYPE", "1"), ("OPER_ID", user), ("K2_FLAG", "0") })));
        foreach (var sum in new[] { 1000, 2000 })
            Id(Soap.Call("PROService", "UpdateCOST_TARGET_DETAIL", ("entity", new (string, object)[] {
                ("TARGET_ID", t), ("OBJ_ID", obj), ("ACCOUNT_ID", acc), ("COST_SUM", sum), ("REMARK", "d" + sum + u) })));

        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitCOST_TARGETByID", ("id", t)));
        string xml = K2Xml("IFS_Cost_K2_02", "<pkid>" + t + "</pkid>");
        Assert.Contains("<target_id>" + t + "</target_id><company_name>k2co" + u + "</company_name><obj_id>" + obj + "</obj_id><obj_display_id>obj" + u + "</obj_display_id>", xml);
        foreach (var sum in new[] { 1000, 2000 })
            Assert.Contains("<account_display_id>a" + u + "</account_display_id><account_name>k2acc" + u + "</account_name><account_par_id>0</account_par_id><cost_sum>" + sum + "</cost_sum><remark>d" + sum + u + "</remark>", xml);
        Assert.Equal("1", Col("pro_cost_target", "target_id", t, "k2_flag").ToString());

        Soap.Call("PROService", "CreateCOST_TARGET_CHANGE_HORT", ("entity", new (string, object)[] {
            ("TARGET_ID", t), ("OBJ_ID", obj), ("REMARK", "rh" + u), ("OPER_ID", user), ("CHANGE_GLIDE_DISPLAY_NO", "k2h" + u), ("K2_FLAG", "0") }),
            ("list", new (string, object)[] { ("COST_TARGET_CHANGE_FLOWEntity", new (string, object)[] { ("TARGET_ID", t), ("OBJ_ID", obj), ("ACCOUNT_ID", acc), ("OLD_COST_SUM", 3000), ("CHANGE_SUM", 250) }) }));
        int h = Key("pro_cost_target_change_hort", "glide_no", "change_glide_display_no", "k2h" + u);
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitCOST_TARGET_CHANGE_HORTByID", ("id", h)));
        xml = K2Xml("IFS_Cost_K2_03", "<pkid>" + h + "</pkid>");
        Assert.Contains("<glide_no>" + h + "</glide_no><target_id>" + t + "</target_id><company_name>k2co" + u + "</company_name>", xml);
        Assert.Contains("<remark>rh" + u + "</remark>", xml);
        Assert.Contains("<account_name>k2acc" + u + "</account_name><account_par_id>0</account_par_id><old_cost_sum>3000</old_cost_sum><change_sum>250</change_sum>", xml);
        Assert.Equal("1", Col("pro_cost_target_change_hort", "glide_no", h, "k2_flag").ToString());
        Assert.True(Callback("IFS_K2_Cost_02", t, "2"));
        Assert.True(Callback("IFS_K2_Cost_03", h, "3"));
        Assert.Equal(("2", "0"), (Col("pro_cost_target", "target_id", t, "k2_flag").ToString(), Col("pro_cost_target_change_hort", "glide_no", h, "k2_flag").ToString()));
    }

    [Fact]
    public void J74_Confirm_and_unconfirm_contract_planning_accounts()
    {
        string u = U();
        var (user, obj, co) = Setup(u, objK2: "2");
        // a contract plan over two standard accounts of the project (a project without property types plans on its standard accounts)
        int Account(int a)
        {
            int acc = Id(Soap.Call("BASService", "UpdateCOST_ACCOUNT", ("entity", new (string, object)[] { ("ACCOUNT_DISPLAY_ID", "a" + a + u), ("ACCOUNT_NAME", "k2acc" + a + u), ("ACCOUNT_PAR_ID", 0), ("OPER_ID", user) })));
            Assert.Equal("1", Soap.Call("PROService", "UpdateCOST_ACCOUNT", ("entity", new (string, object)[] { ("OBJ_ID", obj), ("ACCOUNT_ID", acc), ("OPER_ID", user) })).Text("resultCode"));
            return acc;
        }
        int plan = Id(Soap.Call("BASService", "UpdateCONTRACT_PLAN", ("entity", new (string, object)[] { ("PLAN_NAME", "k2p" + u), ("PLAN_DISPLAY_ID", new Random().Next(100000, 999999).ToString()), ("OPER_ID", user) })));
        int pcp = Id(Soap.Call("PROService", "UpdateCONTRACT_PLAN", ("entity", new (string, object)[] { ("OBJ_ID", obj), ("PLAN_ID", plan), ("OPER_ID", user) })));
        int[] accs = new[] { 1, 2 }.Select(a => Id(Soap.Call("PROService", "UpdateCONTRACT_PLAN_ACCOUNT", ("entity", new (string, object)[] {
            ("PCP_ID", pcp), ("OBJ_ID", obj), ("ACCOUNT_ID", Account(a)), ("OPER_ID", user), ("K2_FLAG", "0") })))).ToArray();
        (string, object)[] hygh = { ("tablename", "pro_contract_plan_account"), ("keyname", "obj_id"), ("keyvalue", obj) };

        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitConfirm_HYGH", hygh));
        Assert.All(accs, a => Assert.Equal("2", Col("pro_contract_plan_account", "id", a, "k2_flag").ToString()));
        Assert.Equal(new object[] { "0", "当前单据审核中或已审核。" }, Doc("ApprovalSubmitConfirm_HYGH", hygh));

        (string, object)[] cancel = { ("tablename", "pro_contract_plan_account"), ("keyname", "id"), ("keyvalue", accs[0]) };
        // cancelling is refused while a contract split (CONTRACT_PLAN.PRO_PLAN_ID, shared by all projects) points at the account
        bool split = Convert.ToInt64(Soap.Scalar($"select count(*) from contract_plan where pro_plan_id = {accs[0]} and delete_flag = 0")) > 0;
        Assert.Equal(split ? new object[] { "0", "当前科目已存在分解，无法取消核准。" } : new object[] { "1", "" }, Doc("ApprovalSubmitConfirm_HYGH_Cancel", cancel));
        Assert.Equal((split ? "2" : "0", "2"), (Col("pro_contract_plan_account", "id", accs[0], "k2_flag").ToString(), Col("pro_contract_plan_account", "id", accs[1], "k2_flag").ToString()));
        if (!split)
            Assert.Equal(new object[] { "0", "当前科目已核准。" }, Doc("ApprovalSubmitConfirm_HYGH_Cancel", cancel));
    }

    static int Withhold(int user, int obj, int contract, string name, double sum) =>
        Id(Soap.Call("CONTRACTService", "UpdateWITHHOLD", ("entity", new (string, object)[] {
            ("WITHHOLD_DISPLAY_ID", name), ("OBJ_ID", obj), ("CONTRACT_ID", contract), ("OPER_ID", user), ("WITHHOLD_TYPE", "1"), ("WITHHOLD_SUM", sum), ("K2_FLAG", "0") })));

    [Fact]
    public void J76_Start_a_workflow_for_any_document_type()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int c = Contract(user, obj, "k2c" + u, 5000, Type("UpdateCONTROL_TYPE", "k2t" + u));
        int w = Withhold(user, obj, c, "k2w" + u, 77), ch = Change(user, obj, "k2ch" + u, 880);
        (string, object)[] Args(string type, string table, string key, int id) => new (string, object)[] { ("k2Type", type), ("tablename", table), ("keyname", key), ("keyvalue", id) };

        Assert.Equal(new object[] { "1", "" }, Doc("UpdateK2_FlagByID", Args("KQD", "contract_withhold", "withhold_id", w)));
        string xml = K2Xml("IFS_Cost_K2_10", "<pkid>" + w + "</pkid>");
        Assert.Contains("<startuserno>no" + u + "</startuserno>", xml);
        Assert.Contains("<companyno>co" + u + "</companyno><managementsystem>03</managementsystem>", xml);
        Assert.Contains("<withhold_display_id>k2w" + u + "</withhold_display_id>", xml);
        // a second start of the same document is refused and nothing more reaches K2
        Assert.Equal(new object[] { "0", "当前单据审核中或已审核。" }, Doc("UpdateK2_FlagByID", Args("KQD", "contract_withhold", "withhold_id", w)));
        Assert.Single(Calls("K2"), c => c.op == "CostEntranceService" && c.payload.GetProperty("XmlInfo").GetString().Contains("<withhold_display_id>k2w" + u + "</withhold_display_id>"));

        Assert.Equal(new object[] { "1", "" }, Doc("UpdateK2_FlagByID", Args("BGLX", "contract_change", "contract_change_id", ch)));
        xml = K2Xml("IFS_Cost_K2_07", "<pkid>" + ch + "</pkid>");
        Assert.Contains("<startuserno>no" + u + "</startuserno>", xml);
        Assert.Contains("<change_declear_sum>880</change_declear_sum>", xml);
        Assert.Equal(("1", "1"), (Col("contract_withhold", "withhold_id", w, "k2_flag").ToString(), Col("contract_change", "contract_change_id", ch, "k2_flag").ToString()));

        int w2 = Withhold(user, obj, c, "k2w2" + u, 78);
        Assert.Equal(new object[] { "0", "无此工作流！" }, Doc("UpdateK2_FlagByID", Args("XX", "contract_withhold", "withhold_id", w2)));
        // once the first is approved another deduction of the table still starts
        Assert.True(Callback("IFS_K2_Cost_10", w, "2"));
        Assert.Equal(new object[] { "1", "" }, Doc("UpdateK2_FlagByID", Args("KQD", "contract_withhold", "withhold_id", w2)));
    }

    static bool Callback(string code, int pkid, string flag, string message = null) =>
        Soap.Call("K2Service", "k2CallBackEntranceService", Soap.Header("x", "y"), ("info", new (string, object)[] {
            ("pkid", pkid), ("MethodCode", code), ("K2_Flag", flag), ("K2_Time", "20260301120000"), ("MESSAGE", message) })).Value == "true";

    [Fact]
    public void J77_Receive_K2_approval_callbacks()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        string guid = Guid.NewGuid().ToString();
        string qk = Type("UpdateQK_TYPE", "k2q" + u), qksub = Type("UpdateQK_SUB_TYPE", "k2qs" + u, qk);
        int c1 = Contract(user, obj, "k2c1" + u, 1000, guid: guid), c2 = Contract(user, obj, "k2c2" + u, 2000);
        foreach (int c in new[] { c1, c2 })
            Soap.Call("K2Service", "ApprovalSubmitContract", ("contract_id", c), ("user_id", user), ("menu_type", "0"));
        int w = Withhold(user, obj, c1, "k2w" + u, 50);
        Soap.Call("K2Service", "ApprovalWITHHOLDByID", ("id", w));

        Assert.True(Callback("IFS_K2_Cost_06", c1, "2"));
        Assert.True(Callback("IFS_K2_Cost_06", c2, "0"));
        Assert.True(Callback("IFS_K2_Cost_10", w, "2"));
        Assert.Equal(("2", "20260301120000"), (Col("contract_info", "contract_id", c1, "k2_flag").ToString(), Col("contract_info", "contract_id", c1, "k2_time")));
        Assert.Equal(("0", "0"), (Col("contract_info", "contract_id", c2, "k2_flag").ToString(), Col("contract_info", "contract_id", c2, "gh_flag")));
        Assert.Equal("2", Col("contract_withhold", "withhold_id", w, "k2_flag").ToString());

        // an approved payment request of a contract that came from XB is reported back to XB
        Soap.Call("CONTRACTService", "UpdateREQUESTPAY", ("entity", new (string, object)[] {
            ("REQUESTPAY_DISPLAY_ID", "k2r" + u), ("OBJ_ID", obj), ("CONTRACT_ID", c1), ("OPER_ID", user), ("NO_CONTRACT_FLAG", "0"), ("REQUESTPAY_TYPE", qk), ("SUBITEM", qksub),
            ("APPLY_SUM", 300), ("REAL_SUM", 300), ("K2_FLAG", "1") }), ("list1", new (string, object)[0]), ("list2", new (string, object)[0]));
        int rp = Key("contract_requestpay", "requestpay_id", "requestpay_display_id", "k2r" + u);
        Assert.True(Callback("IFS_K2_Cost_11", rp, "2"));
        Assert.Equal("2", Col("contract_requestpay", "requestpay_id", rp, "k2_flag").ToString());
        Assert.Contains(Calls("XB"), c => c.op == "costCallback" && c.payload.GetProperty("guid").GetString() == guid && c.payload.GetProperty("status").GetString() == "1");
    }

    [Fact]
    public void J77_Query_the_K2_process_status()
    {
        string id = "k2f" + U();
        var r = Soap.Call("K2Service", "k2GetdsFolioStatusService", ("type", "IFS_Cost_K2_06"), ("id", id));
        Assert.Equal(id, r.Descendants("SerchNo").Single().Value);
        Assert.Equal("IFS_Cost_K2_06", r.Descendants("FolioCode").Single().Value);
        Assert.Contains(Calls("K2"), c => c.op == "GetdsFolioStatus" && c.payload.GetProperty("SerchNo").GetString() == id);
        Assert.Empty(Soap.Call("K2Service", "k2GetdsFolioStatusService", Soap.Header("costsys", "wrong"), ("type", "IFS_Cost_K2_06"), ("id", id)).Elements());
    }

    [Fact]
    public void J78_Push_payment_requests_and_contracts_to_NCC()
    {
        string u = U();
        int Supply(string type, string sap) => Id(Soap.Call("BASService", "UpdateSUPPLY", ("entity", new (string, object)[] {
            ("SUPPLY_NAME", sap + "n"), ("SUPPLY_SAP_ID", sap), ("SUPPLY_TYPE", type) })));
        int payer = Supply("A", "sapA" + u), payee = Supply("B", "sapB" + u);
        var (user, obj, co) = Setup(u, "0", "0", ("NCC_PAY", 1), ("PAY_COMPANY_ID", payer));
        string qk = Type("UpdateQK_TYPE", "k2q" + u), qksub = Type("UpdateQK_SUB_TYPE", "k2qs" + u, qk);
        int c1 = Contract(user, obj, "k2c1" + u, 1000), c2 = Contract(user, obj, "k2c2" + u, 2500.5);

        foreach (var (c, sum) in new[] { (c1, "1000.00"), (c2, "2500.50") })
        {
            var r = Soap.Call("K2Service", "NccContractInfoService", Soap.Header("x", "y"), ("contract_id", c));
            Assert.Equal(("1", "【用友合同同步】同步成功！"), (r.Text("resultCode"), r.Text("resultMsg")));
            var data = Calls("NCC").Last(x => x.op == "RE_OA_HTH" && x.payload.GetProperty("data").GetProperty("htje").GetString() == sum).payload.GetProperty("data");
            Assert.Equal(("k2c" + (c == c1 ? 1 : 2) + u, "sob" + u, "Y"), (data.GetProperty("name").GetString(), data.GetProperty("pk_org").GetString(), data.GetProperty("flag").GetString()));
        }

        Soap.Call("CONTRACTService", "UpdateREQUESTPAY", ("entity", new (string, object)[] {
            ("REQUESTPAY_DISPLAY_ID", "k2r" + u), ("OBJ_ID", obj), ("CONTRACT_ID", c1), ("OPER_ID", user), ("NO_CONTRACT_FLAG", "0"), ("REQUESTPAY_TYPE", qk), ("SUBITEM", qksub),
            ("APPLY_SUM", 640), ("REAL_SUM", 600), ("FKZY", "fk" + u), ("COMPANY_ID", co), ("PAY_SOURCE", "1"), ("PARTNERB_UNIT", payee + "|sapB" + u + "n"),
            ("PARTNERB_CARD_NO", "card" + u), ("SUPPLY_SAP_ID", "sapB" + u), ("PAYMENT_TYPE", "1"), ("K2_FLAG", "2") }),
            ("list1", new (string, object)[] { ("REQUESTPAY_PAYDETAILEntity", new (string, object)[] { ("CONTRACT_ID", c1), ("PAY_CONDITION", "k2pc" + u), ("PAY_SCALE", 60), ("PAY_SUM", 600) }) }),
            ("list2", new (string, object)[0]));
        int rp = Key("contract_requestpay", "requestpay_id", "requestpay_display_id", "k2r" + u);
        foreach (var (n, bill) in new[] { (1, "k2r" + u), (2, "k2r" + u + "001") })
        {
            Assert.Equal("【用友付款申请单】生成成功！", Soap.Call("K2Service", "NccPayService", Soap.Header("x", "y"), ("requestpay_id", rp)).Text("resultMsg"));
            var parent = Calls("NCC").Last(x => x.op == "pay" && x.payload.GetProperty("parent").GetProperty("vbillno").GetString() == bill).payload.GetProperty("parent");
            Assert.Equal((rp, "sapA" + u, "sapB" + u, "fk" + u, "600"), (parent.GetProperty("Vdef42").GetInt32(), parent.GetProperty("pk_org").GetString(),
                parent.GetProperty("Vdef13").GetString(), parent.GetProperty("remark").GetString(), parent.GetProperty("applysum").GetString()));
            Assert.Equal(("1", n.ToString()), (Col("contract_requestpay", "requestpay_id", rp, "ncc_status").ToString(), Col("contract_requestpay", "requestpay_id", rp, "ncc_count").ToString()));
        }
    }

    [Fact]
    public void J78_Push_payment_orders_to_NC()
    {
        string u = U();
        int payee = Id(Soap.Call("BASService", "UpdateSUPPLY", ("entity", new (string, object)[] { ("SUPPLY_NAME", "k2sup" + u), ("SUPPLY_SAP_ID", "sap" + u), ("SUPPLY_TYPE", "B") })));
        var (user, obj, co) = Setup(u);
        string qk = Type("UpdateQK_TYPE", "k2q" + u), qksub = Type("UpdateQK_SUB_TYPE", "k2qs" + u, qk);
        int c = Contract(user, obj, "k2c" + u, 1000);
        (string, object)[] Orders(params (string ddh, double ask, double pay)[] orders) =>
            orders.Select(o => ("PURCHASEEntity", (object)new (string, object)[] { ("DDH", o.ddh), ("DDBCQKJE", o.ask), ("DDBCFKJE", o.pay) })).ToArray();
        int Request(string name, string purchase, params (string, double, double)[] orders)
        {
            Soap.Call("CONTRACTService", "UpdateREQUESTPAY", ("entity", new (string, object)[] {
                ("REQUESTPAY_DISPLAY_ID", name), ("OBJ_ID", obj), ("CONTRACT_ID", c), ("OPER_ID", user), ("NO_CONTRACT_FLAG", "0"), ("REQUESTPAY_TYPE", qk), ("SUBITEM", qksub),
                ("APPLY_SUM", 600), ("REAL_SUM", 600), ("PARTNERB_UNIT", payee + "|k2sup" + u), ("PARTNERB_CARD_NO", "rcv" + u), ("ISPURCHASE", purchase), ("K2_FLAG", "2") }),
                ("list1", new (string, object)[0]), ("list2", new (string, object)[0]), ("cgddLst", Orders(orders)));
            return Key("contract_requestpay", "requestpay_id", "requestpay_display_id", name);
        }
        int rp = Request("k2r" + u, null), rpo = Request("k2ro" + u, "1", ("o1" + u, 300, 0));
        int Pay(string name, int request, double sum, string erp, string k2, string contractCode, params (string, double, double)[] orders)
        {
            Soap.Call("CONTRACTService", "UpdatePAY", ("entity", new (string, object)[] {
                ("PAY_DISPLAY_ID", name), ("OBJ_ID", obj), ("COMPANY_ID", co), ("REQUESTPAY_ID", request), ("OPER_ID", user), ("PAY_SUM", sum), ("ERP_FLAG", erp), ("K2_FLAG", k2),
                ("PARTNER_UNIT_CODE", "org" + u), ("BANK_ACCOUNT", "工商银行"), ("PARTNER_CARD_NO", "pay" + u), ("FUND_TYPE", "受限资金"), ("HS_NAME", "hs1 核算"), ("JS_TYPE", "2"),
                ("INOUT_NAME", "io1 收支"), ("DEPTCODE", "d1|部门"), ("CONTRACTCODE", contractCode), ("REMARK", "r" + name), ("TAXAMOUNT", 12) }),
                ("list", new (string, object)[0]), ("cgddLst", Orders(orders)));
            return Key("contract_pay", "pay_id", "pay_display_id", name);
        }
        int p1 = Pay("k2p1" + u, rp, 400, "1", "2", null), p2 = Pay("k2p2" + u, rp, 150, "1", "0", "ht" + u), p3 = Pay("k2p3" + u, rp, 50, "0", "2", null);
        string NcXml(string code, string pay) => Calls("NC").Where(x => x.op == "SRMMainService" && x.payload.GetProperty("If_code").GetString() == code)
            .Select(x => x.payload.GetProperty("Bill_Info_XML").GetString()).Last(x => x.Contains("<memo>" + pay + "</memo>"));

        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalsubmitNC", ("pay_id", p1)));
        string xml = NcXml("INT_OA_NC_02", "k2p1" + u);
        Assert.Contains("<org_code>org" + u + "</org_code><pk_billtypecode>F5-Cxx-03</pk_billtypecode>", xml);
        Assert.Contains("<def1>12</def1><def2>hs1</def2><balatype_code>2</balatype_code><accnum>pay" + u + "</accnum>", xml);
        Assert.Contains("<memo>rk2p1" + u + "</memo><def3>02</def3><inoutbusiclass_code>io1</inoutbusiclass_code><supplier_code>sap" + u + "</supplier_code><accountcode>rcv" + u + "</accountcode><deptcode>d1</deptcode><pay_primal>400</pay_primal>", xml);

        // a payment order approved through the dispatcher (FKD) is sent on at once, with its contract code
        Assert.Equal(new object[] { "1", "" }, Doc("UpdateK2_FlagByID", ("k2Type", "FKD"), ("tablename", "contract_pay"), ("keyname", "pay_id"), ("keyvalue", p2)));
        Assert.Equal("2", Col("contract_pay", "pay_id", p2, "k2_flag").ToString());
        Assert.Contains("<pk_billtypecode>F5-Cxx-99</pk_billtypecode>", NcXml("INT_OA_NC_13", "k2p2" + u));

        Assert.Equal(new object[] { "0", "该单据不在可传范围内！" }, Doc("ApprovalsubmitNC", ("pay_id", p3)));

        // a payment of purchase orders goes as an NC payment bill, one line an order
        int p4 = Pay("k2p4" + u, rpo, 180, "1", "2", "ht" + u, ("o1" + u, 300, 180));
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalsubmitNC", ("pay_id", p4)));
        xml = Calls("NC").Where(x => x.op == "SRMMainService" && x.payload.GetProperty("If_code").GetString() == "INT_CB_NC_22")
            .Select(x => x.payload.GetProperty("Bill_Info_XML").GetString()).Last(x => x.Contains("<billno>k2p4" + u + "</billno>"));
        Assert.Contains("<pk_org>org" + u + "</pk_org>", xml);
        Assert.Contains("<money>180</money>", xml);
        Assert.Contains("<supplier>sap" + u + "</supplier><pk_deptid_v>d1|部门</pk_deptid_v><pk_psndoc>第三方系统</pk_psndoc><recaccount>rcv" + u + "</recaccount><pk_balatype>2</pk_balatype><payaccount>pay" + u + "</payaccount><def5>ht" + u + "</def5><purchaseorder>o1" + u + "</purchaseorder>", xml);
        Assert.Contains("<money_de>180</money_de>", xml);
    }

    [Fact]
    public void J75_Submit_property_sales_documents_to_K2()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        Soap.Call("HOUSESService", "UpdateBALCONY", ("entity", new (string, object)[] { ("BALCONY_DISPLAY_ID", "b" + u), ("BALCONY_NAME", "k2b" + u), ("OBJ_ID", obj), ("OPER_ID", user), ("DELETE_FLAG", "0") }));
        int b = Key("bas_balcony", "balcony_id", "balcony_name", "k2b" + u);
        int House(string room, double area)
        {
            Soap.Call("HOUSESService", "UpdateHOUSES", ("entity", new (string, object)[] { ("HOUSES_NAME", "k2h" + room + u), ("BALCONY_ID", b), ("ROOM_NO", room), ("ELEMENT", "1"),
                ("HOUSES_TYPE", "三房"), ("BUILDING_AREA", area), ("SALES_AREA", area - 10), ("OBJ_ID", obj), ("OPER_ID", user), ("DELETE_FLAG", "0") }));
            return Key("bas_houses", "houses_id", "houses_name", "k2h" + room + u);
        }
        int h1 = House("101", 120), h2 = House("102", 95);

        Soap.Call("HOUSESService", "CreatePRICE", ("entity", new (string, object)[] { ("PRICE_NAME", "k2price" + u), ("PRICE_TYPE", "1"), ("PRICE_DATE", "20260110"), ("OBJ_ID", obj), ("OPER_ID", user) }),
            ("list", new (string, object)[] {
                ("PRICE_DETAILEntity", new (string, object)[] { ("HOUSES_NAME", "k2h101" + u), ("UNIT_PRICE", 10000), ("TOTAL_PRICE", 1200000) }),
                ("PRICE_DETAILEntity", new (string, object)[] { ("HOUSES_NAME", "k2h102" + u), ("UNIT_PRICE", 11000), ("TOTAL_PRICE", 1045000) }) }),
            ("obj_id", obj));
        int price = Key("houses_price", "price_id", "price_name", "k2price" + u);
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitPRICEByID", ("id", price)));
        string xml = K2Xml("IFS_CRM_K2_01", "<pkid>" + price + "</pkid>");
        Assert.Contains("<price_type>定价</price_type><price_name>k2price" + u + "</price_name><obj_display_id>obj" + u + "</obj_display_id>", xml);
        Assert.Contains("<price_date>2026-01-10</price_date>", xml);
        Assert.Contains("<houses_name>k2h101" + u + "</houses_name>", xml);
        Assert.Contains("<unit_price>11000</unit_price><total_price>1045000</total_price>", xml);

        (string, object)[] Clients(string who) => new (string, object)[] { ("HOUSES_CLIENTEntity", new (string, object)[] { ("NAME", who + u), ("CIDNO", "5301" + u), ("PHONE", "139" + u), ("TYPE", "1") }) };
        (string, object)[] Discounts(int fee) => new (string, object)[] { ("HOUSES_DISCOUNTEntity", new (string, object)[] { ("DISCOUNT_ITEM", "k2d" + u), ("DISCOUNT_TYPE", "1"), ("DISCOUNT_FEE", fee), ("REMARK", "rd" + u), ("TYPE", "1") }) };
        var sub = new (string, object)[] { ("HOUSES_ID", h1), ("PAY_TYPE", "1"), ("SUBSCRIPTION_DATE", "20260201"), ("SUBSCRIPTION_NO", "k2s" + u), ("SUBSCRIPTION_DISCOUNT", 98), ("SUBSCRIPTION_TOTAL", 1176000), ("REMARK", "rs" + u), ("K2_FLAG", "0") };
        Soap.Call("HOUSESService", "UpdateSUBSCRIPTION", ("entity", sub), ("hc_list", Clients("k2cl")), ("hd_list", Discounts(24000)));
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitSUBSCRIPTIONByID", ("houses_id", h1)));
        xml = K2Xml("IFS_CRM_K2_02", "<pkid>" + h1 + "</pkid>");
        Assert.Contains("<houses_name>k2h101" + u + "</houses_name><room_no>101</room_no>", xml);
        Assert.Contains("<subscription_no>k2s" + u + "</subscription_no><subscription_discount>98</subscription_discount><subscription_total>1176000</subscription_total>", xml);
        Assert.Contains("<client_name>k2cl" + u + "</client_name>", xml);
        Assert.Contains("<discount_item>k2d" + u + "</discount_item>", xml);

        Soap.Call("HOUSESService", "UpdateSIGN", ("entity", new (string, object)[] { ("HOUSES_ID", h1), ("PAY_TYPE", "1"), ("SIGN_DATE", "20260210"), ("CONTRACT_DISPLAY_ID", "k2sg" + u),
            ("SIGN_DISCOUNT", 97), ("SIGN_TOTAL", 1164000), ("REMARK", "rsg" + u), ("K2_FLAG", "0") }), ("hc_list", Clients("k2cl")), ("hd_list", Discounts(36000)));
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitSIGNByID", ("houses_id", h1)));
        xml = K2Xml("IFS_CRM_K2_03", "<pkid>" + h1 + "</pkid>");
        Assert.Contains("<sign_pay_type>一次性付款</sign_pay_type><sign_date>2026-02-10</sign_date><contract_display_id>k2sg" + u + "</contract_display_id><sign_discount>97</sign_discount><sign_total>1164000</sign_total>", xml);
        Assert.Contains("<discount_fee>36000</discount_fee>", xml);

        Soap.Call("HOUSESService", "UpdateHOUSES_CHANGE", ("entity", new (string, object)[] { ("OLD_HOUSES_ID", h1), ("HOUSES_ID", h2), ("REMARK", "rc" + u), ("K2_FLAG", "0") }),
            ("subEntity", sub.Where(f => f.Item1 != "HOUSES_ID").Append(("HOUSES_ID", h2)).ToArray()), ("hc_list", Clients("k2cl2")), ("hd_list", Discounts(1000)));
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitHOUSES_CHANGEByID", ("houses_id", h1)));
        xml = K2Xml("IFS_CRM_K2_04", "<pkid>" + h1 + "</pkid>");
        Assert.Contains("<flag>0</flag><obj_display_id>obj" + u + "</obj_display_id><obj_name>k2obj" + u + "</obj_name><balcony_name>k2b" + u + "</balcony_name><element>1</element><houses_name>k2h101" + u + "</houses_name>", xml);
        Assert.Contains("<flag>1</flag>", xml);
        Assert.Contains("<houses_name>k2h102" + u + "</houses_name>", xml);

        Soap.Call("HOUSESService", "UpdateRETURN", ("entity", new (string, object)[] { ("HOUSES_ID", h2), ("RECEIVE_FEE", 50000), ("RETURN_FEE", 45000), ("REFUND_FEE", 5000), ("REMARK", "rr" + u), ("K2_FLAG", "0") }));
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitRETURNByID", ("houses_id", h2)));
        xml = K2Xml("IFS_CRM_K2_05", "<pkid>" + h2 + "</pkid>");
        Assert.Contains("<houses_name>k2h102" + u + "</houses_name>", xml);
        Assert.Contains("<receive_fee>50000</receive_fee><return_fee>45000</return_fee><transfer_fee>0</transfer_fee><refund_fee>5000</refund_fee><remark>rr" + u + "</remark>", xml);
        Assert.Contains("<client_name>k2cl2" + u + "</client_name>", xml);

        // K2's approvals (J77) move the rooms along: priced -> subscribed -> signed -> changed to the other room -> refunded
        string Status(int h) => Col("bas_houses", "houses_id", h, "status")?.ToString();
        foreach (var (code, id, s1, s2) in new[] { ("IFS_K2_CRM_01", price, "0", "0"), ("IFS_K2_CRM_02", h1, "4", "0"), ("IFS_K2_CRM_03", h1, "5", "0"),
            ("IFS_K2_CRM_04", h1, "0", "4"), ("IFS_K2_CRM_05", h2, "0", "0") })
        {
            Assert.True(Callback(code, id, "2"));
            Assert.Equal((s1, s2), (Status(h1), Status(h2)));
        }
        Assert.Equal("2", Col("houses_price", "price_id", price, "k2_flag").ToString());
        Assert.Equal(0L, Convert.ToInt64(Soap.Scalar($"select count(*) from houses_subscription where houses_id in ({h1}, {h2}) and delete_flag = 0")));
    }

    [Fact]
    public void A_document_K2_refuses_is_set_back_to_unsubmitted()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int c = Contract(user, obj, "K2-REFUSE" + u, 900, Type("UpdateCONTROL_TYPE", "k2t" + u));
        var r = Soap.Call("K2Service", "ApprovalSubmitContract", ("contract_id", c), ("user_id", user), ("menu_type", "0"));
        Assert.Equal(("0", "工作流单据生成失败，请联系信息部！", "3", "0"), (r.Text("resultCode"), r.Text("resultMsg"), r.Text("gh_flag"), r.Text("k2_flag")));
        Assert.NotNull(K2Xml("IFS_Cost_K2_06", "<pkid>" + c + "</pkid>"));
        Assert.Equal("0", Col("contract_info", "contract_id", c, "k2_flag").ToString());

        int w = Withhold(user, obj, c, "k2w" + u, 10);
        Assert.Equal(new object[] { "0", "工作流单据生成失败，请联系信息部！" }, Doc("ApprovalWITHHOLDByID", ("id", w)));
        Assert.Equal("0", Col("contract_withhold", "withhold_id", w, "k2_flag").ToString());

        // a contact letter without a workflow request: the refusal fails the call, the letter is still set back
        int l = Contact(user, obj, c, "k2l" + u, 30);
        r = Soap.Call("K2Service", "ApprovalSubmitContactFlow", ("contact_id", l), ("user_id", user));
        Assert.Equal(("-1", "3", "0"), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
    }

    [Fact]
    public void K2_submissions_need_the_header_and_an_existing_document()
    {
        string u = U();
        var (user, obj, co) = Setup(u);
        int c = Contract(user, obj, "k2c" + u, 100);
        var bad = Soap.Header("costsys", "wrong");
        foreach (var (method, args) in new[] { ("ApprovalSubmitContract", new (string, object)[] { ("contract_id", c), ("user_id", user), ("menu_type", "0") }),
            ("ApprovalSubmitContractByID", new (string, object)[] { ("id", c) }), ("UpdateK2_FlagByID", new (string, object)[] { ("k2Type", "BGLX"), ("tablename", "contract_change"), ("keyname", "contract_change_id"), ("keyvalue", 1) }) })
        {
            var r = Soap.Call("K2Service", method, bad, args);
            Assert.Equal(("-1", "非法访问！(请更新系统)"), (r.Text("resultCode"), r.Text("resultMsg")));
        }
        Assert.Equal("0", Col("contract_info", "contract_id", c, "k2_flag").ToString());
        Assert.Null(K2Xml("IFS_Cost_K2_06", "<contract_name>k2c" + u + "</contract_name>"));

        Assert.Equal("0", Soap.Call("K2Service", "ApprovalSubmitContractByID", ("id", 999999999)).Text("resultCode"));
        Assert.Equal("0", Soap.Call("K2Service", "ApprovalWITHHOLDByID", ("id", 999999999)).Text("resultCode"));
    }

    [Fact]
    public void J68_An_over_budget_contract_raises_the_alert_when_submitted()
    {
        string u = U();
        var (user, obj, co) = Setup(u, "0", "0", ("OBJ_SORT", "2"));
        int acc = Id(Soap.Call("BASService", "UpdateCOST_ACCOUNT", ("entity", new (string, object)[] { ("ACCOUNT_DISPLAY_ID", "a" + u), ("ACCOUNT_NAME", "k2acc" + u), ("ACCOUNT_PAR_ID", 0), ("OPER_ID", user) })));
        int basPlan = Id(Soap.Call("BASService", "UpdatePLAN", ("entity", new (string, object)[] { ("PLAN_DISPLAY_ID", "p" + u), ("PLAN_NAME", "k2plan" + u), ("ACCOUNT_ID", acc), ("OPER_ID", user) })));
        int plan = Id(Soap.Call("PROService", "UpdateCOST_PLAN", ("entity", new (string, object)[] {
            ("OBJ_ID", obj), ("ACCOUNT_ID", acc), ("PLAN_ID", basPlan), ("PLAN_SUM", 100000), ("ACTIVE_SUM", 106000), ("OPER_ID", user), ("K2_FLAG", "2") })));
        Id(Soap.Call("PROService", "UpdateCOST_CONTROL", ("entity", new (string, object)[] { ("OBJ_ID", obj), ("ACCOUNT_ID", acc), ("CONTROL_TYPE", "1"), ("OPER_ID", user) })));
        int c = Contract(user, obj, "k2c" + u, 6000);
        Id(Soap.Call("CONTRACTService", "UpdatePLAN", ("entity", new (string, object)[] { ("CONTRACT_ID", c), ("PRO_PLAN_ID", plan), ("CURR_PLAN_SUM", 6000), ("SOURCE_FLAG", "0"), ("OPER_ID", user) })));
        string[] phones = { "138" + u.Substring(0, 7), "139" + u.Substring(0, 7) };
        foreach (string phone in phones)
            Soap.Call("BASService", "SaveMAILUSER", ("mailuser", new (string, object)[] { ("USER_NAME", "k2m" + phone), ("OBJ_ID", obj), ("DEPT", "1"), ("PHONE", phone), ("DELETE_FLAG", "0") }));

        var r = Soap.Call("K2Service", "ApprovalSubmitContract", ("contract_id", c), ("user_id", user), ("menu_type", "0"));
        Assert.Equal(("1", "1"), (r.Text("resultCode"), r.Text("k2_flag")));
        Assert.Equal("3", Soap.Scalar($"select img_index from msg_center where msg_content = 'k2co{u}--k2obj{u}--k2acc{u}科目,原目标成本10.00万元,累计已发生10.60万元,已超额0.60万元，超额6.00%' and send_person = {user}"));
        foreach (string phone in phones)
            Assert.Contains(Calls("SMS"), x => x.payload.GetProperty("mobile").GetString() == phone
                && x.payload.GetProperty("params").GetString() == $"param1:住宅|param2:k2co{u}|param3:k2obj{u}|param4:k2acc{u}|param5:10.00|param6:10.60|param7:0.60|param8:6.00");
        Assert.Contains("<contract_id>" + c + "</contract_id><prj_plan_id>" + plan + "</prj_plan_id><plan_name>k2plan" + u + "</plan_name><change_sum>6000</change_sum></item1>", K2Xml("IFS_Cost_K2_06", "<pkid>" + c + "</pkid>"));

        // K2 reports the reader's status of that message (J77, K2_Flag 3); the contract itself goes back to draft
        Assert.True(Soap.Call("K2Service", "k2CallBackEntranceService", Soap.Header("x", "y"), ("info", new (string, object)[] {
            ("pkid", c), ("MethodCode", "IFS_K2_Cost_06"), ("K2_Flag", "3"), ("STATE", "1"), ("Url", "k2obj" + u + "--k2acc" + u), ("UserName", "k2u" + u) })).Value == "true");
        Assert.Equal("1", Soap.Scalar($"select see_flag from msg_center where send_person = {user}").ToString());
        Assert.Equal(("0", "0"), (Col("contract_info", "contract_id", c, "k2_flag").ToString(), Col("contract_info", "contract_id", c, "gh_flag")));
    }

    [Fact]
    public void J69_J70_J71_On_a_planned_project_letters_and_fee_sheets_wait_for_their_split_and_the_cost_manager_returns_them()
    {
        string u = U();
        var (user, obj, co) = Setup(u, enablePlan: "1");
        int c = Contract(user, obj, "k2c" + u, 5000);
        int l = Contact(user, obj, c, "k2l" + u, 300);
        int f = FeeConfirm(user, obj, l, Confirm(user, obj, l, "k2cf" + u), "k2f" + u, 200);
        int a = FeeApproval(user, obj, c, "k2a" + u, 700);
        foreach (var (submit, back, key, id, table, col, type) in new[] {
            ("ApprovalSubmitContactFlow", "ApprovalReturnContactFlow", "contact_id", l, "contract_contact_flow", "contact_id", "1"),
            ("ApprovalSubmitFeeConfirmFlow", "ApprovalReturnFeeConfirmFlow", "fee_confirm_id", f, "contract_fee_confirm_flow", "fee_confirm_id", "2"),
            ("ApprovalSubmitFeeApprvoalFlow", "ApprovalReturnFeeApproveFlow", "fee_approval_id", a, "contract_fee_approval_flow", "fee_approval_id", "3") })
        {
            var r = Soap.Call("K2Service", submit, (key, id), ("user_id", user));
            Assert.Equal(("1", "1", "0"), (r.Text("resultCode"), r.Text("gh_flag"), r.Text("k2_flag")));
            Assert.Equal("当前单据存在金额尚未拆分，无法提交！", Soap.Call("K2Service", submit, (key, id), ("user_id", user)).Text("resultMsg"));
            Assert.Equal("无法退回。", Soap.Call("K2Service", back, (key, id), ("user_id", user + 100000)).Text("resultMsg"));
            // the document's own open request (type 1 letter, 2 fee confirmation, 3 fee approval) is marked returned
            int g = Convert.ToInt32(Soap.Scalar("select nextval('s_workflow_request')"));
            Soap.Rows($"insert into workflow_request (glide_no, request_id, state, type_flag) values ({g}, {id}, '1', '{type}') returning 1");
            r = Soap.Call("K2Service", back, (key, id), ("user_id", user));
            Assert.Equal(("1", "退回成功。", "0"), (r.Text("resultCode"), r.Text("resultMsg"), r.Text("gh_flag")));
            Assert.Equal("0", Col(table, col, id, "gh_flag").ToString());
            Assert.Equal("3", Soap.Scalar($"select state from workflow_request where glide_no = {g}"));
        }
    }

    [Fact]
    public void J73_J77_A_purchase_order_payment_request_needs_its_orders_and_once_approved_goes_to_NC()
    {
        string u = U();
        int payee = Id(Soap.Call("BASService", "UpdateSUPPLY", ("entity", new (string, object)[] { ("SUPPLY_NAME", "k2sup" + u), ("SUPPLY_SAP_ID", "sap" + u), ("SUPPLY_TYPE", "B") })));
        var (user, obj, co) = Setup(u);
        string qk = Type("UpdateQK_TYPE", "k2q" + u), qksub = Type("UpdateQK_SUB_TYPE", "k2qs" + u, qk);
        int c = Contract(user, obj, "k2c" + u, 1000);
        int Request(string name, params (string ddh, double ask, double cut)[] orders)
        {
            Soap.Call("CONTRACTService", "UpdateREQUESTPAY", ("entity", new (string, object)[] {
                ("REQUESTPAY_DISPLAY_ID", name), ("OBJ_ID", obj), ("CONTRACT_ID", c), ("OPER_ID", user), ("NO_CONTRACT_FLAG", "0"), ("REQUESTPAY_TYPE", qk), ("SUBITEM", qksub),
                ("APPLY_SUM", 300), ("REAL_SUM", 280), ("ISPURCHASE", "1"), ("PARTNERB_UNIT", payee + "|k2sup" + u), ("SUPPLY_SAP_ID", "dept" + u + "|部门"), ("REMARK", "r" + name), ("K2_FLAG", "0") }),
                ("list1", new (string, object)[0]), ("list2", new (string, object)[0]),
                ("cgddLst", orders.Select(o => ("PURCHASEEntity", (object)new (string, object)[] { ("DDH", o.ddh), ("DDBCQKJE", o.ask), ("DDBCKKJE", o.cut) })).ToArray()));
            return Key("contract_requestpay", "requestpay_id", "requestpay_display_id", name);
        }
        int bare = Request("k2r0" + u), rp = Request("k2r" + u, ("o1" + u, 200, 20), ("o2" + u, 100, 0), ("o3" + u, 50, 50));

        Assert.Equal(new object[] { "0", "采购订单请款未找到具体订单信息，请确认！" }, Doc("ApprovalSubmitREQUESTPAYByID", ("id", bare)));
        Assert.Equal("0", Col("contract_requestpay", "requestpay_id", bare, "k2_flag").ToString());
        Assert.Equal(new object[] { "1", "" }, Doc("ApprovalSubmitREQUESTPAYByID", ("id", rp)));

        Assert.True(Callback("IFS_K2_Cost_11", rp, "2"));
        string xml = Calls("NC").Where(x => x.op == "SRMMainService" && x.payload.GetProperty("If_code").GetString() == "INT_CB_NC_21")
            .Select(x => x.payload.GetProperty("Bill_Info_XML").GetString()).Last(x => x.Contains("<vbillno>k2r" + u + "</vbillno>"));
        Assert.Contains("<pk_supplier>sap" + u + "</pk_supplier>", xml);
        Assert.Contains("<pk_decidedept>dept" + u + "</pk_decidedept>", xml);
        Assert.Contains("<remark>rk2r" + u + "</remark>", xml);
        Assert.Contains("<bodys><body><rowno>1</rowno><vbdef5>k2c" + u + "</vbdef5><orderno>o1" + u + "</orderno><applymny>180.00</applymny></body><body><rowno>2</rowno><vbdef5>k2c" + u + "</vbdef5><orderno>o2" + u + "</orderno><applymny>100.00</applymny></body></bodys>", xml);
    }
}
