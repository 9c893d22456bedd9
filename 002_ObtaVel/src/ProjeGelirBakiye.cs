/*
 * Plain record for one transaction against a project income entry, with type, description, date,
 * user and separate nullable debit and credit amounts.
 */
using System;

namespace ObtaVel
{
    public class ProjeGelirBakiye
    {
        public int Id { get; set; }
        public int? IslemNo { get; set; }
        /// <summary>
        /// An int? here, while ProjeGelir stores ProjeGelirNo as a string, so linking the two needs
        /// a conversion.
        /// </summary>
        public int? ProjeGelirNo { get; set; }
        public string ProjeGelirAd { get; set; }
        public string IslemTuru { get; set; }
        public string Aciklama { get; set; }
        public DateTime? Tarih { get; set; }
        public string Kullanici { get; set; }
        public double? Borclar { get; set; }
        public double? Alacaklar { get; set; }
        public string ProjeNo { get; set; }
        public string ProjeAd { get; set; }
    }
}
