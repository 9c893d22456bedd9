using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ObtaVel.Properties;

namespace ObtaVel
{
    /// <summary>
    /// Database settings: single or multi-user mode, SQL Server, database, SQL login and the
    /// shared file folder. Kaydet writes them (VeritabaniAyarlari.Kaydet, Settings) and closes
    /// with DialogResult.OK; a shared folder on another computer is connected first.
    /// </summary>
    public partial class fVeritabaniAyarlari : Form
    {
        /// <summary>
        /// Set by the first-run wizard: the wizard has chosen the setup type, so the mode cannot
        /// be changed here, and no restart notice is shown after saving.
        /// </summary>
        public bool IlkKurulumModu { get; set; }

        public fVeritabaniAyarlari()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;

            // Filled here, not in Load, so the wizard's calls made before ShowDialog win.
            rbCokluKullanici.Checked = VeritabaniAyarlari.CokluKullanici;
            rbTekKullanici.Checked = !VeritabaniAyarlari.CokluKullanici;
            chAnaBilgisayar.Checked = Settings.Default.AnaBilgisayar;
            tSunucu.Text = VeritabaniAyarlari.Sunucu;
            tVeritabani.Text = VeritabaniAyarlari.Veritabani;
            tKullaniciAdi.Text = VeritabaniAyarlari.KullaniciAdi;
            tParola.Text = VeritabaniAyarlari.Parola;
            tKlasor.Text = Settings.Default.DosyaDepolamaYolu;
            AlanlariAyarla();
        }

        /// <summary>
        /// Multi-user setup: true for the main computer (SQL Server on this machine, its shared
        /// folder), false for a client that connects to the main computer.
        /// </summary>
        public void KurulumTurunuAyarla(bool anaBilgisayar)
        {
            rbCokluKullanici.Checked = true;
            chAnaBilgisayar.Checked = anaBilgisayar;
            if (anaBilgisayar)
            {
                if (tSunucu.Text.Trim() == "")
                    tSunucu.Text = @".\SQLEXPRESS";
                if (tKlasor.Text.Trim() == "")
                    tKlasor.Text = @"\\" + Environment.MachineName + @"\FinaxMatikDosyalar";
            }
            grpMod.Enabled = !IlkKurulumModu;
            AlanlariAyarla();
        }

        /// <summary>
        /// Fills the database and the program login's password that fSqlVeritabaniKurulum has
        /// just created.
        /// </summary>
        public void YeniKurulumBilgileriniDoldur(string veritabaniAdi, string parola)
        {
            tVeritabani.Text = veritabaniAdi;
            tParola.Text = parola ?? "";
            // The login SqlKullaniciKurulumu creates.
            tKullaniciAdi.Text = "finaxmatik";
        }

        public void TekKullaniciKurulumunuAyarla()
        {
            rbTekKullanici.Checked = true;
            chAnaBilgisayar.Checked = false;
            grpMod.Enabled = !IlkKurulumModu;
            AlanlariAyarla();
        }

        private void AlanlariAyarla()
        {
            bool coklu = rbCokluKullanici.Checked;
            grpSunucu.Enabled = coklu;
            chAnaBilgisayar.Enabled = coklu;
            tPaylasimKullanici.Enabled = coklu;
            tPaylasimParola.Enabled = coklu;
            lKlasorBilgi.Text = coklu
                ? @"Ortak klasörün ağ yolu, ör. \\ANA-BILGISAYAR\FinaxMatikDosyalar"
                : "Boş bırakılırsa bu bilgisayardaki varsayılan klasör kullanılır.";
        }

        private void rbKullanim_CheckedChanged(object sender, EventArgs e)
        {
            AlanlariAyarla();
        }

        private void bKlasorSec_Click(object sender, EventArgs e)
        {
            using (var secim = new FolderBrowserDialog())
            {
                secim.SelectedPath = tKlasor.Text.Trim();
                if (secim.ShowDialog(this) == DialogResult.OK)
                    tKlasor.Text = secim.SelectedPath;
            }
        }

        private string BaglantiMetni()
        {
            return new SqlConnectionStringBuilder
            {
                DataSource = tSunucu.Text.Trim(),
                InitialCatalog = tVeritabani.Text.Trim(),
                IntegratedSecurity = false,
                UserID = tKullaniciAdi.Text.Trim(),
                Password = tParola.Text,
                ConnectTimeout = 10
            }.ConnectionString;
        }

