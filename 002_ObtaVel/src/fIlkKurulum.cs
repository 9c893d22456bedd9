/*
 * Runs the first-time setup wizard, where the user picks single-user LocalDB, the main computer,
 * or another computer, and each Continue click runs the chain of checks and dialogs for that
 * choice. The main-computer path checks SQL Server Express installation, readiness, mixed-mode
 * authentication, the firewall rule and the network settings, then handles the database choice and
 * the shared folder. It returns early whenever a step is missing, declined or fails, so the user
 * fixes the problem and presses Continue again. Each path shows fVeritabaniAyarlari, reloads
 * VeritabaniAyarlari and calls KurulumDogrulandiMi, and the completion flag is saved only when
 * that check passes.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
namespace ObtaVel
{
    public partial class fIlkKurulum : Form
    {
        /// <summary>
        /// Builds the controls; InitializeComponent also attaches the Load and Continue click
        /// handlers.
        /// </summary>
        public fIlkKurulum()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Checks that the settings just loaded into VeritabaniAyarlari actually work. Multi-user
        /// mode needs a working SQL login and write access to the shared folder. Otherwise it makes
        /// sure the MSSQLLocalDB instance exists, creating it if needed, then starts it and opens a
        /// connection to master. Any failure returns false, and only the final LocalDB connection
        /// step explains the error.
        /// </summary>
        private bool KurulumDogrulandiMi()
        {
            // This static flag comes from the last VeritabaniAyarlari.Yukle call, so callers must
            // reload before verifying.
            if (VeritabaniAyarlari.CokluKullanici)
            {
                try
                {
                    // IntegratedSecurity is false, so the stored user name and password are
                    // tested, and ConnectTimeout caps the wait at 10 seconds.
                    string connectionString = new SqlConnectionStringBuilder
                    {
                        DataSource = VeritabaniAyarlari.Sunucu,
                        InitialCatalog = VeritabaniAyarlari.Veritabani,
                        IntegratedSecurity = false,
                        UserID = VeritabaniAyarlari.KullaniciAdi,
                        Password = VeritabaniAyarlari.Parola,
                        ConnectTimeout = 10
                    }.ConnectionString;

                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        // Opening and then disposing the connection proves that the server is
                        // reachable and the credentials are accepted; no query is run.
                        connection.Open();
                    }
                    
                    // A reachable server is not enough: if the folder check for the configured
                    // storage path returns false, verification fails too.
                    return DosyaDepolama.OrtakKlasoreYazmaIzniVarMi(
                        Properties.Settings.Default.DosyaDepolamaYolu);
                }
                catch
                {
                    // Any exception from building the string, opening the connection or checking
                    // the folder ends up here as false, with no message; the caller shows a
                    // general warning.
                    return false;
                }
            }

            try
            {
                using (Process localDbKontrol = new Process())
                {
                    localDbKontrol.StartInfo.FileName = "sqllocaldb";
                    // A nonzero exit code from "info" is taken to mean that the instance does not
                    // exist yet, which leads to the create step below.
                    localDbKontrol.StartInfo.Arguments = "info MSSQLLocalDB";
                    localDbKontrol.StartInfo.UseShellExecute = false;
                    localDbKontrol.StartInfo.CreateNoWindow = true;
                    localDbKontrol.Start();
                    // WaitForExit(15000) returns after 15 seconds at most, and HasExited then
                    // tells a finished run apart from a timeout.
                    localDbKontrol.WaitForExit(15000);
                    if (!localDbKontrol.HasExited)
                    {
                        // A run that times out is killed so it does not linger, and it counts as a
                        // failed check.
                        localDbKontrol.Kill();
                        return false;
                    }

                    // A zero exit code means the instance already exists, so creation is skipped
                    // and control goes to the start step.
                    if (localDbKontrol.ExitCode != 0)
                    {
                        using (Process createLocalDb = new Process())
                        {
                            createLocalDb.StartInfo.FileName = "sqllocaldb";
                            createLocalDb.StartInfo.Arguments = "create MSSQLLocalDB";
                            createLocalDb.StartInfo.UseShellExecute = false;
                            createLocalDb.StartInfo.CreateNoWindow = true;
                            createLocalDb.Start();
                            createLocalDb.WaitForExit(15000);
                            if (!createLocalDb.HasExited)
                            {
                                createLocalDb.Kill();
                                return false;
                            }

                            // If creation finishes but reports failure, there is no instance to
                            // start, so verification stops here.
                            if (createLocalDb.ExitCode != 0)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Process.Start throws when sqllocaldb cannot be launched, for example when the
                // tool is not found. That failure is reported as false here.
                return false;
            }

            try
            {
                // Start is run even when the instance already existed; the same 15-second timeout
                // and exit-code rules apply.
                using (Process localDbStart = new Process())
                {
                    localDbStart.StartInfo.FileName = "sqllocaldb";
                    localDbStart.StartInfo.Arguments = "start MSSQLLocalDB";
                    localDbStart.StartInfo.UseShellExecute = false;
                    localDbStart.StartInfo.CreateNoWindow = true;
                    localDbStart.Start();
                    localDbStart.WaitForExit(15000);
                    if (!localDbStart.HasExited)
                    {
                        localDbStart.Kill();
                        return false;
                    }

                    if (localDbStart.ExitCode != 0)
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }

            try
            {
                SqlConnectionStringBuilder localDbConnection = new SqlConnectionStringBuilder();
                // Connecting to master with integrated security shows only that the instance
                // accepts connections; the application database itself is not opened here.
                localDbConnection.DataSource = @"(LocalDB)\MSSQLLocalDB";
                localDbConnection.InitialCatalog = "master";
                localDbConnection.IntegratedSecurity = true;
                localDbConnection.ConnectTimeout = 10;

                using (SqlConnection connection = new SqlConnection(localDbConnection.ConnectionString))
                {
                    connection.Open();
                    // Returns true only when the opened connection reports the Open state.
                    return connection.State == System.Data.ConnectionState.Open;
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown only for this final LocalDB connection step; every
                // earlier failure in this method returns false silently.
                MessageBox.Show(
                "LocalDB bağlantı hatası:\n\n" + ex.Message,
                "FinaxMatik - Bağlantı Kontrolü",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);

                return false;
            }
        }
        /// <summary>
        /// Each click starts again from the checked radio button and runs its checks in order. Most
        /// branches return early and leave the form open, so fixing a problem means clicking
        /// Continue again. The method is async void because of the single awaited Task.Run in the
        /// network-settings step.
        /// </summary>
        private async void btnDevam_Click(object sender, EventArgs e)
        {
            string secilenKurulum = "";

            // Load checks rbTekKullanici, so normally one option is checked; the final else only
            // handles the case where none is.
            if (rbTekKullanici.Checked)
                secilenKurulum = "Tek Kullanıcı (LocalDB)";
            else if (rbAnaBilgisayar.Checked)
                secilenKurulum = "Çoklu Kullanıcı - Ana Bilgisayar";
            else if (rbDigerBilgisayar.Checked)
                secilenKurulum = "Çoklu Kullanıcı - Diğer Bilgisayar";
            else
            {
                MessageBox.Show("Lütfen kurulum türünü seçin.");
                return;
            }

            // The chosen type is confirmed to the user before any check or dialog runs.
            MessageBox.Show(
                "Seçilen kurulum türü:\n" + secilenKurulum,
                "FinaxMatik İlk Kurulum",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            if (rbAnaBilgisayar.Checked)
            {
                // When Express is missing, the user is either warned that no installer exists or
                // offered the fSqlKurulum dialog. Either way the click ends, so the checks run
                // again on the next click.
                if (!SqlExpressKurulumu.KuruluMu())
                {
                    if (!SqlExpressKurulumu.KurulumDosyasiVarMi())
                    {
                        MessageBox.Show(
                            "SQL Server Express bu bilgisayarda bulunamadı.\n\n" +
                            "SQL Server kurulum dosyası da bulunamadı.",
                            "FinaxMatik - SQL Server Kurulumu",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        return;
                    }

                    DialogResult sqlKurulumSorusu = MessageBox.Show(
                        "SQL Server Express bu bilgisayarda kurulu değil.\n\n" +
                        "SQL Server kurulumunu başlatmak istiyor musunuz?",
                        "FinaxMatik - SQL Server Kurulumu",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (sqlKurulumSorusu == DialogResult.Yes)
                    {
                        try
                        {
                            using (fSqlKurulum sqlKurulum = new fSqlKurulum())
                            {
                                // The installer form is modal and is disposed when it closes; an
                                // exception while it runs is shown, not rethrown.
                                sqlKurulum.ShowDialog(this);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(
                                "SQL Server kurulumu başlatılamadı.\n\n" + ex.Message,
                                "FinaxMatik - Kurulum Hatası",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }

                    return;
                }

                // Installed but not reachable: the click stops with possible causes listed, and
                // nothing is repaired automatically.
                if (!SqlExpressKurulumu.SqlServerHazirMi())
                {
                    MessageBox.Show(
                        "SQL Server Express kurulu ancak bağlantı doğrulanamadı.\n\n" +
                        "Olası nedenler:\n" +
                        "• SQLEXPRESS servisi çalışmıyor.\n" +
                        "• SQL Server Windows bağlantısını kabul etmiyor.\n" +
                        "• SQL Server kurulumu tamamlanmamış olabilir.\n\n" +
                        "Kurulum ayarlarını kontrol edip tekrar deneyin.",
                        "FinaxMatik - SQL Server Kontrolü",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return;
                }

                // Mixed-mode authentication is only checked here, not enabled; the click stops
                // until it has been set up.
                if (!SqlExpressKurulumu.SqlKarmaModEtkinMi())
                {
                    MessageBox.Show(
                        "SQL Server Express kurulu ancak Karma Kimlik Doğrulama (Mixed Mode) etkin değil.\n\n" +
                        "FinaxMatik çoklu kullanıcı sistemi için SQL Server ve Windows kimlik doğrulamasının birlikte etkin olması gerekiyor.\n\n" +
                        "Bu ayarı otomatik yapılandırma aşamasında tamamlamamız gerekiyor.",
                        "FinaxMatik - SQL Güvenlik Ayarları",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return;
                }
                // The firewall rule is created only after the user agrees; declining or a failed
                // creation ends the click.
                if (!SqlExpressKurulumu.SqlGuvenlikDuvariKuraliVarMi())
                {
                    DialogResult guvenlikDuvariSorusu = MessageBox.Show(
                        "Çoklu kullanıcı bağlantısı için SQL Server güvenlik duvarı kuralı bulunamadı.\n\n" +
                        "1433 portuna yalnızca özel ağdaki yerel bilgisayarlardan erişim izni verilecektir.\n\n" +
                        "Güvenlik duvarı kuralı oluşturulsun mu?",
                        "FinaxMatik - Ağ İzni",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (guvenlikDuvariSorusu != DialogResult.Yes)
                    {
                        return;
                    }

                    try
                    {
                        SqlExpressKurulumu.SqlGuvenlikDuvariKuraliOlustur();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(
                            "Güvenlik duvarı kuralı oluşturulamadı.\n\n" + ex.Message,
                            "FinaxMatik - Ağ Hatası",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        return;
                    }
                }
                // If any of the three checks fails, the user is offered one elevated configuration
                // pass; the || operator skips the remaining checks after the first failure.
                if (!SqlExpressKurulumu.TcpIpEtkinMi()
                    || !SqlExpressKurulumu.Sql1433PortAyariVarMi()
                    || !SqlExpressKurulumu.SqlTumIpAdresleriniDinliyorMu())
                {
                    DialogResult agAyarSorusu = MessageBox.Show(
                        "SQL Server ağ ayarları eksik.\n\n" +
                        "FinaxMatik aşağıdaki ayarları yapılandırabilir:\n\n" +
                        "• TCP/IP bağlantısını etkinleştirme\n" +
                        "• Sabit 1433 portunu ayarlama\n" +
                        "• Tüm IP adreslerini dinleme\n\n" +
                        "Bu işlem için Windows yönetici izni gerekir.\n" +
                        "Ayarları yapılandırmak istiyor musunuz?",
                        "FinaxMatik - Otomatik SQL Ayarları",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (agAyarSorusu != DialogResult.Yes)
                    {
                        return;
                    }

                    try
                    {
                        // The button is disabled while the background task runs, so a second click
                        // cannot start another run; finally re-enables it even after an exception.
                        btnDevam.Enabled = false;
                        try
                        {
                            // The elevation request runs on a thread-pool thread, so the UI thread
                            // stays free while it waits.
                            await Task.Run(() =>
                            {
                                SqlExpressKurulumu.SqlAgAyarlariIcinYoneticiIzniIste();
                            });
                        }
                        finally
                        {
                            btnDevam.Enabled = true;
                        }

                        // The report is compared with the exact success sentence; any other text
                        // is shown to the user as the list of failed checks.
                        string agKontrol = SqlExpressKurulumu.SqlAgKontrolRaporu();
                        if (agKontrol == "SQL Server ağ kontrolleri başarılı.")
                        {
                            MessageBox.Show(
                                "SQL Server ağ yapılandırması başarıyla tamamlandı.\n\n" +
                                "Veritabanı kurulumuna devam etmek için Devam butonuna tekrar basın.",
                                "FinaxMatik - SQL Kurulumu",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(
                                "SQL Server ağ yapılandırması tamamlandı ancak bazı kontroller başarısız:\n\n" +
                                agKontrol,
                                "FinaxMatik - SQL Kontrolü",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                    catch (System.ComponentModel.Win32Exception ex)
                    {
                        // A Win32Exception with native code 1223 ends the step silently; any other
                        // code shows the error text.
                        if (ex.NativeErrorCode != 1223)
                        {
                            MessageBox.Show(
                                "Yönetici izni alınamadı.\n\n" + ex.Message,
                                "FinaxMatik - Kurulum Hatası",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(
                            "SQL ağ yapılandırması başlatılamadı.\n\n" + ex.Message,
                            "FinaxMatik - Kurulum Hatası",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }

                    // The click always ends after a configuration attempt, so the next click
                    // checks the settings again from the start.
                    return;
                }

                // Even after the three checks pass, the full report must still match the success
                // sentence before any database work starts.
                string agRaporu = SqlExpressKurulumu.SqlAgKontrolRaporu();
                if (agRaporu != "SQL Server ağ kontrolleri başarılı.")
                {
                    MessageBox.Show(
                        "SQL Server ağ yapılandırmasında eksikler bulundu:\n\n" +
                        agRaporu + "\n" +
                        "Eksik ayarlar tamamlandıktan sonra tekrar deneyin.",
                        "FinaxMatik - SQL Ağ Kontrolü",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return;
                }
                // These stay null when the user answers Yes (existing database), and then the
                // settings form is not prefilled.
                string secilenVeritabaniAdi = null;
                string secilenSqlUygulamaParolasi = null;
                // Button3 is Cancel, so pressing Enter on this prompt stops the process instead of
                // choosing a database path.
                DialogResult sqlVeritabaniSorusu = MessageBox.Show(
                    "Bu bilgisayarda FinaxMatik veritabanı daha önce oluşturuldu mu?\n\n" +
                    "EVET: Mevcut veritabanına bağlanacağım.\n\n" +
                    "HAYIR: Yeni veritabanı oluşturacağım.\n\n" +
                    "İPTAL: İşlemi durdur.",
                    "FinaxMatik - Veritabanı Seçimi",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button3);

                if (sqlVeritabaniSorusu == DialogResult.Cancel)
                {
                    return;
                }

                if (sqlVeritabaniSorusu == DialogResult.No)
                {
                    using (fSqlVeritabaniKurulum sqlVeritabaniKurulum = new fSqlVeritabaniKurulum())
                    {
                        // Cancelling the database creation form ends the whole click; only an OK
                        // result supplies the name and password.
                        if (sqlVeritabaniKurulum.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        secilenVeritabaniAdi = sqlVeritabaniKurulum.KurulanVeritabaniAdi;
                        secilenSqlUygulamaParolasi = sqlVeritabaniKurulum.KurulanUygulamaParolasi;
                    }
                }

                // Setup help C.6: the main computer makes C:\FinaxMatikDosyalar, shares it as
                // FinaxMatikDosyalar and keeps the share's network path as the shared folder, which
                // the settings form below then offers.
                try
                {
                    // If one of these calls throws, the calls after it are skipped, but the user
                    // only gets a warning and setup goes on to the settings form. The later
                    // write-permission check then decides whether setup passes.
                    DosyaDepolama.AnaBilgisayarKlasorunuHazirla();
                    DosyaDepolama.OrtakKlasorPaylasiminiOlustur();
                    // For a computer named PC1 this saves \\PC1\FinaxMatikDosyalar.
                    DosyaDepolama.AnaKlasorYolunuKaydet(@"\\" + Environment.MachineName + @"\FinaxMatikDosyalar");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        "Ortak dosya klasörü hazırlanamadı.\n\n" + ex.Message,
                        "FinaxMatik - Ortak Klasör",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }

                using (fVeritabaniAyarlari anaBilgisayarKurulum = new fVeritabaniAyarlari())
                {
                    // First-setup mode plus KurulumTurunuAyarla(true) sets up the settings form
                    // for the main computer.
                    anaBilgisayarKurulum.IlkKurulumModu = true;
                    anaBilgisayarKurulum.KurulumTurunuAyarla(true);
                    // The form is prefilled only when a database was just created in the No branch
                    // above.
                    if (!string.IsNullOrWhiteSpace(secilenVeritabaniAdi))
                    {
                        anaBilgisayarKurulum.YeniKurulumBilgileriniDoldur(
                            secilenVeritabaniAdi,
                            secilenSqlUygulamaParolasi);
                    }

                    // Closing the settings form without OK ends the click without verifying or
                    // saving anything.
                    if (anaBilgisayarKurulum.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Reloads the values the settings form saved, because KurulumDogrulandiMi reads
                // only the static VeritabaniAyarlari values.
                VeritabaniAyarlari.Yukle();

                if (!KurulumDogrulandiMi())
                {
                    MessageBox.Show(
                        "Kurulum doğrulanamadı.\n\n" +
                        "SQL Server bağlantısını ve ortak klasörün yazma iznini kontrol edin.",
                        "FinaxMatik - Kurulum Kontrolü",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return;
                }

                // The completion flag is set and saved only after verification succeeds, so a
                // failed setup is offered again.
                Properties.Settings.Default.IlkKurulumTamamlandi = true;
                Properties.Settings.Default.Save();

                // The OK result lets the code that opened this form tell that setup finished;
                // Close then ends the dialog.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // Another computer runs no local SQL Server checks; it only collects the connection
            // settings with KurulumTurunuAyarla(false) and verifies them.
            if (rbDigerBilgisayar.Checked)
            {
                using (fVeritabaniAyarlari digerBilgisayarKurulum = new fVeritabaniAyarlari())
                {
                    digerBilgisayarKurulum.IlkKurulumModu = true;
                    digerBilgisayarKurulum.KurulumTurunuAyarla(false);

                    if (digerBilgisayarKurulum.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                VeritabaniAyarlari.Yukle();

                // Verification here tests the SQL login and write access to the shared folder with
                // the values just saved.
                if (!KurulumDogrulandiMi())
                {
                    MessageBox.Show(
                        "Kurulum doğrulanamadı.\n\n" +
                        "SQL Server bağlantısını ve ortak klasöre yazma iznini kontrol edin.",
                        "FinaxMatik - Kurulum Kontrolü",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return;
                }

                Properties.Settings.Default.IlkKurulumTamamlandi = true;
                Properties.Settings.Default.Save();

                DialogResult = DialogResult.OK;
                Close();
            }
            // The settings form is switched to single-user mode, and after the reload
            // KurulumDogrulandiMi uses the LocalDB route only if CokluKullanici is false.
            if (rbTekKullanici.Checked)
            {
                using (fVeritabaniAyarlari tekKullaniciKurulum = new fVeritabaniAyarlari())
                {
                    tekKullaniciKurulum.IlkKurulumModu = true;
                    tekKullaniciKurulum.TekKullaniciKurulumunuAyarla();

                    if (tekKullaniciKurulum.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                VeritabaniAyarlari.Yukle();

                // A failure here may already have shown a LocalDB connection error from
                // KurulumDogrulandiMi before this general warning.
                if (!KurulumDogrulandiMi())
                {
                    MessageBox.Show(
                        "Tek kullanıcı kurulumu doğrulanamadı.\n\n" +
                        "LocalDB'nin kurulu ve veritabanının erişilebilir olduğunu kontrol edin.",
                        "FinaxMatik - Kurulum Kontrolü",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return;
                }

                // As in the other paths, the flag is saved only after a successful check, then the
                // form closes with OK.
                Properties.Settings.Default.IlkKurulumTamamlandi = true;
                Properties.Settings.Default.Save();

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void fIlkKurulum_Load(object sender, EventArgs e)
        {
            // Each time the form loads, the single-user option is selected again, matching the
            // designer default.
            rbTekKullanici.Checked = true;
        }
    }
}
