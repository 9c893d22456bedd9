/*
 * For the cash register whose number is in lKasamNo, loads its incoming and outgoing KasaIslem
 * entries for the picked date range into two grids and shows their totals. It also computes two
 * balances: one over every dated entry of the register, and a current one over non-archived
 * entries. Each query runs in its own short-lived context from AppCtx.NewDb. The range totals are
 * read back from grid cells after binding, so they depend on the grids having columns named Giren
 * and Cikan. The expense button opens the entry form only when the user's register number matches
 * the one shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
namespace ObtaVel
{
    public partial class KasaDefteri : Form
    {
        private void bGoster_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            double.Parse(caiAc.Text);

            // Passing the value through its short date string drops the time of day, so both
            // bounds are midnight of the picked days.
            DateTime baslangic = DateTime.Parse(dtBaslangic.Value.ToShortDateString());
            DateTime bitis = DateTime.Parse(dtBitis.Value.ToShortDateString());
            if (baslangic > bitis) { MessageBox.Show("Başlangıç Tarihi, Bitiş Tarihinden İleri Olamaz!", "Tarih Uyarısı", MessageBoxButtons.OK, MessageBoxIcon.Warning); Cursor.Current = Cursors.Default; return; }
            // Moving the end forward one day makes it an exclusive bound that still covers the
            // whole end date: picking the 5th to the 5th gives Tarih from the 5th at 00:00 up to,
            // but not including, the 6th at 00:00.
            bitis = bitis.AddDays(1);

            double giren = 0;
            double cikan = 0;

            // GİREN
            using (var db = AppCtx.NewDb())
            {
                var rows = db.KasaIslem
                            .Where(x => x.Giren != (double?)0
                                        && x.Tarih >= baslangic && x.Tarih < bitis
                                        && x.KasaNo == lKasamNo.Text)
                            .OrderBy(x => x.Tarih)
                            .ToList();

                // Grid: Nesne listesi olarak
                gridGirenListe.DataSource = rows;
                foreach (var r in rows) giren += Convert.ToDouble(r.Giren);
            }

            // ÇIKAN
            using (var db = AppCtx.NewDb())
            {
                var rows2 = db.KasaIslem
                            .Where(x => x.Cikan != (double?)0
                                        && x.Tarih >= baslangic && x.Tarih < bitis
                                        && x.KasaNo == lKasamNo.Text)
                            .OrderBy(x => x.Tarih)
                            .ToList();

                gridCikanListe.DataSource = rows2;
                foreach (var r in rows2) cikan += Convert.ToDouble(r.Cikan);
            }

            // BAKİYE (<= son tarih)
            using (var db = AppCtx.NewDb())
            {
                // Finds the register's most recent entry. Its date becomes the upper limit for the
                // balance below.
                var son = db.KasaIslem
                            .Where(x => x.KasaNo == lKasamNo.Text)
                            .OrderByDescending(x => x.Tarih)
                            .FirstOrDefault();

                double bakiye = 0;
                // With no entries, or a latest entry with no date, the balance stays 0.
                if (son != null && son.Tarih != null)
                {
                    DateTime tarihSinir = son.Tarih.Value;

                    var ara = db.KasaIslem
                                .Where(x => x.KasaNo == lKasamNo.Text && x.Tarih != null)
                                .ToList();

                    // Summing happens in memory over the loaded list, and null amounts count as
                    // zero. tarihSinir is the latest date, so every dated row passes the filter,
                    // and the chosen date range has no effect on this balance.
                    bakiye = ara.Where(x => x.Tarih <= tarihSinir).Sum(x => x.Giren ?? 0)
                            - ara.Where(x => x.Tarih <= tarihSinir).Sum(x => x.Cikan ?? 0);
                }
                tBakiye.Text = bakiye.ToString("N2");
            }

            // Toplamlar
            decimal toplam = 0;
            // The placeholder new row is skipped, and so is any cell that is null or not a number.
            // Totals are kept in decimal.
            foreach (DataGridViewRow item in gridGirenListe.Rows)
                if (!item.IsNewRow && item.Cells["Giren"].Value != null && decimal.TryParse(item.Cells["Giren"].Value.ToString(), out var x))
                    toplam += x;
            tAlacak.Text = toplam.ToString("N2");

            decimal toplam2 = 0;
            foreach (DataGridViewRow item in gridCikanListe.Rows)
                if (!item.IsNewRow && item.Cells["Cikan"].Value != null && decimal.TryParse(item.Cells["Cikan"].Value.ToString(), out var x))
                    toplam2 += x;
            tBorc.Text = toplam2.ToString("N2");

            GridDuzenle(gridGirenListe);

            gridSirala();
            gridSirala2();

            // GÜNCEL BAKİYE
            using (var db = AppCtx.NewDb())
            {
                string kasaNo = lKasamNo.Text.Trim();
                // This balance ignores the date pickers. It counts entries from a fixed start date
                // up to the end of today, and Arsiv != true keeps rows whose Arsiv is false or
                // null.
                DateTime baslangicGuncel = new DateTime(2020, 1, 1);
                DateTime bitisGuncel = DateTime.Today.AddDays(1);

                var islemler = db.KasaIslem.AsNoTracking()
                               .Where(x => x.KasaNo == kasaNo
                                           && x.Arsiv != true
                                           && x.Tarih >= baslangicGuncel
                                           && x.Tarih < bitisGuncel)
                               .ToList();

                // Casting to decimal? lets Sum skip null amounts.
                decimal girenGuncel = islemler.Sum(x => (decimal?)x.Giren) ?? 0;
                decimal cikanGuncel = islemler.Sum(x => (decimal?)x.Cikan) ?? 0;

                decimal guncelBakiye = girenGuncel - cikanGuncel;

                tGuncelBakiye.Text = guncelBakiye.ToString("N2");
                // A negative current balance is shown in red.
                tGuncelBakiye.ForeColor = guncelBakiye >= 0 ? System.Drawing.Color.Black : System.Drawing.Color.Red;

            }

            // Clearing the current cell stops the grids from showing a highlighted row after
            // reload.
            gridGirenListe.ClearSelection(); gridGirenListe.CurrentCell = null;
            gridCikanListe.ClearSelection(); gridCikanListe.CurrentCell = null;

            Cursor.Current = Cursors.Default;
        }

        private void bGiderEkle_Click(object sender, EventArgs e)
        {
            // lKasaNo is compared with lKasamNo, and only a match lets the expense form open.
            if (lKasaNo.Text == lKasamNo.Text)
            {
                fKasaGelirGider frm = new fKasaGelirGider();
                frm.gelirgider = "Kasa Çıkan"; frm.lkasadefter.Text = "2";
                frm.lKullanici.Text = lKullanici.Text; frm.kullanici = lKullanici.Text;
                frm.lKasa.Text = lKasa.Text; frm.lKasaNo.Text = lKasaNo.Text;
                // The current balance text is passed into the child form, which then opens
                // modally.
                frm.comOdemeAlaniBakiye.Text = tGuncelBakiye.Text; frm.ShowDialog();
            }
            else
            {
                MessageBox.Show(lKasam.Text + " Kasa Kullanıcısı Değilsiniz...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
