/*
 * Collects an SQL administrator password, an application connection password and a database name,
 * and validates them. It then asks SqlKullaniciKurulumu what already exists on the server and
 * picks a path: a fresh install from a template, finishing a half-done install, adding a missing
 * login to an existing database, or adopting an existing setup after a connection test. Each
 * successful path fills the two public properties and sets DialogResult to OK. Paths that find a
 * mismatch only report it and change nothing.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class fSqlVeritabaniKurulum : Form
    {
        /// <summary>
        /// True only while a write call runs; the FormClosing handler cancels closing while it is
        /// set, and each write block lowers it in finally.
        /// </summary>
        private bool kurulumDevamEdiyor;

        public fSqlVeritabaniKurulum()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps exactly one subscription, so one close
            // attempt never shows the warning twice.
            FormClosing -= fSqlVeritabaniKurulum_FormClosing;
            FormClosing += fSqlVeritabaniKurulum_FormClosing;
        }

        /// <summary>
        /// Null until a path succeeds; every path that sets DialogResult to OK assigns both
        /// properties first, so a caller should read them only after an OK result.
        /// </summary>
        public string KurulanVeritabaniAdi { get; private set; }
        public string KurulanUygulamaParolasi { get; private set; }

        private void btnKurulumuTamamla_Click(
            object sender,
            EventArgs e)
        {
            // Passwords are taken exactly as typed, while the database name is trimmed, which also
            // strips a trailing newline that the regex's $ would otherwise accept.
            string yoneticiParola = txtYoneticiParola.Text;
            string uygulamaParola = txtUygulamaParola.Text;
            string veritabaniAdi = txtVeritabani.Text.Trim();

            // Whitespace-only passwords are rejected here, before the strength check could count a
            // space as the special character.
            if (string.IsNullOrWhiteSpace(yoneticiParola) ||
                string.IsNullOrWhiteSpace(uygulamaParola))
            {
                MessageBox.Show(
                    "Lütfen SQL yönetici ve uygulama parolalarını girin.");
                return;
            }

            // All five rules must hold. For example, "Abcdefgh123!" has 12 characters, an
            // uppercase A, lowercase letters, digits and '!', so it passes, while "abcdefgh1234"
            // fails for lacking both an uppercase letter and a special character. char.IsUpper and
            // IsLower also accept non-ASCII letters, and a space satisfies the special-character
            // rule.
            if (uygulamaParola.Length < 12 ||
                !uygulamaParola.Any(char.IsUpper) ||
                !uygulamaParola.Any(char.IsLower) ||
                !uygulamaParola.Any(char.IsDigit) ||
                !uygulamaParola.Any(c =>
                    !char.IsLetterOrDigit(c)))
            {
                MessageBox.Show(
                    "FinaxMatik SQL bağlantı parolası:\n\n" +
                    "• En az 12 karakter olmalı.\n" +
                    "• Büyük harf içermeli.\n" +
                    "• Küçük harf içermeli.\n" +
                    "• Rakam içermeli.\n" +
                    "• Özel karakter içermeli.",
                    "FinaxMatik - Parola Güvenliği",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            // Ordinal comparison is exact and case-sensitive, so two passwords that differ only in
            // letter case count as different.
            if (string.Equals(
                yoneticiParola,
                uygulamaParola,
                StringComparison.Ordinal))
            {
                MessageBox.Show(
                    "SQL Server yönetici parolası ile FinaxMatik " +
                    "bağlantı parolası farklı olmalıdır.",
                    "FinaxMatik - Parola Güvenliği",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            // Accepts 1 to 101 characters: one leading ASCII letter, then up to 100 letters,
            // digits or underscores. "Firma_01" passes; "1Firma", "Ana-Firma" and an empty name
            // fail.
            if (!Regex.IsMatch(
                veritabaniAdi,
                @"^[A-Za-z][A-Za-z0-9_]{0,100}$"))
            {
                MessageBox.Show(
                    "Veritabanı adı yalnızca İngilizce harf, rakam " +
                    "ve alt çizgi içerebilir. Harfle başlamalıdır.");
                return;
            }

            // Exceptions from the read-only checks in this block, such as the status query, the
            // state lookup and the table check, fall to the outer catch as a pre-check failure;
            // each write step has its own try.
            try
            {
                string mevcutDurum =
                    SqlKullaniciKurulumu.KurulumDurumunuKontrolEt(
                        yoneticiParola,
                        veritabaniAdi);

                // Only the exact string "YENI_KURULUM" leads to the template install below. Any
                // other status goes through the switch, and every break in it fills
                // durumAciklamasi and ends at the shared warning.
                if (mevcutDurum != "YENI_KURULUM")
                {
                    string durumAciklamasi;

                    switch (mevcutDurum)
                    {
                        // Here the login exists but the database does not. The entered password is
                        // first checked against the existing login, and only on a match may the
                        // install be finished with that login kept.
                        case "KULLANICI_VAR_VERITABANI_YOK":
                        {
                            bool uygulamaParolasiDogru =
                                SqlKullaniciKurulumu
                                    .MevcutKullaniciParolasiniDogrula(
                                        uygulamaParola);

                            if (!uygulamaParolasiDogru)
                            {
                                durumAciklamasi =
                                    "SQL kullanıcısı mevcut, ancak " +
                                    "veritabanı yok.\n\n" +
                                    "Girilen FinaxMatik SQL parolası " +
                                    "doğrulanamadı.\nMevcut kullanıcı " +
                                    "değiştirilmeyecek.";

                                break;
                            }

                            // Button2 makes No the default, so pressing Enter cannot start a write
                            // step.
                            DialogResult devamCevap =
                                MessageBox.Show(
                                    "Önceki SQL kurulumu yarım kalmış " +
                                    "olabilir.\n\n" +
                                    "Mevcut FinaxMatik SQL kullanıcısının " +
                                    "parolası doğrulandı.\n" +
                                    "Veritabanı henüz bulunmuyor.\n\n" +
                                    "Veritabanı: " + veritabaniAdi + "\n\n" +
                                    "Mevcut SQL kullanıcısı korunarak " +
                                    "yeni veritabanı oluşturulsun mu?",
                                    "FinaxMatik - Kuruluma Devam",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2);

                            if (devamCevap != DialogResult.Yes)
                                return;

                            // Disabling the button blocks a second click, and raising the flag
                            // blocks closing, until finally resets both.
                            btnKurulumuTamamla.Enabled = false;
                            kurulumDevamEdiyor = true;

                            try
                            {
                                SqlKullaniciKurulumu
                                    .YarimKalanKurulumuTamamla(
                                        yoneticiParola,
                                        uygulamaParola,
                                        veritabaniAdi);

                                KurulanVeritabaniAdi =
                                    veritabaniAdi;

                                KurulanUygulamaParolasi =
                                    uygulamaParola;

                                MessageBox.Show(
                                    "Yarım kalan veritabanı kurulumu " +
                                    "tamamlandı.\n\n" +
                                    "FinaxMatik bağlantısı doğrulandı.",
                                    "FinaxMatik",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

                                // The flag must drop before DialogResult is set: on a modal form
                                // that starts closing, and the FormClosing handler would otherwise
                                // cancel the close.
                                kurulumDevamEdiyor = false;
                                DialogResult =
                                    DialogResult.OK;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(
                                    "Yarım kalan SQL kurulumu " +
                                    "tamamlanamadı.\n\n" +
                                    ex.Message + "\n\n" +
                                    "Mevcut SQL kullanıcısını veya " +
                                    "veritabanını silmeyin.",
                                    "FinaxMatik - Kurulum Hatası",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            finally
                            {
                                // The password boxes are cleared whether the step succeeded or
                                // failed, so a retry needs both passwords typed again.
                                kurulumDevamEdiyor = false;

                                txtYoneticiParola.Clear();
                                txtUygulamaParola.Clear();

                                btnKurulumuTamamla.Enabled =
                                    true;
                            }

                            // Returning here skips the shared warning below, which is meant only
                            // for paths that change nothing.
                            return;
                        }

                        // Here the database exists without the login. The login is created only if
                        // the database is ONLINE and its base tables are found; otherwise nothing
                        // is touched.
                        case "VERITABANI_VAR_KULLANICI_YOK":
                        {
                            string veritabaniDurumu =
                                SqlKullaniciKurulumu
                                    .VeritabaniDurumunuGetir(
                                        yoneticiParola,
                                        veritabaniAdi);

                            // Any state text other than "ONLINE" is reported as it is, and the
                            // database is left alone.
                            if (veritabaniDurumu != "ONLINE")
                            {
                                durumAciklamasi =
                                    "Veritabanı mevcut ancak çevrimiçi " +
                                    "değil.\n\n" +
                                    "Veritabanı durumu: " + veritabaniDurumu +
                                    "\n\nMevcut veritabanına müdahale " +
                                    "edilmeyecek.";

                                break;
                            }

                            // When the tables are present, the existing data is kept and only the
                            // missing login is added, after the user confirms.
                            if (SqlKullaniciKurulumu
                                    .TemelTablolarVarMi(
                                        yoneticiParola,
                                        veritabaniAdi))
                            {
                                DialogResult eksikKullaniciCevap =
                                    MessageBox.Show(
                                        "FinaxMatik veritabanı " +
                                        "mevcut ve tablolar sağlam.\n\n" +
                                        "Ancak SQL bağlantı kullanıcısı " +
                                        "eksik.\n\n" +
                                        "Veritabanı: " + veritabaniAdi +
                                        "\n\nMevcut veriler korunarak " +
                                        "SQL kullanıcısı oluşturulsun mu?",
                                        "FinaxMatik - Kurulumu Tamamla",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2);

                                if (eksikKullaniciCevap !=
                                    DialogResult.Yes)
                                {
                                    return;
                                }

                                btnKurulumuTamamla.Enabled =
                                    false;

                                kurulumDevamEdiyor =
                                    true;

                                try
                                {
                                    SqlKullaniciKurulumu
                                        .EksikKullaniciyiTamamla(
                                            yoneticiParola,
                                            uygulamaParola,
                                            veritabaniAdi);

                                    KurulanVeritabaniAdi =
                                        veritabaniAdi;

                                    KurulanUygulamaParolasi =
                                        uygulamaParola;

                                    MessageBox.Show(
                                        "SQL kullanıcısı oluşturuldu.\n\n" +
                                        "FinaxMatik bağlantısı başarıyla " +
                                        "doğrulandı.",
                                        "FinaxMatik",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);

                                    this.DialogResult =
                                        DialogResult.OK;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(
                                        "SQL kullanıcısı oluşturulamadı.\n\n" +
                                        ex.Message,
                                        "FinaxMatik - Kurulum Hatası",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                                finally
                                {
                                    kurulumDevamEdiyor =
                                        false;

                                    btnKurulumuTamamla.Enabled =
                                        true;

                                    txtYoneticiParola.Clear();
                                    txtUygulamaParola.Clear();
                                }

                                return;
                            }

                            // The database is online but its base tables are missing, so this case
                            // is only reported: no login is created and nothing is restored.
                            durumAciklamasi =
                                "Veritabanı mevcut ancak temel " +
                                "FinaxMatik tabloları eksik.\n\n" +
                                "Otomatik kullanıcı oluşturma veya " +
                                "geri yükleme yapılmayacak.";

                            break;
                        }

                        // Any other status, including the case where both login and database
                        // exist, is accepted only if the database is ONLINE and a connection with
                        // the entered application password succeeds.
                        default:
                        {
                            string durum =
                                SqlKullaniciKurulumu
                                    .VeritabaniDurumunuGetir(
                                        yoneticiParola,
                                        veritabaniAdi);

                            if (durum != "ONLINE")
                            {
                                durumAciklamasi =
                                    "SQL kullanıcısı ve veritabanı " +
                                    "mevcut.\n\n" +
                                    "Veritabanı durumu: " + durum +
                                    "\n\nVeritabanı çevrimiçi olmadığı için " +
                                    "bağlantı testi yapılmadı.\n" +
                                    "Mevcut veritabanına müdahale " +
                                    "edilmeyecek.";

                                break;
                            }

                            bool uygulamaBaglantisiBasarili =
                                false;

                            // A SqlException, such as a rejected login, counts as a failed check;
                            // any other exception still reaches the outer catch.
                            try
                            {
                                uygulamaBaglantisiBasarili =
                                    SqlKullaniciKurulumu
                                        .UygulamaBaglantisiniDogrula(
                                            uygulamaParola,
                                            veritabaniAdi);
                            }
                            catch (SqlException)
                            {
                                // Parola muhtemelen farklı.
                            }

                            // On success nothing is written, and the existing database and login
                            // are adopted as they are.
                            if (uygulamaBaglantisiBasarili)
                            {
                                KurulanVeritabaniAdi =
                                    veritabaniAdi;

                                KurulanUygulamaParolasi =
                                    uygulamaParola;

                                MessageBox.Show(
                                    "Mevcut FinaxMatik veritabanı " +
                                    "doğrulandı.\n\n" +
                                    "Veritabanı: " + veritabaniAdi +
                                    "\n\nSQL bağlantısı ve temel tablo " +
                                    "kontrolleri başarılı.\n" +
                                    "Mevcut veriler korunarak kuruluma " +
                                    "devam edilecek.",
                                    "FinaxMatik - Kurulum Kontrolü",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

                                this.DialogResult =
                                    DialogResult.OK;

                                return;
                            }

                            // A failed connection or table check ends in the warning, and the
                            // login and its rights are left unchanged.
                            durumAciklamasi =
                                "SQL kullanıcısı ve veritabanı " +
                                "mevcut.\n\n" +
                                "FinaxMatik bağlantısı veya temel " +
                                "tablo kontrolü başarısız.\n" +
                                "Bağlantı parolası ya da kullanıcı " +
                                "yetkileri farklı olabilir.";

                            break;
                        }
                    }

                    // Every break in the switch arrives here, and the message states that nothing
                    // was changed.
                    MessageBox.Show(
                        durumAciklamasi +
                        "\n\nMevcut bilgiler korunacak. Otomatik " +
                        "değişiklik yapılmayacak.",
                        "FinaxMatik - Kurulum Durumu",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return;
                }

                // The fresh install needs the template backup; without it the method stops before
                // asking for confirmation.
                if (!SqlKullaniciKurulumu.SablonYedekVarMi())
                {
                    MessageBox.Show(
                        "FinaxMatik veritabanı şablonu bulunamadı.",
                        "Kurulum Hatası",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return;
                }

                DialogResult cevap =
                    MessageBox.Show(
                        "Yeni veritabanı oluşturulmaya hazır.\n\n" +
                        "Veritabanı: " + veritabaniAdi + "\n\n" +
                        "Mevcut veritabanları değiştirilmeyecek.\n\n" +
                        "Yeni veritabanını oluşturmak istiyor musunuz?",
                        "FinaxMatik - Kurulum Onayı",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);

                if (cevap != DialogResult.Yes)
                    return;

                // If a login exists at this point even though the status reported a fresh install,
                // it is neither reused nor given a new password, and the install stops.
                if (SqlKullaniciKurulumu
                        .KullaniciVarMi(yoneticiParola))
                {
                    MessageBox.Show(
                        "SQL Server üzerinde 'finaxmatik' kullanıcısı " +
                        "zaten mevcut.\n\n" +
                        "Mevcut kullanıcının parolası değiştirilmeyecek.\n\n" +
                        "Bu sunucuda daha önce FinaxMatik kurulmuş " +
                        "olabilir. Yeni kurulum için mevcut bağlantı " +
                        "bilgilerinin ayrıca kontrol edilmesi gerekiyor.",
                        "FinaxMatik - Mevcut SQL Kullanıcısı",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return;
                }

                // Same guard pair as the other write paths: the button is turned off and closing
                // is blocked.
                btnKurulumuTamamla.Enabled = false;
                kurulumDevamEdiyor = true;

                try
                {
                    SqlKullaniciKurulumu.IlkKurulumuTamamla(
                        yoneticiParola,
                        uygulamaParola,
                        veritabaniAdi);

                    KurulanVeritabaniAdi = veritabaniAdi;
                    KurulanUygulamaParolasi = uygulamaParola;

                    MessageBox.Show(
                        "SQL veritabanı oluşturuldu.\n\n" +
                        "FinaxMatik bağlantısı ve temel tablo kontrolleri " +
                        "başarılı.\n\n" +
                        "Veritabanı: " + veritabaniAdi,
                        "FinaxMatik - Kurulum Başarılı",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    // The flag is lowered before DialogResult is set for the same reason as in the
                    // half-done path, so the close is not cancelled.
                    kurulumDevamEdiyor = false;
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // Nothing is rolled back here; the message tells the user not to delete the
                    // login or database, which may already exist.
                    MessageBox.Show(
                        "Veritabanı kurulumu tamamlanamadı.\n\n" +
                        ex.Message + "\n\n" +
                        "Bazı işlemler gerçekleşmiş olabilir. Mevcut " +
                        "SQL kullanıcısını veya veritabanını silmeyin.",
                        "FinaxMatik - Kurulum Hatası",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                finally
                {
                    // This runs after success too, so once the write call ends the flag is always
                    // down and both passwords are cleared.
                    kurulumDevamEdiyor = false;
                    txtYoneticiParola.Clear();
                    txtUygulamaParola.Clear();
                    btnKurulumuTamamla.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Kurulum ön kontrolü başarısız.\n\n" +
                    ex.Message,
                    "FinaxMatik - Kurulum Hatası",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancels any close request while kurulumDevamEdiyor is true, including a close started by
        /// setting DialogResult, and tells the user why.
        /// </summary>
        private void fSqlVeritabaniKurulum_FormClosing(
            object sender,
            FormClosingEventArgs e)
        {
            if (kurulumDevamEdiyor)
            {
                e.Cancel = true;

                MessageBox.Show(
                    "SQL veritabanı kurulumu devam ediyor. " +
                    "İşlem tamamlanmadan pencere kapatılamaz.",
                    "FinaxMatik",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Empty; the designer wires it to Load, but no setup happens at load time.
        /// </summary>
        private void fSqlVeritabaniKurulum_Load(
            object sender,
            EventArgs e)
        {
        }
    }
}
