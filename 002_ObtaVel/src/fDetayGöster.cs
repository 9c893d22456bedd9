/*
 * Reads every Satis row whose IslemNo equals islemno, sorted by SatisId, binds them to a read-only
 * grid, and writes the transaction number and summed Toplam into the header label. Column captions
 * and number formats are set after binding, and rows get alternating colors while painting.
 */
using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Shows the sale lines (Satis) of one transaction, for the cash book's sale and refund rows.
    /// </summary>
    public partial class fDetayGöster : Form
    {
        public fDetayGöster()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
        }

        /// <summary>
        /// Must be set before the form loads.
        /// </summary>
        public int islemno { get; set; }

        private void fDetayGöster_Load(object sender, EventArgs e)
        {
            using (var db = AppCtx.NewDb())
            {
                // The anonymous type's property names become the grid's column names, which the
                // lookups below use; renaming one makes its Columns lookup return null and throw.
                var satirlar = db.Satis.AsNoTracking()
                    .Where(x => x.IslemNo == islemno)
                    .OrderBy(x => x.SatisId)
                    .Select(s => new { s.Tarih, s.Barkod, s.UrunAd, s.Miktar, s.Birim, s.SatisFiyat, s.KdvTutari, s.Toplam, s.OdemeSekli, s.Iade, s.Kullanici })
                    .ToList();
                gridListe.DataSource = satirlar;

                double toplam = satirlar.Sum(x => x.Toplam ?? 0);
                lIslemNo.Text = "İşlem No " + islemno.ToString() + " : Satış Detayı - Toplam " + toplam.ToString("N2");
            }

            // These lookups work only after DataSource is set, because that is when the columns
            // are generated.
            gridListe.Columns["Barkod"].HeaderText = "Barkod";
            gridListe.Columns["UrunAd"].HeaderText = "Ürün Adı";
            gridListe.Columns["SatisFiyat"].HeaderText = "Fiyat";
            gridListe.Columns["KdvTutari"].HeaderText = "KDV";
            gridListe.Columns["OdemeSekli"].HeaderText = "Ödeme Şekli";
            gridListe.Columns["Iade"].HeaderText = "İade";
            gridListe.Columns["Kullanici"].HeaderText = "Kullanıcı";
            foreach (var ad in new[] { "Miktar", "SatisFiyat", "KdvTutari", "Toplam" })
            {
                gridListe.Columns[ad].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridListe.Columns[ad].DefaultCellStyle.Format = "N2";
            }
        }

        private void gridListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Even indexes are light gray and odd ones white, so row 0 is gray and row 1 is white.
            gridListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = e.RowIndex % 2 == 0 ? Color.LightGray : Color.White;
        }
    }
}
