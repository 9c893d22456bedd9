/*
 * Drives a borderless, always-on-top black window that shows a customer the last line entered, the
 * running total and the payment figures. The constructor creates the designer labels and then a
 * hidden simplified overlay. It restyles the labels and moves them into a three-band table whose
 * font sizes depend on the screen height. Every public update goes through SafeUI, so it can be
 * called from any thread. The overlay sits above the detailed layout and is switched by
 * SetModeSade; while it is hidden, only GuncelleSade writes its labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObtaVel
{
    public class fMusteriEkrani : Form
    {
        /// <summary>
        /// Full-window overlay holding the two simplified labels. It is created hidden and rebuilt
        /// by EnsureSadeOverlay if it has been disposed.
        /// </summary>
        private Panel panelSade;
        private Label lSadeFiyat;
        private Label lSadeToplam;
        /// <summary>
        /// Guards InitializeCustomerLayout so a second call cannot add another root table and
        /// re-parent the labels again.
        /// </summary>
        private bool _layoutReady = false;
        private IContainer components;
        private Label lUrunAdi;
        private Label lMiktar;
        private Label lBirimFiyat;
        private Label lSatirToplam;
        private Label lGenelToplam;
        private Label lOdenen;
        private Label lParaUstu;
        protected override CreateParams CreateParams
        {
            // ORs an extended window style bit into the parameters used whenever the window handle
            // is created, so the flag applies to every handle this form gets.
            get { var cp = base.CreateParams; cp.ExStyle |= 0x02000000; return cp; }
        }
        void PrepareLabel(Label lbl, string initial)
        {
            lbl.Dock = DockStyle.Fill;
            lbl.AutoSize = false;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.ForeColor = Color.White;
            lbl.BackColor = Color.Black;
            lbl.AutoEllipsis = true;
            lbl.Padding = new Padding(10, 0, 10, 0);
            if (string.IsNullOrEmpty(lbl.Text)) lbl.Text = initial;
        }
        public fMusteriEkrani()
        {
            // InitializeComponent must run first because the styling loop and the layout below use
            // the labels it creates.
            InitializeComponent();
            InitSadeOverlay();
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.BackColor = Color.Black;
            // Dock Fill with AutoSize off lets each label take its whole table cell, and centred
            // text with ellipsis keeps long product names inside the cell.
            foreach (var c in new[] { lUrunAdi, lMiktar, lBirimFiyat, lSatirToplam, lGenelToplam, lOdenen, lParaUstu })
            { if (c == null) continue; c.ForeColor = Color.White; c.AutoSize = false; c.TextAlign = ContentAlignment.MiddleCenter; c.AutoEllipsis = true; c.Margin = new Padding(0); c.Padding = new Padding(0); c.Dock = DockStyle.Fill; }
            InitializeCustomerLayout();
        }
        void InitializeCustomerLayout()
        {
            // The flag is set before any work, so a re-entrant call also returns immediately.
            if (_layoutReady) return; _layoutReady = true;
            this.SuspendLayout();
            var root = new TableLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.Black, ColumnCount = 1, RowCount = 3, Padding = new Padding(12, 6, 12, 24) };
            // Percent rows split the height left after padding, so the totals band always gets 40
            // percent whatever the screen size.
            root.RowStyles.Add(new RowStyle(SizeType.Percent, 3F)); root.RowStyles.Add(new RowStyle(SizeType.Percent, 57F)); root.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.Controls.Add(root);
            var pnlTop = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black }; root.Controls.Add(pnlTop, 0, 0);
            var itemGrid = new TableLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.Black, ColumnCount = 1, RowCount = 4, Padding = new Padding(0), Margin = new Padding(0, 0, 0, 6) };
            itemGrid.RowStyles.Add(new RowStyle(SizeType.Percent, 46F)); itemGrid.RowStyles.Add(new RowStyle(SizeType.Percent, 18F)); itemGrid.RowStyles.Add(new RowStyle(SizeType.Percent, 18F)); itemGrid.RowStyles.Add(new RowStyle(SizeType.Percent, 18F));
            root.Controls.Add(itemGrid, 0, 1);
            var totalGrid = new TableLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.Black, ColumnCount = 1, RowCount = 3, Padding = new Padding(0), Margin = new Padding(0, 6, 0, 0) };
            totalGrid.RowStyles.Add(new RowStyle(SizeType.Percent, 52F)); totalGrid.RowStyles.Add(new RowStyle(SizeType.Percent, 24F)); totalGrid.RowStyles.Add(new RowStyle(SizeType.Percent, 24F));
            root.Controls.Add(totalGrid, 0, 2);
            // A control has a single parent, so adding a label to a grid removes it from the form,
            // where InitializeComponent had placed it.
            itemGrid.Controls.Add(lUrunAdi, 0, 0); itemGrid.Controls.Add(lMiktar, 0, 1); itemGrid.Controls.Add(lBirimFiyat, 0, 2); itemGrid.Controls.Add(lSatirToplam, 0, 3);
            totalGrid.Controls.Add(lGenelToplam, 0, 0); totalGrid.Controls.Add(lOdenen, 0, 1); totalGrid.Controls.Add(lParaUstu, 0, 2);
            ScaleFonts();
            this.ResumeLayout(true);
        }
        void EnsureSadeOverlay() { if (panelSade == null || panelSade.IsDisposed) InitSadeOverlay(); }
        void ScaleFonts()
        {
            var screen = Screen.FromControl(this).Bounds;
            int h = screen.Height;
            // Picks a base size from the height of the screen the form is on. For example, 1080
            // gives 28, so the general total is 40 points; anything below 900 gives 22.
            float baseSize = h >= 1440 ? 36F : h >= 1080 ? 28F : h >= 900 ? 24F : 22F;
            lGenelToplam.Font = new Font("Segoe UI", baseSize + 12, FontStyle.Bold);
            foreach (var l in new[] { lUrunAdi, lMiktar, lBirimFiyat, lSatirToplam, lOdenen, lParaUstu })
                l.Font = new Font("Segoe UI", baseSize, FontStyle.Bold);
        }
        void fMusteriEkrani_Load(object sender, EventArgs e) { }
        /// <summary>
        /// When called off the UI thread, BeginInvoke queues the action and returns before the
        /// labels change. On the UI thread the action runs inline, and on a disposed form it is
        /// dropped.
        /// </summary>
        void SafeUI(Action a) { if (this.IsDisposed) return; if (this.InvokeRequired) this.BeginInvoke(a); else a(); }
        public void GosterSonKalem(string urunAd, double miktar, double birimFiyat, double satirToplam, double genelToplam)
        {
            SafeUI(() =>
            {
                lUrunAdi.Text = urunAd ?? "";
                // N2 follows the current culture, so 1234.5 becomes "1,234.50" under en-US and
                // "1.234,50" under tr-TR.
                lMiktar.Text = $"Miktar: {miktar:N2}";
                lBirimFiyat.Text = $"Fiyat: {birimFiyat:N2}";
                lSatirToplam.Text = $"Satır Toplamı: {satirToplam:N2}";
                lGenelToplam.Text = $"TOPLAM: {genelToplam:N2}";
                // The overlay labels are written only while the overlay is visible; when it is
                // hidden they keep their old text until GuncelleSade or a later visible update.
                if (panelSade?.Visible == true)
                {
                    lSadeFiyat.Text = $"Fiyat: {satirToplam:N2}";
                    lSadeToplam.Text = $"TOPLAM: {genelToplam:N2}";
                }
            });
        }
        public void GuncelleGenelToplam(double genelToplam)
        {
            SafeUI(() =>
            {
                lGenelToplam.Text = $"TOPLAM: {genelToplam:N2}";
                if (panelSade?.Visible == true) lSadeToplam.Text = $"TOPLAM: {genelToplam:N2}";
            });
        }
        public void GuncelleOdeme(double odenen, double paraUstu)
        {
            SafeUI(() =>
            {
                lOdenen.Text = $"Ödenen: {odenen:N2}";
                lParaUstu.Text = $"Paraüstü: {paraUstu:N2}";
            });
        }
        public void Temizle()
        {
            SafeUI(() =>
            {
                // This already runs on the UI thread, so these nested SafeUI calls execute inline
                // and finish before the lines below.
                GosterSonKalem("", 0d, 0d, 0d, 0d);
                GuncelleOdeme(0d, 0d);
                lGenelToplam.Text = "TOPLAM: 0,00";
                if (panelSade?.Visible == true)
                {
                    lSadeFiyat.Text = "Fiyat: 0,00";
                    lSadeToplam.Text = "TOPLAM: 0,00";
                }
            });
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A user close only hides the window, so the same instance can be shown again. Other
            // close reasons, such as application exit, go through normally.
            if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; this.Hide(); return; }
            base.OnFormClosing(e);
        }

        private void InitSadeOverlay()
        {
            // Returns early so repeated calls do not stack extra overlays on the form.
            if (panelSade != null && !panelSade.IsDisposed) return;
            panelSade = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black, Visible = false };
            var grid = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.Black,
                ColumnCount = 1,
                RowCount = 5,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The two 50 percent rows share the leftover height equally, which vertically centres
            // the auto-sized label rows. For example, labels of 60 and 75 pixels plus the 8-pixel
            // gap in a 600-pixel panel leave 228.5 pixels above and below.
            grid.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            grid.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            grid.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            grid.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            grid.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            lSadeFiyat = new Label
            {
                Text = "Fiyat: 0,00",
                ForeColor = Color.White,
                AutoSize = true,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Segoe UI", 32, FontStyle.Bold),
                Anchor = AnchorStyles.None,
                Margin = new Padding(0)
            };

            lSadeToplam = new Label
            {
                Text = "TOPLAM: 0,00",
                ForeColor = Color.White,
                AutoSize = true,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Segoe UI", 40, FontStyle.Bold),
                Anchor = AnchorStyles.None,
                Margin = new Padding(0)
            };
            grid.Controls.Add(new Panel { BackColor = Color.Black }, 0, 0);
            grid.Controls.Add(lSadeFiyat, 0, 1);
            grid.Controls.Add(new Panel { Height = 8, BackColor = Color.Black }, 0, 2);
            grid.Controls.Add(lSadeToplam, 0, 3);
            grid.Controls.Add(new Panel { BackColor = Color.Black }, 0, 4);
            panelSade.Controls.Add(grid);
            this.Controls.Add(panelSade);
            // Brought to the front so that, when made visible, it covers the detailed layout.
            panelSade.BringToFront();
        }
        public bool IsSade()
        {
            return panelSade?.Visible == true;
        }
        public void SetModeSade(bool sade)
        {
            SafeUI(() =>
            {
                EnsureSadeOverlay();
                panelSade.Visible = sade;
                // Hiding also sends the panel behind the detailed layout.
                if (sade) panelSade.BringToFront(); else panelSade.SendToBack();
            });
        }
        void SadeRecenter()
        {
            if (lSadeFiyat == null || lSadeToplam == null) return;
            // Measures both current texts in their own fonts and gives each label the wider width
            // as a minimum, so the two lines share a width and their centred text lines up. For
            // example, widths of 300 and 420 make both labels at least 420 pixels wide.
            int w1 = TextRenderer.MeasureText(lSadeFiyat.Text, lSadeFiyat.Font).Width;
            int w2 = TextRenderer.MeasureText(lSadeToplam.Text, lSadeToplam.Font).Width;
            int maxW = Math.Max(w1, w2);
            // With AutoSize turned off, the label no longer sizes itself to its text, so the
            // minimum width set below takes effect.
            lSadeFiyat.AutoSize = false;
            lSadeToplam.AutoSize = false;
            lSadeFiyat.MinimumSize = new Size(maxW, 0);
            lSadeToplam.MinimumSize = new Size(maxW, 0);
            lSadeFiyat.TextAlign = ContentAlignment.MiddleCenter;
            lSadeToplam.TextAlign = ContentAlignment.MiddleCenter;
        }
        public void GuncelleSade(double fiyat, double toplam)
        {
            SafeUI(() =>
            {
                // Unlike the other update methods, this writes the overlay even when it is hidden
                // and then realigns the widths for the new text.
                lSadeFiyat.Text = $"Fiyat: {fiyat:N2}";
                lSadeToplam.Text = $"TOPLAM: {toplam:N2}";
                SadeRecenter();
            });
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets the labels' initial text and positions. The constructor later overrides their
        /// docking, sizing and parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.lUrunAdi = new Label();
            this.lMiktar = new Label();
            this.lBirimFiyat = new Label();
            this.lSatirToplam = new Label();
            this.lGenelToplam = new Label();
            this.lOdenen = new Label();
            this.lParaUstu = new Label();
            this.SuspendLayout();
            // lUrunAdi
            this.lUrunAdi.AutoSize = true;
            this.lUrunAdi.ForeColor = Color.White;
            this.lUrunAdi.Location = new Point(26, 9);
            this.lUrunAdi.Name = "lUrunAdi";
            this.lUrunAdi.Size = new Size(48, 13);
            this.lUrunAdi.TabIndex = 0;
            this.lUrunAdi.Text = "Ürün Adı";
            // lMiktar
            this.lMiktar.AutoSize = true;
            this.lMiktar.ForeColor = Color.White;
            this.lMiktar.Location = new Point(26, 32);
            this.lMiktar.Name = "lMiktar";
            this.lMiktar.Size = new Size(36, 13);
            this.lMiktar.TabIndex = 1;
            this.lMiktar.Text = "Miktar";
            // lBirimFiyat
            this.lBirimFiyat.AutoSize = true;
            this.lBirimFiyat.ForeColor = Color.White;
            this.lBirimFiyat.Location = new Point(26, 55);
            this.lBirimFiyat.Name = "lBirimFiyat";
            this.lBirimFiyat.Size = new Size(54, 13);
            this.lBirimFiyat.TabIndex = 2;
            this.lBirimFiyat.Text = "Birim Fiyat";
            // lSatirToplam
            this.lSatirToplam.AutoSize = true;
            this.lSatirToplam.ForeColor = Color.White;
            this.lSatirToplam.Location = new Point(26, 81);
            this.lSatirToplam.Name = "lSatirToplam";
            this.lSatirToplam.Size = new Size(66, 13);
            this.lSatirToplam.TabIndex = 3;
            this.lSatirToplam.Text = "Satır Toplam";
            // lGenelToplam
            this.lGenelToplam.AutoSize = true;
            this.lGenelToplam.ForeColor = Color.White;
            this.lGenelToplam.Location = new Point(26, 122);
            this.lGenelToplam.Name = "lGenelToplam";
            this.lGenelToplam.Size = new Size(73, 13);
            this.lGenelToplam.TabIndex = 4;
            this.lGenelToplam.Text = "Genel Toplam";
            // lOdenen
            this.lOdenen.AutoSize = true;
            this.lOdenen.ForeColor = Color.White;
            this.lOdenen.Location = new Point(26, 160);
            this.lOdenen.Name = "lOdenen";
            this.lOdenen.Size = new Size(45, 13);
            this.lOdenen.TabIndex = 5;
            this.lOdenen.Text = "Ödenen";
            // lParaUstu
            this.lParaUstu.AutoSize = true;
            this.lParaUstu.ForeColor = Color.White;
            this.lParaUstu.Location = new Point(26, 187);
            this.lParaUstu.Name = "lParaUstu";
            this.lParaUstu.Size = new Size(54, 13);
            this.lParaUstu.TabIndex = 6;
            this.lParaUstu.Text = "Para Üstü";
            // fMusteriEkrani
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(800, 311);
            this.Controls.Add(this.lParaUstu);
            this.Controls.Add(this.lOdenen);
            this.Controls.Add(this.lGenelToplam);
            this.Controls.Add(this.lSatirToplam);
            this.Controls.Add(this.lBirimFiyat);
            this.Controls.Add(this.lMiktar);
            this.Controls.Add(this.lUrunAdi);
            this.Name = "fMusteriEkrani";
            this.Text = "Müşteri Ekranı";
            this.Load += new EventHandler(this.fMusteriEkrani_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
