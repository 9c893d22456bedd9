/*
 * Resolves where firm logos and documents live on disk and prepares a shared Windows folder for
 * them. Every firm path starts from AnaKlasor, which is the saved storage setting or a default
 * under the user's local application data. Per-firm folders sit directly under it and are named
 * after the active firm or database. A separate fixed folder on the C: drive is turned into a
 * network share: its NTFS rights are granted when it is first created, and the share itself is
 * created through net.exe after an administrator check, then verified through WMI. Write access is
 * tested by actually writing and deleting a temporary file.
 */
using System;
using System.IO;
using ObtaVel.Properties;

namespace ObtaVel
{
    /// <summary>
    /// Firma logo ve evraklarının dosya sisteminde tutulduğu klasörler.
    /// </summary>
    public static class DosyaDepolama
    {
        /// <summary>
        /// Reads the setting on every access, so a path saved with AnaKlasorYolunuKaydet takes
        /// effect at once. A blank or whitespace setting falls back to a fixed two-level folder
        /// under the current user's local application data.
        /// </summary>
        public static string AnaKlasor
        {
            get
            {
                string kayitliYol = Settings.Default.DosyaDepolamaYolu;
                if (!string.IsNullOrWhiteSpace(kayitliYol))
                    return kayitliYol.Trim();

                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "FinaxMatik",
                    "Dosyalar");
            }
        }

        /// <summary>
        /// These two folders are shared across firms, unlike AktifLogoKlasoru and
        /// AktifEvrakKlasoru, which sit inside a firm folder.
        /// </summary>
        public static string LogoKlasoru => Path.Combine(AnaKlasor, "Logolar");
        public static string EvrakKlasoru => Path.Combine(AnaKlasor, "Evraklar");

        /// <summary>
        /// Maps a firm's database name to a folder directly under AnaKlasor. The name is trimmed,
        /// then rejected if it holds any invalid file-name character or a slash or backslash, or if
        /// it is "." or "..". This keeps the result from climbing out of, or nesting below, the
        /// main folder. For example, " Firma01 " gives &lt;AnaKlasor&gt;\Firma01, while "..\x"
        /// throws ArgumentException. Blank input also throws.
        /// </summary>
        public static string FirmaKlasoru(string veritabaniAdi)
        {
            if (string.IsNullOrWhiteSpace(veritabaniAdi))
                throw new ArgumentException("Firma veritabanı adı boş olamaz.");

            string guvenliAd = veritabaniAdi.Trim();
            if (guvenliAd.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                || guvenliAd == "." || guvenliAd == ".."
                || guvenliAd.Contains("/") || guvenliAd.Contains("\\"))
                throw new ArgumentException("Geçersiz firma veritabanı adı.");

            return Path.Combine(AnaKlasor, guvenliAd);
        }

        /// <summary>
        /// Uses AppCtx.Firma when it is not blank, otherwise VeritabaniAyarlari.Veritabani. If both
        /// are blank, FirmaKlasoru throws. The property is evaluated on every read, so switching
        /// firm changes the result.
        /// </summary>
        public static string AktifLogoKlasoru => Path.Combine(FirmaKlasoru(
            !string.IsNullOrWhiteSpace(AppCtx.Firma) ? AppCtx.Firma : VeritabaniAyarlari.Veritabani), "Logolar");
        public static string AktifEvrakKlasoru => Path.Combine(FirmaKlasoru(
            !string.IsNullOrWhiteSpace(AppCtx.Firma) ? AppCtx.Firma : VeritabaniAyarlari.Veritabani), "Evraklar");

        /// <summary>
        /// Veritabanındaki göreli evrak yolunu ana klasör üzerinden çözer.
        /// Tam yol geldiyse aynen kullanır.
        /// </summary>
        public static string DosyaYolunuCoz(string kayitliYol)
        {
            // Blank input yields an empty string rather than the main folder itself.
            if (string.IsNullOrWhiteSpace(kayitliYol))
                return "";

            string yol = kayitliYol.Trim();
            if (Path.IsPathRooted(yol))
                return yol;

            // Relative paths are joined to AnaKlasor, not to the firm folder, so stored paths must
            // already include the firm and subfolder parts. For example, "Firma01\Evraklar\a.pdf"
            // becomes <AnaKlasor>\Firma01\Evraklar\a.pdf.
            return Path.Combine(AnaKlasor, yol);
        }

        /// <summary>
        /// CreateDirectory builds any missing parents and does nothing when the folder exists, so
        /// this can be called repeatedly. It throws through FirmaKlasoru when no firm or database
        /// name is set.
        /// </summary>
        public static void KlasorleriHazirla()
        {
            Directory.CreateDirectory(AktifLogoKlasoru);
            Directory.CreateDirectory(AktifEvrakKlasoru);
        }

