namespace ObtaVel
{
    partial class fHizliButonUrunEkle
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lDepo = new System.Windows.Forms.Label();
            this.lKullanici = new System.Windows.Forms.Label();
            this.brenkli = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tUrunAra = new System.Windows.Forms.TextBox();
            this.gridUrunListe = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUrunListe)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.LightGray;
            this.splitContainer1.Panel1.Controls.Add(this.lDepo);
            this.splitContainer1.Panel1.Controls.Add(this.lKullanici);
            this.splitContainer1.Panel1.Controls.Add(this.brenkli);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.tUrunAra);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridUrunListe);
            this.splitContainer1.Size = new System.Drawing.Size(784, 461);
            this.splitContainer1.SplitterDistance = 51;
            this.splitContainer1.TabIndex = 0;
            // 
            // lDepo
            // 
            this.lDepo.AutoSize = true;
            this.lDepo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lDepo.ForeColor = System.Drawing.Color.Gray;
            this.lDepo.Location = new System.Drawing.Point(560, 9);
            this.lDepo.Name = "lDepo";
            this.lDepo.Size = new System.Drawing.Size(36, 15);
            this.lDepo.TabIndex = 3;
            this.lDepo.Text = "Depo";
            // 
            // lKullanici
            // 
            this.lKullanici.AutoSize = true;
            this.lKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lKullanici.ForeColor = System.Drawing.Color.Gray;
            this.lKullanici.Location = new System.Drawing.Point(560, 27);
            this.lKullanici.Name = "lKullanici";
            this.lKullanici.Size = new System.Drawing.Size(54, 15);
            this.lKullanici.TabIndex = 4;
            this.lKullanici.Text = "Kullanıcı";
            // 
            // brenkli
            // 
            this.brenkli.Location = new System.Drawing.Point(730, 12);
            this.brenkli.Name = "brenkli";
            this.brenkli.Size = new System.Drawing.Size(42, 29);
            this.brenkli.TabIndex = 5;
            this.brenkli.TabStop = false;
            this.brenkli.Text = "0";
            this.brenkli.UseVisualStyleBackColor = true;
            this.brenkli.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(18, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 20);
            this.label6.TabIndex = 1;
            this.label6.Text = "Ara";
            // 
            // tUrunAra
            // 
            this.tUrunAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tUrunAra.Location = new System.Drawing.Point(58, 12);
            this.tUrunAra.Name = "tUrunAra";
            this.tUrunAra.Size = new System.Drawing.Size(320, 26);
            this.tUrunAra.TabIndex = 0;
            this.tUrunAra.TextChanged += new System.EventHandler(this.tUrunAra_TextChanged);
            this.tUrunAra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tUrunAra_KeyDown);
            // 
            // gridUrunListe
            // 
            this.gridUrunListe.AllowUserToAddRows = false;
            this.gridUrunListe.AllowUserToDeleteRows = false;
            this.gridUrunListe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridUrunListe.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridUrunListe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUrunListe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridUrunListe.ColumnHeadersHeight = 29;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gridUrunListe.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gridUrunListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUrunListe.EnableHeadersVisualStyles = false;
            this.gridUrunListe.Location = new System.Drawing.Point(0, 0);
            this.gridUrunListe.MultiSelect = false;
            this.gridUrunListe.Name = "gridUrunListe";
            this.gridUrunListe.ReadOnly = true;
            this.gridUrunListe.RowHeadersVisible = false;
            this.gridUrunListe.RowTemplate.Height = 32;
            this.gridUrunListe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridUrunListe.Size = new System.Drawing.Size(784, 406);
            this.gridUrunListe.TabIndex = 1;
            this.gridUrunListe.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridUrunListe_CellDoubleClick);
            this.gridUrunListe.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridUrunListe_RowPrePaint);
            this.gridUrunListe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridUrunListe_KeyDown);
            // 
            // fHizliButonUrunEkle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.splitContainer1);
            this.Name = "fHizliButonUrunEkle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ürün Seç";
            this.Load += new System.EventHandler(this.fHizliButonUrunEkle_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUrunListe)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tUrunAra;
        private System.Windows.Forms.DataGridView gridUrunListe;
        internal System.Windows.Forms.Button brenkli;
        internal System.Windows.Forms.Label lKullanici;
        internal System.Windows.Forms.Label lDepo;
    }
}
