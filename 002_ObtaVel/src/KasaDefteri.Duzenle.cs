using System;
using System.Windows.Forms;


namespace ObtaVel
{
    public partial class KasaDefteri : Form
    {
        /// <summary>
        /// Opens the selected row of either grid in fKasaGelirGider's edit mode, on the same terms
        /// as the Gelir Ekle and Gider Ekle buttons: income rows as "Kasa Giren", expense rows as
        /// "Kasa Çıkan".
        /// </summary>
        private void düzenleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridView grid = sender == düzenleToolStripMenuItem ? gridGirenListe : gridCikanListe;
            if (lKasaNo.Text != lKasamNo.Text)
            {
                MessageBox.Show(lKasam.Text + " Kasa Kullanıcısı Değilsiniz...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (grid.CurrentRow == null)
            {
                MessageBox.Show("Lütfen Bir Satır Seçin!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fKasaGelirGider frm = new fKasaGelirGider();
            frm.gelirgider = grid == gridGirenListe ? "Kasa Giren" : "Kasa Çıkan";
            frm.lkasadefter.Text = "2";
            frm.lKullanici.Text = lKullanici.Text; frm.kullanici = lKullanici.Text;
            frm.lKasa.Text = lKasa.Text; frm.lKasaNo.Text = lKasaNo.Text;
            frm.comOdemeAlaniBakiye.Text = tGuncelBakiye.Text;
            frm.lDuzenle.Text = "Düzenleniyor";
            frm.lIslemno.Text = Convert.ToString(grid.CurrentRow.Cells["IslemNo"].Value);
            frm.lKasaIslemId.Text = Convert.ToString(grid.CurrentRow.Cells["Id"].Value);
            frm.ShowDialog();
        }
    }
}
