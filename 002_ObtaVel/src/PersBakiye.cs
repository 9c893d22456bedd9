/*
 * Two behavior-free data holders: one carries a record of nullable numbers, dates and a flag, the
 * other just an Id and a name string.
 */
using System;

namespace ObtaVel
{
    public class PersBakiye
    {
        public int Id { get; set; }
        public int? IslemNo { get; set; }
        public int? PersNo { get; set; }
        public string PersAd { get; set; }
        public string PersGrubu { get; set; }
        public string IslemTuru { get; set; }
        public string Aciklama { get; set; }
        public DateTime? Tarih { get; set; }
        public string Kullanici { get; set; }
        /// <summary>
        /// Nothing here links Bakiye to Borclar or Alacaklar; each holds its own value, and all can
        /// be null.
        /// </summary>
        public double? Bakiye { get; set; }
        public double? Borclar { get; set; }
        public double? Alacaklar { get; set; }
        /// <summary>
        /// Null is distinct from false, and ArsivTarihi is not kept in step with this flag.
        /// </summary>
        public bool? Arsiv { get; set; }
        public DateTime? ArsivTarihi { get; set; }
    }

    public class PersGrup
    {
        public int Id { get; set; }
        public string CariGrupAd { get; set; }
    }
}
