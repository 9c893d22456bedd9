/*
 * Connects this machine to a network share with a given user and password through the Windows
 * networking API, and separately checks whether a share path is reachable. Baglan fills a native
 * resource record, calls WNetAddConnection2, and throws a Win32Exception carrying the returned
 * code when it is not zero. Only after a successful connection does it pass the server part of the
 * path, with the same credentials, to WindowsKimlikBilgisi.Kaydet.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;

namespace ObtaVel
{
    public static class OrtakKlasorBaglantisi
    {
        /// <summary>
        /// Sequential Unicode layout so the fields marshal in this exact order as the native
        /// structure that mpr.dll expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(
            ref NETRESOURCE kaynak,
            string parola,
            string kullaniciAdi,
            int bayraklar);

        public static bool ErisimVarMi(string klasorYolu)
        {
            // Null or blank paths give false without touching the file system; otherwise the
            // result is just whether the directory can be seen right now.
            return !string.IsNullOrWhiteSpace(klasorYolu) && Directory.Exists(klasorYolu);
        }

        public static void Baglan(string klasorYolu, string kullaniciAdi, string parola)
        {
            if (string.IsNullOrWhiteSpace(klasorYolu))
                throw new ArgumentException("Ortak klasör yolu boş olamaz.");

            NETRESOURCE kaynak = new NETRESOURCE
            {
                dwType = 1,
                lpRemoteName = klasorYolu
            };

            int sonuc = WNetAddConnection2(ref kaynak, parola, kullaniciAdi, 0x00000001);

            if (sonuc != 0)
                throw new Win32Exception(sonuc, "Ortak klasör bağlantısı kurulamadı.");

            // Takes the first path segment after the leading backslashes, for example
            // "\\srv01\yedek\gunluk" becomes "srv01".
            string sunucu = klasorYolu.TrimStart('\\').Split('\\')[0];
            WindowsKimlikBilgisi.Kaydet(sunucu, kullaniciAdi, parola);
        }
    }
}
