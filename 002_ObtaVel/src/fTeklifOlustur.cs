/*
 * Builds a quote or an order on a Windows form. Products looked up by barcode or scale barcode
 * land in the editable gridsatislistesi, and an empty barcode opens a picker dialog instead. The
 * Ekle button column copies the chosen rows into gridsatislistesi1, which is the grid that totals,
 * discounts and saving read. The full-size groupBox1 covers the form at start; choosing Teklif or
 * Sipariş hides it, and from then on chSiparis.Checked decides which columns show and which
 * document type is saved. Totals are kept twice: as plain ToString text in hidden boxes that later
 * code parses, and as formatted copies in the visible *1 boxes. One DbContext, _db, is opened in
 * the constructor, shared by every handler and disposed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Several controls are public or internal so that code elsewhere in the assembly can reach
    /// them. Load expects lkullanici.Text to hold a user name when it runs, and the tbarkod and
    /// tmiktar pair carries barcode and quantity into the lookup handlers.
    /// </summary>
    public class fTeklifOlustur : Form
    {
        // Form için tek DbContext
        private BarkodDbEntities2 _db;
        private IContainer components;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private Button bDigerUrun;
        public TextBox tbarkod;
        internal TextBox tCari;
        private Label label2;
        public Button bpAra;
        private TableLayoutPanel tableLayoutPanel9;
        /// <summary>
        /// tIskonto1 and the tAraToplam1, tKdvToplam1 and tGenelToplam1 boxes below are the
        /// visible, disabled, formatted totals. Code writes them but never parses them back; only
        /// tIskonto1's text is saved, as the quote's Bilgi.
        /// </summary>
        public TextBox tIskonto1;
        private Button button15;
        private Button button6;
        public TextBox tAraToplam1;
        private Button button4;
        private Button button3;
        public TextBox tGenelToplam1;
        public TextBox tKdvToplam1;
        /// <summary>
        /// Picking grid. Rows get here from scanning, from UrunGetirListeye or from the two
        /// fixed-item buttons, and are edited in place before the Ekle column moves them on.
        /// Nothing in this grid is saved.
        /// </summary>
        private DataGridView gridsatislistesi;
        /// <summary>
        /// Document lines. This is the grid that totals, discounts and SatisYap read, and its rows
        /// come only from positional copies of gridsatislistesi rows.
        /// </summary>
        private DataGridView gridsatislistesi1;
        /// <summary>
        /// Column order matters here. Rows are copied in by index, so Barkod2 through Toplam2
        /// receive Barkod through Toplam of gridsatislistesi in turn, and Alis2 takes the value of
        /// AlisFiyati.
        /// </summary>
        private DataGridViewTextBoxColumn Barkod2;
        private DataGridViewTextBoxColumn UrunGrup2;
        private DataGridViewTextBoxColumn UrunAdi2;
        private DataGridViewTextBoxColumn Birim2;
        private DataGridViewTextBoxColumn Fiyat2;
        private DataGridViewTextBoxColumn Miktar2;
        private DataGridViewTextBoxColumn Alis2;
        private DataGridViewTextBoxColumn KdvOrani2;
        private DataGridViewTextBoxColumn KdvTutari2;
        private DataGridViewTextBoxColumn KdvToplam2;
        private DataGridViewTextBoxColumn Toplam2;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private Button bbSatisf;
        internal TextBox tEvrakNo;
        private Label label4;
        private Label label5;
        private MaskedTextBox maskTarih;
        internal TextBox tTelefon;
        private Label label6;
        internal TextBox tEposta;
        private Label label7;
        private Button bUrunEkle;
        public Button button2;
        private Button button13;
        public Button button12;
        private Button button14;
        /// <summary>
        /// Discount panel, hidden at start. button18 and button17 toggle it, and
        /// bIskontoUygula_Click and the X label close it.
        /// </summary>
        private GroupBox grIskonto;
        private RadioButton rdtutar;
        private Label label1;
        private RadioButton rdyuzde;
        private TextBox tToplamIndirim;
        private Button bIskontoUygula;
        private TextBox tyuzde;
        private Button button8;
        private Label label8;
        /// <summary>
        /// Holds the user name. Load looks it up in Kullanici to fill lDepo, every Satis row saved
        /// by SatisYap stores it, and the dialogs opened here receive it.
        /// </summary>
        public Label lkullanici;
        private Button button18;
        public Button button17;
        private CheckBox chEvrakNo;
        private lStandart lStandart5;
        private lStandart lStandart1;
        /// <summary>
        /// Hidden totals kept as plain ToString text: tgeneltoplam, tKdvToplam and tAraToplam, with
        /// tIskonto below. Discount math parses them, SatisYap saves three of them in the quote
        /// header, and the text "0" in tgeneltoplam is the emptiness test in bbSatisf_Click,
        /// bIade_Click and button18_Click.
        /// </summary>
        public TextBox tgeneltoplam;
        public TextBox tKdvToplam;
        private Button bIskonto;
        public TextBox tAraToplam;
        public Label lNakit;
        internal Label lveresiye;
        /// <summary>
        /// Mode chooser, sized to cover the whole panel and visible at start. The handlers of both
        /// of its buttons, chTeklif and chSiparis, hide it.
        /// </summary>
        private GroupBox groupBox1;
        private CheckBox chTeklif;
        private Label label9;
        /// <summary>
        /// Checked means order mode. SatisYap then saves the Teklifler type as an order with zero
        /// totals and stores this flag in each Satis.Iade.
        /// </summary>
        private CheckBox chSiparis;
        public TextBox tIskonto;
        private Button button49;
        public Label lKart;
        public Label lBnk;
        /// <summary>
        /// A hidden Button whose Text carries the quantity for the next product looked up. A
        /// barcode of two characters or fewer is stored here instead of being searched, and several
        /// handlers reset it to "1".
        /// </summary>
        public Button tmiktar;
        public Label lBnkKod;
        internal Button fttur;
        /// <summary>
        /// Its Text is set to "5" and passed on to the picker dialog in bpAra_Click.
        /// </summary>
        public Button brenklia;
        private Button button1;
        private Button button5;
        private Button bTemizle;
        internal TextBox tCariKod;
        public TextBox tFTIskonto;
        private Label label3;
        private SplitContainer splitContainer1;
        private Button button7;
        /// <summary>
        /// The thirteen columns of gridsatislistesi, indices 0 to 12 in designer order.
        /// CellContentClick treats index 11 (Sil) as delete and index 12 (Uygula) as copy. The
        /// Urunadi field's column is named "UrunAdi", which is the name every string lookup uses.
        /// </summary>
        private DataGridViewTextBoxColumn Barkod;
        private DataGridViewTextBoxColumn UrunGrup;
        private DataGridViewTextBoxColumn Urunadi;
        private DataGridViewTextBoxColumn Birim;
        private DataGridViewTextBoxColumn Fiyat;
        private DataGridViewTextBoxColumn Miktar;
        private DataGridViewTextBoxColumn AlisFiyati;
        private DataGridViewTextBoxColumn KdvOrani;
        private DataGridViewTextBoxColumn KdvTutari;
        private DataGridViewTextBoxColumn KdvToplam;
        private DataGridViewTextBoxColumn Toplam;
        private DataGridViewImageColumn Sil;
        private DataGridViewButtonColumn Uygula;
        public Label lDepo;
        private PictureBox picLogo;
        /// <summary>
        /// Hidden label that holds the image path read from the first Sabit row in Load.
        /// </summary>
        public Label tResimYol;

        // Sadece bu sütunlarda F2 (edit) ile düzenleme yaparken sayısal doğrulama + format uygulayalım
        private readonly HashSet<string> _numericCols = new HashSet<string> { "Miktar", "AlisFiyati", "KdvOrani" };
        private Label label10;
        internal TextBox tTeklifTur;
        
        
        
        /// <summary>
        /// Opens _db once for the form's lifetime. The FormClosed handler disposes it, which is
        /// separate from Dispose(bool), since that method handles only components.
        /// </summary>
        public fTeklifOlustur()
        {
            InitializeComponent();
            // Fixed-size window with no maximise box and no size grip, so the designer's absolute
            // control positions stay as laid out.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;

            // DB bir kez aç
            _db = AppCtx.NewDb();

            // Dispose et
            FormClosed += (s, e) => { _db?.Dispose(); };
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs once before the form shows. It fills the depot label and logo, wires the date
        /// check, puts today's date in the mask, and sets which grid cells are editable.
        /// </summary>
        private void fTeklifOlustur_Load(object sender, EventArgs e)
        {
            // When no Kullanici row has this name, lDepo keeps its designer text.
            if (_db.Kullanici.Any(a => a.KullaniciAd == lkullanici.Text))
            {
                var Kullanici = _db.Kullanici.Where(a => a.KullaniciAd == lkullanici.Text).SingleOrDefault();
                lDepo.Text = Kullanici.DepoAd;
            }

            // FirstOrDefault gives null when Sabit is empty, and the next line reads it, so Load
            // needs at least one Sabit row.
            var Sabitlers = _db.Sabit.FirstOrDefault();
            tResimYol.Text = Sabitlers.ResimYol;
            // The stored path goes through DosyaDepolama.DosyaYolunuCoz before the PictureBox
            // loads it by location.
            picLogo.ImageLocation = DosyaDepolama.DosyaYolunuCoz(tResimYol.Text);


            maskTarih.TypeValidationCompleted += maskedTarih_TypeValidationCompleted;
            // Today's date in dd.MM.yyyy fills the 00/00/0000 mask digit for digit. SatisYap later
            // saves this Text as TeklifTarih exactly as it stands.
            maskTarih.Text = DateTime.Now.ToString("dd.MM.yyyy");

            // Lines already moved to the document grid cannot be edited, so changes must be made
            // in gridsatislistesi before copying.
            foreach (DataGridViewColumn c in gridsatislistesi1.Columns)
                c.ReadOnly = true;

            // gridsatislistesi üzerinde sadece belirli sütunları editable yapmak istiyorsanız burada ayarlayın.
            foreach (DataGridViewColumn c in gridsatislistesi.Columns)
                c.ReadOnly = false;

            // Birim is the one read-only column; gridsatislistesi_CellFormatting reads it to
            // choose three decimals for Kg or none for other units.
            gridsatislistesi.Columns["Birim"].ReadOnly = true;



            gridsatislistesi.CellFormatting += gridsatislistesi_CellFormatting;
            gridsatislistesi1.CellFormatting += gridsatislistesi1_CellFormatting;
            
            

            }

        /// <summary>
        /// Enter in tbarkod resolves the text in this order. Two characters or fewer become the
        /// quantity; an exact Urun.Barkod match is added with that quantity; a barcode of 12 or
        /// more characters with a known Terazi prefix is split into product code and weight;
        /// anything else beeps and opens fUrunGiris with the barcode filled in.
        /// </summary>
        private void tbarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // Enter tuşunun alışverişini önlüyoruz
                e.SuppressKeyPress = true; // Enter tuşunun yarattığı beep sesini durduruyoruz!

                string barkod = tbarkod.Text.Trim();
                // Example: typing 3 and pressing Enter sets tmiktar to "3", so the next product
                // found is added with quantity 3.
                if (barkod.Length <= 2)
                {
                    tmiktar.Text = barkod;
                    tbarkod.Clear();
                    tbarkod.Focus();
                    return;
                }

                bool urunEklendi = false;

                // 1. Normal Ürün Kontrolü
                if (_db.Urun.Any(a => a.Barkod == barkod))
                {
                    var urun = _db.Urun.FirstOrDefault(a => a.Barkod == barkod);
                    UrunGetirListeye(urun, barkod, Convert.ToDouble(tmiktar.Text));
                    urunEklendi = true;
                }
                // 2. Terazi Barkodu Kontrolü
                else if (barkod.Length >= 12)
                {
                    // Scale layout: 2 digits of prefix, a 5-character product code, then 5 digits
                    // read as thousandths. Example: "2712345012505" gives prefix 27, code "12345"
                    // and 1250 / 1000 = 1.25. The first two characters must be digits for ToInt32.
                    int onek = Convert.ToInt32(barkod.Substring(0, 2));
                    if (_db.Terazi.Any(a => a.TeraziOnEk == onek))
                    {
                        // The product is found by the 5-character code, and that code, not the
                        // full barcode, is the row's Barkod, so repeated weighings of one product
                        // add up in one row.
                        string teraziurunno = barkod.Substring(2, 5);
                        if (_db.Urun.Any(a => a.Barkod == teraziurunno))
                        {
                            var teraziUrun = _db.Urun.FirstOrDefault(a => a.Barkod == teraziurunno);
                            double teraziMiktar = Convert.ToDouble(barkod.Substring(7, 5)) / 1000.0;
                            UrunGetirListeye(teraziUrun, teraziurunno, teraziMiktar);
                            urunEklendi = true;
                        }
                        else
                        {
                            // A known prefix with an unknown product code only beeps and shows a
                            // message; nothing is added.
                            Console.Beep(900, 2000);
                            MessageBox.Show("Kg Ürün Ekleme Sayfası");
                        }
                    }
                    else
                    {
                        // An unknown prefix is handled like any unknown barcode.
                        Console.Beep(900, 2000);
                        fUrunGiris urunGiris = new fUrunGiris();
                        urunGiris.lUrunYok.Text = tbarkod.Text;
                        urunGiris.lKullanici.Text = lkullanici.Text;
                        urunGiris.tBarkod.Text = barkod;
                        urunGiris.ShowDialog();
                    }
                }
                else
                {
                    Console.Beep(900, 2000);
                    fUrunGiris urunGiris = new fUrunGiris();
                    urunGiris.lUrunYok.Text = tbarkod.Text;
                    urunGiris.lKullanici.Text = lkullanici.Text;
                    urunGiris.tBarkod.Text = barkod;
                    urunGiris.ShowDialog();
                }


                // İşlem sonrası odağı listeye taşı ve son satırı seçili yap
                if (urunEklendi && gridsatislistesi.Rows.Count > 0)
                {
                    int lastIndex = gridsatislistesi.Rows.Count - 1;
                    gridsatislistesi.ClearSelection();
                    gridsatislistesi.CurrentCell = gridsatislistesi.Rows[lastIndex].Cells["UrunAdi"];
                    gridsatislistesi.Rows[lastIndex].Selected = true;
                    this.ActiveControl = gridsatislistesi;
                    gridsatislistesi.Focus();
                }
            }
        }


        /// <summary>
        /// Adds a product line to gridsatislistesi. If a row with the same Barkod text exists, it
        /// adds miktar to that row's quantity and recomputes Toplam as Miktar × Fiyat rounded to 2
        /// places. Example: a row with Miktar 2 and Fiyat 10 plus a scan of 3 becomes Miktar 5 and
        /// Toplam 50.
        /// </summary>
        private void UrunGetirListeye(Urun urun, string barkod, double miktar)
        {

            var SatirSayisi = gridsatislistesi.Rows.Count;
            bool ayniUrunVar = false;
            if (SatirSayisi > 0)
            {
                for (int i = 0; i < SatirSayisi; i++)
                {
                    // Every matching row is updated, because the loop does not stop at the first
                    // match. Each row added by this class sets Barkod, which the ToString call
                    // here needs.
                    if (gridsatislistesi.Rows[i].Cells["Barkod"].Value.ToString() == barkod)
                    {
                        gridsatislistesi.Rows[i].Cells["Miktar"].Value = miktar + Convert.ToDouble(gridsatislistesi.Rows[i].Cells["Miktar"].Value);
                        gridsatislistesi.Rows[i].Cells["Toplam"].Value = Math.Round(Convert.ToDouble(gridsatislistesi.Rows[i].Cells["Miktar"].Value) * Convert.ToDouble(gridsatislistesi.Rows[i].Cells["Fiyat"].Value), 2);
                        // As in a new row, this cell holds the per-unit VAT amount; SatisYap
                        // multiplies it by the quantity.
                        gridsatislistesi.Rows[i].Cells["KdvTutari"].Value = (double)urun.KdvTutari;

                        ayniUrunVar = true;
                    }
                }
            }
            if (!ayniUrunVar)
            {
                // AllowUserToAddRows is false, so the new row's index equals the old count,
                // SatirSayisi.
                gridsatislistesi.Rows.Add();
                gridsatislistesi.Rows[SatirSayisi].Cells["Barkod"].Value = barkod;
                gridsatislistesi.Rows[SatirSayisi].Cells["UrunAdi"].Value = urun.UrunAd;
                gridsatislistesi.Rows[SatirSayisi].Cells["UrunGrup"].Value = urun.UrunGrup;
                gridsatislistesi.Rows[SatirSayisi].Cells["Birim"].Value = urun.Birim;
                gridsatislistesi.Rows[SatirSayisi].Cells["Fiyat"].Value = urun.SatisFiyat;
                gridsatislistesi.Rows[SatirSayisi].Cells["Miktar"].Value = miktar;
                // SatisFiyat.Value requires the product's sale price to be set.
                gridsatislistesi.Rows[SatirSayisi].Cells["Toplam"].Value = Math.Round(miktar * urun.SatisFiyat.Value, 2);
                // The purchase price goes into AlisFiyati, the editable column headed "Fiyat".
                // That column is the one copied into Alis2, which the document totals multiply by.
                gridsatislistesi.Rows[SatirSayisi].Cells["AlisFiyati"].Value = urun.AlisFiyat;
                gridsatislistesi.Rows[SatirSayisi].Cells["KdvTutari"].Value = urun.KdvTutari;
                gridsatislistesi.Rows[SatirSayisi].Cells["KdvOrani"].Value = urun.KdvOrani;
            }
        }

        /// <summary>
        /// Resets the quantity, the barcode and the hidden grand total, and empties the document
        /// grid. The other totals and the picking grid are left as they are.
        /// </summary>
        private void Temizle()
        {
            tmiktar.Text = "1";
            tbarkod.Clear();
            tgeneltoplam.Text = 0.ToString();
            gridsatislistesi1.Rows.Clear();
            tbarkod.Clear();
            tbarkod.Focus();
        }
        
        /// <summary>
        /// Saves gridsatislistesi1 under the number read from the first Islem row. Each line
        /// becomes a Satis row, then, for "Alış", one Teklifler header is added, and finally
        /// Islem.IslemNo is raised by one. An empty grid writes nothing and leaves the counter
        /// unchanged.
        /// </summary>
        public void SatisYap(string odemesekli)
        {
            var SatirSayisi1 = gridsatislistesi1.Rows.Count;
            bool siparis = chSiparis.Checked;

            if (SatirSayisi1 > 0)
            {
                // First() needs at least one Islem row. Its IslemNo is the number shared by every
                // Satis row and the header saved in this call.
                var deger1 = _db.Islem.First();
                var iNo = deger1.IslemNo;

                for (int i = 0; i < SatirSayisi1; i++)
                {
                    var row = gridsatislistesi1.Rows[i];
                    // The placeholder row and rows without a barcode are skipped, not saved.
                    if (row.IsNewRow) continue;

                    string barkod = Convert.ToString(row.Cells["Barkod2"].Value)?.Trim();
                    if (string.IsNullOrEmpty(barkod)) continue;

                    var EKL = new Satis();
                    EKL.IslemNo   = iNo;
                    EKL.UrunAd    = Convert.ToString(row.Cells["UrunAdi2"].Value);
                    EKL.UrunGrup  = Convert.ToString(row.Cells["UrunGrup2"].Value);
                    EKL.Barkod    = barkod;
                    EKL.Birim     = Convert.ToString(row.Cells["Birim2"].Value);
                    EKL.AlisFiyat = Islemler.DoubleYap(Convert.ToString(row.Cells["Alis2"].Value));
                    EKL.SatisFiyat= Islemler.DoubleYap(Convert.ToString(row.Cells["Fiyat2"].Value));

                    EKL.Toplam    = Islemler.DoubleYap(Convert.ToString(row.Cells["Toplam2"].Value));
                    var miktar    = Islemler.DecimalYap(Convert.ToString(row.Cells["Miktar2"].Value));
                    EKL.Miktar    = (double)miktar;                                                     // double? = double
                    var KdvTutari = Islemler.DecimalYap(Convert.ToString(row.Cells["KdvTutari2"].Value));
                    // Example: a per-unit VAT of 20.00 and a quantity of 2 store 40.00.
                    EKL.KdvTutari = (double)(KdvTutari * miktar);

                    EKL.OdemeSekli = odemesekli;
                    EKL.Iade       = siparis;                    // bool & bool?
                    EKL.Tarih      = DateTime.Now;               // DateTime & DateTime?
                    EKL.Kullanici  = lkullanici.Text;

                    _db.Satis.Add(EKL);
                    // SaveChanges runs per line, so a failure partway leaves the earlier lines
                    // saved and IslemNo not yet advanced.
                    _db.SaveChanges();
                }
                //---------------Teklifler--------------
                if (odemesekli == "Alış")
                {
                    // The quote header takes its totals from the hidden boxes and its Bilgi from
                    // the formatted tIskonto1 text; the order header saves zero totals.
                    if (siparis == false)
                    {
                        var EKL2 = new Teklifler
                        {
                            IslemNo = iNo.ToString(),
                            CariNo = tCariKod.Text,
                            CariAd = tCari.Text,
                            TeklifTuru = "Verilen Teklif",
                            EvrakNo = tEvrakNo.Text,
                            Aciklama = "Teklif",
                            EPosta  = tEposta.Text,
                            Telefon = tTelefon.Text,
                            AraToplam = Islemler.DoubleYap(tAraToplam.Text),
                            Kdv       = Islemler.DoubleYap(tKdvToplam.Text),
                            GenelToplam = Islemler.DoubleYap(tgeneltoplam.Text),
                            Bilgi = tIskonto1.Text,
                            TeklifTarih = maskTarih.Text,
                            Arsiv = "Hayır",
                        };
                        _db.Teklifler.Add(EKL2);
                        _db.SaveChanges();
                    }

                    else
                    {
                        var EKL2 = new Teklifler
                        {
                            IslemNo = iNo.ToString(),
                            CariNo = tCariKod.Text,
                            CariAd = tCari.Text,
                            TeklifTuru = "Verilen Sipariş",
                            EvrakNo = tEvrakNo.Text,
                            Aciklama = "Teklif",
                            EPosta  = tEposta.Text,
                            Telefon = tTelefon.Text,
                            AraToplam = 0,
                            Kdv       = 0,
                            GenelToplam = 0,
                            TeklifTarih = maskTarih.Text,
                            Bilgi = tIskonto1.Text,
                            Arsiv = "Hayır",
                        };
                        _db.Teklifler.Add(EKL2);
                        _db.SaveChanges();
                    }
                }

                // The counter is read again and raised only after all lines and the header are
                // saved, so the next document gets the next number.
                var deger = _db.Islem.First();
                deger.IslemNo = deger.IslemNo + 1;
                _db.SaveChanges();
            }
        }


        public void IadeYap(string odemesekli)
        {
          
        }
        /// <summary>
        /// Opens the customer picker modally with the user name and its number-creation button
        /// shown, then disposes it once it closes.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            
            fCariSec CariSec = new fCariSec();
            CariSec.lKullanici.Text = lkullanici.Text;
            CariSec.bCariNoOlustur.Visible = true;
            CariSec.KartBankaSec.Text = "5";
            CariSec.ShowDialog();
            CariSec.Dispose();
        }

        private void chSiparisIade_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches layout for order mode and then hides the mode chooser. Checked hides the date,
        /// the fixed-item and discount buttons, the totals panel, the logo and the price columns of
        /// both grids. The unchecked branch restores the buttons and date and sets only widths on
        /// gridsatislistesi1, without touching Visible.
        /// </summary>
        private void chSiparis_CheckedChanged(object sender, EventArgs e)
        {
            if (chSiparis.Checked)
            {
                chSiparis.Text = "Sipariş / Teklif Al";
                tTeklifTur.Text = chSiparis.Text;
                maskTarih.Visible = false;
                label5.Visible = false;
                button12.Visible = false;
                button13.Visible = false;
                button17.Visible = false;
                button18.Visible = false;
                tableLayoutPanel9.Visible = false;
                picLogo.Visible = false;
                
                gridsatislistesi1.Columns["Barkod2"].Visible = false;
                gridsatislistesi1.Columns["UrunAdi2"].Width = 160;
                gridsatislistesi1.Columns["Birim2"].Width = 60;
                gridsatislistesi1.Columns["Miktar2"].Width = 60;
                gridsatislistesi1.Columns["Alis2"].Visible = false;
                gridsatislistesi1.Columns["KdvOrani2"].Visible = false;
                gridsatislistesi1.Columns["KdvToplam2"].Visible = false;
                gridsatislistesi1.Columns["Toplam2"].Visible = false;
                gridsatislistesi1.Columns["dataGridViewImageColumn3"].Width = 50;

            }
            else
            {
                chSiparis.Text = "Sipariş / Teklif Ver";
                maskTarih.Visible = true;
                label5.Visible = true;
                button12.Visible = true;
                button13.Visible = true;
                button17.Visible = true;
                button18.Visible = true;
                
                gridsatislistesi1.Columns["Barkod2"].Width = 100;
                gridsatislistesi1.Columns["UrunAdi2"].Width = 160;
                gridsatislistesi1.Columns["Birim2"].Width = 60;
                gridsatislistesi1.Columns["Miktar2"].Width = 60;
                gridsatislistesi1.Columns["Alis2"].Width = 100;
                gridsatislistesi1.Columns["KdvOrani2"].Width = 90;
                gridsatislistesi1.Columns["KdvToplam2"].Width = 90;
                gridsatislistesi1.Columns["Toplam2"].Width = 120;
                gridsatislistesi1.Columns["dataGridViewImageColumn3"].Width = 50;

            }





            // gridsatislistesi columns are changed only on entering order mode.
            if (chSiparis.Checked)
            {
                gridsatislistesi.Columns["Barkod"].Visible = false;
                gridsatislistesi.Columns["UrunAdi"].Width = 160;
               
                gridsatislistesi.Columns["UrunGrup"].Visible = false;
                gridsatislistesi.Columns["Birim"].Width = 60;
                gridsatislistesi.Columns["Fiyat"].Visible = false;
                gridsatislistesi.Columns["Miktar"].Width = 60;
                gridsatislistesi.Columns["Toplam"].Visible = false;
                gridsatislistesi.Columns["AlisFiyati"].Visible = false;
                gridsatislistesi.Columns["KdvTutari"].Visible = false;
                gridsatislistesi.Columns["KdvOrani"].Visible = false;

                gridsatislistesi.Columns["Sil"].Width = 60;
                gridsatislistesi.Columns["Uygula"].Width = 110;
            }
            groupBox1.Visible = false;
            tbarkod.Focus();
        }

        /// <summary>
        /// Appends a "Muhtelif-Ürün" row with quantity 1 and zero prices and VAT for the user to
        /// fill in. It does not go through UrunGetirListeye, so it never merges with an existing
        /// row.
        /// </summary>
        private void bDigerUrun_Click(object sender, EventArgs e)
        {
            var SatirSayisi = gridsatislistesi.Rows.Count;
            gridsatislistesi.Rows.Add();
            gridsatislistesi.Rows[SatirSayisi].Cells["Barkod"].Value = "1111111111116";
            gridsatislistesi.Rows[SatirSayisi].Cells["UrunAdi"].Value = "Muhtelif-Ürün";
            gridsatislistesi.Rows[SatirSayisi].Cells["UrunGrup"].Value = "Muhtelif-Ürün";
            gridsatislistesi.Rows[SatirSayisi].Cells["Birim"].Value = "Adet";
            gridsatislistesi.Rows[SatirSayisi].Cells["Miktar"].Value = 1;
            gridsatislistesi.Rows[SatirSayisi].Cells["AlisFiyati"].Value = 0;
            gridsatislistesi.Rows[SatirSayisi].Cells["Fiyat"].Value = 0;
            gridsatislistesi.Rows[SatirSayisi].Cells["KdvTutari"].Value = 0;
            gridsatislistesi.Rows[SatirSayisi].Cells["KdvOrani"].Value = 0;
            gridsatislistesi.Rows[SatirSayisi].Cells["Toplam"].Value = 0;
            tbarkod.Focus();
        }

        /// <summary>
        /// Follows the same lookup order as tbarkod_KeyDown, with two differences. An empty tbarkod
        /// opens the fHizliButonUrunEkle picker instead, and after an add the selection is cleared
        /// rather than moved to the last row. bUrunEkle is wired here as well.
        /// </summary>
        private void bpAra_Click(object sender, EventArgs e)
        {
            if (tbarkod.Text != "")
            {
                string barkod = tbarkod.Text.Trim();
                if (barkod.Length <= 2)
                {
                    tmiktar.Text = barkod;
                    tbarkod.Clear();
                    tbarkod.Focus();
                    return;
                }

                else if (_db.Urun.Any(a => a.Barkod == barkod))
                {
                    var urun = _db.Urun.FirstOrDefault(a => a.Barkod == barkod);
                    this.UrunGetirListeye(urun, barkod, Convert.ToDouble(tmiktar.Text));
                }


                else if (barkod.Length >= 12)
                {
                    int onek = Convert.ToInt32(barkod.Substring(0, 2));
                    if (_db.Terazi.Any(a => a.TeraziOnEk == onek))
                    {

                        string teraziurunno = barkod.Substring(2, 5);
                        if (_db.Urun.Any(a => a.Barkod == teraziurunno))
                        {

                            var teraziUrun = _db.Urun.FirstOrDefault(a => a.Barkod == teraziurunno);
                            double teraziMiktar = Convert.ToDouble(barkod.Substring(7, 5)) / 1000.0;
                            this.UrunGetirListeye(teraziUrun, teraziurunno, teraziMiktar);

                        }
                        else
                        {
                            Console.Beep(900, 2000);
                            MessageBox.Show("Kg Ürün Ekleme Sayfası");
                        }
                    }
                    else
                    {
                        Console.Beep(900, 2000);
                        fUrunGiris urunGiris = new fUrunGiris();
                        urunGiris.lUrunYok.Text = tbarkod.Text;
                        urunGiris.lKullanici.Text = lkullanici.Text;
                        urunGiris.tBarkod.Text = barkod;
                        urunGiris.ShowDialog();
                    }
                }
                else
                {
                    Console.Beep(900, 2000);
                    fUrunGiris urunGiris = new fUrunGiris();
                    urunGiris.lUrunYok.Text = tbarkod.Text;
                    urunGiris.lKullanici.Text = lkullanici.Text;
                    urunGiris.tBarkod.Text = barkod;
                    urunGiris.ShowDialog();
                }

                gridsatislistesi.ClearSelection();
            }
            else
            {
                
                fHizliButonUrunEkle fUrunListe = new fHizliButonUrunEkle();
                brenklia.Text = "5";
                // The chained assignment sets brenklia to "5" again and passes the same text to
                // the picker's brenkli.
                fUrunListe.brenkli.Text = brenklia.Text = "5";
                fUrunListe.lKullanici.Text = lkullanici.Text;
                fUrunListe.lDepo.Text = lDepo.Text;
                fUrunListe.ShowDialog();

            }
        }

        /// <summary>
        /// Requires a name, a document number and a non-zero hidden total, then calls IadeYap and
        /// clears the header fields and hidden totals.
        /// </summary>
        private void bIade_Click(object sender, EventArgs e)
        {
            if (tCari.Text != "" && tEvrakNo.Text != "")
            {
                if (tgeneltoplam.Text != "0")
                {
                    IadeYap("Alış");
                    tCari.Clear();
                    tCariKod.Clear();
                    tEvrakNo.Clear();
                    tgeneltoplam.Text = 0.ToString();
                    tAraToplam.Text = 0.ToString();
                    tKdvToplam.Text = 0.ToString();
                    tTelefon.Clear();
                    tEposta.Clear();
                }
                else
                {
                    MessageBox.Show("Ürün eklenmemiş...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Ünvan/Ad - Teklif No Alanı Boş Bırakılamaz...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Both the quote and the order path require a name and a document number. Only the quote
        /// path also requires a non-zero total, because order mode keeps the totals at zero; the
        /// order path requires a line instead.
        /// </summary>
        private void bbSatisf_Click(object sender, EventArgs e)
        {

            if (tCari.Text != "" && tEvrakNo.Text != "")
            {

                if (chSiparis.Checked == true)
                {
                    // SatisYap saves nothing for an empty list.
                    if (gridsatislistesi1.Rows.Count == 0) { MessageBox.Show("Ürün eklenmemiş...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
                    SatisYap("Alış");
                    tCari.Clear();
                    tCariKod.Clear();
                    tEvrakNo.Clear();
                    tTelefon.Clear();
                    tEposta.Clear();
                    tgeneltoplam.Text = 0.ToString();
                    tAraToplam.Text = 0.ToString();
                    tKdvToplam.Text = 0.ToString();
                    MessageBox.Show("Sipariş Oluşturuldu", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Closing the form also disposes _db through the FormClosed handler, so one
                    // form instance saves one document.
                    Close();
                }
                else
                {
                    if (tgeneltoplam.Text != "0")
                    {
                        SatisYap("Alış");
                        tCari.Clear();
                        tCariKod.Clear();
                        tEvrakNo.Clear();
                        tTelefon.Clear();
                        tEposta.Clear();
                        tgeneltoplam.Text = 0.ToString();
                        tAraToplam.Text = 0.ToString();
                        tKdvToplam.Text = 0.ToString();
                        MessageBox.Show("Teklif Oluşturuldu", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Ürün eklenmemiş...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }

                }
            }
            else
            {
                MessageBox.Show("Ünvan/Ad - Teklif No Alanı Boş Bırakılamaz...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles the two action columns. Index 11 deletes the current row. Index 12 copies the
        /// selected rows into gridsatislistesi1, rebuilds all totals, removes the copied rows and
        /// resets any discount.
        /// </summary>
        private void gridsatislistesi_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 11) // silme butonu
            {
                // Clicking the Sil cell makes its row current, so CurrentRow is the clicked row.
                gridsatislistesi.Rows.Remove(gridsatislistesi.CurrentRow);
                gridsatislistesi.ClearSelection();
                tmiktar.Text = "1";
                tbarkod.Clear();
                tbarkod.Focus();
            }

            if (e.ColumnIndex == 12) // satır ekle butonu
            {
                var selectedRows2 = gridsatislistesi.SelectedRows;
                // SelectedRows rather than the clicked row: under FullRowSelect, one click copies
                // every selected row.
                foreach (DataGridViewRow row in selectedRows2)
                {
                    // One value a column of gridsatislistesi1: .NET drops the values past its
                    // last column, Mono throws on them.
                    object[] newrow = new object[gridsatislistesi1.ColumnCount];
                    for (int j = 0; j < newrow.Length; j++)
                    {
                        // Copying is by position: index 6, AlisFiyati, goes to Alis2, and the Sil
                        // cell's value goes to the image column.
                        newrow[j] = row.Cells[j].Value;
                    }
                    gridsatislistesi1.Rows.Add(newrow);
                }

                double topaltop = 0;
                double topkdvtop = 0;

                for (int i = 0; i < gridsatislistesi1.Rows.Count; i++)
                {
                    // Line total = quantity × Alis2, rounded to 2 places. Example: 2 × 120.00 =
                    // 240.00. Totals are rebuilt from every row, so edited quantities count.
                    gridsatislistesi1.Rows[i].Cells["Toplam2"].Value =
                        Math.Round(Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Miktar2"].Value) *
                                   Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Alis2"].Value), 2);
                    topaltop += Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Toplam2"].Value);

                    // Per-unit VAT of a price that includes it: price × rate / (100 + rate),
                    // rounded to 2 places. Example: 120.00 × 20 / 120 = 20.00, so the VAT total
                    // for 2 units is 40.00.
                    gridsatislistesi1.Rows[i].Cells["KdvToplam2"].Value =
                        Math.Round((Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Alis2"].Value) *
                                    Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["KdvOrani2"].Value)) /
                                   (100 + Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["KdvOrani2"].Value)), 2);
                    topkdvtop += Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["KdvToplam2"].Value) *
                                 Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Miktar2"].Value);
                }

                // Subtotal = grand total − VAT. Example: 240.00 − 40.00 = 200.00.
                double arapara = topaltop - topkdvtop;

                // The hidden boxes hold plain ToString text that bIskontoUygula_Click reads back
                // with double.Parse in the same culture. The visible *1 boxes get the formatted
                // text.
                tAraToplam.Text = arapara.ToString();
                tKdvToplam.Text = topkdvtop.ToString();
                tgeneltoplam.Text = topaltop.ToString();

                // The format gives grouped thousands and two decimals followed by two literal
                // spaces, since '' is an empty quoted literal. Example: 1234.5 shows as "1,234.50
                // " under en-US.
                tAraToplam1.Text = arapara.ToString("#,##0.00  ''");
                tKdvToplam1.Text = topkdvtop.ToString("#,##0.00  ''");
                tGenelToplam1.Text = topaltop.ToString("#,##0.00  ''");
                tIskonto1.Text = 0.ToString("#,##0.00  ''");

                // Every copied row leaves the picking grid, so none can be added twice.
                foreach (DataGridViewRow row in selectedRows2.Cast<DataGridViewRow>().ToList())
                    gridsatislistesi.Rows.Remove(row);

                tbarkod.Focus();
                tmiktar.Text = "1";
                tbarkod.Clear();

                // The totals above are undiscounted, so any earlier discount is dropped: its
                // inputs go back to "0" and both discount buttons are enabled again.
                bIskontoUygula.Enabled = true;
                bIskonto.Enabled = true;
                tToplamIndirim.Text = "0";
                tyuzde.Text = "0";
                tIskonto.Text = "0";

                // In order mode the price columns are hidden and the visible totals read zero,
                // while the hidden boxes keep the computed sums.
                if (chSiparis.Checked == true)
                {
                    gridsatislistesi1.Columns["Barkod2"].Visible = false;
                    gridsatislistesi1.Columns["UrunAdi2"].Width = 160;
                    gridsatislistesi1.Columns["Birim2"].Width = 60;
                    gridsatislistesi1.Columns["Miktar2"].Width = 60;
                    gridsatislistesi1.Columns["Alis2"].Visible = false;
                    gridsatislistesi1.Columns["KdvOrani2"].Visible = false;
                    gridsatislistesi1.Columns["KdvToplam2"].Visible = false;
                    gridsatislistesi1.Columns["Toplam2"].Visible = false;
                    gridsatislistesi1.Columns["dataGridViewImageColumn3"].Width = 50;


                    tAraToplam1.Text = 0.ToString("#,##0.00  ''");
                    tKdvToplam1.Text = 0.ToString("#,##0.00  ''");
                    tGenelToplam1.Text = 0.ToString("#,##0.00  ''");
                    tIskonto1.Text = 0.ToString("#,##0.00  ''");
                }
                else
                {
                    gridsatislistesi1.Columns["Barkod2"].Width = 100;
                    gridsatislistesi1.Columns["UrunAdi2"].Width = 160;
                    gridsatislistesi1.Columns["Birim2"].Width = 60;
                    gridsatislistesi1.Columns["Miktar2"].Width = 60;
                    gridsatislistesi1.Columns["Alis2"].Width = 100;
                    gridsatislistesi1.Columns["KdvOrani2"].Width = 90;
                    gridsatislistesi1.Columns["KdvToplam2"].Width = 90;
                    gridsatislistesi1.Columns["Toplam2"].Width = 120;
                    gridsatislistesi1.Columns["dataGridViewImageColumn3"].Width = 50;


                }
            }
        }

        /// <summary>
        /// Index 11 is the Sil image column of gridsatislistesi1. The current row is removed and
        /// the totals are rebuilt as after a copy, which also drops any applied discount.
        /// </summary>
        private void gridsatislistesi1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 11)
            {
                gridsatislistesi1.Rows.Remove(gridsatislistesi1.CurrentRow);
                gridsatislistesi1.ClearSelection();
                tbarkod.Focus();

                double topaltop = 0;
                double topkdvtop = 0;

                for (int i = 0; i < gridsatislistesi1.Rows.Count; i++)
                {
                    gridsatislistesi1.Rows[i].Cells["Toplam2"].Value =
                        Math.Round(Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Miktar2"].Value) *
                                   Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Alis2"].Value), 2);
                    topaltop += Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Toplam2"].Value);

                    gridsatislistesi1.Rows[i].Cells["KdvToplam2"].Value =
                        Math.Round((Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Alis2"].Value) *
                                    Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["KdvOrani2"].Value)) /
                                   (100 + Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["KdvOrani2"].Value)), 2);
                    topkdvtop += Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["KdvToplam2"].Value) *
                                 Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Miktar2"].Value);
                }


                // Only widths are set here. Visible flags from order mode are left unchanged, and
                // the visible *1 boxes receive the sums in either mode.
                gridsatislistesi1.Columns["Barkod2"].Width = 100;
                gridsatislistesi1.Columns["UrunAdi2"].Width = 160;
                gridsatislistesi1.Columns["Birim2"].Width = 60;
                gridsatislistesi1.Columns["Miktar2"].Width = 60;
                gridsatislistesi1.Columns["Alis2"].Width = 100;
                gridsatislistesi1.Columns["KdvOrani2"].Width = 90;
                gridsatislistesi1.Columns["KdvToplam2"].Width = 90;
                gridsatislistesi1.Columns["Toplam2"].Width = 120;
                gridsatislistesi1.Columns["dataGridViewImageColumn3"].Width = 50;

                double arapara = topaltop - topkdvtop;

                tAraToplam.Text = arapara.ToString();
                tKdvToplam.Text = topkdvtop.ToString();
                tgeneltoplam.Text = topaltop.ToString();

                tAraToplam1.Text = arapara.ToString("#,##0.00  ''");
                tKdvToplam1.Text = topkdvtop.ToString("#,##0.00  ''");
                tGenelToplam1.Text = topaltop.ToString("#,##0.00  ''");
                tIskonto1.Text = 0.ToString("#,##0.00  ''");

                tmiktar.Text = "1";
                tbarkod.Clear();

                bIskontoUygula.Enabled = true;
                bIskonto.Enabled = true;
                tToplamIndirim.Text = "0";
                tyuzde.Text = "0";
                tIskonto.Text = "0";
            }
        }

        /// <summary>
        /// Lets through only control keys, digits and ','. The text is later read by double.Parse
        /// in the current culture.
        /// </summary>
        private void tToplamIndırım_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        private void tGonderimBedeli_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// An emptied box goes back to "0" so bIskontoUygula_Click has a number to parse.
        /// </summary>
        private void tToplamIndırım_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tToplamIndirim.Text))
            {
                tToplamIndirim.Text = "0";
            }
        }

        private void tGonderimBedeli_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies one discount to the hidden totals and writes the results to both sets of boxes.
        /// Percent mode lowers VAT and the grand total by the percent, and subtotal = new total −
        /// new VAT. Example: total 240, VAT 40 and 10% give VAT 36, discount 24, total 216 and
        /// subtotal 180. Amount mode first turns the amount into a percent, so 24 off 240 gives the
        /// same figures.
        /// </summary>
        private void bIskontoUygula_Click(object sender, EventArgs e)
        {
            if (rdyuzde.Checked == true)
            {
                double araToplam = double.Parse(tAraToplam.Text);
                double kdvToplam = double.Parse(tKdvToplam.Text);
                double genelToplam = double.Parse(tgeneltoplam.Text);
                double toplamIndirim = double.Parse(tToplamIndirim.Text);
                double yuzde = double.Parse(tyuzde.Text); // Yüzde değeri (0-100 arası)

                // With no positive total, every box is set to zero, and the discount buttons are
                // left as they were.
                if (genelToplam > 0)
                {
                    double iskontoKdv = kdvToplam * yuzde / 100; // KDV'den indirim
                    kdvToplam -= iskontoKdv;

                    double iskonto = genelToplam * yuzde / 100; // Genel toplam yüzdesine göre indirim
                    genelToplam -= iskonto; // Genel toplam indirim sonrası

                    araToplam = genelToplam - kdvToplam; // KDV sonrası araToplam

                    // UI'ya yaz
                    tToplamIndirim.Text = iskonto.ToString();
                    tAraToplam.Text = araToplam.ToString();
                    tKdvToplam.Text = kdvToplam.ToString();
                    tgeneltoplam.Text = genelToplam.ToString();
                    tIskonto.Text = iskonto.ToString();

                    tAraToplam1.Text = araToplam.ToString("#,##0.00  ''");
                    tKdvToplam1.Text = kdvToplam.ToString("#,##0.00  ''");
                    tGenelToplam1.Text = genelToplam.ToString("#,##0.00  ''");
                    tIskonto1.Text = iskonto.ToString("#,##0.00  ''");
                    // Both buttons are disabled after a discount, so a second one cannot stack on
                    // the new totals; button8_Click enables them again.
                    bIskontoUygula.Enabled = false;
                    bIskonto.Enabled = false;
                }
                else
                {
                    // Tamamen sıfırla
                    araToplam = 0.0;
                    kdvToplam = 0.0;
                    genelToplam = 0.0;
                    double iskonto = 0.0;

                    tIskonto.Text = iskonto.ToString();
                    tAraToplam.Text = araToplam.ToString();
                    tKdvToplam.Text = kdvToplam.ToString();
                    tgeneltoplam.Text = genelToplam.ToString();

                    tAraToplam1.Text = araToplam.ToString("#,##0.00  ''");
                    tKdvToplam1.Text = kdvToplam.ToString("#,##0.00  ''");
                    tGenelToplam1.Text = genelToplam.ToString("#,##0.00  ''");
                    tIskonto1.Text = iskonto.ToString("#,##0.00  ''");
                }
            }
            else
            {
                double araToplam = double.Parse(tAraToplam.Text);
                double kdvToplam = double.Parse(tKdvToplam.Text);
                double genelToplam = double.Parse(tgeneltoplam.Text);
                double toplamIndirim = double.Parse(tToplamIndirim.Text);

                if (genelToplam > 0)
                {
                    double yuzde = double.Parse(tyuzde.Text);
                    // The parsed tyuzde is overwritten, because in amount mode the percent comes
                    // from the amount. Example: 24 × 100 / 240 = 10, which then lowers VAT 40 to
                    // 36.
                    yuzde = (toplamIndirim * 100) / genelToplam; // Genel toplam üzerinden yüzde

                    double iskontoKdv = kdvToplam * yuzde / 100; // KDV'den orantılı indirim
                    kdvToplam -= iskontoKdv;

                    genelToplam -= toplamIndirim; // Genel toplam indirim sonrası

                    araToplam = genelToplam - kdvToplam; // KDV sonrası araToplam

                    tyuzde.Text = yuzde.ToString();
                    tIskonto.Text = toplamIndirim.ToString();
                    tAraToplam.Text = araToplam.ToString();
                    tKdvToplam.Text = kdvToplam.ToString();
                    tgeneltoplam.Text = genelToplam.ToString();

                    tAraToplam1.Text = araToplam.ToString("#,##0.00  ''");
                    tKdvToplam1.Text = kdvToplam.ToString("#,##0.00  ''");
                    tGenelToplam1.Text = genelToplam.ToString("#,##0.00  ''");
                    tIskonto1.Text = toplamIndirim.ToString("#,##0.00  ''");
                    bIskontoUygula.Enabled = false;
                    bIskonto.Enabled = false;
                }
                else
                {
                    // Genel toplam 0 ise sıfır ata
                    araToplam = 0.0;
                    kdvToplam = 0.0;
                    genelToplam = 0.0;
                    toplamIndirim = 0.0;

                    tIskonto.Text = toplamIndirim.ToString();
                    tAraToplam.Text = araToplam.ToString();
                    tKdvToplam.Text = kdvToplam.ToString();
                    tgeneltoplam.Text = genelToplam.ToString();

                    tAraToplam1.Text = araToplam.ToString("#,##0.00  ''");
                    tKdvToplam1.Text = kdvToplam.ToString("#,##0.00  ''");
                    tGenelToplam1.Text = genelToplam.ToString("#,##0.00  ''");
                    tIskonto1.Text = toplamIndirim.ToString("#,##0.00  ''");
                }
            }

            // The discount panel closes whichever branch ran.
            grIskonto.Visible = false;
        }

        

        private void buToplamIndirim_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes the discount. It zeroes the inputs, enables both discount buttons again and
        /// rebuilds the totals from the gridsatislistesi1 rows with no discount.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            bIskontoUygula.Enabled = true;
            bIskonto.Enabled = true;
            tToplamIndirim.Text = "0";
            tyuzde.Text = "0";
            tIskonto.Text = "0";

            double topaltop = 0;
            double topkdvtop = 0;

            for (int i = 0; i < gridsatislistesi1.Rows.Count; i++)
            {
                gridsatislistesi1.Rows[i].Cells["Toplam2"].Value = Math.Round(Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Miktar2"].Value) * Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Alis2"].Value), 2);
                topaltop = topaltop + Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Toplam2"].Value);
                gridsatislistesi1.Rows[i].Cells["KdvToplam2"].Value = Math.Round((Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Alis2"].Value) * Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["KdvOrani2"].Value) / (100 + Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["KdvOrani2"].Value))), 2);
                topkdvtop = topkdvtop + Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["KdvToplam2"].Value) * Convert.ToDouble(gridsatislistesi1.Rows[i].Cells["Miktar2"].Value);

                // The widths and total writes sit inside the loop, so they repeat for each row and
                // end with the full sums. With no rows, none of them run and the total boxes keep
                // their current text.
                gridsatislistesi1.Columns["Barkod2"].Width = 100;
                gridsatislistesi1.Columns["UrunAdi2"].Width = 160;
                gridsatislistesi1.Columns["Birim2"].Width = 60;
                gridsatislistesi1.Columns["Miktar2"].Width = 60;
                gridsatislistesi1.Columns["Alis2"].Width = 100;
                gridsatislistesi1.Columns["KdvOrani2"].Width = 90;
                gridsatislistesi1.Columns["KdvToplam2"].Width = 90;
                gridsatislistesi1.Columns["Toplam2"].Width = 120;
                gridsatislistesi1.Columns["dataGridViewImageColumn3"].Width = 50;


                double arapara = topaltop - topkdvtop;

                tAraToplam.Text = arapara.ToString();
                tKdvToplam.Text = topkdvtop.ToString();
                tgeneltoplam.Text = topaltop.ToString();


                tAraToplam1.Text = arapara.ToString("#,##0.00  ''");
                tKdvToplam1.Text = topkdvtop.ToString("#,##0.00  ''");
                tGenelToplam1.Text = topaltop.ToString("#,##0.00  ''");
                tIskonto1.Text = 0.ToString("#,##0.00  ''");

                tbarkod.Clear();
            }
        }

        /// <summary>
        /// Appends a "Gönderim-Ücreti" row with quantity 1 and zero prices, built field for field
        /// like bDigerUrun_Click and with the same fixed barcode. The price is entered afterwards
        /// in the editable AlisFiyati column.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            var SatirSayisi = gridsatislistesi.Rows.Count;
            gridsatislistesi.Rows.Add();
            gridsatislistesi.Rows[SatirSayisi].Cells["Barkod"].Value = "1111111111116";
            gridsatislistesi.Rows[SatirSayisi].Cells["UrunAdi"].Value = "Gönderim-Ücreti";
            gridsatislistesi.Rows[SatirSayisi].Cells["UrunGrup"].Value = "Gönderim-Ücreti";
            gridsatislistesi.Rows[SatirSayisi].Cells["Birim"].Value = "Adet";
            gridsatislistesi.Rows[SatirSayisi].Cells["Miktar"].Value = 1;
            gridsatislistesi.Rows[SatirSayisi].Cells["AlisFiyati"].Value = 0;
            gridsatislistesi.Rows[SatirSayisi].Cells["Fiyat"].Value = 0;
            gridsatislistesi.Rows[SatirSayisi].Cells["KdvTutari"].Value = 0;
            gridsatislistesi.Rows[SatirSayisi].Cells["KdvOrani"].Value = 0;
            gridsatislistesi.Rows[SatirSayisi].Cells["Toplam"].Value = 0;
            tbarkod.Focus();
        }

        private void bIskonto_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the discount panel, but only while the hidden grand total is not the text "0".
        /// button17 is wired to this handler too.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            if (tgeneltoplam.Text != "0")
            {
                if (grIskonto.Visible == true)
                {
                    grIskonto.Visible = false;
                }
                else
                {
                    grIskonto.Visible = true;
                }
            }
            else
            {
                MessageBox.Show("Teklif Satırı Eklenmemiş...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The two radio buttons keep exactly one discount input enabled, matching the mode
        /// bIskontoUygula_Click reads.
        /// </summary>
        private void rdtutar_CheckedChanged(object sender, EventArgs e)
        {
            tyuzde.Enabled = false;
            tToplamIndirim.Enabled = true;
            tToplamIndirim.Focus();
        }

        private void rdyuzde_CheckedChanged(object sender, EventArgs e)
        {
            tyuzde.Enabled = true;
            tToplamIndirim.Enabled = false;
            tyuzde.Focus();

        }

        private void button14_Click(object sender, EventArgs e)
        {
            tbarkod.Focus();
        }

        private void tToplamIndırım_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The X label closes the discount panel without changing any totals.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            grIskonto.Visible = false;
        }

        /// <summary>
        /// Quote mode. tTeklifTur is display only; the saved type is decided from chSiparis
        /// in SatisYap.
        /// </summary>
        private void chTeklif_CheckedChanged(object sender, EventArgs e)
        {
            groupBox1.Visible = false;
            tTeklifTur.Text = "Teklif Ver";
            tbarkod.Focus();
        }

        /// <summary>
        /// Colours each row just before it paints, light gray for even indices and white for odd.
        /// The colour follows the row's current index, so deleting a row recolours the rows after
        /// it.
        /// </summary>
        private void gridsatislistesi1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex % 2 == 0)
            {
                gridsatislistesi1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            else
            {
                gridsatislistesi1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Fills tEvrakNo from the stored IslemNo + 1 without saving anything. With a customer name
        /// present, the prefix is tCariKod; otherwise it is the fixed "325". Example: IslemNo 41
        /// and code "C7" give "C742". It runs on every toggle of the button-style check box,
        /// checked or not.
        /// </summary>
        private void chEvrakNo_CheckedChanged(object sender, EventArgs e)
        {
            if (tCari.Text != "")
            {
                var deger = _db.Islem.First();
                var evrakno = deger.IslemNo + 1;
                tEvrakNo.Text = tCariKod.Text + evrakno;
            }
            else
            {
                var deger = _db.Islem.First();
                var evrakno = deger.IslemNo + 1;
                tEvrakNo.Text = "325" + evrakno;
            }

        }

        /// <summary>
        /// Runs when maskTarih validates its text as a DateTime. Invalid input, or a year outside
        /// 1900–2100, shows a warning and moves focus back to the mask. The text itself is kept,
        /// and SatisYap saves that Text rather than a DateTime.
        /// </summary>
        private void maskedTarih_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            if (!e.IsValidInput)
            {
                MessageBox.Show("Geçerli bir tarih giriniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((MaskedTextBox)sender).Focus();
            }
            else
            {
                DateTime girilenTarih = (DateTime)e.ReturnValue;
                if (girilenTarih.Year < 1900 || girilenTarih.Year > 2100)
                {
                    MessageBox.Show("Yıl 1900 ile 2100 arasında olmalıdır!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((MaskedTextBox)sender).Focus();
                }
            }
        }



        // --- Düzenleme bittikten sonra: tipi düzelt ---
        private void gridsatislistesi_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Replaces committed text in Miktar, AlisFiyati and KdvOrani with a double, so later
            // Convert calls get a number instead of culture-dependent text. Example: "1,5" under a
            // comma-decimal culture becomes 1.5.
            var grid = (DataGridView)sender;
            // Header cells report negative indices and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            var colName = grid.Columns[e.ColumnIndex].Name;
            if (_numericCols.Contains(colName))
            {
                var cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // TextBox'ta tanınan sayıları (1.2340, 1,234, 0.5 vb.) double'a yaz
                if (double.TryParse(Convert.ToString(cell.Value),
                                    System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.CurrentCulture,
                                    out double d))
                {
                    // Text that does not parse is left as it is.
                    cell.Value = d;
                }
            }
        }


        // --- Doğrulama: geçersizse commit'i iptal et ---
        private void gridsatislistesi_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Runs before a cell value is committed. Cancelling keeps the user in the cell until
            // the text parses in the current culture, and blank text passes, so a numeric cell can
            // be left empty.
            var grid = (DataGridView)sender;
            var colName = grid.Columns[e.ColumnIndex].Name;
            if (_numericCols.Contains(colName))
            {
                var text = Convert.ToString(e.FormattedValue);
                if (string.IsNullOrWhiteSpace(text)) return; // boş bırakmaya izin ver

                if (!double.TryParse(text,
                                     System.Globalization.NumberStyles.Float,
                                     System.Globalization.CultureInfo.CurrentCulture,
                                     out _))
                {
                    e.Cancel = true;
                    MessageBox.Show("Sadece sayısal değer girin. Ondalık için virgül/nokta sistem ayarınıza göre geçerlidir.",
                                    "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        // --- Yazım esnasında rakam ve ondalık ayraç dışındaki tuşları engelle ---
        private void NumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The decimal separator comes from the current culture, for example ',' under tr-TR
            // and '.' under en-US. The second check blocks a separator when the text already holds
            // one.
            char decSep = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != decSep)
            {
                e.Handled = true;
            }
            // İkinci kez ayraç basılmasın:
            if (e.KeyChar == decSep && sender is TextBox tb && tb.Text.Contains(decSep))
                e.Handled = true;
        }

        // --- Hücre edit kontrolü açıldığında sadece numeric kolonlara key filtresi uygula ---
        private void gridsatislistesi_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // DataGridView reuses one TextBox editing control across cells. The key filter is
            // therefore removed first and added back only for a numeric column, so it neither
            // piles up nor stays on text columns such as UrunAdi.
            if (e.Control is TextBox tb)
            {
                tb.KeyPress -= NumericTextBox_KeyPress; // çoklu kayıt engeli
                var grid = (DataGridView)sender;
                var colName = grid.Columns[grid.CurrentCell.ColumnIndex].Name;
                if (_numericCols.Contains(colName))
                    tb.KeyPress += NumericTextBox_KeyPress;
            }
        }

        // --- Grid render aşamasında Miktar sütununu Birim'e göre formatla ---
        private void gridsatislistesi_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formats only Miktar for display and leaves the stored value unchanged. Kg rows show
            // three decimals and other units none: 1.25 Kg shows as 1.250 under en-US, and 3 Adet
            // shows as 3.
            if (gridsatislistesi.Columns[e.ColumnIndex].Name != "Miktar") return;

            string birim = gridsatislistesi.Rows[e.RowIndex].Cells["Birim"]?.Value?.ToString();
            // A null quantity keeps the default display.
            if (e.Value == null) return;

            if (birim == "Kg")
            {
                // Convert.ToDecimal needs a number, or text in the current culture's format.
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
        /// Applies the same rule to gridsatislistesi1, keyed on Birim2 and Miktar2, so copied lines
        /// keep their quantity display.
        /// </summary>
        private void gridsatislistesi1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (gridsatislistesi1.Columns[e.ColumnIndex].Name != "Miktar2") return;
            string birim = gridsatislistesi1.Rows[e.RowIndex].Cells["Birim2"]?.Value?.ToString();
            if (e.Value == null) return;

            if (birim == "Kg")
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
        /// Disposes the designer components only; _db is disposed by the FormClosed handler set in
        /// the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. It builds both grids' columns, whose Name values are the keys that
        /// every string lookup in this class uses, sets groupBox1 to cover the panel, and wires
        /// most event handlers. The date-check handler is attached in Load.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new DataGridViewImageColumn();
            this.bDigerUrun = new Button();
            this.tbarkod = new TextBox();
            this.tCari = new TextBox();
            this.label2 = new Label();
            this.bpAra = new Button();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.tIskonto1 = new TextBox();
            this.button15 = new Button();
            this.button6 = new Button();
            this.tAraToplam1 = new TextBox();
            this.button4 = new Button();
            this.button3 = new Button();
            this.tGenelToplam1 = new TextBox();
            this.tKdvToplam1 = new TextBox();
            this.gridsatislistesi = new DataGridView();
            this.Barkod = new DataGridViewTextBoxColumn();
            this.UrunGrup = new DataGridViewTextBoxColumn();
            this.Urunadi = new DataGridViewTextBoxColumn();
            this.Birim = new DataGridViewTextBoxColumn();
            this.Fiyat = new DataGridViewTextBoxColumn();
            this.Miktar = new DataGridViewTextBoxColumn();
            this.AlisFiyati = new DataGridViewTextBoxColumn();
            this.KdvOrani = new DataGridViewTextBoxColumn();
            this.KdvTutari = new DataGridViewTextBoxColumn();
            this.KdvToplam = new DataGridViewTextBoxColumn();
            this.Toplam = new DataGridViewTextBoxColumn();
            this.Sil = new DataGridViewImageColumn();
            this.Uygula = new DataGridViewButtonColumn();
            this.gridsatislistesi1 = new DataGridView();
            this.Barkod2 = new DataGridViewTextBoxColumn();
            this.UrunGrup2 = new DataGridViewTextBoxColumn();
            this.UrunAdi2 = new DataGridViewTextBoxColumn();
            this.Birim2 = new DataGridViewTextBoxColumn();
            this.Fiyat2 = new DataGridViewTextBoxColumn();
            this.Miktar2 = new DataGridViewTextBoxColumn();
            this.Alis2 = new DataGridViewTextBoxColumn();
            this.KdvOrani2 = new DataGridViewTextBoxColumn();
            this.KdvTutari2 = new DataGridViewTextBoxColumn();
            this.KdvToplam2 = new DataGridViewTextBoxColumn();
            this.Toplam2 = new DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn3 = new DataGridViewImageColumn();
            this.bbSatisf = new Button();
            this.tEvrakNo = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.maskTarih = new MaskedTextBox();
            this.tTelefon = new TextBox();
            this.label6 = new Label();
            this.tEposta = new TextBox();
            this.label7 = new Label();
            this.bUrunEkle = new Button();
            this.button2 = new Button();
            this.button13 = new Button();
            this.button12 = new Button();
            this.button14 = new Button();
            this.grIskonto = new GroupBox();
            this.rdtutar = new RadioButton();
            this.label1 = new Label();
            this.rdyuzde = new RadioButton();
            this.tToplamIndirim = new TextBox();
            this.bIskontoUygula = new Button();
            this.tyuzde = new TextBox();
            this.button8 = new Button();
            this.label8 = new Label();
            this.lkullanici = new Label();
            this.button18 = new Button();
            this.button17 = new Button();
            this.chEvrakNo = new CheckBox();
            this.tgeneltoplam = new TextBox();
            this.tKdvToplam = new TextBox();
            this.bIskonto = new Button();
            this.tAraToplam = new TextBox();
            this.lNakit = new Label();
            this.lveresiye = new Label();
            this.groupBox1 = new GroupBox();
            this.chTeklif = new CheckBox();
            this.label9 = new Label();
            this.chSiparis = new CheckBox();
            this.tIskonto = new TextBox();
            this.button49 = new Button();
            this.lKart = new Label();
            this.lBnk = new Label();
            this.tmiktar = new Button();
            this.lBnkKod = new Label();
            this.fttur = new Button();
            this.brenklia = new Button();
            this.button1 = new Button();
            this.button5 = new Button();
            this.bTemizle = new Button();
            this.tCariKod = new TextBox();
            this.tFTIskonto = new TextBox();
            this.label3 = new Label();
            this.splitContainer1 = new SplitContainer();
            this.tResimYol = new Label();
            this.picLogo = new PictureBox();
            this.lDepo = new Label();
            this.button7 = new Button();
            this.lStandart1 = new lStandart();
            this.lStandart5 = new lStandart();
            this.tTeklifTur = new TextBox();
            this.label10 = new Label();
            this.tableLayoutPanel9.SuspendLayout();
            ((ISupportInitialize)(this.gridsatislistesi)).BeginInit();
            ((ISupportInitialize)(this.gridsatislistesi1)).BeginInit();
            this.grIskonto.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Sil";
            this.dataGridViewImageColumn1.MinimumWidth = 6;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 109;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Sil";
            this.dataGridViewImageColumn2.MinimumWidth = 6;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 84;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.HeaderText = "Sil";
            this.dataGridViewImageColumn4.Image = Properties.Resources.sil_s;
            this.dataGridViewImageColumn4.MinimumWidth = 6;
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.Width = 84;
            // 
            // bDigerUrun
            // 
            this.bDigerUrun.BackColor = Color.Teal;
            this.bDigerUrun.FlatAppearance.BorderColor = SystemColors.ControlDarkDark;
            this.bDigerUrun.FlatAppearance.BorderSize = 0;
            this.bDigerUrun.FlatStyle = FlatStyle.Flat;
            this.bDigerUrun.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.bDigerUrun.ForeColor = Color.White;
            this.bDigerUrun.Image = Properties.Resources.silyeni;
            this.bDigerUrun.ImageAlign = ContentAlignment.MiddleRight;
            this.bDigerUrun.Location = new Point(638, 84);
            this.bDigerUrun.Margin = new Padding(1);
            this.bDigerUrun.Name = "bDigerUrun";
            this.bDigerUrun.Size = new Size(199, 27);
            this.bDigerUrun.TabIndex = 0;
            this.bDigerUrun.Text = "Muhtelif Ürün / Hizmet";
            this.bDigerUrun.TextAlign = ContentAlignment.MiddleLeft;
            this.bDigerUrun.UseVisualStyleBackColor = false;
            this.bDigerUrun.Click += new EventHandler(this.bDigerUrun_Click);
            // 
            // tbarkod
            // 
            this.tbarkod.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tbarkod.Location = new Point(839, 11);
            this.tbarkod.Name = "tbarkod";
            this.tbarkod.Size = new Size(30, 26);
            this.tbarkod.TabIndex = 0;
            this.tbarkod.Visible = false;
            // 
            // tCari
            // 
            this.tCari.BackColor = SystemColors.Control;
            this.tCari.BorderStyle = BorderStyle.FixedSingle;
            this.tCari.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tCari.ForeColor = Color.DimGray;
            this.tCari.Location = new Point(123, 42);
            this.tCari.Name = "tCari";
            this.tCari.Size = new Size(151, 26);
            this.tCari.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(35, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(87, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "Ünvan / Ad";
            // 
            // bpAra
            // 
            this.bpAra.BackColor = Color.LightSeaGreen;
            this.bpAra.FlatAppearance.BorderColor = Color.LightSeaGreen;
            this.bpAra.FlatAppearance.BorderSize = 0;
            this.bpAra.FlatStyle = FlatStyle.Flat;
            this.bpAra.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.bpAra.ForeColor = Color.White;
            this.bpAra.Image = Properties.Resources.ara;
            this.bpAra.ImageAlign = ContentAlignment.MiddleRight;
            this.bpAra.Location = new Point(638, 55);
            this.bpAra.Margin = new Padding(1);
            this.bpAra.Name = "bpAra";
            this.bpAra.Size = new Size(199, 27);
            this.bpAra.TabIndex = 11;
            this.bpAra.Text = "Ürün Seç";
            this.bpAra.TextAlign = ContentAlignment.MiddleLeft;
            this.bpAra.UseVisualStyleBackColor = false;
            this.bpAra.Click += new EventHandler(this.bpAra_Click);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.BackColor = SystemColors.ControlLight;
            this.tableLayoutPanel9.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 51.24224F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48.75776F));
            this.tableLayoutPanel9.Controls.Add(this.tIskonto1, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.button15, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.button6, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.tAraToplam1, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.button4, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.button3, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.tGenelToplam1, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.tKdvToplam1, 1, 2);
            this.tableLayoutPanel9.Location = new Point(653, 549);
            this.tableLayoutPanel9.Margin = new Padding(1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 4;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel9.Size = new Size(242, 102);
            this.tableLayoutPanel9.TabIndex = 2;
            // 
            // tIskonto1
            // 
            this.tIskonto1.BackColor = SystemColors.ControlLight;
            this.tIskonto1.BorderStyle = BorderStyle.None;
            this.tIskonto1.Enabled = false;
            this.tIskonto1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tIskonto1.ForeColor = SystemColors.ActiveCaptionText;
            this.tIskonto1.Location = new Point(125, 27);
            this.tIskonto1.Margin = new Padding(1);
            this.tIskonto1.Name = "tIskonto1";
            this.tIskonto1.Size = new Size(110, 16);
            this.tIskonto1.TabIndex = 60;
            this.tIskonto1.Text = "0";
            this.tIskonto1.TextAlign = HorizontalAlignment.Right;
            // 
            // button15
            // 
            this.button15.BackColor = SystemColors.ControlLight;
            this.button15.FlatAppearance.BorderColor = Color.DimGray;
            this.button15.FlatAppearance.BorderSize = 0;
            this.button15.FlatStyle = FlatStyle.Flat;
            this.button15.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button15.ForeColor = SystemColors.ActiveCaptionText;
            this.button15.Location = new Point(2, 27);
            this.button15.Margin = new Padding(1);
            this.button15.Name = "button15";
            this.button15.Size = new Size(110, 22);
            this.button15.TabIndex = 16;
            this.button15.Text = "İskonto Toplam";
            this.button15.TextAlign = ContentAlignment.MiddleRight;
            this.button15.UseVisualStyleBackColor = false;
            // 
            // button6
            // 
            this.button6.BackColor = SystemColors.ControlLight;
            this.button6.FlatAppearance.BorderColor = Color.DimGray;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatStyle = FlatStyle.Flat;
            this.button6.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button6.ForeColor = SystemColors.ActiveCaptionText;
            this.button6.Location = new Point(2, 77);
            this.button6.Margin = new Padding(1);
            this.button6.Name = "button6";
            this.button6.Size = new Size(110, 23);
            this.button6.TabIndex = 12;
            this.button6.Text = "Genel Toplam";
            this.button6.TextAlign = ContentAlignment.MiddleRight;
            this.button6.UseVisualStyleBackColor = false;
            // 
            // tAraToplam1
            // 
            this.tAraToplam1.BackColor = SystemColors.ControlLight;
            this.tAraToplam1.BorderStyle = BorderStyle.None;
            this.tAraToplam1.Enabled = false;
            this.tAraToplam1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tAraToplam1.ForeColor = SystemColors.ActiveCaptionText;
            this.tAraToplam1.Location = new Point(125, 2);
            this.tAraToplam1.Margin = new Padding(1);
            this.tAraToplam1.Multiline = true;
            this.tAraToplam1.Name = "tAraToplam1";
            this.tAraToplam1.Size = new Size(110, 22);
            this.tAraToplam1.TabIndex = 59;
            this.tAraToplam1.Text = "0";
            this.tAraToplam1.TextAlign = HorizontalAlignment.Right;
            // 
            // button4
            // 
            this.button4.BackColor = SystemColors.ControlLight;
            this.button4.FlatAppearance.BorderColor = Color.DimGray;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button4.ForeColor = SystemColors.ActiveCaptionText;
            this.button4.Location = new Point(2, 52);
            this.button4.Margin = new Padding(1);
            this.button4.Name = "button4";
            this.button4.Size = new Size(110, 22);
            this.button4.TabIndex = 10;
            this.button4.Text = "Kdv Toplam";
            this.button4.TextAlign = ContentAlignment.MiddleRight;
            this.button4.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.BackColor = SystemColors.ControlLight;
            this.button3.FlatAppearance.BorderColor = Color.DimGray;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button3.ForeColor = SystemColors.ActiveCaptionText;
            this.button3.Location = new Point(2, 2);
            this.button3.Margin = new Padding(1);
            this.button3.Name = "button3";
            this.button3.Size = new Size(110, 22);
            this.button3.TabIndex = 9;
            this.button3.Text = "Ara Toplam";
            this.button3.TextAlign = ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = false;
            // 
            // tGenelToplam1
            // 
            this.tGenelToplam1.BackColor = SystemColors.ControlLight;
            this.tGenelToplam1.BorderStyle = BorderStyle.None;
            this.tGenelToplam1.Enabled = false;
            this.tGenelToplam1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tGenelToplam1.ForeColor = SystemColors.ActiveCaptionText;
            this.tGenelToplam1.Location = new Point(125, 77);
            this.tGenelToplam1.Margin = new Padding(1);
            this.tGenelToplam1.Name = "tGenelToplam1";
            this.tGenelToplam1.Size = new Size(110, 16);
            this.tGenelToplam1.TabIndex = 57;
            this.tGenelToplam1.Text = "0";
            this.tGenelToplam1.TextAlign = HorizontalAlignment.Right;
            // 
            // tKdvToplam1
            // 
            this.tKdvToplam1.BackColor = SystemColors.ControlLight;
            this.tKdvToplam1.BorderStyle = BorderStyle.None;
            this.tKdvToplam1.Enabled = false;
            this.tKdvToplam1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tKdvToplam1.ForeColor = SystemColors.ActiveCaptionText;
            this.tKdvToplam1.Location = new Point(125, 52);
            this.tKdvToplam1.Margin = new Padding(1);
            this.tKdvToplam1.Name = "tKdvToplam1";
            this.tKdvToplam1.Size = new Size(110, 16);
            this.tKdvToplam1.TabIndex = 58;
            this.tKdvToplam1.Text = "0";
            this.tKdvToplam1.TextAlign = HorizontalAlignment.Right;
            // 
            // gridsatislistesi
            // 
            this.gridsatislistesi.AllowUserToAddRows = false;
            this.gridsatislistesi.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridsatislistesi.BackgroundColor = SystemColors.ControlLight;
            this.gridsatislistesi.BorderStyle = BorderStyle.None;
            this.gridsatislistesi.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.DarkGray;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.Padding = new Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gridsatislistesi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridsatislistesi.ColumnHeadersHeight = 29;
            this.gridsatislistesi.Columns.AddRange(new DataGridViewColumn[] {
            this.Barkod,
            this.UrunGrup,
            this.Urunadi,
            this.Birim,
            this.Fiyat,
            this.Miktar,
            this.AlisFiyati,
            this.KdvOrani,
            this.KdvTutari,
            this.KdvToplam,
            this.Toplam,
            this.Sil,
            this.Uygula});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new Padding(3);
            dataGridViewCellStyle2.SelectionBackColor = Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.gridsatislistesi.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridsatislistesi.EnableHeadersVisualStyles = false;
            this.gridsatislistesi.Location = new Point(10, 195);
            this.gridsatislistesi.Name = "gridsatislistesi";
            this.gridsatislistesi.RowHeadersVisible = false;
            this.gridsatislistesi.RowHeadersWidth = 51;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle3.Padding = new Padding(3);
            this.gridsatislistesi.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridsatislistesi.RowTemplate.Height = 32;
            this.gridsatislistesi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridsatislistesi.Size = new Size(889, 61);
            this.gridsatislistesi.TabIndex = 12;
            this.gridsatislistesi.CellContentClick += new DataGridViewCellEventHandler(this.gridsatislistesi_CellContentClick);
            this.gridsatislistesi.CellEndEdit += new DataGridViewCellEventHandler(this.gridsatislistesi_CellEndEdit);
            this.gridsatislistesi.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridsatislistesi_CellFormatting);
            this.gridsatislistesi.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridsatislistesi_CellValidating);
            this.gridsatislistesi.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridsatislistesi_EditingControlShowing);
            // 
            // Barkod
            // 
            this.Barkod.HeaderText = "Barkod";
            this.Barkod.MinimumWidth = 6;
            this.Barkod.Name = "Barkod";
            this.Barkod.Visible = false;
            // 
            // UrunGrup
            // 
            this.UrunGrup.HeaderText = "UrunGrup";
            this.UrunGrup.MinimumWidth = 6;
            this.UrunGrup.Name = "UrunGrup";
            this.UrunGrup.Visible = false;
            // 
            // Urunadi
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Urunadi.DefaultCellStyle = dataGridViewCellStyle4;
            this.Urunadi.HeaderText = "Ürün Adi";
            this.Urunadi.MinimumWidth = 6;
            this.Urunadi.Name = "UrunAdi";
            // 
            // Birim
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Birim.DefaultCellStyle = dataGridViewCellStyle5;
            this.Birim.HeaderText = "Birim";
            this.Birim.MinimumWidth = 6;
            this.Birim.Name = "Birim";
            // 
            // Fiyat
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.NullValue = null;
            this.Fiyat.DefaultCellStyle = dataGridViewCellStyle6;
            this.Fiyat.HeaderText = "Fiyat";
            this.Fiyat.MinimumWidth = 6;
            this.Fiyat.Name = "Fiyat";
            this.Fiyat.Visible = false;
            // 
            // Miktar
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Miktar.DefaultCellStyle = dataGridViewCellStyle7;
            this.Miktar.HeaderText = "Miktar";
            this.Miktar.MinimumWidth = 6;
            this.Miktar.Name = "Miktar";
            // 
            // AlisFiyati
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.AlisFiyati.DefaultCellStyle = dataGridViewCellStyle8;
            this.AlisFiyati.HeaderText = "Fiyat";
            this.AlisFiyati.MinimumWidth = 6;
            this.AlisFiyati.Name = "AlisFiyati";
            // 
            // KdvOrani
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.KdvOrani.DefaultCellStyle = dataGridViewCellStyle9;
            this.KdvOrani.HeaderText = "KdvOrani";
            this.KdvOrani.MinimumWidth = 6;
            this.KdvOrani.Name = "KdvOrani";
            // 
            // KdvTutari
            // 
            this.KdvTutari.HeaderText = "KdvTutari";
            this.KdvTutari.MinimumWidth = 6;
            this.KdvTutari.Name = "KdvTutari";
            this.KdvTutari.Visible = false;
            // 
            // KdvToplam
            // 
            this.KdvToplam.HeaderText = "KdvToplam";
            this.KdvToplam.MinimumWidth = 6;
            this.KdvToplam.Name = "KdvToplam";
            this.KdvToplam.Visible = false;
            // 
            // Toplam
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = null;
            this.Toplam.DefaultCellStyle = dataGridViewCellStyle10;
            this.Toplam.HeaderText = "Toplam";
            this.Toplam.MinimumWidth = 6;
            this.Toplam.Name = "Toplam";
            this.Toplam.Visible = false;
            // 
            // Sil
            // 
            this.Sil.HeaderText = "Sil";
            this.Sil.Image = Properties.Resources.sil_s;
            this.Sil.MinimumWidth = 6;
            this.Sil.Name = "Sil";
            // 
            // Uygula
            // 
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = Color.Black;
            dataGridViewCellStyle11.ForeColor = Color.White;
            this.Uygula.DefaultCellStyle = dataGridViewCellStyle11;
            this.Uygula.HeaderText = "Ekle";
            this.Uygula.MinimumWidth = 6;
            this.Uygula.Name = "Uygula";
            this.Uygula.Text = "Satır Ekle";
            this.Uygula.ToolTipText = "Satır Ekle";
            this.Uygula.UseColumnTextForButtonValue = true;
            // 
            // gridsatislistesi1
            // 
            this.gridsatislistesi1.AllowDrop = true;
            this.gridsatislistesi1.AllowUserToAddRows = false;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            this.gridsatislistesi1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.gridsatislistesi1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridsatislistesi1.BackgroundColor = SystemColors.ControlLight;
            this.gridsatislistesi1.BorderStyle = BorderStyle.None;
            this.gridsatislistesi1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = Color.Gray;
            dataGridViewCellStyle13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle13.ForeColor = Color.White;
            dataGridViewCellStyle13.Padding = new Padding(3);
            dataGridViewCellStyle13.SelectionBackColor = Color.DimGray;
            dataGridViewCellStyle13.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
            this.gridsatislistesi1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.gridsatislistesi1.ColumnHeadersHeight = 29;
            this.gridsatislistesi1.Columns.AddRange(new DataGridViewColumn[] {
            this.Barkod2,
            this.UrunGrup2,
            this.UrunAdi2,
            this.Birim2,
            this.Fiyat2,
            this.Miktar2,
            this.Alis2,
            this.KdvOrani2,
            this.KdvTutari2,
            this.KdvToplam2,
            this.Toplam2,
            this.dataGridViewImageColumn3});
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = SystemColors.Window;
            dataGridViewCellStyle14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle14.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle14.Padding = new Padding(3);
            dataGridViewCellStyle14.SelectionBackColor = Color.Silver;
            dataGridViewCellStyle14.SelectionForeColor = Color.Black;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
            this.gridsatislistesi1.DefaultCellStyle = dataGridViewCellStyle14;
            this.gridsatislistesi1.EnableHeadersVisualStyles = false;
            this.gridsatislistesi1.Location = new Point(8, 257);
            this.gridsatislistesi1.Name = "gridsatislistesi1";
            this.gridsatislistesi1.RowHeadersVisible = false;
            this.gridsatislistesi1.RowHeadersWidth = 51;
            dataGridViewCellStyle15.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle15.Padding = new Padding(3);
            this.gridsatislistesi1.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.gridsatislistesi1.RowTemplate.Height = 32;
            this.gridsatislistesi1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridsatislistesi1.Size = new Size(891, 288);
            this.gridsatislistesi1.TabIndex = 12;
            this.gridsatislistesi1.CellContentClick += new DataGridViewCellEventHandler(this.gridsatislistesi1_CellContentClick);
            this.gridsatislistesi1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridsatislistesi1_CellFormatting);
            this.gridsatislistesi1.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.gridsatislistesi1_RowPrePaint);
            // 
            // Barkod2
            // 
            this.Barkod2.HeaderText = "Barkod";
            this.Barkod2.MinimumWidth = 6;
            this.Barkod2.Name = "Barkod2";
            // 
            // UrunGrup2
            // 
            this.UrunGrup2.HeaderText = "UrunGrup";
            this.UrunGrup2.MinimumWidth = 6;
            this.UrunGrup2.Name = "UrunGrup2";
            this.UrunGrup2.Visible = false;
            // 
            // UrunAdi2
            // 
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.TopCenter;
            this.UrunAdi2.DefaultCellStyle = dataGridViewCellStyle16;
            this.UrunAdi2.HeaderText = "Ürün Adı";
            this.UrunAdi2.MinimumWidth = 6;
            this.UrunAdi2.Name = "UrunAdi2";
            // 
            // Birim2
            // 
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Birim2.DefaultCellStyle = dataGridViewCellStyle17;
            this.Birim2.HeaderText = "Birim";
            this.Birim2.MinimumWidth = 6;
            this.Birim2.Name = "Birim2";
            // 
            // Fiyat2
            // 
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "C2";
            dataGridViewCellStyle18.NullValue = null;
            this.Fiyat2.DefaultCellStyle = dataGridViewCellStyle18;
            this.Fiyat2.HeaderText = "Fiyat";
            this.Fiyat2.MinimumWidth = 6;
            this.Fiyat2.Name = "Fiyat2";
            this.Fiyat2.Visible = false;
            // 
            // Miktar2
            // 
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Miktar2.DefaultCellStyle = dataGridViewCellStyle19;
            this.Miktar2.HeaderText = "Miktar";
            this.Miktar2.MinimumWidth = 6;
            this.Miktar2.Name = "Miktar2";
            // 
            // Alis2
            // 
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.NullValue = "C";
            this.Alis2.DefaultCellStyle = dataGridViewCellStyle20;
            this.Alis2.HeaderText = "Birim Fiyatı";
            this.Alis2.MinimumWidth = 6;
            this.Alis2.Name = "Alis2";
            // 
            // KdvOrani2
            // 
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.KdvOrani2.DefaultCellStyle = dataGridViewCellStyle21;
            this.KdvOrani2.HeaderText = "Kdv Oranı";
            this.KdvOrani2.MinimumWidth = 6;
            this.KdvOrani2.Name = "KdvOrani2";
            // 
            // KdvTutari2
            // 
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "C2";
            dataGridViewCellStyle22.NullValue = "C";
            this.KdvTutari2.DefaultCellStyle = dataGridViewCellStyle22;
            this.KdvTutari2.HeaderText = "Kdv Tutarı";
            this.KdvTutari2.MinimumWidth = 6;
            this.KdvTutari2.Name = "KdvTutari2";
            this.KdvTutari2.Visible = false;
            // 
            // KdvToplam2
            // 
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "C2";
            dataGridViewCellStyle23.NullValue = "C";
            this.KdvToplam2.DefaultCellStyle = dataGridViewCellStyle23;
            this.KdvToplam2.HeaderText = "Birim Kdv";
            this.KdvToplam2.MinimumWidth = 6;
            this.KdvToplam2.Name = "KdvToplam2";
            // 
            // Toplam2
            // 
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "C2";
            dataGridViewCellStyle24.NullValue = null;
            this.Toplam2.DefaultCellStyle = dataGridViewCellStyle24;
            this.Toplam2.HeaderText = "Toplam";
            this.Toplam2.MinimumWidth = 6;
            this.Toplam2.Name = "Toplam2";
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "Sil";
            this.dataGridViewImageColumn3.Image = Properties.Resources.sil_s;
            this.dataGridViewImageColumn3.MinimumWidth = 6;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            // 
            // bbSatisf
            // 
            this.bbSatisf.BackColor = Color.Tomato;
            this.bbSatisf.FlatAppearance.BorderColor = Color.YellowGreen;
            this.bbSatisf.FlatAppearance.BorderSize = 0;
            this.bbSatisf.FlatStyle = FlatStyle.Flat;
            this.bbSatisf.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.bbSatisf.ForeColor = Color.White;
            this.bbSatisf.Image = Properties.Resources.save;
            this.bbSatisf.ImageAlign = ContentAlignment.TopCenter;
            this.bbSatisf.Location = new Point(19, 576);
            this.bbSatisf.Margin = new Padding(1);
            this.bbSatisf.Name = "bbSatisf";
            this.bbSatisf.Size = new Size(157, 54);
            this.bbSatisf.TabIndex = 2;
            this.bbSatisf.Text = "Kaydet";
            this.bbSatisf.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bbSatisf.UseVisualStyleBackColor = false;
            this.bbSatisf.Click += new EventHandler(this.bbSatisf_Click);
            // 
            // tEvrakNo
            // 
            this.tEvrakNo.BackColor = SystemColors.Control;
            this.tEvrakNo.BorderStyle = BorderStyle.FixedSingle;
            this.tEvrakNo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tEvrakNo.ForeColor = Color.DimGray;
            this.tEvrakNo.Location = new Point(123, 70);
            this.tEvrakNo.Name = "tEvrakNo";
            this.tEvrakNo.Size = new Size(151, 26);
            this.tEvrakNo.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label4.ForeColor = Color.Gray;
            this.label4.Location = new Point(50, 74);
            this.label4.Name = "label4";
            this.label4.Size = new Size(70, 20);
            this.label4.TabIndex = 22;
            this.label4.Text = "Teklif No";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label5.ForeColor = Color.Gray;
            this.label5.Location = new Point(6, 156);
            this.label5.Name = "label5";
            this.label5.Size = new Size(115, 20);
            this.label5.TabIndex = 23;
            this.label5.Text = "Geçerlilik Tarihi";
            // 
            // maskTarih
            // 
            this.maskTarih.BackColor = SystemColors.Control;
            this.maskTarih.BorderStyle = BorderStyle.FixedSingle;
            this.maskTarih.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.maskTarih.ForeColor = Color.DimGray;
            this.maskTarih.Location = new Point(123, 154);
            this.maskTarih.Mask = "00/00/0000";
            this.maskTarih.Name = "maskTarih";
            this.maskTarih.Size = new Size(186, 26);
            this.maskTarih.TabIndex = 25;
            this.maskTarih.ValidatingType = typeof(DateTime);
            // 
            // tTelefon
            // 
            this.tTelefon.BackColor = SystemColors.Control;
            this.tTelefon.BorderStyle = BorderStyle.FixedSingle;
            this.tTelefon.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tTelefon.ForeColor = Color.DimGray;
            this.tTelefon.Location = new Point(123, 98);
            this.tTelefon.Name = "tTelefon";
            this.tTelefon.Size = new Size(186, 26);
            this.tTelefon.TabIndex = 29;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label6.ForeColor = Color.Gray;
            this.label6.Location = new Point(59, 101);
            this.label6.Name = "label6";
            this.label6.Size = new Size(62, 20);
            this.label6.TabIndex = 30;
            this.label6.Text = "Telefon";
            // 
            // tEposta
            // 
            this.tEposta.BackColor = SystemColors.Control;
            this.tEposta.BorderStyle = BorderStyle.FixedSingle;
            this.tEposta.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tEposta.ForeColor = Color.DimGray;
            this.tEposta.Location = new Point(123, 126);
            this.tEposta.Name = "tEposta";
            this.tEposta.Size = new Size(186, 26);
            this.tEposta.TabIndex = 31;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label7.ForeColor = Color.Gray;
            this.label7.Location = new Point(59, 129);
            this.label7.Name = "label7";
            this.label7.Size = new Size(61, 20);
            this.label7.TabIndex = 32;
            this.label7.Text = "EPosta";
            // 
            // bUrunEkle
            // 
            this.bUrunEkle.BackColor = Color.LightSeaGreen;
            this.bUrunEkle.FlatAppearance.BorderColor = SystemColors.ControlDarkDark;
            this.bUrunEkle.FlatAppearance.BorderSize = 0;
            this.bUrunEkle.FlatStyle = FlatStyle.Flat;
            this.bUrunEkle.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.bUrunEkle.ForeColor = Color.White;
            this.bUrunEkle.Image = Properties.Resources.ara;
            this.bUrunEkle.ImageAlign = ContentAlignment.MiddleRight;
            this.bUrunEkle.Location = new Point(867, 62);
            this.bUrunEkle.Margin = new Padding(1);
            this.bUrunEkle.Name = "bUrunEkle";
            this.bUrunEkle.Size = new Size(28, 27);
            this.bUrunEkle.TabIndex = 39;
            this.bUrunEkle.TextAlign = ContentAlignment.MiddleLeft;
            this.bUrunEkle.UseVisualStyleBackColor = false;
            this.bUrunEkle.Visible = false;
            this.bUrunEkle.Click += new EventHandler(this.bpAra_Click);
            // 
            // button2
            // 
            this.button2.BackColor = Color.Teal;
            this.button2.FlatAppearance.BorderColor = Color.Teal;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button2.ForeColor = Color.White;
            this.button2.Image = Properties.Resources.silyeni;
            this.button2.Location = new Point(868, 91);
            this.button2.Margin = new Padding(1);
            this.button2.Name = "button2";
            this.button2.Size = new Size(27, 27);
            this.button2.TabIndex = 42;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.bDigerUrun_Click);
            // 
            // button13
            // 
            this.button13.BackColor = Color.SlateGray;
            this.button13.FlatAppearance.BorderColor = SystemColors.ControlDarkDark;
            this.button13.FlatAppearance.BorderSize = 0;
            this.button13.FlatStyle = FlatStyle.Flat;
            this.button13.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button13.ForeColor = Color.White;
            this.button13.Image = Properties.Resources.silyeni;
            this.button13.ImageAlign = ContentAlignment.MiddleRight;
            this.button13.Location = new Point(638, 113);
            this.button13.Margin = new Padding(1);
            this.button13.Name = "button13";
            this.button13.Size = new Size(199, 27);
            this.button13.TabIndex = 49;
            this.button13.Text = "Gönderim Bedeli";
            this.button13.TextAlign = ContentAlignment.MiddleLeft;
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new EventHandler(this.button13_Click);
            // 
            // button12
            // 
            this.button12.BackColor = Color.SlateGray;
            this.button12.FlatAppearance.BorderColor = Color.DimGray;
            this.button12.FlatStyle = FlatStyle.Flat;
            this.button12.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button12.ForeColor = Color.White;
            this.button12.Image = Properties.Resources.silyeni;
            this.button12.Location = new Point(867, 120);
            this.button12.Margin = new Padding(1);
            this.button12.Name = "button12";
            this.button12.Size = new Size(28, 27);
            this.button12.TabIndex = 50;
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Visible = false;
            this.button12.Click += new EventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.BackColor = Color.Transparent;
            this.button14.FlatAppearance.BorderColor = Color.DimGray;
            this.button14.FlatStyle = FlatStyle.Flat;
            this.button14.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button14.ForeColor = Color.White;
            this.button14.Image = Properties.Resources.barcod24;
            this.button14.Location = new Point(870, 10);
            this.button14.Margin = new Padding(1);
            this.button14.Name = "button14";
            this.button14.Size = new Size(28, 26);
            this.button14.TabIndex = 51;
            this.button14.TextAlign = ContentAlignment.MiddleLeft;
            this.button14.UseVisualStyleBackColor = false;
            this.button14.Visible = false;
            this.button14.Click += new EventHandler(this.button14_Click);
            // 
            // grIskonto
            // 
            this.grIskonto.BackColor = SystemColors.ScrollBar;
            this.grIskonto.Controls.Add(this.rdtutar);
            this.grIskonto.Controls.Add(this.label1);
            this.grIskonto.Controls.Add(this.rdyuzde);
            this.grIskonto.Controls.Add(this.tToplamIndirim);
            this.grIskonto.Controls.Add(this.bIskontoUygula);
            this.grIskonto.Controls.Add(this.tyuzde);
            this.grIskonto.Controls.Add(this.button8);
            this.grIskonto.Controls.Add(this.label8);
            this.grIskonto.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.grIskonto.Location = new Point(247, 554);
            this.grIskonto.Margin = new Padding(2);
            this.grIskonto.Name = "grIskonto";
            this.grIskonto.Padding = new Padding(2);
            this.grIskonto.Size = new Size(404, 91);
            this.grIskonto.TabIndex = 54;
            this.grIskonto.TabStop = false;
            this.grIskonto.Visible = false;
            // 
            // rdtutar
            // 
            this.rdtutar.AutoSize = true;
            this.rdtutar.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.rdtutar.Location = new Point(105, 23);
            this.rdtutar.Margin = new Padding(2);
            this.rdtutar.Name = "rdtutar";
            this.rdtutar.Size = new Size(74, 22);
            this.rdtutar.TabIndex = 1;
            this.rdtutar.TabStop = true;
            this.rdtutar.Text = "Rakam";
            this.rdtutar.UseVisualStyleBackColor = true;
            this.rdtutar.CheckedChanged += new EventHandler(this.rdtutar_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = Color.FromArgb(64, 64, 64);
            this.label1.Location = new Point(7, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(23, 20);
            this.label1.TabIndex = 53;
            this.label1.Text = "%";
            // 
            // rdyuzde
            // 
            this.rdyuzde.AutoSize = true;
            this.rdyuzde.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.rdyuzde.Location = new Point(29, 24);
            this.rdyuzde.Margin = new Padding(2);
            this.rdyuzde.Name = "rdyuzde";
            this.rdyuzde.Size = new Size(67, 22);
            this.rdyuzde.TabIndex = 0;
            this.rdyuzde.TabStop = true;
            this.rdyuzde.Text = "Yüzde";
            this.rdyuzde.UseVisualStyleBackColor = true;
            this.rdyuzde.CheckedChanged += new EventHandler(this.rdyuzde_CheckedChanged);
            // 
            // tToplamIndirim
            // 
            this.tToplamIndirim.Enabled = false;
            this.tToplamIndirim.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tToplamIndirim.Location = new Point(88, 48);
            this.tToplamIndirim.Name = "tToplamIndirim";
            this.tToplamIndirim.Size = new Size(110, 26);
            this.tToplamIndirim.TabIndex = 40;
            this.tToplamIndirim.Text = "0";
            this.tToplamIndirim.TextAlign = HorizontalAlignment.Right;
            this.tToplamIndirim.TextChanged += new EventHandler(this.tToplamIndırım_TextChanged);
            this.tToplamIndirim.KeyPress += new KeyPressEventHandler(this.tToplamIndırım_KeyPress);
            this.tToplamIndirim.Leave += new EventHandler(this.tToplamIndırım_Leave);
            // 
            // bIskontoUygula
            // 
            this.bIskontoUygula.BackColor = Color.DarkOrange;
            this.bIskontoUygula.FlatAppearance.BorderColor = Color.DimGray;
            this.bIskontoUygula.FlatAppearance.BorderSize = 0;
            this.bIskontoUygula.FlatStyle = FlatStyle.Flat;
            this.bIskontoUygula.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.bIskontoUygula.ForeColor = Color.White;
            this.bIskontoUygula.Location = new Point(201, 40);
            this.bIskontoUygula.Margin = new Padding(1);
            this.bIskontoUygula.Name = "bIskontoUygula";
            this.bIskontoUygula.Size = new Size(93, 37);
            this.bIskontoUygula.TabIndex = 43;
            this.bIskontoUygula.Text = "Uygula";
            this.bIskontoUygula.UseVisualStyleBackColor = false;
            this.bIskontoUygula.Click += new EventHandler(this.bIskontoUygula_Click);
            // 
            // tyuzde
            // 
            this.tyuzde.Enabled = false;
            this.tyuzde.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tyuzde.Location = new Point(29, 48);
            this.tyuzde.Name = "tyuzde";
            this.tyuzde.Size = new Size(58, 26);
            this.tyuzde.TabIndex = 47;
            this.tyuzde.Text = "0";
            this.tyuzde.TextAlign = HorizontalAlignment.Right;
            // 
            // button8
            // 
            this.button8.BackColor = Color.Gray;
            this.button8.FlatAppearance.BorderColor = Color.DimGray;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatStyle = FlatStyle.Flat;
            this.button8.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button8.ForeColor = Color.White;
            this.button8.Location = new Point(295, 40);
            this.button8.Margin = new Padding(1);
            this.button8.Name = "button8";
            this.button8.Size = new Size(90, 37);
            this.button8.TabIndex = 48;
            this.button8.Text = "Temizle";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // label8
            // 
            this.label8.BackColor = Color.DarkGray;
            this.label8.Cursor = Cursors.Hand;
            this.label8.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(380, 6);
            this.label8.Name = "label8";
            this.label8.Size = new Size(19, 20);
            this.label8.TabIndex = 34;
            this.label8.Text = "X";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            this.label8.Click += new EventHandler(this.label8_Click);
            // 
            // lkullanici
            // 
            this.lkullanici.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lkullanici.ForeColor = Color.DimGray;
            this.lkullanici.Location = new Point(27, 589);
            this.lkullanici.Name = "lkullanici";
            this.lkullanici.Size = new Size(59, 15);
            this.lkullanici.TabIndex = 5;
            this.lkullanici.Text = "KULLANICI";
            this.lkullanici.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button18
            // 
            this.button18.BackColor = Color.Gray;
            this.button18.FlatAppearance.BorderColor = Color.Purple;
            this.button18.FlatAppearance.BorderSize = 0;
            this.button18.FlatStyle = FlatStyle.Flat;
            this.button18.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button18.ForeColor = Color.White;
            this.button18.Image = Properties.Resources.silyeni;
            this.button18.ImageAlign = ContentAlignment.MiddleRight;
            this.button18.Location = new Point(452, 574);
            this.button18.Margin = new Padding(1);
            this.button18.Name = "button18";
            this.button18.Size = new Size(199, 27);
            this.button18.TabIndex = 55;
            this.button18.Text = "İskonto Uygula";
            this.button18.TextAlign = ContentAlignment.MiddleLeft;
            this.button18.UseVisualStyleBackColor = false;
            this.button18.Click += new EventHandler(this.button18_Click);
            // 
            // button17
            // 
            this.button17.BackColor = Color.Gray;
            this.button17.FlatAppearance.BorderColor = Color.DimGray;
            this.button17.FlatStyle = FlatStyle.Flat;
            this.button17.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button17.ForeColor = Color.White;
            this.button17.Image = Properties.Resources.silyeni;
            this.button17.Location = new Point(867, 149);
            this.button17.Margin = new Padding(1);
            this.button17.Name = "button17";
            this.button17.Size = new Size(27, 27);
            this.button17.TabIndex = 56;
            this.button17.UseVisualStyleBackColor = false;
            this.button17.Visible = false;
            this.button17.Click += new EventHandler(this.button18_Click);
            // 
            // chEvrakNo
            // 
            this.chEvrakNo.Appearance = Appearance.Button;
            this.chEvrakNo.BackColor = Color.DarkCyan;
            this.chEvrakNo.Cursor = Cursors.Hand;
            this.chEvrakNo.FlatAppearance.BorderColor = Color.DimGray;
            this.chEvrakNo.FlatStyle = FlatStyle.Flat;
            this.chEvrakNo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.chEvrakNo.ForeColor = Color.White;
            this.chEvrakNo.Location = new Point(277, 71);
            this.chEvrakNo.Name = "chEvrakNo";
            this.chEvrakNo.Size = new Size(32, 25);
            this.chEvrakNo.TabIndex = 119;
            this.chEvrakNo.Text = "...";
            this.chEvrakNo.TextAlign = ContentAlignment.MiddleCenter;
            this.chEvrakNo.UseVisualStyleBackColor = false;
            this.chEvrakNo.CheckedChanged += new EventHandler(this.chEvrakNo_CheckedChanged);
            // 
            // tgeneltoplam
            // 
            this.tgeneltoplam.BackColor = SystemColors.GradientInactiveCaption;
            this.tgeneltoplam.BorderStyle = BorderStyle.None;
            this.tgeneltoplam.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tgeneltoplam.ForeColor = SystemColors.ActiveCaptionText;
            this.tgeneltoplam.Location = new Point(36, 587);
            this.tgeneltoplam.Margin = new Padding(1);
            this.tgeneltoplam.Name = "tgeneltoplam";
            this.tgeneltoplam.Size = new Size(12, 16);
            this.tgeneltoplam.TabIndex = 0;
            this.tgeneltoplam.Text = "0";
            this.tgeneltoplam.TextAlign = HorizontalAlignment.Right;
            this.tgeneltoplam.Visible = false;
            // 
            // tKdvToplam
            // 
            this.tKdvToplam.BackColor = SystemColors.GradientInactiveCaption;
            this.tKdvToplam.BorderStyle = BorderStyle.None;
            this.tKdvToplam.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tKdvToplam.ForeColor = SystemColors.ActiveCaptionText;
            this.tKdvToplam.Location = new Point(36, 595);
            this.tKdvToplam.Margin = new Padding(1);
            this.tKdvToplam.Name = "tKdvToplam";
            this.tKdvToplam.Size = new Size(12, 16);
            this.tKdvToplam.TabIndex = 2;
            this.tKdvToplam.Text = "0";
            this.tKdvToplam.TextAlign = HorizontalAlignment.Right;
            this.tKdvToplam.Visible = false;
            // 
            // bIskonto
            // 
            this.bIskonto.BackColor = Color.Green;
            this.bIskonto.FlatAppearance.BorderColor = Color.DimGray;
            this.bIskonto.FlatStyle = FlatStyle.Flat;
            this.bIskonto.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.bIskonto.ForeColor = Color.White;
            this.bIskonto.Location = new Point(28, 597);
            this.bIskonto.Margin = new Padding(1);
            this.bIskonto.Name = "bIskonto";
            this.bIskonto.Size = new Size(28, 20);
            this.bIskonto.TabIndex = 52;
            this.bIskonto.Text = "Uygula";
            this.bIskonto.UseVisualStyleBackColor = false;
            this.bIskonto.Visible = false;
            this.bIskonto.Click += new EventHandler(this.bIskonto_Click);
            // 
            // tAraToplam
            // 
            this.tAraToplam.BackColor = SystemColors.GradientInactiveCaption;
            this.tAraToplam.BorderStyle = BorderStyle.None;
            this.tAraToplam.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tAraToplam.ForeColor = SystemColors.ActiveCaptionText;
            this.tAraToplam.Location = new Point(37, 578);
            this.tAraToplam.Margin = new Padding(1);
            this.tAraToplam.Multiline = true;
            this.tAraToplam.Name = "tAraToplam";
            this.tAraToplam.Size = new Size(12, 23);
            this.tAraToplam.TabIndex = 8;
            this.tAraToplam.Text = "0";
            this.tAraToplam.TextAlign = HorizontalAlignment.Right;
            this.tAraToplam.Visible = false;
            // 
            // lNakit
            // 
            this.lNakit.AutoSize = true;
            this.lNakit.Location = new Point(33, 596);
            this.lNakit.Name = "lNakit";
            this.lNakit.Size = new Size(32, 13);
            this.lNakit.TabIndex = 7;
            this.lNakit.Text = "Nakit";
            this.lNakit.Visible = false;
            // 
            // lveresiye
            // 
            this.lveresiye.AutoSize = true;
            this.lveresiye.Cursor = Cursors.Hand;
            this.lveresiye.Location = new Point(28, 595);
            this.lveresiye.Name = "lveresiye";
            this.lveresiye.Size = new Size(13, 13);
            this.lveresiye.TabIndex = 6;
            this.lveresiye.Text = "0";
            this.lveresiye.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.chTeklif);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.chSiparis);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.groupBox1.Location = new Point(0, 2);
            this.groupBox1.Margin = new Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(932, 657);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            // 
            // chTeklif
            // 
            this.chTeklif.Appearance = Appearance.Button;
            this.chTeklif.BackColor = Color.CadetBlue;
            this.chTeklif.Cursor = Cursors.Hand;
            this.chTeklif.FlatAppearance.BorderColor = Color.SteelBlue;
            this.chTeklif.FlatAppearance.BorderSize = 0;
            this.chTeklif.FlatStyle = FlatStyle.Flat;
            this.chTeklif.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.chTeklif.ForeColor = Color.White;
            this.chTeklif.Location = new Point(166, 241);
            this.chTeklif.Name = "chTeklif";
            this.chTeklif.Size = new Size(300, 111);
            this.chTeklif.TabIndex = 54;
            this.chTeklif.Text = "Teklif";
            this.chTeklif.TextAlign = ContentAlignment.MiddleCenter;
            this.chTeklif.UseVisualStyleBackColor = false;
            this.chTeklif.CheckedChanged += new EventHandler(this.chTeklif_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label9.ForeColor = Color.FromArgb(64, 64, 64);
            this.label9.Location = new Point(6, 41);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0, 20);
            this.label9.TabIndex = 53;
            // 
            // chSiparis
            // 
            this.chSiparis.Appearance = Appearance.Button;
            this.chSiparis.BackColor = Color.Teal;
            this.chSiparis.Cursor = Cursors.Hand;
            this.chSiparis.FlatAppearance.BorderColor = Color.ForestGreen;
            this.chSiparis.FlatAppearance.BorderSize = 0;
            this.chSiparis.FlatStyle = FlatStyle.Flat;
            this.chSiparis.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.chSiparis.ForeColor = Color.White;
            this.chSiparis.Location = new Point(467, 241);
            this.chSiparis.Name = "chSiparis";
            this.chSiparis.Size = new Size(300, 111);
            this.chSiparis.TabIndex = 4;
            this.chSiparis.Text = "Sipariş ";
            this.chSiparis.TextAlign = ContentAlignment.MiddleCenter;
            this.chSiparis.UseVisualStyleBackColor = false;
            this.chSiparis.CheckedChanged += new EventHandler(this.chSiparis_CheckedChanged);
            // 
            // tIskonto
            // 
            this.tIskonto.BackColor = SystemColors.GradientInactiveCaption;
            this.tIskonto.BorderStyle = BorderStyle.None;
            this.tIskonto.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tIskonto.ForeColor = SystemColors.ActiveCaptionText;
            this.tIskonto.Location = new Point(32, 580);
            this.tIskonto.Margin = new Padding(1);
            this.tIskonto.Name = "tIskonto";
            this.tIskonto.Size = new Size(12, 16);
            this.tIskonto.TabIndex = 18;
            this.tIskonto.Text = "0";
            this.tIskonto.TextAlign = HorizontalAlignment.Right;
            this.tIskonto.Visible = false;
            // 
            // button49
            // 
            this.button49.BackColor = Color.MediumSeaGreen;
            this.button49.FlatAppearance.BorderColor = Color.DimGray;
            this.button49.FlatStyle = FlatStyle.Flat;
            this.button49.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button49.ForeColor = Color.White;
            this.button49.Location = new Point(28, 588);
            this.button49.Margin = new Padding(1);
            this.button49.Name = "button49";
            this.button49.Size = new Size(32, 28);
            this.button49.TabIndex = 3;
            this.button49.Text = "İade İşlemi";
            this.button49.UseVisualStyleBackColor = false;
            this.button49.Visible = false;
            // 
            // lKart
            // 
            this.lKart.AutoSize = true;
            this.lKart.Location = new Point(34, 592);
            this.lKart.Name = "lKart";
            this.lKart.Size = new Size(26, 13);
            this.lKart.TabIndex = 6;
            this.lKart.Text = "Kart";
            this.lKart.Visible = false;
            // 
            // lBnk
            // 
            this.lBnk.AutoSize = true;
            this.lBnk.Cursor = Cursors.Hand;
            this.lBnk.Location = new Point(24, 578);
            this.lBnk.Name = "lBnk";
            this.lBnk.Size = new Size(36, 13);
            this.lBnk.TabIndex = 6;
            this.lBnk.Text = "Ayarla";
            this.lBnk.Visible = false;
            // 
            // tmiktar
            // 
            this.tmiktar.Location = new Point(31, 580);
            this.tmiktar.Name = "tmiktar";
            this.tmiktar.Size = new Size(32, 29);
            this.tmiktar.TabIndex = 23;
            this.tmiktar.Text = "1";
            this.tmiktar.UseVisualStyleBackColor = true;
            this.tmiktar.Visible = false;
            // 
            // lBnkKod
            // 
            this.lBnkKod.AutoSize = true;
            this.lBnkKod.Location = new Point(42, 587);
            this.lBnkKod.Name = "lBnkKod";
            this.lBnkKod.Size = new Size(13, 13);
            this.lBnkKod.TabIndex = 7;
            this.lBnkKod.Text = "0";
            this.lBnkKod.UseWaitCursor = true;
            this.lBnkKod.Visible = false;
            // 
            // fttur
            // 
            this.fttur.BackColor = SystemColors.GradientInactiveCaption;
            this.fttur.FlatAppearance.BorderColor = Color.DimGray;
            this.fttur.FlatAppearance.BorderSize = 0;
            this.fttur.FlatStyle = FlatStyle.Flat;
            this.fttur.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.fttur.ForeColor = SystemColors.ActiveCaptionText;
            this.fttur.Location = new Point(26, 586);
            this.fttur.Margin = new Padding(1);
            this.fttur.Name = "fttur";
            this.fttur.Size = new Size(23, 23);
            this.fttur.TabIndex = 22;
            this.fttur.Text = "Ara Toplam";
            this.fttur.TextAlign = ContentAlignment.MiddleRight;
            this.fttur.UseVisualStyleBackColor = false;
            this.fttur.Visible = false;
            // 
            // brenklia
            // 
            this.brenklia.Location = new Point(36, 589);
            this.brenklia.Name = "brenklia";
            this.brenklia.Size = new Size(42, 29);
            this.brenklia.TabIndex = 12;
            this.brenklia.Text = "1";
            this.brenklia.UseVisualStyleBackColor = true;
            this.brenklia.Visible = false;
            // 
            // button1
            // 
            this.button1.BackColor = Color.OrangeRed;
            this.button1.FlatAppearance.BorderColor = Color.DimGray;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(25, 582);
            this.button1.Margin = new Padding(1);
            this.button1.Name = "button1";
            this.button1.Size = new Size(32, 27);
            this.button1.TabIndex = 10;
            this.button1.Text = "İskonto";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // button5
            // 
            this.button5.BackColor = SystemColors.GradientInactiveCaption;
            this.button5.FlatAppearance.BorderColor = Color.DimGray;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button5.ForeColor = SystemColors.ActiveCaptionText;
            this.button5.Location = new Point(35, 589);
            this.button5.Margin = new Padding(1);
            this.button5.Name = "button5";
            this.button5.Size = new Size(24, 27);
            this.button5.TabIndex = 11;
            this.button5.Text = "İskonto";
            this.button5.TextAlign = ContentAlignment.MiddleRight;
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Visible = false;
            // 
            // bTemizle
            // 
            this.bTemizle.BackColor = Color.CadetBlue;
            this.bTemizle.FlatAppearance.BorderColor = Color.DimGray;
            this.bTemizle.FlatStyle = FlatStyle.Flat;
            this.bTemizle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.bTemizle.ForeColor = Color.White;
            this.bTemizle.Location = new Point(25, 586);
            this.bTemizle.Margin = new Padding(1);
            this.bTemizle.Name = "bTemizle";
            this.bTemizle.Size = new Size(31, 25);
            this.bTemizle.TabIndex = 7;
            this.bTemizle.Text = "Temizle";
            this.bTemizle.UseVisualStyleBackColor = false;
            this.bTemizle.Visible = false;
            // 
            // tCariKod
            // 
            this.tCariKod.BackColor = SystemColors.InactiveBorder;
            this.tCariKod.Enabled = false;
            this.tCariKod.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tCariKod.Location = new Point(23, 580);
            this.tCariKod.Name = "tCariKod";
            this.tCariKod.Size = new Size(33, 26);
            this.tCariKod.TabIndex = 13;
            this.tCariKod.Visible = false;
            // 
            // tFTIskonto
            // 
            this.tFTIskonto.BackColor = SystemColors.GradientInactiveCaption;
            this.tFTIskonto.BorderStyle = BorderStyle.None;
            this.tFTIskonto.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tFTIskonto.ForeColor = SystemColors.ActiveCaptionText;
            this.tFTIskonto.Location = new Point(36, 595);
            this.tFTIskonto.Margin = new Padding(1);
            this.tFTIskonto.Name = "tFTIskonto";
            this.tFTIskonto.Size = new Size(34, 19);
            this.tFTIskonto.TabIndex = 3;
            this.tFTIskonto.Text = "0";
            this.tFTIskonto.TextAlign = HorizontalAlignment.Right;
            this.tFTIskonto.Visible = false;
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label3.ForeColor = Color.FromArgb(64, 64, 64);
            this.label3.Location = new Point(27, 591);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 20);
            this.label3.TabIndex = 21;
            this.label3.Text = "Cari Kod";
            this.label3.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = Color.LightGray;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.bbSatisf);
            this.splitContainer1.Panel1.Controls.Add(this.tResimYol);
            this.splitContainer1.Panel1.Controls.Add(this.grIskonto);
            this.splitContainer1.Panel1.Controls.Add(this.picLogo);
            this.splitContainer1.Panel1.Controls.Add(this.lDepo);
            this.splitContainer1.Panel1.Controls.Add(this.button7);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.button18);
            this.splitContainer1.Panel1.Controls.Add(this.tFTIskonto);
            this.splitContainer1.Panel1.Controls.Add(this.bDigerUrun);
            this.splitContainer1.Panel1.Controls.Add(this.tCariKod);
            this.splitContainer1.Panel1.Controls.Add(this.tbarkod);
            this.splitContainer1.Panel1.Controls.Add(this.bpAra);
            this.splitContainer1.Panel1.Controls.Add(this.bTemizle);
            this.splitContainer1.Panel1.Controls.Add(this.bUrunEkle);
            this.splitContainer1.Panel1.Controls.Add(this.button5);
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.button13);
            this.splitContainer1.Panel1.Controls.Add(this.brenklia);
            this.splitContainer1.Panel1.Controls.Add(this.button12);
            this.splitContainer1.Panel1.Controls.Add(this.fttur);
            this.splitContainer1.Panel1.Controls.Add(this.button14);
            this.splitContainer1.Panel1.Controls.Add(this.lBnkKod);
            this.splitContainer1.Panel1.Controls.Add(this.button17);
            this.splitContainer1.Panel1.Controls.Add(this.tmiktar);
            this.splitContainer1.Panel1.Controls.Add(this.lBnk);
            this.splitContainer1.Panel1.Controls.Add(this.lKart);
            this.splitContainer1.Panel1.Controls.Add(this.button49);
            this.splitContainer1.Panel1.Controls.Add(this.tIskonto);
            this.splitContainer1.Panel1.Controls.Add(this.lveresiye);
            this.splitContainer1.Panel1.Controls.Add(this.lNakit);
            this.splitContainer1.Panel1.Controls.Add(this.tAraToplam);
            this.splitContainer1.Panel1.Controls.Add(this.bIskonto);
            this.splitContainer1.Panel1.Controls.Add(this.tKdvToplam);
            this.splitContainer1.Panel1.Controls.Add(this.tgeneltoplam);
            this.splitContainer1.Panel1.Controls.Add(this.lStandart1);
            this.splitContainer1.Panel1.Controls.Add(this.lStandart5);
            this.splitContainer1.Panel1.Controls.Add(this.chEvrakNo);
            this.splitContainer1.Panel1.Controls.Add(this.lkullanici);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.tEposta);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.tTelefon);
            this.splitContainer1.Panel1.Controls.Add(this.maskTarih);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.tEvrakNo);
            this.splitContainer1.Panel1.Controls.Add(this.gridsatislistesi1);
            this.splitContainer1.Panel1.Controls.Add(this.gridsatislistesi);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel9);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.tCari);
            this.splitContainer1.Panel1.Controls.Add(this.tTeklifTur);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Paint += new PaintEventHandler(this.splitContainer1_Panel1_Paint);
            this.splitContainer1.Size = new Size(934, 661);
            this.splitContainer1.SplitterDistance = 902;
            this.splitContainer1.TabIndex = 4;
            // 
            // tResimYol
            // 
            this.tResimYol.Anchor = AnchorStyles.Right;
            this.tResimYol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tResimYol.ForeColor = Color.DimGray;
            this.tResimYol.Location = new Point(71, 597);
            this.tResimYol.Name = "tResimYol";
            this.tResimYol.Size = new Size(30, 15);
            this.tResimYol.TabIndex = 160;
            this.tResimYol.TextAlign = ContentAlignment.MiddleRight;
            this.tResimYol.Visible = false;
            // 
            // picLogo
            // 
            this.picLogo.BackgroundImageLayout = ImageLayout.None;
            this.picLogo.Image = Properties.Resources.fx_scan4;
            this.picLogo.Location = new Point(420, 43);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(110, 110);
            this.picLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 159;
            this.picLogo.TabStop = false;
            // 
            // lDepo
            // 
            this.lDepo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lDepo.ForeColor = Color.DimGray;
            this.lDepo.Location = new Point(28, 615);
            this.lDepo.Name = "lDepo";
            this.lDepo.Size = new Size(16, 15);
            this.lDepo.TabIndex = 158;
            this.lDepo.Text = "KULLANICI";
            this.lDepo.TextAlign = ContentAlignment.MiddleCenter;
            this.lDepo.Visible = false;
            // 
            // button7
            // 
            this.button7.BackColor = Color.YellowGreen;
            this.button7.FlatAppearance.BorderColor = Color.DimGray;
            this.button7.FlatStyle = FlatStyle.Flat;
            this.button7.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.button7.ForeColor = Color.White;
            this.button7.Image = Properties.Resources.ara;
            this.button7.Location = new Point(277, 43);
            this.button7.Margin = new Padding(1);
            this.button7.Name = "button7";
            this.button7.Size = new Size(32, 25);
            this.button7.TabIndex = 157;
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // lStandart1
            // 
            this.lStandart1.AutoSize = true;
            this.lStandart1.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart1.ForeColor = Color.FromArgb(64, 64, 64);
            this.lStandart1.Location = new Point(313, 74);
            this.lStandart1.Name = "lStandart1";
            this.lStandart1.Size = new Size(15, 20);
            this.lStandart1.TabIndex = 121;
            this.lStandart1.Text = "*";
            // 
            // lStandart5
            // 
            this.lStandart5.AutoSize = true;
            this.lStandart5.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart5.ForeColor = Color.FromArgb(64, 64, 64);
            this.lStandart5.Location = new Point(313, 46);
            this.lStandart5.Name = "lStandart5";
            this.lStandart5.Size = new Size(15, 20);
            this.lStandart5.TabIndex = 120;
            this.lStandart5.Text = "*";
            // 
            // tTeklifTur
            // 
            this.tTeklifTur.BackColor = SystemColors.Control;
            this.tTeklifTur.BorderStyle = BorderStyle.FixedSingle;
            this.tTeklifTur.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tTeklifTur.ForeColor = Color.DimGray;
            this.tTeklifTur.Location = new Point(123, 14);
            this.tTeklifTur.Name = "tTeklifTur";
            this.tTeklifTur.Size = new Size(186, 26);
            this.tTeklifTur.TabIndex = 161;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.label10.ForeColor = Color.Gray;
            this.label10.Location = new Point(38, 17);
            this.label10.Name = "label10";
            this.label10.Size = new Size(82, 20);
            this.label10.TabIndex = 162;
            this.label10.Text = "Teklif Türü";
            // 
            // fTeklifOlustur
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(934, 661);
            this.Controls.Add(this.splitContainer1);
            this.Name = "fTeklifOlustur";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Teklif - Sipariş";
            this.Load += new EventHandler(this.fTeklifOlustur_Load);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((ISupportInitialize)(this.gridsatislistesi)).EndInit();
            ((ISupportInitialize)(this.gridsatislistesi1)).EndInit();
            this.grIskonto.ResumeLayout(false);
            this.grIskonto.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
