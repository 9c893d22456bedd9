namespace ObtaVel
{
    partial class KasaDefteri
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lKasam = new lStandart();
            this.lKullanici = new lStandart();
            this.lStandart3 = new lStandart();
            this.dtBaslangic = new System.Windows.Forms.DateTimePicker();
            this.dtBitis = new System.Windows.Forms.DateTimePicker();
            this.bGoster = new bStandart();
            this.bSonIslemTarih = new bStandart();
            this.bKasamDiger = new bStandart();
            this.bGelirEkle = new bStandart();
            this.bGiderEkle = new bStandart();
            this.bRaporAl = new bStandart();
            this.bYenile = new System.Windows.Forms.Button();
            this.lKasa = new lStandart();
            this.lKasaNo = new lStandart();
            this.lKasamNo = new lStandart();
            this.caiAc = new lStandart();
            this.tResimYol = new tStandart();
            this.gridListe = new System.Windows.Forms.DataGridView();
            this.gridSil = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gridGirenListe = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.işlemDetayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gelirSilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.düzenleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridCikanListe = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.işlemDetayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.silToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.düzenleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pAlt = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tDevir = new tStandart();
            this.tAlacak = new tStandart();
            this.tBorc = new tStandart();
            this.tAlacakToplam = new tStandart();
            this.tBorcToplam = new tStandart();
            this.tBakiye = new tStandart();
            this.tGuncelBakiye = new tStandart();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGirenListe)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCikanListe)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.pAlt.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.picLogo);
            this.splitContainer1.Panel1.Controls.Add(this.lKasam);
            this.splitContainer1.Panel1.Controls.Add(this.lKullanici);
            this.splitContainer1.Panel1.Controls.Add(this.lStandart3);
            this.splitContainer1.Panel1.Controls.Add(this.dtBaslangic);
            this.splitContainer1.Panel1.Controls.Add(this.dtBitis);
            this.splitContainer1.Panel1.Controls.Add(this.bGoster);
            this.splitContainer1.Panel1.Controls.Add(this.bSonIslemTarih);
            this.splitContainer1.Panel1.Controls.Add(this.bKasamDiger);
            this.splitContainer1.Panel1.Controls.Add(this.bGelirEkle);
            this.splitContainer1.Panel1.Controls.Add(this.bGiderEkle);
            this.splitContainer1.Panel1.Controls.Add(this.bRaporAl);
            this.splitContainer1.Panel1.Controls.Add(this.bYenile);
            this.splitContainer1.Panel1.Controls.Add(this.lKasa);
            this.splitContainer1.Panel1.Controls.Add(this.lKasaNo);
            this.splitContainer1.Panel1.Controls.Add(this.lKasamNo);
            this.splitContainer1.Panel1.Controls.Add(this.caiAc);
            this.splitContainer1.Panel1.Controls.Add(this.tResimYol);
            this.splitContainer1.Panel1.Controls.Add(this.gridListe);
            this.splitContainer1.Panel1.Controls.Add(this.gridSil);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.pAlt);
            this.splitContainer1.Size = new System.Drawing.Size(1184, 661);
            this.splitContainer1.SplitterDistance = 110;
            this.splitContainer1.TabIndex = 0;
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(8, 5);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(160, 100);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            // 
            // lKasam
            // 
            this.lKasam.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lKasam.ForeColor = System.Drawing.Color.DarkCyan;
            this.lKasam.Location = new System.Drawing.Point(180, 8);
            this.lKasam.Name = "lKasam";
            this.lKasam.Size = new System.Drawing.Size(420, 30);
            this.lKasam.TabIndex = 1;
            this.lKasam.Text = "Kasa";
            // 
            // lKullanici
            // 
            this.lKullanici.ForeColor = System.Drawing.Color.DimGray;
            this.lKullanici.Location = new System.Drawing.Point(180, 40);
            this.lKullanici.Name = "lKullanici";
            this.lKullanici.Size = new System.Drawing.Size(420, 24);
            this.lKullanici.TabIndex = 2;
            this.lKullanici.Text = "";
            // 
            // lStandart3
            // 
            this.lStandart3.ForeColor = System.Drawing.Color.DimGray;
            this.lStandart3.Location = new System.Drawing.Point(180, 72);
            this.lStandart3.Name = "lStandart3";
            this.lStandart3.Size = new System.Drawing.Size(60, 24);
            this.lStandart3.TabIndex = 3;
            this.lStandart3.Text = "Tarih";
            this.lStandart3.Click += new System.EventHandler(this.lStandart3_Click);
            // 
            // dtBaslangic
            // 
            this.dtBaslangic.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dtBaslangic.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBaslangic.Location = new System.Drawing.Point(245, 70);
            this.dtBaslangic.Name = "dtBaslangic";
            this.dtBaslangic.Size = new System.Drawing.Size(130, 26);
            this.dtBaslangic.TabIndex = 4;
            // 
            // dtBitis
            // 
            this.dtBitis.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dtBitis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBitis.Location = new System.Drawing.Point(385, 70);
            this.dtBitis.Name = "dtBitis";
            this.dtBitis.Size = new System.Drawing.Size(130, 26);
            this.dtBitis.TabIndex = 5;
            this.dtBitis.ValueChanged += new System.EventHandler(this.dtBitis_ValueChanged);
            // 
            // bGoster
            // 
            this.bGoster.Location = new System.Drawing.Point(525, 66);
            this.bGoster.Name = "bGoster";
            this.bGoster.Size = new System.Drawing.Size(100, 34);
            this.bGoster.TabIndex = 6;
            this.bGoster.Text = "Göster";
            this.bGoster.Click += new System.EventHandler(this.bGoster_Click);
            // 
            // bSonIslemTarih
            // 
            this.bSonIslemTarih.Location = new System.Drawing.Point(635, 66);
            this.bSonIslemTarih.Name = "bSonIslemTarih";
            this.bSonIslemTarih.Size = new System.Drawing.Size(100, 34);
            this.bSonIslemTarih.TabIndex = 7;
            this.bSonIslemTarih.Text = "Son İşlem";
            this.bSonIslemTarih.Click += new System.EventHandler(this.bSonIslemTarih_Click);
            // 
            // bKasamDiger
            // 
            this.bKasamDiger.Location = new System.Drawing.Point(750, 10);
            this.bKasamDiger.Name = "bKasamDiger";
            this.bKasamDiger.Size = new System.Drawing.Size(130, 40);
            this.bKasamDiger.TabIndex = 8;
            this.bKasamDiger.Text = "Diğer Kasalar";
            this.bKasamDiger.Click += new System.EventHandler(this.bKasamDiger_Click);
            // 
            // bGelirEkle
            // 
            this.bGelirEkle.Location = new System.Drawing.Point(890, 10);
            this.bGelirEkle.Name = "bGelirEkle";
            this.bGelirEkle.Size = new System.Drawing.Size(130, 40);
            this.bGelirEkle.TabIndex = 9;
            this.bGelirEkle.Text = "Gelir Ekle";
            this.bGelirEkle.Click += new System.EventHandler(this.bGelirEkle_Click);
            // 
            // bGiderEkle
            // 
            this.bGiderEkle.Location = new System.Drawing.Point(1030, 10);
            this.bGiderEkle.Name = "bGiderEkle";
            this.bGiderEkle.Size = new System.Drawing.Size(130, 40);
            this.bGiderEkle.TabIndex = 10;
            this.bGiderEkle.Text = "Gider Ekle";
            this.bGiderEkle.Click += new System.EventHandler(this.bGiderEkle_Click);
            // 
            // bRaporAl
            // 
            this.bRaporAl.Location = new System.Drawing.Point(1030, 60);
            this.bRaporAl.Name = "bRaporAl";
            this.bRaporAl.Size = new System.Drawing.Size(130, 40);
            this.bRaporAl.TabIndex = 11;
            this.bRaporAl.Text = "Rapor Al";
            this.bRaporAl.Click += new System.EventHandler(this.bRaporAl_Click);
            // 
            // bYenile
            // 
            this.bYenile.Location = new System.Drawing.Point(890, 60);
            this.bYenile.Name = "bYenile";
            this.bYenile.Size = new System.Drawing.Size(130, 40);
            this.bYenile.TabIndex = 12;
            this.bYenile.Text = "Yenile";
            this.bYenile.UseVisualStyleBackColor = true;
            this.bYenile.Click += new System.EventHandler(this.bYenile_Click);
            // 
            // lKasa
            // 
            this.lKasa.AutoSize = true;
            this.lKasa.Location = new System.Drawing.Point(610, 8);
            this.lKasa.Name = "lKasa";
            this.lKasa.TabIndex = 13;
            this.lKasa.Text = "";
            this.lKasa.Visible = false;
            // 
            // lKasaNo
            // 
            this.lKasaNo.AutoSize = true;
            this.lKasaNo.Location = new System.Drawing.Point(610, 28);
            this.lKasaNo.Name = "lKasaNo";
            this.lKasaNo.TabIndex = 14;
            this.lKasaNo.Text = "";
            this.lKasaNo.Visible = false;
            // 
            // lKasamNo
            // 
            this.lKasamNo.AutoSize = true;
            this.lKasamNo.Location = new System.Drawing.Point(680, 8);
            this.lKasamNo.Name = "lKasamNo";
            this.lKasamNo.TabIndex = 15;
            this.lKasamNo.Text = "";
            this.lKasamNo.Visible = false;
            // 
            // caiAc
            // 
            this.caiAc.AutoSize = true;
            this.caiAc.Location = new System.Drawing.Point(680, 28);
            this.caiAc.Name = "caiAc";
            this.caiAc.TabIndex = 16;
            this.caiAc.Text = "0";
            this.caiAc.Visible = false;
            // 
            // tResimYol
            // 
            this.tResimYol.Location = new System.Drawing.Point(610, 48);
            this.tResimYol.Name = "tResimYol";
            this.tResimYol.Size = new System.Drawing.Size(60, 26);
            this.tResimYol.TabIndex = 17;
            this.tResimYol.Visible = false;
            // 
            // gridListe
            // 
            this.gridListe.AllowUserToAddRows = false;
            this.gridListe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridListe.Location = new System.Drawing.Point(720, 85);
            this.gridListe.Name = "gridListe";
            this.gridListe.Size = new System.Drawing.Size(20, 17);
            this.gridListe.TabIndex = 18;
            this.gridListe.TabStop = false;
            this.gridListe.Visible = false;
            // 
            // gridSil
            // 
            this.gridSil.AllowUserToAddRows = false;
            this.gridSil.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSil.Location = new System.Drawing.Point(745, 85);
            this.gridSil.Name = "gridSil";
            this.gridSil.Size = new System.Drawing.Size(20, 17);
            this.gridSil.TabIndex = 19;
            this.gridSil.TabStop = false;
            this.gridSil.Visible = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gridGirenListe);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gridCikanListe);
            this.splitContainer2.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel2_Paint);
            this.splitContainer2.Size = new System.Drawing.Size(1184, 467);
            this.splitContainer2.SplitterDistance = 590;
            this.splitContainer2.TabIndex = 0;
            // 
            // gridGirenListe
            // 
            this.gridGirenListe.AllowUserToAddRows = false;
            this.gridGirenListe.AllowUserToDeleteRows = false;
            this.gridGirenListe.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.gridGirenListe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridGirenListe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridGirenListe.ColumnHeadersHeight = 29;
            this.gridGirenListe.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.gridGirenListe.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridGirenListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGirenListe.EnableHeadersVisualStyles = false;
            this.gridGirenListe.Location = new System.Drawing.Point(0, 0);
            this.gridGirenListe.MultiSelect = false;
            this.gridGirenListe.Name = "gridGirenListe";
            this.gridGirenListe.ReadOnly = true;
            this.gridGirenListe.RowHeadersVisible = false;
            this.gridGirenListe.RowTemplate.Height = 32;
            this.gridGirenListe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridGirenListe.Size = new System.Drawing.Size(590, 467);
            this.gridGirenListe.TabIndex = 0;
            this.gridGirenListe.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridGirenListe_RowPrePaint);
            this.gridGirenListe.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridGirenListe_RowPrePaint_1);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.işlemDetayToolStripMenuItem,
            this.düzenleToolStripMenuItem,
            this.gelirSilToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // işlemDetayToolStripMenuItem
            // 
            this.işlemDetayToolStripMenuItem.Name = "işlemDetayToolStripMenuItem";
            this.işlemDetayToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.işlemDetayToolStripMenuItem.Text = "İşlem Detay";
            this.işlemDetayToolStripMenuItem.Click += new System.EventHandler(this.işlemDetayToolStripMenuItem_Click);
            // 
            // düzenleToolStripMenuItem
            // 
            this.düzenleToolStripMenuItem.Name = "düzenleToolStripMenuItem";
            this.düzenleToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.düzenleToolStripMenuItem.Text = "Düzenle";
            this.düzenleToolStripMenuItem.Click += new System.EventHandler(this.düzenleToolStripMenuItem_Click);
            // 
            // gelirSilToolStripMenuItem
            // 
            this.gelirSilToolStripMenuItem.Name = "gelirSilToolStripMenuItem";
            this.gelirSilToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.gelirSilToolStripMenuItem.Text = "Sil";
            this.gelirSilToolStripMenuItem.Click += new System.EventHandler(this.gelirSilToolStripMenuItem_Click);
            // 
            // gridCikanListe
            // 
            this.gridCikanListe.AllowUserToAddRows = false;
            this.gridCikanListe.AllowUserToDeleteRows = false;
            this.gridCikanListe.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.gridCikanListe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCikanListe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridCikanListe.ColumnHeadersHeight = 29;
            this.gridCikanListe.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gridCikanListe.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridCikanListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCikanListe.EnableHeadersVisualStyles = false;
            this.gridCikanListe.Location = new System.Drawing.Point(0, 0);
            this.gridCikanListe.MultiSelect = false;
            this.gridCikanListe.Name = "gridCikanListe";
            this.gridCikanListe.ReadOnly = true;
            this.gridCikanListe.RowHeadersVisible = false;
            this.gridCikanListe.RowTemplate.Height = 32;
            this.gridCikanListe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCikanListe.Size = new System.Drawing.Size(590, 467);
            this.gridCikanListe.TabIndex = 0;
            this.gridCikanListe.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridCikanListe_RowPrePaint);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.işlemDetayToolStripMenuItem1,
            this.düzenleToolStripMenuItem1,
            this.silToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(137, 70);
            // 
            // işlemDetayToolStripMenuItem1
            // 
            this.işlemDetayToolStripMenuItem1.Name = "işlemDetayToolStripMenuItem1";
            this.işlemDetayToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.işlemDetayToolStripMenuItem1.Text = "İşlem Detay";
            this.işlemDetayToolStripMenuItem1.Click += new System.EventHandler(this.işlemDetayToolStripMenuItem1_Click);
            // 
            // düzenleToolStripMenuItem1
            // 
            this.düzenleToolStripMenuItem1.Name = "düzenleToolStripMenuItem1";
            this.düzenleToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.düzenleToolStripMenuItem1.Text = "Düzenle";
            this.düzenleToolStripMenuItem1.Click += new System.EventHandler(this.düzenleToolStripMenuItem_Click);
            // 
            // silToolStripMenuItem
            // 
            this.silToolStripMenuItem.Name = "silToolStripMenuItem";
            this.silToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.silToolStripMenuItem.Text = "Sil";
            this.silToolStripMenuItem.Click += new System.EventHandler(this.silToolStripMenuItem_Click);
            // 
            // pAlt
            // 
            this.pAlt.BackColor = System.Drawing.Color.LightGray;
            this.pAlt.Controls.Add(this.label1);
            this.pAlt.Controls.Add(this.label2);
            this.pAlt.Controls.Add(this.label3);
            this.pAlt.Controls.Add(this.label4);
            this.pAlt.Controls.Add(this.label5);
            this.pAlt.Controls.Add(this.label6);
            this.pAlt.Controls.Add(this.label7);
            this.pAlt.Controls.Add(this.tDevir);
            this.pAlt.Controls.Add(this.tAlacak);
            this.pAlt.Controls.Add(this.tBorc);
            this.pAlt.Controls.Add(this.tAlacakToplam);
            this.pAlt.Controls.Add(this.tBorcToplam);
            this.pAlt.Controls.Add(this.tBakiye);
            this.pAlt.Controls.Add(this.tGuncelBakiye);
            this.pAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pAlt.Location = new System.Drawing.Point(0, 467);
            this.pAlt.Name = "pAlt";
            this.pAlt.Size = new System.Drawing.Size(1184, 80);
            this.pAlt.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Devir";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(178, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Dönem Giren";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(346, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Dönem Çıkan";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(514, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(155, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "Giren Toplam";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(682, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "Çıkan Toplam";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(850, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(155, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "Bakiye";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(1018, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(155, 20);
            this.label7.TabIndex = 6;
            this.label7.Text = "Güncel Bakiye";
            // 
            // tDevir
            // 
            this.tDevir.Location = new System.Drawing.Point(10, 32);
            this.tDevir.Name = "tDevir";
            this.tDevir.ReadOnly = true;
            this.tDevir.Size = new System.Drawing.Size(155, 26);
            this.tDevir.TabIndex = 7;
            this.tDevir.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tAlacak
            // 
            this.tAlacak.Location = new System.Drawing.Point(178, 32);
            this.tAlacak.Name = "tAlacak";
            this.tAlacak.ReadOnly = true;
            this.tAlacak.Size = new System.Drawing.Size(155, 26);
            this.tAlacak.TabIndex = 8;
            this.tAlacak.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tAlacak.TextChanged += new System.EventHandler(this.tAlacak_TextChanged);
            // 
            // tBorc
            // 
            this.tBorc.Location = new System.Drawing.Point(346, 32);
            this.tBorc.Name = "tBorc";
            this.tBorc.ReadOnly = true;
            this.tBorc.Size = new System.Drawing.Size(155, 26);
            this.tBorc.TabIndex = 9;
            this.tBorc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tAlacakToplam
            // 
            this.tAlacakToplam.Location = new System.Drawing.Point(514, 32);
            this.tAlacakToplam.Name = "tAlacakToplam";
            this.tAlacakToplam.ReadOnly = true;
            this.tAlacakToplam.Size = new System.Drawing.Size(155, 26);
            this.tAlacakToplam.TabIndex = 10;
            this.tAlacakToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tBorcToplam
            // 
            this.tBorcToplam.Location = new System.Drawing.Point(682, 32);
            this.tBorcToplam.Name = "tBorcToplam";
            this.tBorcToplam.ReadOnly = true;
            this.tBorcToplam.Size = new System.Drawing.Size(155, 26);
            this.tBorcToplam.TabIndex = 11;
            this.tBorcToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tBakiye
            // 
            this.tBakiye.Location = new System.Drawing.Point(850, 32);
            this.tBakiye.Name = "tBakiye";
            this.tBakiye.ReadOnly = true;
            this.tBakiye.Size = new System.Drawing.Size(155, 26);
            this.tBakiye.TabIndex = 12;
            this.tBakiye.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tGuncelBakiye
            // 
            this.tGuncelBakiye.Location = new System.Drawing.Point(1018, 32);
            this.tGuncelBakiye.Name = "tGuncelBakiye";
            this.tGuncelBakiye.ReadOnly = true;
            this.tGuncelBakiye.Size = new System.Drawing.Size(155, 26);
            this.tGuncelBakiye.TabIndex = 13;
            this.tGuncelBakiye.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // KasaDefteri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainer1);
            this.Name = "KasaDefteri";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kasa Defteri";
            this.Load += new System.EventHandler(this.KasaDefteri_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSil)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGirenListe)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCikanListe)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.pAlt.ResumeLayout(false);
            this.pAlt.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox picLogo;
        internal lStandart lKasam;
        internal lStandart lKullanici;
        private lStandart lStandart3;
        private System.Windows.Forms.DateTimePicker dtBaslangic;
        private System.Windows.Forms.DateTimePicker dtBitis;
        private bStandart bGoster;
        private bStandart bSonIslemTarih;
        private bStandart bKasamDiger;
        private bStandart bGelirEkle;
        private bStandart bGiderEkle;
        private bStandart bRaporAl;
        internal System.Windows.Forms.Button bYenile;
        internal lStandart lKasa;
        internal lStandart lKasaNo;
        internal lStandart lKasamNo;
        private lStandart caiAc;
        private tStandart tResimYol;
        private System.Windows.Forms.DataGridView gridListe;
        private System.Windows.Forms.DataGridView gridSil;
        internal System.Windows.Forms.DataGridView gridGirenListe;
        internal System.Windows.Forms.DataGridView gridCikanListe;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem işlemDetayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gelirSilToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem işlemDetayToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem silToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem düzenleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem düzenleToolStripMenuItem1;
        private System.Windows.Forms.Panel pAlt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private tStandart tDevir;
        private tStandart tAlacak;
        private tStandart tBorc;
        private tStandart tAlacakToplam;
        private tStandart tBorcToplam;
        internal tStandart tBakiye;
        internal tStandart tGuncelBakiye;
    }
}
