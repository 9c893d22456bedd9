using System;
using System.IO;

namespace ObtaVel.Helpers
{
    /// <summary>
    /// Each company lives under Root\&lt;name&gt;\App_Data; the name is joined to the path as
    /// given.
    /// </summary>
    internal static class FirmaPath
    {
        public static string Root => @"C:\Firmalar";

        /// <summary>
        /// Throws for a null, empty or whitespace name; every other path here goes through this
        /// check.
        /// </summary>
        public static string FirmaDir(string firma)
        {
            if (string.IsNullOrWhiteSpace(firma))
                throw new InvalidOperationException("Firma adı boş.");

            return Path.Combine(Root, firma);
        }

        public static string AppData(string firma)
            => Path.Combine(FirmaDir(firma), "App_Data");

        public static string Mdf(string firma)
            => Path.Combine(AppData(firma), "BarkodDb55.mdf");

        public static string Ldf(string firma)
            => Path.Combine(AppData(firma), "BarkodDb55_log.ldf");

        // 🔵 ŞABLON AppData
        public static string SablonAppData()
            => Path.Combine(Root, "_Sablon", "App_Data");

        // Şablon veritabanı dosyaları
        public static string SablonMdf()
            => Path.Combine(SablonAppData(), "BarkodDb55.mdf");

        /// <summary>
        /// The template files sit under Root\_Sablon with the same file names as a company's.
        /// </summary>
        public static string SablonLdf()
            => Path.Combine(SablonAppData(), "BarkodDb55_log.ldf");
    }
}
