/*
 * Manages per-firm SQL Server databases: it lists them, reads their display names, creates new
 * ones from a template backup, grants backup rights and deletes them after a verified backup.
 * Listing and display-name lookups connect with the SQL login held in VeritabaniAyarlari.
 * Creating, fixing rights and deleting connect to master with Windows integrated security and
 * first require sysadmin membership through FirmaOlusturmaYetkisiVarMi. A firm database is one
 * whose name has the FinaxFirma_ prefix or matches one of three fixed names. YeniFirmaOlustur
 * stores the typed name as a FinaxGorunenAd extended property that FirmaGorunenAdiniGetir reads
 * back, and FirmaSil uses the listing as a gate before dropping anything.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ObtaVel
{
    /// <summary>
    /// Holds no state: every method builds its own connection from the current VeritabaniAyarlari
    /// values, so changed settings apply on the next call.
    /// </summary>
    public static class SqlFirmaYonetimi
    {
        /// <summary>
        /// Returns the names of online firm databases that the configured SQL login can enter,
        /// sorted by name. Connection and query errors are not caught here and reach the caller.
        /// </summary>
        public static List<string> FirmaVeritabanlariniGetir()
        {
            List<string> firmaListesi = new List<string>();

            // Uses SQL authentication with a 10-second connect timeout, so the list reflects what
            // the configured login can see, not what the Windows user can see.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
            {
                DataSource = VeritabaniAyarlari.Sunucu,
                InitialCatalog = "master",
                IntegratedSecurity = false,
                UserID = VeritabaniAyarlari.KullaniciAdi,
                Password = VeritabaniAyarlari.Parola,
                ConnectTimeout = 10
            };

            using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
            {
                conn.Open();

                // HAS_DBACCESS drops databases the login cannot open. In the LIKE pattern, [_]
                // matches a literal underscore; a bare _ would match any one character, so a name
                // like FinaxFirmaX would also qualify.
                string sql =
@"SELECT d.name
  FROM sys.databases AS d
  WHERE d.state_desc = 'ONLINE'
    AND d.name NOT IN ('master', 'model', 'msdb', 'tempdb')
    AND HAS_DBACCESS(d.name) = 1
AND (
d.name IN ('GarsaRex', 'FinaxTestFirma', 'FinaxRestoreTest')    OR d.name LIKE 'FinaxFirma[_]%'
)
  ORDER BY d.name";

                using (SqlCommand cmd = new SqlCommand(sql, conn))
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        firmaListesi.Add(dr.GetString(0));
                    }
                }
            }

            return firmaListesi;
        }

        /// <summary>
        /// Returns the label shown for a database: the FinaxGorunenAd property if it holds
        /// non-blank text, otherwise the name with a leading FinaxFirma_ removed. For example,
        /// FinaxFirma_Acme with no property gives Acme, GarsaRex comes back unchanged, and null or
        /// blank input gives an empty string.
        /// </summary>
        public static string FirmaGorunenAdiniGetir(string veritabaniAdi)
        {
            if (string.IsNullOrWhiteSpace(veritabaniAdi))
                return "";

            // The fallback is computed before connecting so it is ready if the lookup below fails.
            string gorunenAd = veritabaniAdi;

            if (gorunenAd.StartsWith("FinaxFirma_", StringComparison.OrdinalIgnoreCase))
                gorunenAd = gorunenAd.Substring("FinaxFirma_".Length);

            // Any failure in this block, including being unable to open the database, is
            // swallowed, so a name is still returned.
            try
            {
                // Connects straight into the firm database with a 5-second timeout, which limits
                // how long an unreachable server can stall each lookup.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
                {
                    DataSource = VeritabaniAyarlari.Sunucu,
                    InitialCatalog = veritabaniAdi,
                    IntegratedSecurity = false,
                    UserID = VeritabaniAyarlari.KullaniciAdi,
                    Password = VeritabaniAyarlari.Parola,
                    ConnectTimeout = 5
                };

                using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
                {
                    conn.Open();

                    // class = 0 restricts the lookup to properties set on the database itself,
                    // which is the kind YeniFirmaOlustur writes.
                    string sql = @"SELECT CAST(value AS nvarchar(255))
                  FROM sys.extended_properties
                  WHERE class = 0
                    AND name = N'FinaxGorunenAd'";

                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        object sonuc = cmd.ExecuteScalar();

                        // ExecuteScalar gives null when no row matches and DBNull when the value
                        // is NULL. Both cases, like a whitespace-only value, fall through to the
                        // fallback.
                        if (sonuc != null && sonuc != DBNull.Value)
                        {
                            string veri = sonuc.ToString().Trim();

                            if (!string.IsNullOrWhiteSpace(veri))
                                return veri;
                        }
                    }
                }
            }
            catch
            {
            }

            return gorunenAd;
        }

        /// <summary>
        /// Reports whether the current Windows user is a sysadmin on the server. Every other
        /// outcome gives false, including a connection failure or a NULL result that
        /// Convert.ToInt32 cannot convert.
        /// </summary>
        public static bool FirmaOlusturmaYetkisiVarMi()
        {
            try
            {
                // Integrated security is used here, so the check is about the person running the
                // program, not the configured SQL login.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
                {
                    DataSource = VeritabaniAyarlari.Sunucu,
                    InitialCatalog = "master",
                    IntegratedSecurity = true,
                    ConnectTimeout = 5
                };

                using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand(
                        "SELECT IS_SRVROLEMEMBER('sysadmin')",
                        conn
                    ))
                    {
                        return Convert.ToInt32(cmd.ExecuteScalar()) == 1;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Makes sure the finaxmatik user in an existing firm database is bound to its login and
        /// belongs to db_backupoperator. It throws unless multi-user mode is on, this machine is
        /// the main computer and the Windows user is a sysadmin.
        /// </summary>
        public static void FirmaYedeklemeYetkisiniDuzelt(string firmaDb)
        {
            if (!VeritabaniAyarlari.CokluKullanici ||
                !VeritabaniAyarlari.AnaBilgisayarMi() ||
                !FirmaOlusturmaYetkisiVarMi())
            {
                throw new Exception(
                    "Yedekleme yetkisi yalnızca yetkili ana bilgisayardan düzeltilebilir."
                );
            }

            if (string.IsNullOrWhiteSpace(firmaDb))
                throw new Exception("Firma veritabanı seçilmedi.");

            firmaDb = firmaDb.Trim();

            // Only names the listing would also accept get through. The prefix test ignores case,
            // but the three fixed names must match exactly.
            if (!firmaDb.StartsWith("FinaxFirma_", StringComparison.OrdinalIgnoreCase)
                && firmaDb != "GarsaRex"
                && firmaDb != "FinaxTestFirma"
                && firmaDb != "FinaxRestoreTest")
            {
                throw new Exception("Geçersiz firma veritabanı.");
            }

            // Brackets the name for the USE statement and doubles any closing bracket, so a]b
            // becomes [a]]b].
            string firmaIdentifier = "[" + firmaDb.Replace("]", "]]") + "]";

            SqlConnectionStringBuilder builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = VeritabaniAyarlari.Sunucu,
                    InitialCatalog = "master",
                    IntegratedSecurity = true,
                    ConnectTimeout = 10
                };

            using (SqlConnection conn =
                new SqlConnection(builder.ConnectionString))
            {
                conn.Open();

                // The database must exist and be ONLINE. Here the name can be passed as a
                // parameter because it is compared as a value, not used as an identifier.
                string varMiSql =
                    "SELECT COUNT(*) FROM sys.databases " +
                    "WHERE name = @ad AND state_desc = 'ONLINE'";

                using (SqlCommand varMiCmd =
                    new SqlCommand(varMiSql, conn))
                {
                    varMiCmd.Parameters.AddWithValue("@ad", firmaDb);

                    if (Convert.ToInt32(varMiCmd.ExecuteScalar()) != 1)
                        throw new Exception("Firma veritabanı bulunamadı.");
                }

                // USE switches the connection into the firm database for the rest of this batch,
                // so the user and role statements run there. An existing user is re-bound to the
                // login of the same name, and ISNULL treats an unknown membership result as not a
                // member.
                string sql = @"
USE " + firmaIdentifier + @";

IF USER_ID(N'finaxmatik') IS NULL
    CREATE USER [finaxmatik] FOR LOGIN [finaxmatik];
ELSE
    ALTER USER [finaxmatik] WITH LOGIN = [finaxmatik];

GRANT CONNECT TO [finaxmatik];

IF ISNULL(IS_ROLEMEMBER(N'db_backupoperator', N'finaxmatik'), 0) <> 1
    ALTER ROLE [db_backupoperator] ADD MEMBER [finaxmatik];
";

                using (SqlCommand cmd =
                    new SqlCommand(sql, conn))
                {
                    cmd.CommandTimeout = 120;
                    cmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// Creates a firm database by restoring the template backup under a new name. It then gives
        /// the finaxmatik user read, write and backup roles and stores the typed name as the
        /// display name. Only a sysadmin Windows user may call it; unlike deletion, it does not
        /// require multi-user mode or the main computer.
        /// </summary>
        public static void YeniFirmaOlustur(string firmaAdi)
        {
            if (!FirmaOlusturmaYetkisiVarMi())
                throw new Exception("Firma oluşturma yetkiniz bulunmuyor.");

            firmaAdi = (firmaAdi ?? "").Trim();

            // The trimmed text as typed, Turkish letters and spaces included, is kept for the
            // display-name property.
            string gorunenAd = firmaAdi;

            // Maps Turkish letters to ASCII and removes spaces, so 'Çiçek Ltd' becomes CicekLtd
            // and then FinaxFirma_CicekLtd. Other characters, such as hyphens or dots, are left in
            // place and are then rejected by the pattern below.
            firmaAdi = firmaAdi
                .Replace("ç", "c").Replace("Ç", "C")
                .Replace("ğ", "g").Replace("Ğ", "G")
                .Replace("ı", "i").Replace("İ", "I")
                .Replace("ö", "o").Replace("Ö", "O")
                .Replace("ş", "s").Replace("Ş", "S")
                .Replace("ü", "u").Replace("Ü", "U")
                .Replace(" ", "");

            // The prefix is added only when it is missing, so a name typed with FinaxFirma_
            // already in front does not get it twice.
            if (!firmaAdi.StartsWith("FinaxFirma_", StringComparison.OrdinalIgnoreCase))
                firmaAdi = "FinaxFirma_" + firmaAdi;

            // An empty name would pass as the bare prefix.
            if (gorunenAd == "" || !Regex.IsMatch(
                    firmaAdi,
                    @"^[a-zA-Z][a-zA-Z0-9_]{0,49}$"))
            {
                // The pattern limits the full name, prefix included, to 50 characters. FinaxFirma_
                // takes 11, so at most 39 remain for the typed part.
                throw new Exception(
                    "Firma adı harfle başlamalı; yalnızca harf, rakam ve alt çizgi içermelidir."
                );
            }

            SqlConnectionStringBuilder builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = VeritabaniAyarlari.Sunucu,
                    InitialCatalog = "master",
                    IntegratedSecurity = true,
                    ConnectTimeout = 10
                };

            using (SqlConnection conn =
                new SqlConnection(builder.ConnectionString))
            {
                conn.Open();

                // Rejects an existing database of that name in any state, not only ONLINE ones.
                string varMiSql =
                    "SELECT COUNT(*) FROM sys.databases WHERE name = @ad";

                using (SqlCommand varMiCmd =
                    new SqlCommand(varMiSql, conn))
                {
                    varMiCmd.Parameters.AddWithValue("@ad", firmaAdi);

                    if (Convert.ToInt32(varMiCmd.ExecuteScalar()) > 0)
                    {
                        throw new Exception(
                            "Bu isimde bir firma veritabanı zaten mevcut."
                        );
                    }
                }

                string varsayilanVeriYolu;
                string varsayilanLogYolu;

                // Reads the server's default data and log folders. If either is NULL the file
                // paths cannot be built, so the method stops before restoring.
                using (SqlCommand pathCmd =
                    new SqlCommand(
                        @"SELECT
                        CAST(SERVERPROPERTY('InstanceDefaultDataPath')
                            AS nvarchar(4000)),
                        CAST(SERVERPROPERTY('InstanceDefaultLogPath')
                            AS nvarchar(4000))",
                        conn))
                using (SqlDataReader pathReader =
                    pathCmd.ExecuteReader())
                {
                    if (!pathReader.Read() ||
                        pathReader.IsDBNull(0) ||
                        pathReader.IsDBNull(1))
                    {
                        throw new Exception(
                            "SQL Server dosya klasörleri bulunamadı."
                        );
                    }

                    varsayilanVeriYolu =
                        pathReader.GetString(0);

                    varsayilanLogYolu =
                        pathReader.GetString(1);
                }

                // Files are named after the database, for example FinaxFirma_CicekLtd.mdf and
                // FinaxFirma_CicekLtd_log.ldf.
                string mdfYolu = System.IO.Path.Combine(
                    varsayilanVeriYolu,
                    firmaAdi + ".mdf"
                );

                string ldfYolu = System.IO.Path.Combine(
                    varsayilanLogYolu,
                    firmaAdi + "_log.ldf"
                );

                // File.Exists checks these paths through this process's own file system; an
                // existing file at either path stops the method before the restore runs.
                if (System.IO.File.Exists(mdfYolu) ||
                    System.IO.File.Exists(ldfYolu))
                {
                    throw new Exception(
                        "Bu firma adına ait veritabanı dosyaları zaten mevcut. İşlem durduruldu."
                    );
                }

                // DB_ID checks existence again on the server just before restoring. RESTORE is
                // built as dynamic SQL because the name must appear as an identifier: QUOTENAME
                // brackets it, and REPLACE doubles single quotes in the paths. MOVE places the
                // template's logical files BarkodDb and BarkodDb_log at the new paths, CHECKSUM
                // verifies the backup pages and RECOVERY leaves the database ready to use.
                string sql = @"
IF DB_ID(@firma) IS NOT NULL
    THROW 50001, 'Bu firma zaten mevcut.', 1;

DECLARE @komut nvarchar(max);

SET @komut =
    N'RESTORE DATABASE ' + QUOTENAME(@firma) + N'
      FROM DISK = N''C:\SQLYedek\FinaxMatik_Sablon.bak''
      WITH
        MOVE N''BarkodDb'' TO N''' +
            REPLACE(@mdf, '''', '''''') + N''',
        MOVE N''BarkodDb_log'' TO N''' +
            REPLACE(@ldf, '''', '''''') + N''',
        RECOVERY, CHECKSUM';

EXEC (@komut);";

                using (SqlCommand cmd =
                    new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@firma", firmaAdi);
                    cmd.Parameters.AddWithValue("@mdf", mdfYolu);
                    cmd.Parameters.AddWithValue("@ldf", ldfYolu);

                    // Allows three minutes because a restore can take much longer than the default
                    // command timeout.
                    cmd.CommandTimeout = 180;
                    cmd.ExecuteNonQuery();
                }

                // Runs inside the new database through USE in dynamic SQL. A finaxmatik user that
                // came with the template is re-bound to the login, and each role is added only
                // when the membership check does not already report it.
                string kullaniciSql = @"
DECLARE @komut nvarchar(max);

SET @komut = N'
USE ' + QUOTENAME(@firma) + N';

IF NOT EXISTS (
    SELECT 1 FROM sys.database_principals
    WHERE name = N''finaxmatik''
)
    CREATE USER [finaxmatik] FOR LOGIN [finaxmatik];
ELSE
    ALTER USER [finaxmatik] WITH LOGIN = [finaxmatik];

IF IS_ROLEMEMBER(''db_datareader'', ''finaxmatik'') <> 1
    ALTER ROLE [db_datareader] ADD MEMBER [finaxmatik];

IF IS_ROLEMEMBER(''db_datawriter'', ''finaxmatik'') <> 1
    ALTER ROLE [db_datawriter] ADD MEMBER [finaxmatik];
IF ISNULL(IS_ROLEMEMBER(''db_backupoperator'', ''finaxmatik''), 0) <> 1
    ALTER ROLE [db_backupoperator] ADD MEMBER [finaxmatik];
';

EXEC (@komut);";

                using (SqlCommand cmd =
                    new SqlCommand(kullaniciSql, conn))
                {
                    cmd.Parameters.AddWithValue("@firma", firmaAdi);
                    cmd.ExecuteNonQuery();
                }

                // Passes the display name into the inner batch through sp_executesql as @gorunen
                // instead of concatenating it. The property is updated if the restored database
                // already has one, otherwise it is added.
                string gorunenAdSql = @"
DECLARE @sql nvarchar(max);

SET @sql = N'USE ' + QUOTENAME(@firma) + N';

IF EXISTS (
    SELECT 1 FROM sys.extended_properties
    WHERE class = 0 AND name = N''FinaxGorunenAd''
)
    EXEC sys.sp_updateextendedproperty
        @name = N''FinaxGorunenAd'', @value = @gorunen;
ELSE
    EXEC sys.sp_addextendedproperty
        @name = N''FinaxGorunenAd'', @value = @gorunen;
';

EXEC sys.sp_executesql
    @sql,
    N'@gorunen nvarchar(255)',
    @gorunen = @gorunenAd;
";

                using (SqlCommand cmd =
                    new SqlCommand(gorunenAdSql, conn))
                {
                    cmd.Parameters.AddWithValue("@firma", firmaAdi);
                    cmd.Parameters.AddWithValue("@gorunenAd", gorunenAd);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes a firm database after taking and verifying a full backup. It requires multi-user
        /// mode, the main computer and a sysadmin Windows user. It refuses the database the program
        /// is currently set to use, as well as master, model, msdb and tempdb.
        /// </summary>
        public static void FirmaSil(string firmaAdi)
        {
            if (!VeritabaniAyarlari.CokluKullanici ||
                !VeritabaniAyarlari.AnaBilgisayarMi() ||
                !FirmaOlusturmaYetkisiVarMi())
            {
                throw new Exception("Firma silme yetkiniz bulunmuyor.");
            }

            firmaAdi = (firmaAdi ?? "").Trim();

            // The comparison ignores case, so a differently cased name still counts as the active
            // database.
            if (string.Equals(
                    firmaAdi,
                    VeritabaniAyarlari.Veritabani,
                    StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception(
                    "Programın aktif olarak bağlı olduğu firma silinemez."
                );
            }

            if (string.IsNullOrWhiteSpace(firmaAdi) ||
                firmaAdi.Equals("master", StringComparison.OrdinalIgnoreCase) ||
                firmaAdi.Equals("model", StringComparison.OrdinalIgnoreCase) ||
                firmaAdi.Equals("msdb", StringComparison.OrdinalIgnoreCase) ||
                firmaAdi.Equals("tempdb", StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Bu veritabanı silinemez.");
            }

            SqlConnectionStringBuilder builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = VeritabaniAyarlari.Sunucu,
                    InitialCatalog = "master",
                    IntegratedSecurity = true,
                    ConnectTimeout = 10
                };

            using (SqlConnection conn =
                new SqlConnection(builder.ConnectionString))
            {
                conn.Open();

                // FirmaVeritabanlariniGetir opens its own SQL-login connection. Only a name it
                // returns, compared without regard to case, may be deleted.
                bool listedeVar =
                    FirmaVeritabanlariniGetir()
                        .Any(x => string.Equals(
                            x,
                            firmaAdi,
                            StringComparison.OrdinalIgnoreCase));

                if (!listedeVar)
                {
                    throw new Exception(
                        "Bu veritabanı FinaxMatik firma listesinde bulunmuyor. " +
                        "Silme iptal edildi."
                    );
                }

                // Combines the name with a timestamp down to milliseconds, as in
                // FinaxFirma_Acme_SilmeOncesi_<yyyyMMdd_HHmmss_fff>.bak, so repeated deletions
                // under one name write separate files.
                string yedekYolu = Path.Combine(
                    @"C:\SQLYedek",
                    firmaAdi +
                    "_SilmeOncesi_" +
                    DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") +
                    ".bak"
                );

                // BACKUP needs the name as an identifier, so it is bracketed with closing brackets
                // doubled. WITH INIT overwrites any backup sets already in that file.
                string yedekSql = @"BACKUP DATABASE [" + firmaAdi.Replace("]", "]]") + @"] TO DISK = @dosya
       WITH INIT, CHECKSUM";

                using (SqlCommand cmd = new SqlCommand(yedekSql, conn))
                {
                    cmd.Parameters.AddWithValue("@dosya", yedekYolu);
                    cmd.CommandTimeout = 600;
                    cmd.ExecuteNonQuery();
                }

                // Reads the new backup back and checks its checksums. If this step or the backup
                // throws, the drop below never runs.
                string dogrulamaSql = @"RESTORE VERIFYONLY FROM DISK = @dosya WITH CHECKSUM";

                using (SqlCommand cmd = new SqlCommand(dogrulamaSql, conn))
                {
                    cmd.Parameters.AddWithValue("@dosya", yedekYolu);
                    cmd.CommandTimeout = 600;
                    cmd.ExecuteNonQuery();
                }

                // Exactly one matching database must exist right before the drop.
                string checkSql = "SELECT COUNT(*) FROM sys.databases WHERE name = @ad";

                using (SqlCommand checkCmd = new SqlCommand(checkSql, conn))
                {
                    checkCmd.Parameters.AddWithValue("@ad", firmaAdi);

                    if (Convert.ToInt32(checkCmd.ExecuteScalar()) != 1)
                        throw new Exception("Firma veritabanı bulunamadı.");
                }

                // The database name reaches EXEC only through QUOTENAME within SQL
                // Server; equality-matched against the FinaxMatik firm listing above.
                string sql = @"
DECLARE @komut nvarchar(max);

SET @komut =
    N'ALTER DATABASE ' + QUOTENAME(@firma) +
    N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE;' +
    N'DROP DATABASE ' + QUOTENAME(@firma) + N';';

EXEC (@komut);";

                // SINGLE_USER WITH ROLLBACK IMMEDIATE disconnects other sessions and rolls back
                // their open transactions, so they cannot block DROP DATABASE.
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@firma", firmaAdi);

                    cmd.CommandTimeout = 60;

                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
