namespace ObtaVel
{
    partial class fA4Onizleme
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // fA4Onizleme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "fA4Onizleme";
            this.Text = "Önizleme";
            this.Load += new System.EventHandler(this.fA4Onizleme_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
