using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Project picker. The hidden lposla label, set by the opener, decides which open form
    /// receives the pick: "1" fills fKasaGelirGider's project code and name.
    /// </summary>
    public partial class fProjeSec : Form
    {
        private BarkodDbEntities2 _db;

        public fProjeSec()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();
            FormClosed += (s, e) => _db?.Dispose();
        }

        private void fProjeSec_Load(object sender, EventArgs e)
        {
            Listele();
        }

        private void Listele()
        {
            string aranan = tAra.Text;
            var sorgu = _db.Projeler.AsQueryable();
            if (aranan != "")
                sorgu = sorgu.Where(a => a.ProjeAd.Contains(aranan));
            else
                sorgu = sorgu.OrderByDescending(a => a.Id).Take(30);
            gridSecListe.DataSource = sorgu
                .Select(a => new { a.ProjeNo, a.ProjeAd, a.ProjeTur, a.Il, a.Ilce })
                .ToList();

            gridSecListe.Columns["ProjeNo"].HeaderText = "Proje Kodu";
            gridSecListe.Columns["ProjeAd"].HeaderText = "Proje Adı";
            gridSecListe.Columns["ProjeTur"].HeaderText = "Proje Türü";
            gridSecListe.Columns["Il"].HeaderText = "İl";
            gridSecListe.Columns["Ilce"].HeaderText = "İlçe";
        }

        private void tAra_TextChanged(object sender, EventArgs e)
        {
            Listele();
        }

        private void gridSecListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || gridSecListe.CurrentRow == null) return;
            var satir = gridSecListe.CurrentRow;

            if (lposla.Text == "1")
            {
                var kasaform = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
                if (kasaform != null)
                {
                    kasaform.comProjeOzelKod.Text = Convert.ToString(satir.Cells["ProjeNo"].Value);
                    kasaform.comProjeOzelAlani.Text = Convert.ToString(satir.Cells["ProjeAd"].Value);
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
