namespace ObtaVel
{
    partial class fProjeSec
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
            this.label6 = new System.Windows.Forms.Label();
            this.tAra = new System.Windows.Forms.TextBox();
            this.lposla = new System.Windows.Forms.Label();
            this.gridSecListe = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSecListe)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.LightGray;
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.tAra);
            this.splitContainer1.Panel1.Controls.Add(this.lposla);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridSecListe);
            this.splitContainer1.Size = new System.Drawing.Size(684, 401);
            this.splitContainer1.SplitterDistance = 51;
            this.splitContainer1.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(18, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Ara";
            // 
            // tAra
            // 
            this.tAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tAra.Location = new System.Drawing.Point(58, 12);
            this.tAra.Name = "tAra";
            this.tAra.Size = new System.Drawing.Size(225, 26);
            this.tAra.TabIndex = 1;
            this.tAra.TextChanged += new System.EventHandler(this.tAra_TextChanged);
            // 
            // lposla
            // 
            this.lposla.AutoSize = true;
            this.lposla.Location = new System.Drawing.Point(624, 5);
            this.lposla.Name = "lposla";
            this.lposla.Size = new System.Drawing.Size(13, 13);
            this.lposla.TabIndex = 2;
            this.lposla.Text = "0";
            this.lposla.Visible = false;
            // 
            // gridSecListe
            // 
            this.gridSecListe.AllowUserToAddRows = false;
            this.gridSecListe.AllowUserToDeleteRows = false;
            this.gridSecListe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSecListe.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridSecListe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSecListe.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridSecListe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridSecListe.ColumnHeadersHeight = 29;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gridSecListe.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridSecListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSecListe.EnableHeadersVisualStyles = false;
            this.gridSecListe.GridColor = System.Drawing.Color.DarkGray;
            this.gridSecListe.Location = new System.Drawing.Point(0, 0);
            this.gridSecListe.MultiSelect = false;
            this.gridSecListe.Name = "gridSecListe";
            this.gridSecListe.ReadOnly = true;
            this.gridSecListe.RowHeadersVisible = false;
            this.gridSecListe.RowTemplate.Height = 32;
            this.gridSecListe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSecListe.Size = new System.Drawing.Size(684, 346);
            this.gridSecListe.TabIndex = 4;
            this.gridSecListe.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSecListe_CellDoubleClick);
            this.gridSecListe.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridSecListe_RowPrePaint);
            // 
            // fProjeSec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(684, 401);
            this.Controls.Add(this.splitContainer1);
            this.Name = "fProjeSec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proje Seç";
            this.Load += new System.EventHandler(this.fProjeSec_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSecListe)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tAra;
        private System.Windows.Forms.DataGridView gridSecListe;
        internal System.Windows.Forms.Label lposla;
    }
}
