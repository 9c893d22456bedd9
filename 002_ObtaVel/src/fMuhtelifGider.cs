/*
 * Shows the Muhtelif items (code and name) in a read-only grid, filtered by the search box and
 * sorted by name. A double-click copies the chosen row into an already open fKasaGelirGider and
 * then closes the picker. The form owns its own data context from AppCtx.NewDb for as long as it
 * is open. Listele runs on load and again on every keystroke in tAra, rebinding the grid each
 * time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Miscellaneous item picker. The hidden lposla label, set by the opener, decides which open
    /// form receives the pick: "1" fills fKasaGelirGider with the item's code and name.
    /// </summary>
    public partial class fMuhtelifGider : Form
    {
        /// <summary>
        /// Created in the constructor and disposed in the FormClosed handler, so it lives exactly
        /// as long as the form.
        /// </summary>
        private BarkodDbEntities2 _db;

        public fMuhtelifGider()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();
            FormClosed += (s, e) => _db?.Dispose();
        }

        private void fMuhtelifGider_Load(object sender, EventArgs e)
        {
            Listele();
        }

        private void Listele()
        {
            // With an empty search box the condition is true for every row, so the full list is
            // shown.
            string aranan = tAra.Text;
            gridSecListe.DataSource = _db.Muhtelif
                .Where(a => aranan == "" || a.MuhtelifIslem.Contains(aranan))
                .OrderBy(a => a.MuhtelifIslem)
                .Select(a => new { a.Kud, a.MuhtelifIslem })
                .ToList();

            // Column names come from the anonymous type's property names, so a renamed property in
            // the Select must also be renamed here and in the double-click handler.
            gridSecListe.Columns["Kud"].HeaderText = "Kod";
            gridSecListe.Columns["Kud"].FillWeight = 25;
            gridSecListe.Columns["MuhtelifIslem"].HeaderText = "Muhtelif İşlem";
        }

        private void tAra_TextChanged(object sender, EventArgs e)
        {
            Listele();
        }

        private void gridSecListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row; returning here keeps the picker open.
            if (e.RowIndex < 0 || gridSecListe.CurrentRow == null) return;
            var satir = gridSecListe.CurrentRow;

            // With any other lposla value, or when the cash form is not open, the picker still
            // closes without sending anything.
            if (lposla.Text == "1")
            {
                var kasaform = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
                if (kasaform != null)
                {
                    // The item name becomes the entry's OdemeSekli when the entry is saved.
                    kasaform.comOdemeAlaniKod.Text = Convert.ToString(satir.Cells["Kud"].Value);
                    kasaform.comOdemeAlani.Text = Convert.ToString(satir.Cells["MuhtelifIslem"].Value);
                }
            }
            Close();
        }

        private void gridSecListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Runs before each row paints, so the stripes follow the rows after every refilter:
            // row 0 is light gray, row 1 white, row 2 gray.
            gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = e.RowIndex % 2 == 0 ? Color.LightGray : Color.White;
        }
    }
}
