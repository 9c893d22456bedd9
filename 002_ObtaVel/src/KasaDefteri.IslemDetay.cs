/*
 * Shows one cash register's money-in and money-out transactions for a chosen date range in two
 * grids, and sums them into totals and a balance. The register number is read from the lKasamNo
 * label, and the dates come from the two date pickers. Both grids stripe their rows as they paint.
 * Each grid's context menu opens a detail dialog for the selected row, and the dialog type depends
 * on the row's payment-type text. A separate button opens the register list form and then closes
 * this form.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class KasaDefteri : Form
    {
        private void bYenile_Click(object sender, EventArgs e)
        {
            // Refresh does not reload data itself; it reruns whatever the show button's click
            // handler does, so both buttons stay in step.
            bGoster.PerformClick();
        }

        private void gridGirenListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The colour is set on every prepaint, so stripes follow display order after sorting
            // or reloading: row 0 is gray, row 1 white, row 2 gray.
            if (e.RowIndex % 2 == 0)
            {
                gridGirenListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                this.gridGirenListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Opens a detail dialog for the selected money-in row; on an empty grid nothing happens.
        /// </summary>
        private void işlemDetayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridGirenListe.Rows.Count > 0)
            {
                if (gridGirenListe.CurrentRow == null)
                {
                    MessageBox.Show("Lütfen Bir Satır Seçin!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A transaction number of 0 opens no dialog.
                int islemNo = Convert.ToInt32(gridGirenListe.CurrentRow.Cells["IslemNo"].Value.ToString());
                if (islemNo != 0 && gridGirenListe.Rows.Count > 0)
                {
                    string odm = gridGirenListe.CurrentRow.Cells["OdemeSekli"].Value.ToString();
                    // The trimmed text must exactly match one of four cash-related labels,
                    // including the Turkish dotted İ, to open fDetayGöster. Any other text, such
                    // as a card-only type, opens fDigerDetay instead.
                    if (odm.Trim() == "Nakit İşlemi" || odm.Trim() == "Kart-Nakit İşlemi" || odm.Trim() == "Nakit İade İşlemi" || odm.Trim() == "Kart-Nakit İade İşlemi")
                    {

                        fDetayGöster fDetay = new fDetayGöster();
                        fDetay.islemno = islemNo;
                        fDetay.ShowDialog();
                    }
                    else
                    {

                        fDigerDetay fDetay = new fDigerDetay();
                        fDetay.islemno = islemNo;
                        // The label is set before ShowDialog, which blocks until the dialog is
                        // closed.
                        fDetay.lDty.Text = "GelirGider";
                        fDetay.ShowDialog();
                    }
                }

            }
        }

        private void bSonIslemTarih_Click(object sender, EventArgs e)
        {
           

        }
        /// <summary>
        /// Fills both grids and the three total boxes from the KasaIslem table for the current
        /// register and date range.
        /// </summary>
        private void Listele()
        {
            DateTime baslangic = dtBaslangic.Value.Date;
            // The end bound is midnight after the chosen end day and is compared with <, so the
            // whole last day is included. For example, an end date of the 5th keeps records before
            // the 6th at 00:00.
            DateTime bitis = dtBitis.Value.Date.AddDays(1);

            // ToList loads the rows once, so the same list feeds both the grid and the sum below.
            // Rows with a nonzero Giren count as money in.
            var islemler = _db.KasaIslem
                        .Where(x => x.Giren != 0 && x.KasaNo == lKasamNo.Text && x.Tarih >= baslangic && x.Tarih < bitis)
                        .OrderBy(x => x.Tarih)
                        .ToList();
            gridGirenListe.DataSource = islemler;

            var cikanIslemler = _db.KasaIslem
                        .Where(x => x.Cikan != 0 && x.KasaNo == lKasamNo.Text && x.Tarih >= baslangic && x.Tarih < bitis)
                        .OrderBy(x => x.Tarih)
                        .ToList();
            gridCikanListe.DataSource = cikanIslemler;

            // Null amounts count as 0. The balance is in minus out: 1500 in and 400 out shows
            // 1,100.00, formatted with two decimals in the current culture.
            double Alacak = islemler.Sum(x => x.Giren.GetValueOrDefault());
            double Borc = cikanIslemler.Sum(x => x.Cikan.GetValueOrDefault());
            double Bakiye = Alacak - Borc;

            tAlacakToplam.Text = Alacak.ToString("N2");
            tBorcToplam.Text = Borc.ToString("N2");
            tBakiye.Text = Bakiye.ToString("N2");
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void bKasamDiger_Click(object sender, EventArgs e)
        {
            // The wait cursor stays until the modal register list closes. That form gets the user
            // name and mode "2", and then this form closes.
            Cursor.Current = Cursors.WaitCursor;
            fKasalar fkasa = new fKasalar();
            fkasa.lKullanici.Text = lKullanici.Text;
            fkasa.lkasamayar.Text = "2";
            fkasa.ShowDialog();
            Cursor.Current = Cursors.Default;
            this.Close();
        }

        private void gridCikanListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Uses the same even/odd striping as the money-in grid.
            if (e.RowIndex % 2 == 0)
            {
                gridCikanListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                this.gridCikanListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Works like the money-in detail handler but reads the selected money-out row.
        /// </summary>
        private void işlemDetayToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            if (gridCikanListe.Rows.Count > 0)
            {
                if (gridCikanListe.CurrentRow == null)
                {
                    MessageBox.Show("Lütfen Bir Satır Seçin!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int islemNo = Convert.ToInt32(gridCikanListe.CurrentRow.Cells["IslemNo"].Value.ToString());
                if (islemNo != 0 && gridCikanListe.Rows.Count > 0)
                {
                    string odm = gridCikanListe.CurrentRow.Cells["OdemeSekli"].Value.ToString();
                    if (odm.Trim() == "Nakit İşlemi" || odm.Trim() == "Kart-Nakit İşlemi" || odm.Trim() == "Nakit İade İşlemi" || odm.Trim() == "Kart-Nakit İade İşlemi")
                    {

                        fDetayGöster fDetay = new fDetayGöster();
                        fDetay.islemno = islemNo;
                        fDetay.ShowDialog();
                    }
                    else
                    {

                        fDigerDetay fDetay = new fDigerDetay();
                        fDetay.islemno = islemNo;
                        fDetay.lDty.Text = "GelirGider";
                        fDetay.ShowDialog();
                    }
                }

            }
        }
    }
}
