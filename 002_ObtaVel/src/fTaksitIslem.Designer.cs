namespace ObtaVel
{
    partial class fTaksitIslem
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
            this.txtCariNo = new ObtaVel.tStandart();
            this.txtCariAd = new ObtaVel.tStandart();
            this.lBankaBakiye = new ObtaVel.lStandart();
            this.tBankaKod = new ObtaVel.tStandart();
            this.tBankaAd = new ObtaVel.tStandart();
            this.lYatanBankaBakiye = new ObtaVel.lStandart();
            this.comOdemeAlaniOzelKod = new ObtaVel.tNumeric();
            this.comOdemeOzelAlani = new ObtaVel.tStandart();
            this.SuspendLayout();
            // 
            // txtCariNo
            // 
            this.txtCariNo.Location = new System.Drawing.Point(15, 15);
            this.txtCariNo.Name = "txtCariNo";
            this.txtCariNo.TabIndex = 0;
            // 
            // txtCariAd
            // 
            this.txtCariAd.Location = new System.Drawing.Point(15, 50);
            this.txtCariAd.Name = "txtCariAd";
            this.txtCariAd.TabIndex = 1;
            // 
            // lBankaBakiye
            // 
            this.lBankaBakiye.AutoSize = true;
            this.lBankaBakiye.Location = new System.Drawing.Point(15, 85);
            this.lBankaBakiye.Name = "lBankaBakiye";
            this.lBankaBakiye.TabIndex = 2;
            this.lBankaBakiye.Text = "0";
            // 
            // tBankaKod
            // 
            this.tBankaKod.Location = new System.Drawing.Point(15, 120);
            this.tBankaKod.Name = "tBankaKod";
            this.tBankaKod.TabIndex = 3;
            // 
            // tBankaAd
            // 
            this.tBankaAd.Location = new System.Drawing.Point(15, 155);
            this.tBankaAd.Name = "tBankaAd";
            this.tBankaAd.TabIndex = 4;
            // 
            // lYatanBankaBakiye
            // 
            this.lYatanBankaBakiye.AutoSize = true;
            this.lYatanBankaBakiye.Location = new System.Drawing.Point(15, 190);
            this.lYatanBankaBakiye.Name = "lYatanBankaBakiye";
            this.lYatanBankaBakiye.TabIndex = 5;
            this.lYatanBankaBakiye.Text = "0";
            // 
            // comOdemeAlaniOzelKod
            // 
            this.comOdemeAlaniOzelKod.Location = new System.Drawing.Point(15, 225);
            this.comOdemeAlaniOzelKod.Name = "comOdemeAlaniOzelKod";
            this.comOdemeAlaniOzelKod.TabIndex = 6;
            // 
            // comOdemeOzelAlani
            // 
            this.comOdemeOzelAlani.Location = new System.Drawing.Point(15, 260);
            this.comOdemeOzelAlani.Name = "comOdemeOzelAlani";
            this.comOdemeOzelAlani.TabIndex = 7;
            // 
            // fTaksitIslem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 305);
            this.Controls.Add(this.txtCariNo);
            this.Controls.Add(this.txtCariAd);
            this.Controls.Add(this.lBankaBakiye);
            this.Controls.Add(this.tBankaKod);
            this.Controls.Add(this.tBankaAd);
            this.Controls.Add(this.lYatanBankaBakiye);
            this.Controls.Add(this.comOdemeAlaniOzelKod);
            this.Controls.Add(this.comOdemeOzelAlani);
            this.Name = "fTaksitIslem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Taksit İşlem";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal tStandart txtCariNo;
        internal tStandart txtCariAd;
        internal lStandart lBankaBakiye;
        internal tStandart tBankaKod;
        internal tStandart tBankaAd;
        internal lStandart lYatanBankaBakiye;
        internal tNumeric comOdemeAlaniOzelKod;
        internal tStandart comOdemeOzelAlani;
    }
}
