/*
 * A WinForms dialog that records one production request as a Recete row. On load it fills a
 * generated document number and today's date. The add button checks the product name and quantity,
 * builds the row from the form's fields and saves it through a database context that lives as long
 * as the form. It then asks an owning fUretimAna to refresh its request list and closes. The small
 * add button opens a separate product dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ObtaVel
{
    public class fUretimTalep : Form
    {
        /// <summary>
        /// Created in the constructor and disposed by the FormClosed handler, so it must not be
        /// used after the form closes.
        /// </summary>
        private BarkodDbEntities2 _db;
        private IContainer components;
        internal TextBox tMiktar3;
        private lStandart lStandart4;
        private lStandart lStandart2;
        internal ComboBox cmbBirim;
        private lStandart lStandart1;
        internal tStandart tBarkod;
        private lStandart lStandart18;
        internal Button bKaydet;
        internal tStandart tTarih;
        internal tStandart tUrunAdi;
        private lStandart lStandart16;
        private lStandart lStandart9;
        private lStandart lStandart19;
        private lStandart lbirim;
        private bStandart bStandart2;
        private lStandart lStandart3;
        internal tStandart tAciklama;
        internal lStandart lKullanici;
        private lStandart lStandart7;
        internal tStandart tEvrakNo;
        internal tStandart cmbDepo;
        internal tStandart cmbUrunGrubu;
        private lStandart lStandart10;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private GroupBox groupBox4;

        public fUretimTalep() {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;

            _db = AppCtx.NewDb();
            FormClosed += (s, e) => { _db?.Dispose(); };
        }

        private void bKaydet_Click(object sender, EventArgs e)
        {
            // tMiktar3 starts as "0", so a quantity of zero passes this check. The key filter
            // admits only a comma as the decimal separator, so the quantity is read the Turkish way
            // whatever the machine's culture; text that is no number is refused.
            double miktari;
            // The name box is disabled in the designer, so it can only be filled by other code
            // setting tUrunAdi.
            if (tUrunAdi.Text != "" && tMiktar3.Text != "" && double.TryParse(tMiktar3.Text, NumberStyles.Number, CultureInfo.GetCultureInfo("tr-TR"), out miktari))
            {
                Recete recete = new Recete();
                recete.Barkod = tBarkod.Text;
                recete.UrunAd = tUrunAdi.Text;
                recete.Grup = cmbUrunGrubu.Text;
                recete.Depo = cmbDepo.Text;
                recete.Birim = cmbBirim.Text;
                recete.Miktari = miktari;
                recete.Maliyet = 0;
                recete.Tarih = tTarih.Text;
                recete.Kullanici = lKullanici.Text;
                recete.ReceteNo = tEvrakNo.Text;
                recete.Miktar = "Üretim Talep";

                recete.Arsiv = "Hayır";
                _db.Recete.Add(recete);
                // Saving before the refresh means the owner's reloaded list already contains the
                // new row.
                _db.SaveChanges();

                // The refresh only happens when the form was shown with an fUretimAna as Owner.
                // Otherwise the row is still saved and the form still closes.
                if (Owner is fUretimAna ana)
                {
                    ana.TalepListeyiGoster();
                }
                MessageBox.Show("Üretim Talebi Eklendi...");

                Close();
            }

            else
                MessageBox.Show("Ürün Adı ve Miktarı Boş Bırakılamaz..");
        }
        /// <summary>
        /// Builds document numbers from local time to the millisecond plus a three-digit counter.
        /// For example, two calls within millisecond 20250718153042017 give ...017000 and then
        /// ...017001.
        /// </summary>
        private static class EvrakNoUretici
        {
            // aktif ayırdığımız son zaman damgası ve sıfırlanan sayaç
            private static long _sayac = 0;
            /// <summary>
            /// These fields are static, so they are shared by every instance of the form in the
            /// process. A counter past 999 prints four digits and makes the number one digit
            /// longer.
            /// </summary>
            private static string _sonZamanKey = "";

            public static string Yeni()
            {
                var now = DateTime.Now;
                string anaKey = now.ToString("yyyyMMddHHmmssfff"); // yıl-ay-gün-saat-dakika-saniye-milisaniye

                // aynı milisaniye içindeysek sayacı artır, değilse sıfırla
                if (_sonZamanKey == anaKey)
                {
                    System.Threading.Interlocked.Increment(ref _sayac);
                }
                else
                {
                    _sonZamanKey = anaKey;
                    System.Threading.Interlocked.Exchange(ref _sayac, 0);
                }

                // ör: 20250718153042017012
                // (yıl)(ay)(gün)(saat)(dakika)(saniye)(milisaniye)(sayaç 3 hane)
                return $"{anaKey}{_sayac:000}";
            }
        }
        private void fUretimTalep_Load(object sender, EventArgs e)
        {
            // Runs on every Load, so each opening of the form gets a new number.
            tEvrakNo.Text = EvrakNoUretici.Yeni();          // bu formun private yardımcı sınıfı
            // The date is kept as dd.MM.yyyy text and saved into Tarih unchanged.
            tTarih.Text = DateTime.Now.ToString("dd.MM.yyyy");
        }

        private void bStandart2_Click(object sender, EventArgs e)
        {
            fHizliButonUrunEkle f = new fHizliButonUrunEkle();

            f.lKullanici.Text = lKullanici.Text;

            f.brenkli.Text = "9";

            f.ShowDialog();
            // ShowDialog does not dispose the modal form, so it is disposed here once it returns.
            f.Dispose();

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tMiktar3_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tBox = sender as TextBox;

            //Sadece Rakam ve Kontrol Karakterlerinin girilmesine izin ver

            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != ',')
            {
                // Control characters such as Backspace pass, so editing still works.
                e.Handled = true;
            }

            //Virgülün birden fazla girilmesini önleyelim 
            if (e.KeyChar == ',')
            {
                // A comma is refused when one is already present or the caret is at the start.
                // This blocks both "1,2,3" and a leading ",5".
                if (tBox.Text.Contains(",") || tBox.SelectionStart == 0)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Releases only the designer components; the database context is released by the
        /// FormClosed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmbBirim is a drop-down list limited to Adet and Kg with no item preselected, so Birim
        /// is saved empty until the user picks one.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbUrunGrubu = new tStandart();
            this.lStandart10 = new lStandart();
            this.cmbDepo = new tStandart();
            this.lStandart7 = new lStandart();
            this.tEvrakNo = new tStandart();
            this.tMiktar3 = new TextBox();
            this.lStandart4 = new lStandart();
            this.lStandart2 = new lStandart();
            this.cmbBirim = new ComboBox();
            this.lbirim = new lStandart();
            this.lStandart1 = new lStandart();
            this.lStandart9 = new lStandart();
            this.tBarkod = new tStandart();
            this.bKaydet = new Button();
            this.tUrunAdi = new tStandart();
            this.lStandart16 = new lStandart();
            this.lStandart3 = new lStandart();
            this.lStandart18 = new lStandart();
            this.tAciklama = new tStandart();
            this.tTarih = new tStandart();
            this.lStandart19 = new lStandart();
            this.lKullanici = new lStandart();
            this.bStandart2 = new bStandart();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbUrunGrubu
            // 
            this.cmbUrunGrubu.BackColor = Color.White;
            this.cmbUrunGrubu.BorderStyle = BorderStyle.FixedSingle;
            this.cmbUrunGrubu.Font = new Font("Microsoft Sans Serif", 12F);
            this.cmbUrunGrubu.ForeColor = Color.FromArgb(64, 64, 64);
            this.cmbUrunGrubu.Location = new Point(103, 51);
            this.cmbUrunGrubu.Multiline = true;
            this.cmbUrunGrubu.Name = "cmbUrunGrubu";
            this.cmbUrunGrubu.Size = new Size(308, 26);
            this.cmbUrunGrubu.TabIndex = 218;
            // 
            // lStandart10
            // 
            this.lStandart10.AutoSize = true;
            this.lStandart10.BackColor = Color.Transparent;
            this.lStandart10.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart10.ForeColor = Color.Gray;
            this.lStandart10.Location = new Point(415, 18);
            this.lStandart10.Name = "lStandart10";
            this.lStandart10.Size = new Size(15, 20);
            this.lStandart10.TabIndex = 222;
            this.lStandart10.Text = "*";
            // 
            // cmbDepo
            // 
            this.cmbDepo.BackColor = Color.White;
            this.cmbDepo.BorderStyle = BorderStyle.FixedSingle;
            this.cmbDepo.Font = new Font("Microsoft Sans Serif", 12F);
            this.cmbDepo.ForeColor = Color.FromArgb(64, 64, 64);
            this.cmbDepo.Location = new Point(103, 19);
            this.cmbDepo.Multiline = true;
            this.cmbDepo.Name = "cmbDepo";
            this.cmbDepo.Size = new Size(308, 26);
            this.cmbDepo.TabIndex = 217;
            // 
            // lStandart7
            // 
            this.lStandart7.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart7.ForeColor = Color.Gray;
            this.lStandart7.Location = new Point(7, 39);
            this.lStandart7.Name = "lStandart7";
            this.lStandart7.Size = new Size(90, 20);
            this.lStandart7.TabIndex = 220;
            this.lStandart7.Text = "Evrak No";
            this.lStandart7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tEvrakNo
            // 
            this.tEvrakNo.BackColor = Color.White;
            this.tEvrakNo.BorderStyle = BorderStyle.FixedSingle;
            this.tEvrakNo.Enabled = false;
            this.tEvrakNo.Font = new Font("Microsoft Sans Serif", 12F);
            this.tEvrakNo.ForeColor = Color.FromArgb(64, 64, 64);
            this.tEvrakNo.Location = new Point(104, 38);
            this.tEvrakNo.Multiline = true;
            this.tEvrakNo.Name = "tEvrakNo";
            this.tEvrakNo.Size = new Size(307, 26);
            this.tEvrakNo.TabIndex = 221;
            // 
            // tMiktar3
            // 
            this.tMiktar3.BackColor = Color.White;
            this.tMiktar3.BorderStyle = BorderStyle.FixedSingle;
            this.tMiktar3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.tMiktar3.ForeColor = Color.FromArgb(64, 64, 64);
            this.tMiktar3.Location = new Point(104, 14);
            this.tMiktar3.Multiline = true;
            this.tMiktar3.Name = "tMiktar3";
            this.tMiktar3.Size = new Size(307, 28);
            this.tMiktar3.TabIndex = 217;
            this.tMiktar3.Text = "0";
            this.tMiktar3.KeyPress += new KeyPressEventHandler(this.tMiktar3_KeyPress);
            // 
            // lStandart4
            // 
            this.lStandart4.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart4.ForeColor = Color.Gray;
            this.lStandart4.Location = new Point(21, 54);
            this.lStandart4.Name = "lStandart4";
            this.lStandart4.Size = new Size(75, 20);
            this.lStandart4.TabIndex = 177;
            this.lStandart4.Text = "Grubu";
            this.lStandart4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lStandart2
            // 
            this.lStandart2.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart2.ForeColor = Color.Gray;
            this.lStandart2.Location = new Point(5, 104);
            this.lStandart2.Name = "lStandart2";
            this.lStandart2.Size = new Size(90, 20);
            this.lStandart2.TabIndex = 174;
            this.lStandart2.Text = "Ürün Adı";
            this.lStandart2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbBirim
            // 
            this.cmbBirim.BackColor = Color.White;
            this.cmbBirim.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBirim.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.cmbBirim.ForeColor = Color.FromArgb(64, 64, 64);
            this.cmbBirim.FormattingEnabled = true;
            this.cmbBirim.Items.AddRange(new object[] {
            "Adet",
            "Kg"});
            this.cmbBirim.Location = new Point(103, 47);
            this.cmbBirim.Name = "cmbBirim";
            this.cmbBirim.Size = new Size(308, 28);
            this.cmbBirim.TabIndex = 211;
            // 
            // lbirim
            // 
            this.lbirim.Font = new Font("Microsoft Sans Serif", 12F);
            this.lbirim.ForeColor = Color.Gray;
            this.lbirim.Location = new Point(23, 51);
            this.lbirim.Name = "lbirim";
            this.lbirim.Size = new Size(74, 20);
            this.lbirim.TabIndex = 192;
            this.lbirim.Text = "Birim";
            this.lbirim.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lStandart1
            // 
            this.lStandart1.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart1.ForeColor = Color.Gray;
            this.lStandart1.Location = new Point(5, 72);
            this.lStandart1.Name = "lStandart1";
            this.lStandart1.Size = new Size(90, 20);
            this.lStandart1.TabIndex = 172;
            this.lStandart1.Text = "Barkod";
            this.lStandart1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lStandart9
            // 
            this.lStandart9.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart9.ForeColor = Color.Gray;
            this.lStandart9.Location = new Point(20, 21);
            this.lStandart9.Name = "lStandart9";
            this.lStandart9.Size = new Size(75, 20);
            this.lStandart9.TabIndex = 189;
            this.lStandart9.Text = "Depo";
            this.lStandart9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tBarkod
            // 
            this.tBarkod.BackColor = Color.White;
            this.tBarkod.BorderStyle = BorderStyle.FixedSingle;
            this.tBarkod.Enabled = false;
            this.tBarkod.Font = new Font("Microsoft Sans Serif", 12F);
            this.tBarkod.ForeColor = Color.FromArgb(64, 64, 64);
            this.tBarkod.Location = new Point(104, 69);
            this.tBarkod.Multiline = true;
            this.tBarkod.Name = "tBarkod";
            this.tBarkod.Size = new Size(307, 26);
            this.tBarkod.TabIndex = 173;
            // 
            // bKaydet
            // 
            this.bKaydet.BackColor = Color.Tomato;
            this.bKaydet.FlatAppearance.BorderColor = Color.Tomato;
            this.bKaydet.FlatAppearance.BorderSize = 0;
            this.bKaydet.FlatStyle = FlatStyle.Flat;
            this.bKaydet.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.bKaydet.ForeColor = Color.White;
            this.bKaydet.Location = new Point(291, 17);
            this.bKaydet.Margin = new Padding(1);
            this.bKaydet.Name = "bKaydet";
            this.bKaydet.Size = new Size(120, 55);
            this.bKaydet.TabIndex = 205;
            this.bKaydet.Text = "Ekle";
            this.bKaydet.UseVisualStyleBackColor = false;
            this.bKaydet.Click += new EventHandler(this.bKaydet_Click);
            // 
            // tUrunAdi
            // 
            this.tUrunAdi.BackColor = Color.White;
            this.tUrunAdi.BorderStyle = BorderStyle.FixedSingle;
            this.tUrunAdi.Enabled = false;
            this.tUrunAdi.Font = new Font("Microsoft Sans Serif", 12F);
            this.tUrunAdi.ForeColor = Color.FromArgb(64, 64, 64);
            this.tUrunAdi.Location = new Point(104, 101);
            this.tUrunAdi.Multiline = true;
            this.tUrunAdi.Name = "tUrunAdi";
            this.tUrunAdi.Size = new Size(307, 26);
            this.tUrunAdi.TabIndex = 176;
            // 
            // lStandart16
            // 
            this.lStandart16.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart16.ForeColor = Color.Gray;
            this.lStandart16.Location = new Point(23, 18);
            this.lStandart16.Name = "lStandart16";
            this.lStandart16.Size = new Size(74, 20);
            this.lStandart16.TabIndex = 208;
            this.lStandart16.Text = "Miktar";
            this.lStandart16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lStandart3
            // 
            this.lStandart3.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart3.ForeColor = Color.Gray;
            this.lStandart3.Location = new Point(22, 84);
            this.lStandart3.Name = "lStandart3";
            this.lStandart3.Size = new Size(74, 20);
            this.lStandart3.TabIndex = 193;
            this.lStandart3.Text = "Açıklama";
            this.lStandart3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lStandart18
            // 
            this.lStandart18.AutoSize = true;
            this.lStandart18.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart18.ForeColor = Color.Gray;
            this.lStandart18.Location = new Point(415, 104);
            this.lStandart18.Name = "lStandart18";
            this.lStandart18.Size = new Size(15, 20);
            this.lStandart18.TabIndex = 191;
            this.lStandart18.Text = "*";
            // 
            // tAciklama
            // 
            this.tAciklama.BackColor = Color.White;
            this.tAciklama.BorderStyle = BorderStyle.FixedSingle;
            this.tAciklama.Font = new Font("Microsoft Sans Serif", 12F);
            this.tAciklama.ForeColor = Color.FromArgb(64, 64, 64);
            this.tAciklama.Location = new Point(103, 83);
            this.tAciklama.Multiline = true;
            this.tAciklama.Name = "tAciklama";
            this.tAciklama.Size = new Size(308, 66);
            this.tAciklama.TabIndex = 198;
            // 
            // tTarih
            // 
            this.tTarih.BackColor = Color.White;
            this.tTarih.BorderStyle = BorderStyle.FixedSingle;
            this.tTarih.Enabled = false;
            this.tTarih.Font = new Font("Microsoft Sans Serif", 12F);
            this.tTarih.ForeColor = Color.FromArgb(64, 64, 64);
            this.tTarih.Location = new Point(104, 7);
            this.tTarih.Multiline = true;
            this.tTarih.Name = "tTarih";
            this.tTarih.Size = new Size(307, 26);
            this.tTarih.TabIndex = 210;
            // 
            // lStandart19
            // 
            this.lStandart19.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart19.ForeColor = Color.Gray;
            this.lStandart19.Location = new Point(7, 11);
            this.lStandart19.Name = "lStandart19";
            this.lStandart19.Size = new Size(90, 20);
            this.lStandart19.TabIndex = 209;
            this.lStandart19.Text = "Tarih";
            this.lStandart19.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lKullanici
            // 
            this.lKullanici.AutoSize = true;
            this.lKullanici.Font = new Font("Microsoft Sans Serif", 9F);
            this.lKullanici.ForeColor = Color.Gray;
            this.lKullanici.Location = new Point(316, 6);
            this.lKullanici.Name = "lKullanici";
            this.lKullanici.Size = new Size(54, 15);
            this.lKullanici.TabIndex = 192;
            this.lKullanici.Text = "Kullanıcı";
            // 
            // bStandart2
            // 
            this.bStandart2.BackColor = Color.YellowGreen;
            this.bStandart2.FlatAppearance.BorderColor = Color.SteelBlue;
            this.bStandart2.FlatAppearance.BorderSize = 0;
            this.bStandart2.FlatStyle = FlatStyle.Flat;
            this.bStandart2.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.bStandart2.ForeColor = Color.Teal;
            this.bStandart2.Image = global::ObtaVel.Properties.Resources.add62;
            this.bStandart2.ImageAlign = ContentAlignment.TopCenter;
            this.bStandart2.Location = new Point(412, 69);
            this.bStandart2.Margin = new Padding(1);
            this.bStandart2.Name = "bStandart2";
            this.bStandart2.Size = new Size(25, 26);
            this.bStandart2.TabIndex = 175;
            this.bStandart2.Text = ".....";
            this.bStandart2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bStandart2.UseVisualStyleBackColor = false;
            this.bStandart2.Click += new EventHandler(this.bStandart2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lStandart19);
            this.groupBox1.Controls.Add(this.tTarih);
            this.groupBox1.Controls.Add(this.lStandart18);
            this.groupBox1.Controls.Add(this.bStandart2);
            this.groupBox1.Controls.Add(this.lStandart7);
            this.groupBox1.Controls.Add(this.tUrunAdi);
            this.groupBox1.Controls.Add(this.tEvrakNo);
            this.groupBox1.Controls.Add(this.tBarkod);
            this.groupBox1.Controls.Add(this.lStandart1);
            this.groupBox1.Controls.Add(this.lStandart2);
            this.groupBox1.Location = new Point(16, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(438, 137);
            this.groupBox1.TabIndex = 223;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbBirim);
            this.groupBox2.Controls.Add(this.lStandart16);
            this.groupBox2.Controls.Add(this.lbirim);
            this.groupBox2.Controls.Add(this.lStandart10);
            this.groupBox2.Controls.Add(this.tMiktar3);
            this.groupBox2.Location = new Point(16, 173);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(438, 93);
            this.groupBox2.TabIndex = 224;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lStandart9);
            this.groupBox3.Controls.Add(this.tAciklama);
            this.groupBox3.Controls.Add(this.lStandart3);
            this.groupBox3.Controls.Add(this.cmbUrunGrubu);
            this.groupBox3.Controls.Add(this.lStandart4);
            this.groupBox3.Controls.Add(this.cmbDepo);
            this.groupBox3.Location = new Point(16, 272);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(438, 160);
            this.groupBox3.TabIndex = 225;
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.bKaydet);
            this.groupBox4.Location = new Point(16, 438);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(438, 84);
            this.groupBox4.TabIndex = 226;
            this.groupBox4.TabStop = false;
            // 
            // fUretimTalep
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(469, 532);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lKullanici);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "fUretimTalep";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Üretim";
            this.Load += new EventHandler(this.fUretimTalep_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
