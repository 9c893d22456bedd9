/*
 * Drives the cash book window KasaDefteri and its entry form fKasaGelirGider the way a user would,
 * by clicking buttons and calling their event handlers by name, and then reads the results from
 * the database through AppCtx.NewDb and from the window's grids and total boxes. Each test first
 * makes its own company with Firma, which also sets the current company and the session user and
 * seeds a second register and a customer, so no test sees another's rows. Defter opens the book of
 * register 1, and every test closes it in finally. Message boxes and windows opened during a click
 * go to Yanitla, which handles them in order with the actions it is given and returns the message
 * texts it met.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ObtaVel.Tests.Yardimci;

namespace ObtaVel.Tests
{
    /// <summary>
    /// The cash book (KasaDefteri) and its entry form (fKasaGelirGider) driven through their own
    /// handlers, each test on a company of its own made by the program.
    /// </summary>
    public class KasaTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture f;
        public KasaTests(StandInFixture fixture) { f = fixture; }

        /// <summary>The offer to open the counterpart's account movements after a save or delete is declined.</summary>
        const string Hayir = "kontrol etmek";

        /// <summary>
        /// Sets the company and the session the same way a login would, so that every window opened
        /// later works on this company's database.
        /// </summary>
        string Firma(string ad)
        {
            string firma = f.Firma(ad);
            AppCtx.Firma = firma;
            // User 1, named admin; the movement screens later show this name in their headers.
            Oturum.Set(1, "admin");
            using (var db = AppCtx.NewDb())
            {
                // Register 2 is the counterpart in the transfer test and the register picked in
                // the last test. Customer 100 is the only customer, so the picker's first row in
                // CariKaydi is this customer unless a test adds another. Register 1, which the
                // tests read, is not added here.
                db.Kasalar.Add(new Kasalar { KasaNo = "2", KasAd = "Şube Kasa", Bakiye = 0 });
                db.Cariler.Add(new Cariler { CariNo = "100", CariAd = "Ahmet Yılmaz", Bakiye = 0 });
                db.SaveChanges();
            }
            return firma;
        }

        /// <summary>The cash book of register 1 for its own user, as the main window opens it.</summary>
        static KasaDefteri Defter()
        {
            var defter = new KasaDefteri();
            // Both label pairs start at register 1. After Other registers, the new book shows the
            // picked register in lKasam and lKasamNo, while lKasaNo stays at 1.
            defter.lKullanici.Text = "admin";
            defter.lKasa.Text = defter.lKasam.Text = "Ana Kasa";
            defter.lKasaNo.Text = defter.lKasamNo.Text = "1";
            // Show raises the form's Load event, as opening the form in the program would; the
            // tests then read the grids and totals from the shown form.
            defter.Show();
            return defter;
        }

        /// <summary>
        /// Gelir Ekle or Gider Ekle, the customer picked in fCariSec (its first row, after secmeden), the amount
        /// typed, Ekle; questions answered as Yanitla does with hayir, the later windows by sonra.
        /// </summary>
        static List<string> CariKaydi(KasaDefteri defter, string dugme, string tutar, string hayir = Hayir, Action<Form> secmeden = null, params Action<Form>[] sonra)
        {
            // The actions handle the windows the click opens, in order: first the entry form, then
            // the customer picker, and then anything given in sonra.
            return Yanitla(() => Tikla(defter, dugme), hayir, new Action<Form>[] {
                form =>
                {
                    var kasa = (fKasaGelirGider)form;
                    // Kasa-Cari İşlemi makes a customer the counterpart. bAltAc then opens the
                    // picker, which the second action handles before the amount is typed and Ekle
                    // is clicked.
                    kasa.cmbOdemeTuru.SelectedItem = "Kasa-Cari İşlemi";
                    Tikla(kasa, "bAltAc");
                    kasa.tNakit.Text = tutar;
                    Tikla(kasa, "bEkle");
                },
                secici =>
                {
                    secmeden?.Invoke(secici);
                    // A double click on row 0 is how the picker hands back its first customer to
                    // the entry form.
                    Cagir(secici, "gridSecListe_CellDoubleClick", Alan<DataGridView>(secici, "gridSecListe"), new DataGridViewCellEventArgs(0, 0));
                } }.Concat(sonra).ToArray());
        }

        /// <summary>
        /// Index of the first row with that payment type. First throws when no row matches, so the
        /// test fails there instead of deleting a different row.
        /// </summary>
        static int SatirNo(DataGridView grid, string odemeSekli) =>
            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["OdemeSekli"].Value == odemeSekli).Index;

        /// <summary>Clicks the Sil button of the row, as KasaDefteri's grids take the click.</summary>
        static List<string> SatirSil(KasaDefteri defter, DataGridView grid, string odemeSekli, string hayir = Hayir, params Action<Form>[] sonra) =>
            Yanitla(() => Cagir(defter, "KasaSil_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["SilButton"].Index, SatirNo(grid, odemeSekli))), hayir, sonra);

        /// <summary>An account-movement screen as it shows: its header, then each row's type, debit and credit.</summary>
        static string Hareketler(Form hareket) => Alan<Label>(hareket, "lHesap").Text + " | " + string.Join(", ",
            Alan<DataGridView>(hareket, "gridHareketler").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IslemTuru"].Value + " " + r.Cells["Borclar"].Value + "/" + r.Cells["Alacaklar"].Value));

        /// <summary>
        /// Income of 250 and then an expense of 100 against customer 100 leave register 1 at 250 -
        /// 100 = 150.
        /// </summary>
        [Fact]
        public void Income_and_expense_against_a_customer_move_the_register_and_the_customer_ledger()
        {
            Firma("KasaCari");
            var defter = Defter();
            try
            {
                CariKaydi(defter, "bGelirEkle", "250");
                CariKaydi(defter, "bGiderEkle", "100");

                using (var db = AppCtx.NewDb())
                {
                    Assert.Equal(150.0, db.Kasalar.Single(k => k.KasaNo == "1").Bakiye);
                    // The customer's balance is also 150: the income is written as Alacaklar on
                    // its ledger and the expense as Borclar, so the ledger mirrors the register.
                    Assert.Equal(150.0, db.Cariler.Single().Bakiye);
                    var defterSatirlari = db.KasaIslem.OrderBy(k => k.Id).ToList();
                    var cariSatirlari = db.CariBakiye.OrderBy(k => k.Id).ToList();
                    Assert.Equal(new double?[] { 250, 0 }, defterSatirlari.Select(k => k.Giren));
                    Assert.Equal(new double?[] { 0, 100 }, defterSatirlari.Select(k => k.Cikan));
                    Assert.Equal(new double?[] { 250, 0 }, cariSatirlari.Select(k => k.Alacaklar));
                    Assert.Equal(new double?[] { 0, 100 }, cariSatirlari.Select(k => k.Borclar));
                    // Each register row and its ledger row carry the same IslemNo, in the same
                    // order, and every ledger row belongs to customer 100.
                    Assert.Equal(defterSatirlari.Select(k => k.IslemNo), cariSatirlari.Select(k => k.IslemNo));
                    Assert.All(cariSatirlari, c => Assert.Equal(100, c.CariNo));
                }
                // The income goes to the Giren grid and the expense to the Çıkan grid, one row
                // each. Totals are compared in the culture's N2 form, as the window shows them.
                Assert.Equal(1, defter.gridGirenListe.Rows.Count);
                Assert.Equal(1, defter.gridCikanListe.Rows.Count);
                Assert.Equal(150m.ToString("N2"), defter.tGuncelBakiye.Text);
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void Deleting_the_income_and_the_expense_row_undoes_the_register_and_the_customer_ledger()
        {
            Firma("KasaSil");
            var defter = Defter();
            try
            {
                CariKaydi(defter, "bGelirEkle", "250");
                CariKaydi(defter, "bGiderEkle", "100");

                // The delete asks for confirmation, and its text ends with this question. Once the
                // delete goes on, 250 leaves both balances, so they stand at 0 - 100 = -100 and
                // only the expense's ledger row is left.
                Assert.Contains(SatirSil(defter, defter.gridGirenListe, "Kasa-Cari İşlemi"), m => m.EndsWith("Bu işlemi silmek istiyor musunuz?"));
                using (var db = AppCtx.NewDb())
                {
                    Assert.Equal(-100.0, db.Kasalar.Single(k => k.KasaNo == "1").Bakiye);
                    Assert.Equal(-100.0, db.Cariler.Single().Bakiye);
                    Assert.Equal(100.0, db.CariBakiye.Single().Borclar);
                }
                // Deleting the expense as well leaves no register or ledger rows and puts both
                // balances back at 0.
                SatirSil(defter, defter.gridCikanListe, "Kasa-Cari İşlemi");

                using (var db = AppCtx.NewDb())
                {
                    Assert.Empty(db.KasaIslem);
                    Assert.Empty(db.CariBakiye);
                    Assert.Equal(0.0, db.Cariler.Single().Bakiye);
                    Assert.Equal(0.0, db.Kasalar.Single(k => k.KasaNo == "1").Bakiye);
                }
                Assert.Equal(0m.ToString("N2"), defter.tGuncelBakiye.Text);
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void Yeni_Cari_in_the_customer_picker_adds_the_customer_under_the_next_number_and_refuses_an_empty_name()
        {
            Firma("KasaYeniCari");
            var defter = Defter();
            try
            {
                // In the picker, bCariNoOlustur opens the new-customer form. Its first Kaydet,
                // with no name, is refused with a message; the second saves Deniz Yapı with a
                // phone number.
                var mesajlar = CariKaydi(defter, "bGiderEkle", "40", Hayir, secici => Tikla(secici, "bCariNoOlustur"),
                    cari =>
                    {
                        Tikla(cari, "bKaydet");
                        Alan<TextBox>(cari, "tCariAd").Text = "Deniz Yapı";
                        Alan<TextBox>(cari, "tTelefon").Text = "02125550000";
                        Tikla(cari, "bKaydet");
                    });

                Assert.Contains("Cari Adı Boş Olamaz!", mesajlar);
                using (var db = AppCtx.NewDb())
                {
                    var yeni = db.Cariler.Single(c => c.CariAd == "Deniz Yapı");
                    // The new customer gets number 1, and the Carino counter then stands at 2.
                    Assert.Equal("1", yeni.CariNo);
                    Assert.Equal("02125550000", yeni.Telefon);
                    Assert.Equal(2, db.Carino.Single().Carinumara);
                    // The picker listed it first and handed it on: the expense is on its ledger.
                    Assert.Equal(1, db.CariBakiye.Single().CariNo);
                    // The expense of 40 lands on the new customer, so its balance is 0 - 40 and
                    // customer 100 is left untouched.
                    Assert.Equal(-40.0, yeni.Bakiye);
                }
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void Yes_to_the_check_shows_the_customer_movements_with_the_new_row_and_after_a_delete_without_it()
        {
            Firma("KasaHareket");
            var defter = Defter();
            try
            {
                string gorulen = null;
                CariKaydi(defter, "bGelirEkle", "250");
                // Null in place of Hayir accepts the offer to check the customer. The movements
                // screen it opens is read into gorulen by the action in sonra.
                CariKaydi(defter, "bGiderEkle", "100", null, null, h => gorulen = Hareketler(h));
                // The header shows the balance 250 - 100 = 150 and the user admin. Then come the
                // two rows as debit/credit: the income as 0/250 and the expense as 100/0.
                Assert.Equal("Ahmet Yılmaz   Bakiye: " + 150.0.ToString("N2") + "   Kullanıcı: admin | Kasa-Cari İşlemi 0/250, Kasa-Cari İşlemi 100/0", gorulen);

                SatirSil(defter, defter.gridGirenListe, "Kasa-Cari İşlemi", null, h => gorulen = Hareketler(h));
                // After the income is deleted, only the expense row is left and the header balance
                // is -100.
                Assert.Equal("Ahmet Yılmaz   Bakiye: " + (-100.0).ToString("N2") + "   Kullanıcı: admin | Kasa-Cari İşlemi 100/0", gorulen);
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void Bank_card_and_staff_movements_show_only_that_accounts_rows_in_date_order()
        {
            Firma("KasaHesaplar");
            // Bank 5's rows are added out of date order, and one row belongs to bank 8, so the
            // screen's ordering and filtering are both checked. Balances are stored directly and
            // not derived from the rows.
            using (var db = AppCtx.NewDb())
            {
                db.Bankalar.Add(new Bankalar { BankaNo = "5", BankaAd = "Ziraat", Bakiye = 300 });
                db.KKartlar.Add(new KKartlar { KKartKodNo = "6", KKartAd = "Şirket Kartı", Bakiye = -80 });
                db.Personeller.Add(new Personeller { PersNo = "7", PersAd = "Ali Veli", Bakiye = 20 });
                db.BankaBakiye.Add(new BankaBakiye { BankaNo = 5, IslemTuru = "ikinci", Tarih = new DateTime(2026, 3, 2), Borclar = 0, Alacaklar = 100 });
                db.BankaBakiye.Add(new BankaBakiye { BankaNo = 5, IslemTuru = "birinci", Tarih = new DateTime(2026, 3, 1), Borclar = 0, Alacaklar = 200 });
                db.BankaBakiye.Add(new BankaBakiye { BankaNo = 8, IslemTuru = "başka banka", Tarih = new DateTime(2026, 3, 1), Borclar = 5, Alacaklar = 0 });
                db.KKBakiye.Add(new KKBakiye { KartKodNo = 6, IslemTuru = "kart", Tarih = new DateTime(2026, 3, 1), Borclar = 80, Alacaklar = 0 });
                db.PersBakiye.Add(new PersBakiye { PersNo = 7, IslemTuru = "avans", Tarih = new DateTime(2026, 3, 1), Borclar = 0, Alacaklar = 20 });
                db.SaveChanges();
            }
            var defter = Defter();
            try
            {
                var gorulen = new List<string>();
                Action<Form> oku = h => gorulen.Add(Hareketler(h));
                Yanitla(() =>
                {
                    // The same handler the cash book uses after a delete opens the movements of a
                    // payment type's account, given by number and name. Here it is called once
                    // each for bank, card and staff.
                    Cagir(defter, "SilmeSonrasiHesapAc", "Kasa-Banka İşlemi", "5", "Ziraat");
                    Cagir(defter, "SilmeSonrasiHesapAc", "Kasa-Kart İşlemi", "6", "Şirket Kartı");
                    Cagir(defter, "SilmeSonrasiHesapAc", "Kasa-Personel İşlemi", "7", "Ali Veli");
                }, null, oku, oku, oku);
                string Baslik(string ad, double bakiye) => ad + "   Bakiye: " + bakiye.ToString("N2") + "   Kullanıcı: admin | ";
                // Bank 5 lists birinci (1 March) before ikinci (2 March) and leaves out bank 8's
                // row. Each header shows the stored balance, for example -80 for the card.
                Assert.Equal(new[] { Baslik("Ziraat", 300) + "birinci 0/200, ikinci 0/100", Baslik("Şirket Kartı", -80) + "kart 80/0", Baslik("Ali Veli", 20) + "avans 0/20" }, gorulen);
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void An_entry_without_an_amount_is_refused_and_writes_nothing()
        {
            Firma("KasaBos");
            var defter = Defter();
            try
            {
                // The only message that comes back is the refusal: no confirmation and no offer to
                // check follow, and nothing is written.
                var kutular = CariKaydi(defter, "bGelirEkle", "");
                Assert.Equal(new[] { "İlgili Alanları Doldurunuz..." }, kutular);
                using (var db = AppCtx.NewDb())
                {
                    Assert.Empty(db.KasaIslem);
                    Assert.Empty(db.CariBakiye);
                    Assert.Equal(0.0, db.Cariler.Single().Bakiye);
                }
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void The_listing_of_a_date_range_carries_earlier_rows_over_and_totals_the_period()
        {
            Firma("KasaListe");
            using (var db = AppCtx.NewDb())
            {
                // Writes register rows straight to the table, not through the form, all with
                // IslemNo 1 and payment type Kira.
                void Ekle(string kasaNo, DateTime tarih, double giren, double cikan) =>
                    db.KasaIslem.Add(new KasaIslem { IslemNo = 1, KasaNo = kasaNo, KasaAd = "Ana Kasa", OdemeSekli = "Kira", Tarih = tarih, Giren = giren, Cikan = cikan, Arsiv = false });
                Ekle("1", new DateTime(2025, 1, 10), 1000, 0);
                // 18:00 on 31 January falls before the chosen start, so this 300 counts in the
                // carry-over.
                Ekle("1", new DateTime(2025, 1, 31, 18, 0, 0), 0, 300);
                Ekle("1", new DateTime(2025, 2, 1), 500, 0);
                // 23:00 on 28 February still falls in the period, which shows that the end date
                // covers the whole last day.
                Ekle("1", new DateTime(2025, 2, 28, 23, 0, 0), 0, 200);
                Ekle("1", new DateTime(2025, 3, 1), 50, 0);
                // Register 2's 70 is left out of every total of register 1's book.
                Ekle("2", new DateTime(2025, 2, 10), 70, 0);
                db.SaveChanges();
            }
            var defter = Defter();
            try
            {
                // A later end date keeps the chosen start.
                Alan<DateTimePicker>(defter, "dtBaslangic").Value = new DateTime(2025, 2, 1);
                Alan<DateTimePicker>(defter, "dtBitis").Value = new DateTime(2025, 2, 28);
                Tikla(defter, "bGoster");

                Assert.Equal(1, defter.gridGirenListe.Rows.Count);
                Assert.Equal(1, defter.gridCikanListe.Rows.Count);
                // Carry-over is 1000 - 300 = 700. The period has 500 in and 200 out, one row in
                // each grid. The period balance is 700 + 500 - 200 = 1000.
                Assert.Equal(700m.ToString("N2"), Alan<TextBox>(defter, "tDevir").Text);
                Assert.Equal(500m.ToString("N2"), Alan<TextBox>(defter, "tAlacak").Text);
                Assert.Equal(200m.ToString("N2"), Alan<TextBox>(defter, "tBorc").Text);
                Assert.Equal(1000m.ToString("N2"), defter.tBakiye.Text);
                // The current balance also counts the 50 of 1 March, after the period: 1000 + 50 =
                // 1050.
                Assert.Equal(1050m.ToString("N2"), defter.tGuncelBakiye.Text);
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void Editing_an_expense_rewrites_it_under_its_number_and_the_balances_follow()
        {
            Firma("KasaDuzenle");
            var defter = Defter();
            try
            {
                CariKaydi(defter, "bGiderEkle", "100");
                int islemNo;
                // The number of the one expense, so the check after the edits can show that it was
                // kept.
                using (var db = AppCtx.NewDb()) islemNo = db.KasaIslem.Single().IslemNo.Value;

                // An amount of 0 is refused and the entry stays as it was; then 60 rewrites it.
                foreach (string tutar in new[] { "0", "60" })
                {
                    // The edit menu is given row 0 of the expense grid as the current cell before
                    // it is clicked.
                    defter.gridCikanListe.CurrentCell = defter.gridCikanListe.Rows[0].Cells["Aciklama"];
                    // The edit form shows the row's type, customer 100 and amount 100. Because 0
                    // was refused, the second pass still finds 100 before it saves 60.
                    Yanitla(() => Cagir(defter, "düzenleToolStripMenuItem_Click", Alan<ToolStripMenuItem>(defter, "düzenleToolStripMenuItem1"), EventArgs.Empty), Hayir,
                        form =>
                        {
                            var kasa = (fKasaGelirGider)form;
                            Assert.Equal("Kasa-Cari İşlemi", kasa.cmbOdemeTuru.Text);
                            Assert.Equal("100", kasa.comOdemeAlaniKod.Text);
                            Assert.Equal("100", kasa.tNakit.Text);
                            kasa.tNakit.Text = tutar;
                            Tikla(kasa, "bEkle");
                        });
                }

                using (var db = AppCtx.NewDb())
                {
                    // Still one row, under the same number, now with 60 out. The ledger row, the
                    // customer and register 1 all follow: 0 - 60.
                    var satir = db.KasaIslem.Single();
                    Assert.Equal(islemNo, satir.IslemNo);
                    Assert.Equal(60.0, satir.Cikan);
                    Assert.Equal(60.0, db.CariBakiye.Single(c => c.IslemNo == islemNo).Borclar);
                    Assert.Equal(-60.0, db.Cariler.Single().Bakiye);
                    Assert.Equal(-60.0, db.Kasalar.Single(k => k.KasaNo == "1").Bakiye);
                }
                Assert.Equal((-60m).ToString("N2"), defter.tGuncelBakiye.Text);
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void An_expense_with_a_project_item_writes_the_project_row_after_the_form_has_closed_and_an_edit_or_a_delete_moves_the_item_balance_back()
        {
            Firma("KasaProje");
            using (var db = AppCtx.NewDb())
            {
                db.Muhtelif.Add(new Muhtelif { Kud = 11, MuhtelifIslem = "Kira" });
                db.ProjeGider.Add(new ProjeGider { ProjeGiderNo = "700", ProjeGiderAd = "Beton", Bakiye = 0 });
                db.SaveChanges();
            }
            var defter = Defter();
            try
            {
                Yanitla(() => Tikla(defter, "bGiderEkle"), Hayir,
                    form =>
                    {
                        var kasa = (fKasaGelirGider)form;
                        // Kira is the Muhtelif item added above. The expense is 120, for project
                        // 500 and project item 700, Beton.
                        kasa.comOdemeAlani.Text = "Kira";
                        kasa.comProjeOzelKod.Text = "500";
                        kasa.comProjeOzelAlani.Text = "Yalı Konutları";
                        kasa.comOdemeAlaniOzelKod.Text = "700";
                        kasa.comOdemeOzelAlani.Text = "Beton";
                        kasa.tNakit.Text = "120";
                        Tikla(kasa, "bEkle");
                    });

                using (var db = AppCtx.NewDb())
                {
                    var satir = db.KasaIslem.Single();
                    Assert.Equal("Kira", satir.OdemeSekli);
                    // The project row carries the register row's IslemNo and 120 as debit, and
                    // item 700's balance drops to -120.
                    var proje = db.ProjeGiderBakiye.Single();
                    Assert.Equal(satir.IslemNo, proje.IslemNo);
                    Assert.Equal(120.0, proje.Borclar);
                    Assert.Equal("500", proje.ProjeNo);
                    Assert.Equal(-120.0, db.ProjeGider.Single().Bakiye);
                }

                defter.gridCikanListe.CurrentCell = defter.gridCikanListe.Rows[0].Cells["Aciklama"];
                // The edit form keeps item 700. Saving 150 moves the project row to 150 and the
                // balance to -120 + 120 - 150 = -150, not -270.
                Yanitla(() => Cagir(defter, "düzenleToolStripMenuItem_Click", Alan<ToolStripMenuItem>(defter, "düzenleToolStripMenuItem1"), EventArgs.Empty), Hayir,
                    form =>
                    {
                        var kasa = (fKasaGelirGider)form;
                        Assert.Equal("700", kasa.comOdemeAlaniOzelKod.Text);
                        kasa.tNakit.Text = "150";
                        Tikla(kasa, "bEkle");
                    });
                using (var db = AppCtx.NewDb())
                {
                    Assert.Equal(150.0, db.ProjeGiderBakiye.Single().Borclar);
                    Assert.Equal(-150.0, db.ProjeGider.Single().Bakiye);
                }

                // Deleting the row gives the item its amount back.
                SatirSil(defter, defter.gridCikanListe, "Kira");
                using (var db = AppCtx.NewDb())
                {
                    Assert.Empty(db.ProjeGiderBakiye);
                    Assert.Equal(0.0, db.ProjeGider.Single().Bakiye);
                }

                // A project item cleared with Temizle is not written.
                Yanitla(() => Tikla(defter, "bGiderEkle"), Hayir,
                    form =>
                    {
                        var kasa = (fKasaGelirGider)form;
                        kasa.comOdemeAlaniOzelKod.Text = "700";
                        kasa.comOdemeOzelAlani.Text = "Beton";
                        Tikla(kasa, "bTemizle");
                        kasa.cmbOdemeTuru.SelectedItem = "Muhtelif İşlemler";
                        kasa.comOdemeAlani.Text = "Kira";
                        kasa.tNakit.Text = "40";
                        Tikla(kasa, "bEkle");
                    });
                using (var db = AppCtx.NewDb())
                {
                    // The only register row is now the new 40 expense, since the earlier one was
                    // deleted.
                    Assert.Equal(40.0, db.KasaIslem.Single().Cikan);
                    Assert.Empty(db.ProjeGiderBakiye);
                    Assert.Equal(0.0, db.ProjeGider.Single().Bakiye);
                }
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void A_transfer_deleted_from_one_register_removes_both_rows_and_restores_both_balances()
        {
            Firma("KasaTransfer");
            var defter = Defter();
            try
            {
                Yanitla(() => Tikla(defter, "bGiderEkle"), Hayir,
                    form =>
                    {
                        var kasa = (fKasaGelirGider)form;
                        // Kasalar Arası İşlem with register 2 as counterpart: 30 leaves register 1
                        // and enters register 2.
                        kasa.cmbOdemeTuru.SelectedItem = "Kasalar Arası İşlem";
                        kasa.comOdemeAlaniKod.Text = "2";
                        kasa.comOdemeAlani.Text = "Şube Kasa";
                        kasa.tNakit.Text = "30";
                        Tikla(kasa, "bEkle");
                    });
                using (var db = AppCtx.NewDb())
                {
                    Assert.Equal(-30.0, db.Kasalar.Single(k => k.KasaNo == "1").Bakiye);
                    Assert.Equal(30.0, db.Kasalar.Single(k => k.KasaNo == "2").Bakiye);
                }

                // Only the row in register 1's expense grid is clicked, yet the table ends up
                // empty and both balances are back at 0.
                SatirSil(defter, defter.gridCikanListe, "Kasalar Arası İşlem");
                using (var db = AppCtx.NewDb())
                {
                    Assert.Empty(db.KasaIslem);
                    Assert.All(db.Kasalar.ToList(), k => Assert.Equal(0.0, k.Bakiye));
                }
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void A_sale_row_opens_its_sale_lines_and_is_not_deleted_from_the_cash_book()
        {
            Firma("KasaDetay");
            using (var db = AppCtx.NewDb())
            {
                // Sale 50 is a register row of 50 with two sale lines under the same IslemNo: 3 ×
                // 10 = 30 and 1 × 20 = 20.
                db.KasaIslem.Add(new KasaIslem { IslemNo = 50, KasaNo = "1", KasaAd = "Ana Kasa", OdemeSekli = "Nakit İşlemi", Giren = 50, Cikan = 0, Tarih = DateTime.Now });
                db.Satis.Add(new Satis { IslemNo = 50, UrunAd = "Ekmek", Miktar = 3, SatisFiyat = 10, Toplam = 30 });
                db.Satis.Add(new Satis { IslemNo = 50, UrunAd = "Süt", Miktar = 1, SatisFiyat = 20, Toplam = 20 });
                db.SaveChanges();
            }
            var defter = Defter();
            try
            {
                var grid = defter.gridGirenListe;
                var urunler = new List<object>();
                string baslik = null;
                // A double click on row 0's description opens fDetayGöster for this sale, which
                // lists its lines in their stored order.
                Yanitla(() => Cagir(defter, "KasaGrid_CellDoubleClick", grid, new DataGridViewCellEventArgs(grid.Columns["Aciklama"].Index, 0)), Hayir,
                    detay =>
                    {
                        Assert.IsType<fDetayGöster>(detay);
                        urunler.AddRange(Alan<DataGridView>(detay, "gridListe").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["UrunAd"].Value));
                        baslik = Alan<Label>(detay, "lIslemNo").Text;
                    });
                Assert.Equal(new object[] { "Ekmek", "Süt" }, urunler);
                // The header label ends with the row's total, 50, in N2 form.
                Assert.EndsWith(50m.ToString("N2"), baslik);

                // The delete brings only this message, without any confirmation, and the register
                // row and both sale lines stay.
                Assert.Equal(new[] { "Satışa bağlı kasa hareketleri buradan silinemez.\n\nLütfen ilgili işlemi Satış ekranından siliniz." }, SatirSil(defter, grid, "Nakit İşlemi"));
                using (var db = AppCtx.NewDb())
                {
                    Assert.Single(db.KasaIslem);
                    Assert.Equal(2, db.Satis.Count());
                }
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void Another_row_opens_its_detail_with_the_counterpart_account()
        {
            Firma("KasaDigerDetay");
            var defter = Defter();
            try
            {
                CariKaydi(defter, "bGelirEkle", "250");
                var grid = defter.gridGirenListe;
                var satirlar = new List<string>();
                // A customer row opens fDigerDetay instead, with one line that gives the type, the
                // counterpart's name and the amount in.
                Yanitla(() => Cagir(defter, "KasaGrid_CellDoubleClick", grid, new DataGridViewCellEventArgs(grid.Columns["Aciklama"].Index, 0)), Hayir,
                    detay =>
                    {
                        Assert.IsType<fDigerDetay>(detay);
                        satirlar.AddRange(Alan<DataGridView>(detay, "gridListe").Rows.Cast<DataGridViewRow>()
                            .Select(r => r.Cells["IslemTuru"].Value + "/" + r.Cells["KarsiTaraf"].Value + "/" + r.Cells["Giren"].Value));
                    });
                Assert.Equal(new[] { "Kasa-Cari İşlemi/Ahmet Yılmaz/250" }, satirlar);
            }
            finally { defter.Close(); }
        }

        [Fact]
        public void Other_registers_opens_the_picked_register_for_the_same_user_and_closes_the_old_book()
        {
            Firma("KasaDiger");
            using (var db = AppCtx.NewDb())
            {
                db.KasaIslem.Add(new KasaIslem { IslemNo = 7, KasaNo = "2", KasaAd = "Şube Kasa", OdemeSekli = "Kira", Giren = 80, Cikan = 0, Tarih = DateTime.Now });
                db.SaveChanges();
            }
            var defter = Defter();
            KasaDefteri yeni = null;
            try
            {
                // bKasamDiger opens a list of registers. The row with KasaNo 2 is made current and
                // double-clicked, as a user picks one.
                Yanitla(() => Tikla(defter, "bKasamDiger"), Hayir,
                    liste =>
                    {
                        var grid = Alan<DataGridView>(liste, "gridSecListe");
                        var satir = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["KasaNo"].Value == "2");
                        grid.CurrentCell = satir.Cells[0];
                        Cagir(liste, "gridSecListe_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, satir.Index));
                    });

                // The old book is disposed, and exactly one KasaDefteri is open: the one for
                // register 2, whose current balance is the 80 seeded above.
                Assert.True(defter.IsDisposed);
                yeni = Application.OpenForms.OfType<KasaDefteri>().Single();
                Assert.Equal("2", yeni.lKasamNo.Text);
                Assert.Equal("Şube Kasa", yeni.lKasam.Text);
                Assert.Equal("1", yeni.lKasaNo.Text);
                Assert.Equal(80m.ToString("N2"), yeni.tGuncelBakiye.Text);
            }
            finally { defter.Close(); yeni?.Close(); }
        }
    }
}
