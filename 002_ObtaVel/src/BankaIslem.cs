/*
 * Fills the shared HesapHareketleri view with one Bankalar account's name and balance plus its
 * movement rows; AcilacakBankaNo and AcilacakKullanici must be set before Load fires.
 */
using System;
using System.Linq;

namespace ObtaVel
{
    /// <summary>
    /// Bank account movements. Callers set AcilacakBankaNo and AcilacakKullanici before ShowDialog.
    /// </summary>
    public partial class BankaIslem : HesapHareketleri
    {
        public string AcilacakBankaNo { get; set; }
        public string AcilacakKullanici { get; set; }

        public BankaIslem()
        {
            InitializeComponent();
        }

        private void BankaIslem_Load(object sender, EventArgs e)
        {
            // int.Parse throws if AcilacakBankaNo is null or not an integer; the movement filter
            // needs this int.
            int no = int.Parse(AcilacakBankaNo);
            using (var db = AppCtx.NewDb())
            {
                var hesap = db.Bankalar.FirstOrDefault(a => a.BankaNo == AcilacakBankaNo);
                // With no matching account, name and balance pass as null; same-date rows order by
                // Id, and ToList runs before db is disposed.
                Goster(hesap?.BankaAd, hesap?.Bakiye, AcilacakKullanici, db.BankaBakiye.Where(a => a.BankaNo == no)
                    .OrderBy(a => a.Tarih).ThenBy(a => a.Id)
                    .Select(a => new { a.Tarih, a.IslemTuru, a.Aciklama, a.Borclar, a.Alacaklar, a.Kullanici }).ToList());
            }
        }
    }
}
