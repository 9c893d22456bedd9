/*
 * Shows one KKartlar card's name and balance over its KKBakiye movements via HesapHareketleri;
 * AcilacakKartNo and AcilacakKullanici must be set before Load fires.
 */
using System;
using System.Linq;

namespace ObtaVel
{
    /// <summary>
    /// Credit card movements. Callers set AcilacakKartNo and AcilacakKullanici before ShowDialog.
    /// </summary>
    public partial class KKIslem : HesapHareketleri
    {
        public string AcilacakKartNo { get; set; }
        public string AcilacakKullanici { get; set; }

        public KKIslem()
        {
            InitializeComponent();
        }

        private void KKIslem_Load(object sender, EventArgs e)
        {
            // Throws if AcilacakKartNo is null or not an integer; the parsed value is matched
            // against KartKodNo.
            int no = int.Parse(AcilacakKartNo);
            using (var db = AppCtx.NewDb())
            {
                var hesap = db.KKartlar.FirstOrDefault(a => a.KKartKodNo == AcilacakKartNo);
                // The card is found by the string KKartKodNo, movements by the int KartKodNo; Id
                // breaks Tarih ties, and ToList runs inside the using block.
                Goster(hesap?.KKartAd, hesap?.Bakiye, AcilacakKullanici, db.KKBakiye.Where(a => a.KartKodNo == no)
                    .OrderBy(a => a.Tarih).ThenBy(a => a.Id)
                    .Select(a => new { a.Tarih, a.IslemTuru, a.Aciklama, a.Borclar, a.Alacaklar, a.Kullanici }).ToList());
            }
        }
    }
}
