/*
 * Shows customers in a grid, filters them as the search text changes, and on a double-click copies
 * the chosen row into another open form found by name, then closes. One database context is
 * created in the constructor and disposed when the form closes. Loading, every keystroke and
 * returning from the new-customer dialog all reuse that same context through Listele.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Customer picker. The hidden KartBankaSec label, set by the opener, decides which open form
    /// receives the pick: "9" fills fKasaGelirGider, "5" fills fTeklifOlustur.
    /// </summary>
    public partial class fCariSec : Form
    {
        private BarkodDbEntities2 _db;

        public fCariSec()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();
            // The null-conditional call skips disposal if the context was never created.
            FormClosed += (s, e) => _db?.Dispose();
        }

        private void fCariSec_Load(object sender, EventArgs e)
        {
            Listele();
        }

        /// <summary>
        /// An empty search shows the 30 newest customers; otherwise every customer whose name
        /// contains the text.
        /// </summary>
        private void Listele()
        {
            string aranan = tAra.Text;
            var sorgu = _db.Cariler.AsQueryable();
            // Only an exactly empty string gives the newest-30 list; a lone space is a real
            // search, matching every name that contains a space, with no cap and no ordering.
            if (aranan != "")
                sorgu = sorgu.Where(a => a.CariAd.Contains(aranan));
            else
                sorgu = sorgu.OrderByDescending(a => a.Id).Take(30);
            // The grid columns take the anonymous type's property names, so the lookups below
            // break if a property here is renamed or dropped.
            gridSecListe.DataSource = sorgu
                .Select(a => new { a.CariNo, a.CariAd, a.CariGrubu, a.Telefon, a.EPosta, a.Bakiye })
                .ToList();

            gridSecListe.Columns["CariNo"].HeaderText = "Cari Kodu";
            gridSecListe.Columns["CariAd"].HeaderText = "Cari Adı";
            gridSecListe.Columns["CariGrubu"].HeaderText = "Grubu";
            gridSecListe.Columns["EPosta"].HeaderText = "E-Posta";
            gridSecListe.Columns["Bakiye"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Two decimals with group separators; for example, 1234.5 shows as 1,234.50 under an
            // English culture.
            gridSecListe.Columns["Bakiye"].DefaultCellStyle.Format = "N2";
        }

        private void tAra_TextChanged(object sender, EventArgs e)
        {
            Listele();
        }

        private void gridSecListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is a header double-click, which is ignored.
            if (e.RowIndex < 0 || gridSecListe.CurrentRow == null) return;
            var satir = gridSecListe.CurrentRow;
            string kod = Convert.ToString(satir.Cells["CariNo"].Value);
            string ad = Convert.ToString(satir.Cells["CariAd"].Value);

            // Any other marker value writes nothing, but the picker still closes.
            if (KartBankaSec.Text == "9")
            {
                var kasaform = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
                if (kasaform != null)
                {
                    kasaform.comOdemeAlaniKod.Text = kod;
                    kasaform.comOdemeAlani.Text = ad;
                    // A null balance falls back to 0 and shows as 0.00.
                    kasaform.comOdemeAlaniBakiye.Text = Convert.ToDouble(satir.Cells["Bakiye"].Value ?? 0).ToString("N2");
                }
            }
            else if (KartBankaSec.Text == "5")
            {
                // The quote form's fields are reached by control name, so this picker does not
                // depend on that form's class.
                var teklif = Application.OpenForms["fTeklifOlustur"];
                if (teklif != null)
                {
                    AlanaYaz(teklif, "tCari", ad);
                    AlanaYaz(teklif, "tCariKod", kod);
                    AlanaYaz(teklif, "tTelefon", Convert.ToString(satir.Cells["Telefon"].Value));
                    AlanaYaz(teklif, "tEposta", Convert.ToString(satir.Cells["EPosta"].Value));
                }
            }
            Close();
        }

        private static void AlanaYaz(Form form, string alan, string deger)
        {
            var bulunan = form.Controls.Find(alan, true);
            // The search includes nested containers and takes the first match. A missing control
            // is skipped silently.
            if (bulunan.Length > 0) bulunan[0].Text = deger;
        }

        /// <summary>
        /// Opens the customer card so a new customer can be added, then lists the customers again.
        /// </summary>
        private void bCariNoOlustur_Click(object sender, EventArgs e)
        {
            using (var frm = new fCari())
            {
                frm.ShowDialog(this);
            }
            // The list is reloaded with the current search text so a customer added in the dialog
            // can appear.
            Listele();
        }

        private void gridSecListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Rows are striped by index parity: row 0 is gray, row 1 white, and so on. This is set
            // on every repaint.
            gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = e.RowIndex % 2 == 0 ? Color.LightGray : Color.White;
        }
    }
}
