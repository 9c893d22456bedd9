/*
 * Restores a company's SQL Server database from a chosen .bak file, using either a LocalDB path or
 * a multi-user server path depending on ObtaVel.VeritabaniAyarlari. The constructor loads those
 * settings, reads the active firm name from the first command-line argument into _seciliFirma, and
 * adds a transfer button in code. bSec_Click stores the picked file in _bakPath, and bYukle_Click
 * passes it to RestoreFromBak or to CokluKullaniciGeriYukle. The server paths and
 * TeklidenCokluyaAktar work on a sysadmin connection from SqlYoneticiBaglantisiAc, check the
 * backup and the target's file layout, take a copy-only safety backup with GuvenlikYedegiAl, and
 * ask for confirmation. Only then do they run RESTORE ... WITH REPLACE, switching the target to
 * SINGLE_USER and back to MULTI_USER around it, and after a completed restore CallenexMatikAc
 * tries to start the other executable and close this form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ProgramRestore
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created in code by AktarimButonunuEkle. btnTeklidenCokluyaAktar_Click disables it for
        /// the length of a transfer and enables it again in a finally block.
        /// </summary>
        private Button _btnTeklidenCokluyaAktar;

        /// <summary>
        /// The order matters: InitializeComponent must run first so that ClientSize and Controls
        /// exist before AktarimButonunuEkle changes them, and the settings must be loaded first
        /// because the new button's Enabled value reads CokluKullanici and AnaBilgisayarMi.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Çoklu kullanıcı ayarlarını ObtaVel'ten yükle.
            ObtaVel.VeritabaniAyarlari.Yukle();

            // FİNAXMATİK'ten seçili firma bilgisini al
            var args = System.Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the program path at index 0, so the firm name is args[1].
            // With no extra argument _seciliFirma stays "". RestoreFromBak,
            // CokluKullaniciGeriYukle and the transfer handler all refuse to continue in that
            // case.
            if (args.Length > 1)
                _seciliFirma = args[1];

            // Form Designer (InitializeComponent) dosyasını değiştirmeden çoklu kullanıcı aktarımı için buton ekle
            AktarimButonunuEkle();
        }

        /// <summary>
        /// CallenexMatik uygulamasını açar.
        /// </summary>
        private void CallenexMatikAc()
        {
            // Only the startup folder of this program is searched for the executable; no other
            // location is tried.
            string callenexMatikYolu = Path.Combine(Application.StartupPath, "ObtaVel.exe");

            // If the file is missing, only a warning is shown and this form stays open, so the
            // user can still see the restore result.
            if (!File.Exists(callenexMatikYolu))
            {
                MessageBox.Show(
                    "CallenexMatik bulunamadı:\n" + callenexMatikYolu,
                    "CallenexMatik",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // Close runs only after Process.Start returned without throwing. If the start
                // fails, the catch below shows the error and this form stays open.
                Process.Start(callenexMatikYolu);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "CallenexMatik açılamadı:\n" + ex.Message,
                    "CallenexMatik",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restore için SQL sysadmin parolası ister.
        /// Bu parola SQL Server Authentication için kullanılacaktır.
        /// </summary>
        private string SqlYoneticiParolasiIste()
        {
            // Builds a small modal password dialog in code. It returns null when the dialog ends
            // with anything other than OK, for example through the title-bar close button.
            // Otherwise it returns the typed text unchanged, which may be empty;
            // SqlYoneticiBaglantisiAc treats null or blank input as a cancel.
            using (Form f = new Form())
            {
                f.Text = "CallenexMatik - SQL Yönetici Girişi";
                f.Width = 400;
                f.Height = 190;
                f.StartPosition = FormStartPosition.CenterScreen;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.MaximizeBox = false;
                f.MinimizeBox = false;

                Label lblAciklama = new Label()
                {
                    Text = "SQL Server yönetici (sa) parolasını giriniz:",
                    Left = 20,
                    Top = 20,
                    Width = 350
                };

                // UseSystemPasswordChar masks the typed password with the system password
                // character.
                TextBox txtSifre = new TextBox()
                {
                    Left = 20,
                    Top = 50,
                    Width = 340,
                    UseSystemPasswordChar = true
                };

                // Setting DialogResult on the button makes a click close the modal dialog with OK,
                // without any Click handler.
                Button btnTamam = new Button()
                {
                    Text = "Tamam",
                    Left = 260,
                    Top = 90,
                    Width = 100,
                    DialogResult = DialogResult.OK
                };

                f.Controls.Add(lblAciklama);
                f.Controls.Add(txtSifre);
                f.Controls.Add(btnTamam);
                // AcceptButton lets Enter act like the Tamam button.
                f.AcceptButton = btnTamam;

                // The text is read before the using block disposes the dialog and its child
                // controls.
                if (f.ShowDialog(this) != DialogResult.OK)
                    return null;

                return txtSifre.Text;
            }
        }

        /// <summary>
        /// Aktif SQL ayarlarıyla bağlantı dener.
        /// Windows Authentication başarısız olursa sa/parola ile tekrar dener.
        /// </summary>
        private SqlConnection SqlYoneticiBaglantisiAc()
        {
            // Both attempts go to the master database on the server named in the shared settings.
            // The caller gets an open connection whose login is sysadmin and must dispose it;
            // every caller shown here does so with a using block.
            string sunucu = ObtaVel.VeritabaniAyarlari.Sunucu;

            // Önce CallenexMatik'in çoklu kullanıcı ayarlarındaki Windows Authentication ile bağlanmayı dene
            var winBuilder = new SqlConnectionStringBuilder
            {
                DataSource = sunucu,
                InitialCatalog = "master",
                IntegratedSecurity = true,
                ConnectTimeout = 30
            };

            SqlConnection conn = new SqlConnection(winBuilder.ConnectionString);

            try
            {
                // If the open fails with a SqlException, the catch below swallows it and control
                // moves on to the sa attempt.
                conn.Open();

                using (SqlCommand testCmd = new SqlCommand(
                    "SELECT IS_SRVROLEMEMBER('sysadmin')",
                    conn))
                {
                    int sysadmin = Convert.ToInt32(testCmd.ExecuteScalar());
                    // The connection is returned only when IS_SRVROLEMEMBER reports 1. Any other
                    // value lets control fall through to the password prompt.
                    if (sysadmin == 1)
                        return conn;
                }
            }
            catch (SqlException)
            {
                // Windows yetkisiyle bağlanılamadı. SA parolası ile deneyeceğiz.
            }
            finally
            {
                // This check keeps the returned connection alive. On the early return the state is
                // Open, so nothing is disposed here. Only a connection that never opened is
                // released at this point.
                if (conn.State != ConnectionState.Open)
                    conn.Dispose();
            }

            // Reached when the Windows login opened but is not sysadmin, or when the open failed.
            // Calling Dispose again on an already disposed connection has no further effect.
            conn.Dispose();

            string parola = SqlYoneticiParolasiIste();

            // A dismissed dialog (null) or a blank password becomes OperationCanceledException.
            // The callers' general catch blocks show it as an ordinary error message.
            if (string.IsNullOrWhiteSpace(parola))
                throw new OperationCanceledException("SQL yönetici girişi iptal edildi.");

            // With PersistSecurityInfo set to false, the password is left out of the connection's
            // ConnectionString once the connection is open.
            var saBuilder = new SqlConnectionStringBuilder
            {
                DataSource = sunucu,
                InitialCatalog = "master",
                IntegratedSecurity = false,
                UserID = "sa",
                Password = parola,
                ConnectTimeout = 30,
                PersistSecurityInfo = false
            };

            conn = new SqlConnection(saBuilder.ConnectionString);

            try
            {
                conn.Open();

                using (SqlCommand testCmd = new SqlCommand(
                    "SELECT IS_SRVROLEMEMBER('sysadmin')",
                    conn))
                {
                    int sysadmin = Convert.ToInt32(testCmd.ExecuteScalar());
                    // A correct sa password is still rejected when that login lacks the sysadmin
                    // role. The exception goes through the catch below.
                    if (sysadmin != 1)
                        throw new UnauthorizedAccessException("SQL yönetici yetkisi bulunamadı.");
                }

                return conn;
            }
            catch
            {
                // Any failure while opening or checking disposes the new connection before
                // rethrowing, so the caller never gets a half-open one.
                conn.Dispose();
                throw;
            }
        }

        private void bSec_Click(object sender, EventArgs e)
        {
            // Lets the user pick exactly one existing .bak file. CheckFileExists makes the dialog
            // itself refuse names that do not exist.
            using (OpenFileDialog ofd = new OpenFileDialog
            {
                Title = "Yedek (.bak) seç",
                Filter = "SQL Backup (*.bak)|*.bak",
                Multiselect = false,
                CheckFileExists = true,
                RestoreDirectory = true
            })
            {
                // The fixed backup folder is used as the start folder only if it exists; otherwise
                // the desktop is used.
                ofd.InitialDirectory =
                    Directory.Exists(@"C:\SQLYedek")
                        ? @"C:\SQLYedek"
                        : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                // On cancel the previous _bakPath and the text box keep their earlier values.
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;

                _bakPath = ofd.FileName;

                // The text box is looked up by name, searching nested controls too, instead of
                // through its field. If it is not found, the path is already stored in _bakPath
                // but is not shown.
                var targetText = this.Controls.Find("tDosya", true).FirstOrDefault() as TextBox;
                if (targetText == null)
                {
                    MessageBox.Show("tDosya adlı TextBox bulunamadı (adı farklı olabilir).");
                    return;
                }

                targetText.Text = _bakPath;
                // bYukle is enabled only while the chosen file still exists at this moment.
                bYukle.Enabled = File.Exists(_bakPath);
            }
        }

        /// <summary>
        /// Single-user restore into LocalDB. It checks, in this order: the file name against the
        /// active firm, the firm folder, that the backup is valid, the backup's database name, its
        /// logical file names, and that an existing database uses the expected .mdf file. Only
        /// after the user's confirmation does it take a safety backup and overwrite that database.
        /// Every early return before the safety backup leaves the database untouched.
        /// </summary>
        private void RestoreFromBak(string bakPath)
        {
            if (string.IsNullOrWhiteSpace(bakPath) || !File.Exists(bakPath))
            {
                MessageBox.Show(".bak bulunamadı.");
                return;
            }

            // Declared outside the try so the success message after the using block can still show
            // the target folder.
            string app_DataFolder = "";

            try
            {
                // The wait cursor is set back to the default in the finally block, whichever way
                // the method ends.
                Cursor.Current = Cursors.WaitCursor;

                // 1) .bak adından firma adını ayır
                // Örnek: FirmaAdi_20260122_195546
                string bakFileName = Path.GetFileNameWithoutExtension(bakPath);

                // The greedy firma group takes everything before the last "_8 digits_4 to 6
                // digits" suffix. For example, "Shop_A_12345678_123456" gives "Shop_A". A name
                // such as "Shop_A" alone, or one whose last part has 3 digits, does not match.
                var m = System.Text.RegularExpressions.Regex.Match(
                    bakFileName,
                    @"^(?<firma>.+)_\d{8}_\d{4,6}$");

                if (!m.Success)
                {
                    MessageBox.Show(
                        "Yedek dosyası adı beklenen biçimde değil.\n" +
                        "Örnek: FirmaAdi_20261103_235844.bak");
                    return;
                }

                // The parsed name must equal _seciliFirma, ignoring case, so "shop_a" passes for
                // "SHOP_A". An empty _seciliFirma always cancels the restore.
                string firmaAdi = m.Groups["firma"].Value;

                // 2) Seçilen yedek, CallenexMatik tarafından gönderilen aktif firmaya ait mi?
                if (string.IsNullOrWhiteSpace(_seciliFirma) ||
                    !string.Equals(firmaAdi, _seciliFirma, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(
                        "Seçilen yedek, aktif firmayla eşleşmiyor.\n\n" +
                        "Aktif firma: " + _seciliFirma + "\n" +
                        "Yedekteki firma: " + firmaAdi + "\n\n" +
                        "Geri yükleme iptal edildi.",
                        "CallenexMatik - Güvenlik",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    return;
                }

                // 3) Firma klasörü
                string firmaFolder = Path.Combine(@"C:\Firmalar", firmaAdi);

                // The firm folder must already exist. App_Data below it is created if missing, and
                // CreateDirectory does nothing when it already exists.
                if (!Directory.Exists(firmaFolder))
                {
                    MessageBox.Show("Firma klasörü bulunamadı:\n" + firmaFolder);
                    return;
                }

                app_DataFolder = Path.Combine(firmaFolder, "App_Data");
                Directory.CreateDirectory(app_DataFolder);

                // These fixed file names serve two purposes: they are the MOVE targets of the
                // RESTORE and the key for finding the existing database below.
                string mdfPath = Path.Combine(app_DataFolder, "BarkodDb55.mdf");
                string ldfPath = Path.Combine(app_DataFolder, "BarkodDb55_log.ldf");

                // Integrated security against the LocalDB instance, in master, so that the target
                // database itself is not held open by this connection.
                string connectionString = @"Data Source=(LocalDB)\MSSQLLocalDB;Initial Catalog=master;Integrated Security=True";

                string mevcutDatabaseAdi = null;

                string logicalDataName = null;
                string backupDatabaseName = "";
                string logicalLogName = null;

                // These counters make sure the backup has exactly one data file and one log file.
                int dataCount = 0;
                int logCount = 0;
                // SQL LocalDB bağlantısı
                using (var conn = new SqlConnection(connectionString))
                {
                    conn.Open();

                    // 3) Yedek dosyası geçerli mi kontrol

                    using (var verifyCmd = new SqlCommand(@"
RESTORE VERIFYONLY FROM DISK = @bak;", conn))
                    {
                        verifyCmd.Parameters.AddWithValue("@bak", bakPath);
                        // CommandTimeout 0 means no client-side time limit. If VERIFYONLY finds an
                        // unreadable or invalid backup, it throws a SqlException, and the outer
                        // catch shows it.
                        verifyCmd.CommandTimeout = 0;
                        verifyCmd.ExecuteNonQuery();
                    }

                    // 4) Yedekte hangi veritabanı var oku (güvenlik)

                    using (var hdrCmd = new SqlCommand(@" RESTORE HEADERONLY FROM DISK = @bak;", conn))
                    {
                        hdrCmd.Parameters.AddWithValue("@bak", bakPath);
                        hdrCmd.CommandTimeout = 120;

                        using (var r = hdrCmd.ExecuteReader())
                        {
                            // Only the first backup set in the file is read. A file with no rows
                            // is treated as unreadable.
                            if (!r.Read())
                                throw new Exception("Yedek bilgileri okunamadı.");

                            backupDatabaseName = Convert.ToString(r["DatabaseName"]);

                            if (string.IsNullOrWhiteSpace(backupDatabaseName))
                                throw new Exception("Yedekteki veritabanı adı boş.");
                        }
                    }

                    // 5) .bak içindeki LogicalName'leri bul

                    using (SqlCommand cmd = new SqlCommand("RESTORE FILELISTONLY FROM DISK=@bak;", conn))
                    {
                        cmd.Parameters.AddWithValue("@bak", bakPath);
                        cmd.CommandTimeout = 0;

                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            DataTable dt = new DataTable();
                            // FILELISTONLY returns one row per database file in the backup, with
                            // Type and LogicalName columns.
                            da.Fill(dt);

                            foreach (DataRow row in dt.Rows)
                            {
                                // Type is trimmed and upper-cased before the comparison. "D"
                                // counts as a data file and "L" as a log file; rows of any other
                                // type are neither counted nor used.
                                string type = (row["Type"]?.ToString() ?? "").Trim().ToUpperInvariant();

                                if (type == "D")
                                {
                                    logicalDataName = row["LogicalName"]?.ToString() ?? "";
                                    dataCount++;
                                }
                                else if (type == "L")
                                {
                                    logicalLogName = row["LogicalName"]?.ToString() ?? "";
                                    logCount++;
                                }
                            }
                        }
                    }

                    // Exactly one data file and one log file with non-blank logical names are
                    // required. A backup with two data files gives dataCount 2 and stops here.
                    if (dataCount != 1 || logCount != 1 || string.IsNullOrWhiteSpace(logicalDataName) || string.IsNullOrWhiteSpace(logicalLogName))
                    {
                        MessageBox.Show(
                            ".bak içindeki LogicalName'ler okunamadı."
                        );
                        return;
                    }

                    // The existing database is found by its data file's physical path, not by its
                    // name, so it must already use the .mdf in this firm's App_Data folder.
                    string query =
@"
SELECT TOP(1) d.name
FROM sys.databases d
JOIN sys.master_files f ON f.database_id = d.database_id
WHERE f.type_desc='ROWS' AND f.physical_name = @mdf;";

                    using (var cmd = new SqlCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue("@mdf", mdfPath);
                        // ExecuteScalar returns null when no row matches, and the as cast then
                        // leaves mevcutDatabaseAdi null.
                        mevcutDatabaseAdi = cmd.ExecuteScalar() as string;
                    }

                    bool mevcutDbVar = !string.IsNullOrWhiteSpace(mevcutDatabaseAdi);

                    // Without a matching existing database the restore stops; this path never
                    // creates a new database.
                    if (!mevcutDbVar)
                    {
                        MessageBox.Show(
                            "Mevcut firma veritabanı bulunamadı.\n" +
                            "Geri yükleme güvenlik nedeniyle iptal edildi.",
                            "CallenexMatik - Güvenlik",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning
                        );
                        return;
                    }
                    // Eşleşme kontrolü (zorunlu)
                    if (!string.Equals(backupDatabaseName, mevcutDatabaseAdi, StringComparison.OrdinalIgnoreCase))
                    {
                        // Reached when the backup's own DatabaseName differs, ignoring case, from
                        // the database found through the .mdf path. The restore is cancelled.
                        MessageBox.Show(
                            "Yedek veritabanı ile hedef veritabanı eşleşmiyor!\n\n" +
                            "Yedekteki: " + backupDatabaseName + "\n" +
                            "Hedef: " + mevcutDatabaseAdi + "\n\n" +
                            "Geri yükleme güvenlik nedeniyle iptal edildi.",
                            "CallenexMatik - Güvenlik",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning
                        );
                        return;
                    }

                    // 6) Kullanıcı onayı
                    var dr = MessageBox.Show(
                        "GERİ YÜKLEME ONAYI\n\n" +
                        "Firma: " + _seciliFirma + "\n" +
                        "Veritabanı: " + mevcutDatabaseAdi + "\n\n" +
                        "Yüklenecek yedek:\n" + bakPath + "\n\n" +
                        "Mevcut veriler yedekteki verilerle değiştirilecek!\n\n" +
                        "Devam etmek istiyor musunuz?",
                        "CallenexMatik - Geri Yükleme",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2
                    );

                    // Button2 (No) is the default, so pressing Enter cancels. Any answer other
                    // than Yes returns before anything is written.
                    if (dr != DialogResult.Yes)
                        return;

                    if (mevcutDbVar)
                    {
                        // GuvenlikYedegiAl throws IOException if the file does not appear. The
                        // VERIFYONLY below throws if the safety file is not a valid backup, so the
                        // restore never starts without a usable safety copy.
                        string guvenlikYedegi = GuvenlikYedegiAl(conn, mevcutDatabaseAdi);

                        using (var verifyCmd = new SqlCommand(@"
RESTORE VERIFYONLY FROM DISK = @bak;", conn))
                        {
                            verifyCmd.Parameters.AddWithValue("@bak", guvenlikYedegi);
                            verifyCmd.CommandTimeout = 0;
                            verifyCmd.ExecuteNonQuery();
                        }
                    }

                    // 7) Mevcut bağlantıları kapat + RESTORE

                    string safeDb = "[" + mevcutDatabaseAdi.Replace("]", "]]") + "]";

                    // safeDb wraps the name in brackets and doubles any ], so "a]b" becomes
                    // "[a]]b]".
                    try
                    {
                        if (mevcutDbVar)
                        {
                            // SINGLE_USER WITH ROLLBACK IMMEDIATE disconnects other sessions and
                            // rolls back their open transactions, which RESTORE needs. This
                            // connection stays in master, so it is not the one disconnected.
                            using (var killExisting = new SqlCommand(
                                "ALTER DATABASE " + safeDb + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE;",
                                conn))
                            {
                                killExisting.CommandTimeout = 120;
                                killExisting.ExecuteNonQuery();
                            }
                        }

                        // Single quotes are doubled so that the names stay inside the N'...'
                        // literals; O'Brien becomes N'O''Brien'. REPLACE overwrites the existing
                        // database, and RECOVERY brings it online after the restore.
                        string sql =
    "RESTORE DATABASE " + safeDb +
    " FROM DISK = @bak WITH REPLACE, " +
    "MOVE N'" + logicalDataName.Replace("'", "''") + "' TO N'" + mdfPath.Replace("'", "''") + "', " +
    "MOVE N'" + logicalLogName.Replace("'", "''") + "' TO N'" + ldfPath.Replace("'", "''") + "', " +
    "RECOVERY";

                        using (var restoreCmd = new SqlCommand(sql, conn))
                        {
                            // Only the backup path is passed as a parameter; the database name and
                            // the MOVE clauses are already part of the text.
                            restoreCmd.Parameters.AddWithValue("@bak", bakPath);
                            restoreCmd.CommandTimeout = 0;
                            restoreCmd.ExecuteNonQuery();
                        }
                    }
                    finally
                    {
                        // Runs whether or not the restore threw. If this command itself throws,
                        // that exception replaces the earlier one on its way to the outer catch.
                        if (mevcutDbVar)
                        {
                            using (var multiUserCmd = new SqlCommand(
                                "ALTER DATABASE " + safeDb + " SET MULTI_USER;",
                                conn))
                            {
                                multiUserCmd.CommandTimeout = 120;
                                multiUserCmd.ExecuteNonQuery();
                            }
                        }
                    }
                }

                // Reached only when no early return happened and RESTORE completed;
                // CallenexMatikAc is called right after this message.
                MessageBox.Show(
                    "✅ Yedek geri yüklendi.\n\n" +
                    "Kaynak (.bak):\n" + bakPath + "\n\n" +
                    "Hedef klasör:\n" + app_DataFolder,
                    "ProgramRestore"
                );

                // Restore başarılıysa CallenexMatik'i aç
                CallenexMatikAc();
            }
            catch (Exception ex)
            {
                // Exceptions from any step arrive here, for example a failed VERIFYONLY, an
                // IOException from GuvenlikYedegiAl, or a failed RESTORE. They are only shown, not
                // rethrown.
                MessageBox.Show("Restore hatası:\n" + ex.Message, "ProgramRestore");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes a copy-only full backup of the named database on the given open connection and
        /// returns the file path. All three restore paths call it and check the file with
        /// VERIFYONLY themselves.
        /// </summary>
        private string GuvenlikYedegiAl(SqlConnection conn, string veritabaniAdi)
        {
            string guvenlikFolder = @"C:\SQLYedek\GeriYuklemeOncesi";
            // The folder is created if missing. The backup is written by the SQL Server process,
            // so that process needs write access to this path.
            Directory.CreateDirectory(guvenlikFolder);

            // Name = prefix + 16-character timestamp with a trailing underscore + the first 8 of
            // the 32 hex digits of a GUID in "N" format. Two backups taken in the same second
            // still get different names.
            string dosyaAdi =
                "GeriYuklemeOncesi_" +
                DateTime.Now.ToString("yyyyMMdd_HHmmss_") +
                Guid.NewGuid().ToString("N").Substring(0, 8) +
                ".bak";

            string bakPath = Path.Combine(guvenlikFolder, dosyaAdi);

            // The name is quoted the same way as in the callers, doubling any ], because it cannot
            // be passed as a parameter here.
            string safeDb =
                "[" + veritabaniAdi.Replace("]", "]]") + "]";

            // COPY_ONLY leaves the normal backup sequence of the database unchanged. CHECKSUM
            // makes the server check page checksums and write a backup checksum, so a failed check
            // stops the backup.
            string sql =
                "BACKUP DATABASE " + safeDb +
                " TO DISK = @dosya" +
                " WITH COPY_ONLY, CHECKSUM";

            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@dosya", bakPath);
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
            }

            // The path is checked from this process after the command returns. If the file is not
            // visible there, IOException stops the caller before it overwrites anything.
            if (!File.Exists(bakPath))
                throw new IOException("Güvenlik yedeği oluşturulamadı.");

            return bakPath;
        }

        /// <summary>
        /// Set only by bSec_Click; bYukle_Click checks it again before use. It stays "" until a
        /// file is chosen.
        /// </summary>
        private string _bakPath = "";
        /// <summary>
        /// Set once in the constructor from the command line.
        /// </summary>
        private string _seciliFirma = ""; // FİNAXMATİK'ten gelen firma adı 

        /// <summary>
        /// Multi-user restore on the shared server, allowed only on the main computer. The target
        /// database is derived from _seciliFirma, and its existing physical files are reused as
        /// MOVE targets. Unlike RestoreFromBak, it takes the safety backup before asking the user,
        /// so a No answer still leaves the safety file on disk.
        /// </summary>
        private void CokluKullaniciGeriYukle(string bakPath)
        {
            // Both conditions are checked again here, even though bYukle_Click already routes on
            // CokluKullanici.
            if (!ObtaVel.VeritabaniAyarlari.CokluKullanici ||
                !ObtaVel.VeritabaniAyarlari.AnaBilgisayarMi())
            {
                MessageBox.Show(
                    "Geri yükleme yalnızca çoklu kullanıcı ana bilgisayarında yapılabilir.");
                return;
            }
            if (string.IsNullOrWhiteSpace(bakPath) || !File.Exists(bakPath))
            {
                MessageBox.Show(
                    "Yedek dosyası bulunamadı.");
                return;
            }
            string hedefDb;

            // One exact, case-sensitive firm name is mapped to a fixed database name; every other
            // firm name is used as the database name directly.
            if (string.Equals(_seciliFirma, "MIRITRO-CALRORIX",
                    StringComparison.Ordinal))
                hedefDb = "MiritroCalrorix";
            else
                hedefDb = _seciliFirma;

            // An empty firm name stops the restore with a warning; until this check, hedefDb may
            // still be empty.
            if (string.IsNullOrWhiteSpace(_seciliFirma))
            {

                MessageBox.Show(
                    "CallenexMatik'ten seçili firma bilgisi alınamadı.\n" +
                    "Geri yükleme işlemi iptal edildi.",
                    "CallenexMatik - Güvenlik",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            // The server's system databases are refused, ignoring case, so "MASTER" or "TempDB"
            // are rejected just like "master".
            if (string.IsNullOrWhiteSpace(hedefDb) ||
                new[] { "master", "model", "msdb", "tempdb" }.Any(x =>
                    string.Equals(x, hedefDb,
                        StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show("Geçersiz hedef veritabanı.");
                return;
            }

            string safeDb =
                "[" + hedefDb.Replace("]", "]]") + "]";

            try
            {
                // The using block disposes the admin connection on every exit, including the early
                // returns inside it. A cancelled password prompt arrives at the catch as
                // OperationCanceledException.
                using (SqlConnection conn = SqlYoneticiBaglantisiAc())
                {
                    // Bu restore; normal CallenexMatik işlemi değil,
                    // doğrudan SQL Server üzerinde veritabanı değiştirir.
                    // RESTORE için sysadmin yetkisi olan SQL hesabı kullanıyoruz.
                    using (SqlCommand roleCmd = new SqlCommand(
                        "SELECT IS_SRVROLEMEMBER('sysadmin')",
                        conn))
                    {
                        // The role is checked again on the connection actually returned; any value
                        // other than 1 stops before any further query.
                        int sysadmin = Convert.ToInt32(roleCmd.ExecuteScalar());

                        if (sysadmin != 1)
                        {
                            MessageBox.Show(
                                "SQL Server yönetici yetkisi bulunmuyor.",
                                "CallenexMatik - Yetki Kontrolü",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                            return;
                        }
                    }
                    using (SqlCommand dbCmd = new SqlCommand(
                        @"SELECT COUNT(*)
                          FROM sys.databases
                          WHERE name = @db
                            AND state_desc = 'ONLINE'",
                        conn))
                    {
                        dbCmd.Parameters.AddWithValue("@db", hedefDb);
                        // COUNT must be exactly 1. A database that exists but is not ONLINE
                        // (offline or restoring, for example) gives 0 and stops here.
                        int varMi = Convert.ToInt32(dbCmd.ExecuteScalar());

                        if (varMi != 1)
                        {
                            MessageBox.Show(
                                "Hedef veritabanı bulunamadı veya çevrimdışı.");
                            return;
                        }
                    }

                    // Mevcut veritabanının MDF/LDF yolları alınır.
                    // Restore işleminde aynı hedef dosyalar kullanılmalıdır.
                    string mdfPath = "";
                    string ldfPath = "";

                    // These counts and paths describe the target's current files, so the restore
                    // later overwrites those same files in place.
                    int mevcutMdfSayisi = 0;
                    int mevcutLdfSayisi = 0;
                    using (SqlCommand pathCmd = new SqlCommand(
                        @"SELECT type_desc, physical_name
                          FROM sys.master_files
                          WHERE database_id = DB_ID(@db)", conn))
                    {
                        pathCmd.Parameters.AddWithValue("@db", hedefDb);

                        using (SqlDataReader r = pathCmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                string tipi =
                                    Convert.ToString(r["type_desc"]);

                                string dosya =
                                    Convert.ToString(r["physical_name"]);

                                // ROWS marks data files and LOG marks log files. Rows with any
                                // other type_desc are ignored.
                                if (tipi == "ROWS")
                                {
                                    mdfPath = dosya;
                                    mevcutMdfSayisi++;
                                }

                                if (tipi == "LOG")
                                {
                                    ldfPath = dosya;
                                    mevcutLdfSayisi++;
                                }
                            }
                        }
                    }
                    // Exactly one data file and one log file are required. A target with an extra
                    // secondary data file gives mevcutMdfSayisi 2 and is refused.
                    if (!(mevcutMdfSayisi == 1 &&
                          mevcutLdfSayisi == 1 &&
                          !string.IsNullOrWhiteSpace(mdfPath) &&
                          !string.IsNullOrWhiteSpace(ldfPath)))
                    {
                        MessageBox.Show(
                            "Hedef veritabanının dosya yapısı desteklenmiyor.\n" +
                            "İşlem iptal edildi.");
                        return;
                    }

                    using (SqlCommand verifyCmd = new SqlCommand(
                        "RESTORE VERIFYONLY FROM DISK = @bak",
                        conn))
                    {
                        verifyCmd.Parameters.AddWithValue("@bak", bakPath);
                        verifyCmd.CommandTimeout = 0;
                        // An invalid backup throws here, before the header and file list are read.
                        verifyCmd.ExecuteNonQuery();
                    }

                    using (SqlCommand headerCmd = new SqlCommand(
                        "RESTORE HEADERONLY FROM DISK = @bak",
                        conn))
                    {
                        headerCmd.Parameters.AddWithValue("@bak", bakPath);
                        headerCmd.CommandTimeout = 120;

                        using (SqlDataReader r = headerCmd.ExecuteReader())
                        {
                            if (!r.Read())
                                throw new Exception(
                                    "Yedek bilgileri okunamadı.");

                            string dbAdi =
                                Convert.ToString(r["DatabaseName"]);

                            // The backup must come from a database with the same name as the
                            // target, ignoring case; a backup of any other database is refused.
                            if (!string.Equals(
                                dbAdi,
                                hedefDb,
                                StringComparison.OrdinalIgnoreCase))
                            {
                                MessageBox.Show(
                                    "Yedek farklı bir veritabanına ait!\n\n" +
                                    "Yedekteki: " + dbAdi + "\n" +
                                    "Hedef: " + hedefDb);
                                return;
                            }
                        }
                    }

                    // Yedek içindeki gerçek LogicalName değerleri alınır.
                    // Örn: BarkodDb55 ve BarkodDb55_log
                    string logicalMdf = "";
                    string logicalLdf = "";

                    // These counters make sure the backup has exactly one data file and one log
                    // file, so that the two MOVE clauses below cover all of its files.
                    int yedekMdfSayisi = 0;
                    int yedekLdfSayisi = 0;
                    using (SqlCommand filesCmd = new SqlCommand(
                        "RESTORE FILELISTONLY FROM DISK = @bak",
                        conn))
                    {
                        filesCmd.Parameters.AddWithValue("@bak", bakPath);
                        filesCmd.CommandTimeout = 120;
                        using (SqlDataReader r = filesCmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                string tip =
                                    Convert.ToString(r["Type"]);

                                string logicalName =
                                    Convert.ToString(r["LogicalName"]);

                                // Type is compared exactly as SQL Server returns it: "D" for data
                                // and "L" for log.
                                if (tip == "D")
                                {
                                    logicalMdf = logicalName;
                                    yedekMdfSayisi++;
                                }

                                if (tip == "L")
                                {
                                    logicalLdf = logicalName;
                                    yedekLdfSayisi++;
                                }
                            }
                        }
                    }
                    // A different number of data or log files in the backup stops the restore
                    // before the safety backup is taken.
                    if (yedekMdfSayisi != 1 || yedekLdfSayisi != 1)
                    {
                        MessageBox.Show(
                            "Yedekte beklenmeyen MDF/LDF dosya yapısı var.");
                        return;
                    }

                    // Geri yüklemeden önce bir güvenlik yedeği alınır.
                    // Geri yükleme başarısız olursa son durum geri alınabilsin diye.
                    string guvenlikYedegi = GuvenlikYedegiAl(conn, hedefDb);

                    // The safety backup is checked before the user is asked, so its path in the
                    // dialog is known to be a valid backup.
                    using (SqlCommand verifyGuvenlikCmd = new SqlCommand(
                        "RESTORE VERIFYONLY FROM DISK = @dosya",
                        conn))
                    {
                        verifyGuvenlikCmd.Parameters.AddWithValue("@dosya", guvenlikYedegi);
                        verifyGuvenlikCmd.CommandTimeout = 0;
                        verifyGuvenlikCmd.ExecuteNonQuery();
                    }

                    // Button2 (No) is the default, so pressing Enter does not start the restore.
                    var dr = MessageBox.Show(
                        "GERİ YÜKLEME ONAYI\n\n" +
                        "Hedef veritabanı: " + hedefDb + "\n\n" +
                        "Yüklenecek yedek:\n" + bakPath + "\n\n" +
                        "Oluşturulan güvenlik yedeği:\n" + guvenlikYedegi + "\n\n" +
                        "Mevcut veriler yedekteki verilerle değiştirilecek!\n\n" +
                        "Devam etmek istiyor musunuz?",
                        "CallenexMatik - Geri Yükleme",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2);

                    if (dr != DialogResult.Yes)
                        return;

                    // Logical names come from the backup and physical paths from the current
                    // target, with quotes doubled. REPLACE overwrites the target, and RECOVERY
                    // leaves it online.
                    string sql =
                        "RESTORE DATABASE " + safeDb +
                        " FROM DISK = @bak WITH REPLACE, " +
                        "MOVE N'" + logicalMdf.Replace("'", "''") +
                        "' TO N'" + mdfPath.Replace("'", "''") + "', " +
                        "MOVE N'" + logicalLdf.Replace("'", "''") +
                        "' TO N'" + ldfPath.Replace("'", "''") + "', " +
                        "RECOVERY";

                    bool singleUserAlindi = false;

                    try
                    {
                        // The flag is set before the ALTER runs, so the finally block tries
                        // MULTI_USER even when the SINGLE_USER command itself failed.
                        singleUserAlindi = true;

                        using (SqlCommand killCmd = new SqlCommand(
                            "ALTER DATABASE " + safeDb +
                            " SET SINGLE_USER WITH ROLLBACK IMMEDIATE",
                            conn))
                        {
                            killCmd.CommandTimeout = 120;
                            killCmd.ExecuteNonQuery();
                        }

                        using (SqlCommand restoreCmd = new SqlCommand(sql, conn))
                        {
                            restoreCmd.Parameters.AddWithValue("@bak", bakPath);
                            restoreCmd.CommandTimeout = 0;
                            restoreCmd.ExecuteNonQuery();
                        }
                    }
                    finally
                    {
                        if (singleUserAlindi)
                        {
                            try
                            {
                                // The DB_ID guard skips the ALTER when the database no longer
                                // exists after a failed restore, so this step does not fail for a
                                // missing database.
                                using (var multiUserCmd = new SqlCommand(
                                    "IF DB_ID(@db) IS NOT NULL " +
                                    "ALTER DATABASE " + safeDb +
                                    " SET MULTI_USER",
                                    conn))
                                {
                                    multiUserCmd.Parameters.AddWithValue("@db", hedefDb);
                                    multiUserCmd.CommandTimeout = 120;
                                    multiUserCmd.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                // The original error is kept as the inner exception. A throw from
                                // this finally replaces any exception from the try, and the outer
                                // catch shows only this message.
                                throw new InvalidOperationException(
                                    "Veritabanı MULTI_USER durumuna alınamadı.\n\n" +
                                    "SQL Server üzerinden kontrol gerekiyor.",
                                    ex
                                );
                            }
                        }
                    }
                }

                // Reached only after the RESTORE command completed and MULTI_USER was set without
                // error; CallenexMatikAc follows.
                MessageBox.Show(
                    "Geri yükleme komutu başarıyla tamamlandı!\n\n" +
                    "Veritabanı: " + hedefDb,
                    "CallenexMatik",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                // Restore başarılıysa CallenexMatik'i aç
                CallenexMatikAc();
            }
            catch (Exception ex)
            {
                // Everything is shown here, including a cancelled password prompt and a failure to
                // set MULTI_USER; nothing is rethrown.
                MessageBox.Show(
                    "Geri yükleme hatası:\n\n" +
                    ex.Message,
                    "CallenexMatik",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The file is checked again at click time because it may have been moved after it was
        /// chosen.
        /// </summary>
        private void bYukle_Click(object sender, EventArgs e)
        {
            // Yükle butonu (tek/çoklu kullanıcı karar verici)
            if (string.IsNullOrWhiteSpace(_bakPath) || !File.Exists(_bakPath))
            {
                MessageBox.Show("Önce geçerli bir .bak dosyası seçin.");
                return;
            }
            // ÇOKLU KULLANICIDA: yalnızca ANA bilgisayardan çalışsın
            if (ObtaVel.VeritabaniAyarlari.CokluKullanici)
            {
                // The multi-user path leaves bYukle enabled. CokluKullaniciGeriYukle itself checks
                // whether this is the main computer.
                CokluKullaniciGeriYukle(_bakPath);
                return;
            }

            // TEK KULLANICI -> ESKİ ÇALIŞMA
            bYukle.Enabled = false;
            // RestoreFromBak runs on the UI thread, so the button stays disabled until it returns,
            // and the finally enables it again even after an error.
            try
            {
                RestoreFromBak(_bakPath);
            }
            finally
            {
                bYukle.Enabled = true;
            }
        }

        /// <summary>
        /// Adds a bottom-docked button for the single-to-multi-user transfer without touching the
        /// designer code.
        /// </summary>
        private void AktarimButonunuEkle()
        {
            // Enabled is worked out once, at construction, from the multi-user setting and the
            // main-computer check. The click handler checks both again.
            _btnTeklidenCokluyaAktar = new Button
            {
                Name = "btnTeklidenCokluyaAktar",
                Text = "Tek Kullanıcıdan Çokluya Aktar (.bak)",
                Height = 38,
                Dock = System.Windows.Forms.DockStyle.Bottom,
                Enabled = ObtaVel.VeritabaniAyarlari.CokluKullanici && ObtaVel.VeritabaniAyarlari.AnaBilgisayarMi()
            };

            _btnTeklidenCokluyaAktar.Click += btnTeklidenCokluyaAktar_Click;

            // The height grows by 45 so there is room for the 38-pixel button docked at the
            // bottom.
            this.ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 45);
            this.Controls.Add(_btnTeklidenCokluyaAktar);
            // BringToFront moves the new button to the front of the form's controls.
            _btnTeklidenCokluyaAktar.BringToFront();
        }

        private void btnTeklidenCokluyaAktar_Click(object sender, EventArgs e)
        {
            // The mode is checked again on each click, because the Enabled value of the button was
            // fixed when the form was built.
            if (!ObtaVel.VeritabaniAyarlari.CokluKullanici || !ObtaVel.VeritabaniAyarlari.AnaBilgisayarMi())
            {
                MessageBox.Show("Aktarım yalnızca çoklu kullanıcı ANA bilgisayarında yapılabilir.");
                return;
            }

            // A target firm is required before the file dialog opens, because TeklidenCokluyaAktar
            // derives the target database from it.
            if (string.IsNullOrWhiteSpace(_seciliFirma))
            {
                MessageBox.Show("Hedef firma CallenexMatik'ten alınamadı. İşlem iptal edildi.");
                return;
            }

            using (OpenFileDialog ofd = new OpenFileDialog
            {
                Title = "Tek kullanıcı sisteminden alınmış SQL yedeğini seçiniz",
                Filter = "SQL yedek (*.bak)|*.bak",
                CheckFileExists = true,
                InitialDirectory = Directory.Exists(@"C:\SQLYedek")
                    ? @"C:\SQLYedek"
                    : Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
            })
            {
                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;

                // The button stays disabled for the whole synchronous transfer; the finally
                // enables it again even when TeklidenCokluyaAktar fails.
                _btnTeklidenCokluyaAktar.Enabled = false;
                try
                {
                    TeklidenCokluyaAktar(ofd.FileName);
                }
                finally
                {
                    _btnTeklidenCokluyaAktar.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Loads a backup taken from a single-user database into an existing multi-user database
        /// whose name has the required prefix. The backup's logical files are moved onto the
        /// target's current physical files. Before anything is overwritten, the user must type the
        /// target name exactly and then also answer Yes. Errors are thrown as
        /// InvalidOperationException and shown by the catch at the end.
        /// </summary>
        private void TeklidenCokluyaAktar(string bakPath)
        {
            string hedefDb;

            // The same case-sensitive mapping as in CokluKullaniciGeriYukle; other firm names are
            // used as the database name directly.
            if (string.Equals(_seciliFirma, "MIRITRO-CALRORIX",
                              StringComparison.Ordinal))
            {
                hedefDb = "MiritroCalrorix";
            }
            else
            {
                hedefDb = _seciliFirma;
            }

            // The target must start with the prefix, ignoring case. The fixed name produced by the
            // mapping above does not start with it, so that firm is always refused here.
            if (string.IsNullOrWhiteSpace(hedefDb) ||
                !hedefDb.StartsWith(
                    "FinaxFirma_",
                    StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(
                    "Aktarım yalnızca FinaxFirma_ ile başlayan hedef veritabanlarında kullanılabilir.\n" +
                    "Gerçek veritabanlarına yanlışlıkla aktarım yapılmasını önlemek için işlem durduruldu.",
                    "CallenexMatik - Aktarım Güvenliği",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }
            if (!File.Exists(bakPath))
            {
                MessageBox.Show("Seçilen yedek dosyası bulunamadı.");
                return;
            }

            // The name is quoted in brackets with any ] doubled, for use in the ALTER and RESTORE
            // statements.
            string safeDb =
                "[" + hedefDb.Replace("]", "]]") + "]";

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // No separate role check follows here, because SqlYoneticiBaglantisiAc only
                // returns connections whose login is sysadmin.
                using (SqlConnection conn = SqlYoneticiBaglantisiAc())
                {
                    using (var dbCmd = new SqlCommand(
                        @"SELECT COUNT(*)
FROM sys.databases
WHERE name = @db AND state_desc = 'ONLINE'",
                        conn))
                    {
                        dbCmd.Parameters.AddWithValue("@db", hedefDb);

                        int varMi = Convert.ToInt32(dbCmd.ExecuteScalar());

                        // The target must exist and be ONLINE; otherwise the method throws, and
                        // the outer catch shows the message.
                        if (varMi != 1)
                        {
                            throw new InvalidOperationException(
                                "Hedef SQL veritabanı bulunamadı veya çevrimdışı.");
                        }
                    }

                    string mevcutMdf = "";
                    string mevcutLdf = "";
                    int mevcutMdfSayisi = 0;
                    int mevcutLdfSayisi = 0;

                    using (var pathCmd = new SqlCommand(
                        @"
SELECT type_desc, physical_name
FROM sys.master_files
WHERE database_id = DB_ID(@db)",
                        conn))
                    {
                        pathCmd.Parameters.AddWithValue("@db", hedefDb);

                        using (var r = pathCmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                string tip =
                                    Convert.ToString(r["type_desc"]);

                                string dosya =
                                    Convert.ToString(r["physical_name"]);

                                if (tip == "ROWS")
                                {
                                    mevcutMdf = dosya;
                                    mevcutMdfSayisi++;
                                }

                                if (tip == "LOG")
                                {
                                    mevcutLdf = dosya;
                                    mevcutLdfSayisi++;
                                }
                            }
                        }
                    }

                    // Exactly one data file and one log file are required on the target, so that
                    // the two MOVE clauses cover all of its files.
                    if (!(mevcutMdfSayisi == 1 &&
                          mevcutLdfSayisi == 1 &&
                          !string.IsNullOrWhiteSpace(mevcutMdf) &&
                          !string.IsNullOrWhiteSpace(mevcutLdf)))
                    {
                        throw new InvalidOperationException(
                            "Hedef veritabanının MDF/LDF düzeni desteklenmiyor.");
                    }

                    using (var verifyCmd = new SqlCommand(
                        "RESTORE VERIFYONLY FROM DISK = @bak",
                        conn))
                    {
                        verifyCmd.Parameters.AddWithValue("@bak", bakPath);
                        verifyCmd.CommandTimeout = 0;
                        // An invalid backup throws a SqlException here, before any header is read.
                        verifyCmd.ExecuteNonQuery();
                    }

                    string kaynakDb = "";

                    using (var headerCmd = new SqlCommand(
                        "RESTORE HEADERONLY FROM DISK = @bak",
                        conn))
                    {
                        headerCmd.Parameters.AddWithValue("@bak", bakPath);
                        headerCmd.CommandTimeout = 120;

                        using (var r = headerCmd.ExecuteReader())
                        {
                            if (!r.Read())
                                throw new InvalidOperationException(
                                    "Yedek başlığı okunamadı.");

                            kaynakDb =
                                Convert.ToString(r["DatabaseName"]);

                            // A second header row means the file holds more than one backup set.
                            // It is refused because RESTORE without a FILE option uses the first
                            // set, which might not be the one intended.
                            if (r.Read())
                                throw new InvalidOperationException(
                                    "Dosya birden fazla yedek seti içeriyor. " +
                                    "Tek yedek setli .bak seçiniz.");
                        }
                    }
                    // The source name must contain "BarkodDb55" anywhere, ignoring case.
                    // "barkoddb55_old" passes, while a blank name or any other name is refused.
                    if (string.IsNullOrWhiteSpace(kaynakDb) ||
                        kaynakDb.IndexOf(
                            "BarkodDb55",
                            StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        throw new InvalidOperationException(
                            "Seçilen yedek BarkodDb55 adlı tek kullanıcı veritabanından alınmış görünmüyor.\n" +
                            "Yedekteki veritabanı: " + kaynakDb);
                    }

                    string kaynakMdf = "";
                    string kaynakLdf = "";
                    int kaynakMdfSayisi = 0;
                    int kaynakLdfSayisi = 0;

                    using (var fileCmd = new SqlCommand(
                        "RESTORE FILELISTONLY FROM DISK = @bak",
                        conn))
                    {
                        fileCmd.Parameters.AddWithValue("@bak", bakPath);
                        fileCmd.CommandTimeout = 120;

                        using (var r = fileCmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                string tip =
                                    Convert.ToString(r["Type"]);

                                // LogicalName is read only for data and log rows. Each row type is
                                // counted so that the check below can demand exactly one of each.
                                if (tip == "D")
                                {
                                    kaynakMdf =
                                        Convert.ToString(r["LogicalName"]);

                                    kaynakMdfSayisi++;
                                }

                                if (tip == "L")
                                {
                                    kaynakLdf =
                                        Convert.ToString(r["LogicalName"]);

                                    kaynakLdfSayisi++;
                                }
                            }
                        }
                    }

                    // More than one data or log file, or none at all, makes the source
                    // unsupported.
                    if (kaynakMdfSayisi != 1 ||
                        kaynakLdfSayisi != 1)
                    {
                        throw new InvalidOperationException(
                            "Kaynak yedeğin MDF/LDF yapısı desteklenmiyor.");
                    }

                    // Returns the trimmed typed text, or null when the dialog is cancelled.
                    string onay =
                        HedefAdiOnayiIste(
                            kaynakDb,
                            hedefDb,
                            bakPath);

                    // A cancel ends the transfer quietly, before any safety backup is written.
                    if (onay == null)
                        return;

                    // The comparison is ordinal and case-sensitive, so typing the name in lower
                    // case cancels the transfer.
                    if (!string.Equals(
                        onay,
                        hedefDb,
                        StringComparison.Ordinal))
                    {
                        MessageBox.Show(
                            "Yazdığınız hedef veritabanı adı eşleşmiyor. Aktarım iptal edildi.");
                        return;
                    }

                    // The safety backup is taken after the typed confirmation but before the final
                    // Yes/No, so a No here still leaves the safety file on disk.
                    string guvenlikBak =
                        GuvenlikYedegiAl(conn, hedefDb);

                    using (var guvenlikVerifyCmd = new SqlCommand(
                        "RESTORE VERIFYONLY FROM DISK = @bak",
                        conn))
                    {
                        guvenlikVerifyCmd.Parameters.AddWithValue("@bak", guvenlikBak);
                        guvenlikVerifyCmd.CommandTimeout = 0;
                        guvenlikVerifyCmd.ExecuteNonQuery();
                    }

                    // Button2 (No) is the default, so pressing Enter does not overwrite the
                    // target.
                    var dr = MessageBox.Show(
                        "TEK KULLANICIDAN ÇOKLUYA AKTARIM\n\n" +
                        "Kaynak veritabanı: " + kaynakDb + "\n" +
                        "Hedef veritabanı: " + hedefDb + "\n\n" +
                        "Yüklenecek dosya:\n" + bakPath + "\n\n" +
                        "Hedefin güvenlik yedeği:\n" + guvenlikBak + "\n\n" +
                        "HEDEFTEKİ MEVCUT TÜM VERİLER SİLİNİP KAYNAK YEDEĞİN VERİLERİYLE DEĞİŞECEK.\n" +
                        "Bu işlem logo/evrak dosyalarını taşımaz.\n\n" +
                        "Devam edilsin mi?",
                        "CallenexMatik - Veri Aktarımı",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2);

                    if (dr != DialogResult.Yes)
                        return;

                    // The target keeps its name and file locations even though the backup came
                    // from another database. REPLACE allows the restore to go ahead despite the
                    // different database name in the backup.
                    string sql =
                        "RESTORE DATABASE " + safeDb +
                        " FROM DISK = @bak WITH REPLACE, " +
                        "MOVE N'" + kaynakMdf.Replace("'", "''") + "' " +
                        "TO N'" + mevcutMdf.Replace("'", "''") + "', " +
                        "MOVE N'" + kaynakLdf.Replace("'", "''") + "' " +
                        "TO N'" + mevcutLdf.Replace("'", "''") + "', " +
                        "RECOVERY";

                    bool singleUserAlindi = false;

                    try
                    {
                        // Set before the ALTER, so the finally block tries MULTI_USER even when
                        // SINGLE_USER failed.
                        singleUserAlindi = true;

                        using (var killCmd = new SqlCommand(
                            "ALTER DATABASE " + safeDb +
                            " SET SINGLE_USER WITH ROLLBACK IMMEDIATE",
                            conn))
                        {
                            killCmd.CommandTimeout = 120;
                            killCmd.ExecuteNonQuery();
                        }

                        using (var restoreCmd = new SqlCommand(sql, conn))
                        {
                            restoreCmd.Parameters.AddWithValue("@bak", bakPath);
                            restoreCmd.CommandTimeout = 0;
                            restoreCmd.ExecuteNonQuery();
                        }
                    }
                    finally
                    {
                        if (singleUserAlindi)
                        {
                            try
                            {
                                // The DB_ID guard skips the ALTER if the target no longer exists
                                // after a failed restore.
                                using (var multiUserCmd = new SqlCommand(
                                    "IF DB_ID(@db) IS NOT NULL " +
                                    "ALTER DATABASE " + safeDb +
                                    " SET MULTI_USER",
                                    conn))
                                {
                                    multiUserCmd.Parameters.AddWithValue("@db", hedefDb);
                                    multiUserCmd.CommandTimeout = 120;
                                    multiUserCmd.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                // The original error is kept as the inner exception. A throw from
                                // this finally replaces any exception from the try.
                                throw new InvalidOperationException(
                                    "Hedef veritabanı MULTI_USER durumuna alınamadı. SQL Server'da kontrol ediniz.",
                                    ex);
                            }
                        }
                    }
                }

                // The message reminds the user that only the database was transferred, not logo or
                // document files; CallenexMatikAc follows.
                MessageBox.Show(
                    "Aktarım tamamlandı.\n" +
                    "Hedef: " + hedefDb + "\n\n" +
                    "Firma kayıtlarını ve lisansı kontrol edin. Logo/evrak dosyaları ayrıca aktarılmalıdır.",
                    "CallenexMatik",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                // CallenexMatik'e dön
                CallenexMatikAc();
            }
            catch (Exception ex)
            {
                // Everything thrown above is shown here, including the InvalidOperationException
                // checks and a cancelled password prompt.
                MessageBox.Show(
                    "Aktarım yapılamadı:\n\n" + ex.Message,
                    "CallenexMatik - Aktarım",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // The cursor goes back to the default whether the transfer succeeded, returned
                // early or failed.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A typed-confirmation dialog. The caller compares its return value with the target name,
        /// so only a matching typed name lets the transfer go on.
        /// </summary>
        private string HedefAdiOnayiIste(
            string kaynak,
            string hedef,
            string dosya)
        {
            using (Form f = new Form())
            {
                f.Text = "CallenexMatik - Aktarım Hedefini Doğrula";
                // CenterParent centres on the owner, which ShowDialog(this) below supplies.
                f.StartPosition = FormStartPosition.CenterParent;
                f.Size = new System.Drawing.Size(540, 280);
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.MaximizeBox = false;
                f.MinimizeBox = false;

                Label lbl = new Label
                {
                    Left = 16,
                    Top = 12,
                    Width = 490,
                    Height = 115,
                    Text =
                        "UYARI: Hedef veritabanının tüm kayıtları değiştirilecektir!\n\n" +
                        "Kaynak: " + kaynak + "\n" +
                        "Hedef: " + hedef + "\n\n" +
                        "Onaylamak için hedef veritabanı adını aynen yazınız:"
                };

                TextBox txt = new TextBox
                {
                    Left = 16,
                    Top = 134,
                    Width = 490
                };

                Button tamam = new Button
                {
                    Text = "Onayla",
                    Left = 292,
                    Top = 175,
                    Width = 100,
                    DialogResult = DialogResult.OK
                };

                Button iptal = new Button
                {
                    Text = "İptal",
                    Left = 401,
                    Top = 175,
                    Width = 100,
                    DialogResult = DialogResult.Cancel
                };

                f.Controls.AddRange(new Control[] { lbl, txt, tamam, iptal });
                // Enter acts as Onayla and Escape as İptal.
                f.AcceptButton = tamam;
                f.CancelButton = iptal;

                // Trim drops spaces around the typed text, so " X " counts as "X". Any result
                // other than OK, including closing the window, returns null.
                return f.ShowDialog(this) == DialogResult.OK
                    ? txt.Text.Trim()
                    : null;
            }
        }

        /// <summary>
        /// Attached in the designer but empty, so nothing happens when the form loads.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
        }
    }
}
