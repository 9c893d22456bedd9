using System;

namespace ObtaVel
{
    public class KasaIslem
    {
        public int Id { get; set; }
        public int? IslemNo { get; set; }
        public string OdemeSekli { get; set; }
        /// <summary>
        /// Adding a null amount to a double? yields null, so totals must handle missing values.
        /// </summary>
        public double? Giren { get; set; }
        public double? Cikan { get; set; }
        public string Aciklama { get; set; }
        public DateTime? Tarih { get; set; }
        public string Kullanici { get; set; }
        public string KasaNo { get; set; }
        public string KasaAd { get; set; }
        public bool? Arsiv { get; set; }
        public DateTime? ArsivTarihi { get; set; }
    }

    public class Kasalar
    {
        public int Id { get; set; }
        public string KasaNo { get; set; }
        public string KasAd { get; set; }
        public string Aciklama { get; set; }
        public double? Bakiye { get; set; }
        /// <summary>
        /// Held as a string, unlike KasaIslem's bool? Arsiv, so register archive checks compare
        /// text.
        /// </summary>
        public string Arsiv { get; set; }
    }
}
