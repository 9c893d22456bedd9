namespace ObtaVel
{
    partial class KasalarIslem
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
            this.bYenile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bYenile
            // 
            this.bYenile.Location = new System.Drawing.Point(12, 12);
            this.bYenile.Name = "bYenile";
            this.bYenile.Size = new System.Drawing.Size(100, 30);
            this.bYenile.TabIndex = 0;
            this.bYenile.Text = "Yenile";
            this.bYenile.UseVisualStyleBackColor = true;
            // 
            // KasalarIslem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.bYenile);
            this.Name = "KasalarIslem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kasa İşlemleri";
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Button bYenile;
    }
}
