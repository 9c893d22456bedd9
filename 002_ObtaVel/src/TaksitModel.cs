/*
 * Internal data class whose fields are non-nullable, so unset ones default to DateTime.MinValue, 0
 * or null.
 */
using System;

namespace ObtaVel
{
    class TaksitModel
    {
        public DateTime Tarih { get; set; }
        public string Aciklama { get; set; }
        public int TaksitNo { get; set; }
        public decimal Tutar { get; set; }
    }
}
