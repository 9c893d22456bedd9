using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Sale lines are typed into the grid (its last, empty row adds a line) or brought in by
    /// barcode; each line's Toplam is Miktar × Fiyat and tgeneltoplam is the sum of the lines.
    /// </summary>
    public partial class fSatis : Form
    {
        // The customer display: closing it only hides it, so one instance serves every sale screen.
        private static fMusteriEkrani musteriEkrani;

        public fSatis()
        {
            InitializeComponent();
            cmbIskonto.SelectedIndex = 0;
            // fMusteriEkrani has the detailed view and the simple overlay; it has no grid for GridDetay.
            cmbMusteriEkrani.Items.AddRange(new object[] { MusteriEkranTipi.Klasik, MusteriEkranTipi.Sade });
            cmbMusteriEkrani.SelectedIndex = 0;
            Shown += (s, e) => MusteriEkraniAc();
            FormClosed += (s, e) => { musteriEkrani?.Temizle(); musteriEkrani?.Hide(); };
        }

        /// <summary>
        /// Shows the customer display, on the second screen when there is one, else in the lower
        /// right corner behind the sale screen, which keeps the focus.
        /// </summary>
        private void MusteriEkraniAc()
        {
            if (musteriEkrani == null || musteriEkrani.IsDisposed)
                musteriEkrani = new fMusteriEkrani();
            Screen ikinci = Screen.AllScreens.FirstOrDefault(s => !s.Primary);
            if (ikinci != null)
                musteriEkrani.Bounds = ikinci.Bounds;
            else
            {
                Rectangle alan = Screen.PrimaryScreen.WorkingArea;
                musteriEkrani.Location = new Point(alan.Right - musteriEkrani.Width, alan.Bottom - musteriEkrani.Height);
                // On the one screen the display stays behind the sale window instead of over its controls.
                musteriEkrani.TopMost = false;
            }
            musteriEkrani.Show();
            cmbMusteriEkrani_SelectedIndexChanged(this, EventArgs.Empty);
            Activate();
        }

        /// <summary>Puts the display in the chosen mode and shows the sale on it.</summary>
        private void cmbMusteriEkrani_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (musteriEkrani == null || musteriEkrani.IsDisposed) return;
            musteriEkrani.SetModeSade((MusteriEkranTipi)cmbMusteriEkrani.SelectedItem == MusteriEkranTipi.Sade);
            GenelToplam();
        }

        /// <summary>
        /// Shows the last line and the total on the customer display; with no lines it clears it.
        /// </summary>
        private void MusteriEkraninaYaz(double genelToplam)
        {
            if (musteriEkrani == null || musteriEkrani.IsDisposed) return;
            DataGridViewRow son = gridsatislistesi.Rows.Cast<DataGridViewRow>().LastOrDefault(r => !r.IsNewRow);
            if (son == null)
            {
                musteriEkrani.Temizle();
                return;
            }
            musteriEkrani.GosterSonKalem(Convert.ToString(son.Cells["UrunAdi"].Value), Sayi(son.Cells["Miktar"].Value),
                Sayi(son.Cells["Fiyat"].Value), Sayi(son.Cells["Toplam"].Value), genelToplam);
        }

        /// <summary>
        /// Writes the sum of the lines' Toplam into tgeneltoplam, in the same "N2" text
        /// bIskontoUygula_Click writes there, and shows it on the customer display. The grid's
        /// empty add-row is not a line.
        /// </summary>
        private void GenelToplam()
        {
            double toplam = 0;
            foreach (DataGridViewRow row in gridsatislistesi.Rows)
            {
                if (row.IsNewRow) continue;
                toplam += Sayi(row.Cells["Toplam"].Value);
            }
            tgeneltoplam.Text = toplam.ToString("N2");
            MusteriEkraninaYaz(toplam);
        }

        // A cleared cell holds DBNull, a new one null: both count as 0.
        private static double Sayi(object deger)
        {
            return deger == null || deger is DBNull ? 0 : Convert.ToDouble(deger);
        }

        private void gridsatislistesi_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var row = gridsatislistesi.Rows[e.RowIndex];
            // Mono does not raise DefaultValuesNeeded: a typed line starts at 1 there too.
            if (row.Cells["Miktar"].Value == null)
                row.Cells["Miktar"].Value = 1d;
            string kolon = gridsatislistesi.Columns[e.ColumnIndex].Name;
            if (kolon == "Miktar" || kolon == "Fiyat")
                row.Cells["Toplam"].Value = Math.Round(Sayi(row.Cells["Miktar"].Value) * Sayi(row.Cells["Fiyat"].Value), 2);
            GenelToplam();
        }

        private void gridsatislistesi_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells["Miktar"].Value = 1d;
        }

        private void gridsatislistesi_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            GenelToplam();
        }

        private void gridsatislistesi_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Geçerli Bir Sayı Giriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            e.Cancel = true;
        }

        /// <summary>
        /// Enter adds the product with this barcode as a line of 1, at its sale price.
        /// </summary>
        private void tbarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || tbarkod.Text.Trim() == "") return;
            e.SuppressKeyPress = true;
            string barkod = tbarkod.Text.Trim();
            Urun urun;
            using (var db = AppCtx.NewDb())
                urun = db.Urun.FirstOrDefault(a => a.Barkod == barkod);
            if (urun == null)
            {
                MessageBox.Show("Ürün Bulunamadı", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbarkod.SelectAll();
                return;
            }
            // With the add-row shown, Add puts the line above it and returns its index.
            var row = gridsatislistesi.Rows[gridsatislistesi.Rows.Add()];
            row.Cells["Barkod"].Value = urun.Barkod;
            row.Cells["UrunAdi"].Value = urun.UrunAd;
            row.Cells["UrunGrup"].Value = urun.UrunGrup;
            row.Cells["Birim"].Value = urun.Birim;
            row.Cells["Miktar"].Value = 1d;
            row.Cells["AlisFiyati"].Value = urun.AlisFiyat ?? 0;
            row.Cells["Fiyat"].Value = urun.SatisFiyat ?? 0;
            row.Cells["KdvTutari"].Value = urun.KdvTutari ?? 0;
            row.Cells["Toplam"].Value = Math.Round(urun.SatisFiyat ?? 0, 2);
            GenelToplam();
            tbarkod.Clear();
        }

        /// <summary>
        /// Opens the discount panel on the current total.
        /// </summary>
        private void bIskonto_Click(object sender, EventArgs e)
        {
            grIskonto.Visible = true;
            grIskonto.BringToFront();
            GenelToplam();
            tIskontorakam.Text = tgeneltoplam.Text;
            tIskonto.Focus();
            tIskonto.SelectAll();
        }

        /// <summary>
        /// bIskontoUygula_Click adds the discount line at index Rows.Count, so the grid's add-row
        /// is taken away while the discount panel is open and given back when it closes.
        /// </summary>
        private void grIskonto_VisibleChanged(object sender, EventArgs e)
        {
            if (IsDisposed || Disposing) return;
            gridsatislistesi.EndEdit();
            gridsatislistesi.AllowUserToAddRows = !grIskonto.Visible;
        }
    }
}
