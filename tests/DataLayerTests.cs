/*
 * Drives the contract service's data access over SOAP and checks the results two ways: through the
 * service's own read methods and by querying the tables directly with Soap.Rows and Soap.Scalar.
 * Every test tags what it creates with a random suffix from U, so its names, display ids and
 * filters match only its own rows. Id turns a reply into a new record's id, and Items pulls entity
 * records out of a reply. One test writes pay bills, edits them and soft-deletes them, one pages
 * contact letters, and one lists contracts by an account subtree.
 */
using System.Globalization;
using System.Xml.Linq;
using Xunit;

namespace CostSys.Tests;

/// <summary>The data layer under the services: Smark.Data (sequence insert, ListFirst read, Edit) and the Oracle SQL the
/// OracleClient stand-in rewrites for PostgreSQL ((+) joins with constant filters, ROWNUM pages, CONNECT BY subtrees).</summary>
public class DataLayerTests
{
    /// <summary>
    /// Name of the service most calls here go to.
    /// </summary>
    const string S = "CONTRACTService";
    /// <summary>
    /// First eight hex characters of a fresh GUID, appended to names so parallel or repeated runs
    /// never match each other's records.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// Lets a field list be written as plain (name, value) arguments instead of an explicit array.
    /// </summary>
    static (string, object)[] F(params (string, object)[] f) => f;
    /// <summary>
    /// Empty field list, passed where a call takes a list argument and the test has no entries.
    /// </summary>
    static readonly (string, object)[] None = new (string, object)[0];

    /// <summary>
    /// Returns the id a save call reports in resultData.
    /// </summary>
    static int Id(XElement r)
    {
        // Checking resultCode first makes a refused call fail here with the service's code, rather
        // than later as a parse error on an empty resultData.
        Assert.Equal("1", r.Text("resultCode"));
        return int.Parse(r.Text("resultData"));
    }

    /// <summary>
    /// Keeps only elements that have child elements, so an empty element with the entity's name is
    /// not counted as a record.
    /// </summary>
    static List<XElement> Items(XElement r, string entity) => r.Descendants(Soap.Ns + entity).Where(e => e.HasElements).ToList();

    /// <summary>A company, a user and a project of theirs.</summary>
    static (int User, int Obj) Project(string n)
    {
        // Each call feeds the next: the company id goes into the user, and both go into the
        // project.
        int company = Id(Soap.Call("BASService", "UpdateCOMPANY", ("entity", F(("COMPANY_ID", 0), ("COMPANY_DISPLAY_ID", "D" + n), ("COMPANY_NAME", "公司" + n), ("PARENT_ID", 0), ("DEPT_FLAG", "0")))));
        int user = Id(Soap.Call("BASService", "UpdateUSER", ("entity", F(("USER_ID", 0), ("LOGIN_NAME", "d" + n), ("USER_NAME", "用户" + n), ("COMPANY_ID", company)))));
        // Only the user and project ids are returned; the company is reached through the project.
        return (user, Id(Soap.Call("COSTService", "UpdateOBJ", ("entity", F(("OBJ_ID", 0), ("OBJ_NAME", "项目" + n), ("COMPANY_ID", company), ("OPER_ID", user))))));
    }

    /// <summary>
    /// CONTRACT_ID 0 makes UpdateINFO save a new contract, whose id Id returns. The display id is
    /// "HT-" plus the name, which the account test's assertions look for.
    /// </summary>
    static int NewContract(int user, int obj, string name) => Id(Soap.Call(S, "UpdateINFO", ("infoEntity", F(("CONTRACT_ID", 0), ("CONTRACT_DISPLAY_ID", "HT-" + name),
        ("OBJ_ID", obj), ("CONTRACT_NAME", name), ("CONTRACT_TYPE", "1"), ("NO_CONTRACT_FLAG", "0"), ("CONTRACT_SUM", 1000), ("MAIN_CONTRACT_ID", 0),
        ("K2_FLAG", "0"), ("GH_FLAG", "0"), ("OPER_ID", user))), ("pay_planList", None), ("yzlxh_lst", None)));

