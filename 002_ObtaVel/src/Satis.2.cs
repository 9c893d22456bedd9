using System;

namespace ObtaVel
{
    /// <summary>
    /// One sales line. Prices, quantity and line totals are doubles, so their sums can carry binary
    /// rounding and should not be compared with ==.
    /// </summary>
    public class Satis
    {
        public int SatisId { get; set; }
        public Nullable<int> IslemNo { get; set; }
        public string UrunAd { get; set; }
        public string Barkod { get; set; }
        public string UrunGrup { get; set; }
        public string Birim { get; set; }
        public Nullable<double> AlisFiyat { get; set; }
        public Nullable<double> SatisFiyat { get; set; }
        public Nullable<double> Miktar { get; set; }
        public Nullable<double> Toplam { get; set; }
        public Nullable<double> KdvTutari { get; set; }
        public string OdemeSekli { get; set; }
        /// <summary>
        /// Three states: null is not the same as false when filtering.
        /// </summary>
        public Nullable<bool> Iade { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Kullanici { get; set; }
        public string Unvan { get; set; }
        public string TeklifNo { get; set; }
        public string TeklifTarih { get; set; }
        public string Telefon { get; set; }
        public string Eposta { get; set; }
        public string SUnvan { get; set; }
        public string SAdres { get; set; }
        public string STelefon { get; set; }
        public string SEposta { get; set; }
        public string SVd { get; set; }
        public string SVergiNo { get; set; }
        /// <summary>
        /// These document totals are strings, unlike Toplam and KdvTutari, so parse them before any
        /// arithmetic.
        /// </summary>
        public string AraToplam { get; set; }
        public string KdvToplam { get; set; }
        public string GenelToplam { get; set; }
        public string Iskonto { get; set; }
    }
}
