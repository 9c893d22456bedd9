/*
 * Part of a Windows Forms form that stripes the rows of one grid, keeps its start date from
 * passing its end date, and disposes the form's components. Its paint handler fills the empty area
 * below the last displayed data row with striped filler rows. These filler rows carry the stripe
 * parity on from that row's index, so the grid looks striped down to the bottom of its visible
 * area.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class KasaDefteri : Form
    {


        /// <summary>
        /// Sets each row's back color just before it paints, by index parity: rows 0 and 2 get
        /// light gray, row 1 white.
        /// </summary>
        private void gridGirenListe_RowPrePaint_1(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex % 2 == 0)
            {
                gridGirenListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            else
            {
                gridGirenListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        private void bRaporAl_Click(object sender, EventArgs e)
        {

        }
        private void lStandart3_Click(object sender, EventArgs e)
        {

        }
        private void tAlacak_TextChanged(object sender, EventArgs e)
        {

        }

        private void dtBitis_ValueChanged(object sender, EventArgs e)
        {
            // An end date before the start date also moves the start date to it; a later one keeps
            // the chosen start.
            if (dtBaslangic.Value > dtBitis.Value) dtBaslangic.Value = dtBitis.Value;
        }
        private void KasaGrid_BosSatirlariCiz(object sender, PaintEventArgs e)
        {
            // The cast expects the handler to be attached only to a DataGridView's Paint event.
            DataGridView grid = (DataGridView)sender;

            int rowHeight = grid.RowTemplate.Height;
            if (rowHeight <= 0)
                return; // satır yüksekliği 0 veya negatifse çık

            // Başlangıç Y: header bittiği yer + tüm veri satırları toplamı
            int startY = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
            int lastDataRowIdx = -1;
            // Keeps the lowest bottom edge among displayed rows and skips hidden or off-screen
            // ones. With a header of 25 and row bottoms at 47 and 69, startY ends at 69. With no
            // displayed rows, startY stays at the header height and the index stays at -1, so the
            // fill starts at parity 0.
            foreach (DataGridViewRow r in grid.Rows)
            {
                if (!r.Visible) continue;
                var rect = grid.GetRowDisplayRectangle(r.Index, true);
                if (rect.Height <= 0) continue;

                int bottom = rect.Bottom;
                if (bottom > startY)
                {
                    startY = bottom;      // mevcut en alt veri satırının alt noktası
                    lastDataRowIdx = r.Index;
                }
            }

            // Görünür alan yüksekliği (yatay scrollbar varsa onunun üstüne kadar çiz)
            int viewportBottom = grid.ClientSize.Height;
            // A visible horizontal scroll bar among the grid's child controls stops the fill at
            // its top edge.
            var hscroll = grid.Controls.OfType<HScrollBar>().FirstOrDefault(x => x.Visible);
            if (hscroll != null) viewportBottom = hscroll.Top;

            using (Pen separatorPen = new Pen(Color.LightGray)) // çentik çizgisi
            using (SolidBrush whiteBrush = new SolidBrush(Color.White))
            using (SolidBrush grayBrush = new SolidBrush(Color.Gainsboro))
            {
                int rowIndex = lastDataRowIdx + 1; // zebra için kesintisiz sürdürelim
                int y = startY;

                while (y < viewportBottom)
                {
                    // With viewport bottom 100, y at 90 and row height 22, h is 10.
                    int h = Math.Min(rowHeight, viewportBottom - y); // sonuncusu kesilecekse kırp

                    // arka plan (zebra)
                    e.Graphics.FillRectangle(
                        rowIndex % 2 == 0 ? grayBrush : whiteBrush,
                        0, y, grid.ClientSize.Width, h
                    );

                    // çentik çizgisi
                    e.Graphics.DrawLine(separatorPen, 0, y + h - 1, grid.ClientSize.Width, y + h - 1);

                    rowIndex++;
                    // The full row height is added even after a clipped row, which ends the loop.
                    y += rowHeight;
                }
            }


        }
        private void picLogo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Designer components are released only when disposing is true, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
