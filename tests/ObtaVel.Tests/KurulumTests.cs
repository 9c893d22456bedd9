/*
 * Drives the program's setup windows against a SQL Server fixture and checks what they leave
 * behind. It covers the client wizard's saved settings, the main-computer path's messages,
 * creating a database from a template backup along with its login and roles, resuming
 * half-finished setups, the help text and the file storage paths. One SqlExpressFixture serves the
 * whole class. Each test instance gets its own temporary folder through XDG_DATA_HOME, and Dispose
 * puts the variable back and clears the settings the tests change. Doldur, Alan and Tikla fill and
 * press controls, and Yanitla returns the texts an action reports, which the assertions then read.
 */
extern alias obtavel;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ObtaVel.Properties;
using Xunit;
using static ObtaVel.Tests.Yardimci;

namespace ObtaVel.Tests
{
    using SqlFirmaYonetimi = obtavel::ObtaVel.SqlFirmaYonetimi;
    using VeritabaniAyarlari = obtavel::ObtaVel.VeritabaniAyarlari;

    /// <summary>
    /// The stand-in also answering as the SQL Server Browser, so the SQL setup's ".\SQLEXPRESS" reaches
    /// it, and the template backup beside the tests as beside the program (VeritabaniSablonu).
    /// </summary>
    public sealed class SqlExpressFixture : StandInFixture
    {
        /// <summary>
        /// The base fixture receives the option string built below, so the port check runs before
        /// the server starts.
        /// </summary>
        public SqlExpressFixture() : base(Secenekler()) { }