        private void bTest_Click(object sender, EventArgs e)
        {
            if (!SunucuAlanlariDoluMu())
                return;

            Cursor = Cursors.WaitCursor;
            try
            {
                using (var baglanti = new SqlConnection(BaglantiMetni()))
                {
                    baglanti.Open();
                }
                MessageBox.Show("SQL Server bağlantısı başarılı.", "FinaxMatik - Bağlantı Testi",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("SQL Server bağlantısı kurulamadı.\n\n" + ex.Message, "FinaxMatik - Bağlantı Testi",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private bool SunucuAlanlariDoluMu()
        {
            if (tSunucu.Text.Trim() == "" || tVeritabani.Text.Trim() == "" || tKullaniciAdi.Text.Trim() == "")
            {
                MessageBox.Show("Sunucu, veritabanı ve kullanıcı adı boş bırakılamaz.", "Uyarı",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// True for a UNC path (\\host\share) whose host is another computer.
        /// </summary>
        private static bool BaskaBilgisayardakiPaylasimMi(string yol)
        {
            if (!yol.StartsWith(@"\\"))
                return false;

            string sunucu = yol.TrimStart('\\').Split('\\')[0].Trim();
            if (sunucu == "" || sunucu == "." ||
                sunucu.Equals("localhost", StringComparison.OrdinalIgnoreCase) ||
                sunucu.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return false;

            try
            {
                IPAddress ip;
                if (IPAddress.TryParse(sunucu, out ip))
                    return !IPAddress.IsLoopback(ip) &&
                           !Dns.GetHostAddresses(Dns.GetHostName()).Contains(ip);
            }
            catch
            {
                // The machine's own addresses could not be read: treated as another computer.
            }
            return true;
        }

        private void bKaydet_Click(object sender, EventArgs e)
        {
            bool coklu = rbCokluKullanici.Checked;
            string klasor = tKlasor.Text.Trim();

            if (coklu)
            {
                if (!SunucuAlanlariDoluMu())
                    return;
                if (klasor == "")
                {
                    MessageBox.Show("Ortak klasör yolu boş olamaz.", "Uyarı",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A share on the main computer is connected with its share account; Windows then
                // keeps the account for later sessions. Without an account it is connected only
                // when it cannot be reached as it is.
                string paylasimKullanici = tPaylasimKullanici.Text.Trim();
                if (BaskaBilgisayardakiPaylasimMi(klasor) &&
                    (paylasimKullanici != "" || !OrtakKlasorBaglantisi.ErisimVarMi(klasor)))
                {
                    try
                    {
                        OrtakKlasorBaglantisi.Baglan(klasor, paylasimKullanici, tPaylasimParola.Text);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Ortak klasöre bağlanılamadı.\n\n" + ex.Message, "FinaxMatik - Ortak Klasör",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            // A folder that is given must take a test file.
            if (klasor != "" && !DosyaDepolama.OrtakKlasoreYazmaIzniVarMi(klasor))
            {
                MessageBox.Show("Ortak klasöre erişilemiyor / yazma izni yok:\n\n" + klasor, "FinaxMatik - Ortak Klasör",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                VeritabaniAyarlari.CokluKullanici = coklu;
                VeritabaniAyarlari.Sunucu = tSunucu.Text.Trim();
                VeritabaniAyarlari.Veritabani = tVeritabani.Text.Trim();
                VeritabaniAyarlari.KullaniciAdi = tKullaniciAdi.Text.Trim();
                VeritabaniAyarlari.Parola = tParola.Text;
                VeritabaniAyarlari.Kaydet();

                Settings.Default.DosyaDepolamaYolu = klasor;
                Settings.Default.AnaBilgisayar = coklu && chAnaBilgisayar.Checked;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ayarlar kaydedilemedi.\n\n" + ex.Message, "FinaxMatik - Veritabanı Ayarları",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!IlkKurulumModu)
                MessageBox.Show("Ayarlar kaydedildi. Değişikliklerin geçerli olması için programı yeniden başlatın.",
                                "FinaxMatik - Veritabanı Ayarları", MessageBoxButtons.OK, MessageBoxIcon.Information);

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
