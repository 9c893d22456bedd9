namespace ObtaVel
{
    partial class fPersGelirGider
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
            this.tPersAciklama = new ObtaVel.tStandart();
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
            // tPersAciklama
            // 
            this.tPersAciklama.Location = new System.Drawing.Point(15, 120);
            this.tPersAciklama.Name = "tPersAciklama";
            this.tPersAciklama.TabIndex = 3;
            // 
            // fPersGelirGider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 165);
            this.Controls.Add(this.comOdemeAlaniKod);
            this.Controls.Add(this.comOdemeAlani);
            this.Controls.Add(this.comOdemeAlaniBakiye);
            this.Controls.Add(this.tPersAciklama);
            this.Name = "fPersGelirGider";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Personel Gelir Gider";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal tNumeric comOdemeAlaniKod;
        internal tStandart comOdemeAlani;
        internal lStandart comOdemeAlaniBakiye;
        internal tStandart tPersAciklama;
    }
}
