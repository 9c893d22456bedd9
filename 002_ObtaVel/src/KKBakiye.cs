/*
 * Plain data record with public get/set properties and no logic; its nullable fields let absent
 * values stay null instead of zero or a default date.
 */
using System;

namespace ObtaVel
{
    public class KKBakiye
    {
        public int Id { get; set; }
        public int? IslemNo { get; set; }
        public int? KartKodNo { get; set; }
        public string KartAd { get; set; }
        public string IslemTuru { get; set; }
        public string Aciklama { get; set; }
        public DateTime? Tarih { get; set; }
        public string Kullanici { get; set; }
        /// <summary>
        /// Borclar and Alacaklar are stored separately; nothing here computes their difference.
        /// </summary>
        public double? Borclar { get; set; }
        public double? Alacaklar { get; set; }
        public bool? Arsiv { get; set; }
        public DateTime? ArsivTarihi { get; set; }
    }
}
