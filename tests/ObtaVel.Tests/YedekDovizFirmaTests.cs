/*
 * Tests the program's automatic backup mailing, company deletion from the login window and daily
 * rate fetching, running against a SQL server fixture and a local SMTP server process. SmtpFixture
 * starts that process on a free port, waits until it accepts connections, trusts its certificate,
 * and reads the mails it has saved through MailsTo. The test class points the program's static
 * database and mail settings at both fixtures in its constructor, so the program's own methods run
 * against them. Before each test the backup folders are linked into the SQL fixture's data folder,
 * and Dispose removes the links.
 */
extern alias obtavel;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MimeKit;
using Mono.Security.X509;
using Xunit;
using static ObtaVel.Tests.Yardimci;

namespace ObtaVel.Tests
{
    using DovizServisi = obtavel::ObtaVel.Helpers.DovizServisi;
    using OtomatikYedekleme = obtavel::ObtaVel.OtomatikYedekleme;
    using Settings = obtavel::ObtaVel.Properties.Settings;
    using SqlFirmaYonetimi = obtavel::ObtaVel.SqlFirmaYonetimi;
    using VeritabaniAyarlari = obtavel::ObtaVel.VeritabaniAyarlari;
    using fLogin = obtavel::ObtaVel.fLogin;

    /// <summary>Starts bin/SmtpStandIn.exe on a free port with a temporary data folder; its certificate is trusted by Mono for the run.</summary>
    public sealed class SmtpFixture : IDisposable
    {
        /// <summary>
        /// The same pair is passed to the server process and copied into Settings.Default, so the
        /// program logs in with exactly these values.
        /// </summary>
        public const string User = "yedek@obtavel.test", Password = "Smtp.Test.1";
        public readonly int Port;
        /// <summary>
        /// A Guid in "N" format gives each fixture instance its own folder, so mail and certificate
        /// files from earlier runs are never read.
        /// </summary>
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "smtp-test-" + Guid.NewGuid().ToString("N"));
        readonly Process process;
        readonly Mono.Security.X509.X509Certificate cert;

