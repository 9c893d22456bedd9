/*
 * Holds one row as settable auto-properties with no validation or behaviour.
 */
using System;

namespace ObtaVel
{
    public class ProjeGiderBakiye
    {
        public int Id { get; set; }
        public int? IslemNo { get; set; }
        /// <summary>
        /// Nullable int here, while ProjeGider declares ProjeGiderNo as a string, so comparing them
        /// needs conversion.
        /// </summary>
        public int? ProjeGiderNo { get; set; }
        public string ProjeGiderAd { get; set; }
        public string IslemTuru { get; set; }
        public string Aciklama { get; set; }
        public DateTime? Tarih { get; set; }
        public string Kullanici { get; set; }
        /// <summary>
        /// Borclar and Alacaklar are independent nullable doubles; no property here combines them.
        /// </summary>
        public double? Borclar { get; set; }
        public double? Alacaklar { get; set; }
        public string ProjeNo { get; set; }
        public string ProjeAd { get; set; }
    }
}
