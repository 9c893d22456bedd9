/*
 * Shows one image file on an A4 page in a print preview and can send that page to a printer. The
 * constructor builds the toolbar and preview control in code and wires the events. OnLoad checks
 * and loads the image, then creates the single PrintDocument that the preview, the landscape
 * checkbox and the print button all share. Doc_PrintPage draws the image for both preview and
 * printing. OnClosed disposes the document and the image.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class fA4Onizleme : Form
    {
        /// <summary>
        /// Checked only in OnLoad; the constructor accepts any value.
        /// </summary>
        private readonly string _path;
        private Image _img;
        /// <summary>
        /// Stays null until OnLoad succeeds, which is why the checkbox handler tests it.
        /// </summary>
        private PrintDocument _doc;
        private PrintPreviewControl preview;
        private CheckBox cbLandscape;
        private Button btnPrint;
        private Button btnClose;

        public fA4Onizleme(string imagePath)
        {
            // Runs first so the title and size set below replace the designer's 800x450 and its
            // title.
            InitializeComponent();
            _path = imagePath;

            // Form başlığı/boyut
            this.Text = "A4 Önizleme";
            this.Width = 1100;
            this.Height = 800;
            this.StartPosition = FormStartPosition.CenterParent;

            // Üst araç çubuğu
            var toolPanel = new Panel { Dock = DockStyle.Top, Height = 42, Padding = new Padding(8) };
            cbLandscape = new CheckBox { Text = "Yatay (Landscape)", AutoSize = true, Left = 8, Top = 10 };
            btnPrint = new Button { Text = "Yazdır", Width = 100, Left = 220, Top = 6 };
            btnClose = new Button { Text = "Kapat", Width = 100, Left = 330, Top = 6 };
            toolPanel.Controls.Add(cbLandscape);
            toolPanel.Controls.Add(btnPrint);
            toolPanel.Controls.Add(btnClose);

            // Önizleme alanı
            preview = new PrintPreviewControl
            {
                Dock = DockStyle.Fill,
                Zoom = 1.0,                 // %100
                UseAntiAlias = true
            };

            this.Controls.Add(preview);
            // Added after the Fill control so the toolbar is docked first and takes the top strip,
            // leaving the rest to the preview.
            this.Controls.Add(toolPanel);

            // Olaylar
            this.Load += OnLoad;
            this.FormClosed += OnClosed;

            cbLandscape.CheckedChanged += (s, e) =>
            {
                if (_doc != null)
                {
                    // Swapping orientation swaps page width and height, so MarginBounds in
                    // Doc_PrintPage changes; the refresh makes the preview call PrintPage again.
                    _doc.DefaultPageSettings.Landscape = cbLandscape.Checked;
                    RefreshPreview();
                }
            };

            btnPrint.Click += (s, e) => PrintNow();
            btnClose.Click += (s, e) => Close();
        }

        private void fA4Onizleme_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// PaperSize is in hundredths of an inch, so 827 x 1169 means 8.27 x 11.69 inches.
        /// </summary>
        private static PaperSize A4()
        {
            // 100 dpi varsayımı ile A4: 8.27in x 11.69in ≈ 827 x 1169
            return new PaperSize("A4", 827, 1169);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Closing here leaves _img and _doc null, which OnClosed and the checkbox handler both
            // allow for.
            if (string.IsNullOrWhiteSpace(_path) || !File.Exists(_path))
            {
                MessageBox.Show("Geçerli bir resim yolu bulunamadı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }

            // Görseli yükle (form kapanınca Dispose yapıyoruz). A file that is no image is refused
            // like a missing one.
            try { _img = Image.FromFile(_path); }
            catch (Exception)
            {
                MessageBox.Show("Geçerli bir resim yolu bulunamadı.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }

            // Yazıcı dokümanı
            _doc = new PrintDocument
            {
                DocumentName = Path.GetFileName(_path)
            };
            _doc.DefaultPageSettings.PaperSize = A4();
            _doc.DefaultPageSettings.Landscape = false; // varsayılan Portre
            // Twenty hundredths of an inch per side, so a portrait MarginBounds is 787 x 1129
            // starting at (20, 20).
            _doc.DefaultPageSettings.Margins = new Margins(20, 20, 20, 20);
            // Attached before the document reaches the preview, since the preview renders by
            // raising PrintPage.
            _doc.PrintPage += Doc_PrintPage;

            // Önizlemeye bağla
            preview.Document = _doc;

            RefreshPreview();
        }

        private void OnClosed(object sender, FormClosedEventArgs e)
        {
            // The null checks cover a form closed by OnLoad before either object existed.
            _doc?.Dispose();
            _img?.Dispose();
        }

        private void RefreshPreview()
        {
            preview.InvalidatePreview();
        }

        private void PrintNow()
        {
            using (var pd = new PrintDialog())
            {
                // The dialog writes the chosen printer into this same document's settings, which
                // Print then uses.
                pd.Document = _doc;
                pd.UseEXDialog = true;
                if (pd.ShowDialog(this) == DialogResult.OK)
                {
                    // Raises PrintPage again, this time for the printer and settings chosen in the
                    // dialog. The preview control may leave its own preview controller on the
                    // document (Mono's does), which would only redraw the preview and drop its
                    // pages, so the standard controller sends the page to the printer.
                    _doc.PrintController = new StandardPrintController();
                    _doc.Print();
                }
            }
        }

        private void Doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // With no image the page is left blank and printing ends after it.
            if (_img == null)
            {
                e.HasMorePages = false;
                return;
            }

            // Kaliteyi maksimuma çek
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            // Sayfa alanı (marjinler düşülmüş)
            var bounds = e.MarginBounds;

            // Oranları koru: görsel sayfaya sığdır ve ortala
            var srcSize = _img.Size; // piksel
                                     // A4 @100dpi => 827x1169, marjinler sonrası:
                                     // (Marjin düşüldü) => bounds.Width x bounds.Height
            double scaleX = (double)bounds.Width / srcSize.Width;
            double scaleY = (double)bounds.Height / srcSize.Height;
            // The smaller factor makes the whole image fit; images smaller than the bounds are
            // enlarged. Example: a 1600x1200 image in portrait bounds 787x1129 gives 0.4919 and
            // 0.9408, so 0.4919 wins.
            double scale = Math.Min(scaleX, scaleY);

            int drawW = (int)Math.Round(srcSize.Width * scale);
            // Continuing the example: 787 x 590, from 590.25 rounded.
            int drawH = (int)Math.Round(srcSize.Height * scale);

            int x = bounds.X + (bounds.Width - drawW) / 2;
            // Integer division drops an odd half pixel; for the example y is 20 + 539/2 = 289 and
            // x stays 20.
            int y = bounds.Y + (bounds.Height - drawH) / 2;

            var destRect = new Rectangle(x, y, drawW, drawH);

            // Çizdir
            e.Graphics.DrawImage(_img, destRect);

            // The whole image always fits on one page.
            e.HasMorePages = false;
        }

        private void bOnizleme_Click(object sender, EventArgs e)
        {

        }
    }
}
