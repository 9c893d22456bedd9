namespace ObtaVel
{
    partial class fKartSec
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lBnk = new System.Windows.Forms.Label();
            this.KartBankaSec = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tKartAra = new System.Windows.Forms.TextBox();
            this.gridKartSecListe = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKartSecListe)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.LightGray;
            this.splitContainer1.Panel1.Controls.Add(this.lBnk);
            this.splitContainer1.Panel1.Controls.Add(this.KartBankaSec);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.tKartAra);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridKartSecListe);
            this.splitContainer1.Size = new System.Drawing.Size(684, 361);
            this.splitContainer1.SplitterDistance = 51;
            this.splitContainer1.TabIndex = 2;
            // 
            // lBnk
            // 
            this.lBnk.AutoSize = true;
            this.lBnk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lBnk.ForeColor = System.Drawing.Color.Gray;
            this.lBnk.Location = new System.Drawing.Point(612, 18);
            this.lBnk.Name = "lBnk";
            this.lBnk.Size = new System.Drawing.Size(37, 20);
            this.lBnk.TabIndex = 12;
            this.lBnk.Text = "Bnk";
            this.lBnk.Visible = false;
            // 
            // KartBankaSec
            // 
            this.KartBankaSec.AutoSize = true;
            this.KartBankaSec.Location = new System.Drawing.Point(742, 25);
            this.KartBankaSec.Name = "KartBankaSec";
            this.KartBankaSec.Size = new System.Drawing.Size(13, 13);
            this.KartBankaSec.TabIndex = 11;
            this.KartBankaSec.Text = "0";
            this.KartBankaSec.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(18, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "Ara";
            // 
            // tKartAra
            // 
            this.tKartAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tKartAra.Location = new System.Drawing.Point(58, 12);
            this.tKartAra.Name = "tKartAra";
            this.tKartAra.Size = new System.Drawing.Size(225, 26);
            this.tKartAra.TabIndex = 7;
            this.tKartAra.TextChanged += new System.EventHandler(this.tKartAra_TextChanged);
            // 
            // gridKartSecListe
            // 
            this.gridKartSecListe.AllowUserToAddRows = false;
            this.gridKartSecListe.AllowUserToDeleteRows = false;
            this.gridKartSecListe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridKartSecListe.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridKartSecListe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridKartSecListe.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridKartSecListe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridKartSecListe.ColumnHeadersHeight = 29;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridKartSecListe.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridKartSecListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKartSecListe.EnableHeadersVisualStyles = false;
            this.gridKartSecListe.Location = new System.Drawing.Point(0, 0);
            this.gridKartSecListe.Name = "gridKartSecListe";
            this.gridKartSecListe.ReadOnly = true;
            this.gridKartSecListe.RowHeadersVisible = false;
            this.gridKartSecListe.RowHeadersWidth = 51;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3);
            this.gridKartSecListe.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridKartSecListe.RowTemplate.Height = 32;
            this.gridKartSecListe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridKartSecListe.Size = new System.Drawing.Size(684, 306);
            this.gridKartSecListe.TabIndex = 13;
            this.gridKartSecListe.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridKartSecListe_CellDoubleClick);
            this.gridKartSecListe.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridKartSecListe_RowPrePaint);
            // 
            // fKartSec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.splitContainer1);
            this.Name = "fKartSec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kart Seç";
            this.Load += new System.EventHandler(this.fKartSec_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKartSecListe)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tKartAra;
        internal System.Windows.Forms.Label KartBankaSec;
        private System.Windows.Forms.DataGridView gridKartSecListe;
        internal System.Windows.Forms.Label lBnk;
    }
}
