/*
 * Deletes one row of the outgoing cash list, together with the records that belong to the same
 * operation, and then refreshes the totals and the stored kasa balance. Work starts only when the
 * two kasa-number labels match. A series of guard checks then return early with a warning. Next
 * comes a Yes/No confirmation, and after that a branch chosen by the row's OdemeSekli text. That
 * branch reverses balance effects and removes rows inside one transaction on the shared context
 * _db. gridSil serves as a scratch grid for reading related rows, and a final recount uses a
 * separate context from AppCtx.NewDb().
 */
using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lisans;

namespace ObtaVel
{
    public partial class KasaDefteri : Form
    {
        /// <summary>
        /// Runs the whole delete flow on the UI thread. Every guard that fails shows a message box
        /// and returns before any SaveChanges, so an aborted attempt writes nothing to the
        /// database.
        /// </summary>
        private void silToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletion proceeds only when lKasaNo.Text equals lKasamNo.Text. Any other pairing
            // falls to the else branch at the end, which warns using lKasam.Text and returns.
            if (this.lKasaNo.Text == this.lKasamNo.Text)
            {
                // An empty outgoing list does nothing at all, not even the total refresh at the
                // end of this block.
                if (gridCikanListe.Rows.Count > 0)
                {
                    

                    // CurrentRow can be null while rows exist (no row focused), so that case warns
                    // and stops before the cell reads below would fail on it.
                    var currentRow = gridCikanListe.CurrentRow;
                    if (currentRow == null)
                    {
                        MessageBox.Show("Lütfen Bir Satır Seçin!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Id is the KasaIslem key that Find uses for single-row deletes. IslemNo
                    // groups the records one operation created across several tables and is the
                    // key for every related lookup below. Convert.ToInt32 throws if the cell text
                    // is not an integer.
                    int kasaIslemId = Convert.ToInt32(currentRow.Cells["Id"].Value.ToString());
                    string kasaAd = currentRow.Cells["KasaAd"].Value.ToString();
                    string kasano = currentRow.Cells["KasaNo"].Value.ToString();
                    string islmno = currentRow.Cells["IslemNo"].Value.ToString();
                    // OdemeSekli holds the operation type text that selects every branch below.
                    // The comparisons are exact, case-sensitive string matches, so a type spelled
                    // any other way reaches none of the specific branches.
                    string islemTuru = currentRow.Cells["OdemeSekli"].Value.ToString();

                    // Pre-check for account-linked types: exactly one balance row must carry this
                    // IslemNo, and its account number must exist in the master table, or deletion
                    // stops before confirmation. Example: two CariBakiye rows with the same
                    // IslemNo give Count 2, _hedefNo stays empty and the check aborts. One row
                    // whose CariNo has no Cariler match also aborts.
                    if (islemTuru == "Kasa-Cari İşlemi")
                    {
                        // IslemNo is compared as text through ToString, so a row matches only when
                        // the stored number's string form equals the grid cell text.
                        var _cariBak = _db.CariBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                        // The list is indexed only when it has exactly one element, so an empty or
                        // multi-row result never reaches the index.
                        string _hedefNo = _cariBak.Count == 1 ? Convert.ToString(_cariBak[0].CariNo) : "";
                        if (_cariBak.Count != 1 || !_db.Cariler.Any(x => x.CariNo == _hedefNo))
                        { MessageBox.Show("Cari hareketi veya cari hesabı eksik. Silme iptal edildi."); return; }
                    }
                    else if (islemTuru == "Kasa-Banka İşlemi")
                    {
                        // Same rule as the cari case, applied to BankaBakiye rows and the Bankalar
                        // table.
                        var _bnkBak = _db.BankaBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                        string _hedefNo = _bnkBak.Count == 1 ? Convert.ToString(_bnkBak[0].BankaNo) : "";
                        if (_bnkBak.Count != 1 || !_db.Bankalar.Any(x => x.BankaNo == _hedefNo))
                        { MessageBox.Show("Banka hareketi veya banka hesabı eksik. Silme iptal edildi."); return; }
                    }
                    else if (islemTuru == "Kasa-Kart İşlemi")
                    {
                        // Same rule for card movements; the balance row's KartKodNo is matched
                        // against KKartlar.KKartKodNo.
                        var _krtBak = _db.KKBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                        string _hedefNo = _krtBak.Count == 1 ? Convert.ToString(_krtBak[0].KartKodNo) : "";
                        if (_krtBak.Count != 1 || !_db.KKartlar.Any(x => x.KKartKodNo == _hedefNo))
                        { MessageBox.Show("Kart hareketi veya kart hesabı eksik. Silme iptal edildi."); return; }
                    }
                    else if (islemTuru == "Kasa-Personel İşlemi")
                    {
                        // Same rule for personnel movements, checked against Personeller.
                        var _prsBak = _db.PersBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                        string _hedefNo = _prsBak.Count == 1 ? Convert.ToString(_prsBak[0].PersNo) : "";
                        if (_prsBak.Count != 1 || !_db.Personeller.Any(x => x.PersNo == _hedefNo))
                        { MessageBox.Show("Personel hareketi veya personel hesabı eksik. Silme iptal edildi."); return; }
                    }

                    if (islemTuru.Trim() == "Kasa-Cari İşlemi")
                    {
                        var _tumCariBak = _db.CariBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();

                        if (_tumCariBak.Count != 1)
                        {
                            MessageBox.Show("İşleme ait cari hareket kaydı eksik veya birden fazla.\nSilme işlemi iptal edildi.",
                                "FinaxMatik - Güvenli Silme",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // 🔒 Satışla bağlantılı nakit hareketi güvenli silinemez
                    if (islemTuru.Trim() == "Nakit İşlemi" ||
                        islemTuru.Trim() == "Kart-Nakit İşlemi" ||
                        islemTuru.Trim() == "Nakit İade İşlemi" ||
                        islemTuru.Trim() == "Kart-Nakit İade İşlemi")
                    {
                        // These sale-linked types are compared after Trim, so they are refused
                        // even with stray spaces, and nothing is changed.
                        MessageBox.Show("Satışa bağlı kasa hareketleri buradan silinemez.\n\nLütfen ilgili işlemi Satış ekranından siliniz.",
                            "FinaxMatik - Güvenli Silme",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }

                    // Çok kayıtlı / başka modülle bağlı özel akışlar
                    if (islemTuru.Trim() == "Ödeme Listesi" || islemTuru.Trim() == "Taksitlendirme")
                    {
                        // Payment-list and installment rows are refused before confirmation, so
                        // they never reach the delete branches.
                        MessageBox.Show("Bu işlem başka hesaplarla bağlantılıdır.\n\nKasa Defteri üzerinden silinemez.",
                            "FinaxMatik - Güvenli Silme",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }
                    if (islemTuru.Trim() == "Çek-Senet")
                    {
                        // Check/bond rows are refused the same way, before any data is touched.
                        MessageBox.Show("Çek/Senet işlemleri Kasadan silinemez.\nLütfen Çek/Senet ekranından siliniz.", "FinaxMatik - Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // seçili satır
                    DataGridViewRow row = gridCikanListe.CurrentRow;

                    // kullanıcıya göster
                    string acik = Convert.ToString(row.Cells["Aciklama"].Value); //açıklama
                    // The amount shown for confirmation comes from the Cikan cell. A null cell
                    // becomes 0 through the null-coalescing operator, and the N2 format prints it
                    // with two decimals, e.g. 1250.5 as 1,250.50 in a culture using those
                    // separators.
                    double tutar = Convert.ToDouble(row.Cells["Cikan"].Value ?? 0);

                    // The dialog repeats type, description and amount so the user confirms the
                    // exact row. Answering No skips all deletion but still runs the refresh code
                    // after this if block.
                    DialogResult Soru =
                        MessageBox.Show(
                            $"İşlem Türü: {islemTuru}\n" +
                            $"Açıklama: {acik}\n" +
                            $"Tutar: {tutar:N2} TL\n\n" +
                            $"Bu işlemi silmek istiyor musunuz?",
                            "FinaxMatik - İşlem Silme Onayı",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

                    if (Soru == DialogResult.Yes)
                    {
                        // hHesapNo and hUnvan capture the linked account's number and name before
                        // the branches below delete its balance row, after which there is nothing
                        // left to read them from. Both stay empty for types the switch does not
                        // list, such as transfers.
                        string hHesapNo = "";
                        string hUnvan = "";
                        // Each case reads the first balance row for this IslemNo. When none
                        // exists, the case breaks early and leaves both strings empty.
                        switch (islemTuru.Trim())
                        {
                            case "Kasa-Cari İşlemi":
                                {
                                    var c = _db.CariBakiye.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                    if (c == null) break;
                                    hHesapNo = Convert.ToString(c.CariNo);
                                    hUnvan = c.CariAd;
                                    break;
                                }
                            case "Kasa-Banka İşlemi":
                                {
                                    var b = _db.BankaBakiye.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                    if (b == null) break;
                                    hHesapNo = Convert.ToString(b.BankaNo);
                                    hUnvan = b.BankaAd;
                                    break;
                                }
                            case "Kasa-Personel İşlemi":
                                {
                                    var p = _db.PersBakiye.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                    if (p == null) break;
                                    hHesapNo = Convert.ToString(p.PersNo);
                                    hUnvan = p.PersAd;
                                    break;
                                }
                            case "Kasa-Kart İşlemi":
                                {
                                    var k = _db.KKBakiye.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                    if (k == null) break;
                                    hHesapNo = Convert.ToString(k.KartKodNo);
                                    hUnvan = k.KartAd;
                                    break;
                                }
                        }
                        // ---------------- KASALAR ARASI (TRANSFER) ----------------
                        if (islemTuru == "Kasalar Arası İşlem")
                        {
                            // A cash-to-cash transfer is stored as two KasaIslem rows sharing one
                            // IslemNo. Balance reversals, row removals and project cleanup all run
                            // inside one transaction. A return or exception before tx.Commit
                            // leaves the using block uncommitted, and the transaction is rolled
                            // back on dispose.
                            using (var tx = _db.Database.BeginTransaction())
                            {
                                // gridSil is bound to the transfer rows only to test whether any
                                // exist; transferKayitlar queries the same rows again for the
                                // checks. With no rows, the reversal and removal are skipped, but
                                // project cleanup and commit still run.
                                gridSil.DataSource = _db.KasaIslem
                                    .Where(y => y.IslemNo.ToString() == islmno)
                                    .ToList();

                                if (gridSil.Rows.Count > 0)
                                {
                                    var transferKayitlar = _db.KasaIslem
                                        .Where(x => x.IslemNo.ToString() == islmno)
                                        .ToList();

                                    // Exactly two rows are required, one for each side of the
                                    // transfer.
                                    if (transferKayitlar.Count != 2)
                                    {
                                        MessageBox.Show("Transferin iki karşılıklı kaydı bulunamadı.\nVeri güvenliği için silme işlemi iptal edildi.",
                                            "FinaxMatik - Güvenli Silme",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                        return;
                                    }

                                    // A row counts as incoming only when Giren is positive and
                                    // Cikan is zero or null; outgoing is the reverse. A row with
                                    // both amounts set, or neither, counts as neither and fails
                                    // the check below.
                                    int girisAdet = transferKayitlar.Count(x => x.Giren.GetValueOrDefault() > 0 && x.Cikan.GetValueOrDefault() == 0);
                                    int cikisAdet = transferKayitlar.Count(x => x.Cikan.GetValueOrDefault() > 0 && x.Giren.GetValueOrDefault() == 0);

                                    // Example: Giren 500/Cikan 0 and Giren 0/Cikan 500 give one of
                                    // each and pass, while two incoming rows give 2 and 0 and
                                    // abort.
                                    if (girisAdet != 1 || cikisAdet != 1)
                                    {
                                        MessageBox.Show("Transferin giriş ve çıkış kayıtları tutarsız.\nVeri güvenliği için silme işlemi iptal edildi.",
                                            "FinaxMatik - Güvenli Silme",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                        return;
                                    }

                                    // GetValueOrDefault turns null amounts into 0 before summing.
                                    double toplamGiris = transferKayitlar.Sum(x => x.Giren.GetValueOrDefault());
                                    double toplamCikis = transferKayitlar.Sum(x => x.Cikan.GetValueOrDefault());

                                    // The sums are compared with a 0.001 tolerance to absorb
                                    // floating-point error: incoming 500 against outgoing 500
                                    // passes, 500 against 499.5 aborts.
                                    if (Math.Abs(toplamGiris - toplamCikis) > 0.001)
                                    {
                                        MessageBox.Show("Transferin giriş ve çıkış tutarları eşit değil.\nVeri güvenliği için silme işlemi iptal edildi.",
                                            "FinaxMatik - Güvenli Silme",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                        return;
                                    }

                                    // The two rows must belong to different kasas; a transfer
                                    // whose rows share one KasaNo aborts.
                                    var tasinanKasalar = transferKayitlar.Select(x => x.KasaNo).Distinct().Count();
                                    if (tasinanKasalar != 2)
                                    {
                                        MessageBox.Show("Transfer kayıtları iki farklı kasaya ait değil.\nVeri güvenliği için silme işlemi iptal edildi.",
                                            "FinaxMatik - Güvenli Silme",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                        return;
                                    }

                                    // Undoes the transfer on the kasa balances: the receiving kasa
                                    // loses what it gained and the sending kasa regains what it
                                    // paid. Example: a kasa A row with Giren 500 and a kasa B row
                                    // with Cikan 500 lower A's Bakiye by 500 and raise B's by 500.
                                    // A kasa number with no Kasalar row is skipped without a
                                    // message.
                                    foreach (KasaIslem kv in transferKayitlar)
                                    {
                                        // KasaNo is turned into text to match Kasalar.KasaNo in
                                        // the lookups below.
                                        string noo = kv.KasaNo.ToString();
                                        double gelen = Islemler.DoubleYap(kv.Giren.ToString());
                                        double giden = Islemler.DoubleYap(kv.Cikan.ToString());

                                        // gelen is tested first, so a row with both amounts set
                                        // would be treated only as incoming; the checks above
                                        // already exclude such rows.
                                        if (gelen != 0)
                                        {
                                            if (_db.Kasalar.Any(a => a.KasaNo == noo))
                                            {
                                                // SingleOrDefault throws if two Kasalar rows share
                                                // the number, and that exception leaves the
                                                // transaction uncommitted.
                                                var gelenK = _db.Kasalar.Where(a => a.KasaNo == noo).SingleOrDefault();
                                                gelenK.Bakiye = gelenK.Bakiye - gelen;
                                                // Each balance change is saved at once but stays
                                                // uncommitted until tx.Commit.
                                                _db.SaveChanges();
                                            }
                                        }
                                        else if (giden != 0)
                                        {
                                            // A row whose gelen and giden are both 0 changes no
                                            // balance.
                                            if (_db.Kasalar.Any(a => a.KasaNo == noo))
                                            {
                                                var gidenK = _db.Kasalar.Where(a => a.KasaNo == noo).SingleOrDefault();
                                                gidenK.Bakiye = gidenK.Bakiye + giden;
                                                _db.SaveChanges();
                                            }
                                        }
                                    }

                                    // her iki kasa kaydını sil
                                    var iliskiliTransfer = _db.KasaIslem.Where(x => x.IslemNo.ToString() == islmno);
                                    // Both transfer rows are removed together, after their balance
                                    // effects were reversed above.
                                    _db.KasaIslem.RemoveRange(iliskiliTransfer);
                                    _db.SaveChanges();
                                }

                                // maliyet hareketleri
                                fKasaGelirGider.ProjeBakiyeleriniGeriAl(_db, islmno);
                                // ProjeBakiyeleriniGeriAl receives the same context and IslemNo
                                // while this operation's project expense and income rows still
                                // exist. Those rows are removed next, and an empty result skips
                                // its save.
                                var g = _db.ProjeGiderBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                                if (g.Any())
                                {
                                    _db.ProjeGiderBakiye.RemoveRange(g);
                                    _db.SaveChanges();
                                }
                                var g2 = _db.ProjeGelirBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                                if (g2.Any())
                                {
                                    _db.ProjeGelirBakiye.RemoveRange(g2);
                                    _db.SaveChanges();
                                }
                                // Commit makes every save since BeginTransaction permanent at
                                // once.
                                tx.Commit();
                            }

                            // bGoster is clicked only after the commit, so whatever it loads sees
                            // the committed state.
                            bGoster.PerformClick();
                            MessageBox.Show("İşlem Silindi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // ---------------- DİĞER İŞLEMLER ----------------
                        else
                        {
                            // Every other type deletes the single selected KasaIslem row by its
                            // Id. The linked calendar note, the project rows and the one linked
                            // account movement go in the same transaction.
                            using (var tx = _db.Database.BeginTransaction())
                            {
                                // Silinecek satırı veritabanından çek
                                var silinecek = _db.KasaIslem.Find(kasaIslemId);

                                // The cash row is removed and saved first; the linked rows below
                                // are found by IslemNo, not through this entity.
                                _db.KasaIslem.Remove(silinecek);
                                _db.SaveChanges();



                                // Only the first TakvimNot with this IslemNo is removed; any
                                // further matches stay.
                                var tk = _db.TakvimNot.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                if (tk != null) _db.TakvimNot.Remove(tk);
                                _db.SaveChanges();

                                // maliyet
                                fKasaGelirGider.ProjeBakiyeleriniGeriAl(_db, islmno);
                                // Project reversal follows the same order as in the transfer
                                // branch: ProjeBakiyeleriniGeriAl first, then the gider and gelir
                                // rows for the IslemNo.
                                var g = _db.ProjeGiderBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                                if (g.Any()) { _db.ProjeGiderBakiye.RemoveRange(g); _db.SaveChanges(); }
                                var g2 = _db.ProjeGelirBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                                if (g2.Any()) { _db.ProjeGelirBakiye.RemoveRange(g2); _db.SaveChanges(); }

                                if (islemTuru == "Kasa-Anakasa İşlemi")
                                {
                                    // gridSil is bound to the IslemOzet rows so the Id can be read
                                    // from its current row; only that one row is deleted.
                                    gridSil.DataSource = _db.IslemOzet
                                        .Where(y => y.IslemNo.ToString() == islmno)
                                        .ToList();

                                    // When no IslemOzet row matches, nothing more is removed for
                                    // this type.
                                    if (gridSil.Rows.Count > 0)
                                    {
                                        int aId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());
                                        var ara = _db.IslemOzet.Find(aId);
                                        _db.IslemOzet.Remove(ara);
                                        _db.SaveChanges();
                                    }
                                }
                                else if (islemTuru == "Kasa-Cari İşlemi")
                                {
                                    // Reverses one cari movement. The Alacaklar and Borclar values
                                    // are read as text from gridSil's current row and applied to
                                    // the Cariler balance, and then the CariBakiye row is deleted.
                                    gridSil.DataSource = _db.CariBakiye
                                        .Where(y => y.IslemNo.ToString() == islmno)
                                        .ToList();

                                    if (gridSil.Rows.Count > 0)
                                    {
                                        string noo = gridSil.CurrentRow.Cells["CariNo"].Value.ToString();
                                        string cariA = gridSil.CurrentRow.Cells["CariAd"].Value.ToString();
                                        string alc = gridSil.CurrentRow.Cells["Alacaklar"].Value.ToString();
                                        string brc = gridSil.CurrentRow.Cells["Borclar"].Value.ToString();
                                        int cbId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());

                                        // Any Alacaklar text other than exactly "0" takes the
                                        // subtract path; otherwise Borclar is added back. Example:
                                        // Alacaklar 200 lowers the cari Bakiye by 200, while
                                        // Alacaklar 0 with Borclar 150 raises it by 150.
                                        if (alc != "0")
                                        {
                                            if (_db.Cariler.Any(a => a.CariNo == noo))
                                            {
                                                var c = _db.Cariler.Where(a => a.CariNo == noo).SingleOrDefault();
                                                c.Bakiye = c.Bakiye - Islemler.DoubleYap(alc);
                                                _db.SaveChanges();
                                            }
                                        }
                                        else
                                        {
                                            if (_db.Cariler.Any(a => a.CariNo == noo))
                                            {
                                                var c = _db.Cariler.Where(a => a.CariNo == noo).SingleOrDefault();
                                                c.Bakiye = c.Bakiye + Islemler.DoubleYap(brc);
                                                _db.SaveChanges();
                                            }
                                        }

                                        // The CariBakiye row is fetched by its own Id and deleted
                                        // only after the balance was adjusted, while its amounts
                                        // were still readable.
                                        var ara = _db.CariBakiye.Find(cbId);
                                        _db.CariBakiye.Remove(ara);
                                        _db.SaveChanges();
                                    }
                                }
                                else if (islemTuru == "Kasa-Kart İşlemi")
                                {
                                    // Card movements follow the cari pattern: an Alacaklar other
                                    // than "0" is subtracted from the KKartlar balance, otherwise
                                    // Borclar is added, and then the KKBakiye row is deleted by
                                    // Id.
                                    gridSil.DataSource = _db.KKBakiye
                                        .Where(y => y.IslemNo.ToString() == islmno)
                                        .ToList();

                                    if (gridSil.Rows.Count > 0)
                                    {
                                        string noo = gridSil.CurrentRow.Cells["KartKodNo"].Value.ToString();
                                        string kkA = gridSil.CurrentRow.Cells["KartAd"].Value.ToString();
                                        string alc = gridSil.CurrentRow.Cells["Alacaklar"].Value.ToString();
                                        string brc = gridSil.CurrentRow.Cells["Borclar"].Value.ToString();
                                        int kkId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());

                                        if (alc != "0")
                                        {
                                            if (_db.KKartlar.Any(a => a.KKartKodNo == noo))
                                            {
                                                var k = _db.KKartlar.Where(a => a.KKartKodNo == noo).SingleOrDefault();
                                                k.Bakiye = k.Bakiye - Islemler.DoubleYap(alc);
                                                _db.SaveChanges();
                                            }
                                        }
                                        else
                                        {
                                            if (_db.KKartlar.Any(a => a.KKartKodNo == noo))
                                            {
                                                var k = _db.KKartlar.Where(a => a.KKartKodNo == noo).SingleOrDefault();
                                                k.Bakiye = k.Bakiye + Islemler.DoubleYap(brc);
                                                _db.SaveChanges();
                                            }
                                        }

                                        var ara = _db.KKBakiye.Find(kkId);
                                        _db.KKBakiye.Remove(ara);
                                        _db.SaveChanges();
                                    }
                                }
                                else if (islemTuru == "Kasa-Banka İşlemi")
                                {
                                    // Bank movements use the same reversal against Bankalar, then
                                    // delete the BankaBakiye row by Id.
                                    gridSil.DataSource = _db.BankaBakiye
                                        .Where(y => y.IslemNo.ToString() == islmno)
                                        .ToList();

                                    if (gridSil.Rows.Count > 0)
                                    {
                                        string noo = gridSil.CurrentRow.Cells["BankaNo"].Value.ToString();
                                        string bankaA = gridSil.CurrentRow.Cells["BankaAd"].Value.ToString();
                                        string alc = gridSil.CurrentRow.Cells["Alacaklar"].Value.ToString();
                                        string brc = gridSil.CurrentRow.Cells["Borclar"].Value.ToString();
                                        int bId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());

                                        if (alc != "0")
                                        {
                                            if (_db.Bankalar.Any(a => a.BankaNo == noo))
                                            {
                                                var bnk = _db.Bankalar.Where(a => a.BankaNo == noo).SingleOrDefault();
                                                bnk.Bakiye = bnk.Bakiye - Islemler.DoubleYap(alc);
                                                _db.SaveChanges();
                                            }
                                        }
                                        else
                                        {
                                            if (_db.Bankalar.Any(a => a.BankaNo == noo))
                                            {
                                                var bnk = _db.Bankalar.Where(a => a.BankaNo == noo).SingleOrDefault();
                                                bnk.Bakiye = bnk.Bakiye + Islemler.DoubleYap(brc);
                                                _db.SaveChanges();
                                            }
                                        }

                                        var ara = _db.BankaBakiye.Find(bId);
                                        _db.BankaBakiye.Remove(ara);
                                        _db.SaveChanges();
                                    }
                                }
                                else if (islemTuru == "Kasa-Personel İşlemi")
                                {
                                    // Personnel movements use the same reversal against
                                    // Personeller, then delete the PersBakiye row by Id.
                                    gridSil.DataSource = _db.PersBakiye
                                        .Where(y => y.IslemNo.ToString() == islmno)
                                        .ToList();

                                    if (gridSil.Rows.Count > 0)
                                    {
                                        string noo = gridSil.CurrentRow.Cells["PersNo"].Value.ToString();
                                        string persA = gridSil.CurrentRow.Cells["PersAd"].Value.ToString();
                                        string alc = gridSil.CurrentRow.Cells["Alacaklar"].Value.ToString();
                                        string brc = gridSil.CurrentRow.Cells["Borclar"].Value.ToString();
                                        int pId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());

                                        if (alc != "0")
                                        {
                                            if (_db.Personeller.Any(a => a.PersNo == noo))
                                            {
                                                var prs = _db.Personeller.Where(a => a.PersNo == noo).SingleOrDefault();
                                                prs.Bakiye = prs.Bakiye - Islemler.DoubleYap(alc);
                                                _db.SaveChanges();
                                            }
                                        }
                                        else
                                        {
                                            if (_db.Personeller.Any(a => a.PersNo == noo))
                                            {
                                                var prs = _db.Personeller.Where(a => a.PersNo == noo).SingleOrDefault();
                                                prs.Bakiye = prs.Bakiye + Islemler.DoubleYap(brc);
                                                _db.SaveChanges();
                                            }
                                        }

                                        var ara = _db.PersBakiye.Find(pId);
                                        _db.PersBakiye.Remove(ara);
                                        _db.SaveChanges();
                                    }
                                }
                                else if (islemTuru.Trim() == "Nakit İşlemi" ||
                                         islemTuru.Trim() == "Kart-Nakit İşlemi" ||
                                         islemTuru.Trim() == "Nakit İade İşlemi" ||
                                         islemTuru.Trim() == "Kart-Nakit İade İşlemi")
                                {
                                    _db.Satis.Where(y => y.IslemNo.ToString() == islmno).Load();
                                    gridSil.DataSource = _db.Satis.Local.ToBindingList();

                                    if (gridSil.Rows.Count > 0)
                                    {
                                        int sId = Convert.ToInt32(gridSil.CurrentRow.Cells["SatisId"].Value.ToString());
                                        var sat = _db.Satis.Find(sId);
                                        _db.Satis.Remove(sat);
                                        _db.SaveChanges();
                                    }
                                }

                                else if (islemTuru == "Taksitlendirme")
                                {
                                    MessageBox.Show("İşlemin Sadece Kasaya Yansıyan Kısmı Buradan Silinmektedir", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else if (islemTuru == "Ödeme Listesi")
                                {
                                    // 1) KK Bakiye satırı
                                    var kk = _db.KKBakiye.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                    if (kk != null)
                                    {
                                        _db.KKBakiye.Remove(kk);

                                        var kkart = _db.KKartlar.FirstOrDefault(k => k.KKartKodNo == kk.KartKodNo.ToString());
                                        if (kkart != null)
                                        {
                                            if (kk.Borclar > 0)
                                                kkart.Bakiye += (kk.Borclar ?? 0);
                                            else if (kk.Alacaklar > 0)
                                                kkart.Bakiye -= (kk.Alacaklar ?? 0);
                                        }
                                    }

                                    // 2) BankaBakiye satırı
                                    var banka = _db.BankaBakiye.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                    if (banka != null)
                                    {
                                        _db.BankaBakiye.Remove(banka);

                                        var bank = _db.Bankalar.FirstOrDefault(b => b.BankaNo == banka.BankaNo.ToString());
                                        if (bank != null)
                                        {
                                            if (banka.Borclar > 0)
                                                bank.Bakiye += (banka.Borclar ?? 0);
                                            else if (banka.Alacaklar > 0)
                                                bank.Bakiye -= (banka.Alacaklar ?? 0);
                                        }
                                    }

                                    // 3) Cari Bakiye
                                    var cari = _db.CariBakiye.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                    if (cari != null)
                                    {
                                        _db.CariBakiye.Remove(cari);

                                        var car = _db.Cariler.FirstOrDefault(c => c.CariNo == cari.CariNo.ToString());
                                        if (car != null)
                                        {
                                            if (cari.Borclar > 0)
                                                car.Bakiye += (cari.Borclar ?? 0);
                                            else if (cari.Alacaklar > 0)
                                                car.Bakiye -= (cari.Alacaklar ?? 0);
                                        }
                                    }

                                    // 4) Personel Bakiye
                                    var pers = _db.PersBakiye.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                    if (pers != null)
                                    {
                                        _db.PersBakiye.Remove(pers);

                                        var prs = _db.Personeller.FirstOrDefault(p => p.PersNo == pers.PersNo.ToString());
                                        if (prs != null)
                                        {
                                            if (pers.Borclar > 0)
                                                prs.Bakiye += (pers.Borclar ?? 0);
                                            else if (pers.Alacaklar > 0)
                                                prs.Bakiye -= (pers.Alacaklar ?? 0);
                                        }
                                    }

                                    // Hepsini EF'e kaydet
                                    _db.SaveChanges();

                                    // 5) TakvimNot
                                    var tn = _db.TakvimNot.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                                    if (tn != null)
                                    {
                                        _db.TakvimNot.Remove(tn);
                                    }

                                    _db.SaveChanges();
                                }

                                // Commit covers the cash row, calendar note, project rows and
                                // account movement; an exception before this point leaves all of
                                // them unapplied.
                                tx.Commit();
                            }

                            // No reload click happens in this branch; the refresh code below
                            // clicks bGoster for both paths.
                            MessageBox.Show("İşlem Silindi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // Called for both branches after the commit, with the account captured
                        // before the delete. For transfers and types outside the switch, the
                        // number and title are empty strings.
                        SilmeSonrasiHesapAc(islemTuru.Trim(), hHesapNo, hUnvan);
                    }

                    // Everything from here runs whether the user confirmed or declined. It
                    // refreshes totals from gridCikanListe and recounts the kasa balance.
                    double girenToplam = 0;
                    double cikanToplam = 0;
                    double bakiye = 0;

                    // bakiye is still zero at this point, so the current-balance box shows 0.00 in
                    // OliveDrab.
                    this.tGuncelBakiye.Text = bakiye.ToString("N2");
                    if (bakiye >= 0) this.tGuncelBakiye.BackColor = Color.OliveDrab;
                    else this.tGuncelBakiye.BackColor = Color.Red;

                    for (int x = 0; x < gridCikanListe.Rows.Count; x++) girenToplam += Convert.ToDouble(gridCikanListe.Rows[x].Cells["Giren"].Value);
                    for (int x = 0; x < gridCikanListe.Rows.Count; x++) cikanToplam += Convert.ToDouble(gridCikanListe.Rows[x].Cells["Cikan"].Value);

                    // With those totals the balance is 600, shown in tBakiye; tGuncelBakiye was
                    // already set from the zero value above.
                    bakiye = girenToplam - cikanToplam;
                    this.tAlacakToplam.Text = girenToplam.ToString("N2");
                    this.tBorcToplam.Text = cikanToplam.ToString("N2");
                    this.tBakiye.Text = bakiye.ToString("N2");
                    // bYenile is clicked, the end date is set to today, and bGoster is clicked, in
                    // that order, so the bGoster click sees dtBitis already set to today.
                    bYenile.PerformClick();
                    dtBitis.Value = DateTime.Today;
                    bGoster.PerformClick();

                    // A fresh context from AppCtx.NewDb() recounts the stored balance of kasa
                    // lKasamNo from every KasaIslem row of that kasa, independent of _db.
                    // AsNoTracking keeps the rows it reads out of the change tracker.
                    using (var db = AppCtx.NewDb())
                    {
                        var rows = db.KasaIslem.AsNoTracking()
                                               .Where(x => x.KasaNo == this.lKasamNo.Text)
                                               .ToList();

                        // A null Giren or Cikan counts as 0. Example: Giren 300 and 200 with Cikan
                        // 150 give a Bakiye of 350.
                        double gelenToplam = rows.Sum(x => x.Giren ?? 0d);
                        double gidenToplam = rows.Sum(x => x.Cikan ?? 0d);

                        // If no Kasalar row matches lKasamNo, nothing is saved.
                        var kasa = db.Kasalar.FirstOrDefault(x => x.KasaNo == this.lKasamNo.Text);
                        if (kasa != null)
                        {
                            // This full recount replaces whatever Bakiye the kasa held, including
                            // any incremental change the transfer branch made to it. The other
                            // kasa of a transfer keeps only that incremental change.
                            kasa.Bakiye = gelenToplam - gidenToplam; // toplu hesap
                            db.SaveChanges();
                        }
                    }
                    // The list layout and sorting routines run last, after the reload clicks and
                    // the recount.
                    GridDuzenle(gridGirenListe);
                    gridSirala();
                    gridSirala2();
                }
            }

            else
            { MessageBox.Show(this.lKasam.Text + " Kasa Kullanıcısı Değilsiniz.Bu Kasada Silme işlemi Yapamazsınız...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            }
        }
    }
