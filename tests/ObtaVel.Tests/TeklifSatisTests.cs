/*
 * Drives the program's quote, warehouse and sale screens as a user would, against the shared
 * company database, then reads the stored rows back to check them. The constructor sets the
 * program's static database settings and the Turkish culture before each test, since both are
 * global and may have been changed elsewhere. Helpers open the product picker, move picked lines
 * into the quote, build a sale screen with two lines and apply a discount through its panel.
 * Private handlers are called by name wherever setting a value from code raises no event.
 */
extern alias obtavel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static ObtaVel.Tests.Yardimci;

namespace ObtaVel.Tests
{
    using VeritabaniAyarlari = obtavel::ObtaVel.VeritabaniAyarlari;

    /// <summary>Jobs 12-15: quote, warehouses, sale discount, customer display.</summary>
    public class TeklifSatisTests : IClassFixture<FirmaFixture>
    {
        public TeklifSatisTests(FirmaFixture f)
        {
            VeritabaniAyarlari.CokluKullanici = true;
            VeritabaniAyarlari.Sunucu = "127.0.0.1," + f.StandIn.Port;
            VeritabaniAyarlari.KullaniciAdi = "sa";
            VeritabaniAyarlari.Parola = StandInFixture.SaPassword;
            // AppCtx.Firma selects the restored company database. The culture set below is why
            // "120,50" is read as 120.5 and totals show as "250,00".
            AppCtx.Firma = FirmaFixture.Firma;
            // The program runs with LANG=tr_TR.UTF-8: numbers are written and read the Turkish way.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
        }

        /// <summary>The quote's product picker in mode "5", searching for the text and taking what it finds.</summary>
        static void UrunSec(string aranan, params Action<Form>[] doldur)
        {
            var secici = new fHizliButonUrunEkle();
            secici.brenkli.Text = "5";
            secici.lKullanici.Text = "admin";
            secici.Show();
            // Once the search text is set, DoEvents after UrunSec runs the queued call, so the
            // barcode has reached the quote before this helper returns; doldur is handed any form
            // that then opens.
            Alan<TextBox>(secici, "tUrunAra").Text = aranan;
            // The picker hands the barcode to the quote after it has closed (BeginInvoke).
            Yanitla(() => { Cagir(secici, "UrunSec"); Application.DoEvents(); }, null, doldur);
        }

        /// <summary>Each picked line's "Satır Ekle" button (column 12) moves it to the quote's list.</summary>
        static void SatirlariEkle(fTeklifOlustur teklif)
        {
            var satirlar = Alan<DataGridView>(teklif, "gridsatislistesi");
            // Each click must take row 0 off the grid, or this loop never ends.
            while (satirlar.Rows.Count > 0)
            {
                // The handler works on the current, selected row, so both are pointed at row 0
                // first.
                satirlar.CurrentCell = satirlar.Rows[0].Cells["UrunAdi"];
                satirlar.Rows[0].Selected = true;
                Cagir(teklif, "gridsatislistesi_CellContentClick", satirlar, new DataGridViewCellEventArgs(12, 0));
            }
        }

