/*
 * Shows one stored production record read-only and can start a repeat of it. LoadFromRecete reads
 * every Recete row with the given ReceteNo. It fills the header from the "Yeni Ürün" row, or from
 * the first row if none, and binds the "Hammadde" rows to gridListe, whose binding and formatting
 * handlers style the columns and format quantities by unit. bUretimTekrarla opens or reuses
 * fUretim, prefilled either with the stored materials or, for a production request, with an empty
 * editable grid. chArsivGoster writes the archive flag back through _db, the context this form
 * owns until it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace ObtaVel
{
    public class fUretimSonuc : Form
    {
        // Dispose FormClosed'da yapılır
        private BarkodDbEntities2 _db;

        /// <summary>
        /// True only while LoadFromRecete sets chArsivGoster from data, so that programmatic change
        /// does not write back to the database.
        /// </summary>
        bool _skipArsivEvent;

        private IContainer components;
        private SplitContainer splitContainer1;
        internal tNumeric maskTarih;
        internal lStandart lYeniUrun;
        internal tNumeric tKullanici;
        private lStandart lKullaniciBaslik;
        private lStandart lTarihBaslik;
        private lStandart lMaliyetBaslik;
        internal tStandart tToplam;
        private lStandart lMiktarBaslik;
        internal tNumeric tMiktar;
        internal DataGridView gridListe;
        internal lStandart lBarkod;
        private lStandart lHammaddeBaslik;
        internal Button bUretimTekrarla;
        internal lStandart lReceteNo;
        private CheckBox chArsivGoster;
        internal lStandart lStandart3;
        private lStandart lUrunBaslik;
        internal lStandart lTalep;
        internal lStandart lBirim;
        internal lStandart lGrup;
        internal lStandart lDepo;

        public fUretimSonuc()
        {
            InitializeComponent();
            // ----------------------------------------------------------------
            // Görüntüleme formu - kullanıcı yeniden boyutlandıramaz
            // ----------------------------------------------------------------
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox     = false;
            SizeGripStyle   = SizeGripStyle.Hide;
            // Created after InitializeComponent, so every handler wired there can use _db from the
            // first event on.
            _db = AppCtx.NewDb();
            FormClosed += (s, e) => { _db?.Dispose(); };
        }

        void fUretimSonuc_Load(object sender, EventArgs e)
        {
            gridListe.CellFormatting += gridListe_CellFormatting;
        }

        /// <summary>
        /// Reads all rows for receteNo once, then fills the header labels, the quantity and cost
        /// boxes, and the grid from that in-memory list. lReceteNo is not set here, but the button
        /// and checkbox handlers read it and return early when it is empty.
        /// </summary>
        public void LoadFromRecete(string receteNo)
        {
            var receteListesi = _db.Recete.AsNoTracking()
                .Where(r => r.ReceteNo == receteNo)
                .ToList();

            if (!receteListesi.Any())
            {
                MessageBox.Show("Evrak bulunamadı.", "Uyarı",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A request record has no "Yeni Ürün" row, so its first row is used; that row's Miktar
            // (for example "Üretim Talep") goes into lTalep and selects the relabelling below.
            var urun = receteListesi.FirstOrDefault(r => r.Miktar == "Yeni Ürün")
                       ?? receteListesi.First();

            lYeniUrun.Text = urun.UrunAd;
            lBarkod.Text = urun.Barkod;
            tKullanici.Text = urun.Kullanici;
            maskTarih.Text = urun.Tarih;

            lTalep.Text = urun.Miktar;
            lDepo.Text = urun.Depo;
            lBirim.Text = urun.Birim;
            lGrup.Text = urun.Grup;

            // Setting Checked raises CheckedChanged, which would otherwise save to the database
            // and show a message during a plain load.
            _skipArsivEvent = true;                 // <-- event çalışmasın
            chArsivGoster.Checked = urun.Arsiv == "Evet";
            _skipArsivEvent = false;

            bool urunKgMi = !string.IsNullOrEmpty(urun.Birim) &&
                            urun.Birim.Equals("Kg", StringComparison.OrdinalIgnoreCase);

            // Kg keeps three decimals, for example 12.5 becomes "12.500". Other units are
            // truncated by the int cast, not rounded, so 12.7 shows as "12".
            tMiktar.Text = urunKgMi
                ? (urun.Miktari ?? 0).ToString("N3")   // KG → 3 ondalık
                : ((int)(urun.Miktari ?? 0)).ToString();    // Adet → tam sayı
            tToplam.Text = (urun.Maliyet ?? 0).ToString("N2");

            // Miktar is turned into a display string here (Kg to N2, others truncated), and
            // gridListe_CellFormatting later converts it back to a decimal and reformats it. A 2.5
            // Kg row becomes "2.50" here and is shown as "2.500". The anonymous property names
            // become the column names that GridListeStilAyarla and the formatter look up.
            var hammaddeler = receteListesi
                .Where(r => r.Miktar == "Hammadde")
                .Select(r => new
                {
                    Barkod = r.Barkod,
                    UrunAd = r.UrunAd,
                    Depo = r.Depo,
                    Grup = r.Grup,
                    Birim = r.Birim,
                    Miktar = (r.Birim != null && r.Birim.Equals("Kg", StringComparison.OrdinalIgnoreCase))
                                    ? (r.Miktari ?? 0).ToString("N2")
                                    : ((int)(r.Miktari ?? 0)).ToString(),
                    Maliyet = r.Maliyet
                })
                .ToList();

            // Binding the list raises DataBindingComplete, which applies GridListeStilAyarla to
            // the generated columns.
            gridListe.DataSource = hammaddeler;
            // --- Başlık güncelle ---
            if (lTalep.Text == "Üretim Talep")
            {
                lTarihBaslik.Text = "Tarih";
                lMiktarBaslik.Text = "Miktar";
                lKullaniciBaslik.Text = "Talep Sahibi";
                lUrunBaslik.Text = "Üretimi Talep Edilen Ürün";
                lMaliyetBaslik.Visible = false;
                tToplam.Visible = false;
                gridListe.Visible = false;
                lHammaddeBaslik.Visible = false;
                bUretimTekrarla.Text = "Talebi Üret";
                chArsivGoster.Text = "Üretim Tamamlandı";
            }
        }

        /// <summary>
        /// Runs before every row paint and sets grid-wide default styles, giving white rows that
        /// alternate with light gray.
        /// </summary>
        void gridListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            gridListe.RowsDefaultCellStyle.BackColor = Color.White;
            gridListe.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
        }
        /// <summary>
        /// Columns are generated from the bound list, so each optional column is checked with
        /// Contains before it is styled.
        /// </summary>
        private void GridListeStilAyarla()
        {
            var g = gridListe;

            // Birim kolonu
            if (g.Columns.Contains("Birim"))
            {
                var col = g.Columns["Birim"];
                col.HeaderText = "Birim";
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Miktar kolonu
            if (g.Columns.Contains("Miktar"))
            {
                var col = g.Columns["Miktar"];
                col.HeaderText = "Miktar";
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Maliyet kolonu
            if (g.Columns.Contains("Maliyet"))
            {
                var col = g.Columns["Maliyet"];
                col.HeaderText = "Maliyet";
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                col.DefaultCellStyle.Format = "N2";
            }

            if (g.Columns.Contains("UrunAd"))
            {
                g.Columns["UrunAd"].HeaderText = "Ürün / Mamül Adı";
            }

            // These two lookups have no Contains check, so the bound source must have Depo and
            // Grup columns; the hammadde projection in LoadFromRecete supplies both.
            gridListe.Columns["Depo"].Visible = false;
            gridListe.Columns["Grup"].Visible = false;

            gridListe.EnableHeadersVisualStyles = false;
        }

        private void gridListe_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            GridListeStilAyarla();
        }

        /// <summary>
        /// The button caption chooses the action. "Üretimi Tekrarla" rebuilds the stored production
        /// from the database, and any other caption (the request mode's "Talebi Üret") copies only
        /// the header into fUretim.
        /// </summary>
        private void bUretimTekrarla_Click(object sender, EventArgs e)
        {
            if (bUretimTekrarla.Text == "Üretimi Tekrarla")
            {
                string seciliReceteNo = lReceteNo.Text?.Trim();

                if (string.IsNullOrEmpty(seciliReceteNo))
                {
                    MessageBox.Show("Geçerli bir Reçete/Evrak numarası yok.", "Uyarı",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The header and the materials are read again from the database by lReceteNo, not
                // taken from the bound grid.
                var anaYeniUrun = _db.Recete.AsNoTracking()
                    .FirstOrDefault(r => r.ReceteNo == seciliReceteNo && r.Miktar == "Yeni Ürün");

                if (anaYeniUrun == null)
                {
                    MessageBox.Show("Bu üretime ait 'Yeni Ürün' kaydı bulunamadı.", "Bilgi",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var anaHammaddeler = _db.Recete.AsNoTracking()
                    .Where(r => r.ReceteNo == seciliReceteNo && r.Miktar == "Hammadde")
                    .Select(r => new
                    {
                        r.Barkod,
                        r.UrunAd,
                        r.Grup,
                        r.Depo,
                        r.Birim,
                        r.Miktari,
                        r.Maliyet
                    })
                    .ToList();

                // Reuses an fUretim already open under that form name, so its fields are
                // overwritten in place; otherwise a new instance is created.
                fUretim ur = Application.OpenForms["fUretim"] as fUretim ?? new fUretim();

                ur.maskTarih.Text = anaYeniUrun.Tarih;
                ur.tMiktar.Text = anaYeniUrun.Miktari.ToString();
                ur.tToplam.Text = anaYeniUrun.Maliyet.ToString();
                // Kg shows two decimals. Other units round to a whole number with Math.Round's
                // default to-even rule, so 7.5 gives 8 and 6.5 gives 6.
                ur.tMiktar3.Text =
                    (!string.IsNullOrEmpty(anaYeniUrun.Birim) &&
                     anaYeniUrun.Birim.Equals("Kg", StringComparison.OrdinalIgnoreCase))
                    ? (anaYeniUrun.Miktari ?? 0).ToString("N2")
                    : ((int)Math.Round(anaYeniUrun.Miktari ?? 0)).ToString();
                ur.tToplam.Text = (anaYeniUrun.Maliyet ?? 0).ToString("N2");

                ur.lKullanici.Text = anaYeniUrun.Kullanici;
                ur.tTarih.Text = anaYeniUrun.Tarih;

                // KRİTİK - Grid'i tamamen temizle
                ur.gridHammadde.Rows.Clear();

                // DataSource'u kaldır
                if (ur.gridHammadde.DataSource != null)
                {
                    // Rows.Add below needs an unbound grid, so any DataSource is detached before
                    // rows are added by hand.
                    ur.gridHammadde.DataSource = null;
                }

                // Tekrar temizle (DataSource kaldırıldıktan sonra)
                ur.gridHammadde.Rows.Clear();


                // Each stored Maliyet is a line total. The unit price is total divided by
                // quantity, for example 150 / 12 = 12.5. A zero or missing quantity yields 0
                // instead of dividing by zero.
                foreach (var urn in anaHammaddeler)
                {
                    decimal miktar = Convert.ToDecimal(urn.Miktari ?? 0);
                    decimal toplam = Convert.ToDecimal(urn.Maliyet ?? 0);

                    // 🔥 Gerçek maliyeti hesaplıyoruz:
                    decimal maliyetTemiz = miktar > 0 ? toplam / miktar : 0;

                    // Grid’e float direkt yazılmayacak, DECIMAL olmalı
                    decimal miktarEkran = (!string.IsNullOrEmpty(urn.Birim) &&
             urn.Birim.Equals("Kg", StringComparison.OrdinalIgnoreCase))
           ? Math.Round(miktar, 2)
           : Math.Round(miktar, 0);

                    // Rows.Add returns the new row's index, which is used to fill that row's cells
                    // by column name.
                    int satirNo = ur.gridHammadde.Rows.Add();
                    var row = ur.gridHammadde.Rows[satirNo];

                    row.Cells["Barkod2"].Value = urn.Barkod;
                    row.Cells["UrunAdi2"].Value = urn.UrunAd;
                    row.Cells["Birim2"].Value = urn.Birim;
                    row.Cells["Miktar2"].Value = miktarEkran;
                    row.Cells["Alis2"].Value = Math.Round(maliyetTemiz, 2);
                    row.Cells["Toplam2"].Value = Math.Round(toplam, 2);
                    // These columns are written only if fUretim's grid defines them; the tax
                    // columns start at 0.
                    if (ur.gridHammadde.Columns.Contains("Depo2")) row.Cells["Depo2"].Value = urn.Depo;
                    if (ur.gridHammadde.Columns.Contains("KdvOrani2")) row.Cells["KdvOrani2"].Value = 0;
                    if (ur.gridHammadde.Columns.Contains("KdvTutari2")) row.Cells["KdvTutari2"].Value = 0;
                }

                // --- Otomatik ayarlar ---
                ur.grUret.Visible = true;
                // Material and barcode editing is switched off so the repeated production keeps
                // exactly the stored materials.
                ur.bUret.Enabled = true;

                ur.tBarkod2.Enabled = false;
                ur.bUrunEkle.Enabled = false;
                ur.bHizmetEkle.Enabled = false;
                ur.bpAra.Enabled = false;
                ur.bSatirSil.Enabled = false;

                ur.bAynistok.Visible = true;

                ur.tBarkod2.Text = lBarkod.Text;
                ur.tUrunAdi.Text = lYeniUrun.Text;
                ur.tBarkod.Text = lBarkod.Text;

                // 1) Combo değerini normalize et
                string birim = lBirim.Text?.Trim();

                // 2) Liste içinde varsa seçili olarak set et (#YOK yapmaz)
                if (ur.cmbBirim.Items.Contains(birim))
                    ur.cmbBirim.SelectedItem = birim;

                ur.cmbDepo.Text = lDepo.Text;
                ur.cmbUrunGrubu.Text = lGrup.Text;

                ur.StartPosition = FormStartPosition.CenterParent;
                // An already visible fUretim is brought to the front with its fields replaced.
                // Otherwise it is shown modally with this form as owner and disposed after it
                // closes, since closing a modal form does not dispose it.
                if (ur.Visible) ur.BringToFront();
                else { ur.ShowDialog(this); ur.Dispose(); }
            }
            else
            {
                // Request branch: the date and user come from this form's controls, not from the
                // database, and fUretim's grid is left empty.
                fUretim ur = Application.OpenForms["fUretim"] as fUretim ?? new fUretim();

                ur.maskTarih.Text = maskTarih.Text;
                ur.lKullanici.Text = tKullanici.Text;
                ur.tTarih.Text = maskTarih.Text;

                // Grid'i temizle
                ur.gridHammadde.Rows.Clear();

                // DataSource'u kaldır
                if (ur.gridHammadde.DataSource != null)
                {
                    ur.gridHammadde.DataSource = null;
                }

                // Tekrar temizle
                ur.gridHammadde.Rows.Clear();

                ur.grUret.Visible = true;
                ur.bUret.Enabled = true;

                ur.tBarkod2.Enabled = false;
                ur.bUrunEkle.Enabled = false;
                ur.bHizmetEkle.Enabled = false;
                ur.bpAra.Enabled = false;
                ur.bSatirSil.Enabled = false;

                ur.bAynistok.Visible = true;


                // These re-enable the controls switched off just above, so the user can add
                // materials to the requested product.
                ur.bSatirSil.Enabled = true;
                ur.bpAra.Enabled = true;
                ur.bHizmetEkle.Enabled = true;
                ur.bUrunEkle.Enabled = true;
                ur.tBarkod2.Enabled = true;
                ur.tBarkod2.Text = lBarkod.Text;
                ur.tUrunAdi.Text = lYeniUrun.Text;
                ur.tBarkod.Text = lBarkod.Text;
                ur.cmbBirim.Text = lBirim.Text;
                ur.cmbDepo.Text = lDepo.Text;
                ur.cmbUrunGrubu.Text = lGrup.Text;
                ur.bAynistok.Text = "Talep Edilen Ürüne Ekle";
                ur.StartPosition = FormStartPosition.CenterParent;
                if (ur.Visible) ur.BringToFront();
                else { ur.ShowDialog(this); ur.Dispose(); }
            }
        }

        void button1_Click(object sender, EventArgs e)
        {

        }

        void bGuncelle_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the checkbox state in the Arsiv column of the record's first "Yeni Ürün" or
        /// "Üretim Talep" row. Then it asks the owner, if it is an fUretimAna, to refresh its
        /// request button and list.
        /// </summary>
        private void chArsivGoster_CheckedChanged(object sender, EventArgs e)
        {
            if (_skipArsivEvent) return;

            var receteNo = (lReceteNo.Text ?? "").Trim();
            if (string.IsNullOrEmpty(receteNo)) return;

            var row = _db.Recete.FirstOrDefault(a =>
                a.ReceteNo == receteNo &&
                (a.Miktar == "Yeni Ürün" || a.Miktar == "Üretim Talep"));

            if (row == null)
            {
                MessageBox.Show("Bu evraka ait 'Yeni Ürün' veya 'Üretim Talep' kaydı bulunamadı.");
                return;
            }

            // The row is tracked by _db, so this assignment is what SaveChanges writes.
            row.Arsiv = chArsivGoster.Checked ? "Evet" : "Hayır";
            _db.SaveChanges();

            MessageBox.Show("Güncelleme İşlemi Tamamlandı.", "Bilgi",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            fUretimAna frm = this.Owner as fUretimAna;
            if (frm != null)
            {
                frm.TalepButonMetniniGuncelle();
                frm.TalepListeyiGoster();
            }
        }

        /// <summary>
        /// Changes only the Miktar column's display, choosing decimals from the same row's Birim
        /// cell.
        /// </summary>
        void gridListe_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (gridListe.Columns[e.ColumnIndex].Name != "Miktar")
                return;

            var birim = gridListe.Rows[e.RowIndex].Cells["Birim"]?.Value?.ToString();
            // Null values keep their default display. A missing Birim does not match "Kg" and
            // falls to the whole-number format.
            if (e.Value == null) return;

            // The match ignores case, as elsewhere. Kg rows show three decimals and all other
            // units show whole numbers.
            if (string.Equals(birim, "Kg", StringComparison.OrdinalIgnoreCase))
            {
                e.Value = Convert.ToDecimal(e.Value).ToString("N3");
                e.FormattingApplied = true;
            }
            else
            {
                e.Value = Convert.ToDecimal(e.Value).ToString("N0");
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Disposes only the designer components; _db is released by the FormClosed handler added
        /// in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed layout: header labels and buttons in the upper split panel, and the
        /// read-only, full-row-select gridListe filling the lower one. The button, checkbox and
        /// grid event handlers used above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle baslikStili = new DataGridViewCellStyle();
            DataGridViewCellStyle hucreStili = new DataGridViewCellStyle();
            DataGridViewCellStyle satirStili = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.lUrunBaslik = new lStandart();
            this.lBirim = new lStandart();
            this.lGrup = new lStandart();
            this.lDepo = new lStandart();
            this.lTalep = new lStandart();
            this.lStandart3 = new lStandart();
            this.chArsivGoster = new CheckBox();
            this.lReceteNo = new lStandart();
            this.bUretimTekrarla = new Button();
            this.lHammaddeBaslik = new lStandart();
            this.lBarkod = new lStandart();
            this.maskTarih = new tNumeric();
            this.lYeniUrun = new lStandart();
            this.tKullanici = new tNumeric();
            this.lKullaniciBaslik = new lStandart();
            this.lTarihBaslik = new lStandart();
            this.lMaliyetBaslik = new lStandart();
            this.tToplam = new tStandart();
            this.lMiktarBaslik = new lStandart();
            this.tMiktar = new tNumeric();
            this.gridListe = new DataGridView();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.gridListe)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.lUrunBaslik);
            this.splitContainer1.Panel1.Controls.Add(this.lBirim);
            this.splitContainer1.Panel1.Controls.Add(this.lGrup);
            this.splitContainer1.Panel1.Controls.Add(this.lDepo);
            this.splitContainer1.Panel1.Controls.Add(this.lTalep);
            this.splitContainer1.Panel1.Controls.Add(this.lStandart3);
            this.splitContainer1.Panel1.Controls.Add(this.chArsivGoster);
            this.splitContainer1.Panel1.Controls.Add(this.lReceteNo);
            this.splitContainer1.Panel1.Controls.Add(this.bUretimTekrarla);
            this.splitContainer1.Panel1.Controls.Add(this.lHammaddeBaslik);
            this.splitContainer1.Panel1.Controls.Add(this.lBarkod);
            this.splitContainer1.Panel1.Controls.Add(this.maskTarih);
            this.splitContainer1.Panel1.Controls.Add(this.lYeniUrun);
            this.splitContainer1.Panel1.Controls.Add(this.tKullanici);
            this.splitContainer1.Panel1.Controls.Add(this.lKullaniciBaslik);
            this.splitContainer1.Panel1.Controls.Add(this.lTarihBaslik);
            this.splitContainer1.Panel1.Controls.Add(this.lMaliyetBaslik);
            this.splitContainer1.Panel1.Controls.Add(this.tToplam);
            this.splitContainer1.Panel1.Controls.Add(this.lMiktarBaslik);
            this.splitContainer1.Panel1.Controls.Add(this.tMiktar);
            this.splitContainer1.Panel2.Controls.Add(this.gridListe);
            this.splitContainer1.Size = new Size(784, 561);
            this.splitContainer1.SplitterDistance = 232;
            this.splitContainer1.TabIndex = 0;
            // 
            // lUrunBaslik
            // 
            this.lUrunBaslik.Anchor = AnchorStyles.Right;
            this.lUrunBaslik.BackColor = Color.DarkOrange;
            this.lUrunBaslik.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.lUrunBaslik.ForeColor = Color.White;
            this.lUrunBaslik.Location = new Point(3, 9);
            this.lUrunBaslik.Name = "lUrunBaslik";
            this.lUrunBaslik.Size = new Size(320, 26);
            this.lUrunBaslik.TabIndex = 199;
            this.lUrunBaslik.Text = "Üretimi Tamamlanan Ürün";
            this.lUrunBaslik.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lBirim
            // 
            this.lBirim.Anchor = AnchorStyles.Right;
            this.lBirim.BackColor = Color.Transparent;
            this.lBirim.Font = new Font("Microsoft Sans Serif", 12F);
            this.lBirim.ForeColor = Color.DimGray;
            this.lBirim.Location = new Point(676, 2);
            this.lBirim.Name = "lBirim";
            this.lBirim.Size = new Size(45, 28);
            this.lBirim.TabIndex = 203;
            this.lBirim.Text = "lStandart";
            this.lBirim.TextAlign = ContentAlignment.MiddleCenter;
            this.lBirim.Visible = false;
            // 
            // lGrup
            // 
            this.lGrup.Anchor = AnchorStyles.Right;
            this.lGrup.BackColor = Color.Transparent;
            this.lGrup.Font = new Font("Microsoft Sans Serif", 12F);
            this.lGrup.ForeColor = Color.DimGray;
            this.lGrup.Location = new Point(665, 2);
            this.lGrup.Name = "lGrup";
            this.lGrup.Size = new Size(45, 28);
            this.lGrup.TabIndex = 202;
            this.lGrup.Text = "lStandart";
            this.lGrup.TextAlign = ContentAlignment.MiddleCenter;
            this.lGrup.Visible = false;
            // 
            // lDepo
            // 
            this.lDepo.Anchor = AnchorStyles.Right;
            this.lDepo.BackColor = Color.Transparent;
            this.lDepo.Font = new Font("Microsoft Sans Serif", 12F);
            this.lDepo.ForeColor = Color.DimGray;
            this.lDepo.Location = new Point(665, 2);
            this.lDepo.Name = "lDepo";
            this.lDepo.Size = new Size(45, 28);
            this.lDepo.TabIndex = 201;
            this.lDepo.Text = "lStandart";
            this.lDepo.TextAlign = ContentAlignment.MiddleCenter;
            this.lDepo.Visible = false;
            // 
            // lTalep
            // 
            this.lTalep.Anchor = AnchorStyles.Right;
            this.lTalep.BackColor = Color.Transparent;
            this.lTalep.Font = new Font("Microsoft Sans Serif", 12F);
            this.lTalep.ForeColor = Color.DimGray;
            this.lTalep.Location = new Point(546, -3);
            this.lTalep.Name = "lTalep";
            this.lTalep.Size = new Size(207, 29);
            this.lTalep.TabIndex = 200;
            this.lTalep.Text = "Üretim Talep";
            this.lTalep.TextAlign = ContentAlignment.MiddleCenter;
            this.lTalep.Visible = false;
            // 
            // lStandart3
            // 
            this.lStandart3.Anchor = AnchorStyles.Right;
            this.lStandart3.BackColor = Color.Transparent;
            this.lStandart3.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart3.ForeColor = Color.Gray;
            this.lStandart3.Location = new Point(3, 40);
            this.lStandart3.Name = "lStandart3";
            this.lStandart3.Size = new Size(119, 25);
            this.lStandart3.TabIndex = 198;
            this.lStandart3.Text = "Ürün Adı";
            this.lStandart3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chArsivGoster
            // 
            this.chArsivGoster.BackColor = Color.Gray;
            this.chArsivGoster.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.chArsivGoster.ForeColor = Color.White;
            this.chArsivGoster.Location = new Point(432, 120);
            this.chArsivGoster.Name = "chArsivGoster";
            this.chArsivGoster.RightToLeft = RightToLeft.Yes;
            this.chArsivGoster.Size = new Size(167, 24);
            this.chArsivGoster.TabIndex = 197;
            this.chArsivGoster.Text = "Arşiv";
            this.chArsivGoster.UseVisualStyleBackColor = false;
            this.chArsivGoster.CheckedChanged += new EventHandler(this.chArsivGoster_CheckedChanged);
            // 
            // lReceteNo
            // 
            this.lReceteNo.Anchor = AnchorStyles.Right;
            this.lReceteNo.BackColor = Color.Transparent;
            this.lReceteNo.Font = new Font("Microsoft Sans Serif", 12F);
            this.lReceteNo.ForeColor = Color.DimGray;
            this.lReceteNo.Location = new Point(408, 9);
            this.lReceteNo.Name = "lReceteNo";
            this.lReceteNo.Size = new Size(204, 28);
            this.lReceteNo.TabIndex = 196;
            this.lReceteNo.Text = "lStandart";
            this.lReceteNo.TextAlign = ContentAlignment.MiddleCenter;
            this.lReceteNo.Visible = false;
            // 
            // bUretimTekrarla
            // 
            this.bUretimTekrarla.Anchor = AnchorStyles.Right;
            this.bUretimTekrarla.BackColor = Color.LightSeaGreen;
            this.bUretimTekrarla.FlatAppearance.BorderColor = Color.DimGray;
            this.bUretimTekrarla.FlatAppearance.BorderSize = 0;
            this.bUretimTekrarla.FlatStyle = FlatStyle.Flat;
            this.bUretimTekrarla.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.bUretimTekrarla.ForeColor = Color.White;
            this.bUretimTekrarla.Location = new Point(432, 52);
            this.bUretimTekrarla.Margin = new Padding(1);
            this.bUretimTekrarla.Name = "bUretimTekrarla";
            this.bUretimTekrarla.Size = new Size(167, 64);
            this.bUretimTekrarla.TabIndex = 195;
            this.bUretimTekrarla.Text = "Üretimi Tekrarla";
            this.bUretimTekrarla.UseVisualStyleBackColor = false;
            this.bUretimTekrarla.Click += new EventHandler(this.bUretimTekrarla_Click);
            // 
            // lHammaddeBaslik
            // 
            this.lHammaddeBaslik.Anchor = AnchorStyles.Right;
            this.lHammaddeBaslik.BackColor = Color.DodgerBlue;
            this.lHammaddeBaslik.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.lHammaddeBaslik.ForeColor = Color.White;
            this.lHammaddeBaslik.Location = new Point(3, 207);
            this.lHammaddeBaslik.Name = "lHammaddeBaslik";
            this.lHammaddeBaslik.Size = new Size(778, 26);
            this.lHammaddeBaslik.TabIndex = 194;
            this.lHammaddeBaslik.Text = "Üretimde Kullanılan Mamül ve Ürünler";
            this.lHammaddeBaslik.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lBarkod
            // 
            this.lBarkod.Anchor = AnchorStyles.Right;
            this.lBarkod.BackColor = Color.Gainsboro;
            this.lBarkod.Font = new Font("Microsoft Sans Serif", 12F);
            this.lBarkod.ForeColor = Color.Black;
            this.lBarkod.Location = new Point(699, 0);
            this.lBarkod.Name = "lBarkod";
            this.lBarkod.Size = new Size(43, 26);
            this.lBarkod.TabIndex = 193;
            this.lBarkod.Text = "Barkod";
            this.lBarkod.TextAlign = ContentAlignment.MiddleLeft;
            this.lBarkod.Visible = false;
            // 
            // maskTarih
            // 
            this.maskTarih.Anchor = AnchorStyles.Right;
            this.maskTarih.BackColor = Color.GhostWhite;
            this.maskTarih.BorderStyle = BorderStyle.FixedSingle;
            this.maskTarih.Enabled = false;
            this.maskTarih.Font = new Font("Microsoft Sans Serif", 12F);
            this.maskTarih.ForeColor = Color.FromArgb(64, 64, 64);
            this.maskTarih.Location = new Point(125, 100);
            this.maskTarih.Multiline = true;
            this.maskTarih.Name = "maskTarih";
            this.maskTarih.Size = new Size(198, 28);
            this.maskTarih.TabIndex = 192;
            this.maskTarih.Text = "0";
            this.maskTarih.TextAlign = HorizontalAlignment.Right;
            // 
            // lYeniUrun
            // 
            this.lYeniUrun.Anchor = AnchorStyles.Right;
            this.lYeniUrun.BackColor = Color.GhostWhite;
            this.lYeniUrun.BorderStyle = BorderStyle.FixedSingle;
            this.lYeniUrun.Font = new Font("Microsoft Sans Serif", 12F);
            this.lYeniUrun.ForeColor = Color.FromArgb(64, 64, 64);
            this.lYeniUrun.Location = new Point(125, 40);
            this.lYeniUrun.Name = "lYeniUrun";
            this.lYeniUrun.Size = new Size(198, 26);
            this.lYeniUrun.TabIndex = 191;
            this.lYeniUrun.Text = "Ürün";
            this.lYeniUrun.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tKullanici
            // 
            this.tKullanici.Anchor = AnchorStyles.Right;
            this.tKullanici.BackColor = Color.GhostWhite;
            this.tKullanici.BorderStyle = BorderStyle.FixedSingle;
            this.tKullanici.Enabled = false;
            this.tKullanici.Font = new Font("Microsoft Sans Serif", 12F);
            this.tKullanici.ForeColor = Color.FromArgb(64, 64, 64);
            this.tKullanici.Location = new Point(125, 69);
            this.tKullanici.Multiline = true;
            this.tKullanici.Name = "tKullanici";
            this.tKullanici.Size = new Size(198, 28);
            this.tKullanici.TabIndex = 190;
            this.tKullanici.TextAlign = HorizontalAlignment.Right;
            // 
            // lKullaniciBaslik
            // 
            this.lKullaniciBaslik.Anchor = AnchorStyles.Right;
            this.lKullaniciBaslik.BackColor = Color.Transparent;
            this.lKullaniciBaslik.Font = new Font("Microsoft Sans Serif", 12F);
            this.lKullaniciBaslik.ForeColor = Color.Gray;
            this.lKullaniciBaslik.Location = new Point(7, 69);
            this.lKullaniciBaslik.Name = "lKullaniciBaslik";
            this.lKullaniciBaslik.Size = new Size(115, 28);
            this.lKullaniciBaslik.TabIndex = 189;
            this.lKullaniciBaslik.Text = "Üretimi Yapan";
            this.lKullaniciBaslik.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lTarihBaslik
            // 
            this.lTarihBaslik.Anchor = AnchorStyles.Right;
            this.lTarihBaslik.BackColor = Color.Transparent;
            this.lTarihBaslik.Font = new Font("Microsoft Sans Serif", 12F);
            this.lTarihBaslik.ForeColor = Color.Gray;
            this.lTarihBaslik.Location = new Point(7, 100);
            this.lTarihBaslik.Name = "lTarihBaslik";
            this.lTarihBaslik.Size = new Size(115, 28);
            this.lTarihBaslik.TabIndex = 186;
            this.lTarihBaslik.Text = "Üretim Tarihi";
            this.lTarihBaslik.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lMaliyetBaslik
            // 
            this.lMaliyetBaslik.Anchor = AnchorStyles.Right;
            this.lMaliyetBaslik.BackColor = Color.Transparent;
            this.lMaliyetBaslik.Font = new Font("Microsoft Sans Serif", 12F);
            this.lMaliyetBaslik.ForeColor = Color.Gray;
            this.lMaliyetBaslik.Location = new Point(7, 162);
            this.lMaliyetBaslik.Name = "lMaliyetBaslik";
            this.lMaliyetBaslik.Size = new Size(115, 26);
            this.lMaliyetBaslik.TabIndex = 180;
            this.lMaliyetBaslik.Text = "Üretim Maliyeti";
            this.lMaliyetBaslik.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tToplam
            // 
            this.tToplam.Anchor = AnchorStyles.Right;
            this.tToplam.BackColor = Color.GhostWhite;
            this.tToplam.BorderStyle = BorderStyle.FixedSingle;
            this.tToplam.Enabled = false;
            this.tToplam.Font = new Font("Microsoft Sans Serif", 12F);
            this.tToplam.ForeColor = Color.FromArgb(64, 64, 64);
            this.tToplam.Location = new Point(125, 162);
            this.tToplam.Multiline = true;
            this.tToplam.Name = "tToplam";
            this.tToplam.Size = new Size(198, 26);
            this.tToplam.TabIndex = 181;
            this.tToplam.Text = "0";
            this.tToplam.TextAlign = HorizontalAlignment.Right;
            // 
            // lMiktarBaslik
            // 
            this.lMiktarBaslik.Anchor = AnchorStyles.Right;
            this.lMiktarBaslik.BackColor = Color.Transparent;
            this.lMiktarBaslik.Font = new Font("Microsoft Sans Serif", 12F);
            this.lMiktarBaslik.ForeColor = Color.Gray;
            this.lMiktarBaslik.Location = new Point(7, 131);
            this.lMiktarBaslik.Name = "lMiktarBaslik";
            this.lMiktarBaslik.Size = new Size(115, 28);
            this.lMiktarBaslik.TabIndex = 182;
            this.lMiktarBaslik.Text = "Üretim Miktarı";
            this.lMiktarBaslik.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tMiktar
            // 
            this.tMiktar.Anchor = AnchorStyles.Right;
            this.tMiktar.BackColor = Color.GhostWhite;
            this.tMiktar.BorderStyle = BorderStyle.FixedSingle;
            this.tMiktar.Enabled = false;
            this.tMiktar.Font = new Font("Microsoft Sans Serif", 12F);
            this.tMiktar.ForeColor = Color.FromArgb(64, 64, 64);
            this.tMiktar.Location = new Point(125, 131);
            this.tMiktar.Multiline = true;
            this.tMiktar.Name = "tMiktar";
            this.tMiktar.Size = new Size(198, 28);
            this.tMiktar.TabIndex = 183;
            this.tMiktar.Text = "0";
            this.tMiktar.TextAlign = HorizontalAlignment.Right;
            // 
            // gridListe
            // 
            this.gridListe.AllowUserToAddRows = false;
            this.gridListe.AllowUserToDeleteRows = false;
            this.gridListe.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridListe.BackgroundColor = SystemColors.Control;
            this.gridListe.BorderStyle = BorderStyle.None;
            this.gridListe.CellBorderStyle = DataGridViewCellBorderStyle.None;
            baslikStili.Alignment = DataGridViewContentAlignment.MiddleCenter;
            baslikStili.BackColor = Color.FromArgb(0, 174, 219);
            baslikStili.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            baslikStili.ForeColor = Color.White;
            baslikStili.Padding = new Padding(3);
            baslikStili.SelectionBackColor = SystemColors.Highlight;
            baslikStili.SelectionForeColor = SystemColors.HighlightText;
            baslikStili.WrapMode = DataGridViewTriState.True;
            this.gridListe.ColumnHeadersDefaultCellStyle = baslikStili;
            this.gridListe.ColumnHeadersHeight = 29;
            hucreStili.Alignment = DataGridViewContentAlignment.MiddleLeft;
            hucreStili.BackColor = SystemColors.Window;
            hucreStili.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            hucreStili.ForeColor = SystemColors.ControlText;
            hucreStili.Padding = new Padding(3);
            hucreStili.SelectionBackColor = Color.Silver;
            hucreStili.SelectionForeColor = Color.Black;
            hucreStili.WrapMode = DataGridViewTriState.False;
            this.gridListe.DefaultCellStyle = hucreStili;
            this.gridListe.Dock = DockStyle.Fill;
            this.gridListe.EnableHeadersVisualStyles = false;
            this.gridListe.Location = new Point(0, 0);
            this.gridListe.Name = "gridListe";
            this.gridListe.ReadOnly = true;
            this.gridListe.RowHeadersVisible = false;
            this.gridListe.RowHeadersWidth = 51;
            satirStili.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            satirStili.Padding = new Padding(3);
            this.gridListe.RowsDefaultCellStyle = satirStili;
            this.gridListe.RowTemplate.Height = 32;
            this.gridListe.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridListe.Size = new Size(784, 325);
            this.gridListe.TabIndex = 13;
            this.gridListe.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridListe_CellFormatting);
            this.gridListe.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.gridListe_DataBindingComplete);
            this.gridListe.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.gridListe_RowPrePaint);
            // 
            // fUretimSonuc
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.splitContainer1);
            this.Name = "fUretimSonuc";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Üretüm";
            this.Load += new EventHandler(this.fUretimSonuc_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridListe)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
