namespace ObtaVel
{
    partial class fVeritabaniAyarlari
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpMod = new System.Windows.Forms.GroupBox();
            this.rbTekKullanici = new System.Windows.Forms.RadioButton();
            this.rbCokluKullanici = new System.Windows.Forms.RadioButton();
            this.chAnaBilgisayar = new System.Windows.Forms.CheckBox();
            this.grpSunucu = new System.Windows.Forms.GroupBox();
            this.lSunucu = new System.Windows.Forms.Label();
            this.tSunucu = new System.Windows.Forms.TextBox();
            this.lVeritabani = new System.Windows.Forms.Label();
            this.tVeritabani = new System.Windows.Forms.TextBox();
            this.lKullaniciAdi = new System.Windows.Forms.Label();
            this.tKullaniciAdi = new System.Windows.Forms.TextBox();
            this.lParola = new System.Windows.Forms.Label();
            this.tParola = new System.Windows.Forms.TextBox();
            this.bTest = new System.Windows.Forms.Button();
            this.grpKlasor = new System.Windows.Forms.GroupBox();
            this.tKlasor = new System.Windows.Forms.TextBox();
            this.bKlasorSec = new System.Windows.Forms.Button();
            this.lKlasorBilgi = new System.Windows.Forms.Label();
            this.lPaylasimKullanici = new System.Windows.Forms.Label();
            this.tPaylasimKullanici = new System.Windows.Forms.TextBox();
            this.lPaylasimParola = new System.Windows.Forms.Label();
            this.tPaylasimParola = new System.Windows.Forms.TextBox();
            this.bKaydet = new System.Windows.Forms.Button();
            this.bIptal = new System.Windows.Forms.Button();
            this.grpMod.SuspendLayout();
            this.grpSunucu.SuspendLayout();
            this.grpKlasor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMod
            // 
            this.grpMod.Controls.Add(this.rbTekKullanici);
            this.grpMod.Controls.Add(this.rbCokluKullanici);
            this.grpMod.Controls.Add(this.chAnaBilgisayar);
            this.grpMod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpMod.Location = new System.Drawing.Point(12, 12);
            this.grpMod.Name = "grpMod";
            this.grpMod.Size = new System.Drawing.Size(456, 84);
            this.grpMod.TabIndex = 0;
            this.grpMod.TabStop = false;
            this.grpMod.Text = "Kullanım Türü";
            // 
            // rbTekKullanici
            // 
            this.rbTekKullanici.AutoSize = true;
            this.rbTekKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbTekKullanici.Location = new System.Drawing.Point(16, 24);
            this.rbTekKullanici.Name = "rbTekKullanici";
            this.rbTekKullanici.Size = new System.Drawing.Size(190, 21);
            this.rbTekKullanici.TabIndex = 1;
            this.rbTekKullanici.Text = "Tek Kullanıcı (LocalDB)";
            this.rbTekKullanici.UseVisualStyleBackColor = true;
            this.rbTekKullanici.CheckedChanged += new System.EventHandler(this.rbKullanim_CheckedChanged);
            // 
            // rbCokluKullanici
            // 
            this.rbCokluKullanici.AutoSize = true;
            this.rbCokluKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbCokluKullanici.Location = new System.Drawing.Point(16, 52);
            this.rbCokluKullanici.Name = "rbCokluKullanici";
            this.rbCokluKullanici.Size = new System.Drawing.Size(205, 21);
            this.rbCokluKullanici.TabIndex = 2;
            this.rbCokluKullanici.Text = "Çok Kullanıcı (SQL Server)";
            this.rbCokluKullanici.UseVisualStyleBackColor = true;
            this.rbCokluKullanici.CheckedChanged += new System.EventHandler(this.rbKullanim_CheckedChanged);
            // 
            // chAnaBilgisayar
            // 
            this.chAnaBilgisayar.AutoSize = true;
            this.chAnaBilgisayar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chAnaBilgisayar.Location = new System.Drawing.Point(236, 52);
            this.chAnaBilgisayar.Name = "chAnaBilgisayar";
            this.chAnaBilgisayar.Size = new System.Drawing.Size(209, 21);
            this.chAnaBilgisayar.TabIndex = 3;
            this.chAnaBilgisayar.Text = "Bu bilgisayar ana bilgisayar";
            this.chAnaBilgisayar.UseVisualStyleBackColor = true;
            // 
            // grpSunucu
            // 
            this.grpSunucu.Controls.Add(this.lSunucu);
            this.grpSunucu.Controls.Add(this.tSunucu);
            this.grpSunucu.Controls.Add(this.lVeritabani);
            this.grpSunucu.Controls.Add(this.tVeritabani);
            this.grpSunucu.Controls.Add(this.lKullaniciAdi);
            this.grpSunucu.Controls.Add(this.tKullaniciAdi);
            this.grpSunucu.Controls.Add(this.lParola);
            this.grpSunucu.Controls.Add(this.tParola);
            this.grpSunucu.Controls.Add(this.bTest);
            this.grpSunucu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpSunucu.Location = new System.Drawing.Point(12, 104);
            this.grpSunucu.Name = "grpSunucu";
            this.grpSunucu.Size = new System.Drawing.Size(456, 196);
            this.grpSunucu.TabIndex = 4;
            this.grpSunucu.TabStop = false;
            this.grpSunucu.Text = "SQL Server";
            // 
            // lSunucu
            // 
            this.lSunucu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lSunucu.ForeColor = System.Drawing.Color.Gray;
            this.lSunucu.Location = new System.Drawing.Point(6, 27);
            this.lSunucu.Name = "lSunucu";
            this.lSunucu.Size = new System.Drawing.Size(130, 20);
            this.lSunucu.TabIndex = 5;
            this.lSunucu.Text = "Sunucu";
            this.lSunucu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tSunucu
            // 
            this.tSunucu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tSunucu.Location = new System.Drawing.Point(146, 26);
            this.tSunucu.Name = "tSunucu";
            this.tSunucu.Size = new System.Drawing.Size(290, 23);
            this.tSunucu.TabIndex = 6;
            // 
            // lVeritabani
            // 
            this.lVeritabani.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lVeritabani.ForeColor = System.Drawing.Color.Gray;
            this.lVeritabani.Location = new System.Drawing.Point(6, 61);
            this.lVeritabani.Name = "lVeritabani";
            this.lVeritabani.Size = new System.Drawing.Size(130, 20);
            this.lVeritabani.TabIndex = 7;
            this.lVeritabani.Text = "Veritabanı";
            this.lVeritabani.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tVeritabani
            // 
            this.tVeritabani.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tVeritabani.Location = new System.Drawing.Point(146, 60);
            this.tVeritabani.Name = "tVeritabani";
            this.tVeritabani.Size = new System.Drawing.Size(290, 23);
            this.tVeritabani.TabIndex = 8;
            // 
            // lKullaniciAdi
            // 
            this.lKullaniciAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lKullaniciAdi.ForeColor = System.Drawing.Color.Gray;
            this.lKullaniciAdi.Location = new System.Drawing.Point(6, 95);
            this.lKullaniciAdi.Name = "lKullaniciAdi";
            this.lKullaniciAdi.Size = new System.Drawing.Size(130, 20);
            this.lKullaniciAdi.TabIndex = 9;
            this.lKullaniciAdi.Text = "Kullanıcı Adı";
            this.lKullaniciAdi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tKullaniciAdi
            // 
            this.tKullaniciAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tKullaniciAdi.Location = new System.Drawing.Point(146, 94);
            this.tKullaniciAdi.Name = "tKullaniciAdi";
            this.tKullaniciAdi.Size = new System.Drawing.Size(290, 23);
            this.tKullaniciAdi.TabIndex = 10;
            // 
            // lParola
            // 
            this.lParola.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lParola.ForeColor = System.Drawing.Color.Gray;
            this.lParola.Location = new System.Drawing.Point(6, 129);
            this.lParola.Name = "lParola";
            this.lParola.Size = new System.Drawing.Size(130, 20);
            this.lParola.TabIndex = 11;
            this.lParola.Text = "Parola";
            this.lParola.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tParola
            // 
            this.tParola.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tParola.Location = new System.Drawing.Point(146, 128);
            this.tParola.Name = "tParola";
            this.tParola.Size = new System.Drawing.Size(290, 23);
            this.tParola.TabIndex = 12;
            this.tParola.PasswordChar = '*';
            // 
            // bTest
            // 
            this.bTest.BackColor = System.Drawing.Color.LightSeaGreen;
            this.bTest.FlatAppearance.BorderSize = 0;
            this.bTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bTest.ForeColor = System.Drawing.Color.White;
            this.bTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bTest.Location = new System.Drawing.Point(286, 164);
            this.bTest.Name = "bTest";
            this.bTest.Size = new System.Drawing.Size(150, 30);
            this.bTest.TabIndex = 13;
            this.bTest.Text = "Bağlantıyı Test Et";
            this.bTest.UseVisualStyleBackColor = false;
            this.bTest.Click += new System.EventHandler(this.bTest_Click);
            // 
            // grpKlasor
            // 
            this.grpKlasor.Controls.Add(this.tKlasor);
            this.grpKlasor.Controls.Add(this.bKlasorSec);
            this.grpKlasor.Controls.Add(this.lKlasorBilgi);
            this.grpKlasor.Controls.Add(this.lPaylasimKullanici);
            this.grpKlasor.Controls.Add(this.tPaylasimKullanici);
            this.grpKlasor.Controls.Add(this.lPaylasimParola);
            this.grpKlasor.Controls.Add(this.tPaylasimParola);
            this.grpKlasor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpKlasor.Location = new System.Drawing.Point(12, 308);
            this.grpKlasor.Name = "grpKlasor";
            this.grpKlasor.Size = new System.Drawing.Size(456, 150);
            this.grpKlasor.TabIndex = 14;
            this.grpKlasor.TabStop = false;
            this.grpKlasor.Text = "Ortak Dosya Klasörü";
            // 
            // tKlasor
            // 
            this.tKlasor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tKlasor.Location = new System.Drawing.Point(16, 26);
            this.tKlasor.Name = "tKlasor";
            this.tKlasor.Size = new System.Drawing.Size(384, 23);
            this.tKlasor.TabIndex = 15;
            // 
            // bKlasorSec
            // 
            this.bKlasorSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bKlasorSec.Location = new System.Drawing.Point(406, 25);
            this.bKlasorSec.Name = "bKlasorSec";
            this.bKlasorSec.Size = new System.Drawing.Size(34, 25);
            this.bKlasorSec.TabIndex = 16;
            this.bKlasorSec.Text = "...";
            this.bKlasorSec.UseVisualStyleBackColor = true;
            this.bKlasorSec.Click += new System.EventHandler(this.bKlasorSec_Click);
            // 
            // lKlasorBilgi
            // 
            this.lKlasorBilgi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lKlasorBilgi.ForeColor = System.Drawing.Color.Gray;
            this.lKlasorBilgi.Location = new System.Drawing.Point(16, 52);
            this.lKlasorBilgi.Name = "lKlasorBilgi";
            this.lKlasorBilgi.Size = new System.Drawing.Size(424, 18);
            this.lKlasorBilgi.TabIndex = 17;
            // 
            // lPaylasimKullanici
            // 
            this.lPaylasimKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lPaylasimKullanici.ForeColor = System.Drawing.Color.Gray;
            this.lPaylasimKullanici.Location = new System.Drawing.Point(6, 78);
            this.lPaylasimKullanici.Name = "lPaylasimKullanici";
            this.lPaylasimKullanici.Size = new System.Drawing.Size(130, 20);
            this.lPaylasimKullanici.TabIndex = 18;
            this.lPaylasimKullanici.Text = "Paylaşım Kullanıcısı";
            this.lPaylasimKullanici.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tPaylasimKullanici
            // 
            this.tPaylasimKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tPaylasimKullanici.Location = new System.Drawing.Point(146, 77);
            this.tPaylasimKullanici.Name = "tPaylasimKullanici";
            this.tPaylasimKullanici.Size = new System.Drawing.Size(290, 23);
            this.tPaylasimKullanici.TabIndex = 19;
            // 
            // lPaylasimParola
            // 
            this.lPaylasimParola.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lPaylasimParola.ForeColor = System.Drawing.Color.Gray;
            this.lPaylasimParola.Location = new System.Drawing.Point(6, 112);
            this.lPaylasimParola.Name = "lPaylasimParola";
            this.lPaylasimParola.Size = new System.Drawing.Size(130, 20);
            this.lPaylasimParola.TabIndex = 20;
            this.lPaylasimParola.Text = "Paylaşım Parolası";
            this.lPaylasimParola.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tPaylasimParola
            // 
            this.tPaylasimParola.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tPaylasimParola.Location = new System.Drawing.Point(146, 111);
            this.tPaylasimParola.Name = "tPaylasimParola";
            this.tPaylasimParola.Size = new System.Drawing.Size(290, 23);
            this.tPaylasimParola.TabIndex = 21;
            this.tPaylasimParola.PasswordChar = '*';
            // 
            // bKaydet
            // 
            this.bKaydet.BackColor = System.Drawing.Color.Tomato;
            this.bKaydet.FlatAppearance.BorderSize = 0;
            this.bKaydet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bKaydet.ForeColor = System.Drawing.Color.White;
            this.bKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bKaydet.Location = new System.Drawing.Point(262, 470);
            this.bKaydet.Name = "bKaydet";
            this.bKaydet.Size = new System.Drawing.Size(100, 40);
            this.bKaydet.TabIndex = 22;
            this.bKaydet.Text = "Kaydet";
            this.bKaydet.UseVisualStyleBackColor = false;
            this.bKaydet.Click += new System.EventHandler(this.bKaydet_Click);
            // 
            // bIptal
            // 
            this.bIptal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bIptal.Location = new System.Drawing.Point(368, 470);
            this.bIptal.Name = "bIptal";
            this.bIptal.Size = new System.Drawing.Size(100, 40);
            this.bIptal.TabIndex = 23;
            this.bIptal.Text = "İptal";
            this.bIptal.UseVisualStyleBackColor = true;
            this.bIptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // fVeritabaniAyarlari
            // 
            this.AcceptButton = this.bKaydet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bIptal;
            this.ClientSize = new System.Drawing.Size(480, 522);
            this.Controls.Add(this.bIptal);
            this.Controls.Add(this.bKaydet);
            this.Controls.Add(this.grpKlasor);
            this.Controls.Add(this.grpSunucu);
            this.Controls.Add(this.grpMod);
            this.Name = "fVeritabaniAyarlari";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Veritabanı Ayarları";
            this.grpMod.ResumeLayout(false);
            this.grpMod.PerformLayout();
            this.grpSunucu.ResumeLayout(false);
            this.grpSunucu.PerformLayout();
            this.grpKlasor.ResumeLayout(false);
            this.grpKlasor.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpMod;
        private System.Windows.Forms.RadioButton rbTekKullanici;
        private System.Windows.Forms.RadioButton rbCokluKullanici;
        private System.Windows.Forms.CheckBox chAnaBilgisayar;
        private System.Windows.Forms.GroupBox grpSunucu;
        private System.Windows.Forms.Label lSunucu;
        private System.Windows.Forms.TextBox tSunucu;
        private System.Windows.Forms.Label lVeritabani;
        private System.Windows.Forms.TextBox tVeritabani;
        private System.Windows.Forms.Label lKullaniciAdi;
        private System.Windows.Forms.TextBox tKullaniciAdi;
        private System.Windows.Forms.Label lParola;
        private System.Windows.Forms.TextBox tParola;
        private System.Windows.Forms.Button bTest;
        private System.Windows.Forms.GroupBox grpKlasor;
        private System.Windows.Forms.TextBox tKlasor;
        private System.Windows.Forms.Button bKlasorSec;
        private System.Windows.Forms.Label lKlasorBilgi;
        private System.Windows.Forms.Label lPaylasimKullanici;
        private System.Windows.Forms.TextBox tPaylasimKullanici;
        private System.Windows.Forms.Label lPaylasimParola;
        private System.Windows.Forms.TextBox tPaylasimParola;
        private System.Windows.Forms.Button bKaydet;
        private System.Windows.Forms.Button bIptal;
    }
}
