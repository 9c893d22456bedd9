/*
 * Reads the FullscreenAllForms user setting to set a form's window state. Apply maximizes the form
 * when the setting is on, and otherwise restores a maximized form to Normal.
 */
using ObtaVel.Properties;
using System.Windows.Forms;

namespace ObtaVel
{
    internal class UiPrefs
    {
        // Kisa yol: bazi formlarda  Full == true ise tam ekran
        public static bool Full => Settings.Default.FullscreenAllForms;

        public static void Apply(System.Windows.Forms.Form f)
        {
            // The setting is read on each call, so a change affects later Apply calls.
            if (Properties.Settings.Default.FullscreenAllForms)
                f.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            else
            {
                // A minimized or normal form is left as it is; only a maximized one is restored
                // when the setting is off.
                if (f.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                    f.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
        }
    }
}
