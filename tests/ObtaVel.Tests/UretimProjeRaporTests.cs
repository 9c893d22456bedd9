/*
 * Drives the production, project income, instalment report and A4 preview screens against the
 * shared company database, and checks what they store and show. The constructor points the
 * program's static settings at the fixture's server and sets the session user before each test.
 * Where a test needs existing data, rows are inserted straight through the data context, with
 * random barcodes and numbers so that they do not collide in the database the whole class shares.
 * Forms are then opened and their controls set, and private handlers are called by name where no
 * real event can be raised.
 */
extern alias obtavel;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Reporting.WinForms;
using Xunit;
using static ObtaVel.Tests.Yardimci;

namespace ObtaVel.Tests
{
    using VeritabaniAyarlari = obtavel::ObtaVel.VeritabaniAyarlari;

    public class UretimProjeRaporTests : IClassFixture<FirmaFixture>
    {
        public UretimProjeRaporTests(FirmaFixture f)
        {
            VeritabaniAyarlari.CokluKullanici = true;
            VeritabaniAyarlari.Sunucu = "127.0.0.1," + f.StandIn.Port;
            VeritabaniAyarlari.KullaniciAdi = "sa";
            VeritabaniAyarlari.Parola = StandInFixture.SaPassword;
            AppCtx.Firma = FirmaFixture.Firma;
            Oturum.Set(1, "admin");
        }

        static Urun UrunEkle(string ad, string birim, double alis)
        {
            // Ten hex digits of a new GUID keep each product's barcode distinct from the rows
            // other tests have left behind.
            var urun = new Urun { Barkod = "B" + Guid.NewGuid().ToString("N").Substring(0, 10), UrunAd = ad, UrunGrup = "Test", Birim = birim, AlisFiyat = alis };
            using (var db = AppCtx.NewDb()) { db.Urun.Add(urun); db.SaveChanges(); }
            return urun;
        }

        [Fact]
        public void Production_request_saves_the_picked_product_and_is_listed_on_the_production_screen()
        {
            var urun = UrunEkle("Talep Masası", "Adet", 100);
            using (var ana = new fUretimAna())
            {
                ana.Show();
                var talep = new fUretimTalep();
                talep.lKullanici.Text = "admin";
                talep.Show(ana);

                var secici = new fHizliButonUrunEkle();
                // Mode "9" hands the chosen product to the open request form, which fills in its
                // barcode and unit.
                secici.brenkli.Text = "9";
                secici.Show();
                Alan<TextBox>(secici, "tUrunAra").Text = urun.UrunAd;
                Cagir(secici, "UrunSec");
                Assert.Equal(urun.Barkod, talep.tBarkod.Text);
                Assert.Equal("Adet", talep.cmbBirim.Text);

                // The quantity box takes a decimal comma, also on a machine whose numbers use a dot.
                talep.tMiktar3.Text = "2,5";
                string evrakNo = talep.tEvrakNo.Text;
                var kultur = Thread.CurrentThread.CurrentCulture;
                // The save runs under a culture that uses a dot as its decimal mark; the finally
                // block restores the test's culture even when the assert fails.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                try { Assert.Equal(new[] { "Üretim Talebi Eklendi..." }, Yanitla(() => talep.bKaydet.PerformClick())); }
                finally { Thread.CurrentThread.CurrentCulture = kultur; }

                // The main production screen's list refreshes on save, and the new row is found by
                // the request's document number.
                var satir = Alan<DataGridView>(ana, "gridListe").Rows.Cast<DataGridViewRow>()
                    .Single(r => (string)r.Cells["ReceteNo"].Value == evrakNo);
                Assert.Equal("Talep Masası", satir.Cells["UrunAd"].Value);
                Assert.Equal(2.5, satir.Cells["Miktari"].Value);
                Assert.Equal("admin", satir.Cells["Kullanici"].Value);
                // An Arsiv value of "Hayır" marks a request that is still open, and "Evet" marks
                // it as archived.
                using (var db = AppCtx.NewDb())
                    Assert.Equal("Hayır", db.Recete.Single(r => r.ReceteNo == evrakNo).Arsiv);
            }
        }

