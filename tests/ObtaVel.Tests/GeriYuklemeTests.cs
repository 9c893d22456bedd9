extern alias geriyukleme;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProgramRestore;
using Xunit;
using static ObtaVel.Tests.Yardimci;

namespace ObtaVel.Tests
{
    using GeriYuklemeAyarlari = geriyukleme::ObtaVel.VeritabaniAyarlari;

    /// <summary>The restore tool (Form1) on the stand-in: restore, single-user restore, transfer.</summary>
    public class GeriYuklemeTests : IClassFixture<StandInFixture>, IDisposable
    {
        // Mono reads C:\SQLYedek\GeriYuklemeOncesi as one folder of that name in the working folder: it is linked
        // to the stand-in's C:, so the safety backup the server writes is the file the tool then checks.
        const string GuvenlikKlasoru = @"C:\SQLYedek\GeriYuklemeOncesi";
        readonly StandInFixture f;

        public GeriYuklemeTests(StandInFixture fixture)
        {
            f = fixture;
            string hedef = Path.Combine(f.DataDir, "C", "SQLYedek", "GeriYuklemeOncesi");
            Directory.CreateDirectory(hedef);
            Process.Start(new ProcessStartInfo("sh", "-c 'rm -rf \"$1\" && ln -s \"$2\" \"$1\"' sh \"" + GuvenlikKlasoru + "\" \"" + hedef + "\"") { UseShellExecute = false }).WaitForExit();
        }

        public void Dispose() => File.Delete(GuvenlikKlasoru);

        object Sql(string db, string sql, params object[] kv)
        {
            using (var c = f.Open(db))
            using (var cmd = new SqlCommand(sql, c))
            {
                for (int i = 0; i < kv.Length; i += 2) cmd.Parameters.AddWithValue((string)kv[i], kv[i + 1]);
                return cmd.ExecuteScalar();
            }
        }

        string Yedekle(string db, string dosyaAdi)
        {
            string bak = Path.Combine(f.DataDir, dosyaAdi);
            Sql("master", "BACKUP DATABASE [" + db + "] TO DISK = @d WITH INIT", "@d", bak);
            return bak;
        }

        /// <summary>
        /// Form1 as ObtaVel starts it for the open company, with the backup the user picked in "Yedek Seç", shown; the
        /// settings it loaded are set in the tool's own copy of VeritabaniAyarlari: the main computer's server (the
        /// stand-in) or single-user mode. Runs the step on it, answering what it asks; returns the message boxes' texts.
        /// </summary>
        List<string> Calistir(string firma, string bak, bool cokluKullanici, Action<Form1> adim, params Action<Form>[] ekranlar)
        {
            using (var form = new Form1())
            {
                GeriYuklemeAyarlari.CokluKullanici = cokluKullanici;
                GeriYuklemeAyarlari.Sunucu = cokluKullanici ? "localhost," + f.Port : "";
                Alan(form, "_seciliFirma", firma);
                Alan(form, "_bakPath", bak ?? "");
                form.Show();
                return Yanitla(() => adim(form), null, ekranlar);
            }
        }

        /// <summary>
        /// The relaunch looks for ObtaVel.exe beside the tool; in a test the tool's folder is the test host's, which
        /// has none, so the user is told (started from bin/, ObtaVel starts).
        /// </summary>
        static string ObtaVelAranir => "CallenexMatik bulunamadı:\n" + Path.Combine(Application.StartupPath, "ObtaVel.exe");

        [Fact]
        public void Restore_brings_a_company_changed_after_its_backup_back_and_keeps_a_safety_backup()
        {
            const string firma = "FinaxFirma_GeriYukleme";
            f.SablondanKur(firma);
            string bak = Yedekle(firma, firma + "_20260115_093000.bak");
            Sql(firma, "UPDATE Kasalar SET KasAd = N'Yedekten sonra'");

            var mesajlar = Calistir(firma, bak, true, form => Tikla(form, "bYukle"));

            Assert.Equal(3, mesajlar.Count);
            Assert.StartsWith("GERİ YÜKLEME ONAYI", mesajlar[0]);
            Assert.StartsWith("Geri yükleme komutu başarıyla tamamlandı!", mesajlar[1]);
            Assert.Equal("Ana Kasa", Sql(firma, "SELECT KasAd FROM Kasalar WHERE KasaNo = '1'"));
            Assert.Equal("MULTI_USER", Sql("master", "SELECT user_access_desc FROM sys.databases WHERE name = @n", "@n", firma));
            string guvenlik = mesajlar[0].Split('\n').Single(x => x.Contains("GeriYuklemeOncesi_"));
            Assert.True(File.Exists(Path.Combine(f.DataDir, "C", "SQLYedek", "GeriYuklemeOncesi", guvenlik.Substring(guvenlik.LastIndexOfAny(new[] { '\\', '/' }) + 1))));
            Assert.Equal(ObtaVelAranir, mesajlar[2]);
        }

