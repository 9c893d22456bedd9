/*
 * Builds the fixed folder layout under one root: a folder per firm whose App_Data holds the
 * BarkodDb55 data and log files, plus a template folder that uses the same file names.
 */
using System;
using System.IO;

namespace ObtaVel.Helpers
{
    internal static class FirmaPath
    {
        // Uygulamadaki: C:\Firmalar\<Firma>\App_Data\BarkodDb55.mdf
        public static string Root => @"C:\Firmalar";

        public static string FirmaDir(string firma)
        {
            // A blank name is rejected here, and so by every per-firm helper below, since each one
            // builds on FirmaDir.
            if (string.IsNullOrWhiteSpace(firma))
                throw new InvalidOperationException("Firma adı boş.");

            return Path.Combine(Root, firma);
        }

        public static string AppData(string firma) => Path.Combine(FirmaDir(firma), "App_Data");
        public static string Mdf(string firma) => Path.Combine(AppData(firma), "BarkodDb55.mdf");
        public static string Ldf(string firma) => Path.Combine(AppData(firma), "BarkodDb55_log.ldf");

        // Şablon firma
        public static string SablonAppData() => Path.Combine(Root, "_Sablon", "App_Data");
        public static string SablonMdf() => Path.Combine(SablonAppData(), "BarkodDb55.mdf");
        public static string SablonLdf() => Path.Combine(SablonAppData(), "BarkodDb55_log.ldf");
    }
}
