// Stands in for SQL Server's instance: the start (data folder, sa password, port, template backup),
// the server catalog (logins, databases, their files) kept in master, the Windows login of the account
// that installed it, Windows paths mapped under the data folder, and the backup file format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class DbInfo
    {
        public long Id; public string Name, File, LogFile, LogicalData, LogicalLog, CreateDate, State = "ONLINE", UserAccess = "MULTI_USER";
    }

    public static class Server
    {
        public static string DataDir, SaPassword;
        public const string DataPath = @"C:\Program Files\Microsoft SQL Server\MSSQL16.SQLEXPRESS\MSSQL\DATA\";
        public const string BackupPath = @"C:\Program Files\Microsoft SQL Server\MSSQL16.SQLEXPRESS\MSSQL\Backup\";
        static SqliteConnection master;
        static readonly object gate = new object();
        public static readonly List<Session> Sessions = new List<Session>();

        public static int Main(string[] args)
        {
            int port = 1433;
            string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".sqlstandin");
            string sa = "StandIn.123", template = null;
            bool browser = false;
            var copies = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i], v = i + 1 < args.Length ? args[i + 1] : null;
                switch (a)
                {
                    case "--port": port = int.Parse(v); i++; break;
                    case "--data": data = v; i++; break;
                    case "--sa-password": sa = v; i++; break;
                    case "--template": template = v; i++; break;
                    case "--template-copy": copies.Add(v); i++; break;
                    case "--browser": browser = true; break;
                    default:
                        Console.Error.WriteLine("usage: SqlServerStandIn.exe [--port 1433] [--data DIR] [--sa-password PW] [--template DBModel.sql] [--template-copy FILE.bak] [--browser]");
                        return 2;
                }
            }
            Init(data, sa);
            if (template != null)
            {
                if (File.Exists(template)) BuildTemplate(template, copies);
                else Console.Error.WriteLine("Template script not found: " + template);
            }
            if (browser) Browser.Start(port);
            TdsServer.Listen(port);
            return 0;
        }

        public static void Init(string dataDir, string saPassword)
        {
            Functions.Register();
            DataDir = Path.GetFullPath(dataDir);
            SaPassword = saPassword;
            string mf = MapPath(DataPath + "master.mdf");
            Directory.CreateDirectory(Path.GetDirectoryName(mf));
            master = Session.OpenFile(mf);
            Exec(@"CREATE TABLE IF NOT EXISTS __logins(name TEXT PRIMARY KEY COLLATE NOCASE, hash TEXT, sid BLOB, sysadmin INT DEFAULT 0, disabled INT DEFAULT 0, default_db TEXT, create_date TEXT);
CREATE TABLE IF NOT EXISTS __databases(database_id INTEGER PRIMARY KEY, name TEXT UNIQUE COLLATE NOCASE, file TEXT, log_file TEXT, logical_data TEXT, logical_log TEXT, create_date TEXT, state_desc TEXT DEFAULT 'ONLINE', user_access TEXT DEFAULT 'MULTI_USER');");
            int id = 1;
            foreach (var n in new[] { "master", "tempdb", "model", "msdb" })
            {
                if (FindDb(n) == null)
                    Exec("INSERT INTO __databases(database_id,name,file,log_file,logical_data,logical_log,create_date) VALUES (@i,@n,@f,@l,@d,@g,@c)",
                        "@i", id, "@n", n, "@f", DataPath + n + ".mdf", "@l", DataPath + n + "log.ldf", "@d", n == "master" ? "master" : n + "dev", "@g", n + "log", "@c", Values.FormatDateTime(DateTime.Now));
                id++;
            }
            Exec("INSERT OR IGNORE INTO __logins(name, hash, sid, sysadmin, create_date) VALUES ('sa', '', X'01', 1, @c)", "@c", Values.FormatDateTime(DateTime.Now));
        }

        static void Exec(string sql, params object[] kv)
        {
            lock (gate)
                using (var c = Cmd(sql, kv)) c.ExecuteNonQuery();
        }

        static SqliteCommand Cmd(string sql, object[] kv)
        {
            var c = master.CreateCommand();
            c.CommandText = sql;
            for (int i = 0; i + 1 < kv.Length; i += 2) c.Parameters.Add(new SqliteParameter((string)kv[i], kv[i + 1] ?? DBNull.Value));
            return c;
        }

        static List<object[]> Query(string sql, params object[] kv)
        {
            var r = new List<object[]>();
            lock (gate)
                using (var c = Cmd(sql, kv))
                using (var rd = c.ExecuteReader())
                    while (rd.Read()) { var row = new object[rd.FieldCount]; for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i); r.Add(row); }
            return r;
        }

        /// <summary>C:\SQLYedek\x.bak and the like become files under the data folder (DATA/C/SQLYedek/x.bak).</summary>
        public static string MapPath(string win)
        {
            // A path of this machine (the program runs beside the stand-in) is used as it is.
            if (win.StartsWith("/")) return win;
            var parts = win.Replace('\\', '/').Split('/').Where(x => x.Length > 0 && x != ".").Select(x => x.EndsWith(":") ? x.TrimEnd(':') : x);
            return Path.Combine(new[] { DataDir }.Concat(parts).ToArray());
        }

        static string Hash(string login, string pw)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(login.ToLowerInvariant() + "\n" + pw))).Replace("-", "");
        }

        public static string CheckLogin(string user, string pass)
        {
            string fail = "Login failed for user '" + user + "'.";
            // The sa login is checked only against the password given at start. Its __logins row
            // is never read, so sa is never refused as disabled, whereas SQL Server keeps sa's
            // password in its catalog and lets sa be disabled.
            if (string.Equals(user, "sa", StringComparison.OrdinalIgnoreCase)) return pass == SaPassword ? null : fail;
            var r = Query("SELECT hash, disabled FROM __logins WHERE name = @n", "@n", user);
            if (r.Count == 0 || (string)r[0][0] != Hash(user, pass) || Convert.ToInt64(r[0][1]) != 0) return fail;
            return null;
        }

        /// <summary>The Windows account that installed SQL Server on the main computer: this machine's user, sysadmin.</summary>
        public static readonly string WindowsLogin = Environment.MachineName + "\\" + Environment.UserName;

        public static bool IsSysadmin(string login)
        {
            if (string.Equals(login, "sa", StringComparison.OrdinalIgnoreCase) || string.Equals(login, WindowsLogin, StringComparison.OrdinalIgnoreCase)) return true;
            var r = Query("SELECT sysadmin FROM __logins WHERE name = @n", "@n", login);
            return r.Count > 0 && Convert.ToInt64(r[0][0]) != 0;
        }

        public static bool LoginExists(string login) => Query("SELECT 1 FROM __logins WHERE name = @n", "@n", login).Count > 0;

        public static void CreateLogin(string name, string pw)
        {
            if (LoginExists(name)) throw new SqlError(15025, "The server principal '" + name + "' already exists.");
            var sid = Guid.NewGuid().ToByteArray();
            Exec("INSERT INTO __logins(name, hash, sid, default_db, create_date) VALUES (@n, @h, @s, @d, @c)", "@n", name, "@h", Hash(name, pw), "@s", sid, "@d", "master", "@c", Values.FormatDateTime(DateTime.Now));
        }

        /// <summary>
        /// Dropping a login that does not exist does nothing here, while SQL Server raises error
        /// 15151.
        /// </summary>
        public static void DropLogin(string name) => Exec("DELETE FROM __logins WHERE name = @n", "@n", name);

        public static List<object[]> Logins() => Query("SELECT name, sid, disabled, create_date, default_db, sysadmin, rowid FROM __logins ORDER BY rowid");

        public static byte[] LoginSid(string name)
        {
            var r = Query("SELECT sid FROM __logins WHERE name = @n", "@n", name);
            return r.Count > 0 ? r[0][0] as byte[] : null;
        }

        static DbInfo ToDb(object[] r) => new DbInfo
        {
            Id = Convert.ToInt64(r[0]), Name = (string)r[1], File = (string)r[2], LogFile = (string)r[3], LogicalData = (string)r[4], LogicalLog = (string)r[5],
            CreateDate = r[6]?.ToString(), State = (string)r[7], UserAccess = (string)r[8]
        };

        const string DbCols = "database_id, name, file, log_file, logical_data, logical_log, create_date, state_desc, user_access";
        public static List<DbInfo> Databases() => Query("SELECT " + DbCols + " FROM __databases ORDER BY database_id").Select(ToDb).ToList();
        public static DbInfo FindDb(string name) => name == null ? null : Query("SELECT " + DbCols + " FROM __databases WHERE name = @n", "@n", name).Select(ToDb).FirstOrDefault();
        public static DbInfo FindDb(long id) => Query("SELECT " + DbCols + " FROM __databases WHERE database_id = @n", "@n", id).Select(ToDb).FirstOrDefault();

        public static void AddDb(DbInfo d)
        {
            Exec("INSERT INTO __databases(name,file,log_file,logical_data,logical_log,create_date) VALUES (@n,@f,@l,@d,@g,@c)",
                "@n", d.Name, "@f", d.File, "@l", d.LogFile, "@d", d.LogicalData, "@g", d.LogicalLog, "@c", Values.FormatDateTime(DateTime.Now));
        }

        public static void SetDb(string name, string column, string value) => Exec("UPDATE __databases SET " + column + " = @v WHERE name = @n", "@v", value, "@n", name);
        public static void RemoveDb(string name) => Exec("DELETE FROM __databases WHERE name = @n", "@n", name);

        /// <summary>Makes every other session drop its SQLite connection to the database before its next statement.</summary>
        public static void CloseAll(string db, Session except)
        {
            lock (Sessions)
                foreach (var s in Sessions) if (s != except) s.MarkClosed(db);
        }

        public static bool InUse(string db, Session except)
        {
            lock (Sessions) return Sessions.Any(s => s != except && !s.Killed && string.Equals(s.Database, db, StringComparison.OrdinalIgnoreCase));
        }

        // ---- backup files: a text header, a blank line, then the SQLite file ----
        public static void WriteBackup(string path, DbInfo db, byte[] data)
        {
            string now = Values.FormatDateTime(DateTime.Now);
            string sum;
            using (var sha = SHA256.Create()) sum = BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "");
            var h = new StringBuilder();
            h.Append("SQLSTANDIN-BACKUP 1\n");
            h.Append("DatabaseName=" + db.Name + "\n");
            h.Append("LogicalData=" + db.LogicalData + "\nLogicalLog=" + db.LogicalLog + "\n");
            h.Append("PhysicalData=" + db.File + "\nPhysicalLog=" + db.LogFile + "\n");
            h.Append("DatabaseCreationDate=" + (db.CreateDate ?? now) + "\nBackupStartDate=" + now + "\nBackupFinishDate=" + now + "\n");
            h.Append("ServerName=" + Environment.MachineName + "\\SQLEXPRESS\nChecksum=" + sum + "\nSize=" + data.Length + "\n\n");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var f = File.Create(path))
            {
                var hb = Encoding.UTF8.GetBytes(h.ToString());
                f.Write(hb, 0, hb.Length);
                f.Write(data, 0, data.Length);
            }
        }

        public static Dictionary<string, string> ReadBackup(string path, out byte[] data)
        {
            data = null;
            if (!File.Exists(path)) throw new SqlError(3201, "Cannot open backup device '" + path + "'. Operating system error 2(The system cannot find the file specified.).");
            var all = File.ReadAllBytes(path);
            var magic = Encoding.ASCII.GetBytes("SQLSTANDIN-BACKUP 1\n");
            if (all.Length < magic.Length || !all.Take(magic.Length).SequenceEqual(magic))
                throw new SqlError(3241, "The media family on device '" + path + "' is incorrectly formed. SQL Server cannot process this media family.");
            int end = -1;
            for (int i = 0; i + 1 < all.Length; i++) if (all[i] == '\n' && all[i + 1] == '\n') { end = i; break; }
            var h = Encoding.UTF8.GetString(all, 0, end).Split('\n').Skip(1).Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
            data = new byte[all.Length - end - 2];
            Buffer.BlockCopy(all, end + 2, data, 0, data.Length);
            string sum;
            using (var sha = SHA256.Create()) sum = BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "");
            if (!h.ContainsKey("Checksum") || h["Checksum"] != sum || data.Length.ToString() != h["Size"])
                throw new SqlError(3189, "Damage to the backup set was detected.");
            return h;
        }

        /// <summary>Builds the template backup from the schema script: a database named BarkodDb, backed up and dropped.</summary>
        public static void BuildTemplate(string script, List<string> copies)
        {
            var s = new Session("sa");
            var w = new TokenWriter();
            Session.Current = s;
            try
            {
                string name = "BarkodDb_Template_" + DateTime.Now.Ticks;
                s.RunBatch("CREATE DATABASE [" + name + "]", w);
                s.RunBatch("USE [" + name + "]", w);
                foreach (var b in Lexer.SplitGo(File.ReadAllText(script)))
                {
                    var bw = new TokenWriter();
                    s.RunBatch(b, bw);
                    if (bw.HadError) Console.Error.WriteLine("Template script error in batch: " + b.Substring(0, Math.Min(200, b.Length)));
                }
                s.RunBatch("USE master", w);
                SetDb(name, "logical_data", "BarkodDb");
                SetDb(name, "logical_log", "BarkodDb_log");
                string target = @"C:\SQLYedek\FinaxMatik_Sablon.bak";
                s.RunBatch("BACKUP DATABASE [" + name + "] TO DISK = @hedef WITH INIT", w, Tuple.Create("@hedef", (object)target));
                s.RunBatch("DROP DATABASE [" + name + "]", w);
                string made = MapPath(target);
                // The backup names the database as the template's logical name.
                byte[] data; var h = ReadBackup(made, out data);
                var db = new DbInfo { Name = "BarkodDb", LogicalData = "BarkodDb", LogicalLog = "BarkodDb_log", File = DataPath + "BarkodDb.mdf", LogFile = DataPath + "BarkodDb_log.ldf", CreateDate = h["DatabaseCreationDate"] };
                WriteBackup(made, db, data);
                Console.WriteLine("Template backup: " + made);
                foreach (var c in copies)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(c)));
                    File.Copy(made, c, true);
                    Console.WriteLine("Template backup copy: " + c);
                }
            }
            finally { Session.Current = null; s.Close(); }
        }
    }
}
