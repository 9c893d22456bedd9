/*
 * Lists staff in a read-only grid. With an empty search box it shows the 30 records with the
 * highest Id, newest first; with text it shows every record whose PersAd contains that text, with
 * no limit and no ordering. Listele runs on load and on every keystroke. A double-click copies the
 * code, name and balance into an open fKasaGelirGider when lposla is "2", then the form closes.
 * The form owns its data context and disposes it when it closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Staff picker. The hidden lposla label, set by the opener, decides which open form receives
    /// the pick: "2" fills fKasaGelirGider.
    /// </summary>
    public partial class fPersSec : Form
    {
        /// <summary>
        /// Owned by this form: opened in the constructor and disposed on FormClosed.
        /// </summary>
        private BarkodDbEntities2 _db;

        public fPersSec()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();
            FormClosed += (s, e) => _db?.Dispose();
        }

        private void fPersSec_Load(object sender, EventArgs e)
        {
            Listele();
        }

        private void Listele()
        {
            string aranan = tAra.Text;
            var sorgu = _db.Personeller.AsQueryable();
            // The filter and the top-30 limit exclude each other: typing "Ali" returns all
            // matches, while clearing the box returns only the newest 30.
            if (aranan != "")
                sorgu = sorgu.Where(a => a.PersAd.Contains(aranan));
            else
                sorgu = sorgu.OrderByDescending(a => a.Id).Take(30);
            gridSecListe.DataSource = sorgu
                .Select(a => new { a.PersNo, a.PersAd, a.PersGrubu, a.PersTel, a.Bakiye })
                .ToList();

            // These names must match the anonymous type's properties in the Select above and the
            // cell names read on double-click.
            gridSecListe.Columns["PersNo"].HeaderText = "Personel Kodu";
            gridSecListe.Columns["PersAd"].HeaderText = "Personel Adı";
            gridSecListe.Columns["PersGrubu"].HeaderText = "Grubu";
            gridSecListe.Columns["PersTel"].HeaderText = "Telefon";
            gridSecListe.Columns["Bakiye"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // N2 shows two decimals with culture-specific separators, so 1234.5 is displayed as
            // 1,234.50 under an en-US culture.
            gridSecListe.Columns["Bakiye"].DefaultCellStyle.Format = "N2";
        }

        private void tAra_TextChanged(object sender, EventArgs e)
        {
            Listele();
        }

        private void gridSecListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || gridSecListe.CurrentRow == null) return;
            var satir = gridSecListe.CurrentRow;

            if (lposla.Text == "2")
            {
                var kasaform = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
                if (kasaform != null)
                {
                    kasaform.comOdemeAlaniKod.Text = Convert.ToString(satir.Cells["PersNo"].Value);
                    kasaform.comOdemeAlani.Text = Convert.ToString(satir.Cells["PersAd"].Value);
                    // A null balance falls back to 0, which shows as 0.00. Using the same N2
                    // format as the grid keeps the cash form's label consistent with the picker.
                    kasaform.comOdemeAlaniBakiye.Text = Convert.ToDouble(satir.Cells["Bakiye"].Value ?? 0).ToString("N2");
                }
            }
            // Closing here also disposes the context through the FormClosed handler.
            Close();
        }

        private void gridSecListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Alternates the backgrounds by index parity: even rows light gray, odd rows white.
            gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = e.RowIndex % 2 == 0 ? Color.LightGray : Color.White;
        }
    }
}