        [Fact]
        public void Production_request_is_fulfilled_in_the_production_form_and_archived()
        {
            var hammadde = UrunEkle("Kontrplak", "Adet", 30);
            string talepNo = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (var db = AppCtx.NewDb())
            {
                // Miktar carries the kind of row: "Üretim Talep" marks a request, just as "Yeni
                // Ürün" and "Hammadde" later mark the product made and the materials it used.
                db.Recete.Add(new Recete { ReceteNo = talepNo, Miktar = "Üretim Talep", Barkod = "DOLAP1", UrunAd = "Dolap", Birim = "Adet",
                    Depo = "Ana", Grup = "Mobilya", Miktari = 2, Maliyet = 0, Tarih = "01.02.2025", Kullanici = "ayse", Arsiv = "Hayır" });
                db.SaveChanges();
            }
            using (var ana = new fUretimAna())
            {
                ana.Show();
                var sonuc = new fUretimSonuc();
                sonuc.lReceteNo.Text = talepNo;
                sonuc.Show(ana);
                // Loading a request row turns the repeat button into the button that fulfils the
                // request.
                sonuc.LoadFromRecete(talepNo);
                Assert.Equal("Talebi Üret", sonuc.bUretimTekrarla.Text);

                // An open production form is the one the request is fulfilled into.
                var uretim = new fUretim();
                uretim.Show();
                sonuc.bUretimTekrarla.PerformClick();
                Assert.Equal("Dolap", uretim.tUrunAdi.Text);
                Assert.Equal("ayse", uretim.lKullanici.Text);
                // Adding the raw material twice gives one line of quantity 2, so its cost is 2 ×
                // 30 = 60, which is also the cost of the new product.
                uretim.UrunEkle(hammadde);
                uretim.UrunEkle(hammadde);
                uretim.tMiktar3.Text = "2";
                Assert.Equal(new[] { "Üretim Kaydedildi..." }, Yanitla(() => uretim.bUret.PerformClick()));

                using (var db = AppCtx.NewDb())
                {
                    var yeni = db.Recete.Single(r => r.Miktar == "Yeni Ürün" && r.Barkod == "DOLAP1");
                    // The material rows share the new product's number.
                    var kullanilan = db.Recete.Single(r => r.ReceteNo == yeni.ReceteNo && r.Miktar == "Hammadde");
                    Assert.Equal(2.0, yeni.Miktari);
                    Assert.Equal(60.0, yeni.Maliyet);
                    Assert.Equal(("Kontrplak", 2.0, 60.0), (kullanilan.UrunAd, kullanilan.Miktari, kullanilan.Maliyet));
                }

                // Ticking show-archive archives the fulfilled request, after which it drops off
                // the main list.
                Assert.Equal(new[] { "Güncelleme İşlemi Tamamlandı." }, Yanitla(() => Alan<CheckBox>(sonuc, "chArsivGoster").Checked = true));
                using (var db = AppCtx.NewDb())
                    Assert.Equal("Evet", db.Recete.Single(r => r.ReceteNo == talepNo).Arsiv);
                Assert.DoesNotContain(Alan<DataGridView>(ana, "gridListe").Rows.Cast<DataGridViewRow>(),
                    r => (string)r.Cells["ReceteNo"].Value == talepNo);
                sonuc.Close();
            }
        }

        [Fact]
        public void Project_income_item_is_renamed_and_a_used_one_is_not_deleted()
        {
            string projeNo = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var db = AppCtx.NewDb())
            {
                // The income numbers are text, so "041" sorts before "42". The balance's numeric
                // 41 still matches "041", so that item counts as used.
                db.ProjeGelir.Add(new ProjeGelir { ProjeNo = projeNo, ProjeGelirNo = "041", ProjeGelirAd = "Daire Satışı" });
                db.ProjeGelir.Add(new ProjeGelir { ProjeNo = projeNo, ProjeGelirNo = "42", ProjeGelirAd = "Kira" });
                db.ProjeGelirBakiye.Add(new ProjeGelirBakiye { ProjeNo = projeNo, ProjeGelirNo = 41, ProjeGelirAd = "Daire Satışı", Alacaklar = 1000 });
                db.SaveChanges();
            }
            var form = new fProjeGelirKalemiDuzenle();
            form.lProjeNo.Text = projeNo;
            form.Show();
            var liste = Alan<ListBox>(form, "listGelir");
            Assert.Equal(new[] { "Daire Satışı", "Kira" }, liste.Items.Cast<ProjeGelir>().Select(g => g.ProjeGelirAd));

