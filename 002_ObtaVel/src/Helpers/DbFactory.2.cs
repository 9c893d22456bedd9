using System.Data.Entity;
using System.IO;

namespace ObtaVel.Helpers
{
    internal static class DbFactory
    {
        /// <summary>
        /// Builds a context bound to one company's database file; throws FileNotFoundException when
        /// that file does not exist, so a new company must have its files in place first.
        /// </summary>
        public static BarkodDbEntities2 Create(string firma)
        {
            string dir = FirmaPath.FirmaDir(firma);

            // ✅ EDMX içindeki |DataDirectory| bu yolu kullanacak
            System.AppDomain.CurrentDomain.SetData("DataDirectory", dir);

            // DataDirectory is set before this check, so it already points at the company folder
            // even when the method then throws.
            string mdf = FirmaPath.Mdf(firma);
            if (!File.Exists(mdf))
                throw new FileNotFoundException("MDF bulunamadı:", mdf);

            // 1) DB connection string
            var dbBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder
            {
                DataSource = @"(LocalDB)\MSSQLLocalDB",
                IntegratedSecurity = true,

                // ✅ ÇEKME/ATTACH TEK NOKTA: burada
                AttachDBFilename = mdf,

                MultipleActiveResultSets = true,
                ConnectTimeout = 5
            };

            // 2) EF connection builder (EDMX metadata ile)
            var efBuilder = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder(
                System.Configuration.ConfigurationManager.ConnectionStrings["BarkodDbEntities2"].ConnectionString
            );

            // Keeps the EDMX metadata from the configured entry and swaps in only the provider
            // part, so every company shares one model but opens its own file.
            efBuilder.ProviderConnectionString = dbBuilder.ToString();

            return new BarkodDbEntities2(efBuilder.ToString());
        }

        /// <summary>
        /// Detaches every database that has this file open, so the file can afterwards be copied,
        /// moved or deleted.
        /// </summary>
        public static void EnsureDetached(string mdfPath)
        {
            using (var cs = new System.Data.SqlClient.SqlConnection(
                @"Data Source=(LocalDB)\MSSQLLocalDB;Initial Catalog=master;Integrated Security=True"))
            {
                cs.Open();

                // Bu MDF'i hangi DB'ler kullanıyor?
                var dbNames = new System.Collections.Generic.List<string>();

                // Compared in lower case because Windows paths are case-insensitive; DISTINCT
                // keeps one row per database even when it has several files.
                using (var q = new System.Data.SqlClient.SqlCommand(@"
                    SELECT DISTINCT DB_NAME(mf.database_id)
                    FROM sys.master_files mf
                    WHERE LOWER(mf.physical_name) = LOWER(@p)", cs))
                {
                    q.Parameters.AddWithValue("@p", mdfPath);

                    using (var r = q.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // DB_NAME gives null when the id no longer maps to a database, so such
                            // rows are skipped.
                            var name = r[0] as string;
                            if (!string.IsNullOrWhiteSpace(name))
                                dbNames.Add(name);
                        }
                    }
                }

                // Her ihtimale karşı paylaşımlı erişimi sök
                foreach (var dbName in dbNames)
                {
                    // Doubling the closing bracket keeps the name valid inside [..]; doubling the
                    // quote does the same inside N'..'.
                    string bracketName = dbName.Replace("]", "]]");
                    string literalName = dbName.Replace("'", "''");

                    // ROLLBACK IMMEDIATE drops other sessions so the detach can run; the empty
                    // CATCH means a failure for one database neither stops the loop nor raises.
                    using (var fix = new System.Data.SqlClient.SqlCommand($@"
                        BEGIN TRY
                            ALTER DATABASE [{bracketName}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE;
                            EXEC sp_detach_db N'{literalName}';
                        END TRY BEGIN CATCH END CATCH;", cs))
                    {
                        fix.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
