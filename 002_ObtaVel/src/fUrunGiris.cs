using System;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Product entry: saves a new product to Urun and, when an opening quantity is given, one
    /// "Giriş" stock movement into the chosen warehouse under the user in lKullanici. Callers set
    /// lUrunYok (the scanned text that found no product), lKullanici and tBarkod before ShowDialog.
    /// UrunDepo, opened from here with lDD "1", refreshes the warehouse lists and clicks bHepsi.
    /// </summary>
    public partial class fUrunGiris : Form
    {
        public fUrunGiris()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
        }

        private void fUrunGiris_Load(object sender, EventArgs e)
        {
            DepoDoldur();
            DepoDoldur2();
            // The user's own warehouse is the default for the opening stock.
            using (var db = AppCtx.NewDb())
            {
                string kullanici = lKullanici.Text;
                var k = db.Kullanici.FirstOrDefault(a => a.KullaniciAd == kullanici);
                if (k != null && !string.IsNullOrEmpty(k.DepoAd))
                    cmbDepo.SelectedIndex = cmbDepo.FindStringExact(k.DepoAd);
            }
            UrunListele(null);
        }

        private void fUrunGiris_Shown(object sender, EventArgs e)
        {
            if (tBarkod.Text != "") tUrunAd.Focus(); else tBarkod.Focus();
        }

        private static string[] DepoAdlari()
        {
            using (var db = AppCtx.NewDb())
                return db.DepoGrup.Where(a => a.UrunDepoAd != null).OrderBy(a => a.UrunDepoAd).Select(a => a.UrunDepoAd).ToArray();
        }

        /// <summary>
        /// Refills the opening-stock warehouse list from DepoGrup, keeping the chosen one if it
        /// still exists.
        /// </summary>
        internal void DepoDoldur()
        {
            string secili = cmbDepo.Text;
            cmbDepo.Items.Clear();
            cmbDepo.Items.AddRange(DepoAdlari());
            cmbDepo.SelectedIndex = cmbDepo.FindStringExact(secili);
        }

        /// <summary>
        /// Refills the warehouse filter of the product list from DepoGrup.
        /// </summary>
        internal void DepoDoldur2()
        {
            string secili = cmbDepo2.Text;
            cmbDepo2.Items.Clear();
            cmbDepo2.Items.AddRange(DepoAdlari());
            cmbDepo2.SelectedIndex = cmbDepo2.FindStringExact(secili);
        }

        /// <summary>
        /// Lists the products, newest first; with a warehouse, only those with stock movements
        /// there.
        /// </summary>
        private void UrunListele(string depo)
        {
            using (var db = AppCtx.NewDb())
            {
                var sorgu = db.Urun.AsQueryable();
                if (depo != null)
                    sorgu = sorgu.Where(u => db.StokHaraket.Any(s => s.Barkod == u.Barkod && s.Depo == depo));
                gridUrun.DataSource = sorgu.OrderByDescending(u => u.Id).ToList();
            }
            gridUrun.Columns["Id"].Visible = false;
            gridUrun.Columns["UrunAd"].HeaderText = "Ürün Adı";
            gridUrun.Columns["UrunGrup"].HeaderText = "Grup";
            gridUrun.Columns["AlisFiyat"].HeaderText = "Alış Fiyatı";
            gridUrun.Columns["SatisFiyat"].HeaderText = "Satış Fiyatı";
            gridUrun.Columns["KdvOrani"].HeaderText = "KDV %";
            gridUrun.Columns["KdvTutari"].HeaderText = "KDV Tutarı";
        }

        private void bHepsi_Click(object sender, EventArgs e)
        {
            cmbDepo2.SelectedIndex = -1;
            UrunListele(null);
        }

        private void cmbDepo2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbDepo2.SelectedIndex >= 0) UrunListele(cmbDepo2.Text);
        }

        private void bDepolar_Click(object sender, EventArgs e)
        {
            var depo = new UrunDepo();
            depo.lDD.Text = "1";
            depo.ShowDialog();
        }

        // Per-unit VAT as the quote screen counts it, of a price that includes it: price × rate /
        // (100 + rate), e.g. 120 at 20 is 20.
        private static double KdvTutari(double satis, double kdvOrani)
        {
            return Math.Round(satis * kdvOrani / (100 + kdvOrani), 2);
        }

        private void Fiyat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lKdvTutari.Text = KdvTutari(Islemler.DoubleYap(tSatisFiyat.Text), Islemler.DoubleYap(cmbKdvOrani.Text)).ToString("N2");
            }
            catch (FormatException)
            {
                lKdvTutari.Text = "";
            }
        }

        private void bKaydet_Click(object sender, EventArgs e)
        {
            string barkod = tBarkod.Text.Trim();
            if (barkod == "" || tUrunAd.Text.Trim() == "")
            {
                MessageBox.Show("Barkod ve Ürün Adı Boş Olamaz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            double alis, satis, kdvOrani, miktar;
            try
            {
                alis = Islemler.DoubleYap(tAlisFiyat.Text);
                satis = Islemler.DoubleYap(tSatisFiyat.Text);
                kdvOrani = Islemler.DoubleYap(cmbKdvOrani.Text);
                miktar = Islemler.DoubleYap(tMiktar.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("Fiyat, KDV ve Miktar Sayı Olmalıdır!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (miktar > 0 && cmbDepo.SelectedIndex < 0)
            {
                MessageBox.Show("Stok Girişi İçin Depo Seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (var db = AppCtx.NewDb())
            {
                if (db.Urun.Any(a => a.Barkod == barkod))
                {
                    MessageBox.Show("Bu Barkod zaten kayıtlı!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var urun = new Urun
                {
                    Barkod = barkod,
                    UrunAd = tUrunAd.Text.Trim(),
                    UrunGrup = tUrunGrup.Text.Trim(),
                    Birim = cmbBirim.Text,
                    AlisFiyat = alis,
                    SatisFiyat = satis,
                    KdvOrani = kdvOrani,
                    KdvTutari = KdvTutari(satis, kdvOrani)
                };
                db.Urun.Add(urun);

                if (miktar > 0)
                {
                    db.StokHaraket.Add(new StokHaraket
                    {
                        Barkod = urun.Barkod,
                        UrunAd = urun.UrunAd,
                        Birim = urun.Birim,
                        Miktar = miktar,
                        UrunGrup = urun.UrunGrup,
                        Kullanici = lKullanici.Text,
                        Tarih = DateTime.Now,
                        Depo = cmbDepo.Text,
                        AlisFiyat = alis,
                        SatisFiyat = satis,
                        Durum = "Giriş"
                    });
                }
                db.SaveChanges();
            }

            MessageBox.Show("Ürün Kaydedilmiştir");

            // Opened for a barcode that was not found: back to the caller, which scans again.
            if (lUrunYok.Text != "")
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            tBarkod.Text = "";
            tUrunAd.Text = "";
            tAlisFiyat.Text = "0";
            tSatisFiyat.Text = "0";
            tMiktar.Text = "0";
            UrunListele(null);
            tBarkod.Focus();
        }
    }
}
