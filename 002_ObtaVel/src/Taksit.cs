/*
 * Data class for one record keyed by an integer Id, with nullable int counts, nullable decimal
 * amounts, two nullable dates and string descriptors.
 */
using System;

namespace ObtaVel
{
    public class Taksit
    {
        public int Id { get; set; }
        public Nullable<int> IslemNo { get; set; }
        public Nullable<int> ToplamTaksit { get; set; }
        public Nullable<int> KalanTaksit { get; set; }
        /// <summary>
        /// CariNo is a string here, while Table stores CariNo as a nullable int, so matching them
        /// needs a conversion.
        /// </summary>
        public string CariNo { get; set; }
        public string CariAd { get; set; }
        /// <summary>
        /// Money fields are decimal, but BilgiFloat is a nullable double.
        /// </summary>
        public Nullable<decimal> ToplamTutar { get; set; }
        public Nullable<decimal> Pesinat { get; set; }
        public Nullable<decimal> KalanTutar { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Aciklama { get; set; }
        public string Kullanici { get; set; }
        public string Bilgi { get; set; }
        public Nullable<double> BilgiFloat { get; set; }
        public Nullable<System.DateTime> IslemTarih { get; set; }
        public string OzelGiderKod { get; set; }
        public string OzelGiderAd { get; set; }
    }
}
