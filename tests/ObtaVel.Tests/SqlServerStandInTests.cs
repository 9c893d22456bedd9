extern alias obtavel;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ObtaVel.Tests
{
    using SqlFirmaYonetimi = obtavel::ObtaVel.SqlFirmaYonetimi;
    using VeritabaniAyarlari = obtavel::ObtaVel.VeritabaniAyarlari;

    /// <summary>Starts bin/SqlServerStandIn.exe on a free port with a temporary data folder and the program's schema script as template.</summary>
    public sealed class StandInFixture : IDisposable
    {
        public const string SaPassword = "Test.Sa.123";
        public readonly int Port;
        public readonly string DataDir;
        readonly Process process;

        public StandInFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "bin", "SqlServerStandIn.exe"))) dir = Path.GetDirectoryName(dir);
            if (dir == null) throw new FileNotFoundException("bin/SqlServerStandIn.exe not found; build the solution first.");
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            DataDir = Path.Combine(Path.GetTempPath(), "standin-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            string script = Path.Combine(dir, "002_ObtaVel", "src", "DBModel.sql");
            // Windows login goes through GSSAPI's NTLM (gss-ntlmssp), which takes this user from a credentials file.
            string ntlm = Path.Combine(DataDir, "ntlm-user");
            File.WriteAllText(ntlm, Environment.MachineName + ":" + Environment.UserName + ":-\n");
            Environment.SetEnvironmentVariable("NTLM_USER_FILE", ntlm);
            process = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(dir, "bin", "SqlServerStandIn.exe") + "\" --port " + Port + " --data \"" + DataDir + "\" --sa-password " + SaPassword + " --template \"" + script + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("stand-in: " + e.Data); };
            process.BeginOutputReadLine(); process.BeginErrorReadLine();
            var until = DateTime.Now.AddSeconds(30);
            while (true)
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, Port); break; } }
                catch (SocketException) { if (DateTime.Now > until || process.HasExited) throw new Exception("The SQL Server stand-in did not start."); System.Threading.Thread.Sleep(200); }
            }
        }

        public string ConnectionString(string db = "master", string user = "sa", string password = SaPassword) =>
            "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + db + ";User ID=" + user + ";Password=" + password + ";MultipleActiveResultSets=true;Connect Timeout=10;Pooling=false";

        public SqlConnection Open(string db = "master", string user = "sa", string password = SaPassword)
        {
            var c = new SqlConnection(ConnectionString(db, user, password));
            c.Open();
            return c;
        }

        public void Dispose()
        {
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch { }
            try { Directory.Delete(DataDir, true); } catch { }
        }
    }

    [Table("Kisi")]
    public class Kisi
    {
        public int Id { get; set; }
        public string Ad { get; set; }
        public decimal Tutar { get; set; }
        public double Oran { get; set; }
        public bool Aktif { get; set; }
        public DateTime Tarih { get; set; }
        public TimeSpan? Saat { get; set; }
    }

    public class KisiContext : DbContext
    {
        static KisiContext() { System.Data.Entity.Database.SetInitializer<KisiContext>(null); }
        public KisiContext(string cs) : base(new SqlConnection(cs), true) { }
        public DbSet<Kisi> Kisiler { get; set; }
    }

    [Collection("VeritabaniAyarlari")]
    public class SqlServerStandInTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture f;
        public SqlServerStandInTests(StandInFixture fixture) { f = fixture; }

        const string KisiTable = "CREATE TABLE [dbo].[Kisi] ([Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Ad] nvarchar(max) NULL, [Tutar] decimal(18,2) NOT NULL, " +
            "[Oran] float NOT NULL, [Aktif] bit NOT NULL, [Tarih] datetime NOT NULL, [Saat] time(7) NULL)";

        string NewDatabase(string table = KisiTable)
        {
            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var c = f.Open())
            {
                new SqlCommand("CREATE DATABASE [" + name + "]", c).ExecuteNonQuery();
                new SqlCommand("USE [" + name + "]; " + table, c).ExecuteNonQuery();
            }
            return name;
        }

        static object Scalar(SqlConnection c, string sql, params object[] kv)
        {
            using (var cmd = new SqlCommand(sql, c))
            {
                for (int i = 0; i < kv.Length; i += 2) cmd.Parameters.AddWithValue((string)kv[i], kv[i + 1]);
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void Insert_with_scope_identity_then_select_gives_declared_types()
        {
            string db = NewDatabase();
            using (var c = f.Open(db))
            {
                object id = Scalar(c, "INSERT [dbo].[Kisi]([Ad], [Tutar], [Oran], [Aktif], [Tarih], [Saat])\r\nVALUES (@0, @1, @2, @3, @4, @5)\r\nSELECT [Id]\r\nFROM [dbo].[Kisi]\r\nWHERE @@ROWCOUNT > 0 AND [Id] = scope_identity()",
                    "@0", "Çiçek", "@1", 12.5m, "@2", 0.25, "@3", true, "@4", new DateTime(2024, 5, 6, 7, 8, 9), "@5", new TimeSpan(10, 30, 0));
                Assert.Equal(1, id);
                using (var r = new SqlCommand("SELECT TOP (1) [Id], [Ad], [Tutar], [Oran], [Aktif], [Tarih], [Saat], (SELECT COUNT(*) FROM [Kisi]) AS [N], " +
                    "CAST([Tutar] AS int) AS [Yuvarlak], DATEPART(year, [Tarih]) AS [Yil] FROM [dbo].[Kisi] WHERE [Ad] LIKE N'%çiç%' ORDER BY [Id] DESC", c).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(1, r.GetInt32(0));
                    Assert.Equal("Çiçek", r.GetString(1));
                    Assert.Equal(12.50m, r.GetDecimal(2));
                    Assert.Equal(0.25, r.GetDouble(3));
                    Assert.True(r.GetBoolean(4));
                    Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), r.GetDateTime(5));
                    Assert.Equal(new TimeSpan(10, 30, 0), r.GetTimeSpan(6));
                    Assert.Equal(1, r.GetInt32(7));
                    Assert.Equal(12, r.GetInt32(8));
                    Assert.Equal(2024, r.GetInt32(9));
                }
                Assert.Equal(1, new SqlCommand("UPDATE [dbo].[Kisi] SET [Oran] = [Oran] * 2 WHERE ([Id] = 1)", c).ExecuteNonQuery());
                Assert.Equal(0.5, Scalar(c, "SELECT SUM([Oran]) FROM [Kisi]"));
            }
        }

        [Fact]
        public void Transaction_commit_keeps_and_rollback_undoes()
        {
            string db = NewDatabase();
            using (var c = f.Open(db))
            {
                string ins = "INSERT INTO Kisi (Ad, Tutar, Oran, Aktif, Tarih) VALUES (@a, 1, 1, 0, GETDATE())";
                using (var tx = c.BeginTransaction())
                {
                    var cmd = new SqlCommand(ins, c, tx); cmd.Parameters.AddWithValue("@a", "kalir"); cmd.ExecuteNonQuery();
                    tx.Commit();
                }
                using (var tx = c.BeginTransaction())
                {
                    var cmd = new SqlCommand(ins, c, tx); cmd.Parameters.AddWithValue("@a", "gider"); cmd.ExecuteNonQuery();
                    Assert.Equal(2, new SqlCommand("SELECT COUNT(*) FROM Kisi", c, tx).ExecuteScalar());
                    tx.Rollback();
                }
                Assert.Equal("kalir", Scalar(c, "SELECT MIN(Ad) FROM Kisi"));
                Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM Kisi"));
            }
        }

        [Fact]
        public void Mars_runs_a_second_command_while_a_reader_is_open()
        {
            string db = NewDatabase();
            using (var c = f.Open(db))
            {
                for (int i = 0; i < 3; i++) Scalar(c, "INSERT INTO Kisi (Ad, Tutar, Oran, Aktif, Tarih) VALUES (@a, 1, 1, 1, '2024-01-01')", "@a", "k" + i);
                var seen = new List<string>();
                using (var r = new SqlCommand("SELECT Id, Ad FROM Kisi ORDER BY Id", c).ExecuteReader())
                    while (r.Read())
                        seen.Add((string)Scalar(c, "SELECT Ad + N'!' FROM Kisi WHERE Id = @id", "@id", r.GetInt32(0)));
                Assert.Equal(new[] { "k0!", "k1!", "k2!" }, seen);
            }
        }

        [Fact]
        public void Logins_check_passwords_and_take_windows_login_from_this_machine_as_sysadmin()
        {
            using (var c = f.Open())
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM sys.sql_logins WHERE name = N'kasiyer') CREATE LOGIN [kasiyer] WITH PASSWORD = N'Kasa.1', CHECK_POLICY = OFF", c).ExecuteNonQuery();
            using (var c = f.Open("master", "kasiyer", "Kasa.1"))
                Assert.Equal(0, Convert.ToInt32(Scalar(c, "SELECT IS_SRVROLEMEMBER('sysadmin')")));
            var wrong = Assert.Throws<SqlException>(() => f.Open("master", "sa", "yanlis"));
            Assert.Equal(18456, wrong.Number);
            using (var c = new SqlConnection("Data Source=127.0.0.1," + f.Port + ";Integrated Security=true;Connect Timeout=5;Pooling=false"))
            {
                c.Open();
                Assert.Equal(Environment.MachineName + "\\" + Environment.UserName, Scalar(c, "SELECT SYSTEM_USER"));
                Assert.Equal(1, Convert.ToInt32(Scalar(c, "SELECT IS_SRVROLEMEMBER('sysadmin')")));
            }
        }

        [Fact]
        public void Entity_Framework_6_saves_queries_updates_and_deletes()
        {
            string db = NewDatabase();
            string cs = f.ConnectionString(db);
            using (var ctx = new KisiContext(cs))
            {
                ctx.Kisiler.Add(new Kisi { Ad = "Ahmet", Tutar = 10.25m, Oran = 1.5, Aktif = true, Tarih = new DateTime(2024, 3, 1) });
                ctx.Kisiler.Add(new Kisi { Ad = "Ayşe", Tutar = 5m, Oran = 2, Aktif = false, Tarih = new DateTime(2024, 3, 2), Saat = TimeSpan.FromHours(9) });
                ctx.SaveChanges();
            }
            using (var ctx = new KisiContext(cs))
            {
                var list = ctx.Kisiler.Where(k => k.Ad.StartsWith("A")).OrderBy(k => k.Tarih).ToList();
                Assert.Equal(new[] { "Ahmet", "Ayşe" }, list.Select(k => k.Ad));
                Assert.Equal(15.25m, ctx.Kisiler.Sum(k => k.Tutar));
                Assert.Equal(1, ctx.Kisiler.Count(k => k.Aktif && k.Tarih < new DateTime(2024, 3, 2)));
                // FirstOrDefault in a projection and a correlated Take come as OUTER and CROSS APPLY.
                var sonraki = ctx.Kisiler.OrderBy(k => k.Id).Select(k => ctx.Kisiler.Where(x => x.Id > k.Id).OrderBy(x => x.Id).FirstOrDefault()).ToList();
                Assert.Equal(new[] { "Ayşe", null }, sonraki.Select(x => x?.Ad));
                Assert.Equal(new[] { "Ayşe:Ahmet" }, (from a in ctx.Kisiler from b in ctx.Kisiler.Where(x => x.Id < a.Id).Take(1) select a.Ad + ":" + b.Ad).ToList());
                var first = ctx.Kisiler.First(k => k.Ad.Contains("yş"));
                first.Tutar = 7m;
                ctx.SaveChanges();
                ctx.Kisiler.Remove(ctx.Kisiler.Single(k => k.Ad == "Ahmet"));
                ctx.SaveChanges();
            }
            using (var ctx = new KisiContext(cs))
                Assert.Equal(7m, ctx.Kisiler.Select(k => k.Tutar).Single());
        }

        [Fact]
        public void Program_creates_a_company_from_the_template_and_lists_it_with_its_display_name()
        {
            // YeniFirmaOlustur signs in with Windows login and maps the finaxmatik login into the new database.
            using (var c = f.Open())
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM sys.sql_logins WHERE name = N'finaxmatik') CREATE LOGIN [finaxmatik] WITH PASSWORD = N'Fx.12345', CHECK_POLICY = OFF", c).ExecuteNonQuery();
            VeritabaniAyarlari.CokluKullanici = true;
            VeritabaniAyarlari.Sunucu = "127.0.0.1," + f.Port;
            VeritabaniAyarlari.KullaniciAdi = "finaxmatik";
            VeritabaniAyarlari.Parola = "Fx.12345";
            Assert.True(SqlFirmaYonetimi.FirmaOlusturmaYetkisiVarMi());
            SqlFirmaYonetimi.YeniFirmaOlustur("Çiçek Market");
            Assert.Throws<Exception>(() => SqlFirmaYonetimi.YeniFirmaOlustur("Çiçek Market"));

            Assert.Contains("FinaxFirma_CicekMarket", SqlFirmaYonetimi.FirmaVeritabanlariniGetir());
            Assert.Equal("Çiçek Market", SqlFirmaYonetimi.FirmaGorunenAdiniGetir("FinaxFirma_CicekMarket"));
            using (var c = f.Open("FinaxFirma_CicekMarket", "finaxmatik", "Fx.12345"))
            {
                Assert.Equal("admin", Scalar(c, "SELECT KullaniciAd FROM Kullanici"));
                Assert.Equal("Ana Kasa", Scalar(c, "SELECT KasAd FROM Kasalar WHERE Id = 1"));
            }
        }

        [Fact]
        public void Backup_verify_drop_and_restore_bring_the_data_back()
        {
            string db = NewDatabase();
            using (var c = f.Open(db)) Scalar(c, "INSERT INTO Kisi (Ad, Tutar, Oran, Aktif, Tarih) VALUES (N'yedek', 3, 1, 1, '2024-01-01')");
            using (var c = f.Open())
            {
                string bak = @"C:\SQLYedek\" + db + "_test.bak";
                var backup = new SqlCommand("BACKUP DATABASE [" + db + "] TO DISK = @dosya WITH INIT, COPY_ONLY, CHECKSUM", c);
                backup.Parameters.AddWithValue("@dosya", bak);
                backup.ExecuteNonQuery();
                var verify = new SqlCommand("RESTORE VERIFYONLY FROM DISK = @dosya WITH CHECKSUM", c);
                verify.Parameters.AddWithValue("@dosya", bak);
                verify.ExecuteNonQuery();
                using (var r = new SqlCommand("RESTORE FILELISTONLY FROM DISK = N'" + bak + "'", c).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(db, r["LogicalName"]);
                }
                new SqlCommand("DECLARE @komut nvarchar(max) = N'ALTER DATABASE ' + QUOTENAME(N'" + db + "') + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE;' + N'DROP DATABASE ' + QUOTENAME(N'" + db + "') + N';'; EXEC (@komut);", c).ExecuteNonQuery();
                Assert.Equal(DBNull.Value, Scalar(c, "SELECT DB_ID(@n)", "@n", db));
                new SqlCommand("RESTORE DATABASE [" + db + "] FROM DISK = N'" + bak + "' WITH REPLACE", c).ExecuteNonQuery();
            }
            using (var c = f.Open(db)) Assert.Equal("yedek", Scalar(c, "SELECT Ad FROM Kisi"));
        }
    }
}
