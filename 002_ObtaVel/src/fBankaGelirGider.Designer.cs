namespace ObtaVel
{
    partial class fBankaGelirGider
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
            this.comOdemeAlaniKod = new ObtaVel.tNumeric();
            this.comOdemeAlani = new ObtaVel.tStandart();
            this.comOdemeAlaniBakiye = new ObtaVel.lStandart();
            this.tBankaNakit = new ObtaVel.tNumeric();
            this.tBankaAciklama = new ObtaVel.tStandart();
            this.comOdemeAlaniOzelKod = new ObtaVel.tNumeric();
            this.comOdemeOzelAlani = new ObtaVel.tStandart();
            this.SuspendLayout();
            // 
            // comOdemeAlaniKod
            // 
            this.comOdemeAlaniKod.Location = new System.Drawing.Point(15, 15);
            this.comOdemeAlaniKod.Name = "comOdemeAlaniKod";
            this.comOdemeAlaniKod.TabIndex = 0;
            // 
            // comOdemeAlani
            // 
            this.comOdemeAlani.Location = new System.Drawing.Point(15, 50);
            this.comOdemeAlani.Name = "comOdemeAlani";
            this.comOdemeAlani.TabIndex = 1;
            // 
            // comOdemeAlaniBakiye
            // 
            this.comOdemeAlaniBakiye.AutoSize = true;
            this.comOdemeAlaniBakiye.Location = new System.Drawing.Point(15, 85);
            this.comOdemeAlaniBakiye.Name = "comOdemeAlaniBakiye";
            this.comOdemeAlaniBakiye.TabIndex = 2;
            this.comOdemeAlaniBakiye.Text = "0";
            // 
            // tBankaNakit
            // 
            this.tBankaNakit.Location = new System.Drawing.Point(15, 120);
            this.tBankaNakit.Name = "tBankaNakit";
            this.tBankaNakit.TabIndex = 3;
            this.tBankaNakit.Text = "0";
            // 
            // tBankaAciklama
            // 
            this.tBankaAciklama.Location = new System.Drawing.Point(15, 155);
            this.tBankaAciklama.Name = "tBankaAciklama";
            this.tBankaAciklama.TabIndex = 4;
            // 
            // comOdemeAlaniOzelKod
            // 
            this.comOdemeAlaniOzelKod.Location = new System.Drawing.Point(15, 190);
            this.comOdemeAlaniOzelKod.Name = "comOdemeAlaniOzelKod";
            this.comOdemeAlaniOzelKod.TabIndex = 5;
            // 
            // comOdemeOzelAlani
            // 
            this.comOdemeOzelAlani.Location = new System.Drawing.Point(15, 225);
            this.comOdemeOzelAlani.Name = "comOdemeOzelAlani";
            this.comOdemeOzelAlani.TabIndex = 6;
            // 
            // fBankaGelirGider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 270);
            this.Controls.Add(this.comOdemeAlaniKod);
            this.Controls.Add(this.comOdemeAlani);
            this.Controls.Add(this.comOdemeAlaniBakiye);
            this.Controls.Add(this.tBankaNakit);
            this.Controls.Add(this.tBankaAciklama);
            this.Controls.Add(this.comOdemeAlaniOzelKod);
            this.Controls.Add(this.comOdemeOzelAlani);
            this.Name = "fBankaGelirGider";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Banka Gelir Gider";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal tNumeric comOdemeAlaniKod;
        internal tStandart comOdemeAlani;
        internal lStandart comOdemeAlaniBakiye;
        internal tNumeric tBankaNakit;
        internal tStandart tBankaAciklama;
        internal tNumeric comOdemeAlaniOzelKod;
        internal tStandart comOdemeOzelAlani;
    }
}
