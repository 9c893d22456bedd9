/*
 * A fixed-size picker window that lists ProjeGider records from its own database context and
 * passes the double-clicked row's code and name back to another open form. On load it shows the 30
 * records with the highest Id. Typing in the search box replaces the list with every record whose
 * ProjeGiderAd contains the typed text. The hidden label lposla must be set before a double-click,
 * since its text, "1" to "5", picks which of five forms receives the values; any other text,
 * including the default "0", only closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    public class fProjeInsaatGiderleri : Form
    {
        /// <summary>
        /// Created in the constructor and disposed by the FormClosed handler, separately from the
        /// components container released in Dispose.
        /// </summary>
        private BarkodDbEntities2 _db;
        private IContainer components;
        /// <summary>
        /// Internal so that other forms can set its text; the double-click handler compares that
        /// text to choose the target form.
        /// </summary>
        internal Label lposla;
        private SplitContainer splitContainer1;
        private Label label6;
        private TextBox tAra;
        private DataGridView gridSecListe;
        internal Label lProjeKod;

        public fProjeInsaatGiderleri()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox     = false;
            SizeGripStyle   = SizeGripStyle.Hide;
            // One context per window instance, so every query this form runs goes through the same
            // context until it closes.
            _db = AppCtx.NewDb();
            FormClosed += (s, e) => _db?.Dispose();
        }

        private void fProjeInsaatGiderleri_Load(object sender, EventArgs e)
        {
            // ToList runs the query once, and the grid binds to the in-memory list. The grid
            // builds its columns from the entity properties, which is why the names used below
            // exist.
            gridSecListe.DataSource = (from a in _db.ProjeGider orderby a.Id descending select a).Take(30).ToList();
            gridSecListe.Columns["Id"].Visible = false;
            gridSecListe.Columns["ProjeGiderNo"].DisplayIndex = 0;
            gridSecListe.Columns["ProjeGiderAd"].DisplayIndex = 1;
            gridSecListe.Columns["Bakiye"].Visible = false;

            // Headers start out equal to the property names, so the switch matches on them. "Id"
            // is reassigned to itself, and Bakiye has no case, so it keeps its name while hidden.
            if (gridSecListe.Columns.Count > 0)
            {
                for (int i = 0; i < gridSecListe.Columns.Count; i++)
                {
                    switch (gridSecListe.Columns[i].HeaderText)
                    {
                        case "Id":
                            gridSecListe.Columns[i].HeaderText = "Id";
                            break;
                        case "ProjeGiderNo":
                            gridSecListe.Columns[i].HeaderText = "Gider Kodu";
                            gridSecListe.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            break;
                        case "ProjeGiderAd":
                            gridSecListe.Columns[i].HeaderText = "Gider Adı";
                            gridSecListe.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            break;
                    }
                }
            }
        }

        private void tAra_TextChanged(object sender, EventArgs e)
        {
            // An empty box leaves the current list as it is, so clearing the search does not bring
            // back the newest-30 list.
            if (tAra.Text != "")
            {
                string giderAd = tAra.Text;
                var aranan = from a in _db.ProjeGider where a.ProjeGiderAd.Contains(giderAd) select a;
                gridSecListe.DataSource = aranan.ToList();
            }
        }

        /// <summary>
        /// Each lookup is by form Name, and all five are resolved before lposla is checked. A form
        /// with no open instance yields null.
        /// </summary>
        private void gridSecListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            fKasaGelirGider   fkg = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
            fBankaGelirGider  fbg = (fBankaGelirGider)Application.OpenForms["fBankaGelirGider"];
            fKKartGelirGider  fkk = (fKKartGelirGider)Application.OpenForms["fKKartGelirGider"];
            fCekSenetEkle     fcs = (fCekSenetEkle)Application.OpenForms["fCekSenetEkle"];
            fTaksitIslem      fti = (fTaksitIslem)Application.OpenForms["fTaksitIslem"];

            if (lposla.Text == "1")
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    // Values come from CurrentRow, not e.RowIndex, so the selected row is what
                    // gets passed back.
                    string KaleminKodu = gridSecListe.CurrentRow.Cells["ProjeGiderNo"].Value.ToString();
                    string KaleminAdı  = gridSecListe.CurrentRow.Cells["ProjeGiderAd"].Value.ToString();
                    fkg.comOdemeAlaniOzelKod.Text = KaleminKodu;
                    fkg.comOdemeOzelAlani.Text    = KaleminAdı;
                    // Builds the description from the name just set, e.g. name "X" gives "X
                    // İşlemi".
                    fkg.tAciklama.Text = fkg.comOdemeOzelAlani.Text + " İşlemi";
                }
            }
            else if (lposla.Text == "2")
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    string KaleminKodu = gridSecListe.CurrentRow.Cells["ProjeGiderNo"].Value.ToString();
                    string KaleminAdı  = gridSecListe.CurrentRow.Cells["ProjeGiderAd"].Value.ToString();
                    fbg.comOdemeAlaniOzelKod.Text = KaleminKodu;
                    fbg.comOdemeOzelAlani.Text    = KaleminAdı;
                    // Same as the first branch, but the description goes to tBankaAciklama.
                    // Branches "3" to "5" set only the code and the name.
                    fbg.tBankaAciklama.Text = fbg.comOdemeOzelAlani.Text + " İşlemi";
                }
            }
            else if (lposla.Text == "3")
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    string KaleminKodu = gridSecListe.CurrentRow.Cells["ProjeGiderNo"].Value.ToString();
                    string KaleminAdı  = gridSecListe.CurrentRow.Cells["ProjeGiderAd"].Value.ToString();
                    fkk.comOdemeAlaniOzelKod.Text = KaleminKodu;
                    fkk.comOdemeOzelAlani.Text    = KaleminAdı;
                }
            }
            else if (lposla.Text == "4")
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    string KaleminKodu = gridSecListe.CurrentRow.Cells["ProjeGiderNo"].Value.ToString();
                    string KaleminAdı  = gridSecListe.CurrentRow.Cells["ProjeGiderAd"].Value.ToString();
                    fcs.comOdemeAlaniOzelKod.Text = KaleminKodu;
                    fcs.comOdemeOzelAlani.Text    = KaleminAdı;
                }
            }
            else if (lposla.Text == "5")
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    string KaleminKodu = gridSecListe.CurrentRow.Cells["ProjeGiderNo"].Value.ToString();
                    string KaleminAdı  = gridSecListe.CurrentRow.Cells["ProjeGiderAd"].Value.ToString();
                    fti.comOdemeAlaniOzelKod.Text = KaleminKodu;
                    fti.comOdemeOzelAlani.Text    = KaleminAdı;
                }
            }

            // Reached on every double-click, whichever branch ran, so the picker always closes.
            // That closing also disposes _db.
            Close();
        }

        private void gridSecListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Colours are set by row index on every pre-paint. Row 0 is LightGray and row 1 is
            // White, so stripes stay alternating after the list is replaced.
            if (e.RowIndex % 2 == 0)
                gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            else
                gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// These empty handlers are subscribed in InitializeComponent. Removing one means removing
        /// its subscription there too.
        /// </summary>
        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e) { }
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e) { }
        private void label6_Click(object sender, EventArgs e) { }
        private void lposla_Click(object sender, EventArgs e) { }
        private void gridSecListe_CellContentClick(object sender, DataGridViewCellEventArgs e) { }

        /// <summary>
        /// Releases only the designer components. The database context is disposed by the
        /// FormClosed handler set in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the search box and the two hidden labels in the top panel and the read-only,
        /// full-row-select grid in the bottom one. It wires Load, TextChanged, CellDoubleClick and
        /// RowPrePaint, and sets lposla to "0".
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle baslikStili  = new DataGridViewCellStyle();
            DataGridViewCellStyle hucreStili   = new DataGridViewCellStyle();
            DataGridViewCellStyle satirStili   = new DataGridViewCellStyle();
            lposla          = new Label();
            splitContainer1 = new SplitContainer();
            lProjeKod       = new Label();
            label6          = new Label();
            tAra            = new TextBox();
            gridSecListe    = new DataGridView();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)gridSecListe).BeginInit();
            SuspendLayout();

            lposla.AutoSize  = true;
            lposla.Font      = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 162);
            lposla.ForeColor = Color.Gray;
            lposla.Location  = new Point(483, 12);
            lposla.Name      = "lposla";
            lposla.Size      = new Size(18, 20);
            lposla.TabIndex  = 9;
            lposla.Text      = "0";
            lposla.Visible   = false;
            lposla.Click    += lposla_Click;

            splitContainer1.Dock        = DockStyle.Fill;
            splitContainer1.Location    = new Point(0, 0);
            splitContainer1.Name        = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.BackColor = Color.LightGray;
            splitContainer1.Panel1.Controls.Add(lProjeKod);
            splitContainer1.Panel1.Controls.Add(lposla);
            splitContainer1.Panel1.Controls.Add(label6);
            splitContainer1.Panel1.Controls.Add(tAra);
            splitContainer1.Panel1.Paint += splitContainer1_Panel1_Paint;
            splitContainer1.Panel2.Controls.Add(gridSecListe);
            splitContainer1.Size             = new Size(434, 461);
            splitContainer1.SplitterDistance = 42;
            splitContainer1.TabIndex         = 5;
            splitContainer1.SplitterMoved   += splitContainer1_SplitterMoved;

            lProjeKod.AutoSize  = true;
            lProjeKod.Font      = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 162);
            lProjeKod.ForeColor = Color.Gray;
            lProjeKod.Location  = new Point(388, 12);
            lProjeKod.Name      = "lProjeKod";
            lProjeKod.Size      = new Size(34, 20);
            lProjeKod.TabIndex  = 10;
            lProjeKod.Text      = "Ara";
            lProjeKod.Visible   = false;

            label6.AutoSize  = true;
            label6.Font      = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 162);
            label6.ForeColor = Color.Gray;
            label6.Location  = new Point(13, 15);
            label6.Name      = "label6";
            label6.Size      = new Size(34, 20);
            label6.TabIndex  = 8;
            label6.Text      = "Ara";
            label6.Click    += label6_Click;

            tAra.Font         = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 162);
            tAra.Location     = new Point(53, 12);
            tAra.Name         = "tAra";
            tAra.Size         = new Size(225, 26);
            tAra.TabIndex     = 7;
            tAra.TextChanged += tAra_TextChanged;

            gridSecListe.AllowUserToAddRows    = false;
            gridSecListe.AllowUserToDeleteRows = false;
            gridSecListe.AutoSizeColumnsMode   = DataGridViewAutoSizeColumnsMode.Fill;
            gridSecListe.BackgroundColor       = SystemColors.Control;
            gridSecListe.BorderStyle           = BorderStyle.None;
            gridSecListe.CellBorderStyle       = DataGridViewCellBorderStyle.None;
            baslikStili.Alignment           = DataGridViewContentAlignment.MiddleCenter;
            baslikStili.BackColor           = Color.FromArgb(0, 174, 219);
            baslikStili.Font                = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            baslikStili.ForeColor           = Color.White;
            baslikStili.Padding             = new Padding(3);
            baslikStili.SelectionBackColor  = SystemColors.Highlight;
            baslikStili.SelectionForeColor  = SystemColors.HighlightText;
            baslikStili.WrapMode            = DataGridViewTriState.True;
            gridSecListe.ColumnHeadersDefaultCellStyle = baslikStili;
            gridSecListe.ColumnHeadersHeight = 29;
            hucreStili.Alignment          = DataGridViewContentAlignment.MiddleLeft;
            hucreStili.BackColor          = SystemColors.Window;
            hucreStili.Font               = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            hucreStili.ForeColor          = SystemColors.ControlText;
            hucreStili.Padding            = new Padding(3);
            hucreStili.SelectionBackColor = Color.Silver;
            hucreStili.SelectionForeColor = Color.Black;
            hucreStili.WrapMode           = DataGridViewTriState.False;
            gridSecListe.DefaultCellStyle = hucreStili;
            gridSecListe.Dock                      = DockStyle.Fill;
            gridSecListe.EnableHeadersVisualStyles = false;
            gridSecListe.Location                  = new Point(0, 0);
            gridSecListe.Name                      = "gridSecListe";
            gridSecListe.ReadOnly                  = true;
            gridSecListe.RowHeadersVisible         = false;
            gridSecListe.RowHeadersWidth           = 51;
            satirStili.Font    = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 162);
            satirStili.Padding = new Padding(3);
            gridSecListe.RowsDefaultCellStyle    = satirStili;
            gridSecListe.RowTemplate.Height      = 32;
            gridSecListe.SelectionMode           = DataGridViewSelectionMode.FullRowSelect;
            gridSecListe.Size                    = new Size(434, 415);
            gridSecListe.TabIndex                = 9;
            gridSecListe.CellContentClick       += gridSecListe_CellContentClick;
            gridSecListe.CellDoubleClick        += gridSecListe_CellDoubleClick;
            gridSecListe.RowPrePaint            += gridSecListe_RowPrePaint;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode       = AutoScaleMode.Font;
            BackColor           = SystemColors.ControlLight;
            ClientSize          = new Size(434, 461);
            Controls.Add(splitContainer1);
            Name          = "fProjeInsaatGiderleri";
            StartPosition = FormStartPosition.CenterScreen;
            Text          = "Ana Gider Kalemleri";
            Load         += fProjeInsaatGiderleri_Load;

            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)gridSecListe).EndInit();
            ResumeLayout(false);
        }
    }
}
