/*
 * One dated movement on a cari account, with nullable debit and credit amounts in Borclar and
 * Alacaklar.
 */
using System;

namespace ObtaVel
{
    public class CariBakiye
    {
        public int Id { get; set; }
        public int? IslemNo { get; set; }
        /// <summary>
        /// Nullable int here, so CariIslem parses its string cari number before filtering rows.
        /// </summary>
        public int? CariNo { get; set; }
        public string CariAd { get; set; }
        public string IslemTuru { get; set; }
        public string Aciklama { get; set; }
        public DateTime? Tarih { get; set; }
        public string Kullanici { get; set; }
        public double? Bakiye { get; set; }
        public double? Borclar { get; set; }
        public double? Alacaklar { get; set; }
    }
}
