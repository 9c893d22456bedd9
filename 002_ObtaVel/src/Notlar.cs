/*
 * Record for a note with a required date, an optional time of day and an optional creation
 * timestamp.
 */
using System;

namespace ObtaVel
{
    public class Notlar
    {
        public int Id { get; set; }
        public string Kullanicilar { get; set; }
        public DateTime Tarih { get; set; }
        public TimeSpan? Saat { get; set; }
        public string Baslik { get; set; }
        public string Aciklama { get; set; }
        public DateTime? OlusturmaTarihi { get; set; }
    }
}
