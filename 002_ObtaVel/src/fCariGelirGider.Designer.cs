namespace ObtaVel
{
    partial class fCariGelirGider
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
            this.cmbCariOdemeTuru2 = new System.Windows.Forms.ComboBox();
            this.comOdemeAlaniKod = new ObtaVel.tNumeric();
            this.comOdemeAlani = new ObtaVel.tStandart();
            this.comOdemeAlaniBakiye = new ObtaVel.lStandart();
            this.tCariNakit = new ObtaVel.tNumeric();
            this.tCariAciklama = new ObtaVel.tStandart();
            this.SuspendLayout();
            // 
            // cmbCariOdemeTuru2
            // 
            this.cmbCariOdemeTuru2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbCariOdemeTuru2.FormattingEnabled = true;
            this.cmbCariOdemeTuru2.Items.AddRange(new object[] {
            "Cari-Banka İşlemi"});
            this.cmbCariOdemeTuru2.Location = new System.Drawing.Point(15, 15);
            this.cmbCariOdemeTuru2.Name = "cmbCariOdemeTuru2";
            this.cmbCariOdemeTuru2.Size = new System.Drawing.Size(250, 28);
            this.cmbCariOdemeTuru2.TabIndex = 0;
            // 
            // comOdemeAlaniKod
            // 
            this.comOdemeAlaniKod.Location = new System.Drawing.Point(15, 50);
            this.comOdemeAlaniKod.Name = "comOdemeAlaniKod";
            this.comOdemeAlaniKod.TabIndex = 1;
            // 
            // comOdemeAlani
            // 
            this.comOdemeAlani.Location = new System.Drawing.Point(15, 85);
            this.comOdemeAlani.Name = "comOdemeAlani";
            this.comOdemeAlani.TabIndex = 2;
            // 
            // comOdemeAlaniBakiye
            // 
            this.comOdemeAlaniBakiye.AutoSize = true;
            this.comOdemeAlaniBakiye.Location = new System.Drawing.Point(15, 120);
            this.comOdemeAlaniBakiye.Name = "comOdemeAlaniBakiye";
            this.comOdemeAlaniBakiye.TabIndex = 3;
            this.comOdemeAlaniBakiye.Text = "0";
            // 
            // tCariNakit
            // 
            this.tCariNakit.Location = new System.Drawing.Point(15, 155);
            this.tCariNakit.Name = "tCariNakit";
            this.tCariNakit.TabIndex = 4;
            this.tCariNakit.Text = "0";
            // 
            // tCariAciklama
            // 
            this.tCariAciklama.Location = new System.Drawing.Point(15, 190);
            this.tCariAciklama.Name = "tCariAciklama";
            this.tCariAciklama.TabIndex = 5;
            // 
            // fCariGelirGider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 235);
            this.Controls.Add(this.cmbCariOdemeTuru2);
            this.Controls.Add(this.comOdemeAlaniKod);
            this.Controls.Add(this.comOdemeAlani);
            this.Controls.Add(this.comOdemeAlaniBakiye);
            this.Controls.Add(this.tCariNakit);
            this.Controls.Add(this.tCariAciklama);
            this.Name = "fCariGelirGider";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cari Gelir Gider";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.ComboBox cmbCariOdemeTuru2;
        internal tNumeric comOdemeAlaniKod;
        internal tStandart comOdemeAlani;
        internal lStandart comOdemeAlaniBakiye;
        internal tNumeric tCariNakit;
        internal tStandart tCariAciklama;
    }
}
