/*
 * Finds, unpacks and launches a local SQL Server Express instance named SQLEXPRESS, then checks
 * and changes what it needs to accept TCP connections on port 1433. The checks read the registry,
 * the Windows service, the SQL Server WMI provider, netsh output and test logins; several of them
 * turn errors into false, while the setters throw on any failure. SqlAgAyarlariniYapilandir runs
 * each setter only when its matching check fails, and it returns whether the service needs the
 * restart that SqlServisiniYenidenBaslat performs. The setters require an elevated process, which
 * SqlAgAyarlariIcinYoneticiIzniIste gets by relaunching the executable with a flag that
 * SqlAgKurulumModuMu detects. Nothing is cached: each method rebuilds its paths, connections and
 * WMI scopes on every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace ObtaVel
{
    public static class SqlExpressKurulumu
    {
        /// <summary>
        /// Installation is judged only by whether the service's registry key exists under the fixed
        /// instance name. A stopped instance therefore counts as installed, and an instance with
        /// another name does not.
        /// </summary>
        public static bool KuruluMu()
        {
            using (Microsoft.Win32.RegistryKey key =
                Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                    @"SYSTEM\CurrentControlSet\Services\MSSQL$SQLEXPRESS"))
            {
                return key != null;
            }
        }

        /// <summary>
        /// The path is resolved against the application's base directory, not the working
        /// directory, so the package must sit in a SQLExpress2022 folder next to the executable.
        /// </summary>
        public static string KurulumDosyasiYolu()
        {
            return Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory,
                "SQLExpress2022",
                "SQLEXPR_x64_ENU.exe");
        }

        public static bool KurulumDosyasiVarMi()
        {
            return File.Exists(KurulumDosyasiYolu());
        }

        /// <summary>
        /// In this class the file is only tested for existence, by KurulumuBaslat; no method here
        /// reads its contents.
        /// </summary>
        public static string YapilandirmaDosyasiYolu()
        {
            return Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory,
                "SQLExpress2022",
                "CallenexSqlKurulum.ini");
        }

        public static bool YapilandirmaDosyasiVarMi()
        {
            return File.Exists(YapilandirmaDosyasiYolu());
        }

        /// <summary>
        /// The folder name is fixed, so every run and every call map to the same folder; that is
        /// what lets KurulumDosyalariniCikar skip a second extraction.
        /// </summary>
        public static string GeciciKurulumKlasoru()
        {
            return Path.Combine(Path.GetTempPath(), "CallenexMatik_SQLExpress2022");
        }

        public static string SqlSetupYolu()
        {
            return Path.Combine(GeciciKurulumKlasoru(), "setup.exe");
        }

        /// <summary>
        /// CreateDirectory does nothing when the folder already exists, so repeated calls do not
        /// fail.
        /// </summary>
        public static void GeciciKurulumKlasorunuHazirla()
        {
            Directory.CreateDirectory(GeciciKurulumKlasoru());
        }

        /// <summary>
        /// Unpacks the package into the temp folder unless setup.exe is already there. Only
        /// setup.exe's presence is taken as proof; other extracted files are not checked.
        /// </summary>
        public static void KurulumDosyalariniCikar()
        {
            if (!KurulumDosyasiVarMi())
            {
                throw new FileNotFoundException(
                    "SQL Server kurulum paketi bulunamadı.",
                    KurulumDosyasiYolu());
            }

            // An earlier extraction is reused, which also avoids another elevation prompt.
            if (File.Exists(SqlSetupYolu()))
            {
                return;
            }

            GeciciKurulumKlasorunuHazirla();

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = KurulumDosyasiYolu();
            // The folder is quoted so that a temp path containing spaces reaches the package as
            // one argument; the switches request quiet extraction into that folder.
            psi.Arguments = "/q /x:\"" + GeciciKurulumKlasoru() + "\"";
            // The "runas" verb only works through the shell, so UseShellExecute must stay true. It
            // raises an elevation prompt, and if the user declines, Process.Start throws instead
            // of returning.
            psi.UseShellExecute = true;
            psi.Verb = "runas";

            using (Process extractProcess = Process.Start(psi))
            {
                if (extractProcess == null)
                {
                    throw new Exception(
                        "SQL Server dosya çıkarma işlemi başlatılamadı.");
                }

                // Blocks the calling thread until extraction ends; if called from the UI thread,
                // the window stops responding meanwhile.
                extractProcess.WaitForExit();

                if (extractProcess.ExitCode != 0)
                {
                    throw new Exception(
                        "SQL Server dosyaları çıkarılamadı. Hata kodu: " +
                        extractProcess.ExitCode);
                }
            }

            // A zero exit code is not enough on its own: the expected setup.exe must also exist
            // where SqlSetupYolu points.
            if (!File.Exists(SqlSetupYolu()))
            {
                throw new FileNotFoundException(
                    "SQL Server setup.exe dosyası bulunamadı.",
                    SqlSetupYolu());
            }
        }

        /// <summary>
        /// Returns quietly when SQL Server is already installed, and throws FileNotFoundException
        /// when either the package or the configuration file is missing. When both exist, it shows
        /// an information box and starts no process.
        /// </summary>
        public static void KurulumuBaslat()
        {
            if (KuruluMu())
            {
                return;
            }

            if (!KurulumDosyasiVarMi())
            {
                throw new FileNotFoundException(
                    "SQL Server kurulum dosyası bulunamadı.",
                    KurulumDosyasiYolu());
            }

            if (!YapilandirmaDosyasiVarMi())
            {
                throw new FileNotFoundException(
                    "SQL Server yapılandırma dosyası bulunamadı.",
                    YapilandirmaDosyasiYolu());
            }

            MessageBox.Show(
                "SQL Server Express kurulumu için gerekli dosyalar hazır.\n\n" +
                "Otomatik kurulumun parola ve lisans onayı aşaması henüz " +
                "tamamlanmadığından kurulum başlatılmayacak.",
                "CallenexMatik - SQL Server Kurulumu",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
        
        /// <summary>
        /// Unlike KurulumuBaslat, this method treats an existing installation as an error. It
        /// extracts the package if needed, starts setup.exe elevated with no arguments so the
        /// interactive setup opens, and returns without waiting for it to finish.
        /// </summary>
        public static void SqlKurulumSihirbaziniAc()
        {
            if (KuruluMu())
            {
                throw new InvalidOperationException(
                    "SQL Server Express zaten kurulu.");
            }

            if (!KurulumDosyasiVarMi())
            {
                throw new FileNotFoundException(
                    "SQL Server kurulum dosyası bulunamadı.",
                    KurulumDosyasiYolu());
            }

            // If setup.exe is not yet extracted, the user can see two elevation prompts in a row:
            // one for extraction and one for setup below.
            KurulumDosyalariniCikar();

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = SqlSetupYolu();
            psi.Arguments = "";
            // With UseShellExecute true this working directory is still applied, so setup starts
            // inside its extracted folder.
            psi.WorkingDirectory = GeciciKurulumKlasoru();
            psi.UseShellExecute = true;
            psi.Verb = "runas";

            // There is no WaitForExit, so the caller gets control back while setup is still
            // running; the installation state must be checked again later.
            Process process = Process.Start(psi);

            if (process == null)
            {
                throw new InvalidOperationException(
                    "SQL Server kurulum sihirbazı başlatılamadı.");
            }

            // The setup runs on by itself; only this handle to it is released.
            process.Dispose();
        }

        /// <summary>
        /// Reading Status throws when the service is missing. The catch turns that, and any other
        /// error, into false, so callers cannot tell "not installed" from "stopped".
        /// </summary>
        public static bool SqlServisiCalisiyorMu()
        {
            try
            {
                using (System.ServiceProcess.ServiceController ctl =
                    new System.ServiceProcess.ServiceController("MSSQL$SQLEXPRESS"))
                {
                    // Only Running counts; StartPending, Paused and every other state return
                    // false.
                    return ctl.Status ==
                        System.ServiceProcess.ServiceControllerStatus.Running;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The gates run from cheapest to most expensive: registry key, then service state, then a
        /// real Windows-authenticated login to master that waits at most 5 seconds. Only
        /// SqlException is turned into false.
        /// </summary>
        public static bool SqlServerHazirMi()
        {
            if (!KuruluMu())
            {
                return false;
            }

            if (!SqlServisiCalisiyorMu())
            {
                return false;
            }

            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                // ".\SQLEXPRESS" addresses the named instance on this machine, so this proves
                // local access, not that TCP on port 1433 works; SqlPortAcikMi tests that
                // separately.
                builder.DataSource = @".\SQLEXPRESS";
                builder.InitialCatalog = "master";
                builder.IntegratedSecurity = true;
                builder.ConnectTimeout = 5;

                using (SqlConnection connection =
                    new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();
                    // Open throws when it cannot connect, so reaching this line already means
                    // success; the State test just returns that as a bool.
                    return connection.State == ConnectionState.Open;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Reads the ObjectName value of the service key, which Windows uses for the account the
        /// service logs on as. Unlike the bool checks, this throws when the key or the value is
        /// missing or blank instead of returning a default.
        /// </summary>
        public static string SqlServisHesabiniGetir()
        {
            using (Microsoft.Win32.RegistryKey key =
                Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                    @"SYSTEM\CurrentControlSet\Services\MSSQL$SQLEXPRESS"))
            {
                if (key == null)
                {
                    throw new InvalidOperationException(
                        "SQL Server SQLEXPRESS servisi bulunamadı.");
                }

                string serviceAccount = key.GetValue("ObjectName") as string;

                if (string.IsNullOrWhiteSpace(serviceAccount))
                {
                    throw new InvalidOperationException(
                        "SQL Server servis hesabı belirlenemedi.");
                }

                return serviceAccount;
            }
        }

        /// <summary>
        /// Asks the SQL Server WMI provider for the Tcp protocol row of SQLEXPRESS and returns its
        /// Enabled flag. Any failure, including a namespace that is not registered so that Connect
        /// throws, yields false; so does a result with no rows.
        /// </summary>
        public static bool TcpIpEtkinMi()
        {
            try
            {
                System.Management.ConnectionOptions options =
                    new System.Management.ConnectionOptions();

                // These two context values make WMI load the 64-bit provider and refuse any other,
                // so a 32-bit process still reaches the 64-bit SQL Server provider. The same
                // options, scope and query setup repeats in every WMI method below.
                options.Context.Add(
                    "__ProviderArchitecture",
                    64);

                options.Context.Add(
                    "__RequiredArchitecture",
                    true);


                System.Management.ManagementScope scope =
                    new System.Management.ManagementScope(
                        @"\\.\root\Microsoft\SqlServer\ComputerManagement16",
                        options);

                scope.Connect();

                System.Management.ObjectQuery query =
                    new System.Management.ObjectQuery(
                        "SELECT * FROM ServerNetworkProtocol " +
                        "WHERE InstanceName='SQLEXPRESS' " +
                        "AND ProtocolName='Tcp'");

                using (System.Management.ManagementObjectSearcher searcher =
                    new System.Management.ManagementObjectSearcher(scope, query))
                using (System.Management.ManagementObjectCollection results =
                    searcher.Get())
                {
                    // Only the first row is read. Returning from inside the loop ends it, and the
                    // surrounding using blocks still dispose the searcher and the collection.
                    foreach (System.Management.ManagementObject item in results)
                    {
                        using (item)
                        {
                            return Convert.ToBoolean(item["Enabled"]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Proves that SQLEXPRESS itself answers on TCP port 1433 over loopback. The "tcp:" prefix
        /// forces TCP instead of shared memory or named pipes, and the port is given explicitly, so
        /// no instance-name lookup is involved.
        /// </summary>
        public static bool SqlPortAcikMi()
        {
            if (!SqlServisiCalisiyorMu())
            {
                return false;
            }

            try
            {
                SqlConnectionStringBuilder builder =
                    new SqlConnectionStringBuilder();

                // Only loopback is tried, so this says nothing about whether other machines can
                // reach the port.
                builder.DataSource = "tcp:127.0.0.1,1433";
                builder.InitialCatalog = "master";
                builder.IntegratedSecurity = true;
                builder.ConnectTimeout = 5;

                using (SqlConnection connection =
                    new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();

                    // Another instance might own port 1433, so the answering server's service name
                    // is compared. For example, a default instance listening there returns
                    // "MSSQLSERVER", which does not equal "SQLEXPRESS", so this method returns
                    // false.
                    using (SqlCommand command =
                        new SqlCommand(
                            "SELECT @@SERVICENAME",
                            connection))
                    {
                        // Convert.ToString turns a null or DBNull result into an empty string,
                        // which simply fails the comparison.
                        string serviceName =
                            Convert.ToString(command.ExecuteScalar());

                        return string.Equals(
                            serviceName,
                            "SQLEXPRESS",
                            StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }


        /// <summary>
        /// &amp;&amp; stops at the first false, so the WMI query and the TCP login run only while
        /// the service is running. The registry port settings and the firewall rule are not part of
        /// this check.
        /// </summary>
        public static bool SqlAgBaglantisiHazirMi()
        {
            return
                SqlServisiCalisiyorMu()
                && TcpIpEtkinMi()
                && SqlPortAcikMi();
        }

        /// <summary>
        /// Runs netsh to show the firewall rule with the fixed name. It returns true only if netsh
        /// exits with 0 within 10 seconds and its output contains that name; any exception, such as
        /// netsh failing to start, gives false.
        /// </summary>
        public static bool SqlGuvenlikDuvariKuraliVarMi()
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = "netsh";
                psi.Arguments =
                    "advfirewall firewall show rule name=\"CallenexMatik SQL Server\"";
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                // Output is redirected so it can be searched. That requires UseShellExecute false,
                // which also means no elevation is requested for this read.
                psi.RedirectStandardOutput = true;

                using (Process process = Process.Start(psi))
                {
                    if (process == null)
                    {
                        return false;
                    }

                    // Output is read to the end before waiting: if the process were waited on
                    // first and filled the pipe buffer, both sides would block.
                    string output = process.StandardOutput.ReadToEnd();

                    // WaitForExit with a timeout returns false instead of throwing; the process is
                    // then killed so that it does not outlive this call.
                    if (!process.WaitForExit(10000))
                    {
                        process.Kill();
                        return false;
                    }

                    return
                        process.ExitCode == 0
                        && output.Contains("CallenexMatik SQL Server");
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the inbound firewall rule unless a rule with the same name already exists.
        /// Existence is judged by name only, so an existing rule with other settings is left as it
        /// is.
        /// </summary>
        public static void SqlGuvenlikDuvariKuraliOlustur()
        {
            if (SqlGuvenlikDuvariKuraliVarMi())
            {
                return;
            }

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "netsh";
            // The rule allows inbound TCP 1433 only on networks with the private profile and only
            // from the local subnet. On a domain or public network, or from another subnet,
            // connections stay blocked by this rule.
            psi.Arguments =
                "advfirewall firewall add rule " +
                "name=\"CallenexMatik SQL Server\" " +
                "dir=in " +
                "action=allow " +
                "protocol=TCP " +
                "localport=1433 " +
                "profile=private " +
                "remoteip=localsubnet";
            // Adding a rule needs elevation, so the shell runs netsh through "runas", and the
            // hidden window style keeps the console out of sight. A declined prompt makes
            // Process.Start throw.
            psi.UseShellExecute = true;
            psi.Verb = "runas";
            psi.WindowStyle = ProcessWindowStyle.Hidden;

            using (Process process = Process.Start(psi))
            {
                if (process == null)
                {
                    throw new InvalidOperationException(
                        "Güvenlik duvarı kuralı oluşturulamadı.");
                }

                // Unlike the rule check, this wait has no timeout; the call waits as long as netsh
                // runs.
                process.WaitForExit();

                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(
                        "Güvenlik duvarı kuralı eklenemedi. Hata kodu: " +
                        process.ExitCode);
                }
            }
        }

        /// <summary>
        /// Reads the TCP port settings from the registry through the 64-bit view, so a 32-bit
        /// process is not redirected to the 32-bit registry branch. The instance name first maps to
        /// the instance ID that names the instance's registry folder. No try block surrounds these
        /// reads, so a registry error reaches the caller.
        /// </summary>
        public static bool Sql1433PortAyariVarMi()
        {
            using (Microsoft.Win32.RegistryKey hklm =
                Microsoft.Win32.RegistryKey.OpenBaseKey(
                    Microsoft.Win32.RegistryHive.LocalMachine,
                    Microsoft.Win32.RegistryView.Registry64))
            {
                using (Microsoft.Win32.RegistryKey instanceListKey =
                    hklm.OpenSubKey(
                        @"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL"))
                {
                    if (instanceListKey == null)
                    {
                        return false;
                    }

                    // "as string" gives null for a missing or non-string value, and the blank
                    // check below turns both cases into false.
                    string instanceId =
                        instanceListKey.GetValue("SQLEXPRESS") as string;

                    if (string.IsNullOrWhiteSpace(instanceId))
                    {
                        return false;
                    }

                    using (Microsoft.Win32.RegistryKey ipAllKey =
                        hklm.OpenSubKey(
                            @"SOFTWARE\Microsoft\Microsoft SQL Server\" +
                            instanceId +
                            @"\MSSQLServer\SuperSocketNetLib\Tcp\IPAll"))
                    {
                        if (ipAllKey == null)
                        {
                            return false;
                        }

                        // GetValue returns the default "" when the value is absent, so a missing
                        // port reads the same as an empty one.
                        string tcpPort =
                            Convert.ToString(
                                ipAllKey.GetValue("TcpPort", ""));

                        string tcpDynamicPorts =
                            Convert.ToString(
                                ipAllKey.GetValue("TcpDynamicPorts", ""));

                        // This is an exact text comparison. TcpPort "1433" with an empty
                        // TcpDynamicPorts gives true. TcpPort "1433" with TcpDynamicPorts "0"
                        // gives false, and so does TcpPort "1433,1434".
                        return
                            tcpPort == "1433"
                            && string.IsNullOrWhiteSpace(tcpDynamicPorts);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns a single message when SQL Server is not installed and runs no other check.
        /// Otherwise every check runs without stopping at the first failure, and each failing one
        /// appends a bullet line; an empty result becomes the success message.
        /// </summary>
        public static string SqlAgKontrolRaporu()
        {
            if (!KuruluMu())
            {
                return "SQL Server Express kurulu değil.";
            }

            string rapor = "";

            // Failures cascade: a stopped service also makes SqlPortAcikMi false, so that case
            // always yields at least two lines.
            if (!SqlServisiCalisiyorMu())
            {
                rapor += "• SQL Server servisi çalışmıyor.\n";
            }

            if (!TcpIpEtkinMi())
            {
                rapor += "• TCP/IP etkin değil.\n";
            }

            if (!SqlTumIpAdresleriniDinliyorMu())
            {
                rapor += "• SQL Server tüm IP adreslerini dinlemiyor.\n";
            }

            if (!Sql1433PortAyariVarMi())
            {
                rapor += "• SQL Server 1433 portuna ayarlanmamış.\n";
            }

            if (!SqlPortAcikMi())
            {
                rapor += "• 1433 portuna bağlantı kurulamıyor.\n";
            }

            if (!SqlGuvenlikDuvariKuraliVarMi())
            {
                rapor += "• CallenexMatik güvenlik duvarı kuralı bulunamadı.\n";
            }

            if (string.IsNullOrEmpty(rapor))
            {
                return "SQL Server ağ kontrolleri başarılı.";
            }

            return rapor;
        }
        
        /// <summary>
        /// Checks the token of the current process. Under User Account Control an administrator's
        /// unelevated token does not include the Administrators role, so this returns false until
        /// the program runs elevated.
        /// </summary>
        public static bool YoneticiYetkisiVarMi()
        {
            using (System.Security.Principal.WindowsIdentity identity =
                System.Security.Principal.WindowsIdentity.GetCurrent())
            {
                System.Security.Principal.WindowsPrincipal principal =
                    new System.Security.Principal.WindowsPrincipal(identity);

                return principal.IsInRole(
                    System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
        }


        /// <summary>
        /// Uses the same instance-ID lookup as Sql1433PortAyariVarMi, then reads ListenOnAllIPs
        /// from the Tcp key. Only a value that converts to 1 gives true; a missing key or value
        /// gives false.
        /// </summary>
        public static bool SqlTumIpAdresleriniDinliyorMu()
        {
            using (Microsoft.Win32.RegistryKey hklm =
                Microsoft.Win32.RegistryKey.OpenBaseKey(
                    Microsoft.Win32.RegistryHive.LocalMachine,
                    Microsoft.Win32.RegistryView.Registry64))
            {
                using (Microsoft.Win32.RegistryKey instanceListKey =
                    hklm.OpenSubKey(
                        @"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL"))
                {
                    if (instanceListKey == null)
                    {
                        return false;
                    }

                    string instanceId =
                        instanceListKey.GetValue("SQLEXPRESS") as string;

                    if (string.IsNullOrWhiteSpace(instanceId))
                    {
                        return false;
                    }

                    using (Microsoft.Win32.RegistryKey tcpKey =
                        hklm.OpenSubKey(
                            @"SOFTWARE\Microsoft\Microsoft SQL Server\" +
                            instanceId +
                            @"\MSSQLServer\SuperSocketNetLib\Tcp"))
                    {
                        if (tcpKey == null)
                        {
                            return false;
                        }

                        object value =
                            tcpKey.GetValue("ListenOnAllIPs");

                        return value != null
                            && Convert.ToInt32(value) == 1;
                    }
                }
            }
        }


        /// <summary>
        /// Uses the same WMI connection and query as TcpIpEtkinMi, but only asks whether the
        /// provider answers with a Tcp row for SQLEXPRESS; the row's Enabled value is ignored.
        /// </summary>
        public static bool SqlWmiHazirMi()
        {
            try
            {
                System.Management.ConnectionOptions options =
                    new System.Management.ConnectionOptions();

                options.Context.Add(
                    "__ProviderArchitecture",
                    64);

                options.Context.Add(
                    "__RequiredArchitecture",
                    true);

                System.Management.ManagementScope scope =
                    new System.Management.ManagementScope(
                        @"\\.\root\Microsoft\SqlServer\ComputerManagement16",
                        options);

                scope.Connect();

                System.Management.ObjectQuery query =
                    new System.Management.ObjectQuery(
                        "SELECT * FROM ServerNetworkProtocol " +
                        "WHERE InstanceName='SQLEXPRESS' " +
                        "AND ProtocolName='Tcp'");

                using (System.Management.ManagementObjectSearcher searcher =
                    new System.Management.ManagementObjectSearcher(scope, query))
                using (System.Management.ManagementObjectCollection results =
                    searcher.Get())
                {
                    foreach (System.Management.ManagementObject item in results)
                    {
                        // The row is disposed by hand because returning from the loop skips any
                        // later cleanup of it.
                        item.Dispose();
                        return true;
                    }
                }

                // A reachable provider with no matching row still counts as not ready.
                return false;
            }
            catch (System.Management.ManagementException)
            {
                // Management and access errors give false silently. A FileNotFoundException first
                // shows the full exception text in an error box. Other exception types reach the
                // caller.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                MessageBox.Show(
                    ex.ToString(),
                    "CallenexMatik - WMI Dosya Hatası",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Requires installation and an elevated process, then turns on the first Tcp protocol
        /// row's Enabled flag through WMI, returning at once if it is already on. The service picks
        /// up the change only after a restart.
        /// </summary>
        public static void SqlTcpIpEtkinlestir()
        {
            if (!KuruluMu())
            {
                throw new InvalidOperationException(
                    "SQL Server Express kurulu değil.");
            }

            if (!YoneticiYetkisiVarMi())
            {
                throw new UnauthorizedAccessException(
                    "Bu işlem için yönetici yetkisi gerekiyor.");
            }

            System.Management.ConnectionOptions options =
                new System.Management.ConnectionOptions();

            options.Context.Add(
                "__ProviderArchitecture",
                64);

            options.Context.Add(
                "__RequiredArchitecture",
                true);

            System.Management.ManagementScope scope =
                new System.Management.ManagementScope(
                    @"\\.\root\Microsoft\SqlServer\ComputerManagement16",
                    options);

            scope.Connect();

            System.Management.ObjectQuery query =
                new System.Management.ObjectQuery(
                    "SELECT * FROM ServerNetworkProtocol " +
                    "WHERE InstanceName='SQLEXPRESS' " +
                    "AND ProtocolName='Tcp'");

            using (System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(scope, query))
            using (System.Management.ManagementObjectCollection results =
                searcher.Get())
            {
                foreach (System.Management.ManagementObject protocol in results)
                {
                    using (protocol)
                    {
                        if (Convert.ToBoolean(protocol["Enabled"]))
                        {
                            return;
                        }

                        // SetEnable takes no input, so null is passed for its parameters.
                        using (System.Management.ManagementBaseObject output =
                            protocol.InvokeMethod("SetEnable", null, null))
                        {
                            // The provider reports its status in ReturnValue; anything but 0 is
                            // raised as an exception carrying that code.
                            uint returnValue =
                                Convert.ToUInt32(output["ReturnValue"]);

                            if (returnValue != 0)
                            {
                                throw new InvalidOperationException(
                                    "TCP/IP etkinleştirilemedi. Hata kodu: " +
                                    returnValue);
                            }

                            return;
                        }
                    }
                }
            }

            // This line is reached only when the query returned no row at all.
            throw new InvalidOperationException(
                "SQLEXPRESS TCP/IP yapılandırması bulunamadı.");
        }

        /// <summary>
        /// Sets the IPAll TCP settings through WMI, TcpPort to "1433" and TcpDynamicPorts to empty,
        /// writing each one only when its current text differs. For example, TcpPort "" with
        /// TcpDynamicPorts "0" leads to two SetStringValue calls, while "1433" with "" leads to
        /// none.
        /// </summary>
        public static void Sql1433PortunuAyarla()
        {
            if (!KuruluMu())
            {
                throw new InvalidOperationException(
                    "SQL Server Express kurulu değil.");
            }

            if (!YoneticiYetkisiVarMi())
            {
                throw new UnauthorizedAccessException(
                    "Bu işlem için yönetici yetkisi gerekiyor.");
            }

            System.Management.ConnectionOptions options =
                new System.Management.ConnectionOptions();

            options.Context.Add(
                "__ProviderArchitecture",
                64);

            options.Context.Add(
                "__RequiredArchitecture",
                true);

            System.Management.ManagementScope scope =
                new System.Management.ManagementScope(
                    @"\\.\root\Microsoft\SqlServer\ComputerManagement16",
                    options);

            scope.Connect();

            string query =
                "SELECT * FROM ServerNetworkProtocolProperty " +
                "WHERE InstanceName='SQLEXPRESS' " +
                "AND ProtocolName='Tcp' " +
                "AND IPAddressName='IPAll'";

            // These flags record whether each of the two properties was seen at all, whether or
            // not it was changed.
            bool tcpPortBulundu = false;
            bool dynamicPortBulundu = false;

            using (System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(
                    scope,
                    new System.Management.ObjectQuery(query)))
            using (System.Management.ManagementObjectCollection results =
                searcher.Get())
            {
                foreach (System.Management.ManagementObject item in results)
                {
                    using (item)
                    {
                        string propertyName =
                            Convert.ToString(item["PropertyName"]);

                        string desiredValue;

                        if (propertyName == "TcpPort")
                        {
                            desiredValue = "1433";
                            tcpPortBulundu = true;
                        }
                        else if (propertyName == "TcpDynamicPorts")
                        {
                            desiredValue = "";
                            dynamicPortBulundu = true;
                        }
                        else
                        {
                            // Any other IPAll property returned by the query is skipped without a
                            // write.
                            continue;
                        }

                        string currentValue =
                            Convert.ToString(item["PropertyStrVal"]);

                        // A value that already matches causes no WMI call.
                        if (currentValue == desiredValue)
                        {
                            continue;
                        }

                        using (System.Management.ManagementBaseObject inputData =
                            item.GetMethodParameters("SetStringValue"))
                        {
                            inputData["StrValue"] = desiredValue;

                            using (System.Management.ManagementBaseObject outputData =
                                item.InvokeMethod(
                                    "SetStringValue",
                                    inputData,
                                    null))
                            {
                                uint returnValue =
                                    Convert.ToUInt32(
                                        outputData["ReturnValue"]);

                                if (returnValue != 0)
                                {
                                    throw new InvalidOperationException(
                                        propertyName +
                                        " ayarlanamadı. Hata kodu: " +
                                        returnValue);
                                }
                            }
                        }
                    }
                }
            }

            // This is checked only after the loop. If one property was found and written but the
            // other is missing, the write stays in place and the exception is still thrown.
            if (!tcpPortBulundu || !dynamicPortBulundu)
            {
                throw new InvalidOperationException(
                    "SQL Server IPAll port ayarları bulunamadı.");
            }
        }

        /// <summary>
        /// Requires installation, elevation and a responding WMI provider, then runs each setter
        /// only if its check reports false. It returns true when at least one setting was changed;
        /// it neither restarts the service nor touches the firewall rule. Example: TCP is enabled
        /// and listening on all addresses, but dynamic ports are set, so only Sql1433PortunuAyarla
        /// runs and the result is true.
        /// </summary>
        public static bool SqlAgAyarlariniYapilandir()
        {
            if (!KuruluMu())
            {
                throw new InvalidOperationException(
                    "SQL Server Express kurulu değil.");
            }

            if (!YoneticiYetkisiVarMi())
            {
                throw new UnauthorizedAccessException(
                    "Windows yönetici yetkisi gerekiyor.");
            }

            // Checking WMI first makes the setters below fail early with this message, rather than
            // partway through from Connect.
            if (!SqlWmiHazirMi())
            {
                throw new InvalidOperationException(
                    "SQL Server WMI yönetim bağlantısı hazır değil.");
            }

            bool restartRequired =
                false;

            // The checks read the stored settings, not what the running service uses. A second
            // call after a successful run therefore changes nothing and returns false even if no
            // restart has happened, so the restart flag is not remembered between calls.
            if (!TcpIpEtkinMi())
            {
                SqlTcpIpEtkinlestir();
                restartRequired = true;
            }

            if (!Sql1433PortAyariVarMi())
            {
                Sql1433PortunuAyarla();
                restartRequired = true;
            }

            if (!SqlTumIpAdresleriniDinliyorMu())
            {
                SqlTumIpAdresleriniEtkinlestir();
                restartRequired = true;
            }

            return restartRequired;
        }

        /// <summary>
        /// Requires installation and elevation, then sets the Tcp protocol's ListenOnAllIPs
        /// property to 1 through WMI, skipping the write when it is already 1.
        /// </summary>
        public static void SqlTumIpAdresleriniEtkinlestir()
        {
            if (!KuruluMu())
            {
                throw new InvalidOperationException(
                    "SQL Server Express kurulu değil.");
            }

            if (!YoneticiYetkisiVarMi())
            {
                throw new UnauthorizedAccessException(
                    "Windows yönetici yetkisi gerekiyor.");
            }

            System.Management.ConnectionOptions options =
                new System.Management.ConnectionOptions();

            options.Context.Add(
                "__ProviderArchitecture",
                64);

            options.Context.Add(
                "__RequiredArchitecture",
                true);

            System.Management.ManagementScope scope =
                new System.Management.ManagementScope(
                    @"\\.\root\Microsoft\SqlServer\ComputerManagement16",
                    options);

            scope.Connect();

            string query =
                "SELECT * FROM ServerNetworkProtocolProperty " +
                "WHERE InstanceName='SQLEXPRESS' " +
                "AND ProtocolName='Tcp' " +
                "AND PropertyName='ListenOnAllIPs'";

            using (System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher(
                    scope,
                    new System.Management.ObjectQuery(query)))
            using (System.Management.ManagementObjectCollection results =
                searcher.Get())
            {
                foreach (System.Management.ManagementObject item in results)
                {
                    using (item)
                    {
                        int currentValue =
                            Convert.ToInt32(item["PropertyNumVal"]);

                        if (currentValue == 1)
                        {
                            return;
                        }

                        using (System.Management.ManagementBaseObject inputData =
                            item.GetMethodParameters("SetNumericalValue"))
                        {
                            // The u suffix passes the value as an unsigned integer rather than an
                            // int.
                            inputData["NumValue"] = 1u;

                            using (System.Management.ManagementBaseObject outputData =
                                item.InvokeMethod(
                                    "SetNumericalValue",
                                    inputData,
                                    null))
                            {
                                uint returnValue =
                                    Convert.ToUInt32(outputData["ReturnValue"]);

                                if (returnValue != 0)
                                {
                                    throw new InvalidOperationException(
                                        "Listen All etkinleştirilemedi. Hata: " +
                                        returnValue);
                                }

                                // Only the first row is handled; any later rows are never reached.
                                return;
                            }
                        }
                    }
                }
            }

            // This line is reached only when the query returned no row.
            throw new InvalidOperationException(
                "SQL Server Listen All ayarı bulunamadı.");
        }
        
        /// <summary>
        /// Requires elevation. A running service is stopped and awaited, a stopped one is only
        /// started, and any other state, such as a pending start or stop, throws. Each wait has its
        /// own 60-second limit, so the call can take up to two minutes, and WaitForStatus throws a
        /// timeout exception when a limit passes.
        /// </summary>
        public static void SqlServisiniYenidenBaslat()
        {
            if (!YoneticiYetkisiVarMi())
            {
                throw new UnauthorizedAccessException(
                    "SQL Server hizmetini yeniden başlatmak için Windows yönetici yetkisi gerekiyor.");
            }

            using (System.ServiceProcess.ServiceController service =
                new System.ServiceProcess.ServiceController("MSSQL$SQLEXPRESS"))
            {
                TimeSpan timeout = TimeSpan.FromSeconds(60);

                // Refresh makes the Status reads below reflect the service's current state.
                service.Refresh();

                if (service.Status ==
                    System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    // A service that refuses to stop makes this throw, rather than going straight
                    // to Start while it still runs.
                    if (!service.CanStop)
                    {
                        throw new InvalidOperationException(
                            "SQL Server hizmeti durdurulamıyor.");
                    }

                    service.Stop();

                    service.WaitForStatus(
                        System.ServiceProcess.ServiceControllerStatus.Stopped,
                        timeout);
                }
                else if (service.Status !=
                    System.ServiceProcess.ServiceControllerStatus.Stopped)
                {
                    throw new InvalidOperationException(
                        "SQL Server hizmeti şu anda yeniden başlatılmaya uygun değil.");
                }

                service.Start();

                service.WaitForStatus(
                    System.ServiceProcess.ServiceControllerStatus.Running,
                    timeout);
            }
        }
        
        /// <summary>
        /// Starts this same executable elevated with the flag that SqlAgKurulumModuMu looks for,
        /// then blocks until it exits. The child's exit code is the only result passed back: 0
        /// means success and anything else throws. A declined elevation prompt makes Process.Start
        /// throw.
        /// </summary>
        public static void SqlAgAyarlariIcinYoneticiIzniIste()
        {
            ProcessStartInfo psi =
                new ProcessStartInfo();

            psi.FileName =
                Application.ExecutablePath;

            psi.Arguments =
                "--callenex-sql-ag";

            psi.UseShellExecute =
                true;

            psi.Verb =
                "runas";

            psi.WorkingDirectory =
                AppDomain.CurrentDomain.BaseDirectory;

            using (Process process =
                Process.Start(psi))
            {
                if (process == null)
                {
                    throw new InvalidOperationException(
                        "SQL ağ yapılandırma işlemi başlatılamadı.");
                }

                process.WaitForExit();

                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(
                        "SQL ağ yapılandırma işlemi başarısız oldu. Çıkış kodu: " +
                        process.ExitCode);
                }
            }
        }

        /// <summary>
        /// Looks for the flag among all command-line entries, ignoring case; entry 0 is the
        /// executable path. For example, "--CALLENEX-SQL-AG" also matches.
        /// </summary>
        public static bool SqlAgKurulumModuMu()
        {
            string[] args =
                Environment.GetCommandLineArgs();

            for (int i = 0; i < args.Length; i++)
            {
                if (string.Equals(
                    args[i],
                    "--callenex-sql-ag",
                    StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds one labelled line per check. Unlike SqlAgKontrolRaporu, every check runs even
        /// when SQL Server is not installed, so slow parts such as the 5-second login timeouts add
        /// up, and a WMI file error can pop up its message box while the text is built.
        /// </summary>
        public static string SqlAgTestSonucu()
        {
            return
                "SQL Server kurulu: " + (KuruluMu() ? "Evet" : "Hayır") +
                "\nSQL servisi çalışıyor: " + (SqlServisiCalisiyorMu() ? "Evet" : "Hayır") +
                "\nTCP/IP etkin: " + (TcpIpEtkinMi() ? "Evet" : "Hayır") +
                "\n1433 port ayarı: " + (Sql1433PortAyariVarMi() ? "Doğru" : "Eksik") +
                "\nTüm IP adreslerini dinleme: " + (SqlTumIpAdresleriniDinliyorMu() ? "Evet" : "Hayır") +
                "\n1433 portu erişilebilir: " + (SqlPortAcikMi() ? "Evet" : "Hayır") +
                "\nGüvenlik duvarı kuralı: " + (SqlGuvenlikDuvariKuraliVarMi() ? "Var" : "Yok") +
                "\nSQL WMI erişimi: " + (SqlWmiHazirMi() ? "Var" : "Yok") +
                "\nMixed Mode: " + (SqlKarmaModEtkinMi() ? "Etkin" : "Etkin değil veya kontrol edilemedi");
        }

        /// <summary>
        /// Logs in to master locally with Windows authentication and reads
        /// IsIntegratedSecurityOnly, which is 1 when only Windows logins are allowed and 0 when SQL
        /// Server logins are allowed too. A failed connection also gives false, which the report
        /// label below covers with its combined "not enabled or could not be checked" wording.
        /// </summary>
        public static bool SqlKarmaModEtkinMi()
        {
            try
            {
                SqlConnectionStringBuilder builder =
                    new SqlConnectionStringBuilder();

                builder.DataSource = @".\SQLEXPRESS";
                builder.InitialCatalog = "master";
                builder.IntegratedSecurity = true;
                builder.ConnectTimeout = 5;

                using (SqlConnection connection =
                    new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();

                    // SERVERPROPERTY returns sql_variant, so CONVERT to int hands Convert.ToInt32
                    // a plain integer.
                    using (SqlCommand command =
                        new SqlCommand(
                            "SELECT CONVERT(int, SERVERPROPERTY('IsIntegratedSecurityOnly'))",
                            connection))
                    {
                        int value =
                            Convert.ToInt32(command.ExecuteScalar());

                        return value == 0;
                    }
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }
    }
}
