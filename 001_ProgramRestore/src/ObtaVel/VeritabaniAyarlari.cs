/*
 * Holds the database connection settings in static fields, saves them to an XML file under the
 * user's local application data folder, and decides whether the configured server is this machine.
 * Kaydet copies the fields into an AyarBilgileri object, encrypts the password with DPAPI for the
 * current user and overwrites the file. Yukle reads the file back, fills missing strings and
 * decrypts the password. A password saved this way can be decrypted only under the same Windows
 * user account. Without a file, Yukle leaves the fields at their initial values.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace ObtaVel
{
    public static class VeritabaniAyarlari
    {
        // Varsayılan değerler
        public static bool   CokluKullanici = false;
        public static string Sunucu         = "";
        public static string Veritabani     = "GarsaRex";
        public static string KullaniciAdi   = "finaxmatik";
        public static string Parola         = "";

        /// <summary>
        /// Ayarlı sunucu BU bilgisayarı mı gösteriyor?
        /// Çok kullanıcı modu seçilmediyse her zaman true döner (local sistem).
        /// </summary>
        public static bool AnaBilgisayarMi()
        {
            // In single-user mode the server value is not checked at all.
            if (!CokluKullanici) return true; // Local sistem — hiçbir kısıtlama yok

            string s = (Sunucu ?? "").Trim();
            // In multi-user mode, a blank server never counts as this machine.
            if (string.IsNullOrWhiteSpace(s)) return false; // Sunucu girilmemiş

            // "BILGISAYAR_ADI\SQLEXPRESS" veya "BILGISAYAR_ADI,1433" → host kısmını al
            string host = s.Split('\\')[0].Split(',')[0].Trim();

            // Makine adıyla, ".", "localhost" veya "(local)" ise aynı bilgisayar
            return host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase) ||
                   host == "." ||
                   host.Equals("localhost", StringComparison.OrdinalIgnoreCase) ||
                   host.Equals("(local)", StringComparison.OrdinalIgnoreCase);
        }

        // -------------------------------------------------------
        // DPAPI ile parola koru / çöz
        // -------------------------------------------------------
        private static string ParolaCoz(string sifreliParola)
        {
            // A null or empty stored value gives an empty password, matching what ParolaSifrele
            // writes for an empty one.
            if (string.IsNullOrEmpty(sifreliParola)) return "";
            // Non-Base64 text throws FormatException, and data protected by another user throws
            // CryptographicException; neither is caught here, so Yukle passes them to its caller.
            byte[] data      = Convert.FromBase64String(sifreliParola);
            byte[] cozulmus  = ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(cozulmus);
        }

        private static string ParolaSifrele(string parola)
        {
            // An empty password is stored as an empty string rather than an encrypted blob.
            if (string.IsNullOrEmpty(parola)) return "";
            byte[] data      = Encoding.UTF8.GetBytes(parola);
            // With null entropy, only the current-user scope binds the data.
            byte[] sifrelenmis = ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(sifrelenmis);
        }

        // -------------------------------------------------------
        // Ayar dosyası yolu
        // -------------------------------------------------------
        private static string AyarDosyasi
        {
            get
            {
                // The path is rebuilt on every access rather than cached.
                string klasor = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "CallenexMatik");
                return Path.Combine(klasor, "VeritabaniAyarlari.xml");
            }
        }

        // -------------------------------------------------------
        // Kaydet / Yükle
        // -------------------------------------------------------
        public static void Kaydet()
        {
            string klasor = Path.GetDirectoryName(AyarDosyasi);
            // Does nothing if the folder exists; the FileStream below would fail if it were
            // missing.
            Directory.CreateDirectory(klasor);

            var bilgi = new AyarBilgileri
            {
                CokluKullanici  = CokluKullanici,
                Sunucu          = Sunucu,
                Veritabani      = Veritabani,
                KullaniciAdi    = KullaniciAdi,
                SifreliParola   = ParolaSifrele(Parola)
            };

            var serializer = new XmlSerializer(typeof(AyarBilgileri));
            // FileMode.Create truncates any existing file, so each save fully replaces the
            // previous settings.
            using (var fs = new FileStream(AyarDosyasi, FileMode.Create, FileAccess.Write))
            {
                serializer.Serialize(fs, bilgi);
            }
        }

        public static void Yukle()
        {
            if (!File.Exists(AyarDosyasi)) return;

            var serializer = new XmlSerializer(typeof(AyarBilgileri));
            using (var fs  = new FileStream(AyarDosyasi, FileMode.Open, FileAccess.Read))
            {
                // A file whose root element does not match AyarBilgileri makes Deserialize throw
                // InvalidOperationException.
                var bilgi      = (AyarBilgileri)serializer.Deserialize(fs);

                // A missing element leaves the bool false, which switches to single-user mode.
                CokluKullanici = bilgi.CokluKullanici;
                Sunucu         = bilgi.Sunucu         ?? "";
                // A missing element gives an empty name here, not the "GarsaRex" default.
                Veritabani     = bilgi.Veritabani     ?? "";
                KullaniciAdi   = bilgi.KullaniciAdi   ?? "finaxmatik";
                Parola         = ParolaCoz(bilgi.SifreliParola);
            }
        }

        /// <summary>
        /// XmlSerializer needs a public type with a parameterless constructor, so this class is
        /// public.
        /// </summary>
        public class AyarBilgileri
        {
            public bool   CokluKullanici { get; set; }
            public string Sunucu         { get; set; }
            public string Veritabani     { get; set; }
            public string KullaniciAdi   { get; set; }
            public string SifreliParola  { get; set; }
        }
    }
}