        public SmtpFixture()
        {
            // Walks up from the test's base folder until one of its ancestors has
            // bin/SmtpStandIn.exe.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "bin", "SmtpStandIn.exe"))) dir = Path.GetDirectoryName(dir);
            // Binding port 0 lets the OS pick a free port; the listener is stopped at once so the
            // server process can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "bin", "SmtpStandIn.exe") + "\" --port " + Port +
                " --data \"" + DataDir + "\" --user " + User + " --password " + Password) { UseShellExecute = false });
            // The sleep sits in the loop's step, so the first connect is tried at once, then every
            // 200 ms; a successful connect means the server is listening, and the loop gives up
            // after 30 seconds or if the process has exited.
            for (var until = DateTime.Now.AddSeconds(30); ; System.Threading.Thread.Sleep(200))
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, Port); break; } }
                catch (SocketException) { if (DateTime.Now > until || process.HasExited) throw new Exception("The SMTP stand-in did not start."); }
            }
            // Mono's TLS (BTLS) takes its roots from the user's new-certs/Trust folder, as cert-sync fills it.
            cert = new Mono.Security.X509.X509Certificate(System.Security.Cryptography.X509Certificates.X509Certificate
                .CreateFromCertFile(Path.Combine(DataDir, "smtp-cert.pem")).GetRawCertData());
            // Trusting the server's certificate lets the program's TLS connection to localhost
            // validate; Dispose removes it again.
            X509StoreManager.NewCurrentUser.TrustedRoot.Import(cert);
        }

        /// <summary>
        /// Every call rereads all saved .eml files, so the count includes mail from earlier runs;
        /// the To address must match exactly.
        /// </summary>
        public List<MimeMessage> MailsTo(string address) =>
            Directory.GetFiles(Path.Combine(DataDir, "mail"), "*.eml").Select(f => MimeMessage.Load(f))
                .Where(m => m.To.Mailboxes.Any(a => a.Address == address)).ToList();

        /// <summary>
        /// The certificate is removed first, so it is untrusted even if killing the process or
        /// deleting the folder throws, and those failures are swallowed.
        /// </summary>
        public void Dispose()
        {
            X509StoreManager.NewCurrentUser.TrustedRoot.Remove(cert);
            try { process.Kill(); process.WaitForExit(5000); } catch { }
            try { Directory.Delete(DataDir, true); } catch { }
        }
    }

    /// <summary>
    /// Both fixtures are shared by every test in the class, so the database server and mail folder
    /// keep earlier tests' data; each test therefore uses its own company name and address. The
    /// constructor and Dispose run once per test.
    /// </summary>
    public class YedekDovizFirmaTests : IClassFixture<StandInFixture>, IClassFixture<SmtpFixture>, IDisposable
    {
        readonly StandInFixture f;
        readonly SmtpFixture smtp;
        // The program's C:\SQLYedek\Otomatik folders (file names in the working folder on Mono) are the stand-in's, as start.sh links them.
        const string Otomatik = @"C:\SQLYedek\Otomatik", Loglar = @"C:\SQLYedek\Otomatik\Loglar";

        public YedekDovizFirmaTests(StandInFixture fixture, SmtpFixture smtpFixture)
        {
            f = fixture; smtp = smtpFixture;
            // The Loglar folder is created before linking so both links point at existing folders;
            // ln -sfn replaces an existing link instead of descending into it.
            Directory.CreateDirectory(YedekKlasoru("Loglar"));
            Process.Start("ln", "-sfn \"" + YedekKlasoru("") + "\" '" + Otomatik + "'").WaitForExit();
            Process.Start("ln", "-sfn \"" + YedekKlasoru("Loglar") + "\" '" + Loglar + "'").WaitForExit();
            // Creates the program's SQL login only if it is missing, so repeated constructors do
            // not fail; CHECK_POLICY = OFF lets SQL Server accept the password without its policy
            // checks.
            using (var c = f.Open())
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM sys.sql_logins WHERE name = N'finaxmatik') CREATE LOGIN [finaxmatik] WITH PASSWORD = N'Fx.12345', CHECK_POLICY = OFF", c).ExecuteNonQuery();
            // The main computer: SQL Server on this machine, named as the setup names it, at the stand-in's port.
            VeritabaniAyarlari.CokluKullanici = true;
            // The ",port" suffix makes the connection go over TCP to the fixture's port.
            VeritabaniAyarlari.Sunucu = @".\SQLEXPRESS," + f.Port;
            VeritabaniAyarlari.Veritabani = "GarsaRex";
            VeritabaniAyarlari.KullaniciAdi = "finaxmatik";
            VeritabaniAyarlari.Parola = "Fx.12345";
            // Sends the program's mail to the local server with the fixture's credentials.
            Settings.Default.SmtpHost = "localhost";
            Settings.Default.SmtpPort = smtp.Port;
            Settings.Default.GmailUser = SmtpFixture.User;
            Settings.Default.GmailAppPassword = SmtpFixture.Password;
        }

        public void Dispose()
        {
            Process.Start("rm", "-f '" + Otomatik + "' '" + Loglar + "'").WaitForExit();
        }

        /// <summary>A company made as the program makes it, with the given address in its Sabit row.</summary>
        string Firma(string ad, string eposta)
        {
            // The database name drops spaces from the company name, as "Gunluk Yedek" becomes
            // "FinaxFirma_GunlukYedek"; the UPDATE has no WHERE, so every Sabit row gets the
            // address, and "" stands for a company without one.
            SqlFirmaYonetimi.YeniFirmaOlustur(ad);
            string db = "FinaxFirma_" + ad.Replace(" ", "");
            using (var c = f.Open(db))
            {
                var cmd = new SqlCommand("UPDATE Sabit SET Eposta = @e", c);
                cmd.Parameters.AddWithValue("@e", eposta);
                cmd.ExecuteNonQuery();
            }
            return db;
        }

        /// <summary>
        /// With "" the result is the Otomatik folder itself, which the constructor links.
        /// </summary>
        string YedekKlasoru(string firma) => Path.Combine(f.DataDir, "C", "SQLYedek", "Otomatik", firma);

        [Fact]
        public void Daily_backup_arrives_as_a_zip_holding_the_bak_and_a_second_run_the_same_day_sends_nothing()
        {
            string firma = Firma("Gunluk Yedek", "muhasebe@gunluk.test");

            OtomatikYedekleme.TumFirmalarinYedeginiKontrolEt();

            MimeMessage mail = Assert.Single(smtp.MailsTo("muhasebe@gunluk.test"));
            Assert.Equal(SmtpFixture.User, mail.From.Mailboxes.Single().Address);
            MimePart ek = Assert.Single(mail.Attachments.OfType<MimePart>());
            var zipBytes = new MemoryStream();
            // DecodeTo undoes the attachment's transfer encoding, leaving the raw zip bytes.
            ek.Content.DecodeTo(zipBytes);
            using (var zip = new ZipArchive(new MemoryStream(zipBytes.ToArray())))
            {
                ZipArchiveEntry bak = Assert.Single(zip.Entries);
                // ChangeExtension swaps the attachment's extension, so an attachment "x.zip" must
                // hold an entry named "x.bak".
                Assert.Equal(Path.ChangeExtension(ek.FileName, ".bak"), bak.Name);
                Assert.True(bak.Length > 0);
            }
            // The .bak must not be left in the company's folder once it has been mailed.
            Assert.Empty(Directory.GetFiles(YedekKlasoru(firma), "*.bak"));

            OtomatikYedekleme.TumFirmalarinYedeginiKontrolEt();
            // Single still holds only if the second run sent nothing, because MailsTo counts every
            // saved mail.
            Assert.Single(smtp.MailsTo("muhasebe@gunluk.test"));
        }

        [Fact]
        public void A_company_without_an_address_is_logged_and_tried_again_on_the_next_run()
        {
            string firma = Firma("Adressiz", "");

            OtomatikYedekleme.TumFirmalarinYedeginiKontrolEt();

            // Errors are logged as "database | message" lines in Hatalar.txt.
            string log = File.ReadAllText(Path.Combine(YedekKlasoru("Loglar"), "Hatalar.txt"));
            Assert.Contains(firma + " | Firmanın e-posta adresi kayıtlı değil.", log);
            // With no BasariliYedek_ file written, the next run treats the company as not yet
            // backed up.
            Assert.Empty(Directory.GetFiles(YedekKlasoru(firma), "BasariliYedek_*"));

            using (var c = f.Open(firma)) new SqlCommand("UPDATE Sabit SET Eposta = N'sonra@adressiz.test'", c).ExecuteNonQuery();
            // The backup's name is stamped to the second; the next run is a later one.
            System.Threading.Thread.Sleep(1000);
            OtomatikYedekleme.TumFirmalarinYedeginiKontrolEt();
            Assert.Single(smtp.MailsTo("sonra@adressiz.test"));
        }

        [Fact]
        public void Backup_rights_fixed_from_the_login_window_let_the_daily_backup_run()
        {
            string firma = Firma("Yetkisiz", "yetki@yetkisiz.test");
            // Taking db_backupoperator away from the login makes the backup fail, so no mail may
            // arrive.
            using (var c = f.Open(firma)) new SqlCommand("EXEC sp_droprolemember N'db_backupoperator', N'finaxmatik'", c).ExecuteNonQuery();
            OtomatikYedekleme.TumFirmalarinYedeginiKontrolEt();
            Assert.Empty(smtp.MailsTo("yetki@yetkisiz.test"));

            // Exactly one message box is expected, saying the rights were fixed.
            Assert.Equal(new[] { "Yedekleme yetkisi düzeltildi." }, GirisEkranindaTikla(firma, "bYedekYetkisi"));
            OtomatikYedekleme.TumFirmalarinYedeginiKontrolEt();
            Assert.Single(smtp.MailsTo("yetki@yetkisiz.test"));
        }

        [Fact]
        public void A_company_deleted_from_the_login_window_leaves_its_safety_backup_and_is_gone_from_the_list()
        {
            // The window lists the company by the name it was made with.
            string firma = Firma("Silinecek Firma", "");

            // The confirmation question comes first and is answered by Yanitla; the success
            // message follows.
            Assert.Equal(new[] { "Silinecek Firma firması silinsin mi? Silmeden önce yedeği alınır.", "Firma silindi." }, GirisEkranindaTikla(firma, "bFirmaSil"));
            // The safety backup lands in SQLYedek itself, not in the company's Otomatik folder.
            string yedek = Assert.Single(Directory.GetFiles(Path.Combine(f.DataDir, "C", "SQLYedek"), firma + "_SilmeOncesi_*.bak"));
            using (var c = f.Open())
            {
                var verify = new SqlCommand("RESTORE VERIFYONLY FROM DISK = @d", c);
                // The server is given the path as it sees it, while the test found the same file
                // through the fixture's data folder.
                verify.Parameters.AddWithValue("@d", @"C:\SQLYedek\" + Path.GetFileName(yedek));
                verify.ExecuteNonQuery();
            }
            Assert.DoesNotContain(firma, SqlFirmaYonetimi.FirmaVeritabanlariniGetir());
        }

        /// <summary>
        /// Shows fLogin, picks the company and clicks the button, answering what it asks; returns the message boxes'
        /// texts. After a delete the window's company list must not hold the company.
        /// </summary>
        List<string> GirisEkranindaTikla(string firma, string buton)
        {
            using (var giris = new fLogin())
            {
                giris.Show();
                // DoEvents lets the form's load handlers fill cmbFirma before an item is picked.
                Application.DoEvents();
                var cmbFirma = Alan<ComboBox>(giris, "cmbFirma");
                // Items are matched through their "Ad" property by reflection; Single throws if no
                // item or several items have that name.
                cmbFirma.SelectedItem = cmbFirma.Items.Cast<object>().Single(x => (string)x.GetType().GetProperty("Ad").GetValue(x) == firma);
                var mesajlar = Yanitla(() => Tikla(giris, buton));
                // The same combo is checked after the click, so a delete must also refresh the
                // window's list.
                if (buton == "bFirmaSil")
                    Assert.DoesNotContain(firma, cmbFirma.Items.Cast<object>().Select(x => (string)x.GetType().GetProperty("Ad").GetValue(x)));
                return mesajlar;
            }
        }

        [Fact]
        public void Rates_come_from_the_given_TCMB_xml_and_gold_from_the_given_json()
        {
            // The rate files sit in the SMTP fixture's folder, so its Dispose deletes them.
            string klasor = Path.Combine(smtp.DataDir, "kurlar");
            Directory.CreateDirectory(klasor);
            string xml = Path.Combine(klasor, "today.xml"), json = Path.Combine(klasor, "today.json");
            // Expected values trace as: USD takes ForexSelling 42.6279; EUR has an empty
            // ForexSelling, so BanknoteSelling 50.1121 is used; GBP's "57,1909" with a comma must
            // still read as 57.1909.
            File.WriteAllText(xml, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Tarih_Date Tarih=\"15.12.2025\">" +
                "<Currency Kod=\"USD\"><ForexBuying>42.5512</ForexBuying><ForexSelling>42.6279</ForexSelling></Currency>" +
                "<Currency Kod=\"EUR\"><ForexBuying>49.9470</ForexBuying><ForexSelling/><BanknoteSelling>50.1121</BanknoteSelling></Currency>" +
                "<Currency Kod=\"GBP\"><ForexSelling>57,1909</ForexSelling></Currency></Tarih_Date>");
            // Gold comes from "gram-altin" Alış, where "5.872,16" uses a dot for thousands and a
            // comma for decimals and must give 5872.16; the USD entry here is not what the USD
            // rate comes from.
            File.WriteAllText(json, "{\"USD\":{\"Alış\":\"42,5512\"},\"gram-altin\":{\"Alış\":\"5.872,16\",\"Satış\":\"5.873,04\"}}");
            // File URIs let the program read the local files through the same URL settings.
            Settings.Default.TcmbUrl = new Uri(xml).AbsoluteUri;
            Settings.Default.AltinUrl = new Uri(json).AbsoluteUri;

            Assert.Equal((42.6279m, 50.1121m, 57.1909m, 5872.16m), DovizServisi.BugunKurlariniGetir());
        }

        [Fact]
        public void An_unreadable_TCMB_source_gives_zero_rates_without_an_error_and_gold_still_comes_from_the_json()
        {
            string json = Path.Combine(smtp.DataDir, "altin.json");
            File.WriteAllText(json, "{\"gram-altin\":{\"Alış\":\"5.872,16\"}}");
            // yok.xml is never written, so reading the rates fails; all three must come back as
            // zero without an exception, while gold still loads.
            Settings.Default.TcmbUrl = new Uri(Path.Combine(smtp.DataDir, "yok.xml")).AbsoluteUri;
            Settings.Default.AltinUrl = new Uri(json).AbsoluteUri;

            Assert.Equal((0m, 0m, 0m, 5872.16m), DovizServisi.BugunKurlariniGetir());
        }
    }
}
