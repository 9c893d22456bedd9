namespace ObtaVel
{
    partial class fCekSenetEkle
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
            this.tBankaNo = new ObtaVel.tStandart();
            this.tBankaAdi = new ObtaVel.tStandart();
            this.lBankaBakiye = new ObtaVel.lStandart();
            this.comOdemeAlaniOzelKod = new ObtaVel.tNumeric();
            this.comOdemeOzelAlani = new ObtaVel.tStandart();
            this.SuspendLayout();
            // 
            // tBankaNo
            // 
            this.tBankaNo.Location = new System.Drawing.Point(15, 15);
            this.tBankaNo.Name = "tBankaNo";
            this.tBankaNo.TabIndex = 0;
            // 
            // tBankaAdi
            // 
            this.tBankaAdi.Location = new System.Drawing.Point(15, 50);
            this.tBankaAdi.Name = "tBankaAdi";
            this.tBankaAdi.TabIndex = 1;
            // 
            // lBankaBakiye
            // 
            this.lBankaBakiye.AutoSize = true;
            this.lBankaBakiye.Location = new System.Drawing.Point(15, 85);
            this.lBankaBakiye.Name = "lBankaBakiye";
            this.lBankaBakiye.TabIndex = 2;
            this.lBankaBakiye.Text = "0";
            // 
            // comOdemeAlaniOzelKod
            // 
            this.comOdemeAlaniOzelKod.Location = new System.Drawing.Point(15, 120);
            this.comOdemeAlaniOzelKod.Name = "comOdemeAlaniOzelKod";
            this.comOdemeAlaniOzelKod.TabIndex = 3;
            // 
            // comOdemeOzelAlani
            // 
            this.comOdemeOzelAlani.Location = new System.Drawing.Point(15, 155);
            this.comOdemeOzelAlani.Name = "comOdemeOzelAlani";
            this.comOdemeOzelAlani.TabIndex = 4;
            // 
            // fCekSenetEkle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 200);
            this.Controls.Add(this.tBankaNo);
            this.Controls.Add(this.tBankaAdi);
            this.Controls.Add(this.lBankaBakiye);
            this.Controls.Add(this.comOdemeAlaniOzelKod);
            this.Controls.Add(this.comOdemeOzelAlani);
            this.Name = "fCekSenetEkle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Çek Senet Ekle";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal tStandart tBankaNo;
        internal tStandart tBankaAdi;
        internal lStandart lBankaBakiye;
        internal tNumeric comOdemeAlaniOzelKod;
        internal tStandart comOdemeOzelAlani;
    }
}
