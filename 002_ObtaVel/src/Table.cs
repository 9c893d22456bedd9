/*
 * Plain data class with an integer Id, strings, and nullable int, bool and DateTime properties; it
 * only carries values.
 */
using System;

namespace ObtaVel
{
    public class Table
    {
        public int Id { get; set; }
        public Nullable<int> IslemNo { get; set; }
        public Nullable<int> CariNo { get; set; }
        public string CariAd { get; set; }
        public string IslemTuru { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// Borc, Alacak and Bakiye are nullable bools, so each can be true, false or unset.
        /// </summary>
        public Nullable<bool> Borc { get; set; }
        public Nullable<bool> Alacak { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Kullanici { get; set; }
        public Nullable<bool> Bakiye { get; set; }
    }
}
