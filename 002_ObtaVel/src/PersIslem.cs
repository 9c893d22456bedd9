/*
 * Shows one staff account's movements from the number and user passed in before load. On Load the
 * number is parsed as an int for the PersBakiye query but matched as the raw string against
 * Personeller. The name, balance, user and rows are then handed to the inherited Goster.
 */
using System;
using System.Linq;

namespace ObtaVel
{
    /// <summary>
    /// Staff account movements. Callers set AcilacakPersonelNo and AcilacakKullanici before ShowDialog.
    /// </summary>
    public partial class PersIslem : HesapHareketleri
    {
        public string AcilacakPersonelNo { get; set; }
        public string AcilacakKullanici { get; set; }

        public PersIslem()
        {
            InitializeComponent();
        }

        private void PersIslem_Load(object sender, EventArgs e)
        {
            // int.Parse throws for a null or non-numeric number, so loading fails before any query
            // runs; a missing staff row only yields null name and balance through ?.
            int no = int.Parse(AcilacakPersonelNo);
            using (var db = AppCtx.NewDb())
            {
                var hesap = db.Personeller.FirstOrDefault(a => a.PersNo == AcilacakPersonelNo);
                Goster(hesap?.PersAd, hesap?.Bakiye, AcilacakKullanici, db.PersBakiye.Where(a => a.PersNo == no)
                    .OrderBy(a => a.Tarih).ThenBy(a => a.Id)
                    .Select(a => new { a.Tarih, a.IslemTuru, a.Aciklama, a.Borclar, a.Alacaklar, a.Kullanici }).ToList());
            }
        }
    }
}
