/*
 * Starts the WinForms application and prepares the database environment before any form opens.
 * When started in SQL network setup mode, it does only that setup and exits with a status code.
 * Otherwise it tries to create and start LocalDB, waits, shows the first-run setup dialog if it
 * has not finished yet, and then runs the login form.
 */
using System;
using System.Windows.Forms;

namespace ObtaVel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Points the DataDirectory placeholder used in connection strings at the executable's
            // folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", Application.StartupPath);
            // Runs before the setup-mode check, so settings are loaded on every path, including
            // the elevated setup run.
            VeritabaniAyarlari.Yukle();

            // fIlkKurulum relaunches the program elevated with --callenex-sql-ag for the SQL
            // network setup; that copy does only this and reports success by exit code 0.
            if (SqlExpressKurulumu.SqlAgKurulumModuMu())
            {
                try
                {
                    SqlExpressKurulumu.SqlAgAyarlariniYapilandir();
                    SqlExpressKurulumu.SqlServisiniYenidenBaslat();
                    // Ends the process here, so the setup run never reaches LocalDB or any form.
                    Environment.Exit(0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "SQL Ağ Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A non-zero exit code marks the network setup as failed to the process that
                    // launched it.
                    Environment.Exit(1);
                }
            }

            // LocalDB'yi oluşturma (Yoksa)
            try
            {
                // If sqllocaldb is missing or fails, the empty catch lets startup continue without
                // an error.
                var p1 = new System.Diagnostics.Process();
                p1.StartInfo.FileName = "sqllocaldb";
                p1.StartInfo.Arguments = "create MSSQLLocalDB";
                p1.StartInfo.CreateNoWindow = true;
                p1.StartInfo.UseShellExecute = false;
                p1.Start();
                // Waiting here makes sure the start command below runs only after create has
                // finished.
                p1.WaitForExit();
            }
            catch { }

            // LocalDB'yi başlatma
            try
            {
                var p2 = new System.Diagnostics.Process();
                p2.StartInfo.FileName = "sqllocaldb";
                p2.StartInfo.Arguments = "start MSSQLLocalDB";
                p2.StartInfo.CreateNoWindow = true;
                p2.StartInfo.UseShellExecute = false;
                p2.Start();
                p2.WaitForExit();
            }
            catch { }
            
            // Ek Bekleme: LocalDB pipe oluşması uzun sürebilir, 3 sn daha bekleyelim
            System.Threading.Thread.Sleep(3000);

            // These two calls must come before any form is created, including the setup dialog
            // below.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Shown only while IlkKurulumTamamlandi is false. Closing the dialog without OK ends
            // the program without showing the login form.
            if (!Properties.Settings.Default.IlkKurulumTamamlandi && new fIlkKurulum().ShowDialog() != DialogResult.OK)
                return;
            Application.Run(new fLogin());
        }

        /// <summary>
        /// Grants the built-in Users group full control of the folder, inherited by its subfolders
        /// and files. Any error is swallowed, so callers get no sign that it failed.
        /// </summary>
        public static void FixPermissions(string path)
        {
            try
            {
                var dInfo = new System.IO.DirectoryInfo(path);
                var dSecurity = dInfo.GetAccessControl();

                // Users grubuna Tam Denetim ver
                dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(
                    new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.BuiltinUsersSid, null),
                    System.Security.AccessControl.FileSystemRights.FullControl,
                    System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit,
                    System.Security.AccessControl.PropagationFlags.None,
                    System.Security.AccessControl.AccessControlType.Allow));

                // AddAccessRule only changes the in-memory security object, and this call writes
                // it back to the folder.
                dInfo.SetAccessControl(dSecurity);
            }
            catch { }
        }
    }
}
