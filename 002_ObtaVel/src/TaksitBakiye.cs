/*
 * Data class for one numbered entry (TaksitNo) with its own Tutar and payment fields, and it
 * repeats several of Taksit's fields, such as ToplamTutar, Pesinat and the OzelGider pair.
 */
using System;

namespace ObtaVel
{
    public class TaksitBakiye
    {
        public int Id { get; set; }
        public Nullable<int> IslemNo { get; set; }
        public string CariNo { get; set; }
        public string CariAd { get; set; }
        /// <summary>
        /// TaksitNo and Tutar are nullable, so an entry may lack a number or an amount.
        /// </summary>
        public Nullable<int> TaksitNo { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string OdemeDurumu { get; set; }
        /// <summary>
        /// OdemeDurumu is free text, and OdemeTarihi is a separate nullable date, so neither one
        /// forces a value on the other.
        /// </summary>
        public Nullable<System.DateTime> OdemeTarihi { get; set; }
        public string Aciklama { get; set; }
        public string Kullanici { get; set; }
        public string Bilgi { get; set; }
        public Nullable<double> BilgiFloat { get; set; }
        public Nullable<decimal> ToplamTutar { get; set; }
        public Nullable<decimal> Pesinat { get; set; }
        public string OzelGiderKod { get; set; }
        public string OzelGiderAd { get; set; }
    }
}
