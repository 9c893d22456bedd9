namespace ObtaVel
{
    partial class fSqlKurulum
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtParola;
        private System.Windows.Forms.Button btnKur;

        private System.Windows.Forms.TextBox txtParolaTekrar;
        private System.Windows.Forms.CheckBox chkLisans;
        private System.Windows.Forms.LinkLabel lnkLisans;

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
            this.txtParola = new System.Windows.Forms.TextBox();
            this.btnKur = new System.Windows.Forms.Button();
            this.txtParolaTekrar = new System.Windows.Forms.TextBox();
            this.chkLisans = new System.Windows.Forms.CheckBox();
            this.lnkLisans = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // txtParola
            // 
            this.txtParola.Location = new System.Drawing.Point(41, 40);
            this.txtParola.Name = "txtParola";
            this.txtParola.Size = new System.Drawing.Size(271, 23);
            this.txtParola.TabIndex = 1;
            this.txtParola.UseSystemPasswordChar = true;
            this.txtParola.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            // 
            // btnKur
            // 
            this.btnKur.Location = new System.Drawing.Point(41, 216);
            this.btnKur.Name = "btnKur";
            this.btnKur.Size = new System.Drawing.Size(165, 43);
            this.btnKur.TabIndex = 2;
            this.btnKur.Text = "SQL Server'ı Kur";
            this.btnKur.UseVisualStyleBackColor = false;
            this.btnKur.BackColor = System.Drawing.Color.DarkGray;
            this.btnKur.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKur.Click += new System.EventHandler(this.btnKur_Click);
            // 
            // txtParolaTekrar
            // 
            this.txtParolaTekrar.Location = new System.Drawing.Point(40, 94);
            this.txtParolaTekrar.Name = "txtParolaTekrar";
            this.txtParolaTekrar.Size = new System.Drawing.Size(271, 23);
            this.txtParolaTekrar.TabIndex = 4;
            this.txtParolaTekrar.UseSystemPasswordChar = true;
            this.txtParolaTekrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            // 
            // chkLisans
            // 
            this.chkLisans.AutoSize = true;
            this.chkLisans.Location = new System.Drawing.Point(22, 176);
            this.chkLisans.Name = "chkLisans";
            this.chkLisans.Size = new System.Drawing.Size(385, 21);
            this.chkLisans.TabIndex = 5;
            this.chkLisans.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkLisans.Text = "SQL Server lisans koşullarını okudum ve kabul ediyorum.";
            this.chkLisans.UseVisualStyleBackColor = true;
            // 
            // lnkLisans
            // 
            this.lnkLisans.AutoSize = true;
            this.lnkLisans.LinkColor = System.Drawing.Color.Blue;
            this.lnkLisans.Location = new System.Drawing.Point(37, 148);
            this.lnkLisans.Name = "lnkLisans";
            this.lnkLisans.Size = new System.Drawing.Size(323, 17);
            this.lnkLisans.TabIndex = 6;
            this.lnkLisans.TabStop = true;
            this.lnkLisans.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lnkLisans.Text = "Microsoft SQL Server 2022 Lisans Koşullarını Oku";
            this.lnkLisans.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLisans_LinkClicked);
            // 
            // fSqlKurulum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 302);
            this.Controls.Add(this.lnkLisans);
            this.Controls.Add(this.chkLisans);
            this.Controls.Add(this.txtParolaTekrar);
            this.Controls.Add(this.btnKur);
            this.Controls.Add(this.txtParola);
            this.Name = "fSqlKurulum";
            this.Text = "Sql Kurulum";
            this.Load += new System.EventHandler(this.fSqlKurulum_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
