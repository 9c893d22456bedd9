/*
 * Plain data class for one record: an integer Id plus string, nullable double and nullable
 * DateTime properties, with no logic of its own.
 */
using System;

namespace ObtaVel
{
    public class StokHaraket
    {
        public int Id { get; set; }
        public string Barkod { get; set; }
        public string UrunAd { get; set; }
        public string Birim { get; set; }
        /// <summary>
        /// Miktar, AlisFiyat and SatisFiyat are nullable doubles, so callers must handle null
        /// before any arithmetic.
        /// </summary>
        public Nullable<double> Miktar { get; set; }
        public string UrunGrup { get; set; }
        public string Kullanici { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Depo { get; set; }
        public Nullable<double> AlisFiyat { get; set; }
        public Nullable<double> SatisFiyat { get; set; }
        public string Durum { get; set; }
    }
}
