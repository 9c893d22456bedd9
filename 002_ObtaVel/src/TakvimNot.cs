/*
 * Data class for a dated note with a type, amount, status and paired string code and name fields.
 */
using System;

namespace ObtaVel
{
    public class TakvimNot
    {
        public int Id { get; set; }
        /// <summary>
        /// Tarih is a non-nullable DateTime, unlike most dates elsewhere, so every note has one.
        /// </summary>
        public System.DateTime Tarih { get; set; }
        public string Tip { get; set; }
        public string Aciklama { get; set; }
        public Nullable<decimal> Tutar { get; set; }
        public string Durum { get; set; }
        public string tNo { get; set; }
        public string tAd { get; set; }
        public string tNo2 { get; set; }
        public string tAd2 { get; set; }
        /// <summary>
        /// IslemNo is a string here, while Taksit uses a nullable int for IslemNo.
        /// </summary>
        public string IslemNo { get; set; }
        public string Taraf { get; set; }
        public string KarsiTaraf { get; set; }
        public string GiderTuru { get; set; }
        public string GiderTuruNo { get; set; }
    }
}
