/*
 * Removes one income row of the cash book and its linked records, then reloads the list and
 * recomputes the register balance from scratch. Guards run in a fixed order, and each one ends the
 * handler with a message: register ownership, a selected row, ledger consistency for
 * account-linked types, then refusal of sale, payment-list, instalment and cheque types. Register,
 * ledger, calendar and project changes all go through _db inside one transaction, so nothing is
 * saved until SaveChanges and Commit both run. The closing rebuild opens a separate context and
 * reads only rows that are already stored.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class KasaDefteri : Form
    {
        /// <summary>
        /// Deletes the selected income (Giren) row of gridGirenListe: the income-side twin of
        /// silToolStripMenuItem_Click. The same checks refuse sale-linked, multi-account and
        /// cheque rows; a transfer removes both register rows, any other type removes its register
        /// row and undoes its ledger row; the register balance is then rebuilt from its rows.
        /// </summary>
        private void gelirSilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deleting is allowed only in the user's own register, which means lKasaNo must equal
            // lKasamNo; fAnaMenu.KasaDefteriAc sets both labels to the same number when it opens
            // the book.
            if (this.lKasaNo.Text != this.lKasamNo.Text)
            { MessageBox.Show(this.lKasam.Text + " Kasa Kullanıcısı Değilsiniz.Bu Kasada Silme işlemi Yapamazsınız...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            // An empty grid ends the handler without any message.
            if (gridGirenListe.Rows.Count == 0) return;

            DataGridViewRow row = gridGirenListe.CurrentRow;
            if (row == null)
            {
                MessageBox.Show("Lütfen Bir Satır Seçin!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The Id picks the single register row for the non-transfer Remove, and IslemNo is the
            // string key that ties this row to its ledger, calendar, note and project rows.
            int kasaIslemId = Convert.ToInt32(row.Cells["Id"].Value.ToString());
            string islmno = row.Cells["IslemNo"].Value.ToString();
            // The value is trimmed so trailing spaces in the stored type still match the literal
            // comparisons below.
            string islemTuru = row.Cells["OdemeSekli"].Value.ToString().Trim();

            // Linked account types: exactly one ledger row must carry this IslemNo and the account
            // it names must still exist, or nothing is written.
            bool eksik = false;
            if (islemTuru == "Kasa-Cari İşlemi")
            {
                var l = _db.CariBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                string no = l.Count == 1 ? Convert.ToString(l[0].CariNo) : "";
                // With zero rows, or two rows sharing this IslemNo, eksik becomes true and the ||
                // short-circuits, so the account lookup never runs with the empty no.
                eksik = l.Count != 1 || !_db.Cariler.Any(x => x.CariNo == no);
            }
            else if (islemTuru == "Kasa-Banka İşlemi")
            {
                var l = _db.BankaBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                string no = l.Count == 1 ? Convert.ToString(l[0].BankaNo) : "";
                eksik = l.Count != 1 || !_db.Bankalar.Any(x => x.BankaNo == no);
            }
            else if (islemTuru == "Kasa-Kart İşlemi")
            {
                var l = _db.KKBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                string no = l.Count == 1 ? Convert.ToString(l[0].KartKodNo) : "";
                eksik = l.Count != 1 || !_db.KKartlar.Any(x => x.KKartKodNo == no);
            }
            else if (islemTuru == "Kasa-Personel İşlemi")
            {
                var l = _db.PersBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList();
                string no = l.Count == 1 ? Convert.ToString(l[0].PersNo) : "";
                eksik = l.Count != 1 || !_db.Personeller.Any(x => x.PersNo == no);
            }
            if (eksik)
            { MessageBox.Show("İşleme ait hesap hareketi veya hesap eksik. Silme iptal edildi.", "FinaxMatik - Güvenli Silme", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            // These refusals come after the ledger check, but the refused types never enter it, so
            // the order between the two groups does not matter.
            if (islemTuru == "Nakit İşlemi" || islemTuru == "Kart-Nakit İşlemi" || islemTuru == "Nakit İade İşlemi" || islemTuru == "Kart-Nakit İade İşlemi")
            { MessageBox.Show("Satışa bağlı kasa hareketleri buradan silinemez.\n\nLütfen ilgili işlemi Satış ekranından siliniz.", "FinaxMatik - Güvenli Silme", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            if (islemTuru == "Ödeme Listesi" || islemTuru == "Taksitlendirme")
            { MessageBox.Show("Bu işlem başka hesaplarla bağlantılıdır.\n\nKasa Defteri üzerinden silinemez.", "FinaxMatik - Güvenli Silme", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            if (islemTuru == "Çek-Senet")
            { MessageBox.Show("Çek/Senet işlemleri Kasadan silinemez.\nLütfen Çek/Senet ekranından siliniz.", "FinaxMatik - Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            string acik = Convert.ToString(row.Cells["Aciklama"].Value);
            // A null Giren cell falls back to 0, so the prompt shows 0.00 TL rather than failing.
            double tutar = Convert.ToDouble(row.Cells["Giren"].Value ?? 0);
            DialogResult Soru = MessageBox.Show(
                $"İşlem Türü: {islemTuru}\nAçıklama: {acik}\nTutar: {tutar:N2} TL\n\nBu işlemi silmek istiyor musunuz?",
                "FinaxMatik - İşlem Silme Onayı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (Soru == DialogResult.Yes)
            {
                string hHesapNo = "";
                string hUnvan = "";

                if (islemTuru == "Kasalar Arası İşlem")
                {
                    using (var tx = _db.Database.BeginTransaction())
                    {
                        var transferKayitlar = _db.KasaIslem.Where(x => x.IslemNo.ToString() == islmno).ToList();
                        // Same rules as the expense side: two rows, one in and one out, equal
                        // amounts, two different registers.
                        bool gecerli = transferKayitlar.Count == 2
                            && transferKayitlar.Count(x => x.Giren.GetValueOrDefault() > 0 && x.Cikan.GetValueOrDefault() == 0) == 1
                            && transferKayitlar.Count(x => x.Cikan.GetValueOrDefault() > 0 && x.Giren.GetValueOrDefault() == 0) == 1
                            && Math.Abs(transferKayitlar.Sum(x => x.Giren.GetValueOrDefault()) - transferKayitlar.Sum(x => x.Cikan.GetValueOrDefault())) <= 0.001
                            && transferKayitlar.Select(x => x.KasaNo).Distinct().Count() == 2;
                        // Worked case: register A with Giren 100 and register B with Cikan 100
                        // passes. Both rows on A give one distinct KasaNo and are refused. Amounts
                        // of 100 and 99.99 differ by 0.01, which exceeds 0.001, and are also
                        // refused.
                        if (!gecerli)
                        {
                            MessageBox.Show("Transfer kayıtları tutarsız.\nVeri güvenliği için silme işlemi iptal edildi.", "FinaxMatik - Güvenli Silme", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Returning here leaves the using block without Commit, so nothing is
                            // written, and it also skips the reload and balance rebuild at the
                            // end.
                            return;
                        }

                        foreach (KasaIslem kv in transferKayitlar)
                        {
                            var k = _db.Kasalar.FirstOrDefault(a => a.KasaNo == kv.KasaNo);
                            // A row whose register no longer exists is still removed; only its
                            // balance adjustment is skipped.
                            if (k == null) continue;
                            // The movement is reversed on each side: a register at 500 that
                            // received 100 drops to 400, and a register at 200 that paid out 100
                            // rises to 300.
                            k.Bakiye = k.Bakiye - kv.Giren.GetValueOrDefault() + kv.Cikan.GetValueOrDefault();
                        }
                        _db.KasaIslem.RemoveRange(transferKayitlar);
                        // Project rows are marked before SaveChanges, so they are written in the
                        // same commit as the register rows.
                        ProjeHareketleriniSil(islmno);
                        _db.SaveChanges();
                        tx.Commit();
                    }
                    bGoster.PerformClick();
                    MessageBox.Show("İşlem Silindi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    using (var tx = _db.Database.BeginTransaction())
                    {
                        // Only the selected row goes here; other tables are cleared by IslemNo in
                        // the steps below.
                        _db.KasaIslem.Remove(_db.KasaIslem.Find(kasaIslemId));

                        // At most one calendar note is removed, because FirstOrDefault returns
                        // only the first match.
                        var tk = _db.TakvimNot.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                        if (tk != null) _db.TakvimNot.Remove(tk);
                        ProjeHareketleriniSil(islmno);

                        // Each ledger row is undone by its direction: a credit (Alacaklar) is
                        // taken back off the account, a debit (Borclar) is added back.
                        if (islemTuru == "Kasa-Anakasa İşlemi")
                        {
                            // This type has no account balance to undo; only its IslemOzet row, if
                            // one exists, is removed.
                            var oz = _db.IslemOzet.FirstOrDefault(x => x.IslemNo.ToString() == islmno);
                            if (oz != null) _db.IslemOzet.Remove(oz);
                        }
                        else if (islemTuru == "Kasa-Cari İşlemi")
                        {
                            // First cannot find an empty set here, because the earlier check
                            // required exactly one row with this IslemNo.
                            var b = _db.CariBakiye.First(x => x.IslemNo.ToString() == islmno);
                            hHesapNo = Convert.ToString(b.CariNo); hUnvan = b.CariAd;
                            var h = _db.Cariler.FirstOrDefault(a => a.CariNo == hHesapNo);
                            // Worked case: an account at 1000 with a row of Alacaklar 250 ends at
                            // 750; a row of Borclar 80 would give 1080.
                            if (h != null) h.Bakiye = h.Bakiye - b.Alacaklar.GetValueOrDefault() + b.Borclar.GetValueOrDefault();
                            _db.CariBakiye.Remove(b);
                        }
                        else if (islemTuru == "Kasa-Banka İşlemi")
                        {
                            var b = _db.BankaBakiye.First(x => x.IslemNo.ToString() == islmno);
                            hHesapNo = Convert.ToString(b.BankaNo); hUnvan = b.BankaAd;
                            var h = _db.Bankalar.FirstOrDefault(a => a.BankaNo == hHesapNo);
                            if (h != null) h.Bakiye = h.Bakiye - b.Alacaklar.GetValueOrDefault() + b.Borclar.GetValueOrDefault();
                            _db.BankaBakiye.Remove(b);
                        }
                        else if (islemTuru == "Kasa-Kart İşlemi")
                        {
                            var b = _db.KKBakiye.First(x => x.IslemNo.ToString() == islmno);
                            hHesapNo = Convert.ToString(b.KartKodNo); hUnvan = b.KartAd;
                            var h = _db.KKartlar.FirstOrDefault(a => a.KKartKodNo == hHesapNo);
                            if (h != null) h.Bakiye = h.Bakiye - b.Alacaklar.GetValueOrDefault() + b.Borclar.GetValueOrDefault();
                            _db.KKBakiye.Remove(b);
                        }
                        else if (islemTuru == "Kasa-Personel İşlemi")
                        {
                            var b = _db.PersBakiye.First(x => x.IslemNo.ToString() == islmno);
                            hHesapNo = Convert.ToString(b.PersNo); hUnvan = b.PersAd;
                            var h = _db.Personeller.FirstOrDefault(a => a.PersNo == hHesapNo);
                            if (h != null) h.Bakiye = h.Bakiye - b.Alacaklar.GetValueOrDefault() + b.Borclar.GetValueOrDefault();
                            _db.PersBakiye.Remove(b);
                        }
                        _db.SaveChanges();
                        tx.Commit();
                    }
                    MessageBox.Show("İşlem Silindi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // This runs only after Yes; for transfers, Kasa-Anakasa and other types without a
                // ledger row, hHesapNo and hUnvan are still empty strings.
                SilmeSonrasiHesapAc(islemTuru, hHesapNo, hUnvan);
            }

            // As on the expense side: reload the list up to today and rebuild the register
            // balance from all of its committed rows.
            dtBitis.Value = DateTime.Today;
            // The list reload and the rebuild run after a No answer as well as after a deletion.
            bGoster.PerformClick();
            using (var db = AppCtx.NewDb())
            {
                // AsNoTracking rows from the new context reflect stored data only, independent of
                // anything still tracked in _db.
                var rows = db.KasaIslem.AsNoTracking().Where(x => x.KasaNo == this.lKasamNo.Text).ToList();
                var kasa = db.Kasalar.FirstOrDefault(x => x.KasaNo == this.lKasamNo.Text);
                if (kasa != null)
                {
                    // Worked case: stored rows with Giren 300 and 200 and Cikan 150 set Bakiye to
                    // 350; null amounts count as 0.
                    kasa.Bakiye = rows.Sum(x => x.Giren ?? 0d) - rows.Sum(x => x.Cikan ?? 0d);
                    db.SaveChanges();
                }
            }
            GridDuzenle(gridGirenListe);
            gridSirala();
            gridSirala2();
        }

        /// <summary>
        /// The caller's transaction covers this method: ProjeBakiyeleriniGeriAl gets _db and the
        /// number before the project rows are marked for removal, and nothing is saved here.
        /// </summary>
        private void ProjeHareketleriniSil(string islmno)
        {
            fKasaGelirGider.ProjeBakiyeleriniGeriAl(_db, islmno);
            // ToList loads every matching row, so RemoveRange marks each one as a tracked entity
            // for the caller's SaveChanges.
            _db.ProjeGiderBakiye.RemoveRange(_db.ProjeGiderBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList());
            _db.ProjeGelirBakiye.RemoveRange(_db.ProjeGelirBakiye.Where(x => x.IslemNo.ToString() == islmno).ToList());
        }
    }
}
