namespace ObtaVel
{
    partial class fUrunGiris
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lUrunYokBaslik = new ObtaVel.lStandart();
            this.lUrunYok = new ObtaVel.lStandart();
            this.lBarkod = new ObtaVel.lStandart();
            this.tBarkod = new ObtaVel.tStandart();
            this.lUrunAd = new ObtaVel.lStandart();
            this.tUrunAd = new ObtaVel.tStandart();
            this.lUrunGrup = new ObtaVel.lStandart();
            this.tUrunGrup = new ObtaVel.tStandart();
            this.lBirim = new ObtaVel.lStandart();
            this.cmbBirim = new System.Windows.Forms.ComboBox();
            this.lAlisFiyat = new ObtaVel.lStandart();
            this.tAlisFiyat = new ObtaVel.tNumeric();
            this.lSatisFiyat = new ObtaVel.lStandart();
            this.tSatisFiyat = new ObtaVel.tNumeric();
            this.lKdvOrani = new ObtaVel.lStandart();
            this.cmbKdvOrani = new System.Windows.Forms.ComboBox();
            this.lKdvTutari = new ObtaVel.lStandart();
            this.lMiktar = new ObtaVel.lStandart();
            this.tMiktar = new ObtaVel.tNumeric();
            this.lDepo = new ObtaVel.lStandart();
            this.cmbDepo = new System.Windows.Forms.ComboBox();
            this.bDepolar = new ObtaVel.bStandart();
            this.bKaydet = new ObtaVel.bStandart();
            this.lKullanici = new ObtaVel.lStandart();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gridUrun = new ObtaVel.gridOzel();
            this.pListeUst = new System.Windows.Forms.Panel();
            this.lDepo2 = new ObtaVel.lStandart();
            this.cmbDepo2 = new System.Windows.Forms.ComboBox();
            this.bHepsi = new ObtaVel.bStandart();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUrun)).BeginInit();
            this.pListeUst.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lUrunYokBaslik);
            this.groupBox1.Controls.Add(this.lUrunYok);
            this.groupBox1.Controls.Add(this.lBarkod);
            this.groupBox1.Controls.Add(this.tBarkod);
            this.groupBox1.Controls.Add(this.lUrunAd);
            this.groupBox1.Controls.Add(this.tUrunAd);
            this.groupBox1.Controls.Add(this.lUrunGrup);
            this.groupBox1.Controls.Add(this.tUrunGrup);
            this.groupBox1.Controls.Add(this.lBirim);
            this.groupBox1.Controls.Add(this.cmbBirim);
            this.groupBox1.Controls.Add(this.lAlisFiyat);
            this.groupBox1.Controls.Add(this.tAlisFiyat);
            this.groupBox1.Controls.Add(this.lSatisFiyat);
            this.groupBox1.Controls.Add(this.tSatisFiyat);
            this.groupBox1.Controls.Add(this.lKdvOrani);
            this.groupBox1.Controls.Add(this.cmbKdvOrani);
            this.groupBox1.Controls.Add(this.lKdvTutari);
            this.groupBox1.Controls.Add(this.lMiktar);
            this.groupBox1.Controls.Add(this.tMiktar);
            this.groupBox1.Controls.Add(this.lDepo);
            this.groupBox1.Controls.Add(this.cmbDepo);
            this.groupBox1.Controls.Add(this.bDepolar);
            this.groupBox1.Controls.Add(this.bKaydet);
            this.groupBox1.Controls.Add(this.lKullanici);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 470);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ürün Girişi";
            // 
            // lUrunYokBaslik
            // 
            this.lUrunYokBaslik.AutoSize = true;
            this.lUrunYokBaslik.Location = new System.Drawing.Point(10, 22);
            this.lUrunYokBaslik.Name = "lUrunYokBaslik";
            this.lUrunYokBaslik.Size = new System.Drawing.Size(120, 20);
            this.lUrunYokBaslik.TabIndex = 0;
            this.lUrunYokBaslik.Text = "Bulunamayan";
            // 
            // lUrunYok
            // 
            this.lUrunYok.AutoSize = true;
            this.lUrunYok.ForeColor = System.Drawing.Color.Red;
            this.lUrunYok.Location = new System.Drawing.Point(135, 22);
            this.lUrunYok.Name = "lUrunYok";
            this.lUrunYok.Size = new System.Drawing.Size(0, 20);
            this.lUrunYok.TabIndex = 1;
            this.lUrunYok.Text = "";
            // 
            // lBarkod
            // 
            this.lBarkod.AutoSize = true;
            this.lBarkod.Location = new System.Drawing.Point(10, 57);
            this.lBarkod.Name = "lBarkod";
            this.lBarkod.Size = new System.Drawing.Size(60, 20);
            this.lBarkod.TabIndex = 2;
            this.lBarkod.Text = "Barkod";
            // 
            // tBarkod
            // 
            this.tBarkod.Location = new System.Drawing.Point(135, 54);
            this.tBarkod.Name = "tBarkod";
            this.tBarkod.Size = new System.Drawing.Size(250, 26);
            this.tBarkod.TabIndex = 3;
            // 
            // lUrunAd
            // 
            this.lUrunAd.AutoSize = true;
            this.lUrunAd.Location = new System.Drawing.Point(10, 92);
            this.lUrunAd.Name = "lUrunAd";
            this.lUrunAd.Size = new System.Drawing.Size(73, 20);
            this.lUrunAd.TabIndex = 4;
            this.lUrunAd.Text = "Ürün Adı";
            // 
            // tUrunAd
            // 
            this.tUrunAd.Location = new System.Drawing.Point(135, 89);
            this.tUrunAd.Name = "tUrunAd";
            this.tUrunAd.Size = new System.Drawing.Size(250, 26);
            this.tUrunAd.TabIndex = 5;
            // 
            // lUrunGrup
            // 
            this.lUrunGrup.AutoSize = true;
            this.lUrunGrup.Location = new System.Drawing.Point(10, 127);
            this.lUrunGrup.Name = "lUrunGrup";
            this.lUrunGrup.Size = new System.Drawing.Size(45, 20);
            this.lUrunGrup.TabIndex = 6;
            this.lUrunGrup.Text = "Grup";
            // 
            // tUrunGrup
            // 
            this.tUrunGrup.Location = new System.Drawing.Point(135, 124);
            this.tUrunGrup.Name = "tUrunGrup";
            this.tUrunGrup.Size = new System.Drawing.Size(250, 26);
            this.tUrunGrup.TabIndex = 7;
            // 
            // lBirim
            // 
            this.lBirim.AutoSize = true;
            this.lBirim.Location = new System.Drawing.Point(10, 162);
            this.lBirim.Name = "lBirim";
            this.lBirim.Size = new System.Drawing.Size(45, 20);
            this.lBirim.TabIndex = 8;
            this.lBirim.Text = "Birim";
            // 
            // cmbBirim
            // 
            this.cmbBirim.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbBirim.FormattingEnabled = true;
            this.cmbBirim.Items.AddRange(new object[] {
            "Adet",
            "Kg",
            "Lt",
            "Mt",
            "Paket"});
            this.cmbBirim.Location = new System.Drawing.Point(135, 159);
            this.cmbBirim.Name = "cmbBirim";
            this.cmbBirim.Size = new System.Drawing.Size(115, 28);
            this.cmbBirim.TabIndex = 9;
            this.cmbBirim.Text = "Adet";
            // 
            // lAlisFiyat
            // 
            this.lAlisFiyat.AutoSize = true;
            this.lAlisFiyat.Location = new System.Drawing.Point(10, 197);
            this.lAlisFiyat.Name = "lAlisFiyat";
            this.lAlisFiyat.Size = new System.Drawing.Size(83, 20);
            this.lAlisFiyat.TabIndex = 10;
            this.lAlisFiyat.Text = "Alış Fiyatı";
            // 
            // tAlisFiyat
            // 
            this.tAlisFiyat.Location = new System.Drawing.Point(135, 194);
            this.tAlisFiyat.Name = "tAlisFiyat";
            this.tAlisFiyat.TabIndex = 11;
            this.tAlisFiyat.Text = "0";
            // 
            // lSatisFiyat
            // 
            this.lSatisFiyat.AutoSize = true;
            this.lSatisFiyat.Location = new System.Drawing.Point(10, 232);
            this.lSatisFiyat.Name = "lSatisFiyat";
            this.lSatisFiyat.Size = new System.Drawing.Size(91, 20);
            this.lSatisFiyat.TabIndex = 12;
            this.lSatisFiyat.Text = "Satış Fiyatı";
            // 
            // tSatisFiyat
            // 
            this.tSatisFiyat.Location = new System.Drawing.Point(135, 229);
            this.tSatisFiyat.Name = "tSatisFiyat";
            this.tSatisFiyat.TabIndex = 13;
            this.tSatisFiyat.Text = "0";
            this.tSatisFiyat.TextChanged += new System.EventHandler(this.Fiyat_TextChanged);
            // 
            // lKdvOrani
            // 
            this.lKdvOrani.AutoSize = true;
            this.lKdvOrani.Location = new System.Drawing.Point(10, 267);
            this.lKdvOrani.Name = "lKdvOrani";
            this.lKdvOrani.Size = new System.Drawing.Size(60, 20);
            this.lKdvOrani.TabIndex = 14;
            this.lKdvOrani.Text = "KDV %";
            // 
            // cmbKdvOrani
            // 
            this.cmbKdvOrani.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbKdvOrani.FormattingEnabled = true;
            this.cmbKdvOrani.Items.AddRange(new object[] {
            "0",
            "1",
            "10",
            "20"});
            this.cmbKdvOrani.Location = new System.Drawing.Point(135, 264);
            this.cmbKdvOrani.Name = "cmbKdvOrani";
            this.cmbKdvOrani.Size = new System.Drawing.Size(115, 28);
            this.cmbKdvOrani.TabIndex = 15;
            this.cmbKdvOrani.Text = "20";
            this.cmbKdvOrani.TextChanged += new System.EventHandler(this.Fiyat_TextChanged);
            // 
            // lKdvTutari
            // 
            this.lKdvTutari.AutoSize = true;
            this.lKdvTutari.ForeColor = System.Drawing.Color.Gray;
            this.lKdvTutari.Location = new System.Drawing.Point(260, 267);
            this.lKdvTutari.Name = "lKdvTutari";
            this.lKdvTutari.Size = new System.Drawing.Size(40, 20);
            this.lKdvTutari.TabIndex = 16;
            this.lKdvTutari.Text = "0,00";
            // 
            // lMiktar
            // 
            this.lMiktar.AutoSize = true;
            this.lMiktar.Location = new System.Drawing.Point(10, 302);
            this.lMiktar.Name = "lMiktar";
            this.lMiktar.Size = new System.Drawing.Size(110, 20);
            this.lMiktar.TabIndex = 17;
            this.lMiktar.Text = "Açılış Miktarı";
            // 
            // tMiktar
            // 
            this.tMiktar.Location = new System.Drawing.Point(135, 299);
            this.tMiktar.Name = "tMiktar";
            this.tMiktar.TabIndex = 18;
            this.tMiktar.Text = "0";
            // 
            // lDepo
            // 
            this.lDepo.AutoSize = true;
            this.lDepo.Location = new System.Drawing.Point(10, 337);
            this.lDepo.Name = "lDepo";
            this.lDepo.Size = new System.Drawing.Size(47, 20);
            this.lDepo.TabIndex = 19;
            this.lDepo.Text = "Depo";
            // 
            // cmbDepo
            // 
            this.cmbDepo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbDepo.FormattingEnabled = true;
            this.cmbDepo.Location = new System.Drawing.Point(135, 334);
            this.cmbDepo.Name = "cmbDepo";
            this.cmbDepo.Size = new System.Drawing.Size(200, 28);
            this.cmbDepo.TabIndex = 20;
            // 
            // bDepolar
            // 
            this.bDepolar.Location = new System.Drawing.Point(340, 334);
            this.bDepolar.Name = "bDepolar";
            this.bDepolar.Size = new System.Drawing.Size(45, 28);
            this.bDepolar.TabIndex = 21;
            this.bDepolar.Text = "...";
            this.bDepolar.Click += new System.EventHandler(this.bDepolar_Click);
            // 
            // bKaydet
            // 
            this.bKaydet.Location = new System.Drawing.Point(135, 380);
            this.bKaydet.Name = "bKaydet";
            this.bKaydet.Size = new System.Drawing.Size(250, 45);
            this.bKaydet.TabIndex = 22;
            this.bKaydet.Text = "KAYDET";
            this.bKaydet.Click += new System.EventHandler(this.bKaydet_Click);
            // 
            // lKullanici
            // 
            this.lKullanici.AutoSize = true;
            this.lKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lKullanici.ForeColor = System.Drawing.Color.Gray;
            this.lKullanici.Location = new System.Drawing.Point(10, 440);
            this.lKullanici.Name = "lKullanici";
            this.lKullanici.Size = new System.Drawing.Size(0, 15);
            this.lKullanici.TabIndex = 23;
            this.lKullanici.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gridUrun);
            this.groupBox2.Controls.Add(this.pListeUst);
            this.groupBox2.Location = new System.Drawing.Point(424, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 470);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ürünler";
            // 
            // gridUrun
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.gridUrun.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridUrun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUrun.Location = new System.Drawing.Point(3, 62);
            this.gridUrun.Name = "gridUrun";
            this.gridUrun.ReadOnly = true;
            this.gridUrun.Size = new System.Drawing.Size(554, 405);
            this.gridUrun.TabIndex = 1;
            this.gridUrun.TabStop = false;
            // 
            // pListeUst
            // 
            this.pListeUst.Controls.Add(this.lDepo2);
            this.pListeUst.Controls.Add(this.cmbDepo2);
            this.pListeUst.Controls.Add(this.bHepsi);
            this.pListeUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pListeUst.Location = new System.Drawing.Point(3, 22);
            this.pListeUst.Name = "pListeUst";
            this.pListeUst.Size = new System.Drawing.Size(554, 40);
            this.pListeUst.TabIndex = 0;
            // 
            // lDepo2
            // 
            this.lDepo2.AutoSize = true;
            this.lDepo2.Location = new System.Drawing.Point(5, 9);
            this.lDepo2.Name = "lDepo2";
            this.lDepo2.Size = new System.Drawing.Size(47, 20);
            this.lDepo2.TabIndex = 0;
            this.lDepo2.Text = "Depo";
            // 
            // cmbDepo2
            // 
            this.cmbDepo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbDepo2.FormattingEnabled = true;
            this.cmbDepo2.Location = new System.Drawing.Point(60, 6);
            this.cmbDepo2.Name = "cmbDepo2";
            this.cmbDepo2.Size = new System.Drawing.Size(220, 28);
            this.cmbDepo2.TabIndex = 1;
            this.cmbDepo2.SelectionChangeCommitted += new System.EventHandler(this.cmbDepo2_SelectionChangeCommitted);
            // 
            // bHepsi
            // 
            this.bHepsi.Location = new System.Drawing.Point(290, 5);
            this.bHepsi.Name = "bHepsi";
            this.bHepsi.Size = new System.Drawing.Size(90, 30);
            this.bHepsi.TabIndex = 2;
            this.bHepsi.Text = "HEPSİ";
            this.bHepsi.Click += new System.EventHandler(this.bHepsi_Click);
            // 
            // fUrunGiris
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 488);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "fUrunGiris";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ürün Girişi";
            this.Load += new System.EventHandler(this.fUrunGiris_Load);
            this.Shown += new System.EventHandler(this.fUrunGiris_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUrun)).EndInit();
            this.pListeUst.ResumeLayout(false);
            this.pListeUst.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private lStandart lUrunYokBaslik;
        internal lStandart lUrunYok;
        private lStandart lBarkod;
        internal tStandart tBarkod;
        private lStandart lUrunAd;
        private tStandart tUrunAd;
        private lStandart lUrunGrup;
        private tStandart tUrunGrup;
        private lStandart lBirim;
        private System.Windows.Forms.ComboBox cmbBirim;
        private lStandart lAlisFiyat;
        private tNumeric tAlisFiyat;
        private lStandart lSatisFiyat;
        private tNumeric tSatisFiyat;
        private lStandart lKdvOrani;
        private System.Windows.Forms.ComboBox cmbKdvOrani;
        private lStandart lKdvTutari;
        private lStandart lMiktar;
        private tNumeric tMiktar;
        private lStandart lDepo;
        private System.Windows.Forms.ComboBox cmbDepo;
        private bStandart bDepolar;
        private bStandart bKaydet;
        internal lStandart lKullanici;
        private System.Windows.Forms.GroupBox groupBox2;
        private gridOzel gridUrun;
        private System.Windows.Forms.Panel pListeUst;
        private lStandart lDepo2;
        private System.Windows.Forms.ComboBox cmbDepo2;
        internal bStandart bHepsi;
    }
}