        /// <summary>
        /// Ana bilgisayarda ortak dosya klasörünü oluşturur; klasör yeni oluşturulduysa
        /// kimliği doğrulanmış kullanıcılara değiştirme izni verir.
        /// </summary>
        public static void AnaBilgisayarKlasorunuHazirla()
        {
            string depolamaYolu = "C:\\FinaxMatikDosyalar";
            // Existence is checked before creating because the access rule below is added only
            // when this call made the folder. An existing folder keeps whatever rights it already
            // has.
            bool yeniKlasorOlustu = !Directory.Exists(depolamaYolu);
            Directory.CreateDirectory(depolamaYolu);
            if (!yeniKlasorOlustu) return;

            // Authenticated Users is taken by well-known SID, so the rule matches the group
            // whatever the Windows display language.
            var authenticatedUsers = new System.Security.Principal.SecurityIdentifier(
                System.Security.Principal.WellKnownSidType.AuthenticatedUserSid,
                null);

            var guvenlik = Directory.GetAccessControl(depolamaYolu);
            // Modify with container and object inheritance lets the rule flow to every subfolder
            // and file created later.
            var izin = new System.Security.AccessControl.FileSystemAccessRule(
                authenticatedUsers,
                System.Security.AccessControl.FileSystemRights.Modify,
                System.Security.AccessControl.InheritanceFlags.ContainerInherit |
                System.Security.AccessControl.InheritanceFlags.ObjectInherit,
                System.Security.AccessControl.PropagationFlags.None,
                System.Security.AccessControl.AccessControlType.Allow);

            guvenlik.AddAccessRule(izin);
            Directory.SetAccessControl(depolamaYolu, guvenlik);
        }

        /// <summary>
        /// Blank paths are rejected, so once a path is saved, AnaKlasor no longer falls back to the
        /// default. The value is trimmed and written to user settings immediately.
        /// </summary>
        public static void AnaKlasorYolunuKaydet(string yol)
        {
            if (string.IsNullOrWhiteSpace(yol))
                throw new ArgumentException("Dosya depolama yolu boş olamaz.");

            Settings.Default.DosyaDepolamaYolu = yol.Trim();
            Settings.Default.Save();
        }

