/*
 * Plain data record with an id, nullable numbers, dates, a flag and strings; it has no behaviour,
 * so any checks or defaults happen wherever it is filled or read.
 */
using System;

namespace ObtaVel
{
    public class BankaBakiye
    {
        public int Id { get; set; }

        // DB’den gelen değerler nullable olabilir
        public int? IslemNo { get; set; }
        public int? BankaNo { get; set; }
        public string BankaAd { get; set; }

        public string IslemTuru { get; set; }
        public string Aciklama { get; set; }

        public DateTime? Tarih { get; set; }
        public string Kullanici { get; set; }

        /// <summary>
        /// Both amounts are nullable doubles, so sums must handle null and may show binary
        /// rounding.
        /// </summary>
        public double? Borclar { get; set; }
        public double? Alacaklar { get; set; }

        /// <summary>
        /// Arsiv and ArsivTarihi are separate nullables, and nothing here keeps them consistent.
        /// </summary>
        public bool? Arsiv { get; set; }
        public DateTime? ArsivTarihi { get; set; }
    }
}
