/*
 * Builds Entity Framework contexts that point at one firm's database and releases a firm's LocalDB
 * file from the local LocalDB instance. Create reads the configured EF connection string, swaps in
 * a SQL connection built from the VeritabaniAyarlari mode flag, and gets file locations from
 * FirmaPath. EnsureDetached does nothing in network mode; otherwise it detaches every LocalDB
 * database that has the given file attached.
 */
using System;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;

namespace ObtaVel.Helpers
{
    internal static class DbFactory
    {
        /// <summary>
        /// BarkodDbEntities2 contexti firma DB'si ile olusturur.
        /// Cok kullanici = false ise: tek PC, LocalDB, her firma kendi MDF (AttachDBFilename)
        /// Cok kullanici = true  ise: ag modu, SQL Server'a baglanti
        /// </summary>
        public static BarkodDbEntities2 Create(string firma)
        {
            // Only the provider part of the configured EF string is replaced below, so the
            // metadata and provider entries from the config are kept.
            string efConnTemplate =
                ConfigurationManager.ConnectionStrings["BarkodDbEntities2"].ConnectionString;

            var ef = new EntityConnectionStringBuilder(efConnTemplate);

            SqlConnectionStringBuilder sqlb;

            if (!VeritabaniAyarlari.CokluKullanici)
            {
                string firmaDir = FirmaPath.FirmaDir(firma);
                // Points this AppDomain's DataDirectory at the firm folder, so any |DataDirectory|
                // path resolved later in the process refers to this firm.
                AppDomain.CurrentDomain.SetData("DataDirectory", firmaDir);

                string mdfFull = FirmaPath.Mdf(firma);

                // Checked before connecting, so a missing file surfaces as FileNotFoundException
                // carrying the path rather than as a later connection error.
                if (!File.Exists(mdfFull))
                    throw new FileNotFoundException("MDF bulunamadı:", mdfFull);

                sqlb = new SqlConnectionStringBuilder
                {
                    DataSource = @"(LocalDB)\MSSQLLocalDB",
                    IntegratedSecurity = true,
                    AttachDBFilename = mdfFull,
                    MultipleActiveResultSets = true,
                    ConnectTimeout = 5
                };
            }
            else
            {
                // Both settings must be non-blank, though only Sunucu goes into the connection;
                // the catalog below comes from the firm name, not from Veritabani.
                if (string.IsNullOrWhiteSpace(VeritabaniAyarlari.Sunucu))
                    throw new InvalidOperationException("SQL Server adresi belirtilmemiş.");

                if (string.IsNullOrWhiteSpace(VeritabaniAyarlari.Veritabani))
                    throw new InvalidOperationException("Veritabanı adı belirtilmemiş.");

                // The catalog is the firm name itself, except for one firm name that maps to a
                // differently spelled database; the credentials come from saved settings.
                sqlb = new SqlConnectionStringBuilder
                {
                    DataSource = VeritabaniAyarlari.Sunucu,
                    InitialCatalog = (firma == "MIRITRO-YUKSELEN"
    ? "MiritroYukselen"
    : firma),

                    IntegratedSecurity = false,
                    UserID = VeritabaniAyarlari.KullaniciAdi,
                    Password = VeritabaniAyarlari.Parola,
                    MultipleActiveResultSets = true,
                    ConnectTimeout = 10
                };
            }

            ef.ProviderConnectionString = sqlb.ToString();

            return new BarkodDbEntities2(ef.ToString());
        }

        // Bu kural LocalDB dosyasini aciklarken gecerli.
        public static void EnsureDetached(string mdfPath)
        {
            // Sadece LocalDB modunda gecerli
            if (VeritabaniAyarlari.CokluKullanici) return;

            using (SqlConnection conn = new SqlConnection(
                @"Data Source=(LocalDB)\MSSQLLocalDB;Initial Catalog=master;Integrated Security=True"))
            {
                conn.Open();

                // Names are collected and the reader is closed before any ALTER or detach runs,
                // because this connection has no MARS and cannot run a second command while a
                // reader is open.
                var dbNames = new List<string>();

                // Aynı dosyayı kimin kullandığını bul
                const string findSql = @"
                    SELECT DISTINCT DB_NAME(mf.database_id)
                    FROM sys.master_files mf
                    WHERE LOWER(mf.physical_name) = LOWER(@p)";

                using (SqlCommand cmd = new SqlCommand(findSql, conn))
                {
                    cmd.Parameters.AddWithValue("@p", mdfPath);

                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            string db = rdr[0] as string;
                            if (!string.IsNullOrWhiteSpace(db))
                                dbNames.Add(db);
                        }
                    }
                }

                // Hangi isimle açılırsa açılsın önce onu At
                foreach (string dbName in dbNames)
                {
                    // The name is escaped two ways: ']' doubled for the [..] identifier and a
                    // single quote doubled for the N'..' literal passed to sp_detach_db.
                    string bracketName = dbName.Replace("]", "]]");
                    string literalName = dbName.Replace("'", "''");

                    // SINGLE_USER WITH ROLLBACK IMMEDIATE ends other sessions so the detach can go
                    // ahead; the empty CATCH lets a failure on one name pass silently while the
                    // loop continues.
                    using (var fix = new SqlCommand($@"
                        BEGIN TRY
                            ALTER DATABASE [{bracketName}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE;
                            EXEC sp_detach_db N'{literalName}';
                        END TRY BEGIN CATCH END CATCH;", conn))
                    {
                        fix.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
