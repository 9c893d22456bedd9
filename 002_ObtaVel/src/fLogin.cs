/*
 * Lets the user choose a company, create or delete one, and sign in. After a successful sign-in it
 * records the company and user in shared state, hides itself and shows the main menu. It shows
 * itself again when that menu closes. The company list is refilled after every create or delete
 * attempt. AppCtx.Firma and the session are set only in GirisYap and cleared only when the main
 * menu closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObtaVel.Helpers;
using ObtaVel.Properties;

namespace ObtaVel
{
    /// <summary>
    /// Company choice and sign-in. Multi-user mode lists the company databases of the server;
    /// single-user mode lists the company folders under FirmaPath.Root.
    /// </summary>
    public partial class fLogin : Form
    {
        private Label lFirma;
        private ComboBox cmbFirma;
        private Button bYeniFirma;
        private Button bFirmaSil;
        private Button bYedekYetkisi;
        private Label lKullaniciAd;
        internal TextBox tKullanici;
        private Label lSifre;
        internal TextBox tSifre;
        private Button bGiris;
        private Button bKurulumYardimi;

        /// <summary>One entry of the company list: the database or folder name and what is shown.</summary>
        private class FirmaSecenek
        {
            /// <summary>
            /// Ad is the key passed to the database and folder calls and compared with
            /// Settings.Default.LastFirma; GorunenAd is only for display.
            /// </summary>
            public string Ad { get; set; }
            public string GorunenAd { get; set; }
            /// <summary>
            /// The ComboBox shows each item through ToString.
            /// </summary>
            public override string ToString() => GorunenAd;
        }

        public fLogin()
        {
            InitializeComponent();
        }

        private void fLogin_Load(object sender, EventArgs e)
        {
            // The delete and backup-permission buttons work through SqlFirmaYonetimi, so they are
            // shown only in multi-user mode.
            bFirmaSil.Visible = bYedekYetkisi.Visible = VeritabaniAyarlari.CokluKullanici;
            FirmalariDoldur();
        }

        private void FirmalariDoldur()
        {
            // The list is cleared before the try, so a failed listing leaves it empty rather than
            // holding stale entries.
            cmbFirma.Items.Clear();
            try
            {
                IEnumerable<FirmaSecenek> firmalar;
                if (VeritabaniAyarlari.CokluKullanici)
                {
                    // Both queries are deferred. They run inside the foreach below, which sits in
                    // the try, so errors raised while enumerating are caught as well.
                    firmalar = SqlFirmaYonetimi.FirmaVeritabanlariniGetir()
                        .Select(db => new FirmaSecenek { Ad = db, GorunenAd = SqlFirmaYonetimi.FirmaGorunenAdiniGetir(db) });
                }
                else
                {
                    // A missing root folder gives an empty list. The "_Sablon" folder is the
                    // template copied for new companies, so it is left out.
                    firmalar = (Directory.Exists(FirmaPath.Root) ? Directory.GetDirectories(FirmaPath.Root) : new string[0])
                        .Select(Path.GetFileName)
                        .Where(ad => ad != "_Sablon")
                        .Select(ad => new FirmaSecenek { Ad = ad, GorunenAd = ad });
                }
                foreach (FirmaSecenek firma in firmalar)
                    cmbFirma.Items.Add(firma);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Firmalar listelenemedi:\n" + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // This reselects the company used last time. If nothing matches, the selection stays
            // empty and the first entry is chosen; an empty list leaves nothing selected.
            cmbFirma.SelectedItem = cmbFirma.Items.Cast<FirmaSecenek>().FirstOrDefault(f => f.Ad == Settings.Default.LastFirma);
            if (cmbFirma.SelectedIndex < 0 && cmbFirma.Items.Count > 0)
                cmbFirma.SelectedIndex = 0;
        }

        private void bYeniFirma_Click(object sender, EventArgs e)
        {
            string firmaAdi = Microsoft.VisualBasic.Interaction.InputBox("Yeni firmanın adı:", "Yeni Firma", "");
            // An empty or blank name stops here, and that includes the empty string returned when
            // the input box is cancelled.
            if (string.IsNullOrWhiteSpace(firmaAdi)) return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (VeritabaniAyarlari.CokluKullanici)
                {
                    SqlFirmaYonetimi.YeniFirmaOlustur(firmaAdi);
                }
                else
                {
                    // Tek kullanıcı: şablon MDF/LDF firma klasörüne kopyalanır
                    firmaAdi = firmaAdi.Trim();
                    // Only the single-user path trims the name and checks for duplicates itself;
                    // multi-user mode passes the name exactly as typed.
                    if (Directory.Exists(FirmaPath.FirmaDir(firmaAdi)))
                        throw new Exception("Bu isimde bir firma zaten var.");
                    // The template is passed through DbFactory.EnsureDetached before its files are
                    // copied. The App_Data folder is created first because File.Copy does not
                    // create directories.
                    DbFactory.EnsureDetached(FirmaPath.SablonMdf());
                    Directory.CreateDirectory(FirmaPath.AppData(firmaAdi));
                    // Without overwrite, File.Copy throws if the target file already exists.
                    File.Copy(FirmaPath.SablonMdf(), FirmaPath.Mdf(firmaAdi));
                    File.Copy(FirmaPath.SablonLdf(), FirmaPath.Ldf(firmaAdi));
                    Program.FixPermissions(FirmaPath.FirmaDir(firmaAdi));
                }
                MessageBox.Show("Firma oluşturuldu.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Firma oluşturulamadı:\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // The list is refilled whether creation succeeded or failed.
            FirmalariDoldur();
        }

        private void bFirmaSil_Click(object sender, EventArgs e)
        {
            // With no company selected, the click does nothing.
            if (!(cmbFirma.SelectedItem is FirmaSecenek firma)) return;
            if (MessageBox.Show(firma.GorunenAd + " firması silinsin mi? Silmeden önce yedeği alınır.", "Firma Sil",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            try
            {
                SqlFirmaYonetimi.FirmaSil(firma.Ad);
                MessageBox.Show("Firma silindi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Firma silinemedi:\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            FirmalariDoldur();
        }

        private void bYedekYetkisi_Click(object sender, EventArgs e)
        {
            if (!(cmbFirma.SelectedItem is FirmaSecenek firma)) return;
            try
            {
                SqlFirmaYonetimi.FirmaYedeklemeYetkisiniDuzelt(firma.Ad);
                MessageBox.Show("Yedekleme yetkisi düzeltildi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Yedekleme yetkisi düzeltilemedi:\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the user name and password against the company's Kullanici table. Returns false
        /// and says why when a field is empty or nothing matches; a connection error is told too.
        /// </summary>
        internal bool GirisYap(string firma, string kullaniciAd, string sifre)
        {
            // The password is checked with IsNullOrEmpty, so a password of only spaces passes this
            // check. The caller trims the user name but not the password.
            if (string.IsNullOrWhiteSpace(firma) || string.IsNullOrWhiteSpace(kullaniciAd) || string.IsNullOrEmpty(sifre))
            {
                MessageBox.Show("Firma, kullanıcı adı ve şifre giriniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            Kullanici kullanici;
            try
            {
                // The context is disposed right after this single lookup, which needs an exact
                // match on both the name and the password.
                using (BarkodDbEntities2 db = DbFactory.Create(firma))
                    kullanici = db.Kullanici.FirstOrDefault(k => k.KullaniciAd == kullaniciAd && k.Sifre == sifre);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Veritabanına bağlanılamadı:\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (kullanici == null)
            {
                MessageBox.Show("Kullanıcı adı veya şifre hatalı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // AppCtx.Firma and the session are set before the folders are prepared, so
            // KlasorleriHazirla sees the company that was just opened.
            AppCtx.Firma = firma;
            Oturum.Set(kullanici.Id, kullanici.KullaniciAd);
            // The open company's logo and document folders under the shared folder.
            try
            {
                DosyaDepolama.KlasorleriHazirla();
            }
            catch (Exception ex)
            {
                // A folder failure only shows a warning; sign-in still returns true.
                MessageBox.Show("Firma klasörleri hazırlanamadı:\n" + ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Saving the company lets FirmalariDoldur select it again next time.
            Settings.Default.LastFirma = firma;
            Settings.Default.Save();
            return true;
        }

        private void bGiris_Click(object sender, EventArgs e)
        {
            var firma = cmbFirma.SelectedItem as FirmaSecenek;
            if (!GirisYap(firma?.Ad, tKullanici.Text.Trim(), tSifre.Text)) return;

            // The password is cleared so it is not still in the box when this form reappears.
            tSifre.Clear();
            var anaMenu = new fAnaMenu();
            // Closing the main menu ends the session, clears the company and shows this form
            // again. The form is hidden rather than closed so it can come back.
            anaMenu.FormClosed += (s, a) => { Oturum.Clear(); AppCtx.Firma = null; Show(); };
            Hide();
            anaMenu.Show();
        }

        private void bKurulumYardimi_Click(object sender, EventArgs e)
        {
            // The help dialog is modal and is disposed once it closes.
            using (var yardim = new fKurulumYardimi())
                yardim.ShowDialog(this);
        }

        private void InitializeComponent()
        {
            this.lFirma = new Label();
            this.cmbFirma = new ComboBox();
            this.bYeniFirma = new Button();
            this.bFirmaSil = new Button();
            this.bYedekYetkisi = new Button();
            this.lKullaniciAd = new Label();
            this.tKullanici = new TextBox();
            this.lSifre = new Label();
            this.tSifre = new TextBox();
            this.bGiris = new Button();
            this.bKurulumYardimi = new Button();
            this.SuspendLayout();
            // 
            // lFirma
            // 
            this.lFirma.AutoSize = true;
            this.lFirma.Location = new Point(20, 23);
            this.lFirma.Text = "Firma";
            // 
            // cmbFirma
            // 
            this.cmbFirma.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFirma.Location = new Point(110, 20);
            this.cmbFirma.Name = "cmbFirma";
            this.cmbFirma.Size = new Size(250, 21);
            // 
            // bYeniFirma
            // 
            this.bYeniFirma.Location = new Point(110, 50);
            this.bYeniFirma.Name = "bYeniFirma";
            this.bYeniFirma.Size = new Size(80, 26);
            this.bYeniFirma.Text = "Yeni Firma";
            this.bYeniFirma.Click += new EventHandler(this.bYeniFirma_Click);
            // 
            // bFirmaSil
            // 
            this.bFirmaSil.Location = new Point(195, 50);
            this.bFirmaSil.Name = "bFirmaSil";
            this.bFirmaSil.Size = new Size(70, 26);
            this.bFirmaSil.Text = "Firma Sil";
            this.bFirmaSil.Click += new EventHandler(this.bFirmaSil_Click);
            // 
            // bYedekYetkisi
            // 
            this.bYedekYetkisi.Location = new Point(270, 50);
            this.bYedekYetkisi.Name = "bYedekYetkisi";
            this.bYedekYetkisi.Size = new Size(90, 26);
            this.bYedekYetkisi.Text = "Yedek Yetkisi";
            this.bYedekYetkisi.Click += new EventHandler(this.bYedekYetkisi_Click);
            // 
            // lKullaniciAd
            // 
            this.lKullaniciAd.AutoSize = true;
            this.lKullaniciAd.Location = new Point(20, 93);
            this.lKullaniciAd.Text = "Kullanıcı Adı";
            // 
            // tKullanici
            // 
            this.tKullanici.Location = new Point(110, 90);
            this.tKullanici.Name = "tKullanici";
            this.tKullanici.Size = new Size(250, 20);
            // 
            // lSifre
            // 
            this.lSifre.AutoSize = true;
            this.lSifre.Location = new Point(20, 123);
            this.lSifre.Text = "Şifre";
            // 
            // tSifre
            // 
            this.tSifre.Location = new Point(110, 120);
            this.tSifre.Name = "tSifre";
            this.tSifre.PasswordChar = '*';
            this.tSifre.Size = new Size(250, 20);
            // 
            // bGiris
            // 
            this.bGiris.Location = new Point(260, 152);
            this.bGiris.Name = "bGiris";
            this.bGiris.Size = new Size(100, 30);
            this.bGiris.Text = "Giriş";
            this.bGiris.Click += new EventHandler(this.bGiris_Click);
            // 
            // bKurulumYardimi
            // 
            this.bKurulumYardimi.Location = new Point(20, 152);
            this.bKurulumYardimi.Name = "bKurulumYardimi";
            this.bKurulumYardimi.Size = new Size(120, 30);
            this.bKurulumYardimi.Text = "Kurulum Yardımı";
            this.bKurulumYardimi.Click += new EventHandler(this.bKurulumYardimi_Click);
            // 
            // fLogin
            // 
            this.AcceptButton = this.bGiris;
            this.ClientSize = new Size(384, 201);
            this.Controls.AddRange(new Control[] { this.lFirma, this.cmbFirma, this.bYeniFirma, this.bFirmaSil, this.bYedekYetkisi,
                this.lKullaniciAd, this.tKullanici, this.lSifre, this.tSifre, this.bGiris, this.bKurulumYardimi });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "fLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Giriş";
            this.Load += new EventHandler(this.fLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
