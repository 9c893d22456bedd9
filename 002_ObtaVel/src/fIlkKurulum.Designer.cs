namespace ObtaVel
{
    partial class fIlkKurulum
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
            this.rbTekKullanici = new System.Windows.Forms.RadioButton();
            this.rbAnaBilgisayar = new System.Windows.Forms.RadioButton();
            this.rbDigerBilgisayar = new System.Windows.Forms.RadioButton();
            this.btnDevam = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbTekKullanici
            // 
            this.rbTekKullanici.AutoSize = true;
            this.rbTekKullanici.Checked = true;
            this.rbTekKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbTekKullanici.Location = new System.Drawing.Point(32, 34);
            this.rbTekKullanici.Name = "rbTekKullanici";
            this.rbTekKullanici.Size = new System.Drawing.Size(173, 21);
            this.rbTekKullanici.TabIndex = 0;
            this.rbTekKullanici.TabStop = true;
            this.rbTekKullanici.Text = "Tek Kullanıcı (LocalDB)";
            this.rbTekKullanici.UseVisualStyleBackColor = true;
            // 
            // rbAnaBilgisayar
            // 
            this.rbAnaBilgisayar.AutoSize = true;
            this.rbAnaBilgisayar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbAnaBilgisayar.Location = new System.Drawing.Point(32, 69);
            this.rbAnaBilgisayar.Name = "rbAnaBilgisayar";
            this.rbAnaBilgisayar.Size = new System.Drawing.Size(219, 21);
            this.rbAnaBilgisayar.TabIndex = 1;
            this.rbAnaBilgisayar.TabStop = true;
            this.rbAnaBilgisayar.Text = "Çoklu Kullanıcı – Ana Bilgisayar";
            this.rbAnaBilgisayar.UseVisualStyleBackColor = true;
            // 
            // rbDigerBilgisayar
            // 
            this.rbDigerBilgisayar.AutoSize = true;
            this.rbDigerBilgisayar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.rbDigerBilgisayar.Location = new System.Drawing.Point(32, 104);
            this.rbDigerBilgisayar.Name = "rbDigerBilgisayar";
            this.rbDigerBilgisayar.Size = new System.Drawing.Size(228, 21);
            this.rbDigerBilgisayar.TabIndex = 2;
            this.rbDigerBilgisayar.TabStop = true;
            this.rbDigerBilgisayar.Text = "Çoklu Kullanıcı – Diğer Bilgisayar";
            this.rbDigerBilgisayar.UseVisualStyleBackColor = true;
            // 
            // btnDevam
            // 
            this.btnDevam.BackColor = System.Drawing.Color.DarkGray;
            this.btnDevam.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnDevam.Location = new System.Drawing.Point(32, 157);
            this.btnDevam.Name = "btnDevam";
            this.btnDevam.Size = new System.Drawing.Size(155, 38);
            this.btnDevam.TabIndex = 3;
            this.btnDevam.Text = "Devam";
            this.btnDevam.UseVisualStyleBackColor = false;
            this.btnDevam.Click += new System.EventHandler(this.btnDevam_Click);
            // 
            // fIlkKurulum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 250);
            this.Controls.Add(this.btnDevam);
            this.Controls.Add(this.rbDigerBilgisayar);
            this.Controls.Add(this.rbAnaBilgisayar);
            this.Controls.Add(this.rbTekKullanici);
            this.Name = "fIlkKurulum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "İlk Kurulum";
            this.Load += new System.EventHandler(this.fIlkKurulum_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbTekKullanici;
        private System.Windows.Forms.RadioButton rbAnaBilgisayar;
        private System.Windows.Forms.RadioButton rbDigerBilgisayar;
        private System.Windows.Forms.Button btnDevam;
    }
}
