// Stands in for SQL Server's query processor for one connection: runs T-SQL batches and
// sp_executesql on SQLite (one file per database), with variables, IF/ELSE, dynamic EXEC,
// transactions, logins, users and roles, extended properties, BACKUP and RESTORE.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Session
    {
        [ThreadStatic] public static Session Current;
        public readonly string Login;
        public string Database;
        /// <summary>Set by ROLLBACK IMMEDIATE of another session: the connection is closed at its next request.</summary>
        public volatile bool Killed;
        string loginDb;
        readonly Dictionary<string, SqliteConnection> conns = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> closed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        int tranCount; long tranId; static long nextTran = 1;
        long rowCount;
        SqlError lastError;
        TokenWriter w;

        class Var { public SqlType Type; public object Value; }
        Dictionary<string, Var> vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);

        public Session(string login)
        {
            Login = login;
            lock (Server.Sessions) Server.Sessions.Add(this);
        }

        public void Close()
        {
            lock (Server.Sessions) Server.Sessions.Remove(this);
            foreach (var c in conns.Values) { try { c.Dispose(); } catch { } }
            conns.Clear();
        }

        public void MarkClosed(string db) { lock (closed) closed.Add(db); }

        public static SqliteConnection OpenFile(string path)
        {
            var c = new SqliteConnection("Data Source=" + path + ";Version=3;");
            c.Open();
            using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA busy_timeout = 15000; PRAGMA journal_mode = DELETE;"; cmd.ExecuteNonQuery(); }
            return c;
        }

        SqliteConnection Conn(string db)
        {
            lock (closed)
                foreach (var d in closed) { SqliteConnection old; if (conns.TryGetValue(d, out old)) { old.Dispose(); conns.Remove(d); } }
            lock (closed) closed.Clear();
            SqliteConnection c;
            if (conns.TryGetValue(db, out c)) return c;
            var info = Server.FindDb(db);
            if (info == null) throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            string path = Server.MapPath(info.File);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            c = OpenFile(path);
            Run(c, @"CREATE TABLE IF NOT EXISTS __ext_props(name TEXT PRIMARY KEY COLLATE NOCASE, value TEXT);
CREATE TABLE IF NOT EXISTS __principals(principal_id INTEGER PRIMARY KEY, name TEXT UNIQUE COLLATE NOCASE, type TEXT, login TEXT COLLATE NOCASE, create_date TEXT);
CREATE TABLE IF NOT EXISTS __role_members(role TEXT COLLATE NOCASE, member TEXT COLLATE NOCASE, PRIMARY KEY(role, member));
INSERT OR IGNORE INTO __principals(principal_id, name, type, login) VALUES (0,'public','R',NULL),(1,'dbo','S','sa'),(2,'guest','S',NULL),(3,'INFORMATION_SCHEMA','S',NULL),(4,'sys','S',NULL),
 (16384,'db_owner','R',NULL),(16385,'db_accessadmin','R',NULL),(16386,'db_securityadmin','R',NULL),(16387,'db_ddladmin','R',NULL),(16389,'db_backupoperator','R',NULL),
 (16390,'db_datareader','R',NULL),(16391,'db_datawriter','R',NULL),(16392,'db_denydatareader','R',NULL),(16393,'db_denydatawriter','R',NULL);");
            if (tranCount > 0) Run(c, "BEGIN");
            conns[db] = c;
            return c;
        }

        void DropConn(string db)
        {
            SqliteConnection c;
            if (conns.TryGetValue(db, out c)) { c.Dispose(); conns.Remove(db); }
        }

        static void Run(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        SqliteConnection Db => Conn(Database);
        bool Sysadmin => Server.IsSysadmin(Login);

        /// <summary>The database user this login maps to in the current database, or null.</summary>
        string DbUser(string db)
        {
            if (Server.IsSysadmin(Login)) return "dbo";
            var r = Query(Conn(db), "SELECT name FROM __principals WHERE login = @l AND type = 'S'", "@l", Login);
            if (r.Count > 0) return (string)r[0][0];
            // master, tempdb and msdb let every login in as guest.
            return new[] { "master", "tempdb", "msdb" }.Contains(db.ToLowerInvariant()) ? "guest" : null;
        }

        public string UseDatabase(string db, TokenWriter tw)
        {
            var info = Server.FindDb(db);
            if (info == null) return "Database '" + db + "' does not exist. Make sure that the name is entered correctly.";
            if (info.UserAccess == "SINGLE_USER" && Server.InUse(info.Name, this))
                return "Database '" + info.Name + "' is already open and can only have one user at a time.";
            if (DbUser(info.Name) == null)
                return "The server principal \"" + Login + "\" is not able to access the database \"" + info.Name + "\" under the current security context.";
            string old = Database;
            Database = info.Name;
            if (loginDb == null) loginDb = info.Name;
            if (tw != null && !string.Equals(old, info.Name, StringComparison.Ordinal))
            {
                tw.EnvString(1, info.Name, old ?? "");
                tw.Info(5701, 2, 0, "Changed database context to '" + info.Name + "'.");
            }
            return null;
        }

        public void Reset(TokenWriter tw)
        {
            if (tranCount > 0) { RollbackAll(); }
            Database = loginDb;
        }

        // ---------------- entry points ----------------

        /// <summary>parameters: name and value, as sp_executesql's reach the batch.</summary>
        public void RunBatch(string sql, TokenWriter tw, params Tuple<string, object>[] parameters)
        {
            w = tw;
            if (Trace) Console.Error.WriteLine("[batch] " + sql);
            vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in parameters) vars[p.Item1] = new Var { Type = new SqlType(), Value = p.Item2 };
            Guarded(() => ExecList(Parser.Parse(sql)));
            w.Done(w.HadError ? 0x0002 : 0, 0, 0);
        }

        void Guarded(Action a)
        {
            try { a(); }
            catch (SqlError e) { w.Error(e.Number, e.State, e.Class, e.Message); }
            catch (SqliteException e) { w.Error(SqliteNumber(e), 1, 16, SqliteMessage(e)); }
            catch (Exception e) { w.Error(50000, 1, 16, e.GetType().Name + ": " + e.Message); Console.Error.WriteLine(e); }
        }

        static int SqliteNumber(SqliteException e)
        {
            string m = e.Message;
            if (m.Contains("UNIQUE constraint")) return 2627;
            if (m.Contains("NOT NULL constraint")) return 515;
            if (m.Contains("no such table")) return 208;
            if (m.Contains("no such column")) return 207;
            if (m.Contains("already exists")) return 2714;
            if (m.Contains("syntax error")) return 102;
            return 50000;
        }

        static string SqliteMessage(SqliteException e)
        {
            string m = e.Message.Replace("\r\n", " ").Replace("\n", " ");
            if (m.Contains("no such table")) return "Invalid object name '" + m.Substring(m.IndexOf("no such table") + 15).Trim().TrimEnd('.') + "'. (" + m + ")";
            if (m.Contains("UNIQUE constraint")) return "Violation of UNIQUE KEY constraint. Cannot insert duplicate key. (" + m + ")";
            if (m.Contains("NOT NULL constraint")) return "Cannot insert the value NULL into column; column does not allow nulls. INSERT fails. (" + m + ")";
            return m;
        }

        public void RunRpc(RpcReader r, TokenWriter tw)
        {
            w = tw;
            w.InProc = true;
            Guarded(() =>
            {
                string proc;
                int nameLen = r.U16();
                // Of the procedures a TDS request may name by number, only 10 is known here, as
                // sp_executesql. Any other number becomes proc#N and ends in error 2812, whereas
                // SQL Server runs it.
                if (nameLen == 0xFFFF) { int id = r.U16(); proc = id == 10 ? "sp_executesql" : "proc#" + id; }
                else { r.P -= 2; proc = r.UsVarChar(); }
                r.U16(); // option flags
                var ps = new List<Tuple<string, SqlType, object>>();
                while (r.More && r.B[r.P] != 0x80 && r.B[r.P] != 0xFF)
                {
                    string name = r.BVarChar(); r.U8();
                    SqlType t; object v = r.Value(out t);
                    ps.Add(Tuple.Create(name, t, v));
                }
                if (Trace) Console.Error.WriteLine("[rpc] " + proc + ": " + string.Join(", ", ps.Select(p => p.Item1 + "=" + p.Item3)));
                string pn = proc.ToLowerInvariant();
                if (pn == "sp_executesql")
                {
                    vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                    foreach (var p in ps.Skip(2)) vars[p.Item1] = new Var { Type = p.Item2, Value = p.Item3 };
                    ExecList(Parser.Parse((string)ps[0].Item3));
                }
                else
                {
                    vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                    CallProc(pn, ps.Select(p => Tuple.Create(p.Item1, p.Item3)).ToList());
                }
            });
            w.ReturnStatus(w.HadError ? -6 : 0);
            w.Done(w.HadError ? 0x0002 : 0, 0, 0, 0xFE);
        }

        public void RunTransactionRequest(byte[] m, int p, TokenWriter tw)
        {
            w = tw;
            int type = BitConverter.ToUInt16(m, p);
            Guarded(() =>
            {
                switch (type)
                {
                    case 5: BeginTran(); break;
                    case 7: CommitTran(); break;
                    case 8: RollbackTran(); break;
                    default: throw new SqlError(50000, "Unsupported transaction request " + type);
                }
            });
            w.Done(w.HadError ? 0x0002 : 0, 0, 0);
        }

        // ---------------- transactions ----------------

        void BeginTran()
        {
            if (tranCount++ == 0)
            {
                tranId = System.Threading.Interlocked.Increment(ref nextTran);
                foreach (var c in conns.Values) Run(c, "BEGIN");
                w.EnvTran(8, tranId);
            }
        }

        void CommitTran()
        {
            if (tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--tranCount == 0)
            {
                foreach (var c in conns.Values) Run(c, "COMMIT");
                w.EnvTran(9, tranId);
            }
        }

        void RollbackTran()
        {
            if (tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            RollbackAll();
            w?.EnvTran(10, tranId);
        }

        void RollbackAll()
        {
            tranCount = 0;
            foreach (var c in conns.Values) { try { Run(c, "ROLLBACK"); } catch (SqliteException) { } }
        }

        // ---------------- statements ----------------

        void ExecList(List<Stmt> list) { foreach (var s in list) Exec(s); }

        void Exec(Stmt s)
        {
            if (s is BlockStmt b) { ExecList(b.Body); return; }
            if (s is IfStmt i)
            {
                if (Condition(i.Cond)) Exec(i.Then);
                else if (i.Else != null) Exec(i.Else);
                return;
            }
            if (s is TryStmt tr)
            {
                var saved = w; var inner = new TokenWriter { InProc = w.InProc };
                w = inner;
                try { Exec(tr.Try); }
                catch (SqlError e) { lastError = e; }
                catch (SqliteException e) { lastError = new SqlError(SqliteNumber(e), SqliteMessage(e)); }
                finally { w = saved; }
                if (lastError == null || inner.HadError == false && lastError == null) { w.Raw(inner.ToArray()); return; }
                if (tr.Catch != null) Exec(tr.Catch);
                return;
            }
            Simple(((SimpleStmt)s).T);
        }

        void Simple(List<Tok> t)
        {
            string head = t[0].Up ?? "";
            switch (head)
            {
                case "SELECT": Select(t); return;
                case "INSERT": case "UPDATE": case "DELETE": Dml(t, head); return;
                case "DECLARE": Declare(t); return;
                case "SET": Set(t); return;
                case "EXEC": ExecStatement(t); return;
                case "USE":
                    {
                        string e = UseDatabase(t[1].Text, w);
                        if (e != null) throw new SqlError(911, e);
                        return;
                    }
                case "THROW":
                    {
                        var args = Translator.SplitTop(t, 1, t.Count);
                        // Only the three-argument form is read. SQL Server also accepts THROW with
                        // no arguments inside CATCH to raise the caught error again, which this
                        // code does not handle.
                        throw new SqlError((int)Values.ToLong(Eval(args[0])), Values.ToText(Eval(args[1])), (int)Values.ToLong(Eval(args[2])), 16);
                    }
                // GRANT is accepted and ignored, so no permission is recorded or changed, whereas
                // SQL Server stores the grant.
                case "GRANT": return;
                case "CREATE": Create(t); return;
                case "ALTER": Alter(t); return;
                case "DROP": Drop(t); return;
                case "BACKUP": Backup(t); return;
                case "RESTORE": Restore(t); return;
            }
            throw new SqlError(102, "Incorrect syntax near '" + t[0].Text + "'.");
        }

        // ---------------- evaluation ----------------

        Translator NewTranslator(SqliteConnection c)
        {
            var tr = new Translator();
            tr.Global = g =>
            {
                switch (g)
                {
                    // @@ROWCOUNT is the only global known here. Every other @@ name, such as
                    // @@TRANCOUNT or @@VERSION, gives null, while SQL Server returns a value.
                    case "@@ROWCOUNT": return rowCount;
                }
                return null;
            };
            tr.VarIsText = v => { Var x; return vars.TryGetValue(v, out x) && x.Type != null && x.Type.IsText; };
            tr.TableColumns = table => TableColumns(c, table);
            tr.ColumnType = (table, col) => AnyColumn(c, col);
            return tr;
        }

        readonly Dictionary<string, List<Tuple<string, SqlType>>> colCache = new Dictionary<string, List<Tuple<string, SqlType>>>(StringComparer.OrdinalIgnoreCase);

        List<Tuple<string, SqlType>> TableColumns(SqliteConnection c, string table)
        {
            var r = new List<Tuple<string, SqlType>>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA table_info(\"" + table.Replace("\"", "\"\"") + "\")";
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read()) r.Add(Tuple.Create(rd.GetString(1), SqlType.Parse(rd.IsDBNull(2) ? "" : rd.GetString(2))));
            }
            return r;
        }

        SqlType AnyColumn(SqliteConnection c, string col)
        {
            string key = c.GetHashCode() + "";
            List<Tuple<string, SqlType>> all;
            if (!colCache.TryGetValue(key, out all))
            {
                all = new List<Tuple<string, SqlType>>();
                foreach (var tname in Query(c, "SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE '\\_\\_%' ESCAPE '\\'"))
                    all.AddRange(TableColumns(c, (string)tname[0]));
                colCache[key] = all;
            }
            return all.FirstOrDefault(x => string.Equals(x.Item1, col, StringComparison.OrdinalIgnoreCase))?.Item2;
        }

        static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";

        SqliteCommand Command(SqliteConnection c, string sql)
        {
            if (Trace) Console.Error.WriteLine("[sqlite] " + sql);
            var cmd = c.CreateCommand();
            cmd.CommandText = sql;
            foreach (var v in vars)
            {
                string n = v.Key.ToLowerInvariant();
                if (sql.IndexOf(n, StringComparison.Ordinal) >= 0)
                    cmd.Parameters.Add(new SqliteParameter(n, v.Value.Value ?? DBNull.Value));
            }
            return cmd;
        }

        static List<object[]> Query(SqliteConnection c, string sql, params object[] kv)
        {
            var r = new List<object[]>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i + 1 < kv.Length; i += 2) cmd.Parameters.Add(new SqliteParameter((string)kv[i], kv[i + 1] ?? DBNull.Value));
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read()) { var row = new object[rd.FieldCount]; for (int i = 0; i < row.Length; i++) row[i] = Norm(rd.IsDBNull(i) ? null : rd.GetValue(i)); r.Add(row); }
            }
            return r;
        }

        static object Norm(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is DateTime d) return Values.FormatDateTime(d);
            if (v is decimal m) return (double)m;
            if (v is bool b) return b ? 1L : 0L;
            if (v is int i) return (long)i;
            if (v is Guid g) return g.ToString().ToUpperInvariant();
            if (v is float f) return (double)f;
            return v;
        }

        object Eval(List<Tok> expr) { SqlType t; return Eval(expr, out t); }

        object Eval(List<Tok> expr, out SqlType type)
        {
            var c = Db;
            var tr = NewTranslator(c);
            var sel = new List<Tok> { new Tok { Kind = K.Word, Text = "SELECT" } };
            sel.AddRange(expr);
            string sql = tr.Translate(sel);
            PrepareSysViews(c, tr.SysViews);
            type = tr.SelectTypes(sel, VarType).FirstOrDefault();
            using (var cmd = Command(c, sql)) return Norm(cmd.ExecuteScalar());
        }

        SqlType VarType(string name) { Var v; return vars.TryGetValue(name, out v) ? v.Type : null; }

        bool Condition(List<Tok> cond)
        {
            var e = new List<Tok> { new Tok { Kind = K.Word, Text = "CASE" }, new Tok { Kind = K.Word, Text = "WHEN" } };
            e.AddRange(cond);
            e.AddRange(Lexer.Tokens("THEN 1 ELSE 0 END"));
            return Values.ToLong(Eval(e)) == 1;
        }

        void Declare(List<Tok> t)
        {
            foreach (var part in Translator.SplitTop(t, 1, t.Count))
            {
                if (part.Count < 2 || part[0].Kind != K.Var) continue;
                int eq = part.FindIndex(x => x.IsOp("="));
                var typeToks = part.GetRange(1, (eq < 0 ? part.Count : eq) - 1).Where(x => !x.Is("AS")).ToList();
                var type = SqlType.Parse(string.Join("", typeToks.Select(x => x.Text))) ?? new SqlType();
                var v = new Var { Type = type };
                vars[part[0].Text] = v;
                if (eq > 0) v.Value = Values.Convert(Eval(part.GetRange(eq + 1, part.Count - eq - 1)), type);
            }
        }

        void Set(List<Tok> t)
        {
            // Only SET @variable = expression has an effect. Session options such as SET NOCOUNT
            // ON or SET XACT_ABORT ON fall through and are silently ignored, whereas SQL Server
            // applies them.
            if (t.Count > 1 && t[1].Kind == K.Var)
            {
                Var v;
                if (!vars.TryGetValue(t[1].Text, out v)) throw new SqlError(137, "Must declare the scalar variable \"" + t[1].Text + "\".");
                var expr = t.GetRange(3, t.Count - 3);
                v.Value = Values.Convert(Eval(expr), v.Type);
                rowCount = 1;
                return;
            }
        }

        // ---------------- queries ----------------

        void PrepareSysViews(SqliteConnection c, IEnumerable<string> views)
        {
            foreach (var v in views.ToList()) SysViews.Build(c, v);
        }

        void Select(List<Tok> t)
        {
            var c = Db;
            var tr = NewTranslator(c);
            string sql = tr.Translate(t);
            PrepareSysViews(c, tr.SysViews);
            var declared = tr.SelectTypes(t, VarType);
            var rows = new List<object[]>();
            var names = new List<string>();
            var decl = new List<string>();
            using (var cmd = Command(c, sql))
            using (var rd = cmd.ExecuteReader())
            {
                for (int i = 0; i < rd.FieldCount; i++) { names.Add(rd.GetName(i)); decl.Add(SafeDeclType(rd, i)); }
                while (rd.Read())
                {
                    var row = new object[rd.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = ReadValue(rd, i);
                    rows.Add(row);
                }
            }
            var types = new List<SqlType>();
            for (int i = 0; i < names.Count; i++)
            {
                SqlType ty = i < declared.Count ? declared[i] : null;
                if (ty == null) ty = SqlType.Parse(decl[i]);
                if (ty == null) { var first = rows.Select(r => r[i]).FirstOrDefault(x => x != null); ty = first == null ? SqlType.Parse("int") : Values.TypeOfValue(first); }
                if (ty.IsText && !ty.IsMax)
                {
                    // Widen when a value is longer than the inferred length (literals, concatenations).
                    int longest = rows.Select(r => r[i] == null ? 0 : Values.ToText(r[i]).Length).DefaultIfEmpty(0).Max();
                    if (longest > ty.Length) ty = SqlType.Parse(longest > 4000 ? "nvarchar(max)" : "nvarchar(4000)");
                }
                types.Add(ty);
            }
            var tnames = tr.SelectNames(t);
            if (tnames.Count == names.Count)
                for (int i = 0; i < names.Count; i++) names[i] = tnames[i];
            SendRows(names, types, rows);
            rowCount = rows.Count;
        }

        static string SafeDeclType(SqliteDataReader rd, int i)
        {
            try { return rd.GetDataTypeName(i); } catch { return null; }
        }

        static object ReadValue(SqliteDataReader rd, int i)
        {
            if (rd.IsDBNull(i)) return null;
            try { return Norm(rd.GetValue(i)); }
            catch (FormatException) { return rd.GetString(i); }
        }

        public void SendRows(IList<string> names, IList<SqlType> types, List<object[]> rows)
        {
            // Rows are written aside first: a value that does not convert fails the statement, not the stream.
            var tmp = new TokenWriter();
            tmp.ColMetadata(types, names);
            try { foreach (var r in rows) tmp.Row(types, r); }
            catch (Exception e) when (!(e is SqlError)) { throw new SqlError(245, "Conversion failed: " + e.Message); }
            w.Raw(tmp.ToArray());
            w.Done(0x0010 | 0x0001, 0xC1, rows.Count);
        }

        void Dml(List<Tok> t, string head)
        {
            var c = Db;
            var tr = NewTranslator(c);
            string sql = tr.Translate(StoreForms(c, t, head));
            PrepareSysViews(c, tr.SysViews);
            int n;
            using (var cmd = Command(c, sql)) n = cmd.ExecuteNonQuery();
            rowCount = n;
            int cmdCode = head == "INSERT" ? 0xC3 : head == "DELETE" ? 0xC4 : 0xC5;
            w.Done(0x0010 | 0x0001, cmdCode, n);
        }

        /// <summary>Wraps values written to date, decimal and bit columns so they are stored in one form.</summary>
        List<Tok> StoreForms(SqliteConnection c, List<Tok> t, string head)
        {
            if (head != "INSERT") return t;
            int ti = 1;
            if (ti < t.Count && t[ti].Is("INTO")) ti++;
            int nameEnd = ti;
            while (nameEnd + 2 < t.Count && t[nameEnd + 1].IsOp(".")) nameEnd += 2;
            if (nameEnd + 1 >= t.Count || !t[nameEnd + 1].IsOp("(")) return t;
            var colsTypes = TableColumns(c, t[nameEnd].Text);
            int open = nameEnd + 1, d = 0, close = open;
            for (int i = open; i < t.Count; i++) { if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) { d--; if (d == 0) { close = i; break; } } }
            var cols = Translator.SplitTop(t, open + 1, close).Select(x => x.Count > 0 ? x[x.Count - 1].Text : "").ToList();
            if (close + 1 >= t.Count || !t[close + 1].Is("VALUES")) return t;
            var r = t.Take(close + 2).ToList();
            int p = close + 2;
            while (p < t.Count && t[p].IsOp("("))
            {
                int e = p; d = 0;
                for (int i = p; i < t.Count; i++) { if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) { d--; if (d == 0) { e = i; break; } } }
                var vals = Translator.SplitTop(t, p + 1, e);
                r.Add(t[p]);
                for (int i = 0; i < vals.Count; i++)
                {
                    if (i > 0) r.Add(new Tok { Kind = K.Op, Text = "," });
                    var ct = i < cols.Count ? colsTypes.FirstOrDefault(x => string.Equals(x.Item1, cols[i], StringComparison.OrdinalIgnoreCase))?.Item2 : null;
                    if (ct != null && (ct.IsDate || ct.Kind == "time" || ct.Kind == "decimal" || ct.Kind == "bit"))
                        r.AddRange(Lexer.Tokens("CAST(").Concat(vals[i]).Concat(Lexer.Tokens(" AS " + ct.SqliteDecl() + ")")));
                    else r.AddRange(vals[i]);
                }
                r.Add(t[e]);
                p = e + 1;
                if (p < t.Count && t[p].IsOp(",")) { r.Add(t[p]); p++; }
            }
            r.AddRange(t.Skip(p));
            return r;
        }

        // ---------------- EXEC ----------------

        void ExecStatement(List<Tok> t)
        {
            int p = 1;
            if (t.Count > 1 && t[1].IsOp("("))
            {
                int close = t.FindLastIndex(x => x.IsOp(")"));
                string sql = Values.ToText(Eval(t.GetRange(2, close - 2)));
                Dynamic(sql, null);
                return;
            }
            string name = t[p].Text;
            while (p + 2 < t.Count && t[p + 1].IsOp(".")) { p += 2; name = t[p].Text; }
            var args = new List<Tuple<string, object>>();
            if (p + 1 < t.Count)
                foreach (var x in Translator.SplitTop(t, p + 1, t.Count))
                {
                    if (x.Count >= 3 && x[0].Kind == K.Var && x[1].IsOp("=")) args.Add(Tuple.Create(x[0].Text, Eval(x.Skip(2).ToList())));
                    else args.Add(Tuple.Create((string)null, Eval(x)));
                }
            CallProc(name.ToLowerInvariant(), args);
        }

        /// <summary>EXEC (string) and sp_executesql: their own variables; USE lasts only inside.</summary>
        void Dynamic(string sql, Dictionary<string, Var> scope)
        {
            var savedVars = vars; string savedDb = Database;
            vars = scope ?? new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            try { ExecList(Parser.Parse(sql)); }
            finally
            {
                vars = savedVars;
                if (!string.Equals(Database, savedDb, StringComparison.Ordinal)) { w.EnvString(1, savedDb, Database); Database = savedDb; }
            }
        }

        void CallProc(string name, List<Tuple<string, object>> args)
        {
            object Arg(int i, string pname) => (args.FirstOrDefault(a => string.Equals(a.Item1, pname, StringComparison.OrdinalIgnoreCase)) ?? (i < args.Count && args[i].Item1 == null ? args[i] : null))?.Item2;
            // Only these procedures exist here. Any other name, including system procedures such
            // as sp_addrolemember, raises error 2812, whereas SQL Server runs them.
            switch (name)
            {
                case "sp_executesql":
                    {
                        string sql = Values.ToText(Arg(0, "@stmt"));
                        var scope = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                        string decl = args.Count > 1 ? Values.ToText(Arg(1, "@params")) ?? "" : "";
                        foreach (var part in Translator.SplitTop(Lexer.Tokens(decl), 0, Lexer.Tokens(decl).Count))
                            if (part.Count > 1 && part[0].Kind == K.Var)
                                scope[part[0].Text] = new Var { Type = SqlType.Parse(string.Join("", part.Skip(1).Select(x => x.Text))) ?? new SqlType() };
                        foreach (var a in args.Skip(2))
                            if (a.Item1 != null && scope.ContainsKey(a.Item1)) scope[a.Item1].Value = Values.Convert(a.Item2, scope[a.Item1].Type);
                        Dynamic(sql, scope);
                        return;
                    }
                case "sp_addextendedproperty":
                case "sp_updateextendedproperty":
                    {
                        string pn = Values.ToText(Arg(0, "@name")); object val = Arg(1, "@value");
                        // A property is kept by its name alone for the whole database. The level
                        // type and name arguments are never read, so one name cannot be set on two
                        // objects, unlike SQL Server, which keys a property by the object it
                        // describes.
                        bool exists = Query(Db, "SELECT 1 FROM __ext_props WHERE name = @n", "@n", pn).Count > 0;
                        if (name == "sp_addextendedproperty" && exists) throw new SqlError(15233, "Property cannot be added. Property '" + pn + "' already exists for 'object specified'.");
                        if (name == "sp_updateextendedproperty" && !exists) throw new SqlError(15217, "Property cannot be updated or deleted. Property '" + pn + "' does not exist for 'object specified'.");
                        Query(Db, "INSERT OR REPLACE INTO __ext_props(name, value) VALUES (@n, @v)", "@n", pn, "@v", val == null ? null : Values.ToText(val));
                        return;
                    }
                case "sp_droprolemember": Query(Db, "DELETE FROM __role_members WHERE role = @r AND member = @m", "@r", Values.ToText(Arg(0, "@rolename")), "@m", Values.ToText(Arg(1, "@membername"))); return;
            }
            throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
        }

        void AddRoleMember(string role, string member)
        {
            var c = Db;
            if (Query(c, "SELECT 1 FROM __principals WHERE name = @r AND type = 'R'", "@r", role).Count == 0) throw new SqlError(15151, "Cannot alter the role '" + role + "', because it does not exist or you do not have permission.");
            if (Query(c, "SELECT 1 FROM __principals WHERE name = @m", "@m", member).Count == 0) throw new SqlError(15151, "Cannot add the principal '" + member + "', because it does not exist or you do not have permission.");
            Query(c, "INSERT OR IGNORE INTO __role_members(role, member) VALUES (@r, @m)", "@r", role, "@m", member);
        }

        void RequireSysadmin()
        {
            if (!Sysadmin) throw new SqlError(15247, "User does not have permission to perform this action.");
        }

        // ---------------- DDL ----------------

        static string Ident(List<Tok> t, ref int p)
        {
            string name = t[p].Text;
            while (p + 2 < t.Count && t[p + 1].IsOp(".")) { p += 2; name = t[p].Text; }
            p++;
            return name;
        }

        static string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";

        string OptValue(List<Tok> t, string key)
        {
            for (int i = 0; i + 2 < t.Count; i++)
                if (t[i].Is(key) && t[i + 1].IsOp("="))
                {
                    int e = i + 2;
                    while (e < t.Count && !t[e].IsOp(",")) e++;
                    if (e - (i + 2) == 1 && t[i + 2].IsName) return t[i + 2].Text;
                    return Values.ToText(Eval(t.GetRange(i + 2, e - i - 2)));
                }
            return null;
        }

        void Create(List<Tok> t)
        {
            int p = 1;
            string kind = t[p++].Up;
            switch (kind)
            {
                case "TABLE": CreateTable(t, p); return;
                case "DATABASE":
                    {
                        RequireSysadmin();
                        string name = t[p].Text;
                        if (Server.FindDb(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                        // The ON, LOG ON and COLLATE clauses are not read. Files always go to
                        // DataPath as name.mdf and name_log.ldf, whereas SQL Server uses the file
                        // specifications given.
                        var db = new DbInfo
                        {
                            Name = name, File = Server.DataPath + name + ".mdf", LogFile = Server.DataPath + name + "_log.ldf",
                            LogicalData = name, LogicalLog = name + "_log"
                        };
                        if (File.Exists(Server.MapPath(db.File))) throw new SqlError(5170, "Cannot create file '" + db.File + "' because it already exists. Change the file path or the file name, and retry the operation.");
                        Server.AddDb(db);
                        WriteLogFile(db);
                        Conn(name);
                        return;
                    }
                case "LOGIN":
                    {
                        RequireSysadmin();
                        string name = t[p++].Text;
                        // Only PASSWORD is read. Options such as DEFAULT_DATABASE or CHECK_POLICY
                        // are ignored, and the stored default database is always master.
                        string pw = OptValue(t, "PASSWORD");
                        if (pw == null) throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
                        Server.CreateLogin(name, pw);
                        return;
                    }
                case "USER":
                    {
                        string name = t[p++].Text;
                        string login = null;
                        // Without FOR LOGIN the user is saved with no login, while SQL Server maps
                        // such a user to the login of the same name.
                        if (p + 2 < t.Count && t[p].Is("FOR") && t[p + 1].Is("LOGIN")) login = t[p + 2].Text;
                        if (login != null && !Server.LoginExists(login) && !string.Equals(login, "sa", StringComparison.OrdinalIgnoreCase))
                            throw new SqlError(15007, "'" + login + "' is not a valid login or you do not have permission.");
                        var c = Db;
                        if (Query(c, "SELECT 1 FROM __principals WHERE name = @n", "@n", name).Count > 0) throw new SqlError(15023, "User, group, or role '" + name + "' already exists in the current database.");
                        if (login != null && Query(c, "SELECT 1 FROM __principals WHERE login = @l", "@l", login).Count > 0) throw new SqlError(15063, "The login already has an account under a different user name.");
                        Query(c, "INSERT INTO __principals(principal_id, name, type, login, create_date) VALUES ((SELECT max(principal_id) + 1 FROM __principals WHERE principal_id < 16384), @n, 'S', @l, @d)",
                            "@n", name, "@l", login, "@d", Values.FormatDateTime(DateTime.Now));
                        return;
                    }
            }
            throw new SqlError(102, "Incorrect syntax near '" + kind + "'.");
        }

        static void WriteLogFile(DbInfo db)
        {
            string lp = Server.MapPath(db.LogFile);
            Directory.CreateDirectory(Path.GetDirectoryName(lp));
            File.WriteAllText(lp, "SQL Server stand-in: the log of " + db.Name + " lives in its SQLite file.\n");
        }

        void CreateTable(List<Tok> t, int p)
        {
            string table = Ident(t, ref p);
            int open = p, close = p, d = 0;
            for (int i = open; i < t.Count; i++) { if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) { d--; if (d == 0) { close = i; break; } } }
            var items = Translator.SplitTop(t, open + 1, close);
            var outCols = new List<string>();
            foreach (var item in items)
            {
                if (item.Count == 0) continue;
                var it = item;
                // column
                string col = it[0].Text;
                int q = 1;
                var typeSb = new StringBuilder(it[q++].Text);
                if (q < it.Count && it[q].IsOp("(")) { while (!it[q].IsOp(")")) typeSb.Append(it[q++].Text); typeSb.Append(")"); q++; }
                var type = SqlType.Parse(typeSb.ToString()) ?? SqlType.Parse("nvarchar(max)");
                bool ident = false, notNull = false;
                // This loop picks out only IDENTITY and NOT NULL. Every other clause after the
                // type, such as PRIMARY KEY, UNIQUE, DEFAULT or CHECK, is passed over and not
                // enforced, whereas SQL Server keeps them.
                while (q < it.Count)
                {
                    var k = it[q];
                    if (k.Is("IDENTITY")) { ident = true; q++; if (q < it.Count && it[q].IsOp("(")) { while (!it[q].IsOp(")")) q++; q++; } continue; }
                    if (k.Is("NOT") && q + 1 < it.Count && it[q + 1].Is("NULL")) { notNull = true; q += 2; continue; }
                    q++;
                }
                // The IDENTITY seed and increment are skipped. The column becomes SQLite's INTEGER
                // PRIMARY KEY AUTOINCREMENT, so it is also the table's key, which SQL Server does
                // not imply.
                if (ident) { outCols.Add(Q(col) + " INTEGER PRIMARY KEY AUTOINCREMENT"); continue; }
                outCols.Add(Q(col) + " " + type.SqliteDecl() + (notNull ? " NOT NULL" : "") +
                    (type.IsText ? " COLLATE NOCASE" : ""));
            }
            Run(Db, "CREATE TABLE " + Q(table) + " (" + string.Join(", ", outCols) + ")");
            colCache.Clear();
        }

        void Alter(List<Tok> t)
        {
            string kind = t[1].Up;
            int p = 2;
            switch (kind)
            {
                case "USER":
                    {
                        string name = t[p++].Text;
                        string login = OptValue(t, "LOGIN");
                        var c = Db;
                        if (Query(c, "SELECT 1 FROM __principals WHERE name = @n AND type = 'S'", "@n", name).Count == 0) throw new SqlError(15151, "Cannot alter the user '" + name + "', because it does not exist or you do not have permission.");
                        if (login != null) Query(c, "UPDATE __principals SET login = @l WHERE name = @n", "@l", login, "@n", name);
                        return;
                    }
                case "ROLE":
                    {
                        string role = t[p++].Text;
                        AddRoleMember(role, t[p + 2].Text);
                        return;
                    }
                case "DATABASE":
                    {
                        RequireSysadmin();
                        string name = t[p].Text;
                        p++;
                        if (Server.FindDb(name) == null) throw new SqlError(5011, "User does not have permission to alter database '" + name + "', the database does not exist, or the database is not in a state that allows access checks.");
                        if (p < t.Count && t[p].Is("SET"))
                        {
                            string opt = t[p + 1].Up;
                            // Other sessions in the database are cut off at once, whether or not
                            // WITH ROLLBACK IMMEDIATE is written, while SQL Server without a
                            // termination clause waits for them. Any other SET option, such as
                            // RESTRICTED_USER or OFFLINE, is accepted and ignored.
                            if (opt == "SINGLE_USER")
                            {
                                Server.CloseAll(name, this);
                                lock (Server.Sessions) foreach (var s in Server.Sessions) if (s != this && string.Equals(s.Database, name, StringComparison.OrdinalIgnoreCase)) s.Killed = true;
                                Server.SetDb(name, "user_access", opt);
                            }
                            else if (opt == "MULTI_USER") Server.SetDb(name, "user_access", "MULTI_USER");
                        }
                        return;
                    }
            }
            throw new SqlError(102, "Incorrect syntax near '" + kind + "'.");
        }

        void Drop(List<Tok> t)
        {
            string kind = t[1].Up;
            int p = 2;
            switch (kind)
            {
                case "DATABASE":
                    {
                        RequireSysadmin();
                        foreach (var part in Translator.SplitTop(t, p, t.Count))
                        {
                            string name = part[0].Text;
                            var db = Server.FindDb(name);
                            if (db == null) throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
                            if (string.Equals(Database, db.Name, StringComparison.OrdinalIgnoreCase) || Server.InUse(db.Name, this))
                                throw new SqlError(3702, "Cannot drop database \"" + db.Name + "\" because it is currently in use.");
                            DropConn(db.Name);
                            Server.CloseAll(db.Name, this);
                            Server.RemoveDb(db.Name);
                            foreach (var f in new[] { db.File, db.LogFile }) { string hp = Server.MapPath(f); if (File.Exists(hp)) File.Delete(hp); }
                        }
                        return;
                    }
                case "LOGIN": RequireSysadmin(); Server.DropLogin(t[p].Text); return;
            }
            // DROP TABLE, DROP USER and every other kind not handled above end here with error
            // 102, unlike SQL Server.
            throw new SqlError(102, "Incorrect syntax near '" + kind + "'.");
        }

        // ---------------- BACKUP / RESTORE ----------------

        /// <summary>The expression after DISK = ... up to WITH or a comma.</summary>
        string DiskPath(List<Tok> t)
        {
            int i = t.FindIndex(x => x.Is("DISK"));
            if (i < 0) throw new SqlError(3206, "Only DISK backup devices are supported by the SQL Server stand-in.");
            int e = i + 2;
            while (e < t.Count && !t[e].Is("WITH") && !t[e].IsOp(",")) e++;
            return Values.ToText(Eval(t.GetRange(i + 2, e - i - 2)));
        }

        List<List<Tok>> WithOptions(List<Tok> t)
        {
            int i = t.FindIndex(x => x.Is("WITH"));
            return i < 0 ? new List<List<Tok>>() : Translator.SplitTop(t, i + 1, t.Count);
        }

        void Backup(List<Tok> t)
        {
            if (!t[1].Is("DATABASE")) throw new SqlError(3206, "Only BACKUP DATABASE is supported by the SQL Server stand-in.");
            string name = t[2].Text;
            var db = Server.FindDb(name);
            if (db == null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            if (!Sysadmin)
            {
                string user = DbUser(db.Name);
                bool ok = user != null && Query(Conn(db.Name), "SELECT 1 FROM __role_members WHERE member = @u AND role IN ('db_owner','db_backupoperator')", "@u", user).Count > 0;
                if (!ok) throw new SqlError(262, "BACKUP DATABASE permission denied in database '" + db.Name + "'.");
            }
            if (tranCount > 0) throw new SqlError(3021, "Cannot perform a backup or restore operation within a transaction.");
            string path = DiskPath(t);
            string tmp = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N") + ".db");
            using (var cmd = Conn(db.Name).CreateCommand()) { cmd.CommandText = "VACUUM INTO @f"; cmd.Parameters.Add(new SqliteParameter("@f", tmp)); cmd.ExecuteNonQuery(); }
            byte[] data = File.ReadAllBytes(tmp);
            File.Delete(tmp);
            // WITH options such as INIT, FORMAT or COMPRESSION are not read. Each backup replaces
            // the file and leaves one backup set in it, whereas SQL Server by default appends a
            // new set to the media.
            Server.WriteBackup(Server.MapPath(path), db, data);
            w.Info(4035, 1, 0, "Processed " + (data.Length / 8192 + 1) + " pages for database '" + db.Name + "', file '" + db.LogicalData + "' on file 1.");
            w.Info(3014, 1, 0, "BACKUP DATABASE successfully processed " + (data.Length / 8192 + 1) + " pages.");
        }

        void Restore(List<Tok> t)
        {
            string what = t[1].Up;
            string path = DiskPath(t);
            byte[] data;
            var h = Server.ReadBackup(Server.MapPath(path), out data);
            switch (what)
            {
                case "VERIFYONLY":
                    w.Info(3262, 1, 0, "The backup set on file 1 is valid.");
                    return;
                case "HEADERONLY":
                    {
                        // SQL Server returns many more columns for HEADERONLY. This row has only
                        // the columns listed, and every value not taken from the backup header is
                        // fixed.
                        var names = new[] { "BackupName", "BackupDescription", "BackupType", "ExpirationDate", "Compressed", "Position", "DeviceType", "UserName", "ServerName", "DatabaseName", "DatabaseVersion", "DatabaseCreationDate", "BackupSize", "BackupStartDate", "BackupFinishDate", "SortOrder", "CodePage", "CompatibilityLevel", "SoftwareVendorId", "MachineName", "Collation", "HasBackupChecksums", "RecoveryModel" };
                        var types = new[] { "nvarchar(128)", "nvarchar(255)", "smallint", "datetime", "bit", "smallint", "tinyint", "nvarchar(128)", "nvarchar(128)", "nvarchar(128)", "int", "datetime", "decimal(20,0)", "datetime", "datetime", "smallint", "smallint", "tinyint", "int", "nvarchar(128)", "nvarchar(128)", "bit", "nvarchar(60)" }.Select(SqlType.Parse).ToList();
                        var row = new object[] { null, null, 1L, null, 0L, 1L, 2L, Login, h["ServerName"], h["DatabaseName"], 957L, h["DatabaseCreationDate"], (double)data.Length, h["BackupStartDate"], h["BackupFinishDate"], 52L, 0L, 160L, 4608L, Environment.MachineName, "SQL_Latin1_General_CP1_CI_AS", 1L, "SIMPLE" };
                        SendRows(names, types, new List<object[]> { row });
                        return;
                    }
                case "FILELISTONLY":
                    {
                        // SQL Server returns more columns for FILELISTONLY. Here Size is the
                        // length of the SQLite data, and MaxSize is a fixed number.
                        var names = new[] { "LogicalName", "PhysicalName", "Type", "FileGroupName", "Size", "MaxSize", "FileId", "IsReadOnly", "IsPresent" };
                        var types = new[] { "nvarchar(128)", "nvarchar(260)", "nchar(1)", "nvarchar(128)", "decimal(20,0)", "decimal(20,0)", "bigint", "bit", "bit" }.Select(SqlType.Parse).ToList();
                        var rows = new List<object[]> {
                            new object[] { h["LogicalData"], h["PhysicalData"], "D", "PRIMARY", (double)data.Length, 35184372080640.0, 1L, 0L, 1L },
                            new object[] { h["LogicalLog"], h["PhysicalLog"], "L", null, 0.0, 2199023255552.0, 2L, 0L, 1L } };
                        SendRows(names, types, rows);
                        return;
                    }
                case "DATABASE":
                    {
                        RequireSysadmin();
                        if (tranCount > 0) throw new SqlError(3021, "Cannot perform a backup or restore operation within a transaction.");
                        string name = t[2].Text;
                        var opts = WithOptions(t);
                        // Only REPLACE and MOVE are read. NORECOVERY, STANDBY and STATS are
                        // ignored, and the database is always left ONLINE, whereas SQL Server
                        // leaves it RESTORING after NORECOVERY.
                        bool replace = opts.Any(o => o.Count > 0 && o[0].Is("REPLACE"));
                        string dataFile = null, logFile = null;
                        foreach (var o in opts.Where(o => o.Count > 0 && o[0].Is("MOVE")))
                        {
                            int to = o.FindIndex(x => x.Is("TO"));
                            string logical = Values.ToText(Eval(o.GetRange(1, to - 1))), target = Values.ToText(Eval(o.Skip(to + 1).ToList()));
                            if (string.Equals(logical, h["LogicalData"], StringComparison.OrdinalIgnoreCase)) dataFile = target;
                            else if (string.Equals(logical, h["LogicalLog"], StringComparison.OrdinalIgnoreCase)) logFile = target;
                            else throw new SqlError(3234, "Logical file '" + logical + "' is not part of database '" + h["DatabaseName"] + "'. Use RESTORE FILELISTONLY to list the logical file names.");
                        }
                        var existing = Server.FindDb(name);
                        if (existing != null)
                        {
                            if (!replace && !string.Equals(h["DatabaseName"], existing.Name, StringComparison.OrdinalIgnoreCase))
                                throw new SqlError(3154, "The backup set holds a backup of a database other than the existing '" + existing.Name + "' database.");
                            if (Server.InUse(existing.Name, this) || string.Equals(Database, existing.Name, StringComparison.OrdinalIgnoreCase))
                                throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.");
                        }
                        var db = existing ?? new DbInfo { Name = name };
                        db.File = dataFile ?? (existing != null ? existing.File : Server.DataPath + name + ".mdf");
                        db.LogFile = logFile ?? (existing != null ? existing.LogFile : Server.DataPath + name + "_log.ldf");
                        db.LogicalData = h["LogicalData"]; db.LogicalLog = h["LogicalLog"];
                        string host = Server.MapPath(db.File);
                        var other = Server.Databases().FirstOrDefault(x => !string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase) && Server.MapPath(x.File) == host);
                        if (other != null) throw new SqlError(1834, "The file '" + db.File + "' cannot be overwritten.  It is being used by database '" + other.Name + "'.");
                        if (existing == null && File.Exists(host) && !replace)
                            throw new SqlError(3142, "File \"" + h["LogicalData"] + "\" cannot be restored over the existing \"" + db.File + "\". Reissue the RESTORE statement using WITH REPLACE to overwrite pre-existing files, or WITH MOVE to identify an alternate location.");
                        DropConn(name);
                        Server.CloseAll(name, this);
                        Directory.CreateDirectory(Path.GetDirectoryName(host));
                        string tmp = host + ".restoring";
                        File.WriteAllBytes(tmp, data);
                        if (File.Exists(host)) File.Delete(host);
                        foreach (var suffix in new[] { "-journal", "-wal", "-shm" }) if (File.Exists(host + suffix)) File.Delete(host + suffix);
                        File.Move(tmp, host);
                        if (existing == null) Server.AddDb(db);
                        Server.SetDb(name, "file", db.File); Server.SetDb(name, "log_file", db.LogFile);
                        Server.SetDb(name, "logical_data", db.LogicalData); Server.SetDb(name, "logical_log", db.LogicalLog);
                        Server.SetDb(name, "state_desc", "ONLINE"); Server.SetDb(name, "user_access", "MULTI_USER");
                        WriteLogFile(db);
                        w.Info(3014, 1, 0, "RESTORE DATABASE successfully processed " + (data.Length / 8192 + 1) + " pages.");
                        return;
                    }
            }
            throw new SqlError(102, "Incorrect syntax near '" + what + "'.");
        }

        // ---------------- server functions ----------------

        public object ServerFunction(string fn, object[] a)
        {
            string A(int i) => i < a.Length && a[i] != null ? Values.ToText(a[i]) : null;
            switch (fn)
            {
                case "DB_ID": { var d = a.Length == 0 ? Server.FindDb(Database) : Server.FindDb(A(0)); return d == null ? null : (object)d.Id; }
                case "DB_NAME": { var d = a.Length == 0 ? Server.FindDb(Database) : Server.FindDb(Values.ToLong(a[0])); return d?.Name; }
                case "HAS_DBACCESS":
                    {
                        var d = Server.FindDb(A(0));
                        if (d == null) return null;
                        return DbUser(d.Name) != null ? 1L : 0L;
                    }
                case "IS_SRVROLEMEMBER":
                    // The role argument is not read. The answer says whether the login is
                    // sysadmin, whatever role is asked about, while SQL Server checks the role
                    // named.
                    return Server.IsSysadmin(Login) ? 1L : 0L;
                case "SERVERPROPERTY":
                    switch ((A(0) ?? "").ToLowerInvariant())
                    {
                        case "instancedefaultdatapath": return Server.DataPath;
                        case "instancedefaultlogpath": return Server.DataPath;
                        case "instancedefaultbackuppath": return Server.BackupPath;
                        case "isintegratedsecurityonly": return 0L;
                        // Properties other than these four give null, while SQL Server answers
                        // many more, such as ProductVersion or Edition.
                        default: return null;
                    }
                case "SUSER_SID": return Server.LoginSid(A(0) ?? Login);
                case "USER_ID":
                    return Query(Db, "SELECT principal_id FROM __principals WHERE name = @n", "@n", A(0) ?? DbUser(Database)).Select(r => r[0]).FirstOrDefault();
                case "IS_ROLEMEMBER":
                    {
                        string role = A(0), member = A(1) ?? DbUser(Database);
                        var c = Db;
                        if (Query(c, "SELECT 1 FROM __principals WHERE name = @r AND type = 'R'", "@r", role).Count == 0) return null;
                        if (string.Equals(member, "dbo", StringComparison.OrdinalIgnoreCase)) return 1L;
                        if (Query(c, "SELECT 1 FROM __principals WHERE name = @m", "@m", member).Count == 0) return null;
                        return Query(c, "SELECT 1 FROM __role_members WHERE role = @r AND member = @m", "@r", role, "@m", member).Count > 0 ? 1L : 0L;
                    }
            }
            return null;
        }

        // ---------------- system views ----------------
        internal static class SysViews
        {
            public static void Build(SqliteConnection c, string view)
            {
                string tn = Q("sys_" + view);
                Action<string> create = cols => Run(c, "DROP TABLE IF EXISTS temp." + tn + "; CREATE TEMP TABLE " + tn + " (" + cols + ")");
                Action<object[]> insert = row =>
                {
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "INSERT INTO temp." + tn + " VALUES (" + string.Join(",", row.Select((x, i) => "@p" + i)) + ")";
                        for (int i = 0; i < row.Length; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, row[i] ?? DBNull.Value));
                        cmd.ExecuteNonQuery();
                    }
                };
                switch (view)
                {
                    case "databases":
                        create("name nvarchar(128) COLLATE NOCASE, database_id int, source_database_id int, owner_sid varbinary(85), create_date datetime, compatibility_level tinyint, collation_name nvarchar(128), user_access tinyint, user_access_desc nvarchar(60), is_read_only bit, state tinyint, state_desc nvarchar(60), recovery_model_desc nvarchar(60), is_encrypted bit");
                        // Every database gets the same fixed owner_sid, compatibility level,
                        // collation and SIMPLE recovery model, where SQL Server reports each
                        // database's own values.
                        foreach (var d in Server.Databases())
                            insert(new object[] { d.Name, d.Id, null, new byte[] { 1 }, d.CreateDate, 160, "SQL_Latin1_General_CP1_CI_AS", d.UserAccess == "SINGLE_USER" ? 1 : 0, d.UserAccess, 0, 0, d.State, "SIMPLE", 0 });
                        return;
                    case "master_files":
                        create("database_id int, file_id int, type tinyint, type_desc nvarchar(60), name nvarchar(128) COLLATE NOCASE, physical_name nvarchar(260) COLLATE NOCASE, state_desc nvarchar(60), size int");
                        foreach (var d in Server.Databases())
                        {
                            insert(new object[] { d.Id, 1, 0, "ROWS", d.LogicalData, d.File, "ONLINE", 1024 });
                            insert(new object[] { d.Id, 2, 1, "LOG", d.LogicalLog, d.LogFile, "ONLINE", 128 });
                        }
                        return;
                    case "sql_logins":
                        create("name nvarchar(128) COLLATE NOCASE, principal_id int, sid varbinary(85), type nchar(1), type_desc nvarchar(60), is_disabled bit, create_date datetime, modify_date datetime, default_database_name nvarchar(128), loginname nvarchar(128) COLLATE NOCASE");
                        foreach (var l in Server.Logins())
                            insert(new object[] { l[0], l[0].ToString() == "sa" ? 1 : 255 + Values.ToLong(l[6]), l[1], "S", "SQL_LOGIN", l[2], l[3], l[3], l[4] ?? "master", l[0] });
                        return;
                    case "database_principals":
                        create("name nvarchar(128) COLLATE NOCASE, principal_id int, type nchar(1), type_desc nvarchar(60), default_schema_name nvarchar(128), create_date datetime, modify_date datetime, owning_principal_id int, sid varbinary(85), is_fixed_role bit, authentication_type_desc nvarchar(60)");
                        foreach (var p in Query(c, "SELECT name, principal_id, type, login, create_date FROM main.__principals ORDER BY principal_id"))
                        {
                            bool role = (string)p[2] == "R";
                            insert(new object[] { p[0], p[1], p[2], role ? "DATABASE_ROLE" : "SQL_USER", role ? null : "dbo", p[4], p[4], role ? (object)1 : null, p[3] == null ? null : Server.LoginSid((string)p[3]), role && Values.ToLong(p[1]) >= 16384 ? 1 : 0, role ? "NONE" : p[3] == null ? "NONE" : "INSTANCE" });
                        }
                        return;
                    case "database_role_members":
                        create("role_principal_id int, member_principal_id int");
                        Run(c, "INSERT INTO temp." + tn + " SELECT r.principal_id, m.principal_id FROM main.__role_members x JOIN main.__principals r ON r.name = x.role JOIN main.__principals m ON m.name = x.member");
                        return;
                    case "extended_properties":
                        create("class tinyint, class_desc nvarchar(60), major_id int, minor_id int, name nvarchar(128) COLLATE NOCASE, value sql_variant");
                        Run(c, "INSERT INTO temp." + tn + " SELECT 0, 'DATABASE', 0, 0, name, value FROM main.__ext_props");
                        return;
                    case "tables":
                        create("name nvarchar(128) COLLATE NOCASE, object_id int, schema_id int, type nchar(2), type_desc nvarchar(60), is_ms_shipped bit, create_date datetime");
                        // create_date is always NULL here, while SQL Server fills it in for each
                        // table.
                        Run(c, "INSERT INTO temp." + tn + " SELECT name, rowid + 1000, 1, 'U', 'USER_TABLE', 0, NULL FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\'");
                        return;
                }
                // Only these six system views exist here. Others that SQL Server has, such as
                // sys.columns or sys.objects, raise error 208.
                throw new SqlError(208, "Invalid object name 'sys." + view + "'.");
            }
        }
    }
}
