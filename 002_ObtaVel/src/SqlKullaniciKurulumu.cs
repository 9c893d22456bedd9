/*
 * Prepares a local SQL Server Express instance for an application by checking whether the app
 * login and a given database exist, restoring a new database from a bundled template backup,
 * creating the login, mapping it to a database user with read, write and backup-operator roles,
 * and confirming the app can connect. Administrative steps connect as sa with the caller's admin
 * password, and verification steps connect as the app login with its own password.
 * IlkKurulumuTamamla runs a first install, YarimKalanKurulumuTamamla restores the database for an
 * existing login, and EksikKullaniciyiTamamla adds the login to an existing database.
 * KurulumDurumunuKontrolEt reports which of the four login/database combinations holds. Restores
 * read a uniquely named copy of the template placed in a folder the SQL service account can read,
 * and that copy is deleted afterwards.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;

namespace ObtaVel
{
    /// <summary>
    /// Sets up the local SQLEXPRESS instance for the fixed SQL login finaxmatik: template restore,
    /// login creation, user mapping and role grants. Admin work connects as sa with the given
    /// password. Every method opens its own connection, and connection or SQL errors reach the
    /// caller as exceptions unless a method catches a specific error number.
    /// </summary>
    public static class SqlKullaniciKurulumu
    {
        /// <summary>
        /// Looks the app login up in sys.sql_logins on master, which lists SQL-authentication
        /// logins only. A Windows login with the same name would not count. The connect timeout is
        /// 5 seconds, shorter than the other admin calls, so a stopped or missing instance fails
        /// quickly with a SqlException instead of returning false.
        /// </summary>
        public static bool KullaniciVarMi(
    string yoneticiParolasi)
        {
            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 5
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                // A wrong sa password or an unreachable instance throws here; nothing in this
                // method turns that into false.
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                    "SELECT COUNT(*) FROM sys.sql_logins WHERE name = @ad",
                    baglanti))
                {

                    komut.Parameters.AddWithValue(
                        "@ad",
                        "finaxmatik");

                    // COUNT(*) always yields exactly one row, so ExecuteScalar never returns null
                    // here. Any count above zero means the login exists.
                    int sonuc =
                        Convert.ToInt32(
                            komut.ExecuteScalar());

                    return sonuc > 0;
                }
            }
        }

        /// <summary>
        /// Creates the app login with the given password. It returns false, changing nothing, when
        /// the login already exists, and true after creating it. The 12-character minimum is
        /// enforced before any connection, so an 11-character password throws ArgumentException
        /// without touching the server. CHECK_POLICY = ON makes SQL Server apply the Windows
        /// password policy, so a long but weak password can still be rejected with a SqlException
        /// at CREATE LOGIN.
        /// </summary>
        public static bool KullaniciOlustur(
    string yoneticiParolasi,
    string uygulamaParolasi)
        {
            // Null and whitespace-only input is tested first, so Length is read only on a non-null
            // string.
            if (string.IsNullOrWhiteSpace(
                    uygulamaParolasi) ||
                uygulamaParolasi.Length < 12)
            {
                throw new ArgumentException(
                    "Uygulama parolası en az 12 karakter olmalıdır.");
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                // The existence check runs on the same connection before the CREATE. A repeated
                // call therefore returns false instead of failing on a duplicate login.
                using (var kontrol =
                    new SqlCommand(
                    "SELECT COUNT(*) FROM sys.sql_logins WHERE name = @ad",
                    baglanti))
                {

                    kontrol.Parameters.AddWithValue(
                        "@ad",
                        "finaxmatik");

                    int sonuc =
                        Convert.ToInt32(
                            kontrol.ExecuteScalar());

                    if (sonuc > 0)
                    {
                        // This is the only path that returns false; callers treat false as the
                        // login already being present.
                        return false;
                    }
                }

                // DDL statements such as CREATE LOGIN take the password as a literal rather than a
                // parameter, so it is inlined as an N'...' string. Doubling each single quote
                // keeps it one literal. For example, ab'cd becomes ab''cd, and SQL Server stores
                // ab'cd.
                string guvenliParola =
                    uygulamaParolasi.Replace(
                        "'",
                        "''");

                // CHECK_EXPIRATION = OFF keeps the password from expiring, so the password stored
                // for the application keeps working over time.
                string sql =
                    "CREATE LOGIN [finaxmatik] WITH PASSWORD = N'" + guvenliParola +
                    "', CHECK_POLICY = ON, CHECK_EXPIRATION = OFF";

                using (var komut =
                    new SqlCommand(
                        sql,
                        baglanti))
                {

                    komut.ExecuteNonQuery();
                }

                return true;
            }
        }

        /// <summary>
        /// Connects to the target database as sa and runs one batch that makes the app login a
        /// database user and adds it to db_datareader, db_datawriter and db_backupoperator. Every
        /// step is guarded, so running it again creates nothing twice. The login must already
        /// exist: if it does not, THROW 50001 ends the batch, and the caller receives a
        /// SqlException with Number 50001. The database name is checked only for blankness and is
        /// used only in the connection string.
        /// </summary>
        public static void VeritabaniYetkisiVer(
    string yoneticiParolasi,
    string veritabaniAdi)
        {
            if (string.IsNullOrWhiteSpace(
                    veritabaniAdi))
            {
                throw new ArgumentException(
                    "Veritabanı adı boş olamaz.");
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = veritabaniAdi,
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                // When a user with this name already exists, ALTER USER ... WITH LOGIN rebinds it
                // to the current login's SID, so a user restored from the template is attached to
                // this server's login here as well. IS_ROLEMEMBER can return NULL; ISNULL(...,0)
                // <> 1 treats that case as not a member, and the ADD MEMBER runs.
                string sql = @"
IF SUSER_SID(N'finaxmatik') IS NULL
    THROW 50001, 'TalneVel SQL kullanicisi bulunamadi.', 1;

IF USER_ID(N'finaxmatik') IS NULL
BEGIN
    CREATE USER [finaxmatik]
    FOR LOGIN [finaxmatik];
END
ELSE
BEGIN
    ALTER USER [finaxmatik]
    WITH LOGIN = [finaxmatik];
END;

GRANT CONNECT TO [finaxmatik];

IF ISNULL(IS_ROLEMEMBER(
    N'db_datareader', N'finaxmatik'), 0) <> 1
    ALTER ROLE [db_datareader]
    ADD MEMBER [finaxmatik];

IF ISNULL(IS_ROLEMEMBER(
    N'db_datawriter', N'finaxmatik'), 0) <> 1
    ALTER ROLE [db_datawriter]
    ADD MEMBER [finaxmatik];

IF ISNULL(IS_ROLEMEMBER(
    N'db_backupoperator', N'finaxmatik'), 0) <> 1
    ALTER ROLE [db_backupoperator]
    ADD MEMBER [finaxmatik];
";

                using (var komut =
                    new SqlCommand(
                        sql,
                        baglanti))
                {

                    // The grant batch gets 120 seconds, four times the 30-second default command
                    // timeout.
                    komut.CommandTimeout = 120;

                    komut.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// True only when a SQL user named finaxmatik exists and its SID equals the current login's
        /// SID. With no user, or no login, the result is false.
        /// </summary>
        public static bool KullaniciEslesiyorMu(
            string yoneticiParolasi,
            string veritabaniAdi)
        {
            // The blank check comes before the connection string is built, because an empty
            // InitialCatalog would make the login land in its default database rather than the one
            // to be checked.
            if (string.IsNullOrWhiteSpace(
                    veritabaniAdi))
            {
                throw new ArgumentException(
                    "Veritabanı adı boş olamaz.");
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = veritabaniAdi,
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            const string sql = @"
SELECT CASE
    WHEN EXISTS (
        SELECT 1
        FROM sys.database_principals
        WHERE name = N'finaxmatik'
          AND type = 'S'
          AND sid = SUSER_SID(N'finaxmatik')
          AND SUSER_SID(N'finaxmatik') IS NOT NULL
    )
    THEN 1
    ELSE 0
END";

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                        sql,
                        baglanti))
                {

                    // The EXISTS test is wrapped in CASE so the query always returns exactly one
                    // row, 1 or 0. ExecuteScalar therefore never yields null, and the comparison
                    // with 1 gives the result.
                    return
                        Convert.ToInt32(
                            komut.ExecuteScalar()) == 1;
                }
            }
        }

        /// <summary>
        /// Rebinds an existing SQL-authenticated database user to the server login's current SID.
        /// It returns true when the mapping was changed and false when the SIDs already matched. A
        /// missing login raises SqlException 50001. A missing user with INSTANCE authentication
        /// raises 50002; this includes a database user that authenticates inside the database
        /// rather than through a server login. Callers first count users by name so that 50002 is
        /// not hit in the normal flow.
        /// </summary>
        public static bool KullaniciEslesmesiniDuzelt(
            string yoneticiParolasi,
            string veritabaniAdi)
        {
            if (string.IsNullOrWhiteSpace(
                    veritabaniAdi))
            {
                throw new ArgumentException(
                    "Veritabanı adı boş olamaz.");
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = veritabaniAdi,
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            // Each THROW ends the batch before any SELECT runs, so ExecuteScalar raises the error
            // instead of returning a value. Otherwise the final SELECT supplies the scalar: 1
            // after the ALTER USER, 0 when nothing needed changing.
            const string sql = @"
IF SUSER_SID(N'finaxmatik') IS NULL
    THROW 50001, 'SQL giris kullanicisi bulunamadi.', 1;

IF NOT EXISTS (
    SELECT 1
    FROM sys.database_principals
    WHERE name = N'finaxmatik'
      AND type = 'S'
      AND authentication_type_desc = 'INSTANCE'
)
    THROW 50002, 'Veritabani kullanicisi bulunamadi.', 1;

IF EXISTS (
    SELECT 1
    FROM sys.database_principals
    WHERE name = N'finaxmatik'
      AND sid <> SUSER_SID(N'finaxmatik')
)
BEGIN
    ALTER USER [finaxmatik] WITH LOGIN = [finaxmatik];
    SELECT 1;
END
ELSE
    SELECT 0;";

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(sql, baglanti))
                {
                    return
                        Convert.ToInt32(
                            komut.ExecuteScalar()) == 1;
                }
            }
        }

        /// <summary>
        /// Reads sys.databases on master rather than connecting to the database itself, so
        /// databases that are offline or still restoring are reported as existing too. The name is
        /// only checked for blankness; no other validation happens here.
        /// </summary>
        public static bool VeritabaniVarMi(
    string yoneticiParolasi,
    string veritabaniAdi)
        {
            if (string.IsNullOrWhiteSpace(
                    veritabaniAdi))
            {
                throw new ArgumentException(
                    "Veritabanı adı boş olamaz.");
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                    @"SELECT COUNT(*)
          FROM sys.databases
          WHERE name = @ad",
                baglanti))
                {
                    // The name is passed as a parameter, so any characters in it are compared
                    // literally against sys.databases.
                    komut.Parameters.AddWithValue(
                        "@ad",
                        veritabaniAdi);

                    int sonuc =
                        Convert.ToInt32(
                            komut.ExecuteScalar());

                    return sonuc > 0;
                }
            }
        }
        /// <summary>
        /// Builds the template path from the application's base directory, not the current working
        /// directory. For example, an app running from C:\App\ resolves to
        /// C:\App\VeritabaniSablonu\ followed by the template file name.
        /// </summary>
        public static string SablonYedekYolu()
        {
            return Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory,
                "VeritabaniSablonu",
                "TalneVel_Sablon.bak");
        }

        public static bool SablonYedekVarMi()
        {
            // Only tests that the file exists; its contents are checked later by YedegiDogrula
            // against the copy that SQL Server actually reads.
            return File.Exists(SablonYedekYolu());
        }

        /// <summary>
        /// Returns the instance's default data folder, where SablondanVeritabaniOlustur places the
        /// restored MDF and LDF. SERVERPROPERTY returns sql_variant, so it is converted to nvarchar
        /// to reach .NET as a string. A NULL or blank value throws, so callers never combine paths
        /// with an empty folder.
        /// </summary>
        public static string SqlVeriKlasorunuGetir(
    string yoneticiParolasi)
        {
            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                        "SELECT CONVERT(nvarchar(4000), SERVERPROPERTY('InstanceDefaultDataPath'))",
                        baglanti))
                {
                    object sonuc =
                        komut.ExecuteScalar();

                    if (sonuc == null ||
                        sonuc == DBNull.Value ||
                        string.IsNullOrWhiteSpace(
                            sonuc.ToString()))
                    {
                        throw new Exception(
                            "SQL Server veri klasörü belirlenemedi.");
                    }

                    return sonuc.ToString();
                }
            }
        }

        /// <summary>
        /// Runs RESTORE FILELISTONLY, which lists the files inside a backup without restoring
        /// anything. It returns a two-element array: the first data file's logical name (Type D)
        /// and then the first log file's logical name (Type L). File.Exists runs under this
        /// process's account, while SQL Server opens the file under its service account, so the
        /// file can pass this check and still fail with error 3201.
        /// </summary>
        public static string[] YedekDosyaAdlariniGetir(
    string yoneticiParolasi,
    string yedekYolu)
        {
            if (!File.Exists(yedekYolu))
            {
                throw new FileNotFoundException(
                    "Veritabanı şablonu bulunamadı.",
                    yedekYolu);
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            string mdfMantiksal = null;
            string ldfMantiksal = null;

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                        "RESTORE FILELISTONLY FROM DISK = @yedek",
                        baglanti))
                {
                    // RESTORE accepts a variable for the DISK path, so the backup path is
                    // parameterized here instead of being inlined as a literal.
                    komut.Parameters.AddWithValue(
                        "@yedek",
                        yedekYolu);

                    // Reading the file list can take longer than the default 30 seconds on a large
                    // backup, so 60 seconds is allowed.
                    komut.CommandTimeout = 60;

                    try
                    {
                        using (var okuyucu =
                            komut.ExecuteReader())
                        {
                            while (okuyucu.Read())
                            {
                                string tip =
                                    okuyucu["Type"].ToString();

                                string mantiksal =
                                    okuyucu["LogicalName"].ToString();

                                // The null guards keep the first match of each type. If the backup
                                // lists a second data or log file, its name is not returned.
                                if (tip == "D" &&
                                    mdfMantiksal == null)
                                {
                                    mdfMantiksal = mantiksal;
                                }

                                if (tip == "L" &&
                                    ldfMantiksal == null)
                                {
                                    ldfMantiksal = mantiksal;
                                }
                            }
                        }
                    }
                    catch (SqlException ex)
                        when (ex.Number == 3201)
                    {
                        // Error 3201 is what SQL Server raises when it cannot open the backup
                        // device. It is rethrown with the path and a hint about read permission,
                        // and the original is kept as the inner exception. Any other SqlException
                        // propagates unchanged.
                        throw new InvalidOperationException(
                            "SQL Server veritabanı şablonunu okuyamıyor.\n\n" +
                            "SQL Server servisinin şu dosyaya okuma izni olmalıdır:\n" +
                            yedekYolu,
                            ex);
                    }
                }
            }

            // Both names are needed for the two MOVE clauses of the restore. A backup without a
            // log file entry, or an empty result set, stops here.
            if (string.IsNullOrWhiteSpace(mdfMantiksal) ||
                string.IsNullOrWhiteSpace(ldfMantiksal))
            {
                throw new Exception(
                    "Yedekteki MDF ve LDF mantıksal adları bulunamadı.");
            }

            return new string[]
            {
        mdfMantiksal,
        ldfMantiksal
            };
        }

        /// <summary>
        /// Restores the template backup as a new database, placing its files in the instance data
        /// folder as &lt;name&gt;.mdf and &lt;name&gt;_log.ldf. The order is: validate the name,
        /// check the backup file, refuse an existing database, fetch the data folder, read the
        /// logical names, compute the target paths, refuse existing target files, and then run one
        /// RESTORE batch. Each lookup opens its own connection before the final restore connection.
        /// </summary>
        private static void SablondanVeritabaniOlustur(
            string yoneticiParolasi,
            string veritabaniAdi,
            string yedekYolu)
        {
            // The pattern requires a letter first and then up to 100 letters, digits or
            // underscores, for 1 to 101 characters in all. For example, Firma_01 passes, while
            // 01Firma and Firma-1 throw. Because of this restriction, the name can later be placed
            // between brackets in RESTORE DATABASE without escaping.
            if (string.IsNullOrWhiteSpace(veritabaniAdi) ||
                !Regex.IsMatch(
                    veritabaniAdi,
                    @"^[A-Za-z][A-Za-z0-9_]{0,100}$"))
            {
                throw new ArgumentException(
                    "Geçersiz veritabanı adı.");
            }

            if (!File.Exists(yedekYolu))
            {
                throw new FileNotFoundException(
                    "Veritabanı şablonu bulunamadı.",
                    yedekYolu);
            }

            if (VeritabaniVarMi(
                    yoneticiParolasi,
                    veritabaniAdi))
            {
                throw new InvalidOperationException(
                    "Bu isimde bir veritabanı zaten mevcut.");
            }

            string veriKlasoru =
                SqlVeriKlasorunuGetir(
                    yoneticiParolasi);

            string[] mantiksalAdlar =
                YedekDosyaAdlariniGetir(
                    yoneticiParolasi,
                    yedekYolu);

            // With a data folder of D:\Data\ and the name Firma_01, the targets are
            // D:\Data\Firma_01.mdf and D:\Data\Firma_01_log.ldf.
            string mdfYolu =
                Path.Combine(
                    veriKlasoru,
                    veritabaniAdi + ".mdf");

            string ldfYolu =
                Path.Combine(
                    veriKlasoru,
                    veritabaniAdi + "_log.ldf");

            // Stops before the restore when files already occupy either target path, so this
            // method leaves existing files untouched.
            if (File.Exists(mdfYolu) ||
                File.Exists(ldfYolu))
            {
                throw new InvalidOperationException(
                    "Hedef MDF veya LDF dosyası zaten mevcut.");
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            // The helper turns a string into an N'...' literal with single quotes doubled. For
            // example, C:\a'b.bak becomes N'C:\a''b.bak'. It is used for the name test, the backup
            // path, both logical names and both target paths.
            Func<string, string> sql = (s) =>
                "N'" + s.Replace("'", "''") + "'";

            // The batch checks the name again on the server just before RESTORE, which covers the
            // gap since VeritabaniVarMi ran. THROW 50010 reaches the caller as a SqlException.
            // MOVE relocates each logical file to its computed path. RECOVERY leaves the database
            // online and usable. STATS = 10 emits progress messages every 10 percent, which arrive
            // as informational messages rather than results.
            string restoreSql = @"
IF EXISTS (
    SELECT 1 FROM sys.databases WHERE name = " +
    sql(veritabaniAdi) + @"
)
    THROW 50010, 'Veritabani zaten mevcut.', 1;

RESTORE DATABASE [" + veritabaniAdi + @"]
FROM DISK = " + sql(yedekYolu) + @"
WITH
    MOVE " + sql(mantiksalAdlar[0]) +
                    " TO " + sql(mdfYolu) + @",
    MOVE " + sql(mantiksalAdlar[1]) +
                    " TO " + sql(ldfYolu) + @",
    RECOVERY,
    STATS = 10;";

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                        restoreSql,
                        baglanti))
                {
                    // A restore can run for minutes, so the command gets 300 seconds.
                    komut.CommandTimeout = 300;

                    komut.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Returns the instance's default backup folder, reading it the same way
        /// SqlVeriKlasorunuGetir reads the data folder. A NULL or blank value throws instead of
        /// returning an empty path.
        /// </summary>
        public static string SqlYedekKlasorunuGetir(
    string yoneticiParolasi)
        {
            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                        "SELECT CONVERT(nvarchar(4000), SERVERPROPERTY('InstanceDefaultBackupPath'))",
                        baglanti))
                {
                    object sonuc =
                        komut.ExecuteScalar();

                    if (sonuc == null ||
                        sonuc == DBNull.Value ||
                        string.IsNullOrWhiteSpace(
                            sonuc.ToString()))
                    {
                        throw new Exception(
                            "SQL Server yedekleme klasörü belirlenemedi.");
                    }

                    return sonuc.ToString();
                }
            }
        }

        /// <summary>
        /// Copies the bundled template into the prepared setup folder under a fresh name and
        /// returns the copy's path. The caller owns that copy and is responsible for deleting it.
        /// The "N" GUID format gives 32 hex digits without hyphens, so repeated or overlapping runs
        /// get distinct names. Passing overwrite false makes any collision throw rather than
        /// replace a file.
        /// </summary>
        public static string SablonuSqlKlasoruneKopyala(
    string yoneticiParolasi)
        {
            string kaynak =
                SablonYedekYolu();

            if (!File.Exists(kaynak))
            {
                throw new FileNotFoundException(
                    "TalneVel veritabanı şablonu bulunamadı.",
                    kaynak);
            }

            // Preparing the folder grants the SQL service account read rights that its files
            // inherit. This is what lets SQL Server open the copy when it could not open the
            // original location.
            string sqlKurulumKlasoru =
                SqlKurulumKlasorunuHazirla();

            string sqlErisilebilirYedek =
                Path.Combine(
                    sqlKurulumKlasoru,
                    "TalneVel_Kurulum_" +
                    Guid.NewGuid().ToString("N") +
                    ".bak");

            try
            {
                File.Copy(
                    kaynak,
                    sqlErisilebilirYedek,
                    false);
            }
            catch (UnauthorizedAccessException ex)
            {
                // Only access-denied errors are wrapped, with the folder named in the message.
                // Other IO errors, such as a full disk, propagate as they are.
                throw new InvalidOperationException(
                    "TalneVel SQL kurulum klasörüne yedek dosyasını kopyalayamadı.\n\n" +
                    "Klasör: " + sqlKurulumKlasoru,
                    ex);
            }

            return sqlErisilebilirYedek;
        }

        /// <summary>
        /// Creates a database from the template in three steps: copy it to the readable folder,
        /// verify the copy, then restore from it. The finally block deletes the copy whether the
        /// restore succeeded or threw. The existence check here runs before any file is copied;
        /// SablondanVeritabaniOlustur checks existence again and also validates the name.
        /// </summary>
        public static void YeniVeritabaniKur(
    string yoneticiParolasi,
    string veritabaniAdi)
        {
            if (VeritabaniVarMi(
                    yoneticiParolasi,
                    veritabaniAdi))
            {
                throw new InvalidOperationException(
                    "Bu isimde bir veritabanı zaten mevcut.");
            }

            // The variable stays null until the copy succeeds. The finally block therefore skips
            // deletion when the copy itself failed and no file was created.
            string sqlErisilebilirYedek = null;

            try
            {
                sqlErisilebilirYedek =
                    SablonuSqlKlasoruneKopyala(
                        yoneticiParolasi);

                YedegiDogrula(
                    yoneticiParolasi,
                    sqlErisilebilirYedek);

                SablondanVeritabaniOlustur(
                    yoneticiParolasi,
                    veritabaniAdi,
                    sqlErisilebilirYedek);
            }
            finally
            {
                if (!string.IsNullOrEmpty(
                        sqlErisilebilirYedek))
                {
                    // Deletion errors are swallowed so that they neither hide an exception from
                    // the restore nor turn a successful install into a failure. In that case the
                    // copy stays in the setup folder.
                    try
                    {
                        if (File.Exists(
                                sqlErisilebilirYedek))
                        {
                            File.Delete(
                                sqlErisilebilirYedek);
                        }
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// RESTORE VERIFYONLY checks that the backup is complete and readable without creating a
        /// database. A damaged or unreadable file raises a SqlException, and in YeniVeritabaniKur
        /// that stops the work before the restore starts.
        /// </summary>
        public static void YedegiDogrula(
            string yoneticiParolasi,
            string yedekYolu)
        {
            if (!File.Exists(yedekYolu))
            {
                throw new FileNotFoundException(
                    "Veritabanı yedek dosyası bulunamadı.",
                    yedekYolu);
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                        "RESTORE VERIFYONLY FROM DISK = @yedek",
                        baglanti))
                {
                    komut.Parameters.AddWithValue(
                        "@yedek",
                        yedekYolu);

                    // Verification reads the whole backup, so it gets the same 300 seconds as the
                    // restore.
                    komut.CommandTimeout = 300;

                    komut.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs a first install: it validates all three inputs and refuses to run when the database
        /// or the login already exists or the template is missing. It then restores the database,
        /// creates the login, remaps a template user if needed, grants roles and confirms the app
        /// connection. Any failing step throws, and the earlier steps stay in place because nothing
        /// is rolled back. For example, a failure after the restore leaves the database present,
        /// and KurulumDurumunuKontrolEt would then no longer report YENI_KURULUM.
        /// </summary>
        public static void IlkKurulumuTamamla(
            string yoneticiParolasi,
            string uygulamaParolasi,
            string veritabaniAdi)
        {
            if (string.IsNullOrWhiteSpace(
                    yoneticiParolasi))
            {
                throw new ArgumentException(
                    "SQL yönetici parolası boş olamaz.");
            }

            if (string.IsNullOrWhiteSpace(
                    uygulamaParolasi) ||
                uygulamaParolasi.Length < 12)
            {
                throw new ArgumentException(
                    "Uygulama parolası en az 12 karakter olmalıdır.");
            }

            // This is the same name pattern as in SablondanVeritabaniOlustur. Checking it here
            // rejects a bad name before anything is copied or created.
            if (string.IsNullOrWhiteSpace(
                    veritabaniAdi) ||
                !Regex.IsMatch(
                    veritabaniAdi,
                    @"^[A-Za-z][A-Za-z0-9_]{0,100}$"))
            {
                throw new ArgumentException(
                    "Geçersiz veritabanı adı.");
            }

            if (VeritabaniVarMi(
                    yoneticiParolasi,
                    veritabaniAdi))
            {
                throw new InvalidOperationException(
                    "Veritabanı zaten mevcut. Kurulum durduruldu.");
            }

            if (KullaniciVarMi(
                yoneticiParolasi))
            {
                throw new InvalidOperationException(
                    "finaxmatik SQL kullanıcısı zaten mevcut. Kurulum durduruldu.");
            }

            if (!SablonYedekVarMi())
            {
                throw new FileNotFoundException(
                    "Veritabanı şablonu bulunamadı.",
                    SablonYedekYolu());
            }

            // The database is restored before the login exists, so a template user comes in
            // unbound and is attached to the login in the steps below.
            YeniVeritabaniKur(
                yoneticiParolasi,
                veritabaniAdi);

            // The return value is ignored because KullaniciVarMi above already ruled out an
            // existing login.
            KullaniciOlustur(
                yoneticiParolasi,
                uygulamaParolasi);

            // A restored template can already contain a finaxmatik user whose SID belongs to a login
            // on another server. It is remapped only if it exists. When no such user exists,
            // VeritabaniYetkisiVer creates it.
            if (!KullaniciEslesiyorMu(
                yoneticiParolasi,
                veritabaniAdi))
            {
                var builder =
                    new SqlConnectionStringBuilder
                    {
                        DataSource = @".\SQLEXPRESS",
                        InitialCatalog = veritabaniAdi,
                        UserID = "sa",
                        Password = yoneticiParolasi,
                        IntegratedSecurity = false,
                        ConnectTimeout = 10
                    };

                using (var baglanti =
                    new SqlConnection(
                        builder.ConnectionString))
                {
                    baglanti.Open();

                    using (var kontrol =
                        new SqlCommand(
                            @"SELECT COUNT(*)
                  FROM sys.database_principals
                  WHERE name = N'finaxmatik'
                    AND type = 'S'",
                            baglanti))
                    {

                        // Counts SQL users with the app name. KullaniciEslesmesiniDuzelt throws
                        // 50002 when no such user exists, so it is called only when the count is
                        // above zero.
                        int mevcutKullaniciSayisi =
                            Convert.ToInt32(
                                kontrol.ExecuteScalar());

                        if (mevcutKullaniciSayisi > 0)
                        {
                            KullaniciEslesmesiniDuzelt(
                                yoneticiParolasi,
                                veritabaniAdi);
                        }
                    }
                }
            }

            // This runs after the remap, so ALTER USER finds a matching SID. When the template had
            // no such user, this call creates it.
            VeritabaniYetkisiVer(
                yoneticiParolasi,
                veritabaniAdi);

            // The final check connects as the app login. A wrong password or a missing login
            // throws from Open. Missing tables or read rights give false, which stops the install
            // here.
            if (!UygulamaBaglantisiniDogrula(
                    uygulamaParolasi,
                    veritabaniAdi))
            {
                throw new InvalidOperationException(
                    "Veritabanı oluşturuldu ancak TalneVel bağlantısı doğrulanamadı. " +
                    "Kurulum tamamlandı olarak işaretlenmeyecek.");
            }
        }

        /// <summary>
        /// Connects as finaxmatik. Catalog views list only objects the caller has some permission on,
        /// so a count of 7 shows that the login works and that its read rights cover all seven core
        /// tables. An Open failure throws rather than returning false.
        /// </summary>
        public static bool UygulamaBaglantisiniDogrula(
            string uygulamaParolasi,
            string veritabaniAdi)
        {
            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = veritabaniAdi,
                    UserID = "finaxmatik",
                    Password = uygulamaParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                    @"
SELECT COUNT(DISTINCT name)
FROM sys.tables
WHERE name IN (
    'Cariler',
    'CariBakiye',
    'Islem',
    'Kasalar',
    'Bankalar',
    'Urun',
    'Kullanici'
)",
                    baglanti))
                {
                    // DISTINCT counts each name once, so dbo.Urun plus Urun in another schema adds
                    // 1, not 2. If read rights cover only six of the seven tables, the count is 6
                    // and the result is false.
                    int tabloSayisi =
                        Convert.ToInt32(
                            komut.ExecuteScalar());

                    return tabloSayisi == 7;
                }
            }
        }

        /// <summary>
        /// Combines two independent checks into one of four status codes. For example, a present
        /// login with a missing database gives KULLANICI_VAR_VERITABANI_YOK. It does not look at
        /// user mapping, database state or tables. Connection errors from either check propagate.
        /// </summary>
        public static string KurulumDurumunuKontrolEt(
            string yoneticiParolasi,
            string veritabaniAdi)
        {
            bool kullaniciVar =
                KullaniciVarMi(
                    yoneticiParolasi);

            bool veritabaniVar =
                VeritabaniVarMi(
                    yoneticiParolasi,
                    veritabaniAdi);

            if (!kullaniciVar &&
                !veritabaniVar)
            {
                return "YENI_KURULUM";
            }

            if (kullaniciVar &&
                !veritabaniVar)
            {
                return "KULLANICI_VAR_VERITABANI_YOK";
            }

            if (!kullaniciVar &&
                veritabaniVar)
            {
                return "VERITABANI_VAR_KULLANICI_YOK";
            }

            return "KULLANICI_VE_VERITABANI_VAR";
        }

        /// <summary>
        /// Returns true when the app login can connect to master with the given password, and false
        /// for a blank password without connecting. Error 18456, SQL Server's login-failed error,
        /// becomes false. Other SqlExceptions, such as an unreachable instance, propagate, so false
        /// means the credentials were rejected rather than the server being down.
        /// </summary>
        public static bool MevcutKullaniciParolasiniDogrula(
    string uygulamaParolasi)
        {
            if (string.IsNullOrWhiteSpace(
                    uygulamaParolasi))
            {
                return false;
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "finaxmatik",
                    Password = uygulamaParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            try
            {
                using (var baglanti =
                    new SqlConnection(
                        builder.ConnectionString))
                {
                    baglanti.Open();

                    using (var komut =
                        new SqlCommand(
                            "SELECT 1",
                            baglanti))
                    {
                        // SELECT 1 confirms the session is usable after Open; the comparison is
                        // always true once the query runs.
                        return
                            Convert.ToInt32(
                                komut.ExecuteScalar()) == 1;
                    }
                }
            }
            catch (SqlException ex)
                when (ex.Number == 18456)
            {
                return false;
            }
        }
        /// <summary>
        /// Completes a setup where the login exists but the database does not. The login's password
        /// is proven first, so the restore happens only when the app's stored password still works.
        /// After that the sequence matches IlkKurulumuTamamla without creating the login. A blank
        /// database name throws ArgumentException at the first VeritabaniVarMi call, and the name
        /// pattern is enforced during the restore inside YeniVeritabaniKur.
        /// </summary>
        public static void YarimKalanKurulumuTamamla(
            string yoneticiParolasi,
            string uygulamaParolasi,
            string veritabaniAdi)
        {
            if (!KullaniciVarMi(
                    yoneticiParolasi))
            {
                throw new InvalidOperationException(
                    "Mevcut TalneVel SQL kullanıcısı bulunamadı.");
            }

            if (!MevcutKullaniciParolasiniDogrula(
                    uygulamaParolasi))
            {
                throw new InvalidOperationException(
                    "TalneVel SQL kullanıcı parolası doğrulanamadı.");
            }

            if (VeritabaniVarMi(
                    yoneticiParolasi,
                    veritabaniAdi))
            {
                throw new InvalidOperationException(
                    "Veritabanı zaten mevcut. Üzerine işlem yapılmayacak.");
            }

            if (!SablonYedekVarMi())
            {
                throw new FileNotFoundException(
                    "Veritabanı şablonu bulunamadı.",
                    SablonYedekYolu());
            }

            // The existing login's SID will not match a user restored from the template, so the
            // remap check below normally finds work to do when such a user exists.
            YeniVeritabaniKur(
                yoneticiParolasi,
                veritabaniAdi);

            if (!KullaniciEslesiyorMu(
                    yoneticiParolasi,
                    veritabaniAdi))
            {
                var builder =
                    new SqlConnectionStringBuilder
                    {
                        DataSource = @".\SQLEXPRESS",
                        InitialCatalog = veritabaniAdi,
                        UserID = "sa",
                        Password = yoneticiParolasi,
                        IntegratedSecurity = false
                    };

                using (var baglanti =
                    new SqlConnection(
                        builder.ConnectionString))
                {
                    baglanti.Open();

                    using (var komut =
                        new SqlCommand(
                            @"SELECT COUNT(*)
                  FROM sys.database_principals
                  WHERE name = N'finaxmatik'
                    AND type = 'S'",
                            baglanti))
                    {
                        // The same guard as in IlkKurulumuTamamla applies: the remap runs only
                        // when a SQL user with the app name exists, avoiding error 50002.
                        if (Convert.ToInt32(
                                komut.ExecuteScalar()) > 0)
                        {
                            KullaniciEslesmesiniDuzelt(
                                yoneticiParolasi,
                                veritabaniAdi);
                        }
                    }
                }
            }

            // Grants roles and creates the user when the template had none; ALTER USER also
            // rebinds an existing user again, which leaves it unchanged when it already matches.
            VeritabaniYetkisiVer(
                yoneticiParolasi,
                veritabaniAdi);

            if (!UygulamaBaglantisiniDogrula(
                    uygulamaParolasi,
                    veritabaniAdi))
            {
                throw new InvalidOperationException(
                    "Veritabanı oluşturuldu ancak bağlantı doğrulanamadı.");
            }
        }

        /// <summary>
        /// Returns the database's state_desc text from sys.databases, such as ONLINE, RESTORING or
        /// OFFLINE, read on master so it works in any state. ExecuteScalar returns null when no row
        /// matches, and that case becomes YOK.
        /// </summary>
        public static string VeritabaniDurumunuGetir(
    string yoneticiParolasi,
    string veritabaniAdi)
        {
            if (string.IsNullOrWhiteSpace(veritabaniAdi))
            {
                throw new ArgumentException(
                    "Veritabanı adı boş olamaz.");
            }

            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = "master",
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                        @"SELECT state_desc
              FROM sys.databases
              WHERE name = @ad",
                        baglanti))
                {
                    komut.Parameters.AddWithValue(
                        "@ad",
                        veritabaniAdi);

                    object sonuc =
                        komut.ExecuteScalar();

                    if (sonuc == null ||
                        sonuc == DBNull.Value)
                    {
                        return "YOK";
                    }

                    return Convert.ToString(sonuc);
                }
            }
        }
        /// <summary>
        /// Runs the same seven-table count as the login check but as sa, so a true result shows
        /// only that the tables exist. It says nothing about finaxmatik's rights.
        /// </summary>
        public static bool TemelTablolarVarMi(
            string yoneticiParolasi,
            string veritabaniAdi)
        {
            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = veritabaniAdi,
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                // This connects inside the target database, so an offline or restoring database
                // makes Open throw instead of returning false.
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                        @"
SELECT COUNT(DISTINCT name)
FROM sys.tables
WHERE name IN (
    'Cariler', 'CariBakiye', 'Islem',
    'Kasalar', 'Bankalar', 'Urun', 'Kullanici'
)",
                        baglanti))
                {
                    return
                        Convert.ToInt32(
                            komut.ExecuteScalar()) == 7;
                }
            }
        }

        /// <summary>
        /// Counts user-created tables, those with is_ms_shipped = 0, as sa and returns true when
        /// there are none. Only tables count; a database holding just views or procedures is still
        /// reported as empty.
        /// </summary>
        public static bool VeritabaniBosMu(
            string yoneticiParolasi,
            string veritabaniAdi)
        {
            var builder =
                new SqlConnectionStringBuilder
                {
                    DataSource = @".\SQLEXPRESS",
                    InitialCatalog = veritabaniAdi,
                    UserID = "sa",
                    Password = yoneticiParolasi,
                    IntegratedSecurity = false,
                    ConnectTimeout = 10
                };

            using (var baglanti =
                new SqlConnection(
                    builder.ConnectionString))
            {
                baglanti.Open();

                using (var komut =
                    new SqlCommand(
                        "SELECT COUNT(*) FROM sys.tables WHERE is_ms_shipped = 0",
                        baglanti))
                {
                    return
                        Convert.ToInt32(
                            komut.ExecuteScalar()) == 0;
                }
            }
        }
        /// <summary>
        /// Creates the ProgramData\TalneVel\SqlKurulum folder. It gives the current user Modify
        /// rights and the SQL service account ReadAndExecute rights. Both rules inherit to files,
        /// so a copied backup becomes readable by the service.
        /// </summary>
        private static string SqlKurulumKlasorunuHazirla()
        {
            // CommonApplicationData is machine-wide rather than per-user, so the SQL service
            // account can reach the folder regardless of which user runs the setup.
            string klasor = Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData),
                "TalneVel",
                "SqlKurulum");

            try
            {
                // CreateDirectory does nothing when the folder already exists, so repeated runs
                // reuse the same folder.
                Directory.CreateDirectory(klasor);
                // Folder ACLs and the SQL service account are Windows-only; elsewhere (Mono) the
                // folder stays as created.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    return klasor;

                var yetkiKurallari =
                    Directory.GetAccessControl(klasor);

                // The current user gets Modify rights so this process can later write the template
                // copy and delete it.
                var mevcutKullaniciSid =
                    System.Security.Principal.WindowsIdentity
                        .GetCurrent()
                        .User;

                yetkiKurallari.AddAccessRule(
                    new System.Security.AccessControl.FileSystemAccessRule(
                        mevcutKullaniciSid,
                        System.Security.AccessControl.FileSystemRights.Modify,
                        System.Security.AccessControl.InheritanceFlags.ContainerInherit |
                            System.Security.AccessControl.InheritanceFlags.ObjectInherit,
                        System.Security.AccessControl.PropagationFlags.None,
                        System.Security.AccessControl.AccessControlType.Allow));

                // The service account name is translated to a SID. Translate throws
                // IdentityNotMappedException when the name cannot be resolved, and the catch below
                // wraps that error.
                string sqlServisHesabi =
                    SqlExpressKurulumu.SqlServisHesabiniGetir();

                var sqlServisSid =
                    (System.Security.Principal.SecurityIdentifier)
                    new System.Security.Principal.NTAccount(
                        sqlServisHesabi)
                        .Translate(
                            typeof(
                                System.Security.Principal
                                    .SecurityIdentifier));

                yetkiKurallari.AddAccessRule(
                    new System.Security.AccessControl.FileSystemAccessRule(
                        sqlServisSid,
                        System.Security.AccessControl.FileSystemRights
                            .ReadAndExecute,
                        System.Security.AccessControl.InheritanceFlags.ContainerInherit |
                            System.Security.AccessControl.InheritanceFlags.ObjectInherit,
                        System.Security.AccessControl.PropagationFlags.None,
                        System.Security.AccessControl.AccessControlType.Allow));

                // The two rules exist only in the in-memory security object until this call writes
                // them to the folder.
                Directory.SetAccessControl(
                    klasor,
                    yetkiKurallari);

                return klasor;
            }
            catch (Exception ex)
            {
                // Every failure, including the ACL write and the account lookup, is wrapped in
                // InvalidOperationException. The message adds a hint about administrator rights
                // plus the original message, and the original is kept as the inner exception.
                throw new InvalidOperationException(
                    "TalneVel SQL kurulum klasörü hazırlanamadı.\n\n" +
                    "Kurulumun yönetici yetkisiyle çalıştırılması gerekebilir.\n\n" +
                    ex.Message,
                    ex);
            }
        }
        /// <summary>
        /// Adds the login to a database that already exists. The database must be ONLINE and
        /// contain all seven core tables, and the login must not yet exist. Then it creates the
        /// login, grants roles and confirms the connection. No separate remap step is needed,
        /// because VeritabaniYetkisiVer's ALTER USER ... WITH LOGIN rebinds any user of that name
        /// already in the database to the new login.
        /// </summary>
        public static void EksikKullaniciyiTamamla(
    string yoneticiParolasi,
    string uygulamaParolasi,
    string veritabaniAdi)
        {
            // Veritabanı var mı?
            if (!VeritabaniVarMi(
                    yoneticiParolasi,
                    veritabaniAdi))
            {
                throw new InvalidOperationException(
                    "Veritabanı bulunamadı.");
            }

            // Veritabanı çevrimiçi mi?
            string veritabaniDurumu =
                VeritabaniDurumunuGetir(
                    yoneticiParolasi,
                    veritabaniAdi);

            // The state text is compared exactly. YOK for a database that has disappeared, or
            // states such as RESTORING or OFFLINE, fail here.
            if (veritabaniDurumu != "ONLINE")
            {
                throw new InvalidOperationException(
                    "Veritabanı çevrimiçi değil.");
            }

            // Temel tablolar var mı?
            if (!TemelTablolarVarMi(
                    yoneticiParolasi,
                    veritabaniAdi))
            {
                throw new InvalidOperationException(
                    "TalneVel tabloları eksik.");
            }

            // SQL kullanıcısı zaten var mı?
            if (KullaniciVarMi(
                    yoneticiParolasi))
            {
                throw new InvalidOperationException(
                    "SQL kullanıcısı zaten mevcut.");
            }

            // SQL kullanıcısını oluştur
            if (!KullaniciOlustur(
                    yoneticiParolasi,
                    uygulamaParolasi))
            {
                // KullaniciOlustur returns false only when the login already exists, which would
                // mean it appeared after the check just above.
                throw new InvalidOperationException(
                    "SQL kullanıcısı oluşturulamadı.");
            }

            // Veritabanı yetkilerini ver
            VeritabaniYetkisiVer(
                yoneticiParolasi,
                veritabaniAdi);

            // Bağlantıyı doğrula
            if (!UygulamaBaglantisiniDogrula(
                    uygulamaParolasi,
                    veritabaniAdi))
            {
                // Open throws for a rejected login, so reaching this line means the login
                // connected but fewer than all seven tables were visible.
                throw new InvalidOperationException(
                    "TalneVel bağlantısı doğrulanamadı.");
            }
        }
    }
}
