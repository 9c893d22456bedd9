/*
 * Builds a panel of buttons, each bound to an action that opens a screen, and fills the name and
 * rate labels on Load. Every button runs its action through one handler that shows any exception
 * in an error box, so a failing screen does not end the program. Screens open modeless after
 * UiPrefs.Apply. The restore button is the exception: it starts a separate executable with the
 * company name and then exits the application.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObtaVel.Helpers;

namespace ObtaVel
{
    /// <summary>
    /// The main window after sign-in: opens the screens, shows today's rates, starts the daily
    /// backup check and the restore tool, and signs out (closing it returns to fLogin).
    /// </summary>
    public partial class fAnaMenu : Form
    {
        private FlowLayoutPanel panelEkranlar;
        private Label lKurlar;
        private Label lKullanici;

        public fAnaMenu()
        {
            InitializeComponent();
            // Buttons appear in the order of these calls; Close on the last one closes this form.
            Ekle("Kasa Defteri", KasaDefteriAc);
            Ekle("Teklif / Sipariş", () => EkranAc(new fTeklifOlustur { lkullanici = { Text = Oturum.KullaniciAd } }));
            Ekle("Satış", () => EkranAc(new fSatis()));
            Ekle("Depolar", () => EkranAc(new UrunDepo()));
            Ekle("Üretim", () => EkranAc(new fUretimAna()));
            Ekle("Proje Gelir Kalemleri", ProjeGelirKalemleriAc);
            Ekle("Taksit Raporu", TaksitRaporuAc);
            Ekle("A4 Önizleme", A4OnizlemeAc);
            Ekle("Geri Yükleme", GeriYuklemeAc);
            Ekle("Çıkış", Close);
        }

        private void fAnaMenu_Load(object sender, EventArgs e)
        {
            UiPrefs.Apply(this);
            // The display-name lookup runs only in multi-user mode; otherwise the raw AppCtx.Firma
            // value is shown.
            lKullanici.Text = SqlFirmaAdi() + " - " + Oturum.KullaniciAd;

            var (usd, eur, gbp, altin) = DovizServisi.BugunKurlariniGetir();
            // Rates show four decimals and gold shows two, formatted with the current culture, so
            // a rate of 1.5 appears as 1.5000.
            lKurlar.Text = string.Format("USD: {0:N4}   EUR: {1:N4}   GBP: {2:N4}   Gram Altın: {3:N2}", usd, eur, gbp, altin);

            // Keeps its own once-a-day rule; runs beside the window so a slow backup or mail does
            // not hold it.
            Task.Run(() => OtomatikYedekleme.TumFirmalarinYedeginiKontrolEt());
        }

        /// <summary>
        /// In multi-user mode the name comes from SqlFirmaYonetimi; otherwise it is AppCtx.Firma
        /// itself.
        /// </summary>
        private static string SqlFirmaAdi() =>
            VeritabaniAyarlari.CokluKullanici ? SqlFirmaYonetimi.FirmaGorunenAdiniGetir(AppCtx.Firma) : AppCtx.Firma;

        /// <summary>
        /// Each call adds one 160 by 60 button; exceptions thrown by the action surface as their
        /// message only.
        /// </summary>
        private void Ekle(string metin, Action ac)
        {
            var buton = new Button { Text = metin, Size = new Size(160, 60) };
            buton.Click += (s, e) =>
            {
                try { ac(); }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            };
            panelEkranlar.Controls.Add(buton);
        }

        private static void EkranAc(Form ekran)
        {
            UiPrefs.Apply(ekran);
            // Show is modeless, so the menu stays usable and several screens can be open at once.
            ekran.Show();
        }

        /// <summary>Opens the cash book on the first register of the company: the user's register.</summary>
        private void KasaDefteriAc()
        {
            Kasalar kasa;
            using (BarkodDbEntities2 db = AppCtx.NewDb())
                kasa = db.Kasalar.OrderBy(k => k.Id).FirstOrDefault();
            if (kasa == null)
            {
                MessageBox.Show("Tanımlı kasa yok.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var kasaDefteri = new KasaDefteri();
            kasaDefteri.lKullanici.Text = Oturum.KullaniciAd;
            // Both the shown and the user's register labels get the same values, which satisfies
            // KasaDefteri's ownership check before deleting.
            kasaDefteri.lKasa.Text = kasaDefteri.lKasam.Text = kasa.KasAd;
            kasaDefteri.lKasaNo.Text = kasaDefteri.lKasamNo.Text = kasa.KasaNo;
            EkranAc(kasaDefteri);
        }

        private void ProjeGelirKalemleriAc()
        {
            string projeNo = Microsoft.VisualBasic.Interaction.InputBox("Proje No:", "Proje Gelir Kalemleri", "");
            // InputBox returns an empty string on Cancel, so a cancelled or blank entry opens
            // nothing.
            if (string.IsNullOrWhiteSpace(projeNo)) return;
            var duzenle = new fProjeGelirKalemiDuzenle();
            duzenle.lKullanici.Text = Oturum.KullaniciAd;
            duzenle.lProjeNo.Text = projeNo.Trim();
            using (BarkodDbEntities2 db = AppCtx.NewDb())
                duzenle.lProjeAd.Text = db.Projeler.Where(p => p.ProjeNo == duzenle.lProjeNo.Text).Select(p => p.ProjeAd).FirstOrDefault();
            EkranAc(duzenle);
        }

        /// <summary>The instalment rows of the company in the report's shape (TaksitModel).</summary>
        private void TaksitRaporuAc()
        {
            var tablo = new DataTable("dsTaksit");
            // Column names come from TaksitModel through nameof, so renaming a property there
            // renames the column too.
            tablo.Columns.Add(nameof(TaksitModel.Tarih), typeof(DateTime));
            tablo.Columns.Add(nameof(TaksitModel.Aciklama), typeof(string));
            tablo.Columns.Add(nameof(TaksitModel.TaksitNo), typeof(int));
            tablo.Columns.Add(nameof(TaksitModel.Tutar), typeof(decimal));
            using (BarkodDbEntities2 db = AppCtx.NewDb())
            {
                foreach (TaksitBakiye t in db.TaksitBakiye.OrderBy(t => t.Tarih).ThenBy(t => t.TaksitNo).ToList())
                    tablo.Rows.Add(t.Tarih ?? DateTime.MinValue, t.CariAd + " " + t.Aciklama, t.TaksitNo ?? 0, t.Tutar ?? 0m);
            }
            EkranAc(new fTaksitRapor { RaporYolu = "rpTaksit.rdlc", DataSetAdi = "dsTaksit", DataTablosu = tablo });
        }

        private void A4OnizlemeAc()
        {
            using (var dosya = new OpenFileDialog { Filter = "Resim|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                // Cancelling the dialog opens nothing, and the dialog is disposed by the using
                // block either way.
                if (dosya.ShowDialog(this) == DialogResult.OK)
                    EkranAc(new fA4Onizleme(dosya.FileName));
            }
        }

        /// <summary>
        /// Starts the restore tool for the open company (it reads the company from its arguments) and
        /// ends the program: the restore drops the company's connections and starts the program again.
        /// </summary>
        private void GeriYuklemeAc()
        {
            // Quoting the company name keeps a name with spaces as one argument; Exit follows at
            // once without waiting for the tool.
            Process.Start(Path.Combine(Application.StartupPath, "ProgramRestore.exe"), "\"" + AppCtx.Firma + "\"");
            Application.Exit();
        }

        /// <summary>
        /// Builds the three controls by hand: the name label docked at the top, the rate label at
        /// the bottom and the button panel filling the rest, with Load wired to fAnaMenu_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEkranlar = new FlowLayoutPanel();
            this.lKurlar = new Label();
            this.lKullanici = new Label();
            this.SuspendLayout();
            // 
            // lKullanici
            // 
            this.lKullanici.Dock = DockStyle.Top;
            this.lKullanici.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lKullanici.Height = 30;
            this.lKullanici.Name = "lKullanici";
            // 
            // lKurlar
            // 
            this.lKurlar.Dock = DockStyle.Bottom;
            this.lKurlar.Height = 30;
            this.lKurlar.Name = "lKurlar";
            // 
            // panelEkranlar
            // 
            this.panelEkranlar.Dock = DockStyle.Fill;
            this.panelEkranlar.Name = "panelEkranlar";
            this.panelEkranlar.Padding = new Padding(10);
            // 
            // fAnaMenu
            // 
            this.ClientSize = new Size(720, 320);
            this.Controls.Add(this.panelEkranlar);
            this.Controls.Add(this.lKurlar);
            this.Controls.Add(this.lKullanici);
            this.Name = "fAnaMenu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ObtaVel";
            this.Load += new EventHandler(this.fAnaMenu_Load);
            this.ResumeLayout(false);
        }
    }
}
