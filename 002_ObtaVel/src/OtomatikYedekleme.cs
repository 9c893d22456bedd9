/*
 * Takes a full SQL Server backup of a firm's database into a per-firm folder under a fixed root,
 * zips it, checks the archive and mails it to the address stored in that firm's database.
 * TumFirmalarinYedeginiKontrolEt is the entry point: with multi-user settings it runs only on the
 * main computer and walks every firm database, otherwise it handles the current firm.
 * GunlukYedekKontrolEt looks for a dated success file, holds an exclusive lock file while working,
 * and writes the success file only after YedekAlVeMailGonder returns. That method chains
 * SqlYedegiAl, YedegiZipYap and YedegiMailGonder and deletes the .bak at the end.
 */
using ICSharpCode.SharpZipLib.Zip;
using MimeKit;
using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace ObtaVel
{
    public static class OtomatikYedekleme
    {
        /// <summary>
        /// Each firm gets a subfolder here; the error log folder also sits under this root.
        /// </summary>
        private const string AnaYedekKlasoru = @"C:\SQLYedek\Otomatik";

        public static string FirmaKlasorunuHazirla(string firmaKodu, string firmaAdi)
        {
            if (string.IsNullOrWhiteSpace(firmaKodu))
                throw new ArgumentException("Firma kodu boş olamaz.");

            // Keeps only letters, digits, '_' and '-', so "AB 01/x" becomes "AB01x" and no slash
            // or dot can lead the path outside the root.
            string temizKod = new string(firmaKodu.Where(c =>
                char.IsLetterOrDigit(c) || c == '_' || c == '-').ToArray());

            // A code made only of dropped characters, such as "../", ends up empty and is rejected
            // here.
            if (string.IsNullOrWhiteSpace(temizKod))
                throw new ArgumentException("Geçersiz firma kodu.");

            string klasor = Path.Combine(AnaYedekKlasoru, temizKod);
            Directory.CreateDirectory(klasor);

            return klasor;
        }

        public static string SqlYedegiAl(string firmaKodu, string firmaAdi, string baglantiCumlesi)
        {
            string klasor = FirmaKlasorunuHazirla(firmaKodu, firmaAdi);
            // The name comes from local time to the second, so two backups of one firm in the same
            // second target the same file, which WITH INIT then overwrites.
            string dosya = Path.Combine(
                klasor,
                DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bak");

            using (var baglanti = new SqlConnection(baglantiCumlesi))
            {
                baglanti.Open();

                string veritabani;
                // The database name is read from the open connection, so it is whatever database
                // the connection string selects.
                using (var veriKomutu = new SqlCommand("SELECT DB_NAME()", baglanti))
                    veritabani = Convert.ToString(veriKomutu.ExecuteScalar());

                if (string.IsNullOrWhiteSpace(veritabani))
                    throw new InvalidOperationException("Veritabanı adı alınamadı.");

                // The database name cannot be a parameter, so it is bracket-quoted with any ']'
                // doubled, for example a]b becomes [a]]b]; the file path goes in as a parameter.
                // COPY_ONLY keeps this backup out of the regular backup chain, and CHECKSUM makes
                // the server verify pages while writing.
                string sql = "BACKUP DATABASE [" + veritabani.Replace("]", "]]") +
                             "] TO DISK = @dosya WITH INIT, COPY_ONLY, CHECKSUM";

                using (var komut = new SqlCommand(sql, baglanti))
                {
                    // The path is written by the database server, while File.Exists below checks
                    // this machine, so the check passes only when both see the same path.
                    komut.Parameters.AddWithValue("@dosya", dosya);
                    // Zero means no time limit, since a large database backup can run far longer
                    // than the default command timeout.
                    komut.CommandTimeout = 0;
                    komut.ExecuteNonQuery();
                }
            }

            if (!File.Exists(dosya))
                throw new IOException("Yedek dosyası oluşturulamadı.");

            return dosya;
        }

        public static string YedegiZipYap(string bakDosyasi)
        {
            if (!File.Exists(bakDosyasi))
                throw new FileNotFoundException("Yedek dosyası bulunamadı.", bakDosyasi);

            // The archive sits next to the .bak with the same base name; Create mode fails if that
            // file already exists.
            string zipDosyasi = Path.ChangeExtension(bakDosyasi, ".zip");

            using (ZipArchive zip = System.IO.Compression.ZipFile.Open(zipDosyasi, ZipArchiveMode.Create))
            {
                // The entry holds only the file name, with no folder, which is what
                // YedekAlVeMailGonder looks for when it checks the archive.
                zip.CreateEntryFromFile(
                    bakDosyasi,
                    Path.GetFileName(bakDosyasi),
                    CompressionLevel.Optimal);
            }

            return zipDosyasi;
        }

        public static string SifreliZipOlustur(string bakDosyasi, string parola)
        {
            if (!File.Exists(bakDosyasi))
                throw new FileNotFoundException("Yedek dosyası bulunamadı.", bakDosyasi);

            if (string.IsNullOrWhiteSpace(parola))
                throw new ArgumentException("ZIP parolası boş olamaz.");

            // ZIP dosyasını kaydedeceğimiz yer
            string zipDosyasi = Path.ChangeExtension(bakDosyasi, ".zip");

            if (File.Exists(zipDosyasi))
                throw new IOException("Bu isimde ZIP dosyası zaten mevcut.");

            using (FileStream fsOut = File.Create(zipDosyasi))
            using (ZipOutputStream zipStream = new ZipOutputStream(fsOut))
            {
                // Level 9 is the strongest compression, and setting AESKeySize on the entry makes
                // the password apply as AES-256 encryption rather than the older zip cipher.
                zipStream.SetLevel(9);
                zipStream.Password = parola;
                // With IsStreamOwner set, disposing the zip stream also closes the file stream it
                // writes to.
                zipStream.IsStreamOwner = true;

                ZipEntry entry = new ZipEntry(Path.GetFileName(bakDosyasi))
                {
                    DateTime = DateTime.Now,
                    AESKeySize = 256,
                };

                zipStream.PutNextEntry(entry);

                using (FileStream fs = File.OpenRead(bakDosyasi))
                {
                    fs.CopyTo(zipStream);
                }

                // CloseEntry ends the single entry and Finish writes the zip directory; without
                // these steps the archive would not be readable.
                zipStream.CloseEntry();
                zipStream.Finish();
            }

            return zipDosyasi;
        }

        public static void YedegiMailGonder(string zipDosyasi, string aliciEposta, string firmaAdi)
        {
            if (!File.Exists(zipDosyasi))
                throw new FileNotFoundException("ZIP yedeği bulunamadı.", zipDosyasi);

            if (string.IsNullOrWhiteSpace(aliciEposta))
                throw new ArgumentException("Firma e-posta adresi boş.");

            var ayar = Properties.Settings.Default;
            string gonderen = ayar.GmailUser;
            string sifre = ayar.GmailAppPassword;
            string smtpHost = ayar.SmtpHost;
            // A port of zero or less in the settings falls back to 587, which suits the STARTTLS
            // connection used below.
            int port = ayar.SmtpPort > 0 ? ayar.SmtpPort : 587;

            if (string.IsNullOrWhiteSpace(gonderen) ||
                string.IsNullOrWhiteSpace(sifre))
                throw new InvalidOperationException("E-posta gönderici ayarları eksik.");

            MimeMessage mesaj = new MimeMessage();

            mesaj.From.Add(new MailboxAddress("FinaxMatik", gonderen));
            // Parse throws on an address it cannot read, so a malformed stored address stops the
            // send before any connection is made.
            mesaj.To.Add(MailboxAddress.Parse(aliciEposta));
            mesaj.Subject = "FinaxMatik - Günlük Yedek - " + firmaAdi;

            BodyBuilder temaBuilder = new BodyBuilder();

            temaBuilder.TextBody =
                "Sayın Yetkili,\n\n" +
                firmaAdi + " firmasına ait veritabanı yedeği ekte gönderilmiştir.\n\n" +
                "Tarih: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm") + "\n\n" +
                "FinaxMatik Otomatik Yedekleme Sistemi";
            temaBuilder.Attachments.Add(zipDosyasi);

            mesaj.Body = temaBuilder.ToMessageBody();

            using (MailKit.Net.Smtp.SmtpClient istemci = new MailKit.Net.Smtp.SmtpClient())
            {
                istemci.Connect(smtpHost, port, MailKit.Security.SecureSocketOptions.StartTls);
                istemci.Authenticate(gonderen, sifre);
                istemci.Send(mesaj);
                istemci.Disconnect(true);
            }
        }

        public static void YedekAlVeMailGonder(string firma)
        {
            if (string.IsNullOrWhiteSpace(firma))
                throw new Exception("Firma seçilmedi.");

            string yedekDosyasi;

            // 1) Firma veritabanından yedek al
            using (BarkodDbEntities2 db = Helpers.DbFactory.Create(firma))
            {
                var cn = (System.Data.SqlClient.SqlConnection)db.Database.Connection;
                yedekDosyasi = SqlYedegiAl(firma, firma, cn.ConnectionString);
            }

            // 2) ZIP oluştur
            string zipDosyasi = YedegiZipYap(yedekDosyasi);

            // 3) ZIP içini doğrula
            using (ZipArchive zip = System.IO.Compression.ZipFile.OpenRead(zipDosyasi))
            {
                // The archive counts as valid only if it has an entry with the .bak file's name
                // whose uncompressed length equals the .bak size on disk.
                ZipArchiveEntry girdi = zip.Entries.FirstOrDefault(x =>
                    x.Name.Equals(
                        Path.GetFileName(yedekDosyasi),
                        StringComparison.OrdinalIgnoreCase));

                if (girdi == null || girdi.Length != new FileInfo(yedekDosyasi).Length)
                    throw new Exception("ZIP içindeki yedek doğrulanamadı.");
            }

            // 4) Mail adresi
            string aliciMail;
            using (BarkodDbEntities2 db = Helpers.DbFactory.Create(firma))
            {
                // The address is taken from the first Sabit row, with no ordering, and a table
                // without rows yields null and the error below.
                aliciMail = db.Sabit
                    .Select(x => x.Eposta)
                    .FirstOrDefault();
            }

            if (string.IsNullOrWhiteSpace(aliciMail))
                throw new Exception("Firmanın e-posta adresi kayıtlı değil.");

            // 5) Mail gönder
            YedegiMailGonder(zipDosyasi, aliciMail, firma);

            // 6) Başarılıysa .bak dosyasını sil
            if (File.Exists(yedekDosyasi)) File.Delete(yedekDosyasi);
        }


        public static void GunlukYedekKontrolEt(string firma)
        {
            if (string.IsNullOrWhiteSpace(firma))
                return;

            // Çok kullanıcıda yalnız ana bilgisayar çalışırsa
            if (VeritabaniAyarlari.CokluKullanici)
            {
                if (!VeritabaniAyarlari.AnaBilgisayarMi())
                    return;
            }

            // At 23:30 the expected date is today, at 09:00 it is yesterday, so a day's backup is
            // due from 23:00 that day onward.
            DateTime simdi = DateTime.Now;

            // 23:00'ten sonra açılırsa bugünün, öncesinde açılırsa dünün yedeği beklenir
            DateTime kontrolEdilecekTarih =
                simdi.Hour >= 23
                    ? simdi.Date
                    : simdi.Date.AddDays(-1);

            // Calling this also creates the firm folder when it is missing.
            string firmaKlasoru = FirmaKlasorunuHazirla(firma, firma);

            // Her firma için bağımsız başarı kaydı
            string basariDosyasi = Path.Combine(
                firmaKlasoru,
                "BasariliYedek_" + kontrolEdilecekTarih.ToString("yyyyMMdd") + ".txt");

            // Only the file's existence matters; its content is just the time it was written.
            if (File.Exists(basariDosyasi))
                return;

            string lockDosyasi = Path.Combine(firmaKlasoru, "Yedekleme.lock");

            // FileShare.None makes a second process that reaches this point fail with an
            // IOException instead of waiting; that exception goes to the caller. The lock file
            // itself is never deleted.
            using (var kilit = new FileStream(
                lockDosyasi,
                FileMode.OpenOrCreate,
                FileAccess.ReadWrite,
                FileShare.None))
            {
                // Kilit alınırken başka oturum yedeği almış olabilir
                if (File.Exists(basariDosyasi))
                    return;

                // Mail gönderilmeden başarı kaydı yazılmaz
                YedekAlVeMailGonder(firma);

                // If the backup or the mail throws, this line is never reached, so the next call
                // tries again for the same date.
                File.WriteAllText(
                    basariDosyasi,
                    DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
            }
        }

        public static void TumFirmalarinYedeginiKontrolEt()
        {
            if (VeritabaniAyarlari.CokluKullanici)
            {
                if (!VeritabaniAyarlari.AnaBilgisayarMi())
                    return;

                // Each firm is handled on its own: a failure is appended to the log file with its
                // message, and the loop goes on with the next firm.
                var firmalar = SqlFirmaYonetimi.FirmaVeritabanlariniGetir();

                foreach (string firma in firmalar)
                {
                    try
                    {
                        GunlukYedekKontrolEt(firma);
                    }
                    catch (Exception ex)
                    {
                        string logKlasor = @"C:\SQLYedek\Otomatik\Loglar";
                        Directory.CreateDirectory(logKlasor);

                        File.AppendAllText(
                            Path.Combine(logKlasor, "Hatalar.txt"),
                            DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " | " +
                            firma + " | " + ex.Message + Environment.NewLine);
                    }
                }
            }
            else
            {
                // In single-user mode only the current firm is checked, and any exception reaches
                // this method's caller.
                if (!string.IsNullOrWhiteSpace(AppCtx.Firma))
                    GunlukYedekKontrolEt(AppCtx.Firma);
            }
        }
    }
}
