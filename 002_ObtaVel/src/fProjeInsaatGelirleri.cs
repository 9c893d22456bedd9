using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Lookup window for a project's income items, the twin of fProjeInsaatGiderleri. Income
    /// items belong to a project, so only those of the project in lProjeKod are listed. The hidden
    /// label lposla decides which open entry screen receives the picked code and name.
    /// </summary>
    public partial class fProjeInsaatGelirleri : Form
    {
        private BarkodDbEntities2 _db;

        public fProjeInsaatGelirleri()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();
            FormClosed += (s, e) => _db?.Dispose();
        }

        private void fProjeInsaatGelirleri_Load(object sender, EventArgs e)
        {
            Listele();
        }

        private void Listele()
        {
            string projeNo = lProjeKod.Text;
            string aranan = tAra.Text;
            gridSecListe.DataSource = _db.ProjeGelir
                .Where(a => a.ProjeNo == projeNo && (aranan == "" || a.ProjeGelirAd.Contains(aranan)))
                .OrderByDescending(a => a.Id)
                .Select(a => new { a.ProjeGelirNo, a.ProjeGelirAd })
                .ToList();

            gridSecListe.Columns["ProjeGelirNo"].HeaderText = "Gelir Kodu";
            gridSecListe.Columns["ProjeGelirNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridSecListe.Columns["ProjeGelirAd"].HeaderText = "Gelir Adı";
        }

        private void tAra_TextChanged(object sender, EventArgs e)
        {
            Listele();
        }

        private void gridSecListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || gridSecListe.CurrentRow == null) return;
            var satir = gridSecListe.CurrentRow;

            // "1" is the cash entry form; other values write nothing.
            if (lposla.Text == "1")
            {
                var fkg = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
                if (fkg != null)
                {
                    fkg.comOdemeAlaniOzelKod.Text = Convert.ToString(satir.Cells["ProjeGelirNo"].Value);
                    fkg.comOdemeOzelAlani.Text = Convert.ToString(satir.Cells["ProjeGelirAd"].Value);
                    fkg.tAciklama.Text = fkg.comOdemeOzelAlani.Text + " İşlemi";
                }
            }
            Close();
        }

        private void gridSecListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = e.RowIndex % 2 == 0 ? Color.LightGray : Color.White;
        }
    }
}
