using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Production screen: lists the production records (the "Yeni Ürün" row of each ReceteNo) or
    /// the production requests ("Üretim Talep" rows), active or archived. A double-click opens the
    /// record in fUretimSonuc; the buttons open a new request (fUretimTalep) or a new production
    /// (fUretim).
    /// </summary>
    public partial class fUretimAna : Form
    {
        private const string UretimSatiri = "Yeni Ürün";
        private const string TalepSatiri = "Üretim Talep";

        private bool _talepGorunumu;

        public fUretimAna()
        {
            InitializeComponent();
        }

        private void fUretimAna_Load(object sender, EventArgs e)
        {
            UiPrefs.Apply(this);
            TalepButonMetniniGuncelle();
            UretimListesiniGoster();
        }

        /// <summary>
        /// Shows the requests; called by fUretimTalep after a save and by fUretimSonuc after an
        /// archive change.
        /// </summary>
        public void TalepListeyiGoster()
        {
            _talepGorunumu = true;
            Listele(TalepSatiri);
        }

        private void UretimListesiniGoster()
        {
            _talepGorunumu = false;
            Listele(UretimSatiri);
        }

        /// <summary>
        /// Puts the number of open (not archived) requests on the request button.
        /// </summary>
        public void TalepButonMetniniGuncelle()
        {
            int acikTalep;
            using (var db = AppCtx.NewDb())
            {
                acikTalep = db.Recete.Count(r => r.Miktar == TalepSatiri && r.Arsiv != "Evet");
            }
            bTalepler.Text = "Üretim Talepleri (" + acikTalep + ")";
        }

        private void Listele(string satirTuru)
        {
            bool arsiv = chArsiv.Checked;
            using (var db = AppCtx.NewDb())
            {
                var sorgu = db.Recete.AsNoTracking().Where(r => r.Miktar == satirTuru);
                sorgu = arsiv ? sorgu.Where(r => r.Arsiv == "Evet") : sorgu.Where(r => r.Arsiv != "Evet");

                // ReceteNo starts with the yyyyMMddHHmmss time stamp, so it sorts newest first.
                gridListe.DataSource = sorgu
                    .OrderByDescending(r => r.ReceteNo)
                    .Select(r => new
                    {
                        r.ReceteNo,
                        r.Tarih,
                        r.Barkod,
                        r.UrunAd,
                        r.Grup,
                        r.Depo,
                        r.Birim,
                        r.Miktari,
                        r.Maliyet,
                        r.Kullanici
                    })
                    .ToList();
            }

            var g = gridListe;
            g.Columns["ReceteNo"].HeaderText = "Evrak No";
            g.Columns["Tarih"].HeaderText = "Tarih";
            g.Columns["Barkod"].HeaderText = "Barkod";
            g.Columns["UrunAd"].HeaderText = "Ürün Adı";
            g.Columns["Grup"].HeaderText = "Grubu";
            g.Columns["Depo"].HeaderText = "Depo";
            g.Columns["Birim"].HeaderText = "Birim";
            g.Columns["Miktari"].HeaderText = "Miktar";
            g.Columns["Maliyet"].HeaderText = "Maliyet";
            g.Columns["Kullanici"].HeaderText = _talepGorunumu ? "Talep Sahibi" : "Üretimi Yapan";
            g.Columns["Miktari"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g.Columns["Maliyet"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g.Columns["Maliyet"].DefaultCellStyle.Format = "N2";
            g.Columns["UrunAd"].FillWeight = 200;
            // A request has no cost.
            g.Columns["Maliyet"].Visible = !_talepGorunumu;

            lBaslik.Text = (_talepGorunumu ? "Üretim Talepleri" : "Üretimler") + (arsiv ? " - Arşiv" : "");
            lBaslik.BackColor = _talepGorunumu ? Color.DarkOrange : Color.DodgerBlue;
        }

        private void ListeyiYenile()
        {
            TalepButonMetniniGuncelle();
            if (_talepGorunumu) TalepListeyiGoster();
            else UretimListesiniGoster();
        }

        private void bUretimler_Click(object sender, EventArgs e)
        {
            UretimListesiniGoster();
        }

        private void bTalepler_Click(object sender, EventArgs e)
        {
            TalepListeyiGoster();
        }

        private void chArsiv_CheckedChanged(object sender, EventArgs e)
        {
            ListeyiYenile();
        }

        private void bYeniTalep_Click(object sender, EventArgs e)
        {
            using (var talep = new fUretimTalep())
            {
                talep.lKullanici.Text = Oturum.KullaniciAd;
                // Owner = this: the request's save refreshes this list.
                talep.ShowDialog(this);
            }
            TalepButonMetniniGuncelle();
        }

        private void bYeniUretim_Click(object sender, EventArgs e)
        {
            using (var uretim = new fUretim())
            {
                uretim.lKullanici.Text = Oturum.KullaniciAd;
                uretim.ShowDialog(this);
            }
            ListeyiYenile();
        }

        private void gridListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            string receteNo = Convert.ToString(gridListe.Rows[e.RowIndex].Cells["ReceteNo"].Value);
            if (string.IsNullOrWhiteSpace(receteNo))
                return;

            // fUretimSonuc's archive handler may switch this list to the requests; the user's
            // list is shown again when it closes.
            bool talepGorunumu = _talepGorunumu;
            using (var sonuc = new fUretimSonuc())
            {
                // Its repeat and archive handlers read the number from lReceteNo.
                sonuc.lReceteNo.Text = receteNo;
                sonuc.Load += (s, a) => sonuc.LoadFromRecete(receteNo);
                sonuc.ShowDialog(this);
            }
            _talepGorunumu = talepGorunumu;
            ListeyiYenile();
        }

        private void gridListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            gridListe.Rows[e.RowIndex].DefaultCellStyle.BackColor =
                e.RowIndex % 2 == 0 ? Color.LightGray : Color.White;
        }
    }
}