            // Moving to item 1 and back makes sure the selection change runs for item 0 and loads
            // it.
            liste.SelectedIndex = 1;
            liste.SelectedIndex = 0;
            Assert.Equal(new[] { "Daire Satışı gelirini silmek istiyor musunuz?", "Bu gelir kalemi hareketlerde kullanılmış. Silme işlemi yapılamaz." },
                Yanitla(() => Tikla(form, "bSil")));

            liste.SelectedIndex = 1;
            Alan<TextBox>(form, "tProjeGelirAdi").Text = "Dükkan Kirası";
            Yanitla(() => Tikla(form, "bGuncelle"));
            // Renaming an item closes the form.
            Assert.True(form.IsDisposed);
            using (var db = AppCtx.NewDb())
                Assert.Equal(new[] { "Daire Satışı", "Dükkan Kirası" },
                    db.ProjeGelir.Where(g => g.ProjeNo == projeNo).OrderBy(g => g.ProjeGelirNo).Select(g => g.ProjeGelirAd).ToArray());
        }

        [Fact]
        public void Main_window_opens_the_instalment_report_with_rpTaksit_showing_its_rows_and_a_table_of_other_types_is_refused()
        {
            using (var db = AppCtx.NewDb())
            {
                db.TaksitBakiye.Add(new TaksitBakiye { CariAd = "Ali Veli", Aciklama = "2. taksit", TaksitNo = 2, Tutar = 250.75m, Tarih = new DateTime(2025, 4, 1) });
                db.TaksitBakiye.Add(new TaksitBakiye { CariAd = "Ali Veli", Aciklama = "1. taksit", TaksitNo = 1, Tutar = 250.75m, Tarih = new DateTime(2025, 3, 1) });
                db.SaveChanges();
            }
            using (var menu = new fAnaMenu())
            {
                // The report's name resolves beside the running program, here the test host, which has none: the
                // message is answered and the report loaded again from the program's folder, where the build puts it.
                Yanitla(() => Cagir(menu, "TaksitRaporuAc"));
                var rapor = Application.OpenForms.OfType<fTaksitRapor>().Single();
                // The relative report name is made absolute under the test's output folder before
                // the report is loaded again.
                rapor.RaporYolu = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, rapor.RaporYolu);
                // With the path fixed, the second load shows no message.
                Assert.Empty(Yanitla(() => Cagir(rapor, "fTaksitRapor_Load", rapor, EventArgs.Empty)));

                // The data source carries the data set and fields rpTaksit.rdlc declares; the viewer shows its rows.
                var gosterici = Alan<ReportViewer>(rapor, "reportViewer1");
                var kaynak = gosterici.LocalReport.DataSources.Single();
                // The data set and field names are read from the report definition itself, so
                // renaming them there also breaks these checks.
                var veriKumesi = XDocument.Load(rapor.RaporYolu).Descendants().Single(e => e.Name.LocalName == "DataSet");
                Assert.Equal((string)veriKumesi.Attribute("Name"), kaynak.Name);
                // The fields and the columns are compared in order.
                Assert.Equal(veriKumesi.Descendants().Where(e => e.Name.LocalName == "Field").Select(e => (string)e.Attribute("Name")),
                    rapor.DataTablosu.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                var satirlar = gosterici.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .Select(r => ((DateTime)r.Cells["Tarih"].Value, (string)r.Cells["Aciklama"].Value, (int)r.Cells["TaksitNo"].Value, (decimal)r.Cells["Tutar"].Value));
                // The rows come out by date even though they were inserted in reverse, and each
                // description is prefixed with the customer name.
                Assert.Equal(new[] { (new DateTime(2025, 3, 1), "Ali Veli 1. taksit", 1, 250.75m), (new DateTime(2025, 4, 1), "Ali Veli 2. taksit", 2, 250.75m) }, satirlar);

                // A table whose instalment number is not Int32 is refused: the report gets no data.
                using (var yanlis = new fTaksitRapor { RaporYolu = rapor.RaporYolu, DataTablosu = rapor.DataTablosu.Clone() })
                {
                    // Only the column type changes, on a copy of the good table, so the type check
                    // alone is what refuses it.
                    yanlis.DataTablosu.Columns["TaksitNo"].DataType = typeof(long);
                    Assert.Contains("Tip uyuşmazlığı: TaksitNo -> Int64 (beklenen Int32)", Assert.Single(Yanitla(yanlis.Show)));
                    Assert.Empty(Alan<ReportViewer>(yanlis, "reportViewer1").LocalReport.DataSources);
                }
                rapor.Close();
            }
        }

