namespace ObtaVel
{
    partial class fKKart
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
            this.tBankaKod = new ObtaVel.tStandart();
            this.tBankaAd = new ObtaVel.tStandart();
            this.tKKartTuru = new ObtaVel.tStandart();
            this.SuspendLayout();
            // 
            // tBankaKod
            // 
            this.tBankaKod.Location = new System.Drawing.Point(15, 15);
            this.tBankaKod.Name = "tBankaKod";
            this.tBankaKod.TabIndex = 0;
            // 
            // tBankaAd
            // 
            this.tBankaAd.Location = new System.Drawing.Point(15, 50);
            this.tBankaAd.Name = "tBankaAd";
            this.tBankaAd.TabIndex = 1;
            // 
            // tKKartTuru
            // 
            this.tKKartTuru.Location = new System.Drawing.Point(15, 85);
            this.tKKartTuru.Name = "tKKartTuru";
            this.tKKartTuru.TabIndex = 2;
            // 
            // fKKart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 130);
            this.Controls.Add(this.tBankaKod);
            this.Controls.Add(this.tBankaAd);
            this.Controls.Add(this.tKKartTuru);
            this.Name = "fKKart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kredi Kartı";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal tStandart tBankaKod;
        internal tStandart tBankaAd;
        internal tStandart tKKartTuru;
    }
}