    /// <summary>PAY_BILL (int, double and string columns): UpdatePAY_BILL inserts with an id from S_CONTRACT_PAY_BILL.NEXTVAL
    /// (PAY_BILLDAL.GetSequence, DBContext.Save), GetPAY_BILLByID reads it back (ListFirst), UpdatePAY_BILL / RemovePAY_BILL edit it (Edit).</summary>
    [Fact]
    public void Pay_bill_saved_through_the_DAL_reads_back_every_column_and_Edit_writes_only_the_columns_it_sets()
    {
        // A random PAY_ID that only this test uses, so GetPAY_BILLByPID at the end sees only the
        // two bills created here.
        var n = U(); int pay = Random.Shared.Next(100000000, 2000000000);
        (string, object)[] Bill(string no, double fee, double rate) => F(("GLIDE_NO", 0), ("PAY_ID", pay), ("BILL_TYPE", "2"), ("BILL_NUMBER", no), ("BILL_FEE", fee),
            ("REMARK", "备注" + no), ("BILL_DATE", "20261210"), ("ACCEPTOR", "承兑人" + no), ("ACCEPTOR_ACCOUNT", "6222" + no), ("ACCEPTOR_BANKNAME", "银行" + no),
            ("ACCEPTOR_CARD", "卡" + no), ("BILL_NAME", "票据" + no), ("SECURITY_RATE", rate), ("SECURITY_MONEY", 1234.56), ("EXPOSURE_MONEY", 98765.43),
            ("POUNDAGE_RATE", 0.0005), ("POUNDAGE_MONEY", 6.17), ("BUSINESSTYPE", "3"), ("TYPENO", "7"));
        // The two bills differ in number, fee and rate, so each column check can tell them apart.
        var a = Bill("A" + n, 12345.67, 0.125); var b = Bill("B" + n, 500.5, 0.3);
        // ia is drawn before ib, which the sequence check below relies on.
        int ia = Id(Soap.Call(S, "UpdatePAY_BILL", ("entity", a))), ib = Id(Soap.Call(S, "UpdatePAY_BILL", ("entity", b)));
        // The ids must rise in call order and be no greater than the sequence's last value. The
        // check is >= rather than == because other tests may draw from the same sequence in
        // between.
        Assert.True(ib > ia && Convert.ToInt64(Soap.Scalar("select last_value from s_contract_pay_bill")) >= ib);   // ids drawn from the sequence
        // Strings and ints are compared as given; every other value (the doubles) becomes a
        // decimal, the type numeric columns come back as. For example, 12345.67 becomes 12345.67m.
        static object Typed(object v) => v is string ? v : v is int ? v : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        void Check(int id, (string, object)[] want, decimal deleted)
        {
            // Assert.Single fails if the id matches zero rows or more than one.
            var row = Assert.Single(Soap.Rows($"select * from contract_pay_bill where glide_no = {id}"));
            foreach (var (k, v) in want.Where(f => f.Item1 != "GLIDE_NO"))   // int columns as int, double as numeric, strings as text (the digit-string flags as numeric)
                Assert.Equal(v is string s && k is "BILL_TYPE" or "BUSINESSTYPE" or "TYPENO" ? decimal.Parse(s) : Typed(v), row[k]);
            // GLIDE_NO is checked here, against the real id, because the field lists carry 0 for a
            // new bill.
            Assert.Equal((id, deleted), (row["GLIDE_NO"], row["DELETE_FLAG"]));
        }
        // Both freshly inserted bills must hold every field sent, with DELETE_FLAG 0.
        Check(ia, a, 0m); Check(ib, b, 0m);
        // The service read must return exactly one record for the first bill.
        var read = Assert.Single(Items(Soap.Call(S, "GetPAY_BILLByID", ("glide_no", ia)), "PAY_BILLEntity"));
        // Doubles are compared as numbers parsed from the reply text; every other value is
        // compared as invariant-culture text.
        foreach (var (k, v) in a.Where(f => f.Item1 != "GLIDE_NO"))
            if (v is double d) Assert.Equal(d, double.Parse(read.Text(k), CultureInfo.InvariantCulture));
            else Assert.Equal(Convert.ToString(v, CultureInfo.InvariantCulture), read.Text(k));
        // GLIDE_NO is skipped in the loop above, since a holds 0 there, so the id is compared on
        // its own.
        Assert.Equal(ia.ToString(), read.Text("GLIDE_NO"));
        // Edit: the changed bill takes every column UpdatePAY_BILL sets; the other stays as it was
        var a2 = F(("GLIDE_NO", ia), ("PAY_ID", pay), ("BILL_TYPE", "1"), ("BILL_NUMBER", "A2" + n), ("BILL_FEE", 0.01), ("REMARK", "改" + n), ("BILL_DATE", "20270101"),
            ("ACCEPTOR", "新承兑人"), ("ACCEPTOR_ACCOUNT", "6228" + n), ("ACCEPTOR_BANKNAME", "新银行"), ("ACCEPTOR_CARD", "新卡"), ("BILL_NAME", "新票据"),
            ("SECURITY_RATE", 0.2), ("SECURITY_MONEY", 0.0), ("EXPOSURE_MONEY", 1.5), ("POUNDAGE_RATE", 0.001), ("POUNDAGE_MONEY", 2.25), ("BUSINESSTYPE", "4"), ("TYPENO", "8"));
        // a2 carries GLIDE_NO ia, so this call edits that bill and must report the same id back.
        Assert.Equal(ia, Id(Soap.Call(S, "UpdatePAY_BILL", ("entity", a2))));
        // Rechecking b shows the edit wrote only the row with the given id.
        Check(ia, a2, 0m); Check(ib, b, 0m);
        // an Edit setting DELETE_FLAG alone leaves every other column; the read filters the removed bill out
        Assert.Equal("1", Soap.Call(S, "RemovePAY_BILL", ("glide_nos", ib.ToString())).Text("resultCode"));
        // Removal flips DELETE_FLAG to 1 while every other column still equals b.
        Check(ib, b, 1m);
        // The by-id read no longer returns the removed bill.
        Assert.Empty(Items(Soap.Call(S, "GetPAY_BILLByID", ("glide_no", ib)), "PAY_BILLEntity"));
        // The by-PID read returns only the edited bill, with its new number, since b is removed
        // and the PAY_ID is unique to this test.
        Assert.Equal(new[] { "A2" + n }, Items(Soap.Call(S, "GetPAY_BILLByPID", ("pid", pay)), "PAY_BILLEntity").Select(e => e.Text("BILL_NUMBER")));
    }