        [Fact]
        public void Quote_of_two_products_one_entered_through_fUrunGiris_saves_its_lines_and_header_and_moves_the_counter()
        {
            int sayac;
            using (var db = AppCtx.NewDb())
            {
                // The product's VAT amount, 25, is the VAT held in its sale price of 150 at 20 %,
                // and it is the figure each line's VAT is built from.
                db.Cariler.Add(new Cariler { CariNo = "C7", CariAd = "Deniz Ltd", Telefon = "0212 555 00 07", EPosta = "deniz@ornek.com" });
                db.Urun.Add(new Urun { Barkod = "8690000000011", UrunAd = "Çay 1 kg", UrunGrup = "Gıda", Birim = "Adet", AlisFiyat = 100, SatisFiyat = 150, KdvOrani = 20, KdvTutari = 25 });
                db.SaveChanges();
                // The shared counter's value before the quote is the process number that the
                // quote's lines and header are saved under.
                sayac = db.Islem.First().IslemNo.Value;
            }

            using (var teklif = new fTeklifOlustur { lkullanici = { Text = "admin" } })
            {
                teklif.Show();
                Alan<CheckBox>(teklif, "chTeklif").Checked = true;

                var cariSec = new fCariSec();
                cariSec.KartBankaSec.Text = "5";
                cariSec.Show();
                var cariler = Alan<DataGridView>(cariSec, "gridSecListe");
                cariler.CurrentCell = cariler.Rows[0].Cells["CariAd"];
                // Setting the current cell raises no double-click, so the handler is called
                // directly for row 0, which fills the quote's customer boxes.
                Cagir(cariSec, "gridSecListe_CellDoubleClick", cariler, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal(new[] { "Deniz Ltd", "C7", "0212 555 00 07", "deniz@ornek.com" },
                    new[] { teklif.tCari.Text, teklif.tCariKod.Text, teklif.tTelefon.Text, teklif.tEposta.Text });

                // A barcode the picker does not find goes to the quote, which opens the product entry.
                UrunSec("8690000000028", f =>
                {
                    var giris = Assert.IsType<fUrunGiris>(f);
                    Assert.Equal("8690000000028", giris.lUrunYok.Text);
                    Alan<TextBox>(giris, "tUrunAd").Text = "Şeker 5 kg";
                    Alan<TextBox>(giris, "tAlisFiyat").Text = "80";
                    Alan<TextBox>(giris, "tSatisFiyat").Text = "120,50";
                    Tikla(giris, "bKaydet");
                });
                var satirlar = Alan<DataGridView>(teklif, "gridsatislistesi");
                // Saving the new product adds no line, so the product must be picked once more.
                Assert.Equal(0, satirlar.Rows.Count);
                UrunSec("8690000000028");
                // The second Çay adds to the first one's line.
                UrunSec("Çay");
                UrunSec("Çay");
                Assert.Equal(2, satirlar.Rows.Count);

                SatirlariEkle(teklif);
                // The lines are priced at the purchase price: 80 for the new product plus 2 × 100
                // comes to 280.
                Assert.Equal("280", teklif.tgeneltoplam.Text);

                Alan<CheckBox>(teklif, "chEvrakNo").Checked = true;
                // The document number is the customer code followed by the counter plus one: with
                // the counter at 41, it would read "C742".
                Assert.Equal("C7" + (sayac + 1), teklif.tEvrakNo.Text);
                var mesajlar = Yanitla(() => Tikla(teklif, "bbSatisf"));
                Assert.Equal(new[] { "Teklif Oluşturuldu" }, mesajlar);
            }

            using (var db = AppCtx.NewDb())
            {
                // Ordering by SatisId gives the lines in the order they were inserted, the new
                // product first.
                var satis = db.Satis.Where(s => s.IslemNo == sayac).OrderBy(s => s.SatisId).ToList();
                Assert.Equal(new[] { "Şeker 5 kg", "Çay 1 kg" }, satis.Select(s => s.UrunAd));
                Assert.Equal(new double?[] { 80, 200 }, satis.Select(s => s.Toplam));
                // Each line's VAT is its unit VAT times its quantity: 1 × 20,08 (120,50 with 20 % in it), and 2 × 25.
                Assert.Equal(new double?[] { 20.08, 50 }, satis.Select(s => s.KdvTutari));
                string islemNo = sayac.ToString();
                // The header stores the process number as text, so the counter is turned into a
                // string before matching.
                var baslik = db.Teklifler.Single(t => t.IslemNo == islemNo);
                Assert.Equal(("C7", "Deniz Ltd", "Verilen Teklif", "C7" + (sayac + 1)), (baslik.CariNo, baslik.CariAd, baslik.TeklifTuru, baslik.EvrakNo));
                // The prices include their VAT: 280 holds 80 × 20/120 + 2 × 100 × 20/120.
                Assert.Equal((233.33, 46.67, 280d), (baslik.AraToplam.Value, baslik.Kdv.Value, baslik.GenelToplam.Value));
                Assert.Equal(sayac + 1, db.Islem.First().IslemNo);
                // The sale price typed as "120,50" was stored as 120.5 because of the Turkish
                // culture.
                Assert.Equal(120.5, db.Urun.Single(u => u.Barkod == "8690000000028").SatisFiyat);
            }
        }

        [Fact]
        public void Order_hides_the_prices_and_saves_an_order_header_with_zero_totals()
        {
            int sayac;
            using (var db = AppCtx.NewDb())
            {
                db.Urun.Add(new Urun { Barkod = "8690000000035", UrunAd = "Un 10 kg", Birim = "Adet", AlisFiyat = 150, SatisFiyat = 200, KdvOrani = 10, KdvTutari = 20 });
                db.SaveChanges();
                sayac = db.Islem.First().IslemNo.Value;
            }

            using (var teklif = new fTeklifOlustur { lkullanici = { Text = "admin" } })
            {
                teklif.Show();
                Alan<CheckBox>(teklif, "chSiparis").Checked = true;
                // Ticking the order box hides the purchase price column at once.
                Assert.False(Alan<DataGridView>(teklif, "gridsatislistesi").Columns["AlisFiyati"].Visible);
                teklif.tCari.Text = "Perakende";
                teklif.tEvrakNo.Text = "S-1";
                teklif.tbarkod.Text = "8690000000035";
                // The barcode search adds the product to the picked lines without going through
                // the picker.
                teklif.bpAra.PerformClick();
                SatirlariEkle(teklif);
                Assert.Equal(new[] { "Sipariş Oluşturuldu" }, Yanitla(() => Tikla(teklif, "bbSatisf")));
            }

            using (var db = AppCtx.NewDb())
            {
                string islemNo = sayac.ToString();
                var baslik = db.Teklifler.Single(t => t.IslemNo == islemNo);
                Assert.Equal(("Verilen Sipariş", "S-1", 0d), (baslik.TeklifTuru, baslik.EvrakNo, baslik.GenelToplam.Value));
                // The order's single line is stored flagged as Iade, and the counter still
                // advances by one.
                Assert.True(db.Satis.Single(s => s.IslemNo == sayac).Iade);
                Assert.Equal(sayac + 1, db.Islem.First().IslemNo);
            }
        }

        [Fact]
        public void Warehouse_is_created_from_the_counter_renamed_and_deleted_when_opened_from_the_main_window()
        {
            int numara;
            // The warehouse counter before creation is the number the new warehouse gets.
            using (var db = AppCtx.NewDb())
                numara = db.DepoNo.First().Deponumara.Value;

            using (var depo = new UrunDepo())
            {
                depo.Show();
                Tikla(depo, "bDepoOlustur");
                Alan<TextBox>(depo, "tUrunDepoAd").Text = "Yan Depo";
                Assert.Equal(new[] { "Depo Eklenmiştir" }, Yanitla(() => Tikla(depo, "bEkle")));
                // The number is stored as two digits: a counter of 7 gives "07".
                string depoNo = numara.ToString("00");
                using (var db = AppCtx.NewDb())
                {
                    Assert.Equal("Yan Depo", db.DepoGrup.Single(d => d.UrunDepoNo == depoNo).UrunDepoAd);
                    Assert.Equal(numara + 1, db.DepoNo.First().Deponumara);
                }

                // Neither fUrunGiris nor fAyarlar is open to be refreshed.
                Alan<TextBox>(depo, "tUrunDepoAd").Text = "Arka Depo";
                // Updating renames the stored row in place, under the same number.
                Yanitla(() => Tikla(depo, "bGuncelle"));
                using (var db = AppCtx.NewDb())
                    Assert.Equal("Arka Depo", db.DepoGrup.Single(d => d.UrunDepoNo == depoNo).UrunDepoAd);

                // After another warehouse is deleted, the list shows the renamed one as it is stored.
                Tikla(depo, "bDepoOlustur");
                Alan<TextBox>(depo, "tUrunDepoAd").Text = "Geçici Depo";
                Yanitla(() => Tikla(depo, "bEkle"));
                Yanitla(() => Tikla(depo, "bSil"));
                var liste = Alan<ListBox>(depo, "listUrunDepo");
                // Items are compared through GetItemText, which is the text the list shows for
                // each one.
                Assert.Contains("Arka Depo", liste.Items.Cast<object>().Select(liste.GetItemText));
                Assert.DoesNotContain("Geçici Depo", liste.Items.Cast<object>().Select(liste.GetItemText));

                // FindStringExact gives the index of the renamed warehouse; deleting it first asks
                // for confirmation and then reports the result.
                liste.SelectedIndex = liste.FindStringExact("Arka Depo");
                Assert.Equal(new[] { "Arka Depo deposunu silmek istiyor musunuz?", "Arka Depo deposu silindi." },
                    Yanitla(() => Tikla(depo, "bSil")));
                using (var db = AppCtx.NewDb())
                    Assert.False(db.DepoGrup.Any(d => d.UrunDepoNo == depoNo));
            }
        }

        [Fact]
        public void Warehouse_delete_is_refused_while_a_user_uses_it()
        {
            using (var db = AppCtx.NewDb())
            {
                db.DepoGrup.Add(new DepoGrup { UrunDepoNo = "77", UrunDepoAd = "Kasiyer Deposu" });
                db.Kullanici.Add(new Kullanici { KullaniciAd = "kasiyer", Sifre = "1", DepoAd = "Kasiyer Deposu", DepoNo = "77" });
                db.SaveChanges();
            }
            using (var depo = new UrunDepo())
            {
                depo.Show();
                var liste = Alan<ListBox>(depo, "listUrunDepo");
                liste.SelectedIndex = liste.FindStringExact("Kasiyer Deposu");
                // Because a user record names warehouse 77, the delete is blocked and the row is
                // still there afterwards.
                var mesajlar = Yanitla(() => Tikla(depo, "bSil"));
                Assert.Equal("Bu depo bazı kullanıcı kayıtlarında kullanılıyor, silinemez!", mesajlar.Last());
            }
            using (var db = AppCtx.NewDb())
                Assert.True(db.DepoGrup.Any(d => d.UrunDepoNo == "77"));
        }

        /// <summary>A sale screen with its lines typed into the grid: 2 × 50, and 150 with the quantity left as it starts (1).</summary>
        static fSatis SatisEkrani()
        {
            var satis = new fSatis();
            satis.Show();
            Application.DoEvents();
            var grid = Alan<DataGridView>(satis, "gridsatislistesi");
            // A null quantity leaves the cell as the grid starts it, which counts as 1: 2 × 50 +
            // 150 = 250.
            foreach (var (ad, miktar, fiyat) in new[] { ("Defter", (double?)2, 50d), ("Kalem Kutusu", null, 150d) })
            {
                int i = grid.Rows.Add();
                grid.Rows[i].Cells["UrunAdi"].Value = ad;
                if (miktar != null) grid.Rows[i].Cells["Miktar"].Value = miktar;
                grid.Rows[i].Cells["Fiyat"].Value = fiyat;
                // Setting Value from code raises no edit event, so the end-of-edit handler, which
                // works out the line and the total, is called directly.
                Cagir(satis, "gridsatislistesi_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["Fiyat"].Index, i));
            }
            return satis;
        }

        static void Iskonto(fSatis satis, string tur, string indirim)
        {
            Tikla(satis, "bIskonto");
            Alan<ComboBox>(satis, "cmbIskonto").SelectedItem = tur;
            Alan<TextBox>(satis, "tIskonto").Text = indirim;
            Tikla(satis, "bHesapla");
            Tikla(satis, "bIskontoUygula");
        }

        static string[] SonSatir(fSatis satis)
        {
            var grid = Alan<DataGridView>(satis, "gridsatislistesi");
            // The grid's empty new-row at the end is skipped.
            var son = grid.Rows.Cast<DataGridViewRow>().Last(r => !r.IsNewRow);
            return new[] { "UrunAdi", "Fiyat", "Toplam" }.Select(k => Convert.ToString(son.Cells[k].Value)).ToArray();
        }

        [Fact]
        public void Sale_discount_in_percent_then_cash_adds_negative_lines_and_totals_them()
        {
            using (var satis = SatisEkrani())
            {
                var toplam = Alan<TextBox>(satis, "tgeneltoplam");
                Assert.Equal("250,00", toplam.Text);

                // 10 % of 250 is 25, which is added as a line of −25: 250 − 25 = 225.
                Iskonto(satis, "%", "10");
                Assert.Equal(new[] { "Toplam İndirim Tutarı", "-25", "-25" }, SonSatir(satis));
                Assert.Equal("225,00", toplam.Text);

                // The cash discount adds a second line of −25 instead of replacing the first, so
                // 225 − 25 = 200, and applying it closes the panel.
                Iskonto(satis, "Nakit", "25");
                Assert.Equal(new[] { "Toplam İndirim Tutarı", "-25", "-25" }, SonSatir(satis));
                Assert.Equal("200,00", toplam.Text);
                Assert.False(Alan<GroupBox>(satis, "grIskonto").Visible);

                // A line added while the panel is open, then a final amount typed without calculating: the
                // discount is what that amount takes off the total as it now is (220).
                Tikla(satis, "bIskonto");
                var grid = Alan<DataGridView>(satis, "gridsatislistesi");
                int i = grid.Rows.Add();
                grid.Rows[i].Cells["UrunAdi"].Value = "Silgi";
                grid.Rows[i].Cells["Fiyat"].Value = 20d;
                Cagir(satis, "gridsatislistesi_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["Fiyat"].Index, i));
                Alan<TextBox>(satis, "tIskontorakamSon").Text = "180";
                Tikla(satis, "bIskontoUygula");
                // With the new line the total is 200 + 20 = 220, and a final amount of 180 takes
                // off 220 − 180 = 40.
                Assert.Equal(new[] { "Toplam İndirim Tutarı", "-40", "-40" }, SonSatir(satis));
                Assert.Equal("180,00", toplam.Text);
            }
        }

        [Fact]
        public void Empty_sale_discount_is_zero_and_adds_no_line_and_non_numeric_keys_and_texts_are_refused()
        {
            using (var satis = SatisEkrani())
            {
                // An empty amount is treated as 0, so calculating leaves the final amount at the
                // whole 250.
                Iskonto(satis, "%", "");
                Assert.Equal("0", Alan<TextBox>(satis, "tIskonto").Text);
                Assert.Equal("250,00", Alan<TextBox>(satis, "tIskontorakamSon").Text);
                Assert.Equal("Kalem Kutusu", SonSatir(satis)[0]);
                Assert.True(Alan<GroupBox>(satis, "grIskonto").Visible);

                // A lone minus sign, typed into the discount or the final amount, is no amount.
                Alan<TextBox>(satis, "tIskonto").Text = "-";
                // A lone "-" gives no number, so both calculating and applying stop with a message
                // and change nothing.
                Assert.Equal(new[] { "İndirim Tuttarı Belirtilmemiş" }, Yanitla(() => Tikla(satis, "bHesapla")));
                Alan<TextBox>(satis, "tIskontorakamSon").Text = "-";
                Assert.Equal(new[] { "İndirim Tuttarı Belirtilmemiş" }, Yanitla(() => Tikla(satis, "bIskontoUygula")));
                Assert.Equal("Kalem Kutusu", SonSatir(satis)[0]);
                Assert.Equal("250,00", Alan<TextBox>(satis, "tgeneltoplam").Text);

                // In the Turkish culture the comma is the decimal mark, so digits and the comma
                // pass, while letters and the dot are refused by marking the key as handled.
                foreach (var (tus, reddedilir) in new[] { ('a', true), ('.', true), ('5', false), (',', false) })
                {
                    var e = new KeyPressEventArgs(tus);
                    Cagir(satis, "tIskonto_KeyPress", null, e);
                    Assert.Equal(reddedilir, e.Handled);
                }
            }
        }

        [Fact]
        public void Customer_display_follows_the_sale_lines_the_discount_and_the_clearing()
        {
            using (var satis = SatisEkrani())
            {
                // The sale screen opens the customer display itself, and the test finds it by its
                // form name.
                var ekran = Assert.IsType<fMusteriEkrani>(Application.OpenForms["fMusteriEkrani"]);
                Assert.True(ekran.Visible);
                Assert.Equal("Kalem Kutusu", Alan<Label>(ekran, "lUrunAdi").Text);
                Assert.Equal("TOPLAM: 250,00", Alan<Label>(ekran, "lGenelToplam").Text);

                Iskonto(satis, "%", "10");
                Assert.Equal("Toplam İndirim Tutarı", Alan<Label>(ekran, "lUrunAdi").Text);
                Assert.Equal("Satır Toplamı: -25,00", Alan<Label>(ekran, "lSatirToplam").Text);
                Assert.Equal("TOPLAM: 225,00", Alan<Label>(ekran, "lGenelToplam").Text);

                // Index 1 switches the display to its simple mode, which shows the same total in a
                // label of its own.
                Alan<ComboBox>(satis, "cmbMusteriEkrani").SelectedIndex = 1;
                Assert.True(ekran.IsSade());
                Assert.Equal("TOPLAM: 225,00", Alan<Label>(ekran, "lSadeToplam").Text);

                // Called from another thread, the display changes its simple-mode labels on its own thread.
                var baskaIsParcacigi = new List<string>();
                var ui = Thread.CurrentThread;
                // Each handler records the label's name if it runs on a thread other than the
                // test's.
                foreach (var ad in new[] { "lSadeFiyat", "lSadeToplam" })
                    Alan<Label>(ekran, ad).TextChanged += (s, e) => { if (Thread.CurrentThread != ui) baskaIsParcacigi.Add(ad); };
                // Wait blocks until the calls return. DoEvents then lets anything queued to the UI
                // thread run, so the label shows the last call's 225.
                Task.Run(() => { ekran.GosterSonKalem("Silgi", 1, 5, 5, 230); ekran.GuncelleGenelToplam(230); ekran.Temizle(); ekran.GuncelleGenelToplam(225); }).Wait();
                Application.DoEvents();
                Assert.Empty(baskaIsParcacigi);
                Assert.Equal("TOPLAM: 225,00", Alan<Label>(ekran, "lSadeToplam").Text);

                var grid = Alan<DataGridView>(satis, "gridsatislistesi");
                // One row is kept: the grid's new-row, which cannot be removed.
                while (grid.Rows.Count > 1)
                {
                    var satir = grid.Rows[0];
                    grid.Rows.Remove(satir);
                    // Removing a row from code raises no user-deleted event, so the handler that
                    // updates the totals and the display is called for each removed row.
                    Cagir(satis, "gridsatislistesi_UserDeletedRow", grid, new DataGridViewRowEventArgs(satir));
                }
                Assert.Equal("", Alan<Label>(ekran, "lUrunAdi").Text);
                Assert.Equal("TOPLAM: 0,00", Alan<Label>(ekran, "lSadeToplam").Text);

                satis.Close();
                // Closing the sale screen hides the display along with it.
                Assert.False(ekran.Visible);
            }
        }
    }
}