        [Fact]
        public void A4_preview_fits_the_image_to_the_page_keeping_its_ratio_and_centres_it_in_landscape_too()
        {
            string dosya = Path.Combine(Path.GetTempPath(), "a4-" + Guid.NewGuid().ToString("N") + ".png");
            using (var resim = new Bitmap(2000, 1000))
            {
                using (var g = Graphics.FromImage(resim)) g.Clear(Color.Red);
                resim.Save(dosya);
            }
            using (var onizleme = new fA4Onizleme(dosya))
            {
                // The form is never shown, so its load step is run by hand to set up the print
                // document.
                Cagir(onizleme, "OnLoad", onizleme, EventArgs.Empty);
                var doc = Alan<PrintDocument>(onizleme, "_doc");
                var yatayMi = Alan<CheckBox>(onizleme, "cbLandscape");

                // The page the way a print controller lays it out: A4 (827 x 1169), turned with the
                // toggle, less the margins. The page settings are not read back: without a printer
                // they throw.
                Func<Bitmap> sayfa = () =>
                {
                    var kagit = yatayMi.Checked ? new Size(1169, 827) : new Size(827, 1169);
                    var bmp = new Bitmap(kagit.Width, kagit.Height);
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        // Margins of 20 on each side leave a printable area of 787 × 1129 upright
                        // and 1129 × 787 turned.
                        var kenar = new Rectangle(20, 20, kagit.Width - 40, kagit.Height - 40);
                        Cagir(onizleme, "Doc_PrintPage", doc, new PrintPageEventArgs(g, kenar, new Rectangle(Point.Empty, kagit), doc.DefaultPageSettings));
                    }
                    return bmp;
                };
                // The comparison uses ARGB values because Color equality also compares names.
                // Upright, the 2:1 image fills the 787 width and is about 394 high, 787 / 2 =
                // 393.5, centred at 20 + (1129 − 394) / 2 = 387.5. The red therefore spans x 20 to
                // 806 and y 387 to 780, and each probe sits just inside or just outside one of
                // those edges.
                bool kirmizi(Bitmap b, int x, int y) => b.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();

                // Portrait: 787 wide, so 394 high, from y = 387.
                using (var dikey = sayfa())
                    Assert.Equal((false, true, true, false, false), (kirmizi(dikey, 410, 382), kirmizi(dikey, 25, 392), kirmizi(dikey, 801, 775), kirmizi(dikey, 410, 786), kirmizi(dikey, 812, 500)));

                // Turned, the image is about 564 high, 1129 / 2 = 564.5, centred at 20 + (787 −
                // 564) / 2 = 131.5. The red therefore spans y 131 to 694 and x 20 to 1148.
                yatayMi.Checked = true;
                // Landscape: 1129 wide, so 564 high, from y = 131.
                using (var yatay = sayfa())
                    Assert.Equal((false, true, true, false), (kirmizi(yatay, 600, 126), kirmizi(yatay, 25, 136), kirmizi(yatay, 1143, 689), kirmizi(yatay, 600, 700)));
                onizleme.Close();
            }
            // The temporary image is deleted once the preview has been disposed.
            File.Delete(dosya);
        }
    }
}
