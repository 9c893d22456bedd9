// Stands in for SQL Server's T-SQL parser: splits batches into statements (IF/ELSE, BEGIN/END,
// statements without semicolons), translates T-SQL expressions and queries to SQLite (CROSS/OUTER APPLY
// through json_each, whose values keep 15 significant digits and cannot be binary), and infers the
// T-SQL type of each result column.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Batches from SplitGo go through Lexer.Tokens into Parser.Parse, which returns SimpleStmt
    /// token lists nested in IfStmt, BlockStmt and TryStmt. A SimpleStmt's tokens then go to
    /// Translator.Translate for SQLite text, or to SelectTypes and SelectNames for result metadata.
    /// Translator reads the host only through its delegates (Global, VarIsText, ColumnType,
    /// TableColumns) and adds each sys view it rewrites to SysViews. Translate fills the shared
    /// applied map before emitting, and Emit and Apply read that map.
    /// </summary>
    public enum K { Word, Name, Str, Num, Var, Op }

    public class Tok
    {
        public K Kind; public string Text;
        public string Up => Kind == K.Word ? Text.ToUpperInvariant() : null;
        public bool Is(string up) => Kind == K.Word && string.Equals(Text, up, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string op) => Kind == K.Op && Text == op;
        public bool IsName => Kind == K.Word || Kind == K.Name;
        public override string ToString() => Kind == K.Str ? "'" + Text.Replace("'", "''") + "'" : Kind == K.Name ? "[" + Text.Replace("]", "]]") + "]" : Text;
    }

    public static class Lexer
    {
        public static List<Tok> Tokens(string s)
        {
            var r = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder(); i++;
                    // An unclosed quote here makes the rest of the batch the string, where SQL
                    // Server reports an unclosed quotation mark.
                    while (i < s.Length)
                    {
                        if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok { Kind = K.Str, Text = sb.ToString() });
                    continue;
                }
                if (c == '[')
                {
                    char close = ']';
                    var sb = new StringBuilder(); i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok { Kind = K.Name, Text = sb.ToString() });
                    continue;
                }
                // A binary literal such as 0x1F lexes here as the number 0 followed by a word,
                // unlike SQL Server, which reads it as one varbinary constant.
                if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
                    r.Add(new Tok { Kind = K.Num, Text = s.Substring(st, i - st) });
                    continue;
                }
                // A name cannot start with # here, so a temporary table #t lexes as a '#' operator
                // and then a word, while SQL Server accepts # as a name's first character.
                // Double-quoted identifiers also stay one-character operators here.
                if (c == '@' || char.IsLetter(c) || c == '_')
                {
                    int st = i; i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(st, i - st);
                    r.Add(new Tok { Kind = c == '@' ? K.Var : K.Word, Text = w });
                    continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                // != is not joined, so it reaches later stages as '!' and '=', while SQL Server
                // accepts it as a comparison operator.
                if (two == "<=" || two == ">=" || two == "<>")
                { r.Add(new Tok { Kind = K.Op, Text = two }); i += 2; continue; }
                r.Add(new Tok { Kind = K.Op, Text = c.ToString() });
                i++;
            }
            return r;
        }

        /// <summary>Splits a script on lines holding only GO.</summary>
        public static List<string> SplitGo(string script)
        {
            var batches = new List<string>();
            var sb = new StringBuilder();
            foreach (var line in script.Replace("\r\n", "\n").Split('\n'))
            {
                // A GO line with a repeat count, as sqlcmd allows, is not a separator here and
                // stays in the batch text.
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { batches.Add(sb.ToString()); sb.Clear(); }
                else sb.Append(line).Append('\n');
            }
            batches.Add(sb.ToString());
            return batches.Where(b => b.Trim().Length > 0).ToList();
        }
    }

    public abstract class Stmt { }
    public class SimpleStmt : Stmt { public List<Tok> T; public string Head => T[0].Kind == K.Word ? T[0].Up : ""; }
    public class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
    public class TryStmt : Stmt { public BlockStmt Try, Catch; }

    public class Parser
    {
        /// <summary>
        /// Statements split only before these words. A mid-batch PRINT, WHILE or RETURN with no
        /// semicolon before it is absorbed into the previous statement. A WHILE's BEGIN body
        /// becomes a separate statement, unlike in SQL Server.
        /// </summary>
        static readonly HashSet<string> Starters = new HashSet<string> {
            "SELECT","INSERT","UPDATE","DELETE","DECLARE","SET","IF","ELSE","BEGIN","END","EXEC","USE","THROW","CREATE","ALTER",
            "DROP","BACKUP","RESTORE","GRANT" };

        readonly List<Tok> t; int p;
        public Parser(List<Tok> toks) { t = toks; }

        public static List<Stmt> Parse(string sql)
        {
            var ps = new Parser(Lexer.Tokens(sql));
            var list = new List<Stmt>();
            while (true) { ps.SkipSemis(); if (ps.p >= ps.t.Count) break; list.Add(ps.One()); }
            return list;
        }

        void SkipSemis() { while (p < t.Count && t[p].IsOp(";")) p++; }
        bool At(string w) => p < t.Count && t[p].Is(w);
        bool At(int off, string w) => p + off < t.Count && t[p + off].Is(w);

        Stmt One()
        {
            SkipSemis();
            if (p >= t.Count) throw new SqlError(102, "Incorrect syntax near the end of the batch.");
            if (At("IF"))
            {
                p++;
                var s = new IfStmt { Cond = Until() };
                s.Then = One();
                int save = p; SkipSemis();
                if (At("ELSE")) { p++; s.Else = One(); } else p = save;
                return s;
            }
            // A bare END closes a TRY or CATCH block, and a TRY with no CATCH after it is
            // accepted. SQL Server requires END TRY followed directly by BEGIN CATCH … END CATCH.
            if (At("BEGIN") && (At(1, "TRY")))
            {
                p += 2;
                var tr = new TryStmt { Try = Block("TRY") };
                SkipSemis();
                if (At("BEGIN") && At(1, "CATCH")) { p += 2; tr.Catch = Block("CATCH"); }
                return tr;
            }
            if (At("BEGIN")) { p++; return Block(null); }
            var first = t[p];
            var toks = new List<Tok> { first };
            p++;
            toks.AddRange(Until(first.Up, p < t.Count ? t[p].Up : null));
            return new SimpleStmt { T = toks };
        }

        BlockStmt Block(string kind)
        {
            var b = new BlockStmt();
            while (true)
            {
                SkipSemis();
                if (p >= t.Count) throw new SqlError(102, "Incorrect syntax: missing END.");
                if (At("END")) { p++; if (kind != null && At(kind)) p++; return b; }
                b.Body.Add(One());
            }
        }

        /// <summary>Tokens up to the next statement start at depth 0.</summary>
        List<Tok> Until(string head = null, string second = null)
        {
            var r = new List<Tok>();
            int depth = 0, cases = 0;
            bool setOwned = head == "UPDATE" || (head == "ALTER" && second == "DATABASE"), selectOwned = head == "INSERT";
            while (p < t.Count)
            {
                var k = t[p];
                if (k.IsOp("(")) depth++;
                else if (k.IsOp(")")) depth--;
                else if (depth == 0 && k.IsOp(";")) break;
                else if (depth == 0 && k.Kind == K.Word)
                {
                    string u = k.Up;
                    if (u == "VALUES" && head == "INSERT") selectOwned = false;
                    if (u == "CASE") cases++;
                    else if (u == "END" && cases > 0) cases--;
                    else if (u == "ELSE" && cases > 0) { }
                    else if (Starters.Contains(u))
                    {
                        bool owned =
                            (u == "SELECT" && selectOwned) ||
                            (u == "SET" && setOwned);
                        if (!owned) break;
                        if (u == "SET") setOwned = false;
                        if (u == "SELECT" && head == "INSERT") selectOwned = false;
                    }
                }
                r.Add(k); p++;
            }
            return r;
        }
    }

    /// <summary>A FROM-clause source: a table or a derived table, with its alias.</summary>
    public class Source { public string Alias, Table; public List<Tok> Sub; }

    /// <summary>Translates T-SQL tokens into SQLite text.</summary>
    public class Translator
    {
        public readonly HashSet<string> SysViews = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public Func<string, object> Global = g => null;     // @@ROWCOUNT and friends
        public Func<string, bool> VarIsText = v => false;
        public Func<string, string, SqlType> ColumnType = (table, col) => null;

        static readonly Dictionary<string, string> Rename = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            {"ISNULL","ifnull"},{"QUOTENAME","ts_quotename"},{"SCOPE_IDENTITY","last_insert_rowid"} };
        static readonly HashSet<string> ServerFns = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "DB_ID","DB_NAME","HAS_DBACCESS","IS_SRVROLEMEMBER","SERVERPROPERTY","SUSER_SID","USER_ID","IS_ROLEMEMBER" };
        public static readonly HashSet<string> TextFns = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "QUOTENAME","REPLACE","LTRIM","RTRIM","LOWER","DB_NAME" };
        static readonly HashSet<string> Clause = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "FROM","WHERE","GROUP","ORDER","HAVING","UNION","EXCEPT","INTERSECT","INTO","JOIN","INNER","LEFT","RIGHT","OUTER","CROSS","FULL","ON","AS","OPTION","FOR","WITH","SET","VALUES","SELECT","AND","OR","NOT","OFFSET" };

        public string Translate(List<Tok> toks)
        {
            // CROSS/OUTER APPLY sources: alias -> the subquery's column names, read back from its JSON rows.
            applied.Clear();
            for (int i = 0; i + 2 < toks.Count; i++)
                if (toks[i].Is("APPLY") && toks[i + 1].IsOp("("))
                {
                    int close = Match(toks, i + 1), at = close + 1 < toks.Count && toks[close + 1].Is("AS") ? close + 2 : close + 1;
                    var names = SelectNames(toks.GetRange(i + 2, close - i - 2));
                    if (at >= toks.Count || names.Count == 0 || names.Any(n => n == "")) throw new SqlError(40000, "This CROSS/OUTER APPLY is not supported by the SQL Server stand-in.");
                    applied[toks[at].Text] = names;
                }
            var sb = new StringBuilder();
            Emit(toks, 0, toks.Count, sb);
            return sb.ToString();
        }

        readonly Dictionary<string, List<string>> applied = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>SQLite has no APPLY (LATERAL), but a table-valued function takes correlated arguments: the
        /// subquery's rows become a JSON array (a scalar subquery, so it sees the outer row) read by json_each;
        /// OUTER APPLY is a LEFT JOIN of it, CROSS APPLY a JOIN. Columns are read back by position.</summary>
        int Apply(List<Tok> t, int i, StringBuilder sb)
        {
            int close = Match(t, i + 2), at = t[close + 1].Is("AS") ? close + 2 : close + 1;
            var names = applied[t[at].Text];
            sb.Append(t[i].Is("OUTER") ? " LEFT JOIN" : " JOIN").Append(" json_each((SELECT json_group_array(json_array(")
                .Append(string.Join(", ", names.Select(n => "\"__apply\".\"" + n.Replace("\"", "\"\"") + "\""))).Append(")) FROM (");
            Emit(t, i + 3, close, sb);
            sb.Append(" ) AS \"__apply\")) AS \"").Append(t[at].Text.Replace("\"", "\"\"")).Append('"');
            return at;
        }

        static int Match(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")")) { d--; if (d == 0) return i; }
            }
            throw new SqlError(102, "Incorrect syntax: unbalanced parentheses.");
        }

        public static List<List<Tok>> SplitTop(List<Tok> t, int a, int b, string sep = ",")
        {
            var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            for (int i = a; i < b; i++)
            {
                if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--;
                if (d == 0 && (sep == "," ? t[i].IsOp(",") : t[i].Is(sep))) { r.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t[i]);
            }
            r.Add(cur);
            return r;
        }

        string Sub(List<Tok> t) { var sb = new StringBuilder(); Emit(t, 0, t.Count, sb); return sb.ToString(); }

        static string TypeText(List<Tok> t) => string.Join("", t.Select(x => x.Kind == K.Name ? x.Text : x.Text)).Replace(" ", "");

        void Emit(List<Tok> t, int a, int b, StringBuilder sb)
        {
            string limit = null;
            var concatOps = ConcatPluses(t, a, b);
            for (int i = a; i < b; i++)
            {
                var k = t[i];
                Tok next = i + 1 < b ? t[i + 1] : null;
                List<string> cols;
                if (k.IsName && next != null && next.IsOp(".") && i + 2 < b && applied.TryGetValue(k.Text, out cols) && cols.Contains(t[i + 2].Text, StringComparer.OrdinalIgnoreCase))
                {
                    sb.Append(" json_extract(\"").Append(k.Text.Replace("\"", "\"\"")).Append("\".value, '$[").Append(cols.FindIndex(c => string.Equals(c, t[i + 2].Text, StringComparison.OrdinalIgnoreCase))).Append("]')");
                    i += 2;
                    continue;
                }
                if ((k.Is("CROSS") || k.Is("OUTER")) && next != null && next.Is("APPLY")) { i = Apply(t, i, sb); continue; }
                switch (k.Kind)
                {
                    case K.Str: sb.Append(" '").Append(k.Text.Replace("'", "''")).Append('\''); continue;
                    case K.Num:
                        sb.Append(' ').Append(k.Text);
                        continue;
                    case K.Var:
                        if (k.Text.StartsWith("@@"))
                        {
                            var g = Global(k.Text.ToUpperInvariant());
                            sb.Append(' ').Append(g == null ? "NULL" : g is string gs ? "'" + gs.Replace("'", "''") + "'" : Convert.ToString(g, CultureInfo.InvariantCulture));
                        }
                        else sb.Append(' ').Append(k.Text.ToLowerInvariant());
                        continue;
                    case K.Op:
                        if (k.Text == "+" && concatOps.Contains(i)) { sb.Append(" ||"); continue; }
                        if (k.Text == "(")
                        {
                            int close = Match(t, i);
                            if (close > b) close = b;
                            // derived table / subquery: translate separately so TOP becomes LIMIT inside
                            sb.Append(" (");
                            Emit(t, i + 1, close, sb);
                            sb.Append(" )");
                            i = close;
                            continue;
                        }
                        sb.Append(' ').Append(k.Text);
                        continue;
                    case K.Name:
                        if (next != null && next.IsOp(".") && k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)) { i++; continue; }
                        sb.Append(" \"").Append(k.Text.Replace("\"", "\"\"")).Append('"');
                        continue;
                }
                // words
                string u = k.Up;
                if (next != null && next.IsOp(".") && u == "SYS" && i + 2 < b)
                {
                    string view = t[i + 2].Text.ToLowerInvariant();
                    SysViews.Add(view);
                    sb.Append(" \"sys_").Append(view).Append('"');
                    i += 2;
                    continue;
                }
                if (u == "TOP" && i > a && (t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT")))
                {
                    int c = Match(t, i + 1); limit = Sub(t.GetRange(i + 2, c - i - 2)); i = c;
                    continue;
                }
                if ((u == "INSERT" || u == "DELETE") && next != null && !next.Is("INTO") && !next.Is("FROM") && (next.IsName))
                {
                    sb.Append(' ').Append(u).Append(u == "INSERT" ? " INTO" : " FROM");
                    continue;
                }
                if (next != null && next.IsOp("("))
                {
                    int close = Match(t, i + 1);
                    var args = SplitTop(t, i + 2, close);
                    if (args.Count == 1 && args[0].Count == 0) args.Clear();
                    string fn = FunctionCall(u, args);
                    if (fn != null) { sb.Append(' ').Append(fn); i = close; continue; }
                }
                sb.Append(' ').Append(k.Text);
            }
            if (limit != null) sb.Append(" LIMIT ").Append(limit);
        }

        string FunctionCall(string u, List<List<Tok>> args)
        {
            string A(int n) => n < args.Count ? Sub(args[n]) : "NULL";
            switch (u)
            {
                case "CAST":
                    {
                        var inner = args[0];
                        int asAt = -1, d = 0;
                        for (int j = 0; j < inner.Count; j++) { if (inner[j].IsOp("(")) d++; else if (inner[j].IsOp(")")) d--; else if (d == 0 && inner[j].Is("AS")) asAt = j; }
                        return "ts_convert('" + TypeText(inner.GetRange(asAt + 1, inner.Count - asAt - 1)) + "'," + Sub(inner.GetRange(0, asAt)) + ")";
                    }
                case "CONVERT":
                    // CONVERT's optional style argument is dropped, so the date and number styles
                    // SQL Server applies have no effect here.
                    return "ts_convert('" + TypeText(args[0]) + "'," + A(1) + ")";
            }
            if (ServerFns.Contains(u)) return "ts_server('" + u + "'" + string.Concat(args.Select(x => "," + Sub(x))) + ")";
            string r;
            if (Rename.TryGetValue(u, out r)) return r + "(" + string.Join(",", args.Select(Sub)) + ")";
            return null;
        }

        /// <summary>Positions of '+' that join strings: in an additive chain at one level where some operand is text.</summary>
        HashSet<int> ConcatPluses(List<Tok> t, int a, int b)
        {
            var res = new HashSet<int>();
            Scan(t, a, b, res);
            return res;
        }

        /// <summary>Marks the string '+' of [a, b) at depth 0 (CASE branches included); says whether the range holds text.</summary>
        bool Scan(List<Tok> t, int a, int b, HashSet<int> res)
        {
            var chain = new List<int>(); bool text = false, anyText = false; int d = 0;
            Action flush = () => { if (text) foreach (var x in chain) res.Add(x); anyText |= text; chain.Clear(); text = false; };
            for (int i = a; i < b; i++)
            {
                var k = t[i];
                if (k.IsOp("("))
                {
                    if (d == 0 && i > a && t[i - 1].Kind == K.Word && TextFns.Contains(t[i - 1].Text)) text = true;
                    else if (d == 0 && (i == a || t[i - 1].Kind != K.Word) && Math.Min(Match(t, i), b) > i + 1 && !t[i + 1].Is("SELECT") && Scan(t, i + 1, Math.Min(Match(t, i), b), new HashSet<int>())) text = true;
                    d++; continue;
                }
                if (k.IsOp(")")) { d--; continue; }
                if (d > 0) continue;
                if (k.Is("CASE"))
                {
                    int cd = 0, pd = 0, segStart = i + 1, end = b; string segKind = "CASE"; bool branchText = false;
                    for (int j = i + 1; j < b; j++)
                    {
                        if (t[j].IsOp("(")) { pd++; continue; }
                        if (t[j].IsOp(")")) { pd--; continue; }
                        if (pd > 0) continue;
                        if (t[j].Is("CASE")) { cd++; continue; }
                        if (t[j].Is("END") && cd > 0) { cd--; continue; }
                        if (cd == 0 && (t[j].Is("WHEN") || t[j].Is("THEN") || t[j].Is("ELSE") || t[j].Is("END")))
                        {
                            bool segText = Scan(t, segStart, j, res);
                            if (segKind == "THEN" || segKind == "ELSE") branchText |= segText;
                            segKind = t[j].Up; segStart = j + 1;
                            if (t[j].Is("END")) { end = j; break; }
                        }
                    }
                    if (branchText) text = true;
                    i = end; continue;
                }
                if (k.IsOp("+")) { chain.Add(i); continue; }
                if (k.Kind == K.Str) text = true;
                else if (k.Kind == K.Var && !k.Text.StartsWith("@@") && VarIsText(k.Text)) text = true;
                else if (k.Kind == K.Name && (i + 1 >= b || !t[i + 1].IsOp(".")) && ColumnType(null, k.Text)?.IsText == true) text = true;
                else if (k.Kind == K.Op && (k.Text == "," || k.Text == "=" || k.Text == "<" || k.Text == ">" || k.Text == "<=" || k.Text == ">=" || k.Text == "<>")) flush();
                else if (k.Kind == K.Word && (Clause.Contains(k.Text) || k.Is("WHEN") || k.Is("THEN") || k.Is("ELSE") || k.Is("END") || k.Is("IS") || k.Is("LIKE") || k.Is("IN") || k.Is("BETWEEN"))) flush();
            }
            flush();
            return anyText;
        }

        // ---- result types ----

        /// <summary>The T-SQL types of a SELECT's result columns (null where not known).</summary>
        public List<SqlType> SelectTypes(List<Tok> t, Func<string, SqlType> varType)
        {
            int sel = -1;
            for (int i = 0, d = 0; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--;
                else if (d == 0 && t[i].Is("SELECT")) { sel = i; break; }
            }
            if (sel < 0) return new List<SqlType>();
            int s = sel + 1;
            if (s < t.Count && t[s].Is("DISTINCT")) s++;
            if (s < t.Count && t[s].Is("TOP")) s = Match(t, s + 1) + 1;
            int e = s, dd = 0;
            for (; e < t.Count; e++)
            {
                if (t[e].IsOp("(")) dd++; else if (t[e].IsOp(")")) dd--;
                else if (dd == 0 && t[e].Kind == K.Word && (t[e].Is("FROM") || t[e].Is("WHERE") || t[e].Is("ORDER") || t[e].Is("GROUP") || t[e].Is("UNION") || t[e].Is("INTO") || t[e].Is("HAVING") || t[e].Is("EXCEPT") || t[e].Is("OPTION"))) break;
            }
            var sources = Sources(t, e);
            var res = new List<SqlType>();
            foreach (var item in SplitTop(t, s, e))
            {
                var ex = item;
                if (ex.Count >= 2 && (ex[ex.Count - 2].Is("AS"))) ex = ex.GetRange(0, ex.Count - 2);
                else if (ex.Count >= 2 && ex[ex.Count - 1].IsName && !ex[ex.Count - 2].IsOp(".") && !ex[ex.Count - 1].Is("END") && ex[ex.Count - 2].Kind != K.Op) ex = ex.GetRange(0, ex.Count - 1);
                res.Add(TypeOf(ex, sources, varType));
            }
            return res;
        }

        List<Source> Sources(List<Tok> t, int from)
        {
            var r = new List<Source>();
            if (from >= t.Count || !t[from].Is("FROM")) return r;
            bool expect = true; int d = 0;
            for (int i = from + 1; i < t.Count; i++)
            {
                var k = t[i];
                if (d == 0 && k.Kind == K.Word && (k.Is("WHERE") || k.Is("GROUP") || k.Is("ORDER") || k.Is("UNION") || k.Is("HAVING") || k.Is("EXCEPT") || k.Is("OPTION"))) break;
                if (k.IsOp("(") && expect)
                {
                    int c = Match(t, i);
                    var src = new Source { Sub = t.GetRange(i + 1, c - i - 1) };
                    i = c;
                    if (i + 1 < t.Count && t[i + 1].Is("AS")) i++;
                    if (i + 1 < t.Count && t[i + 1].IsName && !Clause.Contains(t[i + 1].Text)) src.Alias = t[++i].Text;
                    r.Add(src); expect = false; continue;
                }
                if (k.IsOp("(")) { i = Match(t, i); continue; }
                if (k.IsOp(",") || k.Is("JOIN") || k.Is("APPLY")) { expect = true; continue; }
                if (expect && k.IsName)
                {
                    string name = k.Text;
                    while (i + 2 < t.Count && t[i + 1].IsOp(".")) { i += 2; name = t[i].Text; }
                    if (string.Equals(k.Text, "sys", StringComparison.OrdinalIgnoreCase)) name = "sys_" + name;
                    var src = new Source { Table = name, Alias = name };
                    if (i + 1 < t.Count && t[i + 1].Is("AS")) i++;
                    if (i + 1 < t.Count && t[i + 1].IsName && !Clause.Contains(t[i + 1].Text) && !t[i + 1].Is("WITH")) src.Alias = t[++i].Text;
                    r.Add(src); expect = false;
                }
            }
            return r;
        }

        List<Tuple<string, SqlType>> SourceColumns(Source s, Func<string, SqlType> varType)
        {
            var r = new List<Tuple<string, SqlType>>();
            if (s.Sub != null)
            {
                var names = SelectNames(s.Sub);
                var types = SelectTypes(s.Sub, varType);
                for (int i = 0; i < names.Count && i < types.Count; i++) r.Add(Tuple.Create(names[i], types[i]));
                return r;
            }
            var cols = TableColumns?.Invoke(s.Table);
            if (cols != null) r.AddRange(cols);
            return r;
        }

        public Func<string, List<Tuple<string, SqlType>>> TableColumns;

        /// <summary>Output names of a SELECT's items (alias, else column name).</summary>
        public List<string> SelectNames(List<Tok> t)
        {
            int sel = -1;
            for (int i = 0, d = 0; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--;
                else if (d == 0 && t[i].Is("SELECT")) { sel = i; break; }
            }
            var res = new List<string>();
            if (sel < 0) return res;
            int s = sel + 1;
            if (s < t.Count && t[s].Is("DISTINCT")) s++;
            if (s < t.Count && t[s].Is("TOP")) s = Match(t, s + 1) + 1;
            int e = s, dd = 0;
            for (; e < t.Count; e++)
            {
                if (t[e].IsOp("(")) dd++; else if (t[e].IsOp(")")) dd--;
                else if (dd == 0 && (t[e].Is("FROM") || t[e].Is("WHERE") || t[e].Is("ORDER") || t[e].Is("GROUP") || t[e].Is("UNION"))) break;
            }
            foreach (var item in SplitTop(t, s, e))
            {
                int n = item.Count;
                if (n == 0) { res.Add(""); continue; }
                var last = item[n - 1];
                if (n >= 2 && item[n - 2].Is("AS") && last.IsName) res.Add(last.Text);
                else if (n >= 3 && item[1].IsOp("=") && item[0].IsName) res.Add(item[0].Text);
                else if (n == 1 && last.IsName && !last.Is("NULL")) res.Add(last.Text);
                else if (n >= 2 && last.IsName && (item[n - 2].IsName || item[n - 2].IsOp(")") || item[n - 2].Kind == K.Str || item[n - 2].Kind == K.Num || item[n - 2].Kind == K.Var) && !last.Is("END") && !item[n - 2].IsOp(".")) res.Add(last.Text);
                else if (n >= 3 && item[n - 2].IsOp(".") && last.IsName) res.Add(last.Text);
                else res.Add("");
            }
            return res;
        }

        SqlType TypeOf(List<Tok> e, List<Source> sources, Func<string, SqlType> varType)
        {
            while (e.Count >= 2 && e[0].IsOp("(") && Match(e, 0) == e.Count - 1)
            {
                if (e.Count > 2 && e[1].Is("SELECT")) return SelectTypes(e.GetRange(1, e.Count - 2), varType).FirstOrDefault();
                e = e.GetRange(1, e.Count - 2);
            }
            if (e.Count == 0) return null;
            // arithmetic at depth 0
            var parts = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0, cases = 0;
            for (int i = 0; i < e.Count; i++)
            {
                var k = e[i];
                if (k.IsOp("(")) d++; else if (k.IsOp(")")) d--;
                else if (k.Is("CASE")) cases++; else if (k.Is("END")) cases--;
                if (d == 0 && cases == 0 && k.Kind == K.Op && (k.Text == "+" || k.Text == "-" || k.Text == "*" || k.Text == "/" || k.Text == "%") && cur.Count > 0)
                { parts.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(k);
            }
            parts.Add(cur);
            if (parts.Count > 1)
            {
                SqlType acc = null;
                // A text operand gives the type of the first text operand found. So 'ab' + 'cde'
                // is typed nvarchar(2) here, while SQL Server sizes the concatenation to length 5.
                foreach (var p in parts) { var pt = TypeOf(p, sources, varType); if (pt != null && pt.IsText) return pt; acc = SqlType.Wider(acc, pt); }
                return acc;
            }
            var f = e[0];
            if (e.Count == 1)
            {
                // The N prefix was dropped by the lexer, so every string literal is nvarchar here,
                // while SQL Server types a plain 'x' literal as varchar.
                if (f.Kind == K.Str) return SqlType.Parse("nvarchar(" + Math.Max(1, f.Text.Length) + ")");
                if (f.Kind == K.Num)
                {
                    if (f.Text.Contains(".")) { int sc = f.Text.Length - f.Text.IndexOf('.') - 1; return SqlType.Parse("decimal(" + Math.Max(f.Text.Length - 1, sc) + "," + sc + ")"); }
                    if (f.Text.Contains("e") || f.Text.Contains("E")) return SqlType.Parse("float");
                    // Integer literals above the int range get bigint here, while SQL Server types
                    // them as decimal. Digits beyond the long range fail TryParse and fall back to
                    // int.
                    long v; return SqlType.Parse(long.TryParse(f.Text, out v) && (v > int.MaxValue) ? "bigint" : "int");
                }
                if (f.Kind == K.Var)
                {
                    if (!f.Text.StartsWith("@@")) return varType(f.Text);
                    // Every @@ global is typed int here, including ones SQL Server returns as
                    // nvarchar, such as @@VERSION and @@SERVERNAME.
                    return SqlType.Parse("int");
                }
                if (f.Is("NULL")) return null;
                if (f.IsName) return Column(null, f.Text, sources, varType);
            }
            if (e.Count == 3 && f.IsName && e[1].IsOp(".") && e[2].IsName) return Column(f.Text, e[2].Text, sources, varType);
            if (e.Count == 2 && f.IsOp("-")) return TypeOf(e.GetRange(1, 1), sources, varType);
            if (f.Is("CASE"))
            {
                // Only the first THEN branch sets the type, with ELSE as a fallback, while SQL
                // Server takes the highest-precedence type across all branches.
                int then = e.FindIndex(x => x.Is("THEN"));
                if (then > 0)
                {
                    var rest = new List<Tok>(); int cd = 0;
                    for (int i = then + 1; i < e.Count; i++)
                    {
                        if (e[i].Is("CASE")) cd++;
                        if (cd == 0 && (e[i].Is("WHEN") || e[i].Is("ELSE") || e[i].Is("END"))) break;
                        if (e[i].Is("END")) cd--;
                        rest.Add(e[i]);
                    }
                    var rt = TypeOf(rest, sources, varType);
                    if (rt != null) return rt;
                    int els = e.FindLastIndex(x => x.Is("ELSE"));
                    if (els > 0) return TypeOf(e.GetRange(els + 1, e.Count - els - 2), sources, varType);
                }
                return null;
            }
            if (f.Kind == K.Word && e.Count >= 3 && e[1].IsOp("(") && Match(e, 1) == e.Count - 1)
            {
                var args = SplitTop(e, 2, e.Count - 1);
                string u = f.Up;
                switch (u)
                {
                    case "COUNT": return SqlType.Parse("int");
                    case "CAST":
                        {
                            var inner = args[0]; int asAt = inner.FindLastIndex(x => x.Is("AS"));
                            return SqlType.Parse(TypeText(inner.GetRange(asAt + 1, inner.Count - asAt - 1)));
                        }
                    case "CONVERT": return SqlType.Parse(TypeText(args[0]));
                    case "IS_SRVROLEMEMBER":
                        return SqlType.Parse("int");
                }
                if (TextFns.Contains(u))
                {
                    var at = args.Count > 0 ? TypeOf(args[0], sources, varType) : null;
                    return at != null && at.IsText ? at : SqlType.Parse("nvarchar(4000)");
                }
            }
            return null;
        }

        SqlType Column(string alias, string col, List<Source> sources, Func<string, SqlType> varType)
        {
            foreach (var s in sources)
            {
                if (alias != null && !string.Equals(s.Alias, alias, StringComparison.OrdinalIgnoreCase)) continue;
                foreach (var c in SourceColumns(s, varType))
                    if (string.Equals(c.Item1, col, StringComparison.OrdinalIgnoreCase)) return c.Item2;
            }
            return null;
        }
    }
}
