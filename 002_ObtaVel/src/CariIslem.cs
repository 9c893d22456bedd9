/*
 * Shows one Cariler account's name and balance above its movement rows through the shared
 * HesapHareketleri view; AcilacakCariNo and AcilacakKullanici must be set before the form loads.
 */
using System;
using System.Linq;

namespace ObtaVel
{
    /// <summary>
    /// Customer account movements. Callers set AcilacakCariNo and AcilacakKullanici before ShowDialog.
    /// </summary>
    public partial class CariIslem : HesapHareketleri
    {
        public string AcilacakCariNo { get; set; }
        public string AcilacakKullanici { get; set; }

        public CariIslem()
        {
            InitializeComponent();
        }

        private void CariIslem_Load(object sender, EventArgs e)
        {
            // Throws if AcilacakCariNo is null or non-numeric; CariBakiye.CariNo is an int, so
            // filtering needs it.
            int no = int.Parse(AcilacakCariNo);
            using (var db = AppCtx.NewDb())
            {
                var hesap = db.Cariler.FirstOrDefault(a => a.CariNo == AcilacakCariNo);
                // An unknown CariNo yields null name and balance; ties on Tarih fall back to Id
                // order, and ToList reads rows while db is open.
                Goster(hesap?.CariAd, hesap?.Bakiye, AcilacakKullanici, db.CariBakiye.Where(a => a.CariNo == no)
                    .OrderBy(a => a.Tarih).ThenBy(a => a.Id)
                    .Select(a => new { a.Tarih, a.IslemTuru, a.Aciklama, a.Borclar, a.Alacaklar, a.Kullanici }).ToList());
            }
        }
    }
}