        [Fact]
        public void A_backup_of_another_database_is_refused_before_anything_changes()
        {
            const string firma = "FinaxFirma_Hedef", baska = "FinaxFirma_Baska";
            f.SablondanKur(firma);
            f.SablondanKur(baska);
            string bak = Yedekle(baska, baska + "_20260115_093000.bak");
            Sql(firma, "UPDATE Kasalar SET KasAd = N'Kalır'");
            int dosyalar = Directory.GetFiles(GuvenlikKlasoru).Length;

            var mesajlar = Calistir(firma, bak, true, form => Tikla(form, "bYukle"));

            Assert.Equal(new[] { "Yedek farklı bir veritabanına ait!\n\nYedekteki: " + baska + "\nHedef: " + firma }, mesajlar);
            Assert.Equal("Kalır", Sql(firma, "SELECT KasAd FROM Kasalar WHERE KasaNo = '1'"));
            Assert.Equal(dosyalar, Directory.GetFiles(GuvenlikKlasoru).Length);
        }

        [Fact]
        public void Single_user_restore_checks_the_backup_then_tells_that_LocalDB_does_not_run_here()
        {
            string firma = "Tek" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The company folder a single-user installation has (C:\Firmalar\<firma>, as Mono reads it).
            string klasor = Path.Combine(@"C:\Firmalar", firma);
            Directory.CreateDirectory(klasor);
            string bak = Path.Combine(f.DataDir, firma + "_20260115_093000.bak");
            File.WriteAllText(bak, "");
            try
            {
                var mesajlar = Calistir(firma, bak, false, form => Tikla(form, "bYukle"));
                Assert.Equal(new[] { "Restore hatası:\nLocalDB is not supported on this platform." }, mesajlar);
            }
            finally { Directory.Delete(klasor, true); }
        }

        [Fact]
        public void A_backup_whose_name_is_not_company_date_time_is_refused()
        {
            string bak = Path.Combine(f.DataDir, "yedek.bak");
            File.WriteAllText(bak, "");

            var mesajlar = Calistir("FinaxFirma_Deneme", bak, false, form => Tikla(form, "bYukle"));

            Assert.Equal(new[] { "Yedek dosyası adı beklenen biçimde değil.\nÖrnek: FirmaAdi_20261103_235844.bak" }, mesajlar);
        }

        [Fact]
        public void Transfer_puts_a_single_user_backup_into_the_company_database_on_its_own_files()
        {
            const string firma = "FinaxFirma_Aktarim";
            f.SablondanKur(firma);
            // A backup of the single-user database (BarkodDb55.mdf in LocalDB).
            f.SablondanKur("BarkodDb55");
            Sql("BarkodDb55", "UPDATE Kasalar SET KasAd = N'Tek kullanıcı kasası'");
            string bak = Yedekle("BarkodDb55", "BarkodDb55_20260115_093000.bak");
            object mdf = Sql("master", "SELECT physical_name FROM sys.master_files WHERE database_id = DB_ID(@n) AND type_desc = 'ROWS'", "@n", firma);

            // The tool asks the target database's name to be typed.
            var mesajlar = Calistir(firma, null, true, form => Cagir(form, "TeklidenCokluyaAktar", bak), d =>
            {
                d.Controls.OfType<TextBox>().Single().Text = firma;
                ((Button)d.AcceptButton).PerformClick();
            });

            Assert.Equal(3, mesajlar.Count);
            Assert.StartsWith("TEK KULLANICIDAN ÇOKLUYA AKTARIM", mesajlar[0]);
            Assert.StartsWith("Aktarım tamamlandı.", mesajlar[1]);
            Assert.Equal("Tek kullanıcı kasası", Sql(firma, "SELECT KasAd FROM Kasalar WHERE KasaNo = '1'"));
            Assert.Equal(mdf, Sql("master", "SELECT physical_name FROM sys.master_files WHERE database_id = DB_ID(@n) AND type_desc = 'ROWS'", "@n", firma));
            Assert.Equal(ObtaVelAranir, mesajlar[2]);
        }
    }
}