    /// <summary>CONTACT_FLOWDAL.GetCONTACT_FLOWByOID_FY: a ROWNUM pager over letters ordered by oper_time desc, outer-joined
    /// (E.DELETE_FLAG(+)='0', F.DELETE_FLAG(+)='0') to their change and their reply.</summary>
    [Fact]
    public void Contact_letter_pages_follow_the_order_and_keep_letters_without_a_live_change_or_reply()
    {
        // A fresh company, user and project, and one contract in it for all four letters.
        var n = U(); var (user, obj) = Project(n);
        int contract = NewContract(user, obj, "L" + n);
        // Saves a change with the given display id, then looks up its id in contract_change by
        // that unique display id.
        int Change(string no)
        {
            Assert.Equal("1", Soap.Call(S, "UpdateCHANGE2", ("entity", F(("CONTRACT_CHANGE_ID", 0), ("CONTRACT_CHANGE_DISPLAY_ID", no), ("CONTRACT_CHANGE_NAME", "变更" + no),
                ("CONTRACT_CHANGE_TYPE", "1"), ("OBJ_ID", obj), ("OPER_ID", user), ("K2_FLAG", "0"))), ("list", None)).Text("resultCode"));
            return Convert.ToInt32(Soap.Scalar($"select contract_change_id from contract_change where contract_change_display_id = '{no}'"));
        }
        // Two changes; the second is removed at once, so a letter can point at a removed change.
        int live = Change("BG1-" + n), gone = Change("BG2-" + n);
        Assert.Equal("1", Soap.Call(S, "RemoveCHANGE", ("contract_change_ids", gone.ToString())).Text("resultCode"));
        // Saves a letter under the contract with the given change id (0 for none) and OPER_TIME.
        // The display id ends with n so the pager filter below finds it.
        int Letter(string no, int change, string time) => Id(Soap.Call(S, "UpdateCONTACT_FLOW", ("entity", F(("CONTACT_ID", 0), ("CONTACT_DISPLAY_ID", no + n),
            ("OBJ_ID", obj), ("CONTRACT_ID", contract), ("CONTRACT_CHANGE_ID", change), ("K2_FLAG", "0"), ("GH_FLAG", "0"), ("OPER_ID", user), ("OPER_TIME", time)))));
        // OPER_TIME rises from LA to LD, so newest-first order is LD, LC, LB, LA. LB points at the
        // removed change.
        Letter("LA", live, "20260101100000"); Letter("LB", gone, "20260102100000");
        // Only LC gets a reply.
        int lc = Letter("LC", 0, "20260103100000"); Letter("LD", 0, "20260104100000");
        Assert.Equal("1", Soap.Call(S, "CreateCONTACT_RETURN", ("contact_id", lc), ("oper_id", user)).Text("resultCode"));
        // Passing n as contact_display_id narrows the list to this test's letters. With a page
        // size of 3, the four letters span two pages.
        List<XElement> Page(int index) => Items(Soap.Call(S, "GetCONTACT_FLOWByOID_FY", ("obj_id", obj), ("contact_display_id", n), ("user_id", user.ToString()),
            ("pageIndex", index), ("pageSize", 3)), "CONTACT_FLOWEntity2");
        // A letter with no change display id reads as "", so LB and the letters without a change
        // compare the same.
        var all = Page(1).Concat(Page(2)).Select(e => (e.Text("CONTACT_DISPLAY_ID"), e.Text("CONTRACT_CHANGE_DISPLAY_ID") ?? "", e.Text("RETURN_FLAG"))).ToList();
        // All four letters appear in newest-first order. LB keeps its row even though its change
        // is removed, with an empty change display id; only LC, the letter with a reply, shows a
        // different RETURN_FLAG.
        Assert.Equal(new[] { ("LD" + n, "", "未确认"), ("LC" + n, "", "待确认"), ("LB" + n, "", "未确认"), ("LA" + n, "BG1-" + n, "未确认") }, all);
        // Page 1 is full at 3 rows, leaving the fourth letter on page 2.
        Assert.Equal(3, Page(1).Count);
        // No page exists past the four letters.
        Assert.Empty(Page(3));
    }