        /// <summary>
        /// FinaxMatikDosyalar paylaşımının ortak klasöre bağlı olup olmadığını kontrol eder.
        /// </summary>
        public static bool OrtakKlasorPaylasimiVarMi()
        {
            string depolamaYolu = "C:\\FinaxMatikDosyalar";
            try
            {
                // Only the first WMI row is examined. The method returns true only when that
                // share's path equals the fixed folder after both are fully resolved, stripped of
                // a trailing backslash and compared case-insensitively. No matching share, or a
                // share with an empty path, gives false.
                using (var searcher = new System.Management.ManagementObjectSearcher(
                    "SELECT Name, Path FROM Win32_Share WHERE Name = 'FinaxMatikDosyalar'"))
                {
                    foreach (System.Management.ManagementObject share in searcher.Get())
                    {
                        string paylasimYolu = Convert.ToString(share["Path"]);
                        if (string.IsNullOrWhiteSpace(paylasimYolu))
                            return false;

                        return string.Equals(
                            Path.GetFullPath(paylasimYolu).TrimEnd('\\'),
                            Path.GetFullPath(depolamaYolu).TrimEnd('\\'),
                            StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any WMI failure is rethrown as InvalidOperationException with the original as
                // the inner exception, so callers can tell "could not check" apart from "no
                // share".
                throw new InvalidOperationException(
                    "Windows ortak klasör paylaşımı kontrol edilemedi. Mevcut paylaşım değiştirilmedi.\n\n" + ex.Message,
                    ex);
            }

            return false;
        }

        /// <summary>
        /// Ortak klasörü oluşturup FinaxMatikDosyalar adıyla ağda paylaşır.
        /// Windows yönetici yetkisi gerektirir.
        /// </summary>
        public static void OrtakKlasorPaylasiminiOlustur()
        {
            // An already correct share ends the call before the administrator check, so no
            // elevation is needed in that case.
            if (OrtakKlasorPaylasimiVarMi())
                return;

            if (!YoneticiYetkisiVarMi())
                throw new UnauthorizedAccessException("Ortak klasör paylaşımı oluşturmak için Windows yönetici yetkisi gerekiyor.");

            string depolamaYolu = "C:\\FinaxMatikDosyalar";
            Directory.CreateDirectory(depolamaYolu);

            // Bu paylaşım adı farklı bir klasöre bağlıysa değiştirilmez.
            using (var share = new System.Diagnostics.Process())
            {
                // Run with only a share name, net share exits with 0 when a share of that name
                // exists. Reaching this point means that share does not point at the fixed folder,
                // so the method throws instead of redefining it.
                share.StartInfo.FileName = "net.exe";
                share.StartInfo.Arguments = "share FinaxMatikDosyalar";
                share.StartInfo.UseShellExecute = false;
                share.StartInfo.CreateNoWindow = true;
                share.Start();
                share.WaitForExit();
                if (share.ExitCode == 0)
                    throw new InvalidOperationException("FinaxMatikDosyalar paylaşımı farklı bir klasöre bağlı. Mevcut paylaşım değiştirilmedi.");
            }

            // Farklı Windows dillerinde GRANT için hesap adları SID→NTAccount çözümlemesiyle alınır.
            using (var grant = new System.Diagnostics.Process())
            {
                grant.StartInfo.FileName = "net.exe";
                string yonetici = new System.Security.Principal.SecurityIdentifier(
                    System.Security.Principal.WellKnownSidType.BuiltinAdministratorsSid,
                    null).Translate(typeof(System.Security.Principal.NTAccount)).Value;
                string kullanicilar = new System.Security.Principal.SecurityIdentifier(
                    System.Security.Principal.WellKnownSidType.AuthenticatedUserSid,
                    null).Translate(typeof(System.Security.Principal.NTAccount)).Value;
                // Administrators get FULL and Authenticated Users get CHANGE at share level. The
                // names are quoted because localized account names can contain spaces.
                grant.StartInfo.Arguments = "share FinaxMatikDosyalar=\"" + depolamaYolu + "\""
                    + " /GRANT:\"" + yonetici + "\",FULL"
                    + " /GRANT:\"" + kullanicilar + "\",CHANGE";
                grant.StartInfo.UseShellExecute = false;
                grant.StartInfo.CreateNoWindow = true;
                grant.Start();
                grant.WaitForExit();
                if (grant.ExitCode != 0)
                    throw new InvalidOperationException("Ortak klasör paylaşımı oluşturulamadı. Windows yönetici yetkisi gerekebilir.");
            }

            // A final WMI check confirms the new share points at the expected folder.
            if (!OrtakKlasorPaylasimiVarMi())
                throw new InvalidOperationException("Paylaşım oluşturuldu ancak doğrulanamadı.");
        }

        /// <summary>
        /// Checks the current process token. Under UAC, a non-elevated process normally reports
        /// false even for an administrator account.
        /// </summary>
        public static bool YoneticiYetkisiVarMi()
        {
            using (var identity = System.Security.Principal.WindowsIdentity.GetCurrent())
            {
                var principal = new System.Security.Principal.WindowsPrincipal(identity);
                return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
        }

        /// <summary>
        /// Windows "Users" grubunun işletim sistemi dilindeki adını SID üzerinden çözer.
        /// </summary>
        public static string WindowsKullanicilarGrubunuGetir()
        {
            // Translate returns the localized DOMAIN\name form, for example BUILTIN\Users on an
            // English system.
            return new System.Security.Principal.SecurityIdentifier(
                System.Security.Principal.WellKnownSidType.BuiltinUsersSid,
                null).Translate(typeof(System.Security.Principal.NTAccount)).Value;
        }

        /// <summary>
        /// Works only on the fixed C: folder and returns false when it is missing rather than
        /// creating it.
        /// </summary>
        public static bool KlasorYazmaIzniVarMi()
        {
            string depolamaYolu = "C:\\FinaxMatikDosyalar";
            if (!Directory.Exists(depolamaYolu))
                return false;
            try
            {
                // A random 32-hex-digit GUID name keeps concurrent tests from clashing with each
                // other or with real files.
                string testDosyasi = Path.Combine(depolamaYolu, Guid.NewGuid().ToString("N") + ".tmp");
                try
                {
                    File.WriteAllText(testDosyasi, "FinaxMatik Test");
                    return File.Exists(testDosyasi);
                }
                finally
                {
                    // A failure during deletion here reaches the outer catch, so the result
                    // becomes false even if the write succeeded.
                    if (File.Exists(testDosyasi))
                        File.Delete(testDosyasi);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Verilen klasöre (boşsa ana klasöre) gerçek bir test dosyası yazarak yazma iznini sınar.
        /// </summary>
        public static bool OrtakKlasoreYazmaIzniVarMi(string klasorYolu = null)
        {
            // Defaults to AnaKlasor, not the fixed C: folder, so it tests the configured storage
            // path, which may be a network path.
            string depolamaYolu = string.IsNullOrWhiteSpace(klasorYolu) ? AnaKlasor : klasorYolu.Trim();
            string testDosyasi = Path.Combine(depolamaYolu, Guid.NewGuid().ToString("N") + ".tmp");
            try
            {
                File.WriteAllText(testDosyasi, "FinaxMatik Test");
                return File.Exists(testDosyasi);
            }
            catch
            {
                return false;
            }
            finally
            {
                // Delete errors are swallowed here, so the result reflects only whether the write
                // worked, and a test file may be left behind.
                try { if (File.Exists(testDosyasi)) File.Delete(testDosyasi); } catch { }
            }
        }
    }
}
