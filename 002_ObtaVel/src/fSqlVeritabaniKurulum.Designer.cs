namespace ObtaVel
{
    partial class fSqlVeritabaniKurulum
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblBaslik;
        private System.Windows.Forms.Label lblYoneticiParola;
        private System.Windows.Forms.Label lblUygulamaParola;
        private System.Windows.Forms.Label lblVeritabani;

        private System.Windows.Forms.TextBox txtYoneticiParola;
        private System.Windows.Forms.TextBox txtUygulamaParola;
        private System.Windows.Forms.TextBox txtVeritabani;
        private System.Windows.Forms.Button btnKurulumuTamamla;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The default database name "FinaxFirma_AnaFirma" passes the click handler's name check:
        /// it starts with a letter and has only letters, digits and underscores.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBaslik = new System.Windows.Forms.Label();
            this.lblYoneticiParola = new System.Windows.Forms.Label();
            this.lblUygulamaParola = new System.Windows.Forms.Label();
            this.lblVeritabani = new System.Windows.Forms.Label();

            this.txtYoneticiParola = new System.Windows.Forms.TextBox();
            this.txtUygulamaParola = new System.Windows.Forms.TextBox();
            this.txtVeritabani = new System.Windows.Forms.TextBox();
            this.btnKurulumuTamamla = new System.Windows.Forms.Button();

            this.SuspendLayout();

            // 
            // lblBaslik
            // 
            this.lblBaslik.AutoSize = true;
            this.lblBaslik.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                12F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(162)));
            this.lblBaslik.ForeColor = System.Drawing.Color.Gray;
            this.lblBaslik.Location = new System.Drawing.Point(28, 25);
            this.lblBaslik.Name = "lblBaslik";
            this.lblBaslik.Size = new System.Drawing.Size(261, 20);
            this.lblBaslik.TabIndex = 0;
            this.lblBaslik.Text = "FinaxMatik - Veritabanı İlk Kurulumu";

            // 
            // lblYoneticiParola
            // 
            this.lblYoneticiParola.AutoSize = true;
            this.lblYoneticiParola.Location = new System.Drawing.Point(29, 68);
            this.lblYoneticiParola.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(162)));
            this.lblYoneticiParola.Name = "lblYoneticiParola";
            this.lblYoneticiParola.Size = new System.Drawing.Size(191, 17);
            this.lblYoneticiParola.TabIndex = 1;
            this.lblYoneticiParola.Text = "SQL Server Yönetici Parolası";

            // 
            // lblUygulamaParola
            // 
            this.lblUygulamaParola.AutoSize = true;
            this.lblUygulamaParola.Location = new System.Drawing.Point(29, 126);
            this.lblUygulamaParola.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(162)));
            this.lblUygulamaParola.Name = "lblUygulamaParola";
            this.lblUygulamaParola.Size = new System.Drawing.Size(216, 17);
            this.lblUygulamaParola.TabIndex = 2;
            this.lblUygulamaParola.Text = "FinaxMatik SQL Bağlantı Parolası";

            // 
            // lblVeritabani
            // 
            this.lblVeritabani.AutoSize = true;
            this.lblVeritabani.Location = new System.Drawing.Point(29, 186);
            this.lblVeritabani.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(162)));
            this.lblVeritabani.Name = "lblVeritabani";
            this.lblVeritabani.Size = new System.Drawing.Size(96, 17);
            this.lblVeritabani.TabIndex = 3;
            this.lblVeritabani.Text = "Veritabanı Adı";

            // 
            // txtYoneticiParola
            // 
            this.txtYoneticiParola.Location = new System.Drawing.Point(32, 91);
            this.txtYoneticiParola.Name = "txtYoneticiParola";
            this.txtYoneticiParola.Size = new System.Drawing.Size(243, 23);
            this.txtYoneticiParola.TabIndex = 4;
            this.txtYoneticiParola.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(162)));

            // 
            // txtUygulamaParola
            // 
            this.txtUygulamaParola.Location = new System.Drawing.Point(32, 148);
            this.txtUygulamaParola.Name = "txtUygulamaParola";
            this.txtUygulamaParola.Size = new System.Drawing.Size(243, 23);
            this.txtUygulamaParola.TabIndex = 5;
            this.txtUygulamaParola.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(162)));

            // 
            // txtVeritabani
            // 
            this.txtVeritabani.Location = new System.Drawing.Point(32, 210);
            this.txtVeritabani.Name = "txtVeritabani";
            this.txtVeritabani.Size = new System.Drawing.Size(243, 23);
            this.txtVeritabani.TabIndex = 6;
            this.txtVeritabani.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                10F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(162)));
            this.txtVeritabani.Text = "FinaxFirma_AnaFirma";

            // 
            // btnKurulumuTamamla
            // 
            this.btnKurulumuTamamla.BackColor = System.Drawing.Color.DarkGray;
            this.btnKurulumuTamamla.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                11F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(162)));
            this.btnKurulumuTamamla.Location = new System.Drawing.Point(105, 270);
            this.btnKurulumuTamamla.Name = "btnKurulumuTamamla";
            this.btnKurulumuTamamla.Size = new System.Drawing.Size(170, 43);
            this.btnKurulumuTamamla.TabIndex = 7;
            this.btnKurulumuTamamla.Text = "Veritabanını Hazırla";
            this.btnKurulumuTamamla.UseVisualStyleBackColor = false;
            this.btnKurulumuTamamla.Click += new System.EventHandler(
                this.btnKurulumuTamamla_Click);

            // 
            // fSqlVeritabaniKurulum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 372);

            this.Controls.Add(this.btnKurulumuTamamla);
            this.Controls.Add(this.txtVeritabani);
            this.Controls.Add(this.txtUygulamaParola);
            this.Controls.Add(this.txtYoneticiParola);
            this.Controls.Add(this.lblVeritabani);
            this.Controls.Add(this.lblUygulamaParola);
            this.Controls.Add(this.lblYoneticiParola);
            this.Controls.Add(this.lblBaslik);

            this.Name = "fSqlVeritabaniKurulum";
            this.Text = "Sql Veritabanı Kurulum";
            this.StartPosition =
                System.Windows.Forms.FormStartPosition.CenterScreen;

            this.Load += new System.EventHandler(
                this.fSqlVeritabaniKurulum_Load);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
