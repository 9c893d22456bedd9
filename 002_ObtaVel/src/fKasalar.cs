using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Lists the registers. With lkasamayar "2" (KasaDefteri's "other registers" button) the
    /// picked register opens in a new cash book, for the user and own register of the cash book
    /// that opened this list; that cash book closes itself once this list is closed.
    /// </summary>
    public partial class fKasalar : Form
    {
        private BarkodDbEntities2 _db;

        public fKasalar()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();
            FormClosed += (s, e) => _db?.Dispose();
        }

        private void fKasalar_Load(object sender, EventArgs e)
        {
            Listele();
        }

        private void Listele()
        {
            string aranan = tAra.Text;
            gridSecListe.DataSource = _db.Kasalar
                .Where(a => aranan == "" || a.KasAd.Contains(aranan))
                .OrderBy(a => a.KasaNo)
                .Select(a => new { a.KasaNo, a.KasAd, a.Aciklama, a.Bakiye })
                .ToList();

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
            if (e.RowIndex < 0 || gridSecListe.CurrentRow == null) return;
            var satir = gridSecListe.CurrentRow;

            if (lkasamayar.Text == "2")
            {
                // The opening cash book is still open here and hands over the user's own register,
                // which decides whether entries may be added or deleted in the new one.
                var eski = (KasaDefteri)Application.OpenForms["KasaDefteri"];
                var frm = new KasaDefteri();
                frm.lKullanici.Text = lKullanici.Text;
                frm.lKasamNo.Text = Convert.ToString(satir.Cells["KasaNo"].Value);
                frm.lKasam.Text = Convert.ToString(satir.Cells["KasAd"].Value);
                if (eski != null)
                {
                    frm.lKasa.Text = eski.lKasa.Text;
                    frm.lKasaNo.Text = eski.lKasaNo.Text;
                }
                Close();
                frm.Show();
            }
            else
            {
                Close();
            }
        }

        private void gridSecListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = e.RowIndex % 2 == 0 ? Color.LightGray : Color.White;
        }
    }
}
