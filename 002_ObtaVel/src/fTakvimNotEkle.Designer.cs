namespace ObtaVel
{
    partial class fTakvimNotEkle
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
            this.tNo = new ObtaVel.tStandart();
            this.tAd = new ObtaVel.tStandart();
            this.tNo2 = new ObtaVel.tStandart();
            this.tAd2 = new ObtaVel.tStandart();
            this.tAciklama = new ObtaVel.tStandart();
            this.SuspendLayout();
            // 
            // tNo
            // 
            this.tNo.Location = new System.Drawing.Point(15, 15);
            this.tNo.Name = "tNo";
            this.tNo.TabIndex = 0;
            // 
            // tAd
            // 
            this.tAd.Location = new System.Drawing.Point(15, 50);
            this.tAd.Name = "tAd";
            this.tAd.TabIndex = 1;
            // 
            // tNo2
            // 
            this.tNo2.Location = new System.Drawing.Point(15, 85);
            this.tNo2.Name = "tNo2";
            this.tNo2.TabIndex = 2;
            // 
            // tAd2
            // 
            this.tAd2.Location = new System.Drawing.Point(15, 120);
            this.tAd2.Name = "tAd2";
            this.tAd2.TabIndex = 3;
            // 
            // tAciklama
            // 
            this.tAciklama.Location = new System.Drawing.Point(15, 155);
            this.tAciklama.Name = "tAciklama";
            this.tAciklama.TabIndex = 4;
            // 
            // fTakvimNotEkle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 200);
            this.Controls.Add(this.tNo);
            this.Controls.Add(this.tAd);
            this.Controls.Add(this.tNo2);
            this.Controls.Add(this.tAd2);
            this.Controls.Add(this.tAciklama);
            this.Name = "fTakvimNotEkle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Takvim Not Ekle";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal tStandart tNo;
        internal tStandart tAd;
        internal tStandart tNo2;
        internal tStandart tAd2;
        internal tStandart tAciklama;
    }
}
