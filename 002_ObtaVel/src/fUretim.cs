using System;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Production form: the materials used go into gridHammadde, the product made into the
    /// grUret fields. Producing saves one Recete row "Yeni Ürün" for the product and one
    /// "Hammadde" row per material line, all under one new ReceteNo, the way fUretimSonuc reads
    /// them back: Miktari holds the quantity and Maliyet the total cost of the row.
    /// fUretimSonuc fills this form to repeat a production or to fulfil a request.
    /// </summary>
    public partial class fUretim : Form
    {
        public fUretim()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            cmbBirim.SelectedIndex = 0;
        }

        private void fUretim_Load(object sender, EventArgs e)
        {
            // Callers may have filled the date and user before showing; only gaps are filled.
            if (tTarih.Text.Trim() == "")
                tTarih.Text = DateTime.Now.ToString("dd.MM.yyyy");
            if (lKullanici.Text.Trim() == "")
                lKullanici.Text = Oturum.KullaniciAd;
            ToplamiHesapla();
        }

        /// <summary>
        /// A number from a grid cell or a text box: numbers as they are, text in the current culture
        /// (the way fUretimSonuc writes it). Text typed with only a decimal comma, as the quantity
        /// box allows, is read as Turkish even where the culture's decimal mark is a point, so
        /// "2,5" is 2.5, not 25. Anything unreadable counts as 0.
        /// </summary>
        private static double Sayi(object deger)
        {
            if (deger == null || deger is DBNull)
                return 0;
            if (deger is string metin)
            {
                metin = metin.Trim();
                var kultur = CultureInfo.CurrentCulture;
                if (!metin.Contains(kultur.NumberFormat.NumberDecimalSeparator) && metin.Contains(","))
                    kultur = new CultureInfo("tr-TR");
                double sonuc;
                return double.TryParse(metin, NumberStyles.Number, kultur, out sonuc) ? sonuc : 0;
            }
            return Convert.ToDouble(deger);
        }

        /// <summary>
        /// Adds one of the product as a material line; a product already in the list gets one more.
        /// Called by the product picker (fHizliButonUrunEkle, mode "10") and by the barcode box.
        /// </summary>
        internal void UrunEkle(Urun urun)
        {
            if (!string.IsNullOrEmpty(urun.Barkod))
            {
                foreach (DataGridViewRow satir in gridHammadde.Rows)
                {
                    if (Convert.ToString(satir.Cells["Barkod2"].Value) == urun.Barkod)
                    {
                        satir.Cells["Miktar2"].Value = Sayi(satir.Cells["Miktar2"].Value) + 1;
                        SatirToplami(satir);
                        ToplamiHesapla();
                        return;
                    }
                }
            }

            var yeni = gridHammadde.Rows[gridHammadde.Rows.Add()];
            yeni.Cells["Barkod2"].Value = urun.Barkod;
            yeni.Cells["UrunAdi2"].Value = urun.UrunAd;
            yeni.Cells["Grup2"].Value = urun.UrunGrup;
            yeni.Cells["Depo2"].Value = cmbDepo.Text;
            yeni.Cells["Birim2"].Value = urun.Birim;
            yeni.Cells["Miktar2"].Value = 1.0;
            yeni.Cells["Alis2"].Value = Math.Round(urun.AlisFiyat ?? 0, 2);
            SatirToplami(yeni);
            ToplamiHesapla();
        }

        private static void SatirToplami(DataGridViewRow satir)
        {
            satir.Cells["Toplam2"].Value =
                Math.Round(Sayi(satir.Cells["Miktar2"].Value) * Sayi(satir.Cells["Alis2"].Value), 2);
        }

        private double ToplamiHesapla()
        {
            double toplam = 0;
            foreach (DataGridViewRow satir in gridHammadde.Rows)
                toplam += Sayi(satir.Cells["Toplam2"].Value);
            toplam = Math.Round(toplam, 2);
            tToplam.Text = toplam.ToString("N2");
            return toplam;
        }

        private void UrunSecimiAc()
        {
            var f = new fHizliButonUrunEkle();
            f.lKullanici.Text = lKullanici.Text;
            f.lDepo.Text = cmbDepo.Text;
            f.brenkli.Text = "10";
            f.ShowDialog(this);
        }

        private void bUrunEkle_Click(object sender, EventArgs e)
        {
            UrunSecimiAc();
        }

        /// <summary>
        /// Adds the product whose barcode is in tBarkod2; an empty box opens the picker. The
        /// produced product's own barcode, which fUretimSonuc leaves in the box, also opens it.
        /// </summary>
        private void bpAra_Click(object sender, EventArgs e)
        {
            string barkod = tBarkod2.Text.Trim();
            if (barkod == "" || barkod == tBarkod.Text.Trim())
            {
                UrunSecimiAc();
                return;
            }

            Urun urun;
            using (var db = AppCtx.NewDb())
            {
                urun = db.Urun.AsNoTracking().FirstOrDefault(a => a.Barkod == barkod);
            }
            if (urun == null)
            {
                MessageBox.Show("Bu barkodla kayıtlı ürün bulunamadı.", "Uyarı",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            UrunEkle(urun);
            tBarkod2.Clear();
            tBarkod2.Focus();
        }

        private void tBarkod2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                bpAra_Click(sender, e);
            }
        }

        /// <summary>
        /// A line without a barcode for labour or another service; its name and cost are typed in.
        /// </summary>
        private void bHizmetEkle_Click(object sender, EventArgs e)
        {
            var yeni = gridHammadde.Rows[gridHammadde.Rows.Add()];
            yeni.Cells["Barkod2"].Value = "";
            yeni.Cells["UrunAdi2"].Value = "Hizmet / İşçilik";
            yeni.Cells["Depo2"].Value = cmbDepo.Text;
            yeni.Cells["Birim2"].Value = "Adet";
            yeni.Cells["Miktar2"].Value = 1.0;
            yeni.Cells["Alis2"].Value = 0.0;
            SatirToplami(yeni);
            gridHammadde.CurrentCell = yeni.Cells["Alis2"];
            gridHammadde.BeginEdit(true);
        }

        // Satırı sil
        private void bSatirSil_Click(object sender, EventArgs e)
        {
            if (gridHammadde.CurrentRow == null)
                return;
            gridHammadde.Rows.Remove(gridHammadde.CurrentRow);
            ToplamiHesapla();
        }

        private void gridHammadde_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // While adding is locked (a repeated production) the copied lines stay as they are.
            if (!bUrunEkle.Enabled)
                e.Cancel = true;
        }

        private void gridHammadde_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var satir = gridHammadde.Rows[e.RowIndex];
            string sutun = gridHammadde.Columns[e.ColumnIndex].Name;
            if (sutun == "Miktar2" || sutun == "Alis2")
            {
                satir.Cells[sutun].Value = Sayi(satir.Cells[sutun].Value);
                SatirToplami(satir);
                ToplamiHesapla();
            }
        }

        private void gridHammadde_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string sutun = gridHammadde.Columns[e.ColumnIndex].Name;
            if (e.Value == null || e.Value is string)
                return;
            if (sutun == "Miktar2")
            {
                // Kg shows three decimals, other units whole numbers, as in fUretimSonuc.
                string birim = Convert.ToString(gridHammadde.Rows[e.RowIndex].Cells["Birim2"].Value);
                e.Value = Sayi(e.Value).ToString(string.Equals(birim, "Kg", StringComparison.OrdinalIgnoreCase) ? "N3" : "N0");
                e.FormattingApplied = true;
            }
            else if (sutun == "Alis2" || sutun == "Toplam2")
            {
                e.Value = Sayi(e.Value).ToString("N2");
                e.FormattingApplied = true;
            }
        }

        private void tMiktar3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys and one comma, as in fUretimTalep.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != ',')
                e.Handled = true;
            if (e.KeyChar == ',' && (tMiktar3.Text.Contains(",") || tMiktar3.SelectionStart == 0))
                e.Handled = true;
        }

        private void bUret_Click(object sender, EventArgs e)
        {
            UretimiKaydet();
        }

        /// <summary>
        /// Shown when the product comes from a saved production or request: the production is
        /// recorded on that same product (its barcode and name stay as filled).
        /// </summary>
        private void bAynistok_Click(object sender, EventArgs e)
        {
            UretimiKaydet();
        }

        private void UretimiKaydet()
        {
            gridHammadde.EndEdit();
            double miktar = Sayi(tMiktar3.Text);
            if (tUrunAdi.Text.Trim() == "" || miktar <= 0)
            {
                MessageBox.Show("Üretilen Ürün Adı ve Miktarı Boş Bırakılamaz..");
                return;
            }
            if (gridHammadde.Rows.Count == 0)
            {
                MessageBox.Show("Üretimde kullanılan ürün eklenmemiş...", "Uyarı",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            double maliyet = ToplamiHesapla();
            // Same shape as the request numbers: 17 time-stamp digits and a 3-digit counter.
            string receteNo = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "000";
            string tarih = tTarih.Text.Trim() != "" ? tTarih.Text.Trim() : DateTime.Now.ToString("dd.MM.yyyy");
            string kullanici = lKullanici.Text;

            using (var db = AppCtx.NewDb())
            {
                db.Recete.Add(new Recete
                {
                    Barkod = tBarkod.Text.Trim(),
                    UrunAd = tUrunAdi.Text.Trim(),
                    Grup = cmbUrunGrubu.Text,
                    Depo = cmbDepo.Text,
                    Birim = cmbBirim.Text,
                    Miktari = miktar,
                    Maliyet = maliyet,
                    Tarih = tarih,
                    Kullanici = kullanici,
                    ReceteNo = receteNo,
                    Miktar = "Yeni Ürün",
                    Arsiv = "Hayır"
                });

                foreach (DataGridViewRow satir in gridHammadde.Rows)
                {
                    string depo = Convert.ToString(satir.Cells["Depo2"].Value);
                    db.Recete.Add(new Recete
                    {
                        Barkod = Convert.ToString(satir.Cells["Barkod2"].Value),
                        UrunAd = Convert.ToString(satir.Cells["UrunAdi2"].Value),
                        Grup = Convert.ToString(satir.Cells["Grup2"].Value),
                        Depo = depo != "" ? depo : cmbDepo.Text,
                        Birim = Convert.ToString(satir.Cells["Birim2"].Value),
                        Miktari = Sayi(satir.Cells["Miktar2"].Value),
                        // The row's total; fUretimSonuc divides it by Miktari for the unit cost.
                        Maliyet = Math.Round(Sayi(satir.Cells["Toplam2"].Value), 2),
                        Tarih = tarih,
                        Kullanici = kullanici,
                        ReceteNo = receteNo,
                        Miktar = "Hammadde",
                        Arsiv = "Hayır"
                    });
                }
                db.SaveChanges();
            }

            MessageBox.Show("Üretim Kaydedildi...", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
