/*
 * A WinForms dialog for listing, adding, renaming and deleting DepoGrup rows (warehouse groups).
 * The list box holds each row's Id and name ordered by name, and selecting one copies its name and
 * number into the two text boxes. "Depo Oluştur" turns the counter in the first DepoNo row into a
 * zero-padded number; Kaydet then raises that counter and inserts the row. After each change the
 * list reloads and, depending on lDD, an open fUrunGiris or fAyarlar is told to refill its own
 * warehouse lists.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lisans;


namespace ObtaVel
{
    public class UrunDepo : Form
    {
        /// <summary>
        /// Context that lives as long as the form, created in the constructor and disposed on
        /// FormClosed. It is used by bEkle_Click, bDepoOlustur_Click and the parameterless
        /// DepoDoldur; other operations open their own short-lived context.
        /// </summary>
        BarkodDbEntities2 _db;

        private IContainer components = null;
        private bStandart bGuncelle;
        private bStandart bEkle;
        private ListBox listUrunDepo;
        private tStandart tUrunDepoAd;
        private lStandart lStandart1;
        private tStandart tUrunDepoNo;
        private lStandart lStandart2;
        private bStandart bDepoOlustur;
        /// <summary>
        /// Hidden label starting as "0". When its text is "1", add, update and delete refresh
        /// fUrunGiris; any other text makes them refresh fAyarlar.
        /// </summary>
        internal lStandart lDD;
        private bStandart bSil;
        private GroupBox groupBox1;
        private GroupBox groupBox2;

        // --- Constructor ---
        public UrunDepo()
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.SizeGripStyle = SizeGripStyle.Hide;

            _db = AppCtx.NewDb();
            // Dispose below releases only components, so this handler is what disposes _db.
            this.FormClosed += (s, e) => _db?.Dispose();
        }



        private void bEkle_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tUrunDepoAd.Text) || string.IsNullOrWhiteSpace(tUrunDepoNo.Text))
            {
                MessageBox.Show("Depo İsmi ve Depo No Boş Olamaz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only the number is checked for duplicates; two warehouses may share a name.
            if (_db.DepoGrup.Any(x => x.UrunDepoNo == tUrunDepoNo.Text))
            {
                MessageBox.Show("Bu Depo No zaten kayıtlı!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // DepoNo tablosunu güncelle
            var depoNoKayit = _db.DepoNo.First();
            // The counter is raised and saved in its own SaveChanges before the row is inserted,
            // so the next "Depo Oluştur" proposes the following number, e.g. 7 becomes 8. First()
            // throws if DepoNo has no row.
            depoNoKayit.Deponumara = depoNoKayit.Deponumara + 1;
            _db.SaveChanges();

            // Yeni depo ekle
            var yeni = new DepoGrup
            {
                UrunDepoNo = tUrunDepoNo.Text,
                UrunDepoAd = tUrunDepoAd.Text
            };
            _db.DepoGrup.Add(yeni);
            _db.SaveChanges();

            // After SaveChanges the new row's Id is filled in, so the reload can select it; that
            // selection raises SelectedIndexChanged, which also rewrites both text boxes.
            DepoDoldur(yeni.Id);
            tUrunDepoNo.Text = yeni.UrunDepoNo;
            tUrunDepoAd.Text = yeni.UrunDepoAd;
   
            MessageBox.Show("Depo Eklenmiştir");

            // Açık formları yenile
            if (lDD.Text == "1")
            {
                fUrunGiris frm = (fUrunGiris)Application.OpenForms["fUrunGiris"];
                if (frm != null)
                {
                    frm.DepoDoldur();
                    frm.DepoDoldur2();
                }

                // Besides refilling both lists, the open fUrunGiris gets a simulated click on its
                // bHepsi button.
                frm?.bHepsi.PerformClick();
            }
            else
            {
                fAyarlar frm2 = (fAyarlar)Application.OpenForms["fAyarlar"];
                if (frm2 != null)
                {
                    frm2.DepoDoldur();
                }
            }

            // Restores the button state that bDepoOlustur_Click hid and disabled.
            bDepoOlustur.Visible = true;
            bGuncelle.Enabled = true;
            bSil.Enabled = true;
        }

        /// <summary>
        /// Calls with no argument bind to this overload rather than the one with an optional
        /// parameter below, so Load and bSil_Click refill through _db.
        /// </summary>
        private void DepoDoldur()
        {
            listUrunDepo.DisplayMember = "UrunDepoAd";
            listUrunDepo.ValueMember = "Id";
            // AsNoTracking reads what is stored, not the rows _db holds since it first loaded them.
            listUrunDepo.DataSource = _db.DepoGrup.AsNoTracking().OrderBy(a => a.UrunDepoAd).ToList();
        }
        
        
    


        private void bGuncelle_Click(object sender, EventArgs e)
        {
            // As when adding, a warehouse gets no empty name.
            if (string.IsNullOrWhiteSpace(tUrunDepoAd.Text))
            {
                MessageBox.Show("Depo İsmi Boş Olamaz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // ValueMember is "Id", so SelectedValue is the row's key; with nothing selected it is
            // null and Convert.ToInt32 gives 0.
            int grupid = Convert.ToInt32(listUrunDepo.SelectedValue);

            if (MessageBox.Show(listUrunDepo.Text + " Deposunu Güncellemek İstiyor musunuz?",
                "Güncelleme", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only the name is written; the warehouse number stays as stored.
                using (var db = AppCtx.NewDb())
                {
                    var grup = db.DepoGrup.Find(grupid);
                    if (grup != null)
                    {
                        grup.UrunDepoAd = tUrunDepoAd.Text;
                        db.SaveChanges();
                    }
                }

                DepoDoldur(grupid);
            }

            // Açık formu yenile
            if (lDD.Text == "1")
            {
                fUrunGiris frm = (fUrunGiris)Application.OpenForms["fUrunGiris"];
                frm?.DepoDoldur();
            }
            else
            {
                fAyarlar frm2 = (fAyarlar)Application.OpenForms["fAyarlar"];
                frm2?.DepoDoldur();
            }
        }

        private void UrunDepo_Load(object sender, EventArgs e)
        {
            
            DepoDoldur();
        
        }

        private void tUrunDepoAd_TextChanged(object sender, EventArgs e)
        {

        }

        private void bDepoOlustur_Click(object sender, EventArgs e)
        {
            // The create button covers Kaydet at the same position, so hiding it reveals Kaydet;
            // update and delete stay disabled until the save re-enables them.
            bDepoOlustur.Visible = false;
            bGuncelle.Enabled = false;
            bSil.Enabled = false;
            tUrunDepoNo.Text = "";
            tUrunDepoAd.Text = "";

            var kayit = _db.DepoNo.First();
            int haneSayisi = kayit.Deponumara.ToString().Length;
            string onek = string.Empty;
            // Pads to at least two digits: counter 5 gives one digit, the loop adds one "0" and
            // the number is "05"; 12 stays "12" and 123 stays "123".
            for (int i = 0; i < 2 - haneSayisi; i++) onek += "0";
            string depoNo = onek + kayit.Deponumara.ToString();
            tUrunDepoNo.Text = depoNo;
            tUrunDepoAd.Focus();
            double.Parse(depoNo);
        }

        private void listUrunDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listUrunDepo.SelectedIndex < 0) return;

            // The list holds only Id and name, so the number is fetched by Id from a fresh
            // context.
            tUrunDepoAd.Text = listUrunDepo.Text;

            int secilenId = Convert.ToInt32(listUrunDepo.SelectedValue);
            using (var db = AppCtx.NewDb())
            {
                var grup = db.DepoGrup.Find(secilenId);
                if (grup != null)
                    tUrunDepoNo.Text = grup.UrunDepoNo ?? "";
            }
        }
        /// <summary>
        /// Reloads through its own context and projects each row to Id and name only. DataSource is
        /// cleared first because Items cannot be changed while the list is data-bound. Setting
        /// SelectedValue selects the matching row and raises SelectedIndexChanged.
        /// </summary>
        private void DepoDoldur(int? selectId = null)
        {
            using (var db = AppCtx.NewDb())
            {
                var depolar = db.DepoGrup
                    .OrderBy(a => a.UrunDepoAd)
                    .Select(a => new { a.Id, a.UrunDepoAd })
                    .ToList();

                listUrunDepo.DataSource = null;
                listUrunDepo.Items.Clear();
                listUrunDepo.DisplayMember = "UrunDepoAd";
                listUrunDepo.ValueMember = "Id";
                listUrunDepo.DataSource = depolar;

                if (selectId.HasValue)
                    listUrunDepo.SelectedValue = selectId.Value;
            }
        }

        private void bSil_Click(object sender, EventArgs e)
        {
            if (listUrunDepo.SelectedIndex < 0) return;

            int grupid = Convert.ToInt32(listUrunDepo.SelectedValue);
            string grupadi = listUrunDepo.Text;

            if (MessageBox.Show(grupadi + " deposunu silmek istiyor musunuz?",
                "Silme İşlemi", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (var db = AppCtx.NewDb())
                {
                    var grup = db.DepoGrup.FirstOrDefault(x => x.Id == grupid);
                    // Returning here leaves the using block and also skips the refresh of the
                    // other forms.
                    if (grup == null) return;

                    // Kullanıcı kontrolü
                    string depoNo = grup.UrunDepoNo;
                    // A warehouse whose number appears in any Kullanici row is kept, and the
                    // method returns before refreshing the other forms.
                    if (db.Kullanici.Any(k => k.DepoNo == depoNo))
                    {
                        MessageBox.Show("Bu depo bazı kullanıcı kayıtlarında kullanılıyor, silinemez!",
                            "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }


                    db.DepoGrup.Remove(grup);
                    db.SaveChanges();

                    // This is the parameterless overload, so the reload reads through _db with
                    // AsNoTracking rather than this local context.
                    DepoDoldur(); // listeyi yenile

                    MessageBox.Show(grupadi + " deposu silindi.", "Bilgi",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Açık formu yenile
            if (lDD.Text == "1")
            {
                fUrunGiris frm = (fUrunGiris)Application.OpenForms["fUrunGiris"];
                frm?.DepoDoldur();
            }
            else
            {
                fAyarlar frm2 = (fAyarlar)Application.OpenForms["fAyarlar"];
                frm2?.DepoDoldur();
            }
        }

        private void lDD_Click(object sender, EventArgs e)
        {

        }
        
        
        private void tUrunDepoNo_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void lStandart2_Click(object sender, EventArgs e)
        {
          
        }

        private void lStandart1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases designer components only; _db is disposed by the FormClosed handler set in the
        /// constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tUrunDepoNo is created disabled, so the number is only ever filled in by code.
        /// bDepoOlustur and bEkle share location (374, 19); bDepoOlustur is added to groupBox1
        /// first, so it sits on top until its click hides it.
        /// </summary>
        private void InitializeComponent()
        {
            this.listUrunDepo = new ListBox();
            this.lDD = new lStandart();
            this.bDepoOlustur = new bStandart();
            this.tUrunDepoNo = new tStandart();
            this.lStandart2 = new lStandart();
            this.bGuncelle = new bStandart();
            this.bEkle = new bStandart();
            this.tUrunDepoAd = new tStandart();
            this.lStandart1 = new lStandart();
            this.bSil = new bStandart();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listUrunDepo
            // 
            this.listUrunDepo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.listUrunDepo.FormattingEnabled = true;
            this.listUrunDepo.ItemHeight = 20;
            this.listUrunDepo.Location = new Point(18, 129);
            this.listUrunDepo.Name = "listUrunDepo";
            this.listUrunDepo.Size = new Size(476, 164);
            this.listUrunDepo.TabIndex = 7;
            this.listUrunDepo.SelectedIndexChanged += new EventHandler(this.listUrunDepo_SelectedIndexChanged);
            // 
            // lDD
            // 
            this.lDD.AutoSize = true;
            this.lDD.Font = new Font("Microsoft Sans Serif", 12F);
            this.lDD.ForeColor = Color.FromArgb(64, 64, 64);
            this.lDD.Location = new Point(256, 11);
            this.lDD.Name = "lDD";
            this.lDD.Size = new Size(18, 20);
            this.lDD.TabIndex = 11;
            this.lDD.Text = "0";
            this.lDD.Visible = false;
            this.lDD.Click += new EventHandler(this.lDD_Click);
            // 
            // bDepoOlustur
            // 
            this.bDepoOlustur.BackColor = Color.LightSeaGreen;
            this.bDepoOlustur.FlatAppearance.BorderColor = Color.LightSeaGreen;
            this.bDepoOlustur.FlatAppearance.BorderSize = 0;
            this.bDepoOlustur.FlatStyle = FlatStyle.Flat;
            this.bDepoOlustur.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.bDepoOlustur.ForeColor = Color.White;
            this.bDepoOlustur.Image = global::ObtaVel.Properties.Resources.add;
            this.bDepoOlustur.ImageAlign = ContentAlignment.TopCenter;
            this.bDepoOlustur.Location = new Point(374, 19);
            this.bDepoOlustur.Margin = new Padding(1);
            this.bDepoOlustur.Name = "bDepoOlustur";
            this.bDepoOlustur.Size = new Size(120, 55);
            this.bDepoOlustur.TabIndex = 10;
            this.bDepoOlustur.Text = "Depo Oluştur";
            this.bDepoOlustur.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bDepoOlustur.UseVisualStyleBackColor = false;
            this.bDepoOlustur.Click += new EventHandler(this.bDepoOlustur_Click);
            // 
            // tUrunDepoNo
            // 
            this.tUrunDepoNo.BackColor = Color.White;
            this.tUrunDepoNo.Enabled = false;
            this.tUrunDepoNo.Font = new Font("Microsoft Sans Serif", 12F);
            this.tUrunDepoNo.Location = new Point(18, 41);
            this.tUrunDepoNo.Name = "tUrunDepoNo";
            this.tUrunDepoNo.Size = new Size(476, 26);
            this.tUrunDepoNo.TabIndex = 9;
            this.tUrunDepoNo.TextChanged += new EventHandler(this.tUrunDepoNo_TextChanged);
            // 
            // lStandart2
            // 
            this.lStandart2.AutoSize = true;
            this.lStandart2.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart2.ForeColor = Color.FromArgb(64, 64, 64);
            this.lStandart2.Location = new Point(18, 16);
            this.lStandart2.Name = "lStandart2";
            this.lStandart2.Size = new Size(72, 20);
            this.lStandart2.TabIndex = 8;
            this.lStandart2.Text = "Depo No";
            this.lStandart2.Click += new EventHandler(this.lStandart2_Click);
            // 
            // bGuncelle
            // 
            this.bGuncelle.BackColor = Color.Tomato;
            this.bGuncelle.FlatAppearance.BorderColor = Color.Tomato;
            this.bGuncelle.FlatAppearance.BorderSize = 0;
            this.bGuncelle.FlatStyle = FlatStyle.Flat;
            this.bGuncelle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.bGuncelle.ForeColor = Color.White;
            this.bGuncelle.Image = global::ObtaVel.Properties.Resources.save;
            this.bGuncelle.ImageAlign = ContentAlignment.TopCenter;
            this.bGuncelle.Location = new Point(253, 19);
            this.bGuncelle.Margin = new Padding(1);
            this.bGuncelle.Name = "bGuncelle";
            this.bGuncelle.Size = new Size(120, 55);
            this.bGuncelle.TabIndex = 3;
            this.bGuncelle.Text = "Güncelle";
            this.bGuncelle.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bGuncelle.UseVisualStyleBackColor = false;
            this.bGuncelle.Click += new EventHandler(this.bGuncelle_Click);
            // 
            // bEkle
            // 
            this.bEkle.BackColor = Color.Tomato;
            this.bEkle.FlatAppearance.BorderColor = Color.Tomato;
            this.bEkle.FlatAppearance.BorderSize = 0;
            this.bEkle.FlatStyle = FlatStyle.Flat;
            this.bEkle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.bEkle.ForeColor = Color.White;
            this.bEkle.Image = global::ObtaVel.Properties.Resources.save;
            this.bEkle.ImageAlign = ContentAlignment.TopCenter;
            this.bEkle.Location = new Point(374, 19);
            this.bEkle.Margin = new Padding(1);
            this.bEkle.Name = "bEkle";
            this.bEkle.Size = new Size(120, 55);
            this.bEkle.TabIndex = 4;
            this.bEkle.Text = "Kaydet";
            this.bEkle.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bEkle.UseVisualStyleBackColor = false;
            this.bEkle.Click += new EventHandler(this.bEkle_Click);
            // 
            // tUrunDepoAd
            // 
            this.tUrunDepoAd.BackColor = Color.White;
            this.tUrunDepoAd.Font = new Font("Microsoft Sans Serif", 12F);
            this.tUrunDepoAd.Location = new Point(18, 97);
            this.tUrunDepoAd.Name = "tUrunDepoAd";
            this.tUrunDepoAd.Size = new Size(476, 26);
            this.tUrunDepoAd.TabIndex = 6;
            this.tUrunDepoAd.TextChanged += new EventHandler(this.tUrunDepoAd_TextChanged);
            // 
            // lStandart1
            // 
            this.lStandart1.AutoSize = true;
            this.lStandart1.Font = new Font("Microsoft Sans Serif", 12F);
            this.lStandart1.ForeColor = Color.FromArgb(64, 64, 64);
            this.lStandart1.Location = new Point(18, 74);
            this.lStandart1.Name = "lStandart1";
            this.lStandart1.Size = new Size(75, 20);
            this.lStandart1.TabIndex = 5;
            this.lStandart1.Text = "Depo Adı";
            this.lStandart1.Click += new EventHandler(this.lStandart1_Click);
            // 
            // bSil
            // 
            this.bSil.BackColor = Color.IndianRed;
            this.bSil.FlatAppearance.BorderColor = Color.IndianRed;
            this.bSil.FlatAppearance.BorderSize = 0;
            this.bSil.FlatStyle = FlatStyle.Flat;
            this.bSil.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.bSil.ForeColor = Color.White;
            this.bSil.Image = global::ObtaVel.Properties.Resources.sil;
            this.bSil.ImageAlign = ContentAlignment.TopCenter;
            this.bSil.Location = new Point(132, 19);
            this.bSil.Margin = new Padding(1);
            this.bSil.Name = "bSil";
            this.bSil.Size = new Size(120, 55);
            this.bSil.TabIndex = 12;
            this.bSil.Text = "Sil";
            this.bSil.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bSil.UseVisualStyleBackColor = false;
            this.bSil.Click += new EventHandler(this.bSil_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bDepoOlustur);
            this.groupBox1.Controls.Add(this.bSil);
            this.groupBox1.Controls.Add(this.bEkle);
            this.groupBox1.Controls.Add(this.bGuncelle);
            this.groupBox1.Location = new Point(12, 323);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(510, 89);
            this.groupBox1.TabIndex = 134;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lStandart2);
            this.groupBox2.Controls.Add(this.lStandart1);
            this.groupBox2.Controls.Add(this.lDD);
            this.groupBox2.Controls.Add(this.tUrunDepoAd);
            this.groupBox2.Controls.Add(this.tUrunDepoNo);
            this.groupBox2.Controls.Add(this.listUrunDepo);
            this.groupBox2.Location = new Point(12, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(510, 310);
            this.groupBox2.TabIndex = 135;
            this.groupBox2.TabStop = false;
            // 
            // UrunDepo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(534, 424);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "UrunDepo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "UrunDepo";
            this.Load += new EventHandler(this.UrunDepo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        }
}
