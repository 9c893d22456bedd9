/*
 * Lists registers from the database in a searchable grid and, on a double-click, passes the chosen
 * register's code, name and balance to an open form, then closes. One database context serves the
 * form for its whole life: it is made in the constructor, queried again on load and on every
 * keystroke in the search box, and disposed when the form closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Register picker. The hidden lposla label, set by the opener, decides which open form
    /// receives the pick: "3" fills fKasaGelirGider's counter register for a transfer.
    /// </summary>
    public partial class fKasaSec : Form
    {
        private BarkodDbEntities2 _db;

        public fKasaSec()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();
            // The context is disposed on FormClosed, so Listele must not be called after the form
            // has closed.
            FormClosed += (s, e) => _db?.Dispose();
        }

        private void fKasaSec_Load(object sender, EventArgs e)
        {
            Listele();
        }

        private void Listele()
        {
            // An empty search text lists every register; any other text keeps only registers whose
            // KasAd contains it.
            string aranan = tAra.Text;
            gridSecListe.DataSource = _db.Kasalar
                .Where(a => aranan == "" || a.KasAd.Contains(aranan))
                .OrderBy(a => a.KasaNo)
                .Select(a => new { a.KasaNo, a.KasAd, a.Aciklama, a.Bakiye })
                .ToList();

            // These lookups use the property names of the anonymous type above. Renaming one of
            // them makes the lookup return null, and these lines then throw.
            gridSecListe.Columns["KasaNo"].HeaderText = "Kasa Kodu";
            gridSecListe.Columns["KasAd"].HeaderText = "Kasa Adı";
            gridSecListe.Columns["Aciklama"].HeaderText = "Açıklama";
            gridSecListe.Columns["Bakiye"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridSecListe.Columns["Bakiye"].DefaultCellStyle.Format = "N2";
        }

        private void tAra_TextChanged(object sender, EventArgs e)
        {
            Listele();
        }

        private void gridSecListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex below zero is the column header row, so double-clicking a header picks
            // nothing.
            if (e.RowIndex < 0 || gridSecListe.CurrentRow == null) return;
            var satir = gridSecListe.CurrentRow;

            if (lposla.Text == "3")
            {
                var kasaform = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
                if (kasaform != null)
                {
                    kasaform.comOdemeAlaniKod.Text = Convert.ToString(satir.Cells["KasaNo"].Value);
                    kasaform.comOdemeAlani.Text = Convert.ToString(satir.Cells["KasAd"].Value);
                    // A null balance counts as 0. N2 formats with the current culture, so 1234.5
                    // shows as "1,234.50" under an English culture.
                    kasaform.comOdemeAlaniBakiye.Text = Convert.ToDouble(satir.Cells["Bakiye"].Value ?? 0).ToString("N2");
                }
            }
            // The picker closes on every data-row double-click. If lposla is not "3" or
            // fKasaGelirGider is not open, the pick is dropped.
            Close();
        }

        private void gridSecListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Even rows are light gray and odd rows are white.
            gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = e.RowIndex % 2 == 0 ? Color.LightGray : Color.White;
        }
    }
}