    /// <summary>INFODAL.GetAllINFOListByOAID_new on a project without property-type accounts: contracts planned on any account of the
    /// standard-account subtree (CONNECT BY PRIOR account_id = account_par_id START WITH account_id = x, delete_flag filtered after the walk).</summary>
    [Fact]
    public void Contracts_by_standard_account_take_the_whole_account_subtree()
    {
        // A random MAIN_ID shared by every account this test creates.
        var n = U(); var (user, obj) = Project(n); int main = Random.Shared.Next(100000, 2000000000);
        // Saves a cost account under parent par, with a code ending in n so it stays unique.
        int Account(string code, int par) => Id(Soap.Call("BASService", "UpdateCOST_ACCOUNT", ("entity", F(("ACCOUNT_ID", 0), ("ACCOUNT_DISPLAY_ID", code + n),
            ("ACCOUNT_NAME", "科目" + code), ("ACCOUNT_PAR_ID", par), ("OPER_ID", user), ("MAIN_ID", main)))));
        // Two trees: root → mid → leaf and root → gone → leaf2, plus other on its own. A parent of
        // -1 marks a top-level account.
        int root = Account("R", -1), mid = Account("M", root), leaf = Account("G", mid), gone = Account("X", root), leaf2 = Account("H", gone), other = Account("O", -1);
        // Removing gone leaves leaf2 under a removed account.
        Assert.Equal("1", Soap.Call("BASService", "RemoveCOST_ACCOUNT", ("account_ids", gone.ToString())).Text("resultCode"));
        // Saves a contract, a plan-account row for the account, and an HTPLAN line of 100 that
        // links the contract to that row, so the contract counts as planned on the account.
        void Planned(string name, int account)
        {
            int c = NewContract(user, obj, name + n);
            int pa = Id(Soap.Call("PROService", "UpdateCONTRACT_PLAN_ACCOUNT", ("entity", F(("ID", 0), ("PCP_ID", 0), ("ACCOUNT_ID", account), ("OBJ_ID", obj), ("OPER_ID", user)))));
            Assert.Equal("1", Soap.Call(S, "UpdateHTPLAN", ("contract_id", c.ToString()), ("obj_id", obj), ("list", new[] { ("NEW_PLANEntity", (object)F(("GLIDE_NO", "0"),
                ("PLAN_DETAIL_ID", pa.ToString()), ("PAR_ID", "0"), ("PLAN_TYPE", "hy"), ("CURR_PLAN_SUM", 100), ("EXCEPT_SUM", 0), ("OPER_ID", user.ToString()),
                ("SOURCE_FLAG", "0"), ("CONTRACT_ID", c.ToString()), ("FT_Lst", None))) })).Text("resultCode"));
        }
        // One contract each on mid, leaf, leaf2 and other.
        Planned("CM", mid); Planned("CG", leaf); Planned("CH", leaf2); Planned("CO", other);
        // Lists the display ids of the project's contracts planned anywhere in the subtree
        // starting at the given account.
        IEnumerable<string> Under(int account) => Items(Soap.Call(S, "GetAllINFOListByOAID", ("obj_id", obj), ("account_id", account), ("no_contract_flag", "0"), ("IsYT", false)),
            "INFOEntity5").Select(e => e.Text("CONTRACT_DISPLAY_ID"));
        Assert.Equal(new[] { "HT-CG" + n, "HT-CH" + n, "HT-CM" + n }, Under(root));   // two levels down, and below a removed account
        // From mid, the walk reaches mid and leaf only.
        Assert.Equal(new[] { "HT-CG" + n, "HT-CM" + n }, Under(mid));
        // A leaf's subtree is just itself.
        Assert.Equal(new[] { "HT-CG" + n }, Under(leaf));
        // The separate tree shares nothing with root's, so each sees only its own contracts.
        Assert.Equal(new[] { "HT-CO" + n }, Under(other));
        Assert.Equal(new[] { "HT-CH" + n }, Under(gone));   // as in Oracle: the start row too is filtered only after the walk
    }
}
