/*
 * Guides the user to launch the SQL Server Express setup wizard. A button click first requires the
 * license checkbox to be ticked, then shows the setup steps in a Yes/No prompt, and only after Yes
 * calls SqlExpressKurulumu to launch the wizard. The form closes once that launch call returns
 * without throwing. A thrown exception leaves the form open so the user can try again.
 */
using System;
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class fSqlKurulum : Form
    {
        public fSqlKurulum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each early return leaves the form open with nothing launched, so the wizard call is
        /// reached only with the box ticked and Yes chosen.
        /// </summary>
        private void btnKur_Click(object sender, EventArgs e)
        {
            if (!chkLisans.Checked)
            {
                MessageBox.Show(
                    "Devam etmek için SQL Server lisans koşullarını kabul etmelisiniz.",
                    "FinaxMatik - Lisans Onayı",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            DialogResult cevap = MessageBox.Show(
                "SQL Server 2022 Express kurulum ekranı açılacak.\n\n" +
                "KURULUM ADIMLARI:\n\n" +
                "1. Installation bölümüne girin.\n" +
                "2. New SQL Server stand-alone installation seçin.\n" +
                "3. Instance adı: SQLEXPRESS\n" +
                "4. Database Engine Services seçili olsun.\n" +
                "5. Authentication Mode: Mixed Mode\n" +
                "6. SQL yönetici (sa) parolası belirleyin.\n" +
                "7. Geçerli Windows kullanıcısını SQL yöneticisi olarak ekleyin.\n\n" +
                "Kurulum tamamlandıktan sonra FinaxMatik'e dönün.\n\n" +
                "SQL Server kurulumunu başlatmak istiyor musunuz?",
                "FinaxMatik - SQL Server Kurulumu",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            // Any answer other than Yes, including dismissing the prompt, abandons the click
            // without launching anything.
            if (cevap != DialogResult.Yes)
                return;

            try
            {
                SqlExpressKurulumu.SqlKurulumSihirbaziniAc();

                // Reaching this line means only that the launch call returned; whether SQL Server
                // was actually installed is not checked, and the message says so.
                MessageBox.Show(
                    "SQL Server kurulum sihirbazı başlatıldı.\n\n" +
                    "1. SQL Server kurulumunu tamamlayın.\n" +
                    "2. Kurulum sırasında SQL yönetici parolasını belirleyin.\n" +
                    "3. Kurulum tamamlandığında FinaxMatik'i yeniden açın.\n" +
                    "4. Çoklu Kullanıcı - Ana Bilgisayar seçeneğinden devam edin.\n\n" +
                    "Not: Kurulumun başarıyla tamamlandığı henüz doğrulanmadı.",
                    "FinaxMatik - Kurulum Bilgilendirmesi",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open, so the user can click the button again.
                MessageBox.Show(
                    "SQL Server kurulum sihirbazı açılamadı.\n\n" +
                    ex.Message,
                    "FinaxMatik - Kurulum Hatası",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void lnkLisans_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(
                "https://www.microsoft.com/content/dam/microsoft/usetm/documents/sql-server/sql-server-2022-developer-express-evaluation/retail-packaged/SQLServer2022_SQLServer2022DeveloperExpressEvaluation_English.pdf");
        }

        /// <summary>
        /// Both password boxes are hidden on load, so the user sees only the license link, the
        /// checkbox and the button.
        /// </summary>
        private void fSqlKurulum_Load(object sender, EventArgs e)
        {
            txtParola.Visible = false;
            txtParolaTekrar.Visible = false;
        }
    }
}
