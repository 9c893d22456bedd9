namespace ObtaVel
{
    partial class fCari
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
            this.label1 = new System.Windows.Forms.Label();
            this.tCariNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tCariAd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tCariGrubu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tTelefon = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tEPosta = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tAdres = new System.Windows.Forms.TextBox();
            this.bKaydet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Cari Kodu";
            // 
            // tCariNo
            // 
            this.tCariNo.Location = new System.Drawing.Point(120, 20);
            this.tCariNo.Name = "tCariNo";
            this.tCariNo.Size = new System.Drawing.Size(260, 26);
            this.tCariNo.TabIndex = 0;
            this.tCariNo.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 59);
            this.label2.Name = "label2";
            this.label2.Text = "Cari Adı";
            // 
            // tCariAd
            // 
            this.tCariAd.Location = new System.Drawing.Point(120, 56);
            this.tCariAd.Name = "tCariAd";
            this.tCariAd.Size = new System.Drawing.Size(260, 26);
            this.tCariAd.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 95);
            this.label3.Name = "label3";
            this.label3.Text = "Grubu";
            // 
            // tCariGrubu
            // 
            this.tCariGrubu.Location = new System.Drawing.Point(120, 92);
            this.tCariGrubu.Name = "tCariGrubu";
            this.tCariGrubu.Size = new System.Drawing.Size(260, 26);
            this.tCariGrubu.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 131);
            this.label4.Name = "label4";
            this.label4.Text = "Telefon";
            // 
            // tTelefon
            // 
            this.tTelefon.Location = new System.Drawing.Point(120, 128);
            this.tTelefon.Name = "tTelefon";
            this.tTelefon.Size = new System.Drawing.Size(260, 26);
            this.tTelefon.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 167);
            this.label5.Name = "label5";
            this.label5.Text = "E-Posta";
            // 
            // tEPosta
            // 
            this.tEPosta.Location = new System.Drawing.Point(120, 164);
            this.tEPosta.Name = "tEPosta";
            this.tEPosta.Size = new System.Drawing.Size(260, 26);
            this.tEPosta.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 203);
            this.label6.Name = "label6";
            this.label6.Text = "Adres";
            // 
            // tAdres
            // 
            this.tAdres.Location = new System.Drawing.Point(120, 200);
            this.tAdres.Name = "tAdres";
            this.tAdres.Size = new System.Drawing.Size(260, 26);
            this.tAdres.TabIndex = 5;
            // 
            // bKaydet
            // 
            this.bKaydet.Location = new System.Drawing.Point(260, 236);
            this.bKaydet.Name = "bKaydet";
            this.bKaydet.Size = new System.Drawing.Size(120, 32);
            this.bKaydet.TabIndex = 6;
            this.bKaydet.Text = "Kaydet";
            this.bKaydet.UseVisualStyleBackColor = true;
            this.bKaydet.Click += new System.EventHandler(this.bKaydet_Click);
            // 
            // fCari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(400, 284);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tCariNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tCariAd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tCariGrubu);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tTelefon);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tEPosta);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tAdres);
            this.Controls.Add(this.bKaydet);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "fCari";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cari Kart";
            this.Load += new System.EventHandler(this.fCari_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox tCariNo;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox tCariAd;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox tCariGrubu;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox tTelefon;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox tEPosta;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox tAdres;
        internal System.Windows.Forms.Button bKaydet;
    }
}
