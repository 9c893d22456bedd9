extern alias obtavel;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ObtaVel.Tests
{
    using SqlFirmaYonetimi = obtavel::ObtaVel.SqlFirmaYonetimi;
    using VeritabaniAyarlari = obtavel::ObtaVel.VeritabaniAyarlari;

    /// <summary>Starts bin/SqlServerStandIn.exe on a free port with a temporary data folder and the program's schema script as template.</summary>
    public class StandInFixture : IDisposable
    {
        public const string SaPassword = "Test.Sa.123";
        public readonly int Port;
        public readonly string DataDir;
        readonly Process process;

        public StandInFixture() : this("") { }

        /// <summary>extraArgs: further start options, e.g. --browser.</summary>
        protected StandInFixture(string extraArgs)
        {
            // The search walks up from the test's output folder one parent at a time. At the file
            // system root GetDirectoryName yields null, which ends the loop.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "bin", "SqlServerStandIn.exe"))) dir = Path.GetDirectoryName(dir);
            if (dir == null) throw new FileNotFoundException("bin/SqlServerStandIn.exe not found; build the solution first.");
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            // A new folder for each fixture keeps apart the data of fixtures that run side by
            // side.
            DataDir = Path.Combine(Path.GetTempPath(), "standin-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            string script = Path.Combine(dir, "002_ObtaVel", "src", "DBModel.sql");
            // Windows login goes through GSSAPI's NTLM (gss-ntlmssp), which takes this user from a credentials file.
            string ntlm = Path.Combine(DataDir, "ntlm-user");
            File.WriteAllText(ntlm, Environment.MachineName + ":" + Environment.UserName + ":-\n");
            Environment.SetEnvironmentVariable("NTLM_USER_FILE", ntlm);
            process = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(dir, "bin", "SqlServerStandIn.exe") + "\" --port " + Port + " --data \"" + DataDir + "\" --sa-password " + SaPassword + " --template \"" + script + "\" " + extraArgs)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Standard output is read and dropped so that its pipe never fills, and each error
            // line is echoed to the test log with a prefix.
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("stand-in: " + e.Data); };
            process.BeginOutputReadLine(); process.BeginErrorReadLine();
            // Polls every 200 ms for up to 30 s; if the process has already exited, it fails at
            // once instead of waiting out the time.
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

        /// <summary>A company database restored from the program's template backup, as a new company is made.</summary>
        public void SablondanKur(string db)
        {
            using (var c = Open())
            using (var komut = new SqlCommand(@"RESTORE DATABASE [" + db + @"] FROM DISK = N'C:\SQLYedek\FinaxMatik_Sablon.bak' WITH MOVE N'BarkodDb' TO @mdf, MOVE N'BarkodDb_log' TO @ldf", c))
            {
                // The database name is written into the command text and the file paths are passed
                // as parameters; both the data file and the log file are named after the database.
                komut.Parameters.AddWithValue("@mdf", @"C:\SQLData\" + db + ".mdf");
                komut.Parameters.AddWithValue("@ldf", @"C:\SQLData\" + db + "_log.ldf");
                komut.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Points the program's settings at this server (multi-user, the finaxmatik login) and makes
        /// the company through the program's own YeniFirmaOlustur unless it exists; returns its database.
        /// </summary>
        public string Firma(string ad)
        {
            // The login is created only if it is missing, so calling Firma again, for any name,
            // does no harm.
            using (var c = Open())
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM sys.sql_logins WHERE name = N'finaxmatik') CREATE LOGIN [finaxmatik] WITH PASSWORD = N'Fx.12345', CHECK_POLICY = OFF", c).ExecuteNonQuery();
            VeritabaniAyarlari.CokluKullanici = true;
            VeritabaniAyarlari.Sunucu = "127.0.0.1," + Port;
            VeritabaniAyarlari.KullaniciAdi = "finaxmatik";
            VeritabaniAyarlari.Parola = "Fx.12345";
            string db = "FinaxFirma_" + ad;
            // The settings above must be in place first, because both the lookup of existing
            // databases and the creation run against them. A second call with the same name finds
            // the database and returns it without creating anything.
            if (!SqlFirmaYonetimi.FirmaVeritabanlariniGetir().Contains(db))
                SqlFirmaYonetimi.YeniFirmaOlustur(ad);
            return db;
        }

        public void Dispose()
        {
            // Failures are swallowed so that the folder delete still runs.
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch { }
            try { Directory.Delete(DataDir, true); } catch { }
        }
    }

    /// <summary>The stand-in with one company database restored from the template, as sa (shared by the job tests).</summary>
    public sealed class FirmaFixture : IDisposable
    {
        public const string Firma = "FinaxFirma_Uretim";
        public readonly StandInFixture StandIn = new StandInFixture();

        public FirmaFixture() => StandIn.SablondanKur(Firma);

        public void Dispose() => StandIn.Dispose();
    }
}
