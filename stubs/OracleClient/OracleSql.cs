// Stand-in for the Oracle client and the Oracle server, running on PostgreSQL 15 + orafce:
// rewrites the Oracle SQL that PostgreSQL + orafce lacks before Npgsql runs it.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Data.OracleClient
{
    internal static class OracleSql
    {
        static readonly HashSet<string> Cmp = new HashSet<string> { "=", "<>", "!=", "<", ">", "<=", ">=" };
        static readonly HashSet<string> Kw = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "select", "from", "where", "and", "or", "not", "on", "join", "left", "right", "inner", "outer", "cross", "full", "group", "order", "by", "having",
          "union", "all", "minus", "intersect", "except", "start", "connect", "prior", "with", "when", "then", "else", "end", "case", "in", "is", "null", "like",
          "between", "exists", "as", "set", "values", "into", "distinct", "limit", "asc", "desc" };

        public static string Rewrite(string sql)
        {
            var t = Lex(sql);
            // Only text whose first token is DECLARE or BEGIN is wrapped as a DO block. Lex has
            // already dropped comments, so a leading comment does not hide the block.
            bool plsql = t.Count > 0 && (Is(t[0], "declare") || Is(t[0], "begin"));
            t = Struct(t);
            t = Concat(Tokens(t));
            if (plsql) t = PlSql(t);
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                if (i > 0 && t[i] != "." && t[i - 1] != ".") sb.Append(' ');
                sb.Append(t[i]);
            }
            return sb.ToString();
        }

        // ---- tokens: words, numbers, 'strings', "idents", @params, (+), operators; comments dropped
        static List<string> Lex(string s)
        {
            var t = new List<string>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int st = i;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int j = s.IndexOf("*/", i + 2); i = j < 0 ? n : j + 2; continue; }
                if (c == '\'')
                {
                    i++;
                    while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i += 2; else { i++; break; } } else i++; }
                }
                else if (c == '"') { int j = s.IndexOf('"', i + 1); i = j < 0 ? n : j + 1; }
                else if (char.IsLetter(c) || c == '_') { while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#')) i++; }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1]))) { while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++; }
                else if ((c == ':' || c == '@') && i + 1 < n && (char.IsLetter(s[i + 1]) || s[i + 1] == '_') && !(c == ':' && i > 0 && s[i - 1] == ':'))
                {
                    // A ':' right after another ':' is not taken as a bind marker, so PostgreSQL
                    // casts such as x::text stay intact instead of turning into a parameter named
                    // text.
                    i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
                    t.Add("@" + s.Substring(st + 1, i - st - 1));   // Oracle bind :p -> Npgsql @p
                    continue;
                }
                else if (c == '(')
                {
                    int j = i + 1;
                    while (j < n && char.IsWhiteSpace(s[j])) j++;
                    if (j < n && s[j] == '+')
                    {
                        j++;
                        while (j < n && char.IsWhiteSpace(s[j])) j++;
                        if (j < n && s[j] == ')') { t.Add("(+)"); i = j + 1; continue; }
                    }
                    i++;
                }
                else if (i + 1 < n && new[] { "<=", ">=", "<>", "!=", "||", "::", ":=" }.Contains(s.Substring(i, 2))) i += 2;
                else i++;
                t.Add(s.Substring(st, i - st));
            }
            return t;
        }

        static bool Is(string tok, string w) => string.Equals(tok, w, StringComparison.OrdinalIgnoreCase);
        static bool IsWord(string tok) => tok.Length > 0 && (char.IsLetter(tok[0]) || tok[0] == '_');
        static bool IsNum(string tok) => tok.Length > 0 && (char.IsDigit(tok[0]) || (tok[0] == '.' && tok.Length > 1));

        static int Close(List<string> t, int i)
        {
            int d = 0;
            for (int j = i; j < t.Count; j++)
            {
                if (t[j] == "(") d++;
                else if (t[j] == ")" && --d == 0) return j;
            }
            return t.Count - 1;
        }

        // split [s,e) at depth-0 separators chosen by sep(index)
        static List<List<string>> Split(List<string> t, Func<int, bool> sep)
        {
            var r = new List<List<string>> { new List<string>() };
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i] == "(") { int j = Close(t, i); r[r.Count - 1].AddRange(t.GetRange(i, j - i + 1)); i = j; }
                else if (sep(i)) r.Add(new List<string>());
                else r[r.Count - 1].Add(t[i]);
            }
            return r;
        }

        // ---- query-block rewrites: (+) joins, ROWNUM, CONNECT BY, subqueries without alias
        static int alias;

        static List<string> Struct(List<string> t)
        {
            var r = new List<string>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i] == "(") { int j = Close(t, i); r.Add("("); r.AddRange(Struct(t.GetRange(i + 1, Math.Max(0, j - i - 1)))); if (j > i) r.Add(")"); i = j; }
                else r.Add(t[i]);
            }
            var o = new List<string>();
            for (int i = 0; i < r.Count; i++)
            {
                if (r[i] == "(") { int j = Close(r, i); o.AddRange(r.GetRange(i, j - i + 1)); i = j; continue; }
                if (!Is(r[i], "select")) { o.Add(r[i]); continue; }
                int e = i;
                while (e < r.Count && !(r[e] == ";" || Is(r[e], "union") || Is(r[e], "intersect") || Is(r[e], "minus") || Is(r[e], "except")))
                    e = r[e] == "(" ? Close(r, e) + 1 : e + 1;
                o.AddRange(Block(r.GetRange(i, e - i)));
                i = e - 1;
            }
            return o;
        }

        static List<string> Block(List<string> b)
        {
            // clause starts at depth 0
            var at = new SortedDictionary<int, string>();
            for (int i = 1; i < b.Count; i++)
            {
                if (b[i] == "(") { i = Close(b, i); continue; }
                string nx = i + 1 < b.Count ? b[i + 1] : "";
                if (Is(b[i], "from") && !at.ContainsValue("from")) at[i] = "from";
                else if (Is(b[i], "where") && !at.ContainsValue("where")) at[i] = "where";
                else if (Is(b[i], "start") && Is(nx, "with")) at[i] = "start";
                else if (Is(b[i], "connect") && Is(nx, "by")) at[i] = "connect";
                else if ((Is(b[i], "group") || Is(b[i], "order")) && Is(nx, "by") || Is(b[i], "having")) { at[i] = "tail"; break; }
            }
            var seg = new Dictionary<string, List<string>>();
            var keys = at.Keys.ToList();
            for (int k = 0; k < keys.Count; k++)
            {
                int s = keys[k], e = k + 1 < keys.Count ? keys[k + 1] : b.Count;
                int skip = at[s] == "tail" ? 0 : at[s] == "from" || at[s] == "where" ? 1 : 2;
                seg[at[s]] = b.GetRange(s + skip, e - s - skip);
            }
            if (!seg.ContainsKey("from")) return b;
            var sel = b.GetRange(1, keys[0] - 1);
            var items = Split(seg["from"], i => seg["from"][i] == ",");
            bool ansi = items.Any(it => Split(it, i => Is(it[i], "join")).Count > 1);
            foreach (var it in items)
                if (it.Count > 0 && it[0] == "(" && Close(it, 0) == it.Count - 1) it.Add("sq_" + Threading.Interlocked.Increment(ref alias));   // subquery in FROM without alias
            List<string> limit = null;
            List<List<string>> conj = null;
            if (seg.ContainsKey("where"))
            {
                var w = seg["where"];
                bool betw = false;
                conj = Split(w, i =>
                {
                    if (Is(w[i], "between")) betw = true;
                    if (!Is(w[i], "and")) return false;
                    if (betw) { betw = false; return false; }
                    return true;
                });
                // When OR or CASE stands at the top level of WHERE, conj is set to null. Neither
                // ROWNUM nor (+) is then rewritten, and the WHERE text goes out exactly as given,
                // though Oracle accepts both in such a clause.
                if (w.Any(x => Is(x, "or") || Is(x, "case"))) { var d0 = Split(w, i => Is(w[i], "or") || Is(w[i], "case")); if (d0.Count > 1) conj = null; }
            }
            // ROWNUM: where rownum <= n / < n / = 1 -> LIMIT; rownum in the select list -> row_number() over ()
            if (conj != null)
                foreach (var c in conj.ToList())
                    if (c.Count >= 3 && Is(c[0], "rownum") && (c[1] == "<=" || c[1] == "<" || c[1] == "="))
                    {
                        var n = c.Skip(2).ToList();
                        // Worked: rownum < 10 gives limit 9, rownum < @n gives limit ( @n ) - 1,
                        // and rownum <= 5 gives limit 5. The matching condition is then removed
                        // from WHERE.
                        limit = c[1] == "<" ? (n.Count == 1 && int.TryParse(n[0], out int v) ? new List<string> { (v - 1).ToString() } : new List<string> { "(" }.Concat(n).Concat(new[] { ")", "-", "1" }).ToList()) : n;
                        conj.Remove(c);
                    }
            for (int i = 0; i < sel.Count; i++)
            {
                if (sel[i] == "(") { i = Close(sel, i); continue; }
                if (!Is(sel[i], "rownum") || (i > 0 && sel[i - 1] == ".")) continue;
                bool named = i + 1 < sel.Count && sel[i + 1] != ",";
                sel.RemoveAt(i);
                var rn = named ? new[] { "row_number", "(", ")", "over", "(", ")" } : new[] { "row_number", "(", ")", "over", "(", ")", "rownum" };
                sel.InsertRange(i, rn);
                i += rn.Length - 1;
            }
            var from = new List<string>();
            // CONNECT BY ... START WITH -> WITH RECURSIVE
            if (seg.ContainsKey("connect") && items.Count == 1)
            {
                // Only a FROM with exactly one item is turned into a recursive query. With several
                // items, START WITH and CONNECT BY are copied back after WHERE unchanged, and only
                // the first '=' after CONNECT BY is used.
                var it = items[0];
                string tab = it[0], al = it.Count > 1 ? it[it.Count - 1] : it[0];
                var cb = seg["connect"];
                int p = cb.FindIndex(x => Is(x, "prior"));
                int eq = cb.IndexOf("=");
                var left = cb.GetRange(0, eq).Where(x => !Is(x, "prior")).ToList();
                var right = cb.GetRange(eq + 1, cb.Count - eq - 1).Where(x => !Is(x, "prior")).ToList();
                // Worked: connect by prior id = parent_id has PRIOR left of '=', so parent is id
                // and child is parent_id, and each step joins c_.parent_id = cte_.id. Only the
                // last token on each side is kept, so a side that is more than a plain column is
                // cut down to that token.
                string parent = p < eq ? left.Last() : right.Last(), child = p < eq ? right.Last() : left.Last();
                from.AddRange(new[] { "(", "with", "recursive", "cte_", "as", "(", "select", "*", "from", tab, al, "where" });
                from.AddRange(seg.ContainsKey("start") ? seg["start"] : new List<string> { "true" });
                from.AddRange(new[] { "union", "all", "select", "c_", ".", "*", "from", tab, "c_", "join", "cte_", "on", "c_", ".", child, "=", "cte_", ".", parent,
                    ")", "select", "*", "from", "cte_", ")", al });
            }
            // (+) outer joins -> LEFT JOIN, the (+) predicates (constant filters included) go to ON
            else if (conj != null && !ansi && conj.Any(c => c.Contains("(+)")))
            {
                var names = items.Select(it => (it.Count > 1 ? it[it.Count - 1] : it[0]).ToLowerInvariant()).ToList();
                var on = new Dictionary<string, List<List<string>>>();
                var rest = new List<List<string>>();
                foreach (var c in conj)
                {
                    int k = c.IndexOf("(+)");
                    string a = k >= 3 && c[k - 2] == "." ? c[k - 3].ToLowerInvariant() : null;
                    var cc = c.Where(x => x != "(+)").ToList();
                    if (a != null && names.Contains(a)) { if (!on.ContainsKey(a)) on[a] = new List<List<string>>(); on[a].Add(cc); }
                    else rest.Add(cc);
                }
                var baseIdx = Enumerable.Range(0, items.Count).Where(i => !on.ContainsKey(names[i])).ToList();
                // If every FROM item carries a (+) condition, none can serve as the base. All
                // those conditions then go back to WHERE as plain predicates and the items are
                // cross-joined, so these rows are filtered as in an inner join rather than
                // Oracle's outer join.
                if (baseIdx.Count == 0) { rest.AddRange(on.Values.SelectMany(x => x)); on.Clear(); baseIdx = Enumerable.Range(0, items.Count).ToList(); }
                var placed = new HashSet<string>();
                foreach (int i in baseIdx)
                {
                    if (from.Count > 0) from.AddRange(new[] { "cross", "join" });
                    from.AddRange(items[i]); placed.Add(names[i]);
                }
                var todo = Enumerable.Range(0, items.Count).Where(i => on.ContainsKey(names[i])).ToList();
                while (todo.Count > 0)
                {
                    int pick = todo[0];
                    foreach (int i in todo)
                        if (on[names[i]].All(c => Enumerable.Range(1, c.Count - 1).Where(j => c[j] == ".").Select(j => c[j - 1].ToLowerInvariant())
                            .All(q => !names.Contains(q) || q == names[i] || placed.Contains(q)))) { pick = i; break; }
                    todo.Remove(pick);
                    from.AddRange(new[] { "left", "join" }); from.AddRange(items[pick]); from.Add("on");
                    from.AddRange(Join(on[names[pick]], "and"));
                    placed.Add(names[pick]);
                }
                conj = rest;
            }
            else from = Join(items, ",");
            var o = new List<string> { b[0] };
            o.AddRange(sel); o.Add("from"); o.AddRange(from);
            if (conj != null && conj.Count > 0) { o.Add("where"); o.AddRange(Join(conj, "and")); }
            else if (conj == null && seg.ContainsKey("where")) { o.Add("where"); o.AddRange(seg["where"]); }
            if (seg.ContainsKey("connect") && items.Count != 1)
                foreach (var k in new[] { "start", "connect" }) if (seg.ContainsKey(k)) { o.Add(k == "start" ? "start" : "connect"); o.Add(k == "start" ? "with" : "by"); o.AddRange(seg[k]); }
            // ORDER BY on a one-row aggregate without GROUP BY (select round(sum(..)/sum(..),4) .. order by b.x): no rows to order, PostgreSQL refuses it
            if (seg.ContainsKey("tail") && Is(seg["tail"][0], "order") && !sel.Any(x => Is(x, "select") || Is(x, "over"))
                && Enumerable.Range(0, sel.Count - 1).Any(i => sel[i + 1] == "(" && new[] { "sum", "count", "avg", "max", "min" }.Any(f => Is(sel[i], f)))) seg.Remove("tail");
            if (seg.ContainsKey("tail")) o.AddRange(seg["tail"]);
            if (limit != null) { o.Add("limit"); o.AddRange(limit); }
            return o;
        }

        static List<string> Join(List<List<string>> parts, string sep)
        {
            var r = new List<string>();
            foreach (var p in parts) { if (r.Count > 0) r.Add(sep); r.AddRange(p); }
            return r;
        }

        // ---- token rewrites: NEXTVAL, SYSDATE, DECODE, NVL, '' as NULL, numbers compared with columns, LIKE on numbers, DELETE without FROM
        static List<string> Tokens(List<string> t)
        {
            var r = new List<string>();
            for (int i = 0; i < t.Count; i++)
            {
                string x = t[i], nx = i + 1 < t.Count ? t[i + 1] : "";
                if (x == "." && i + 1 < t.Count && (Is(nx, "nextval") || Is(nx, "currval")) && r.Count > 0)
                {
                    string seq = r[r.Count - 1].ToLowerInvariant();
                    r.RemoveAt(r.Count - 1);
                    r.AddRange(new[] { nx.ToLowerInvariant(), "(", "'" + seq + "'", ")" });
                    i++;
                }
                else if (Is(x, "sysdate") && nx != "(" && (r.Count == 0 || r[r.Count - 1] != ".")) r.AddRange(new[] { "sysdate", "(", ")" });
                else if ((Is(x, "decode") || Is(x, "nvl")) && nx == "(")
                {
                    int j = Close(t, i + 1);
                    var args = SplitArgs(t.GetRange(i + 2, j - i - 2));
                    r.AddRange(Is(x, "nvl") ? Nvl(args) : Decode(args));
                    i = j;
                }
                else if (Is(x, "to_date") && nx == "(" && SplitArgs(t.GetRange(i + 2, Close(t, i + 1) - i - 2)) is var da
                         && da.Count == 2 && da[1].Count == 1 && da[1][0].StartsWith("'") && da[1][0].IndexOfAny(" -:/".ToCharArray()) > 0)
                {   // Oracle reads digits-only text ('20201001123000') with a separated format ('yyyy-mm-dd hh24:mi:ss'); PostgreSQL doesn't
                    string bare = new string(da[1][0].Where(c => " -:/".IndexOf(c) < 0).ToArray());
                    r.AddRange(new[] { "case", "when", "(" }); r.AddRange(da[0]); r.AddRange(new[] { ")", "::", "text", "~", "'^[0-9]+$'", "then", "to_date", "(" });
                    r.AddRange(da[0]); r.AddRange(new[] { ",", bare, ")", "else", "to_date", "(" }); r.AddRange(da[0]); r.AddRange(new[] { ",", da[1][0], ")", "end" });
                    i = Close(t, i + 1);
                }
                else if (Is(x, "count") && nx == "(" && Close(t, i + 1) + 1 < t.Count && t[Close(t, i + 1) + 1] == "/")
                {   // Oracle divides exactly: count(..) / count(..) would truncate to an integer in PostgreSQL
                    int j = Close(t, i + 1);
                    r.AddRange(new[] { "cast", "(" }); r.AddRange(Tokens(t.GetRange(i, j - i + 1))); r.AddRange(new[] { "as", "numeric", ")" });
                    i = j;
                }
                else if (x == "''") r.Add("NULL");   // Oracle: '' is NULL
                else if (IsNum(x) && ((r.Count > 0 && Cmp.Contains(r[r.Count - 1])) || Cmp.Contains(nx) || InList(t, i)))
                    r.Add("'" + x + "'");   // untyped literal: compares with varchar and numeric columns alike, as Oracle converts
                else if (x == "-" && i + 1 < t.Count && IsNum(nx) && r.Count > 0 && Cmp.Contains(r[r.Count - 1])) { r.Add("'-" + nx + "'"); i++; }
                else if (Is(x, "like") && r.Count > 0 && IsWord(r[r.Count - 1]) && !Kw.Contains(r[r.Count - 1])) r.AddRange(new[] { "::", "text", x });
                else if (Is(x, "not") && Is(nx, "like") && r.Count > 0 && IsWord(r[r.Count - 1]) && !Kw.Contains(r[r.Count - 1])) { r.AddRange(new[] { "::", "text", x, nx }); i++; }
                else if (Is(x, "delete") && !Is(nx, "from") && IsWord(nx)) r.AddRange(new[] { x, "from" });
                else r.Add(x);
            }
            return r;
        }

        static bool InList(List<string> t, int i)
        {
            int s = i, e = i;
            while (s > 0 && (t[s - 1] == "," || IsNum(t[s - 1]))) s--;
            while (e + 1 < t.Count && (t[e + 1] == "," || IsNum(t[e + 1]))) e++;
            return s >= 2 && t[s - 1] == "(" && Is(t[s - 2], "in") && e + 1 < t.Count && t[e + 1] == ")";
        }

        static List<List<string>> SplitArgs(List<string> t) => Split(t, k => t[k] == ",").Select(Tokens).ToList();

        static List<string> Nvl(List<List<string>> a)
        {
            var r = new List<string> { "coalesce", "(" };
            for (int i = 0; i < a.Count; i++)
            {
                if (i > 0) r.Add(",");
                r.AddRange(a[i].Count == 1 && IsNum(a[i][0]) ? new List<string> { "'" + a[i][0] + "'" } : a[i]);
            }
            r.Add(")");
            return r;
        }

        // DECODE(x, s1, r1, ..., [default]) -> CASE; NULL/'' searches match NULL; numbers untyped (also as results, unless all results are numbers)
        static List<string> Decode(List<List<string>> a)
        {
            var x = a[0];
            bool text = Enumerable.Range(1, a.Count - 1).Where(i => i % 2 == 0 || i == a.Count - 1).Any(i => !(a[i].Count == 1 && IsNum(a[i][0])));
            Func<List<string>, List<string>> res = v => text && v.Count == 1 && IsNum(v[0]) ? new List<string> { "'" + v[0] + "'" } : v;
            var r = new List<string> { "case" };
            int i = 1;
            for (; i + 1 < a.Count; i += 2)
            {
                var s = a[i];
                r.Add("when"); r.Add("("); r.AddRange(x); r.Add(")");
                if (s.Count == 1 && (Is(s[0], "null") || s[0] == "''")) r.AddRange(new[] { "is", "null" });
                else { r.Add("="); r.AddRange(s.Count == 1 && IsNum(s[0]) ? new List<string> { "'" + s[0] + "'" } : s); }
                r.Add("then"); r.AddRange(res(a[i + 1]));
            }
            if (i < a.Count) { r.Add("else"); r.AddRange(res(a[i])); }
            r.Add("end");
            return r;
        }

        // ---- a || b || c -> nullif(concat(a, b, c), ''): Oracle skips NULL operands (simple operands only, else left as is)
        static readonly HashSet<string> Tight = new HashSet<string> { ".", "+", "-", "*", "/", "%", "^", "::" };

        static int Operand(List<string> t, int p)
        {
            if (p >= t.Count || (p > 0 && Tight.Contains(t[p - 1]))) return -1;
            string x = t[p];
            if (x == "(") return Close(t, p);
            if (x.StartsWith("'") || x.StartsWith("@") || IsNum(x) || Is(x, "null")) return p;
            if (!IsWord(x) || Kw.Contains(x)) return -1;
            while (p + 2 < t.Count && t[p + 1] == "." && (IsWord(t[p + 2]) || t[p + 2] == "*")) p += 2;
            return p + 1 < t.Count && t[p + 1] == "(" ? Close(t, p + 1) : p;
        }

        static List<string> Concat(List<string> t)
        {
            var r = new List<string>();
            for (int p = 0; p < t.Count; p++)
            {
                var ops = new List<List<string>>();
                int q = p, e;
                while ((e = Operand(t, q)) >= 0 && e + 1 <= t.Count)
                {
                    ops.Add(t.GetRange(q, e - q + 1));
                    if (e + 1 < t.Count && t[e + 1] == "||") q = e + 2; else break;
                }
                if (ops.Count < 2 || (e + 1 < t.Count && Tight.Contains(t[e + 1])) || e < 0) { r.Add(t[p]); continue; }
                r.AddRange(new[] { "nullif", "(", "concat", "(" });
                r.AddRange(Join(ops.Select(Concat).ToList(), ","));
                r.AddRange(new[] { ")", ",", "''", ")" });
                p = e;
            }
            return r;
        }

        // ---- PL/SQL anonymous block -> DO $$ ... $$ (COMMIT dropped; ROLLBACK in the handler: the block's work is undone by PL/pgSQL itself)
        static List<string> PlSql(List<string> t)
        {
            var r = new List<string> { "do", "$$" };
            for (int i = 0; i < t.Count; i++)
            {
                // Only NUMBER and VARCHAR2 are renamed to PostgreSQL types; every other PL/SQL
                // type and statement is passed on as written.
                if (Is(t[i], "number")) r.Add("numeric");
                else if (Is(t[i], "varchar2")) r.Add("varchar");
                else if (Is(t[i], "commit") && i + 1 < t.Count && t[i + 1] == ";") i++;
                else if (Is(t[i], "rollback")) r.Add("null");
                else r.Add(t[i]);
            }
            r.Add("$$");
            return r;
        }
    }
}
