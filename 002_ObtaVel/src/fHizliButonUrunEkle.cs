using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Product picker. The opener sets brenkli to name the form that receives the chosen product:
    /// "5" the quote (fTeklifOlustur), "9" the production request (fUretimTalep), "10" the
    /// production form (fUretim). The picker closes after handing one product back.
    /// </summary>
    public partial class fHizliButonUrunEkle : Form
    {
        private BarkodDbEntities2 _db;

        public fHizliButonUrunEkle()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();
            FormClosed += (s, e) => { _db?.Dispose(); };
        }

        private void fHizliButonUrunEkle_Load(object sender, EventArgs e)
        {
            UrunleriListele("");
            ActiveControl = tUrunAra;
        }

        /// <summary>
        /// An empty search shows the first 100 products by name; a search matches the name or the
        /// barcode anywhere in the text.
        /// </summary>
        private void UrunleriListele(string aranan)
        {
            IQueryable<Urun> sorgu = _db.Urun.AsNoTracking();
            if (aranan != "")
                sorgu = sorgu.Where(a => a.UrunAd.Contains(aranan) || a.Barkod.Contains(aranan));
            sorgu = sorgu.OrderBy(a => a.UrunAd);
            gridUrunListe.DataSource = (aranan == "" ? sorgu.Take(100) : sorgu).ToList();

            var g = gridUrunListe;
            g.Columns["Id"].Visible = false;
            g.Columns["KdvTutari"].Visible = false;
            g.Columns["Barkod"].HeaderText = "Barkod";
            g.Columns["UrunAd"].HeaderText = "Ürün Adı";
            g.Columns["UrunGrup"].HeaderText = "Grubu";
            g.Columns["Birim"].HeaderText = "Birim";
            g.Columns["AlisFiyat"].HeaderText = "Alış Fiyatı";
            g.Columns["SatisFiyat"].HeaderText = "Satış Fiyatı";
            g.Columns["KdvOrani"].HeaderText = "KDV %";
            foreach (var ad in new[] { "AlisFiyat", "SatisFiyat" })
            {
                g.Columns[ad].DefaultCellStyle.Format = "N2";
                g.Columns[ad].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            g.Columns["UrunAd"].FillWeight = 250;
        }

        private void tUrunAra_TextChanged(object sender, EventArgs e)
        {
            UrunleriListele(tUrunAra.Text.Trim());
        }

        private void tUrunAra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && gridUrunListe.Rows.Count > 0)
            {
                gridUrunListe.Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                UrunSec();
            }
        }

        private void gridUrunListe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                UrunSec();
            }
        }

        private void gridUrunListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                UrunSec();
        }

        private void UrunSec()
        {
            var urun = gridUrunListe.CurrentRow?.DataBoundItem as Urun;
            // The quote also takes a searched barcode that lists no product: it opens the product
            // entry (fUrunGiris) for a barcode it does not know.
            string aranan = tUrunAra.Text.Trim();
            if (urun == null && !(brenkli.Text == "5" && aranan.Length > 2))
                return;

            if (brenkli.Text == "5")
            {
                string barkod = urun != null ? (urun.Barkod ?? "").Trim() : aranan;
                // The quote's barcode box reads one or two characters as a quantity, not a product.
                if (barkod.Length <= 2)
                {
                    MessageBox.Show("Bu ürünün barkodu yok; teklife barkodu olan ürün eklenebilir.", "Uyarı",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The quote adds a product through its barcode box and its search button. They are
                // found by name, so this picker does not depend on the quote's class. The click
                // runs after this dialog has closed, when the quote is enabled again (a disabled
                // form ignores PerformClick).
                Form teklif = Application.OpenForms["fTeklifOlustur"];
                Close();
                if (teklif != null)
                    teklif.BeginInvoke((MethodInvoker)(() => TeklifeEkle(teklif, barkod)));
            }
            else if (brenkli.Text == "9")
            {
                var talep = Application.OpenForms["fUretimTalep"] as fUretimTalep;
                if (talep != null)
                {
                    talep.tBarkod.Text = urun.Barkod;
                    talep.tUrunAdi.Text = urun.UrunAd;
                    talep.cmbUrunGrubu.Text = urun.UrunGrup;
                    BirimSec(talep.cmbBirim, urun.Birim);
                    talep.tMiktar3.Focus();
                }
                Close();
            }
            else if (brenkli.Text == "10")
            {
                var uretim = Application.OpenForms["fUretim"] as fUretim;
                uretim?.UrunEkle(urun);
                Close();
            }
        }

        private static void TeklifeEkle(Form teklif, string barkod)
        {
            var tbarkod = teklif.Controls.Find("tbarkod", true).FirstOrDefault() as TextBox;
            var bpAra = teklif.Controls.Find("bpAra", true).FirstOrDefault() as Button;
            if (tbarkod == null || bpAra == null)
                return;

            tbarkod.Text = barkod;
            bpAra.PerformClick();
            // The quote leaves the box filled; cleared here so its next "Ürün Seç" opens the picker.
            tbarkod.Clear();
        }

        /// <summary>
        /// Selects the list entry matching the product's unit, ignoring case; an unknown unit
        /// leaves the choice as it was.
        /// </summary>
        internal static void BirimSec(ComboBox cmb, string birim)
        {
            foreach (var oge in cmb.Items)
            {
                if (string.Equals(Convert.ToString(oge), (birim ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    cmb.SelectedItem = oge;
                    return;
                }
            }
        }

        private void gridUrunListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            gridUrunListe.Rows[e.RowIndex].DefaultCellStyle.BackColor =
                e.RowIndex % 2 == 0 ? Color.LightGray : Color.White;
        }
    }
}
