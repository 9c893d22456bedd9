namespace ObtaVel
{
    partial class fProjeGelirKalemiDuzenle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lProjeAd = new ObtaVel.lStandart();
            this.lStandart5 = new ObtaVel.lStandart();
            this.tAciklama = new ObtaVel.tStandart();
            this.lStandart3 = new ObtaVel.lStandart();
            this.tCariNakit = new ObtaVel.tNumeric();
            this.lKullanici = new ObtaVel.lStandart();
            this.lProjeNo = new ObtaVel.lStandart();
            this.cmbGelir = new System.Windows.Forms.ComboBox();
            this.bSil = new ObtaVel.bStandart();
            this.bGuncelle = new ObtaVel.bStandart();
            this.tProjeGelirNo = new ObtaVel.lStandart();
            this.lStandart2 = new ObtaVel.lStandart();
            this.bEkle = new ObtaVel.bStandart();
            this.listGelir = new System.Windows.Forms.ListBox();
            this.tProjeGelirAdi = new ObtaVel.tStandart();
            this.lStandart1 = new ObtaVel.lStandart();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lProjeAd
            // 
            this.lProjeAd.BackColor = System.Drawing.Color.Gainsboro;
            this.lProjeAd.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.lProjeAd.ForeColor = System.Drawing.Color.Gray;
            this.lProjeAd.Location = new System.Drawing.Point(21, 19);
            this.lProjeAd.Name = "lProjeAd";
            this.lProjeAd.Size = new System.Drawing.Size(466, 26);
            this.lProjeAd.TabIndex = 131;
            this.lProjeAd.Text = "Proje";
            this.lProjeAd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lStandart5
            // 
            this.lStandart5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lStandart5.ForeColor = System.Drawing.Color.Gray;
            this.lStandart5.Location = new System.Drawing.Point(687, 44);
            this.lStandart5.Name = "lStandart5";
            this.lStandart5.Size = new System.Drawing.Size(18, 20);
            this.lStandart5.TabIndex = 130;
            this.lStandart5.Text = "Alacak Açıklama";
            this.lStandart5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lStandart5.Visible = false;
            // 
            // tAciklama
            // 
            this.tAciklama.BackColor = System.Drawing.Color.White;
            this.tAciklama.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tAciklama.Location = new System.Drawing.Point(667, 41);
            this.tAciklama.Multiline = true;
            this.tAciklama.Name = "tAciklama";
            this.tAciklama.Size = new System.Drawing.Size(20, 29);
            this.tAciklama.TabIndex = 128;
            this.tAciklama.Visible = false;
            // 
            // lStandart3
            // 
            this.lStandart3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lStandart3.ForeColor = System.Drawing.Color.Gray;
            this.lStandart3.Location = new System.Drawing.Point(685, 46);
            this.lStandart3.Name = "lStandart3";
            this.lStandart3.Size = new System.Drawing.Size(19, 20);
            this.lStandart3.TabIndex = 129;
            this.lStandart3.Text = "Alacak Bakiye";
            this.lStandart3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lStandart3.Visible = false;
            // 
            // tCariNakit
            // 
            this.tCariNakit.BackColor = System.Drawing.Color.White;
            this.tCariNakit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tCariNakit.Location = new System.Drawing.Point(682, 42);
            this.tCariNakit.Name = "tCariNakit";
            this.tCariNakit.Size = new System.Drawing.Size(22, 26);
            this.tCariNakit.TabIndex = 127;
            this.tCariNakit.Text = "0";
            this.tCariNakit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tCariNakit.Visible = false;
            // 
            // lKullanici
            // 
            this.lKullanici.AutoSize = true;
            this.lKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lKullanici.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lKullanici.Location = new System.Drawing.Point(552, 101);
            this.lKullanici.Name = "lKullanici";
            this.lKullanici.Size = new System.Drawing.Size(18, 20);
            this.lKullanici.TabIndex = 126;
            this.lKullanici.Text = "0";
            this.lKullanici.Visible = false;
            // 
            // lProjeNo
            // 
            this.lProjeNo.AutoSize = true;
            this.lProjeNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lProjeNo.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lProjeNo.Location = new System.Drawing.Point(552, 61);
            this.lProjeNo.Name = "lProjeNo";
            this.lProjeNo.Size = new System.Drawing.Size(18, 20);
            this.lProjeNo.TabIndex = 125;
            this.lProjeNo.Text = "0";
            this.lProjeNo.Visible = false;
            // 
            // cmbGelir
            // 
            this.cmbGelir.BackColor = System.Drawing.SystemColors.Control;
            this.cmbGelir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.cmbGelir.FormattingEnabled = true;
            this.cmbGelir.Items.AddRange(new object[] {
            "Hakediş",
            "Bağımsız Bölüm Satışı",
            "Malzema Satışı",
            "Diğer Gelirler"});
            this.cmbGelir.Location = new System.Drawing.Point(682, 38);
            this.cmbGelir.Name = "cmbGelir";
            this.cmbGelir.Size = new System.Drawing.Size(31, 28);
            this.cmbGelir.TabIndex = 124;
            this.cmbGelir.Visible = false;
            // 
            // bSil
            // 
            this.bSil.BackColor = System.Drawing.Color.IndianRed;
            this.bSil.FlatAppearance.BorderColor = System.Drawing.Color.IndianRed;
            this.bSil.FlatAppearance.BorderSize = 0;
            this.bSil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSil.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.bSil.ForeColor = System.Drawing.Color.White;
            this.bSil.Image = global::ObtaVel.Properties.Resources.sil;
            this.bSil.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bSil.Location = new System.Drawing.Point(246, 19);
            this.bSil.Margin = new System.Windows.Forms.Padding(1);
            this.bSil.Name = "bSil";
            this.bSil.Size = new System.Drawing.Size(120, 55);
            this.bSil.TabIndex = 123;
            this.bSil.Text = "Sil";
            this.bSil.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bSil.UseVisualStyleBackColor = false;
            this.bSil.Click += new System.EventHandler(this.bSil_Click);
            // 
            // bGuncelle
            // 
            this.bGuncelle.BackColor = System.Drawing.Color.Tomato;
            this.bGuncelle.FlatAppearance.BorderColor = System.Drawing.Color.Tomato;
            this.bGuncelle.FlatAppearance.BorderSize = 0;
            this.bGuncelle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bGuncelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.bGuncelle.ForeColor = System.Drawing.Color.White;
            this.bGuncelle.Image = global::ObtaVel.Properties.Resources.report;
            this.bGuncelle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bGuncelle.Location = new System.Drawing.Point(367, 19);
            this.bGuncelle.Margin = new System.Windows.Forms.Padding(1);
            this.bGuncelle.Name = "bGuncelle";
            this.bGuncelle.Size = new System.Drawing.Size(120, 55);
            this.bGuncelle.TabIndex = 116;
            this.bGuncelle.Text = "Güncelle";
            this.bGuncelle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bGuncelle.UseVisualStyleBackColor = false;
            this.bGuncelle.Click += new System.EventHandler(this.bGuncelle_Click);
            // 
            // tProjeGelirNo
            // 
            this.tProjeGelirNo.AutoSize = true;
            this.tProjeGelirNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tProjeGelirNo.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tProjeGelirNo.Location = new System.Drawing.Point(552, 41);
            this.tProjeGelirNo.Name = "tProjeGelirNo";
            this.tProjeGelirNo.Size = new System.Drawing.Size(18, 20);
            this.tProjeGelirNo.TabIndex = 122;
            this.tProjeGelirNo.Text = "0";
            this.tProjeGelirNo.Visible = false;
            // 
            // lStandart2
            // 
            this.lStandart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lStandart2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lStandart2.Location = new System.Drawing.Point(664, 41);
            this.lStandart2.Name = "lStandart2";
            this.lStandart2.Size = new System.Drawing.Size(23, 20);
            this.lStandart2.TabIndex = 121;
            this.lStandart2.Text = "GelirTürü";
            this.lStandart2.Visible = false;
            // 
            // bEkle
            // 
            this.bEkle.BackColor = System.Drawing.Color.Tomato;
            this.bEkle.FlatAppearance.BorderColor = System.Drawing.Color.YellowGreen;
            this.bEkle.FlatAppearance.BorderSize = 0;
            this.bEkle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEkle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.bEkle.ForeColor = System.Drawing.Color.White;
            this.bEkle.Image = global::ObtaVel.Properties.Resources.save;
            this.bEkle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bEkle.Location = new System.Drawing.Point(668, 38);
            this.bEkle.Margin = new System.Windows.Forms.Padding(1);
            this.bEkle.Name = "bEkle";
            this.bEkle.Size = new System.Drawing.Size(37, 30);
            this.bEkle.TabIndex = 117;
            this.bEkle.Text = "Ekle";
            this.bEkle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bEkle.UseVisualStyleBackColor = false;
            this.bEkle.Visible = false;
            // 
            // listGelir
            // 
            this.listGelir.BackColor = System.Drawing.SystemColors.Window;
            this.listGelir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            this.listGelir.FormattingEnabled = true;
            this.listGelir.ItemHeight = 20;
            this.listGelir.Location = new System.Drawing.Point(21, 37);
            this.listGelir.Name = "listGelir";
            this.listGelir.Size = new System.Drawing.Size(466, 144);
            this.listGelir.TabIndex = 120;
            this.listGelir.SelectedIndexChanged += new System.EventHandler(this.listGelir_SelectedIndexChanged);
            // 
            // tProjeGelirAdi
            // 
            this.tProjeGelirAdi.BackColor = System.Drawing.SystemColors.Window;
            this.tProjeGelirAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tProjeGelirAdi.Location = new System.Drawing.Point(21, 184);
            this.tProjeGelirAdi.Name = "tProjeGelirAdi";
            this.tProjeGelirAdi.Size = new System.Drawing.Size(466, 26);
            this.tProjeGelirAdi.TabIndex = 119;
            // 
            // lStandart1
            // 
            this.lStandart1.AutoSize = true;
            this.lStandart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lStandart1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lStandart1.Location = new System.Drawing.Point(18, 14);
            this.lStandart1.Name = "lStandart1";
            this.lStandart1.Size = new System.Drawing.Size(69, 20);
            this.lStandart1.TabIndex = 118;
            this.lStandart1.Text = "Gelir Adı";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bSil);
            this.groupBox2.Controls.Add(this.bGuncelle);
            this.groupBox2.Location = new System.Drawing.Point(12, 314);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(507, 88);
            this.groupBox2.TabIndex = 132;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lStandart1);
            this.groupBox1.Controls.Add(this.tProjeGelirAdi);
            this.groupBox1.Controls.Add(this.listGelir);
            this.groupBox1.Location = new System.Drawing.Point(12, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(507, 229);
            this.groupBox1.TabIndex = 133;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lProjeAd);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(507, 60);
            this.groupBox3.TabIndex = 134;
            this.groupBox3.TabStop = false;
            // 
            // fProjeGelirKalemiDuzenle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(534, 417);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lStandart5);
            this.Controls.Add(this.tAciklama);
            this.Controls.Add(this.lStandart3);
            this.Controls.Add(this.tCariNakit);
            this.Controls.Add(this.lKullanici);
            this.Controls.Add(this.lProjeNo);
            this.Controls.Add(this.cmbGelir);
            this.Controls.Add(this.tProjeGelirNo);
            this.Controls.Add(this.lStandart2);
            this.Controls.Add(this.bEkle);
            this.Name = "fProjeGelirKalemiDuzenle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Düzenle";
            this.Load += new System.EventHandler(this.fProjeGelirKalemiDuzenle_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        internal lStandart lProjeAd;
        private lStandart lStandart5;
        private tStandart tAciklama;
        private lStandart lStandart3;
        internal tNumeric tCariNakit;
        internal lStandart lKullanici;
        internal lStandart lProjeNo;
        public System.Windows.Forms.ComboBox cmbGelir;
        private bStandart bSil;
        private bStandart bGuncelle;
        internal lStandart tProjeGelirNo;
        private lStandart lStandart2;
        private bStandart bEkle;
        private System.Windows.Forms.ListBox listGelir;
        private tStandart tProjeGelirAdi;
        private lStandart lStandart1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