        /// <summary>
        /// Binding and immediately releasing the port proves only that it is free at this moment;
        /// the fixture's server takes it afterwards. A failure throws here, so every test in the
        /// class fails at fixture creation with the socket's reason.
        /// </summary>
        static string Secenekler()
        {
            // One browser port per machine: a stand-in already holding it would answer for its own server.
            try { using (new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434))) { } }
            catch (SocketException e) { throw new InvalidOperationException("UDP 127.0.0.1:1434 is taken (a stand-in started with --browser?): " + e.Message, e); }
            // The path is quoted so that a BaseDirectory containing spaces still reaches the
            // server as one argument.
            return "--browser --template-copy \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VeritabaniSablonu", "TalneVel_Sablon.bak") + "\"";
        }
    }

    /// <summary>
    /// xUnit builds a new instance for every test, so the field initializers below run once per
    /// test, while the fixture's server is shared by all of them.
    /// </summary>
    public class KurulumTests : IClassFixture<SqlExpressFixture>, IDisposable
    {
        readonly SqlExpressFixture f;
        /// <summary>
        /// GUID format N gives 32 hex digits without hyphens, so repeated or overlapping runs never
        /// share a settings folder.
        /// </summary>
        readonly string ayarKlasoru = Path.Combine(Path.GetTempPath(), "kurulum-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is read before the constructor overrides it. It may be null, and restoring null in
        /// Dispose then removes the variable again.
        /// </summary>
        readonly string eskiXdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public KurulumTests(SqlExpressFixture fixture)
        {
            f = fixture;
            // VeritabaniAyarlari.xml goes under LocalApplicationData: a folder of this test, not the user's.
            Directory.CreateDirectory(ayarKlasoru);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", ayarKlasoru);
            // Every test starts as a first run, so a setup completed by an earlier test does not
            // carry over.
            Settings.Default.IlkKurulumTamamlandi = false;
        }

        public void Dispose()
        {
            // The variable is restored before the folder is deleted, so nothing later resolves
            // settings into the removed folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", eskiXdg);
            Settings.Default.DosyaDepolamaYolu = "";
            Settings.Default.AnaBilgisayar = false;
            // Errors are swallowed so that a locked or already missing folder cannot fail a test
            // that has passed.
            try { Directory.Delete(ayarKlasoru, true); } catch { }
        }

        static void Doldur(Form f, string kontrol, string metin) => Alan<TextBox>(f, kontrol).Text = metin;

        [Fact]
        public void Client_setup_saves_the_settings_and_completes_only_with_the_right_password()
        {
            string klasor = Path.Combine(ayarKlasoru, "OrtakDosyalar");
            Directory.CreateDirectory(klasor);
            // Fills the client settings dialog that btnDevam opens and saves it. The server uses
            // SQL Server's "host,port" form, which connects straight to the fixture's port.
            Action<Form, string> ayarla = (a, parola) =>
            {
                Doldur(a, "tSunucu", "localhost," + f.Port);
                Doldur(a, "tVeritabani", "master");
                Doldur(a, "tKullaniciAdi", "sa");
                Doldur(a, "tParola", parola);
                Doldur(a, "tKlasor", klasor);
                Tikla(a, "bKaydet");
            };
            using (var sihirbaz = new fIlkKurulum())
            {
                sihirbaz.Show();
                Alan<RadioButton>(sihirbaz, "rbDigerBilgisayar").Checked = true;

                // The wrong password must produce the validation message and leave both the
                // completion flag and the dialog result unset; only the second attempt below may
                // complete.
                Assert.Contains(Yanitla(() => Tikla(sihirbaz, "btnDevam"), null, a => ayarla(a, "yanlis")), m => m.StartsWith("Kurulum doğrulanamadı."));
                Assert.False(Settings.Default.IlkKurulumTamamlandi);
                Assert.NotEqual(DialogResult.OK, sihirbaz.DialogResult);

                Yanitla(() => Tikla(sihirbaz, "btnDevam"), null, a => ayarla(a, StandInFixture.SaPassword));
                Assert.Equal(DialogResult.OK, sihirbaz.DialogResult);
                Assert.True(Settings.Default.IlkKurulumTamamlandi);
                Assert.Equal(klasor, Settings.Default.DosyaDepolamaYolu);
            }
            // Saved as the program reads it at its next start, the password protected in the file.
            VeritabaniAyarlari.Parola = "";
            VeritabaniAyarlari.Yukle();
            Assert.True(VeritabaniAyarlari.CokluKullanici);
            Assert.Equal("localhost," + f.Port, VeritabaniAyarlari.Sunucu);
            Assert.Equal(StandInFixture.SaPassword, VeritabaniAyarlari.Parola);
            // The raw XML is read to show that the password is not stored as plain text.
            string dosya = File.ReadAllText(Path.Combine(ayarKlasoru, "CallenexMatik", "VeritabaniAyarlari.xml"));
            Assert.DoesNotContain(StandInFixture.SaPassword, dosya);
        }

        [Fact]
        public void Main_computer_setup_tells_that_SQL_Server_and_its_installer_are_not_here()
        {
            using (var sihirbaz = new fIlkKurulum())
            using (var kurulum = new fSqlKurulum())
            {
                sihirbaz.Show();
                Alan<RadioButton>(sihirbaz, "rbAnaBilgisayar").Checked = true;
                Assert.Contains(Yanitla(() => Tikla(sihirbaz, "btnDevam")), m => m.StartsWith("SQL Server Express bu bilgisayarda bulunamadı."));
                Assert.NotEqual(DialogResult.OK, sihirbaz.DialogResult);

                // The installer window asks for the licence first, then reports the missing installer.
                kurulum.Show();
                // The first press, with the licence box unticked, gives the licence message. The
                // second press, after ticking it, fails on the missing installer, so the window
                // stays visible.
                var mesajlar = Yanitla(() =>
                {
                    Tikla(kurulum, "btnKur");
                    Alan<CheckBox>(kurulum, "chkLisans").Checked = true;
                    Tikla(kurulum, "btnKur");
                });
                Assert.True(kurulum.Visible);
                // The licence message sits three from the end, with the installer failure as the
                // last message.
                Assert.StartsWith("Devam etmek için SQL Server lisans", mesajlar[mesajlar.Count - 3]);
                Assert.StartsWith("SQL Server kurulum sihirbazı açılamadı.\n\nSQL Server kurulum dosyası bulunamadı.", mesajlar.Last());
            }
        }

        /// <summary>Fills fSqlVeritabaniKurulum and presses its button; returns the form's result and what it said.</summary>
        static Tuple<DialogResult, List<string>> SqlKurulumu(string veritabani, string uygulamaParolasi)
        {
            // The admin password is always the fixture's, and DialogResult is read before the
            // using block disposes the form.
            using (var kurulum = new fSqlVeritabaniKurulum())
            {
                kurulum.Show();
                Doldur(kurulum, "txtYoneticiParola", StandInFixture.SaPassword);
                Doldur(kurulum, "txtUygulamaParola", uygulamaParolasi);
                Doldur(kurulum, "txtVeritabani", veritabani);
                var mesajlar = Yanitla(() => Tikla(kurulum, "btnKurulumuTamamla"));
                return Tuple.Create(kurulum.DialogResult, mesajlar);
            }
        }

        /// <summary>
        /// SUSER_SID returns NULL when the login does not exist, so this is a no-op on a clean
        /// server. The SQL tests call it first so they do not depend on each other's order.
        /// </summary>
        void FinaxmatikYok()
        {
            using (var c = f.Open())
                new SqlCommand("IF SUSER_SID(N'finaxmatik') IS NOT NULL DROP LOGIN [finaxmatik]", c).ExecuteNonQuery();
        }

        /// <summary>
        /// The query succeeds only if the login, its password, its user in that database and its
        /// read right all work together.
        /// </summary>
        int FinaxmatikKasalar(string veritabani, string parola)
        {
            using (var c = f.Open(veritabani, "finaxmatik", parola))
                return Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Kasalar", c).ExecuteScalar());
        }

        [Fact]
        public void SQL_setup_creates_the_database_from_the_template_and_the_login_with_its_rights()
        {
            FinaxmatikYok();
            var sonuc = SqlKurulumu("FinaxFirma_Kurulum", "Uygulama.Parola1");
            // Only the first line of the last message is compared, because later lines carry
            // details.
            Assert.Equal("SQL veritabanı oluşturuldu.", sonuc.Item2.Last().Split('\n')[0]);
            Assert.Equal(DialogResult.OK, sonuc.Item1);

            Assert.Equal(1, FinaxmatikKasalar("FinaxFirma_Kurulum", "Uygulama.Parola1"));
            using (var c = f.Open("FinaxFirma_Kurulum"))
            {
                Assert.Equal("ONLINE", new SqlCommand("SELECT state_desc FROM sys.databases WHERE name = N'FinaxFirma_Kurulum'", c).ExecuteScalar());
                // Exactly three memberships means the login was given all three of these roles and
                // no duplicates among them.
                Assert.Equal(3, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM sys.database_role_members m JOIN sys.database_principals r ON r.principal_id = m.role_principal_id " +
                    "JOIN sys.database_principals u ON u.principal_id = m.member_principal_id WHERE u.name = N'finaxmatik' AND r.name IN (N'db_datareader', N'db_datawriter', N'db_backupoperator')", c).ExecuteScalar()));
            }
            // The template's copy for the server is removed.
            Assert.Empty(Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TalneVel", "SqlKurulum"), "TalneVel_Kurulum_*"));

            // The wizard hands the new database and password to the settings for this computer (.\SQLEXPRESS).
            VeritabaniAyarlari.Sunucu = "";
            // Sunucu was cleared above, so the .\SQLEXPRESS in the box comes from the first-setup
            // mode and not from an earlier test. bTest reaches the fixture through the browser
            // port.
            using (var ayarlar = new fVeritabaniAyarlari { IlkKurulumModu = true })
            {
                ayarlar.KurulumTurunuAyarla(true);
                ayarlar.YeniKurulumBilgileriniDoldur("FinaxFirma_Kurulum", "Uygulama.Parola1");
                ayarlar.Show();
                Assert.Equal(@".\SQLEXPRESS", Alan<TextBox>(ayarlar, "tSunucu").Text);
                Assert.Equal(new[] { "SQL Server bağlantısı başarılı." }, Yanitla(() => Tikla(ayarlar, "bTest")));
            }

            // A company made afterwards is listed under the login the setup made, and admin logs in through it.
            VeritabaniAyarlari.CokluKullanici = true;
            VeritabaniAyarlari.Sunucu = @".\SQLEXPRESS";
            VeritabaniAyarlari.KullaniciAdi = "finaxmatik";
            VeritabaniAyarlari.Parola = "Uygulama.Parola1";
            SqlFirmaYonetimi.YeniFirmaOlustur("SonraGelen");
            // The company name comes back with the FinaxFirma_ prefix.
            Assert.Contains("FinaxFirma_SonraGelen", SqlFirmaYonetimi.FirmaVeritabanlariniGetir());
            // Logging in as admin/admin proves the new company database is usable through the same
            // settings.
            using (var giris = new fLogin())
                Assert.True(giris.GirisYap("FinaxFirma_SonraGelen", "admin", "admin"));
        }

        [Fact]
        public void SQL_setup_resumes_with_the_existing_login_for_a_new_database_only_with_its_password()
        {
            FinaxmatikYok();
            Assert.Equal(DialogResult.OK, SqlKurulumu("FinaxFirma_Ilk", "Uygulama.Parola1").Item1);

            // The login already exists from the first setup, so a different password is refused
            // before anything is created, as the database count below confirms.
            var yanlis = SqlKurulumu("FinaxFirma_Ikinci", "Baska.Parola22");
            Assert.StartsWith("SQL kullanıcısı mevcut, ancak veritabanı yok.", yanlis.Item2.Last());
            Assert.NotEqual(DialogResult.OK, yanlis.Item1);
            using (var c = f.Open())
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = N'FinaxFirma_Ikinci'", c).ExecuteScalar()));

            // With the original password the setup resumes and completes the second database for
            // the existing login.
            var sonuc = SqlKurulumu("FinaxFirma_Ikinci", "Uygulama.Parola1");
            Assert.StartsWith("Yarım kalan veritabanı kurulumu tamamlandı.", sonuc.Item2.Last());
            Assert.Equal(DialogResult.OK, sonuc.Item1);
            Assert.Equal(1, FinaxmatikKasalar("FinaxFirma_Ikinci", "Uygulama.Parola1"));
        }

        [Fact]
        public void SQL_setup_resumes_with_the_existing_database_by_creating_the_missing_login()
        {
            FinaxmatikYok();
            Assert.Equal(DialogResult.OK, SqlKurulumu("FinaxFirma_Mevcut", "Uygulama.Parola1").Item1);
            // Only the login is dropped and the database is kept, so the next setup must create
            // the login again with a new password and map it to the existing database.
            FinaxmatikYok();

            var sonuc = SqlKurulumu("FinaxFirma_Mevcut", "Yeni.Parola.333");
            Assert.StartsWith("SQL kullanıcısı oluşturuldu.", sonuc.Item2.Last());
            Assert.Equal(DialogResult.OK, sonuc.Item1);
            Assert.Equal(1, FinaxmatikKasalar("FinaxFirma_Mevcut", "Yeni.Parola.333"));
        }

        [Fact]
        public void Setup_help_opens_at_the_top_of_the_guide()
        {
            // The guide must open with the caret at position 0, so it shows from its top.
            using (var yardim = new fKurulumYardimi())
            {
                yardim.Show();
                var metin = Alan<RichTextBox>(yardim, "rtbYardim");
                Assert.StartsWith("FİNAXMATİK - KURULUM VE KULLANIM REHBERİ", metin.Text);
                Assert.Contains(@"\\ANA-BILGISAYAR\FinaxMatikDosyalar", metin.Text);
                Assert.Equal(0, metin.SelectionStart);
            }
        }

        [Fact]
        public void File_storage_resolves_stored_paths_under_the_saved_folder_and_checks_writing()
        {
            string klasor = Path.Combine(ayarKlasoru, "Dosyalar");
            Directory.CreateDirectory(klasor);
            // The surrounding spaces are trimmed when saving, as the next assertion's result under
            // klasor shows.
            DosyaDepolama.AnaKlasorYolunuKaydet("  " + klasor + " ");
            Assert.Equal(Path.Combine(klasor, "Evraklar", "fatura.pdf"), DosyaDepolama.DosyaYolunuCoz(Path.Combine("Evraklar", "fatura.pdf")));
            // Rooted paths are returned unchanged instead of being joined to the saved folder.
            Assert.Equal("/belgeler/a.pdf", DosyaDepolama.DosyaYolunuCoz("/belgeler/a.pdf"));
            // A blank path resolves to the empty string.
            Assert.Equal("", DosyaDepolama.DosyaYolunuCoz("  "));
            // ".." is rejected, so a company folder cannot step outside the saved folder.
            Assert.Throws<ArgumentException>(() => DosyaDepolama.FirmaKlasoru(".."));

            Assert.True(DosyaDepolama.OrtakKlasoreYazmaIzniVarMi());
            // The write check leaves no probe file behind in the folder.
            Assert.Empty(Directory.GetFiles(klasor));
            // A folder that does not exist reports no write permission.
            Assert.False(DosyaDepolama.OrtakKlasoreYazmaIzniVarMi(Path.Combine(klasor, "yok")));
        }
    }
}
